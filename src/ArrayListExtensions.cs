/*
 * Copies an ArrayList into a typed List with matching capacity, casting each element in order.
 */
using System.Collections;
using System.Collections.Generic;

public static class ArrayListExtensions
{
	public static List<T> ToList<T>(this ArrayList arrayList)
	{
		List<T> result = new List<T>(arrayList.Count);
		foreach (var value in arrayList)
			result.Add((T)value);
		return result;
	}
}
