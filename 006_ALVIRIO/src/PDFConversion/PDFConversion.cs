/*
 * Holds a PDF file as an in-memory object model before it is written out: a document owns a
 * growing array of objects, and each object owns a key/value dictionary, optional sub-dictionaries
 * and optional byte streams. Values are stored as ready-made PDF syntax strings, such as
 * "/Catalog" or "3 0 R". Every collection grows by one slot per add through Utils.CopyArray, and
 * each add method returns the zero-based slot it filled. Code addresses objects by that slot,
 * while the PDF object number kept in Index is the slot plus one.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;

namespace ALVIRIO.PDFConversion
{
    /// <summary>
    /// Ordered list of key/value string pairs; entries stay in insertion order, and a repeated key
    /// is stored as a second entry rather than replacing the first.
    /// </summary>
    [Serializable()]
    class PDF_Dictionary
    {
        /// <summary>
        /// Null until the first AddEntry; after each AddEntry its length equals miEntryCnt.
        /// </summary>
        private PDF_Dict_Item[] maEntries;
        private int miEntryCnt;

        public void AddEntry(string Key, string Value)
        {
            // Copies the existing entries into a new array one slot longer; on the first call the
            // source is null and the new empty array is taken as is. Adding n entries this way
            // costs O(n²) element copies in total.
            maEntries = (PDF_Dict_Item[])Utils.CopyArray(maEntries, new PDF_Dict_Item[miEntryCnt + 1]);
            maEntries[miEntryCnt] = new PDF_Dict_Item();
            maEntries[miEntryCnt].Key = Key;
            maEntries[miEntryCnt].Value = Value;
            // Raised only after the slot is filled, so miEntryCnt always indexes the next free
            // slot.
            miEntryCnt = miEntryCnt + 1;
        }

        /// <summary>
        /// Returns the backing array itself, not a copy; setting it leaves EntryCount unchanged, so
        /// the two have to be set together.
        /// </summary>
        public PDF_Dict_Item[] Entry
        {
            get
            {
                return maEntries;
            }
            set
            {
                maEntries = value;
            }
        }

        public int EntryCount
        {
            get
            {
                return miEntryCnt;
            }
            set
            {
                miEntryCnt = value;
            }
        }

    }

    /// <summary>
    /// One pair written as given: the key carries its leading slash and the value its PDF syntax,
    /// for example "()" for an empty string literal.
    /// </summary>
    [Serializable()]
    class PDF_Dict_Item
    {
        private string msKey;
        private string msValue;

        public string Key
        {
            get
            {
                return msKey;
            }
            set
            {
                msKey = value;
            }
        }
        public string Value
        {
            get
            {
                return msValue;
            }
            set
            {
                msValue = value;
            }
        }
    }

    /// <summary>
    /// Root of the model: owns every PDF_Object and remembers the slots of the three objects that
    /// each document starts with.
    /// </summary>
    [Serializable()]
    class PDF_Document
    {
        private PDF_Object[] maObjects;
        /// <summary>
        /// The catalog, info and pages slots are set by the constructor to 0, 1 and 2.
        /// </summary>
        private int miCatalogIndex;
        private int miInfoIndex;
        private int miObjectCount;
        private int miPageCount;
        private int miPagesIndex;
        private int miResourceCount;
        private int miXRefOffset;
        private string msPageArray;

        /// <summary>
        /// Builds the three starting objects in a fixed order. Catalog, info and pages get slots 0,
        /// 1 and 2, and object numbers 1, 2 and 3.
        /// </summary>
        public PDF_Document()
        {
            CatalogIndex = AddObject();
            InfoIndex = AddObject();
            PagesIndex = AddObject();

            PDF_Object pdfObj = Objects[CatalogIndex];
            pdfObj.ObjectType = ALVIRIO_PDF.PDF_OBJECT_TYPES.PDF_CATALOG;
            pdfObj.Dictionary.AddEntry("/Type", "/Catalog");
            // Indirect reference to the pages object: slot 2 plus one gives "3 0 R", which matches
            // the Index that AddObject stored for it.
            pdfObj.Dictionary.AddEntry("/Pages", Convert.ToString(PagesIndex + 1) + " 0 R");
            pdfObj = null;

            pdfObj = Objects[InfoIndex];
            pdfObj.ObjectType = ALVIRIO_PDF.PDF_OBJECT_TYPES.PDF_INFO;
            pdfObj.Dictionary.AddEntry("/Type", "/Info");
            // The info entries start as empty PDF string literals.
            pdfObj.Dictionary.AddEntry("/Title", "()");
            pdfObj.Dictionary.AddEntry("/Subject", "()");
            pdfObj.Dictionary.AddEntry("/Author", "()");
            pdfObj.Dictionary.AddEntry("/Keywords", "()");
            pdfObj.Dictionary.AddEntry("/Creator", "()");
            pdfObj.Dictionary.AddEntry("/Producer", "(Northwind Docs PDF v1.01)");
            pdfObj.Dictionary.AddEntry("/CreationDate", "");
            pdfObj = null;
            

            pdfObj = Objects[PagesIndex];
            pdfObj.ObjectType = ALVIRIO_PDF.PDF_OBJECT_TYPES.PDF_PAGES;
            pdfObj.Dictionary.AddEntry("/Type", "/Pages");
            // The pages object starts with no kids and a count of zero; PageArray and PageCount on
            // this class are separate fields and are not tied to these strings here.
            pdfObj.Dictionary.AddEntry("/Kids", "[]");
            pdfObj.Dictionary.AddEntry("/Count", "0");
            // The number after "<<" matches the position of a sub-dictionary that this constructor
            // creates on the same object. It is 0 here, then 1 for /Font and 2 for /XObject.
            pdfObj.Dictionary.AddEntry("/Resources", "<<" + Convert.ToString(0));
            pdfObj = null;

            // Set to 2, the highest sub-dictionary position referenced by a "<<" value above.
            ResourceCount = 2;

            pdfObj = Objects[PagesIndex];
            // Sub-dictionary 0 has to exist before entries go into SubDictionaries[0], because the
            // array stays null until the first AddSubDictionary.
            pdfObj.AddSubDictionary();
            pdfObj.SubDictionaries[0].AddEntry("/Font", "<<" + Convert.ToString(1));
            pdfObj.SubDictionaries[0].AddEntry("/XObject", "<<" + Convert.ToString(2));

            // Slots 1 and 2 are added empty, matching the "<<1" and "<<2" references placed in
            // slot 0.
            pdfObj.AddSubDictionary();
            pdfObj.AddSubDictionary();
            //this subdictionary should have 0 length

            pdfObj = null;
        }

        /// <summary>
        /// Appends a new object and returns its zero-based slot. For example, a fresh document's
        /// constructor takes slots 0 to 2, so the next call returns 3 and sets Index to 4.
        /// </summary>
        public int AddObject()
        {
            // Sized from ObjectCount, which reads miObjectCount, so the array grows by exactly one
            // slot per call.
            maObjects = (PDF_Object[])Utils.CopyArray(maObjects, new PDF_Object[ObjectCount + 1]);
            maObjects[miObjectCount] = new PDF_Object();
            maObjects[miObjectCount].Index = miObjectCount + 1;
            miObjectCount = miObjectCount + 1;
            return miObjectCount - 1;
        }

        public int CatalogIndex
        {
            get
            {
                return miCatalogIndex;
            }
            set
            {
                miCatalogIndex = value;
            }
        }

        public int InfoIndex
        {
            get
            {
                return miInfoIndex;
            }
            set
            {
                miInfoIndex = value;
            }
        }

        public int ObjectCount
        {
            get
            {
                return miObjectCount;
            }
            set
            {
                miObjectCount = value;
            }
        }

        public PDF_Object[] Objects
        {
            get
            {
                return maObjects;
            }
            set
            {
                maObjects = value;
            }
        }

        public string PageArray
        {
            get
            {
                return msPageArray;
            }
            set
            {
                msPageArray = value;
            }
        }

        public int PageCount
        {
            get
            {
                return miPageCount;
            }
            set
            {
                miPageCount = value;
            }
        }

        public int PagesIndex
        {
            get
            {
                return miPagesIndex;
            }
            set
            {
                miPagesIndex = value;
            }
        }

        public int ResourceCount
        {
            get
            {
                return miResourceCount;
            }
            set
            {
                miResourceCount = value;
            }
        }

        public int XRefOffset
        {
            get
            {
                return miXRefOffset;
            }
            set
            {
                miXRefOffset = value;
            }
        }

    }

    /// <summary>
    /// One PDF indirect object: the constructor creates its main dictionary, while the
    /// sub-dictionary and stream arrays stay null until the first add.
    /// </summary>
    [Serializable()]
    class PDF_Object
    {
        private PDF_Stream[] maStreams;
        private PDF_Dictionary[] maSubDictionaries;
        private PDF_Dictionary mdDictionary;
        private int miByteOffset;
        private int miIndex;
        private ALVIRIO_PDF.PDF_OBJECT_TYPES miObjectType;
        private int miStreamCount;
        /// <summary>
        /// Running total of the bytes in every stream added with data; streams added without data
        /// leave it unchanged.
        /// </summary>
        private int miStreamLength;
        private int miSubDictionaryCount;

        public PDF_Object()
        {
            mdDictionary = new PDF_Dictionary();
        }

        public int AddStream()
        {
            AddStream(null);
            return 0;
        }

        /// <summary>
        /// Appends a stream slot and returns its position. A null array still takes a slot but
        /// leaves Stream null and StreamLength as it was; adding 100 bytes and then 20 bytes gives
        /// StreamCount 2 and StreamLength 120.
        /// </summary>
        public int AddStream(byte[] B)
        {
            maStreams = (PDF_Stream[])Utils.CopyArray(maStreams, new PDF_Stream[miStreamCount + 1]);
            maStreams[miStreamCount] = new PDF_Stream();
            if (B != null)
            {
                maStreams[miStreamCount].Stream = B;
                miStreamLength = miStreamLength + B.Length;
            }
            miStreamCount = miStreamCount + 1;
            return miStreamCount - 1;
        }

        /// <summary>
        /// Appends an empty dictionary and returns its position, which is the index callers then
        /// use in SubDictionaries.
        /// </summary>
        public int AddSubDictionary()
        {
            maSubDictionaries = (PDF_Dictionary[])Utils.CopyArray(maSubDictionaries, new PDF_Dictionary[miSubDictionaryCount + 1]);
            maSubDictionaries[miSubDictionaryCount] = new PDF_Dictionary();
            miSubDictionaryCount = miSubDictionaryCount + 1;
            return miSubDictionaryCount - 1;
        }

        public int ByteOffset
        {
            get
            {
                return miByteOffset;
            }
            set
            {
                miByteOffset = value;
            }
        }

        public PDF_Dictionary Dictionary
        {
            get
            {
                return mdDictionary;
            }
            set
            {
                mdDictionary = value;
            }
        }

        public int Index
        {
            get
            {
                return miIndex;
            }
            set
            {
                miIndex = value;
            }
        }

        public ALVIRIO_PDF.PDF_OBJECT_TYPES ObjectType
        {
            get
            {
                return miObjectType;
            }
            set
            {
                miObjectType = value;
            }
        }

        public int StreamCount
        {
            get
            {
                return miStreamCount;
            }
            set
            {
                miStreamCount = value;
            }
        }

        public int StreamLength
        {
            get
            {
                return miStreamLength;
            }
            set
            {
                miStreamLength = value;
            }
        }

        public PDF_Stream[] Streams
        {
            get
            {
                return maStreams;
            }
            set
            {
                maStreams = value;
            }
        }

        public PDF_Dictionary[] SubDictionaries
        {
            get
            {
                return maSubDictionaries;
            }
            set
            {
                maSubDictionaries = value;
            }
        }

        public int SubDictionaryCount
        {
            get
            {
                return miSubDictionaryCount;
            }
            set
            {
                miSubDictionaryCount = value;
            }
        }

    }

    /// <summary>
    /// Holds one raw byte array of a PDF object's stream.
    /// </summary>
    [Serializable()]
    class PDF_Stream
    {
        private byte[] maStream;

        public byte[] Stream
        {
            get
            {
                return maStream;
            }
            set
            {
                maStream = value;
            }
        }

    }
}
