/*
 * Abstract base for readers that rebuild objects from an RSBinaryReader stream; it keeps an
 * object-to-id reference cache and type metadata, both created in the constructor and cleared by
 * Reset, while subclasses implement ReadObjectValue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VoxelBusters.RuntimeSerialization.Internal
{
	internal abstract class ObjectReader
    {
		#region Properties

		protected    Dictionary<object, uint>    ObjectReferenceCache	{ get; private set; }

		protected    SerializationTypeMetadata		TypeMetadata		{ get; private set; }

		#endregion

        #region Constructors

		internal ObjectReader ()
		{
			ObjectReferenceCache	= new Dictionary<object, uint> ();
			TypeMetadata			= new SerializationTypeMetadata ();
		}

		~ObjectReader ()
		{
			ObjectReferenceCache	= null;
			TypeMetadata			= null;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clears both shared stores so one reader can be reused; overrides that skip the base call
		/// keep stale entries.
		/// </summary>
		internal virtual	void				Reset ()
		{
			ObjectReferenceCache.Clear ();
			TypeMetadata.Reset ();
		}

		/// <summary>
		/// Besides the value, reports its type through _objectType.
		/// </summary>
		internal	abstract	object		ReadObjectValue (RSBinaryReader _binaryReader, out Type _objectType, object _object = null);
		
		#endregion
	}
}
