/*
 * Keeps a list of reusable T instances, filled with count new objects by the constructor; Take
 * hands one out, and Recycle adds an object back to the list for later reuse.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using UnityEngine;

namespace UnityExtensions
{
	public class ObjectPool<T> where T : new()
	{
		private List<T> freeObjects;
		
		public ObjectPool(int count)
		{
			this.freeObjects = new List<T> (count);

			for (int i = 0; i < count; i++) 
			{
				this.freeObjects.Add (new T ());
			}
	    }
		
		public T Take()
		{
			T result = default(T);
			if (this.freeObjects.Count > 0) 
			{
				result = this.freeObjects.Pop (0);
			} 
			else
			{
				// An empty pool does not fail: Take creates a new T instead, and the list only
				// grows again through Recycle.
				result = new T();
			}
			return result;
		}
		
		public void Recycle(T g)
		{
			this.freeObjects.Add (g);
		}
		
		public void Clear()
		{
			this.freeObjects.Clear ();
		}
		
		public T this [int index]
		{
		  get { return this.freeObjects [index]; }
		}
		
		public int Count
		{
			get { return this.freeObjects.Count; }
		}
    }
}
