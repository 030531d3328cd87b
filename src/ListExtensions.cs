/*
 * Picks a uniformly random element; the exclusive upper bound of Range keeps the index valid, and
 * an empty list throws at index 0.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ListExtensions {

	public static T RandomItem<T>(this IList<T> list) {
		return list[Random.Range(0, list.Count)];
	}
}
