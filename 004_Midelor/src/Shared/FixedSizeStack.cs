using System;
using System.Collections.Generic;

namespace Midelor.Shared
{
	/// <summary>
	/// Stack that holds at most a fixed number of items; pushing onto a full stack drops the
	/// oldest item.
	/// </summary>
	public class FixedSizeStack<T>
	{
		private readonly LinkedList<T> items = new LinkedList<T>();
		private readonly int size;

		public FixedSizeStack(int size)
		{
			this.size = size;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public void Push(T item)
		{
			items.AddLast(item);
			if (items.Count > size)
				items.RemoveFirst();
		}

		public T Pop()
		{
			T item = items.Last.Value;
			items.RemoveLast();
			return item;
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
