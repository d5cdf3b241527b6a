/*
 * Boxes each item of a sequence into a new object list returned as ICollection.
 */
using System.Collections;
using System.Collections.Generic;

public static class XExtends
{
    public static ICollection ToObjectList<T>(this IEnumerable<T> os)
	{
		List<object> list = new List<object>();
		foreach (T item in os)
		{
			list.Add(item);
		}
		return list;
	}
}
