/*
 * Wraps one flag enum value as a note whose text comes from SharedResources. Supplies a comparer
 * that orders notes by a fixed rank of the seven flag types, then by enum value within a type.
 */
using System;
using System.Collections.Generic;
using Midelor.Shared;

namespace Midelor.DF.Notes
{
  /// <summary>
  /// A single note
  /// </summary>

  [Serializable()]
  public class NoteListItem
  {
    /// <summary>
    /// The Enum identifying the note
    /// </summary>
    public Enum NoteID;

    public NoteListItem(Enum noteID)
    {
      this.NoteID = noteID;
    }
	
    public NoteListItem(NoteListItem src)
    {
      this.NoteID = src.NoteID;
    }

    public Type EnumType
    {
      get { return this.NoteID.GetType(); }
    }

    /// <summary>
    /// Only DriveCriticalFlag counts here; the Dr and Dn critical types return false.
    /// </summary>
    public bool isCriticalNote
    {
      get { return (NoteID.GetType().Equals(typeof(DriveCriticalFlag))); }
    }

    public string Text
    {
      get { return SharedResources.GetEnumString(this.NoteID); }
    }
  }

  public class NoteListItemComparer : System.Collections.IComparer
  {
    private Dictionary<Type, int> sortMap = new Dictionary<Type, int>(7);

    public NoteListItemComparer()
    {
      sortMap.Add(typeof(DriveCriticalFlag), 0);
      sortMap.Add(typeof(DriveNonCriticalFlag), 1);
      sortMap.Add(typeof(DriveNoteFlag), 2);
      sortMap.Add(typeof(DrCriticalFlag), 3);
      sortMap.Add(typeof(DrNonCriticalFlag),4);
      sortMap.Add(typeof(DnCriticalFlag), 5);
      sortMap.Add(typeof(DnNonCriticalFlag), 6);
    }

    int System.Collections.IComparer.Compare(object a, object b)
    {

      NoteListItem noteA = (NoteListItem)a;
      NoteListItem noteB = (NoteListItem)b;

      // Items of the same type compare by underlying enum value; items of different types compare
      // by rank, and a type missing from sortMap throws KeyNotFoundException.
      if (noteA.EnumType == noteB.EnumType)
        return noteA.NoteID.CompareTo(noteB.NoteID);
      else
        return sortMap[noteA.EnumType].CompareTo(sortMap[noteB.EnumType]);
    }
  }
}
