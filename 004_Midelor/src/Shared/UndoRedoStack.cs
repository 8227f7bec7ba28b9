/*
 * Keeps a current state with bounded undo and redo histories, storing clones so later changes to a
 * caller's object never alter history. Pushing a different item saves the current one for undo and
 * empties redo; Undo and Redo move the state between the stacks and return it unchanged when the
 * source stack is empty.
 */
using System;

namespace Midelor.Shared
{
	public class UndoRedoStack<T> where T : ICloneable
	{
		private T current;
		FixedSizeStack<T> undoStack;
		FixedSizeStack<T> redoStack;
		
		public UndoRedoStack(T initialItem) : this(initialItem, 25)
		{
		}
		
		public UndoRedoStack(T initialItem, int size)
		{
			current = (T)initialItem.Clone();
			undoStack = new FixedSizeStack<T>(size);
			redoStack = new FixedSizeStack<T>(size);
		}
		
		public T Undo()
		{
			if (undoStack.Count > 0) {
				redoStack.Push((T)current.Clone());
				current = undoStack.Pop();
			}
			return current;
		}
		
		public T Redo()
		{
			if (redoStack.Count > 0) {
				undoStack.Push((T)current.Clone());
				current = redoStack.Pop();
			}
			return current;
		}

		public void Push(T item)
		{
			// Uses T's Equals, so with reference equality any other instance counts as a change.
			if (!current.Equals(item)) {
				redoStack.Clear();
				undoStack.Push((T)current.Clone());
				current = (T)item.Clone();
			}
		}
		
		public void Clear(T initialItem)
		{
			undoStack.Clear();
			redoStack.Clear();
			current = (T)initialItem.Clone();
		}
		
	}
}
