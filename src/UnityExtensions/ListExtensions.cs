using System.Collections.Generic;

namespace UnityExtensions
{
	public static class ListExtensions
	{
		/// <summary>
		/// Removes the element at index and returns it.
		/// </summary>
		public static T Pop<T>(this List<T> list, int index)
		{
			T result = list[index];
			list.RemoveAt(index);
			return result;
		}
	}
}
