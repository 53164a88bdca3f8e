using System;
using System.Collections;
using System.Collections.Generic;

namespace EvdaFen.Loader
{
	/// <summary>
	/// Loads one asset, known by its identifier. There is one loader per identifier: GetOrCreate
	/// returns it until Unload forgets it. A loader is run as a coroutine, which steps through
	/// LoadAsset.
	/// </summary>
	public abstract class AssetLoader : IEnumerator
	{
		private static readonly Dictionary<string, AssetLoader> Loaders = new Dictionary<string, AssetLoader>();

		private string _identifier;
		private IEnumerator _loading;

		/// <summary>
		/// Returns the loader of that identifier, or makes one and sets its Identifier.
		/// </summary>
		public static T GetOrCreate<T>(string identifier) where T : AssetLoader, new()
		{
			AssetLoader loader;
			if (!Loaders.TryGetValue(identifier, out loader))
			{
				loader = new T();
				loader.Identifier = identifier;
				Loaders[identifier] = loader;
			}
			return (T)loader;
		}

		/// <summary>
		/// Setting it calls OnIdentifierChanged.
		/// </summary>
		public string Identifier
		{
			get { return _identifier; }
			private set
			{
				_identifier = value;
				OnIdentifierChanged();
			}
		}

		/// <summary>
		/// The loaded asset; null until LoadAsset sets it.
		/// </summary>
		public UnityEngine.Object Asset { get; protected set; }

		/// <summary>
		/// From 0 to 1, reported by LoadAsset.
		/// </summary>
		public float Progress { get; protected set; }

		protected abstract void OnIdentifierChanged();

		protected abstract IEnumerator LoadAsset();

		protected abstract void UnloadAsset();

		/// <summary>
		/// Unloads the asset and forgets the loader, so the next GetOrCreate makes a new one.
		/// </summary>
		public void Unload()
		{
			UnloadAsset();
			Loaders.Remove(Identifier);
		}

		#region IEnumerator: the loader's run

		public object Current
		{
			get { return _loading == null ? null : _loading.Current; }
		}

		/// <summary>
		/// The first step starts LoadAsset; a loader that has run to its end stays at its end.
		/// </summary>
		public bool MoveNext()
		{
			if (_loading == null)
			{
				_loading = LoadAsset();
			}
			return _loading.MoveNext();
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
