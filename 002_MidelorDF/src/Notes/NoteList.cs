/*
 * Builds a deduplicated list of note identifiers from seven flag enums, either from flag values
 * passed in or from a solution row, and maps flags back to list positions and display text. Each
 * AddNotes call walks every declared value of the flag's enum type and keeps those that share a
 * bit with the input. It passes each kept value through a static substitution table and drops
 * duplicates and non-printing results. Drive problem flags are first stripped of every bit defined
 * in SolutionFlags. The numbers from GetNoteSequenceNumber and GetNoteSequenceNumbers are indexes
 * into the current list, so they change after Sort or RemoveNote.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Midelor.Shared;

namespace Midelor.DF.Notes
{
  /// <summary>
  /// Compiles a list of notes for a product
  /// </summary>
  [Serializable()]
  public class NoteList
  {
    /// <summary>
    /// Shared by all instances; maps a note value to a replacement, and a replacement of type
    /// NonPrintingNotes means the note is never listed or numbered.
    /// </summary>
    private static ListDictionary myNoteSubstitutions;
    /// <summary>
    /// Set by AddNotes(row) when that call matched seven or more flag values; nothing in this class
    /// clears it.
    /// </summary>
    public bool AddTooManyNotesNote;

    static NoteList()
    {
      myNoteSubstitutions = new ListDictionary();
      myNoteSubstitutions.Add(DriveNoteFlag.IsPowerBand, NonPrintingNotes.NoNote);
    }

    /// <summary>
    /// Holds NoteListItem objects in insertion order until Sort is called; AddNote keeps any enum
    /// type and value from appearing twice.
    /// </summary>
    private ArrayList myList = new ArrayList();

    public NoteList()
    {
    }

    /// <summary>
    /// Adds in parameter order, so before any Sort the drive critical notes come first and the Dn
    /// non-critical notes come last.
    /// </summary>
    public NoteList(DriveCriticalFlag driveCrit, DriveNonCriticalFlag driveProb, DriveNoteFlag driveNote, DrCriticalFlag dRProb, DrNonCriticalFlag dRNote, DnCriticalFlag dNProb, DnNonCriticalFlag dNNote)
    {
      AddNotes(driveCrit);
      AddNotes(NoteList.MaskedDriveProblemFlags(driveProb)); // Remove solution only flags prior to adding
      AddNotes(driveNote);
      AddNotes(dRProb);
      AddNotes(dRNote);
      AddNotes(dNProb);
      AddNotes(dNNote);
    }

    /// <summary>
    /// Creates new items over the same NoteID values, so later adding, removing or sorting in
    /// either list leaves the other unchanged.
    /// </summary>
    public NoteList(NoteList src)
    {
      for (int i = 0; i < src.Count; i++)
      {
        myList.Add(new NoteListItem(src[i]));
      }
    }

    public NoteList(Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow Solution)
    {
      AddNotes(Solution);
    }

    public static DriveNonCriticalFlag MaskedDriveProblemFlags(ulong  flags)
    {
      return MaskedDriveProblemFlags((DriveNonCriticalFlag)flags);
    }

    /// <summary>
    /// Builds the union of every SolutionFlags value and clears those bits from flags. Example: if
    /// the union were 0x30 and flags were 0x31, the result is 0x01.
    /// </summary>
    public static DriveNonCriticalFlag MaskedDriveProblemFlags(DriveNonCriticalFlag flags)
    {


      SolutionFlags Solutionflags = (SolutionFlags)0;

      Array SolutionArray = Enum.GetValues(typeof(SolutionFlags));
      foreach (SolutionFlags SolutionFlag in SolutionArray)
      {
        Solutionflags |= SolutionFlag;
      }
      return flags & ~(DriveNonCriticalFlag)Solutionflags;
    }

    /// <summary>
    /// Counts every declared enum value that shares at least one bit with noteIDs, including ones
    /// AddNote then skips as duplicates or non-printing; a declared zero value never matches. Enum
    /// types outside the seven flag types add nothing because HasFlag returns false for them.
    /// </summary>
    public int AddNotes(System.Enum noteIDs)
    {
      Array enumArr = Enum.GetValues(noteIDs.GetType());
      int count = 0;
      foreach (Enum noteID in enumArr)
      {
        if (HasFlag(noteID, noteIDs))
        {
          count++;
          AddNote(noteID);
        }
      }
      return count;
    }

    /// <summary>
    /// A null row adds nothing and returns 0. The threshold compares the summed matches rather than
    /// the growth of the list, so repeated or substituted notes still count toward it.
    /// </summary>
    public int AddNotes(Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow Solution)
    {
      if (Util.IsNotNull(Solution))
      {
        int count = AddNotes((DriveCriticalFlag)Solution.uiCriticalFlags) +
                    AddNotes((DnNonCriticalFlag)Solution.uiDNNotes) +
                    AddNotes((DnCriticalFlag)Solution.uiDNProblemFlags) +
                    AddNotes((DriveNoteFlag)Solution.uiDriveNotes) +
                    AddNotes(MaskedDriveProblemFlags(Solution.uiDriveProblemFlags)) + // Remove solution only flags prior to adding
                    AddNotes((DrNonCriticalFlag)Solution.uiDRNotes) +
                    AddNotes((DrCriticalFlag)Solution.uiDRProblemFlags);
        if (count > 6)
          AddTooManyNotesNote = true;
        return count;
      }
      return 0;
    }

    /// <summary>
    /// Later items shift down one place, so indexes taken before the call are one too high past the
    /// removed position.
    /// </summary>
    public void RemoveNote(int index)
    {
      this.myList.RemoveAt(index);
    }

    /// <summary>
    /// Substitution happens before the duplicate check, so a substituted note is compared by its
    /// replacement value.
    /// </summary>
    private void AddNote(System.Enum e)
    {
      System.Enum note = SubstituteEnum(e);
      if (note.GetType() == typeof(NonPrintingNotes))
        return;
      for (int j = 0; j < myList.Count; j++)
      {
        NoteListItem t = (NoteListItem)this.myList[j];
        if (note.Equals(t.NoteID) && t.EnumType == note.GetType())
          return;
      }
      myList.Add(new NoteListItem(note));
    }

    private Enum SubstituteEnum(Enum e)
    {
      Enum retVal = e;
      foreach (DictionaryEntry entry in myNoteSubstitutions)
      {
        if (((Enum)entry.Key).Equals(e))
        {
          retVal = (Enum)entry.Value;
          break;
        }
      }
      return retVal;
    }


    /// <summary>
    /// Only the seven flag types are recognised and any other type gives false; callers pass e from
    /// Enum.GetValues of f's own type, so both arguments share a type.
    /// </summary>
    private bool HasFlag(Enum e, Enum f)
    {
      if (e.GetType() == typeof(DriveCriticalFlag))
        return ((DriveCriticalFlag)e & (DriveCriticalFlag)f) != 0;
      if (e.GetType() == typeof(DriveNonCriticalFlag))
        return ((DriveNonCriticalFlag)e & (DriveNonCriticalFlag)f) != 0;
      if (e.GetType() == typeof(DriveNoteFlag))
        return ((DriveNoteFlag)e & (DriveNoteFlag)f) != 0;
      if (e.GetType() == typeof(DrCriticalFlag))
        return ((DrCriticalFlag)e & (DrCriticalFlag)f) != 0;
      if (e.GetType() == typeof(DrNonCriticalFlag))
        return ((DrNonCriticalFlag)e & (DrNonCriticalFlag)f) != 0;
      if (e.GetType() == typeof(DnCriticalFlag))
        return ((DnCriticalFlag)e & (DnCriticalFlag)f) != 0;
      if (e.GetType() == typeof(DnNonCriticalFlag))
        return ((DnNonCriticalFlag)e & (DnNonCriticalFlag)f) != 0;
      return false;
    }

    /// <summary>
    /// The number of elements in the list
    /// </summary>
    public int Count
    {
      get { return this.myList.Count; }
    }

    /// <summary>
    /// An item in the list
    /// </summary>
    public NoteListItem this[int index]
    {
      get { return (NoteListItem)this.myList[index]; }
    }

    /// <summary>
    /// Gets sequence numbers of specific flagged notes
    /// </summary>
    public List<int> GetNoteSequenceNumbers(DriveCriticalFlag driveCrit,
      DriveNonCriticalFlag driveNonCrit,
      DriveNoteFlag driveNote,
      DrCriticalFlag dRCrit,
      DrNonCriticalFlag dRNonCrit,
      DnCriticalFlag dNCrit,
      DnNonCriticalFlag dNNonCrit)
    {
      // Flags whose note was never added (-1) or is non-printing (-99) are dropped by getNoteList,
      // so only valid list indexes are collected here.
      List<int> retList = new List<int>();
      retList.AddRange(getNoteList(driveCrit));
      retList.AddRange(getNoteList(dRCrit));
      retList.AddRange(getNoteList(dNCrit));
      retList.AddRange(getNoteList(MaskedDriveProblemFlags(driveNonCrit))); // Remove solution only flags prior to adding
      retList.AddRange(getNoteList(driveNote));
      retList.AddRange(getNoteList(dRNonCrit));
      retList.AddRange(getNoteList(dNNonCrit));

      retList.Sort();
      // Remove Duplicates
      int current = -1;
      // After sorting, a backward walk removes each value equal to the one kept just after it; -1
      // serves as the start value because every index is at least 0. Example: [1,3,3,5] becomes
      // [1,3,5].
      for (int i = retList.Count - 1; i >= 0; i--)
      {
        if (current == retList[i])
        {
          retList.RemoveAt(i);
        }
        else
        {
          current = retList[i];
        }
      }
      return retList;
    }

    public void Sort()
    {
      // Orders by the type rank in NoteListItemComparer, then by enum value within a type; indexes
      // obtained before this call no longer apply.
      this.myList.Sort(new NoteListItemComparer());
    }

    /// <summary>
    /// Returns the ascending list positions of the set flags of one enum, skipping flags that have
    /// no position.
    /// </summary>
    private List<int> getNoteList(Enum noteIDs)
    {
      List<int> retVal = new List<int>();
      Array enumArr = Enum.GetValues(noteIDs.GetType());
      foreach (Enum noteID in enumArr)
      {
        if (HasFlag(noteID, noteIDs))
        {
          int note = GetNoteSequenceNumber(noteID);
          if (note >= 0)
            retVal.Add(note);
        }
      }
      retVal.Sort();
      return retVal;
    }


    /// <summary>
    /// Returns the matching item's index, -99 when the note maps to a non-printing substitute, or
    /// -1 when no item matches.
    /// </summary>
    public int GetNoteSequenceNumber(Enum noteID)
    {
      Enum note = SubstituteEnum(noteID);
      if (note.GetType() == typeof(NonPrintingNotes))
        return -99;
      for (int i = 0; i<myList.Count; i++)
      {
        NoteListItem item = (NoteListItem)myList[i];
        if (note.Equals(item.NoteID) && item.EnumType == note.GetType())
          return i;
      }
      return -1;
    }

    public List<string> GetNoteStrings(DriveCriticalFlag driveCrit,
      DriveNonCriticalFlag driveNonCrit,
      DriveNoteFlag driveNote,
      DrCriticalFlag dRCrit,
      DrNonCriticalFlag dRNonCrit,
      DnCriticalFlag dNCrit,
      DnNonCriticalFlag dNNonCrit)
    {
      // Collects indexes the same way as GetNoteSequenceNumbers, then returns the texts in
      // ascending index order.
      List<string> retList = new List<string>();
      List<int> indexList = new List<int>();
      indexList.AddRange(getNoteList(driveCrit));
      indexList.AddRange(getNoteList(dRCrit));
      indexList.AddRange(getNoteList(dNCrit));
      indexList.AddRange(getNoteList(MaskedDriveProblemFlags(driveNonCrit))); // Remove solution only flags prior to adding
      indexList.AddRange(getNoteList(driveNote));
      indexList.AddRange(getNoteList(dRNonCrit));
      indexList.AddRange(getNoteList(dNNonCrit));

      indexList.Sort();
      // Remove Duplicates
      int current = -1;
      for (int i = indexList.Count - 1; i >= 0; i--)
      {
        if (current == indexList[i])
        {
          indexList.RemoveAt(i);
        }
        else
        {
          current = indexList[i];
        }
      }
      foreach (int index in indexList)
      {
        retList.Add(GetNoteString(index));
      }
      return retList;
    }

    public List<string> GetNoteStrings()
    {
      List<string> retList = new List<string>();
      for (int i = 0; i < myList.Count; i++)
      {
        retList.Add(GetNoteString(i));
      }
      return retList;
    }

    /// <summary>
    /// The text comes from SharedResources for the stored enum value; an index outside the list
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public string GetNoteString(int index)
    {
      return ((NoteListItem)myList[index]).Text;
    }
  }
}
