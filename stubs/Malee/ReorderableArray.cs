// Replaces Malee's reorderable list for the Unity inspector: a plain list with the members callers use.
using System;
using System.Collections.Generic;

namespace Malee
{
	[Serializable]
	public class ReorderableArray<T>
	{
		private List<T> items = new List<T>();

		public int Length
		{
			get { return items.Count; }
		}

		public T this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}

		public void Add(T item)
		{
			items.Add(item);
		}
	}

	// Marks a field to be drawn as a reorderable list in the inspector; nothing to do here.
	public class ReorderableAttribute : Attribute
	{
		public ReorderableAttribute()
		{
		}
	}
}
