/*
 * Defines catalog records for belts, pulleys and bushings. Each record pairs a shared
 * Catalog_Header, which holds part and product numbers, prices and weights, with its own
 * dimensions. A record is filled from a DataRow by Serialize, which also sets the header's bold
 * flag from a supplied list of product numbers. It can instead be filled from a DbDataReader's
 * current row by the static FromDataReader, which leaves that flag false. Each part type loads its
 * header from the same row before reading its own columns, so one row must carry both sets of
 * columns. Copy constructors, Clone and the equality operators give value semantics: copies get
 * their own header, and equality compares field values rather than references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Midelor.DataMgmt;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    /// <summary>
    /// Holds the columns common to every catalog part. BELT_TYPE, PULLEY_TYPE and BUSHING_TYPE each
    /// own one and pass header loading, equality and hashing to it.
    /// </summary>
    [Serializable()]
    public class Catalog_Header : ICloneable
    {
        //PRIVATE MEMBERS
        private string myPart_Number;
        /// <summary>
        /// Besides being data, this is the key looked up in the bold list during Serialize, so it
        /// decides BoldThisPart.
        /// </summary>
        private string myProduct_Number;
        private double myTotal_Weight;
        private double myShipping_Weight;
        private double myList_Price;
        private double myOEM_Price;
        private string myOEM_ProductNumber;
        private string mycsApplication;
        private string mycsMaterial;
        /// <summary>
        /// No column feeds this. Serialize sets it from the bold list and FromDataReader leaves it
        /// at the constructor's false.
        /// </summary>
        private bool myBoldThisPart;
        /// <summary>
        /// After Serialize or FromDataReader this is never null, because both replace a null or
        /// empty column value with an empty string.
        /// </summary>
        private string myICCodes;

        //PUBLIC MEMBERS
        //Part_Number
        public string Part_Number
        {
            get { return myPart_Number; }
            set { myPart_Number = value; }

        }
        //Product_Number
        public string Product_Number
        {
            get { return myProduct_Number; }
            set { myProduct_Number = value; }

        }
        //Total_Weight
        public double Total_Weight
        {
            get { return myTotal_Weight; }
            set { myTotal_Weight = value; }
        }
        //Shipping_Weight
        public double Shipping_Weight
        {
            get { return myShipping_Weight; }
            set { myShipping_Weight = value; }

        }
        //List_Price
        public double List_Price
        {
            get { return myList_Price; }
            set { myList_Price = value; }

        }
        //OEM_Price
        public double OEM_Price
        {
            get { return myOEM_Price; }
            set { myOEM_Price = value; }

        }
        //OEM_ProductNumber
        public string OEM_ProductNumber
        {
            get { return myOEM_ProductNumber; }
            set { myOEM_ProductNumber = value; }

        }
        //Application
        public string Application
        {
            get { return mycsApplication; }
            set { mycsApplication = value; }
        }
        //Material
        public string Material
        {
            get { return mycsMaterial; }
            set { mycsMaterial = value; }

        }
        //BoldThisPart
        public bool BoldThisPart
        {
            get { return myBoldThisPart; }
            set { myBoldThisPart = value; }
        }

        public string ICCodes
        {
            get { return myICCodes; }
            set { myICCodes = value; }
        }

        //DEFAULT CONSTRUCTOR
        public Catalog_Header()
        {
            // String fields start as empty strings rather than null, so a new header can be
            // compared, hashed and shown, for example through the part types' ToString, before any
            // row is loaded.
            myOEM_Price = 0;
            myList_Price = 0;
            myPart_Number = "";
            myProduct_Number = "";
            // This field alone gets the literal "Empty" instead of an empty string. A fresh header
            // therefore differs from one loaded with an empty OEMProductNumber.
            myOEM_ProductNumber = "Empty";
            myShipping_Weight = 0;
            myTotal_Weight = 0;
            mycsApplication = "";
            mycsMaterial = "";
            myBoldThisPart = false;
            myICCodes = "";
        }   //END Catalog_Header::Catalog_Header()
        //COPY CONSTRUCTOR
        public Catalog_Header(Catalog_Header CatHdr)
        {
            // Field-by-field copy. Strings are immutable, so sharing their references still gives
            // a fully independent header. CatHdr must not be null, or this throws
            // NullReferenceException.
            myOEM_Price = CatHdr.myOEM_Price;
            myList_Price = CatHdr.myList_Price;
            myPart_Number = CatHdr.myPart_Number;
            myProduct_Number = CatHdr.myProduct_Number;
            myOEM_ProductNumber = CatHdr.myOEM_ProductNumber;
            myShipping_Weight = CatHdr.myShipping_Weight;
            myTotal_Weight = CatHdr.myTotal_Weight;
            mycsApplication = CatHdr.mycsApplication;
            mycsMaterial = CatHdr.mycsMaterial;
            myBoldThisPart = CatHdr.myBoldThisPart;
            myICCodes = CatHdr.myICCodes;
        }   //END Catalog_Header::Catalog_Header(Catalog_Header)
        /// <summary>
        /// Loads this header from the row and overwrites every field. DataRow.Field&lt;double&gt;
        /// throws InvalidCastException on a DBNull cell, so each numeric column must hold a value.
        /// String columns come back null for DBNull. boldParts must not be null.
        /// </summary>
        public void Serialize(DataRow r, List<string> boldParts)
        {
            myOEM_Price = r.Field<double>("OEMPrice");
            myList_Price = r.Field<double>("ListPrice");
            myPart_Number = r.Field<string>("PartNumber");
            myProduct_Number = r.Field<string>("ProductNumber");
            myOEM_ProductNumber = r.Field<string>("OEMProductNumber");
            myShipping_Weight = r.Field<double>("ShippingWeight");
            myTotal_Weight = r.Field<double>("TotalWeight");
            mycsApplication = r.Field<string>("Application");
            mycsMaterial = r.Field<string>("Material");
            myICCodes = r.Field<string>("ICCodes");
            // Only ICCodes is normalised. Application, Material and the number columns can stay
            // null when their cells are DBNull.
            if (string.IsNullOrEmpty(myICCodes))
            { myICCodes = ""; }
            // This must run after myProduct_Number is assigned, so the lookup uses this row's
            // product number and not the previous one. List.Contains uses case-sensitive string
            // equality: with boldParts holding "AB12", product "AB12" gives true and "ab12" gives
            // false.
            myBoldThisPart = boldParts.Contains(myProduct_Number); 
        }

        //OPERATORS
        object ICloneable.Clone() { return new Catalog_Header(this); }
        //CLONE
        public Catalog_Header Clone() { return new Catalog_Header(this); }

        //MEMBER FUNCTIONS
        public override bool Equals(object obj)
        {
            //If parameter is null then return false
            if (obj == null)
            { return false; }

            //If parameter cannot be cast to Catalog_Header return false
            if (this.GetType() != obj.GetType())
            { return false; }

            //Return TRUE if the fields match:
            return Equals(obj as Catalog_Header);

        }   //END Catalog_Header::Equals(object)
        /// <summary>
        /// Compares all eleven fields with ==, including BoldThisPart. The same part loaded with
        /// two different bold lists is therefore unequal. Doubles are compared exactly, so a weight
        /// of 0.1+0.2 differs from 0.3, and a NaN price makes a header unequal even to its own
        /// clone. Equals(object) calls this only after its type check, so the argument is non-null
        /// on that path.
        /// </summary>
        public bool Equals(Catalog_Header CatHdr)
        {
            //Return TRUE if the fields match:
            return (myPart_Number == CatHdr.myPart_Number)
                && (myProduct_Number == CatHdr.myProduct_Number)
                && (myTotal_Weight == CatHdr.myTotal_Weight)
                && (myShipping_Weight == CatHdr.myShipping_Weight)
                && (myList_Price == CatHdr.myList_Price)
                && (myOEM_Price == CatHdr.myOEM_Price)
                && (myOEM_ProductNumber == CatHdr.myOEM_ProductNumber)
                && (mycsApplication == CatHdr.mycsApplication)
                && (mycsMaterial == CatHdr.mycsMaterial)
                && (myBoldThisPart == CatHdr.myBoldThisPart)
                && (myICCodes == CatHdr.myICCodes);
        }   //END Catalog_Header::Equals(Catalog_Header)

        //EQUAL TO OPERATOR
        public static bool operator ==(Catalog_Header lhs, Catalog_Header rhs)
        {
            //Check for same reference.
            if (Object.ReferenceEquals(lhs, rhs))
            { return true; }
            // The object casts make these plain reference checks. Using the overloaded == here
            // would call this operator again and recurse without end. The case where both are null
            // already returned true through ReferenceEquals, so a single null here means unequal.
            if (((object)lhs == null) || ((object)rhs == null))
            { return false; }

            //Return true if the fields match:    
            return lhs.Equals(rhs);

        }   //END Catalog_Header::operator == (Catalog_Header, Catalog_Header)

        //NOT EQUAL TO OPERATOR
        public static bool operator !=(Catalog_Header lhs, Catalog_Header rhs)
        { return !(lhs == rhs); }   //END Catalog_Header::operator != (Catalog_Header, Catalog_Header)

        //HASH CODE
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add steps wrap on overflow instead of throwing if
            // the project is compiled with overflow checking on.
            unchecked
            {
                // Hashes only part number, product number and list price. These are a subset of
                // what Equals compares, so equal headers always get equal hashes, while headers
                // that differ only elsewhere share a hash. Example: both numbers null and price
                // 0.0 give ((17*31+0)*31+0)*31+0 = 506447.
                int hash = 17;
                // All three inputs have public setters. Changing Part_Number, Product_Number or
                // List_Price while the header, or a part holding it, sits in a hash-based
                // collection moves it to a different bucket.
                hash = hash * 31 + (myPart_Number == null ? 0 : myPart_Number.GetHashCode());
                hash = hash * 31 + (myProduct_Number == null ? 0 : myProduct_Number.GetHashCode());
                hash = hash * 31 + myList_Price.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Reads the reader's current row, so the caller must already have advanced it with Read.
        /// It starts from the default constructor and has no bold list, so BoldThisPart stays
        /// false. It reads the same named columns as Serialize.
        /// </summary>
        public static Catalog_Header FromDataReader(DbDataReader rdr)
        {
            var catalog_Header = new Catalog_Header();
            catalog_Header.myOEM_Price = rdr.Field<double>("OEMPrice");
            catalog_Header.myList_Price = rdr.Field<double>("ListPrice");
            catalog_Header.myPart_Number = rdr.Field<string>("PartNumber");
            catalog_Header.myProduct_Number = rdr.Field<string>("ProductNumber");
            catalog_Header.myOEM_ProductNumber = rdr.Field<string>("OEMProductNumber");
            catalog_Header.myShipping_Weight = rdr.Field<double>("ShippingWeight");
            catalog_Header.myTotal_Weight = rdr.Field<double>("TotalWeight");
            catalog_Header.mycsApplication = rdr.Field<string>("Application");
            catalog_Header.mycsMaterial = rdr.Field<string>("Material");
            catalog_Header.myICCodes = rdr.Field<string>("ICCodes");
            // Same normalisation as Serialize, so both loading paths give ICCodes a non-null
            // value.
            if (string.IsNullOrEmpty(catalog_Header.myICCodes)) { catalog_Header.myICCodes = ""; }

            return catalog_Header;
        }
    }   //END Catalog_Header

    /*================================================================================================*/

    [Serializable()]
    public class BELT_TYPE : ICloneable
    {
        /// <summary>
        /// Each belt owns its header. The copy constructor clones it, so a copy never shares a
        /// header with its source.
        /// </summary>
        private Catalog_Header myCatHdr;     //Catalog Defined Header
        private double myLength;             //Belt Length
        private double myTop_Width;          //Belt Width
        private double myDepth;              //Belt Depth
        private int myNumber_Of_Strands;     //Number of Strands
        /// <summary>
        /// Read from the same ICCodes column as the header's ICCodes, so after Serialize both hold
        /// the same text. It has no setter and is not part of Equals.
        /// </summary>
        private string myICCodes;            //Industry Codes

        //PUBLIC MEMBERS
        //Catalog Header
        public Catalog_Header CatHdr
        {
            get { return myCatHdr; }
            set { myCatHdr = value; }

        }
        //Length
        public double Length
        {
            get { return myLength; }
            set { myLength = value; }

        }
        //Top_Width
        public double Top_Width
        {
            get { return myTop_Width; }
            set { myTop_Width = value; }

        }
        //Depth
        public double Depth
        {
            get { return myDepth; }
            set { myDepth = value; }

        }
        //Number_Of_Strands
        public int Number_Of_Strands
        {
            get { return myNumber_Of_Strands; }
            set { myNumber_Of_Strands = value; }

        }

        public string ICCodes
        { get { return myICCodes; } }

        //DEFAULT CONSTRUCTOR
        public BELT_TYPE()
        {
            // The header is created up front because Serialize writes into the existing header
            // rather than replacing it.
            myCatHdr = new Catalog_Header();
            myDepth = 0;
            myLength = 0;
            myNumber_Of_Strands = 0;
            myTop_Width = 0;
            myICCodes = "";
        } //END BELT_TYPE::BELT_TYPE
        //COPY CONSTRUCTOR
        public BELT_TYPE(BELT_TYPE BeltType)
        {
            // Cloning the header keeps the copy independent, so editing copy.CatHdr leaves the
            // source untouched. A source whose CatHdr was set to null through the setter makes
            // this throw.
            myCatHdr = BeltType.myCatHdr.Clone();
            myDepth = BeltType.myDepth;
            myLength = BeltType.myLength;
            myNumber_Of_Strands = BeltType.myNumber_Of_Strands;
            myTop_Width = BeltType.myTop_Width;
            myICCodes = BeltType.myICCodes;
        } //END BELT_TYPE::BELT_TYPE(BELT_TYPE)
        /// <summary>
        /// Loads the header and belt fields from one row. The row must hold the header columns plus
        /// Length, TopWidth, Depth, NumberOfStrands and ICCodes. The header is filled in place, so
        /// a CatHdr set to null beforehand makes this throw.
        /// </summary>
        public void Serialize(DataRow BeltRow, List<string> boldParts)
        {
            // CATALOG_HEADER_TYPE
            myCatHdr.Serialize(BeltRow, boldParts); ;

            myLength = BeltRow.Field<double>("Length");
            myTop_Width = BeltRow.Field<double>("TopWidth");
            myDepth = BeltRow.Field<double>("Depth");
            // Field<int> unboxes the cell as an int. A DBNull cell, or a column stored as another
            // integer type such as long, throws InvalidCastException.
            myNumber_Of_Strands = BeltRow.Field<int>("NumberOfStrands");
            myICCodes = BeltRow.Field<string>("ICCodes");
            if (string.IsNullOrEmpty(myICCodes))
            { myICCodes = ""; }

        }

        //OPERATORS
        public override string ToString() { return myCatHdr.Part_Number; }
        /// <summary>
        /// The explicit interface method returns object. The typed Clone below avoids a cast, and
        /// both go through the deep-copying constructor.
        /// </summary>
        object ICloneable.Clone() { return new BELT_TYPE(this); }
        //CLONE
        public BELT_TYPE Clone() { return new BELT_TYPE(this); }

        //MEMBER FUNCTIONS
        public override bool Equals(object obj)
        {
            //If parameter is null then return false
            if (obj == null)
            { return false; }

            //If parameter cannot be cast to BELT_TYPE return false
            if (this.GetType() != obj.GetType())
            { return false; }

            //Return TRUE if the fields match:
            return Equals(obj as BELT_TYPE);
        }   //END BELT_TYPE::Equals(object)
        /// <summary>
        /// Headers are compared with the overloaded ==, so two null headers count as equal and one
        /// null header as unequal. A non-null header match brings in prices, bold flag and header
        /// ICCodes. Belt dimensions use exact double equality.
        /// </summary>
        public bool Equals(BELT_TYPE BeltType)
        {
            //Return TRUE if the fields match:
            return (myCatHdr == BeltType.myCatHdr)
                && (myDepth == BeltType.myDepth)
                && (myLength == BeltType.myLength)
                && (myNumber_Of_Strands == BeltType.myNumber_Of_Strands)
                && (myTop_Width == BeltType.myTop_Width);
        }   //END BELT_TYPE::Equals(BELT_TYPE)

        //EQUAL TO OPERATOR
        public static bool operator ==(BELT_TYPE lhs, BELT_TYPE rhs)
        {
            //Check for same reference.
            if (Object.ReferenceEquals(lhs, rhs))
            { return true; }

            // As in Catalog_Header, the object casts keep this check from re-entering this
            // operator.
            if (((object)lhs == null) || ((object)rhs == null))
            { return false; }

            //Return true if the fields match:    
            return lhs.Equals(rhs);
        }   //END BELT_TYPE::operator == (BELT_TYPE, BELT_TYPE)

        //NOT EQUAL TO OPERATOR
        public static bool operator !=(BELT_TYPE lhs, BELT_TYPE rhs)
        { return !(lhs == rhs); }   //END BELT_TYPE::operator != (BELT_TYPE, BELT_TYPE)

        //HASH CODE
        public override int GetHashCode() { return (object)myCatHdr == null ? 0 : myCatHdr.GetHashCode(); }

        /// <summary>
        /// The object initializer runs after the default constructor. The header made there is
        /// replaced by one read from the reader, and myICCodes keeps its initial empty string even
        /// though the header's ICCodes holds the column value. Because the initializer sits inside
        /// the class, it can assign the private fields directly.
        /// </summary>
        public static BELT_TYPE FromDataReader(DbDataReader rdr)
        {
            return new BELT_TYPE { 
                myCatHdr = Catalog_Header.FromDataReader(rdr),
                myLength = rdr.Field<double>("Length"), 
                myTop_Width = rdr.Field<double>("TopWidth"), 
                myDepth = rdr.Field<double>("Depth"),
                myNumber_Of_Strands = rdr.Field<int>("NumberOfStrands")
            };

        }

    }   //END BELT_TYPE

    /*================================================================================================*/

    [Serializable()]
    public class PULLEY_TYPE : ICloneable
    {
        /// <summary>
        /// Each pulley owns its header, and the copy constructor clones it.
        /// </summary>
        private Catalog_Header myCatHdr;			// Catalog Defined Header
        private double myGreyRPM;				//rotational velocity constant
        private double myDatum_Diameter;		//ref diameter for belt movement
        /// <summary>
        /// Free text copied from the Flanged column as-is. No yes/no parsing happens here, unlike
        /// the bushing's Metric column.
        /// </summary>
        private string myFlanged;				//flanged? yes/no
        private double myFlange_Diameter;		//flange diameter
        private double myPitch_Diameter;		//pitch
        private double myMax_Pitch_Diameter;	//max pitch
        private string myBushing_Product_Line;	//bushing product line
        private string myBushing_XSect;			//bushing cross section
        private double myMinimum_Bore;			//min bore
        private double myMaximum_Bore;			//max bore
        /// <summary>
        /// One of the two pulley fields, with WR2, that has no inline description. It is read from
        /// the FDimension column.
        /// </summary>
        private double myF_Dimension;
        private double myL_Dimension;			//misc dimension
        private double myMax_Top_Width;			//max width
        private double myWidth;					//width
        private double myCenter_Of_Load;		//cg
        private double myDepth;					//depth
        private double myWR2;
        private uint myNumber_Of_Teeth_Or_Grooves;		//number of teeth or grooves
        private string myICCodes;               //Industry Codes

        //PUBLIC MEMBERS
        //Catalog Header
        public Catalog_Header CatHdr
        {
            get { return myCatHdr; }
            set { myCatHdr = value; }

        }
        //Grey_RPM
        public double GreyRPM
        {
            get { return myGreyRPM; }
            set { myGreyRPM = value; }
        }
        //Datum_Diameter
        public double Datum_Diameter
        {
            get { return myDatum_Diameter; }
            set { myDatum_Diameter = value; }

        }
        //Flanged
        public string Flanged
        {
            get { return myFlanged; }
            set { myFlanged = value; }
        }
        //Flange_Diameter
        public double Flange_Diameter
        {
            get { return myFlange_Diameter; }
            set { myFlange_Diameter = value; }
        }
        //Pitch_Diameter
        public double Pitch_Diameter
        {
            get { return myPitch_Diameter; }
            set { myPitch_Diameter = value; }

        }
        //Max_Pitch_Diameter
        public double Max_Pitch_Diameter
        {
            get { return myMax_Pitch_Diameter; }
            set { myMax_Pitch_Diameter = value; }

        }
        //Bushing_Product_Line
        public string Bushing_Product_Line
        {
            get { return myBushing_Product_Line; }
            set { myBushing_Product_Line = value; }

        }
        //Bushing_XSect
        public string Bushing_XSect
        {
            get { return myBushing_XSect; }
            set { myBushing_XSect = value; }

        }
        //Minimum_Bore
        public double Minimum_Bore
        {
            get { return myMinimum_Bore; }
            set { myMinimum_Bore = value; }

        }
        //Maximum_Bore
        public double Maximum_Bore
        {
            get { return myMaximum_Bore; }
            set { myMaximum_Bore = value; }

        }
        //F_Dimension
        public double F_Dimension
        {
            get { return myF_Dimension; }
            set { myF_Dimension = value; }

        }
        //L_Dimension
        public double L_Dimension
        {
            get { return myL_Dimension; }
            set { myL_Dimension = value; }

        }
        //Max_Top_Width
        public double Max_Top_Width
        {
            get { return myMax_Top_Width; }
            set { myMax_Top_Width = value; }

        }
        //Width
        public double Width
        {
            get { return myWidth; }
            set { myWidth = value; }

        }
        //Center_Of_Load
        public double Center_Of_Load
        {
            get { return myCenter_Of_Load; }
            set { myCenter_Of_Load = value; }

        }
        //Depth
        public double Depth
        {
            get { return myDepth; }
            set { myDepth = value; }
        }
        //WR2
        public double WR2
        {
            get { return myWR2; }
            set { myWR2 = value; }
        }
        //Number_Of_Teeth_Or_Grooves
        public uint Number_Of_Teeth_Or_Grooves
        {
            get { return myNumber_Of_Teeth_Or_Grooves; }
            set { myNumber_Of_Teeth_Or_Grooves = value; }
        }

        public string ICCodes
        { get { return myICCodes; } }

        //DEFAULT CONSTRUCTOR
        public PULLEY_TYPE()
        {
            // The header is created up front because Serialize fills it in place.
            myCatHdr = new Catalog_Header();
            // Until a row is loaded, the bushing line is the literal NOBUSH rather than empty. A
            // default pulley therefore compares unequal to one loaded with an empty
            // BushingProductLine.
            myBushing_Product_Line = "NOBUSH";
            myBushing_XSect = "";
            myCenter_Of_Load = 0;
            myWR2 = 0;
            myDatum_Diameter = 0;
            myPitch_Diameter = 0;
            myMax_Pitch_Diameter = 0;
            myDepth = 0;
            myF_Dimension = 0;
            myFlange_Diameter = 0;
            myFlanged = "";
            myGreyRPM = 0;
            myL_Dimension = 0;
            myMax_Top_Width = 0;
            myMaximum_Bore = 0;
            myMinimum_Bore = 0;
            myNumber_Of_Teeth_Or_Grooves = 0;
            myWidth = 0;
            myICCodes = "";
        } //END PULLEY_TYPE::PULLEY_TYPE
        //COPY CONSTRUCTOR
        public PULLEY_TYPE(PULLEY_TYPE PulType)
        {
            // The header is cloned, so the copy's header can be edited without touching the
            // source. Every other field is a double, uint or immutable string, so plain assignment
            // is enough.
            myCatHdr = PulType.myCatHdr.Clone();
            myBushing_Product_Line = PulType.myBushing_Product_Line;
            myBushing_XSect = PulType.myBushing_XSect;
            myCenter_Of_Load = PulType.myCenter_Of_Load;
            myWR2 = PulType.myWR2;
            myDatum_Diameter = PulType.myDatum_Diameter;
            myPitch_Diameter = PulType.myPitch_Diameter;
            myMax_Pitch_Diameter  = PulType.myMax_Pitch_Diameter;
            myDepth = PulType.myDepth;
            myF_Dimension = PulType.myF_Dimension;
            myFlange_Diameter = PulType.myFlange_Diameter;
            myFlanged = PulType.myFlanged;
            myGreyRPM = PulType.myGreyRPM;
            myL_Dimension = PulType.myL_Dimension;
            myMax_Top_Width = PulType.myMax_Top_Width;
            myMaximum_Bore =  PulType.myMaximum_Bore;
            myMinimum_Bore = PulType.myMinimum_Bore;
            myNumber_Of_Teeth_Or_Grooves =  PulType.myNumber_Of_Teeth_Or_Grooves;
            myWidth = PulType.myWidth;
            myICCodes = PulType.myICCodes;
        } //END PULLEY_TYPE::PULLEY_TYPE(PULLEY_TYPE)
        /// <summary>
        /// The row must carry the header columns and every pulley column listed below. Each double
        /// column must be non-null, because Field&lt;double&gt; throws InvalidCastException on
        /// DBNull.
        /// </summary>
        public void Serialize(DataRow PulleyRow, List<string> boldParts)
        {
            // Catalog Header 
            myCatHdr.Serialize(PulleyRow, boldParts); ;
            myBushing_Product_Line = PulleyRow.Field<string>("BushingProductLine");
            myBushing_XSect = PulleyRow.Field<string>("BushingXSect");
            myCenter_Of_Load = PulleyRow.Field<double>("CenterOfLoad");
            myWR2 = PulleyRow.Field<double>("WR2");
            myDatum_Diameter = PulleyRow.Field<double>("DatumDiameter");
            myPitch_Diameter = PulleyRow.Field<double>("PitchDiameter");
            // The property is Max_Pitch_Diameter but the column is PitchDiameterMax, so a search
            // by column name has to use this spelling.
            myMax_Pitch_Diameter = PulleyRow.Field<double>("PitchDiameterMax");
            myDepth = PulleyRow.Field<double>("Depth");
            myF_Dimension = PulleyRow.Field<double>("FDimension");
            myFlange_Diameter = PulleyRow.Field<double>("FlangeDiameter");
            myFlanged = PulleyRow.Field<string>("Flanged");
            myGreyRPM = PulleyRow.Field<double>("GreyRPM");
            myL_Dimension = PulleyRow.Field<double>("LDimension");
            myMax_Top_Width = PulleyRow.Field<double>("MaxTopWidth");
            myMaximum_Bore = PulleyRow.Field<double>("MaximumBore");
            myMinimum_Bore = PulleyRow.Field<double>("MinimumBore");
            // The column is read as int and cast to the unsigned field. In the default unchecked
            // context a stored -1 becomes 4294967295 rather than throwing.
            myNumber_Of_Teeth_Or_Grooves = (uint)PulleyRow.Field<int>("NumberOfTeethOrGrooves");
            myWidth = PulleyRow.Field<double>("Width");
            // Same normalisation as the header, so a DBNull ICCodes becomes an empty string.
            myICCodes = PulleyRow.Field<string>("ICCodes");
            if (string.IsNullOrEmpty(myICCodes))
            { myICCodes = ""; }
        }

        //OPERATORS
        public override string ToString() { return myCatHdr.Part_Number; }
        object ICloneable.Clone() { return new PULLEY_TYPE(this); }
        //CLONE
        public PULLEY_TYPE Clone() { return new PULLEY_TYPE(this); }

        //MEMBER FUNCTIONS
        public override bool Equals(object obj)
        {
            //If parameter is null then return false
            if (obj == null)
            { return false; }

            //If parameter cannot be cast to PULLEY_TYPE return false
            if (this.GetType() != obj.GetType())
            { return false; }

            //Return TRUE if the fields match:
            return Equals(obj as PULLEY_TYPE);

        }   //END PULLEY_TYPE::Equals(object)
        /// <summary>
        /// Compares the header and each pulley dimension with exact double equality. Flanged and
        /// the bushing strings compare case-sensitively, so "Yes" and "yes" differ.
        /// </summary>
        public bool Equals(PULLEY_TYPE PulType)
        {
            //Return TRUE if the fields match:
            return (myCatHdr == PulType.myCatHdr)
                && (myBushing_Product_Line == PulType.myBushing_Product_Line)
                && (myBushing_XSect == PulType.myBushing_XSect)
                && (myCenter_Of_Load == PulType.myCenter_Of_Load)
                && (myWR2 == PulType.myWR2)
                && (myDatum_Diameter == PulType.myDatum_Diameter)
                && (myPitch_Diameter == PulType.myPitch_Diameter)
                && (myMax_Pitch_Diameter == PulType.myMax_Pitch_Diameter)
                && (myDepth == PulType.myDepth)
                && (myF_Dimension == PulType.myF_Dimension)
                && (myFlange_Diameter == PulType.myFlange_Diameter)
                && (myFlanged == PulType.myFlanged)
                && (myGreyRPM == PulType.myGreyRPM)
                && (myL_Dimension == PulType.myL_Dimension)
                && (myMax_Top_Width == PulType.myMax_Top_Width)
                && (myMaximum_Bore ==  PulType.myMaximum_Bore)
                && (myMinimum_Bore == PulType.myMinimum_Bore)
                && (myNumber_Of_Teeth_Or_Grooves ==  PulType.myNumber_Of_Teeth_Or_Grooves)
                && (myWidth == PulType.myWidth);

        }   //END PULLEY_TYPE::Equals(PULLEY_TYPE)

        //EQUAL TO OPERATOR
        public static bool operator ==(PULLEY_TYPE lhs, PULLEY_TYPE rhs)
        {
            //Check for same reference.
            if (Object.ReferenceEquals(lhs, rhs))
            { return true; }

            // Reference checks through object casts, so the operator does not recurse into itself.
            if (((object)lhs == null) || ((object)rhs == null))
            { return false; }

            //Return true if the fields match:    
            return lhs.Equals(rhs);
        }   //END PULLEY_TYPE::operator == (PULLEY_TYPE, PULLEY_TYPE)

        //NOT EQUAL TO OPERATOR
        public static bool operator !=(PULLEY_TYPE lhs, PULLEY_TYPE rhs)
        { return !(lhs == rhs); }   //END PULLEY_TYPE::operator != (PULLEY_TYPE, PULLEY_TYPE)

        //HASH CODE
        public override int GetHashCode() { return (object)myCatHdr == null ? 0 : myCatHdr.GetHashCode(); }

        /// <summary>
        /// Reads the same columns as Serialize from the reader's current row. ICCodes keeps its
        /// default empty string.
        /// </summary>
        public static PULLEY_TYPE FromDataReader(DbDataReader rdr)
        {
            // The initializer runs after the default constructor, so it replaces the default
            // header and bushing line with the reader's values. The tooth count goes through the
            // same int-to-uint cast as Serialize.
            return new PULLEY_TYPE { 
                myCatHdr = Catalog_Header.FromDataReader(rdr),
                myBushing_Product_Line = rdr.Field<string>("BushingProductLine"),
                myBushing_XSect = rdr.Field<string>("BushingXSect"),
                myCenter_Of_Load = rdr.Field<double>("CenterOfLoad"),
                myWR2 = rdr.Field<double>("WR2"),
                myDatum_Diameter = rdr.Field<double>("DatumDiameter"),
                myPitch_Diameter = rdr.Field<double>("PitchDiameter"),
                myMax_Pitch_Diameter = rdr.Field<double>("PitchDiameterMax"),
                myDepth = rdr.Field<double>("Depth"),
                myF_Dimension = rdr.Field<double>("FDimension"),
                myFlange_Diameter = rdr.Field<double>("FlangeDiameter"),
                myFlanged = rdr.Field<string>("Flanged"),
                myGreyRPM = rdr.Field<double>("GreyRPM"),
                myL_Dimension = rdr.Field<double>("LDimension"),
                myMax_Top_Width = rdr.Field<double>("MaxTopWidth"),
                myMaximum_Bore = rdr.Field<double>("MaximumBore"),
                myMinimum_Bore = rdr.Field<double>("MinimumBore"),
                myNumber_Of_Teeth_Or_Grooves = (uint)rdr.Field<int>("NumberOfTeethOrGrooves"),
                myWidth = rdr.Field<double>("Width")
            };

        }
    }   //END PULLEY_TYPE

    /*================================================================================================*/

    [Serializable()]
    internal class BUSHING_TYPE : ICloneable
    {
        /// <summary>
        /// Each bushing owns its header, which the copy constructor clones.
        /// </summary>
        private Catalog_Header myCatHdr;         //Catalog Defined Header
        private double myBore;                 //Bore 
        private string myKeyway_Type;           //Keyway type 
        /// <summary>
        /// KeyWidth and KeyDepth have no properties. They are set only by Serialize, FromDataReader
        /// and the copy constructor, and read by Equals and the copy constructor.
        /// </summary>
        private double myKeyWidth;              //Key width
        private double myKeyDepth;              //Key depth
        private double myD_Dimension;           //D dimension
        private double myL_Dimension;           //L dimension
        /// <summary>
        /// Derived from the Metric text column rather than read as a bool.
        /// </summary>
        private bool mybIsMetric;               //Yes/No
        private double myBoltTorque;            //torque
        private string myICCodes;               //Industry Codes

        //PUBLIC MEMBERS
        //Catalog Header
        public Catalog_Header CatHdr
        {
            get { return myCatHdr; }
            set { myCatHdr = value; }

        }
        //Bore 
        public double Bore
        {
            get { return myBore; }
            set { myBore = value; }

        }
        //Keyway type
        public string Keyway_Type
        {
            get { return myKeyway_Type; }
            set { myKeyway_Type = value; }

        }
        //D_Dimension
        public double D_Dimension
        {
            get { return myD_Dimension; }
            set { myD_Dimension = value; }

        }
        //L_Dimension
        public double L_Dimension
        {
            get { return myL_Dimension; }
            set { myL_Dimension = value; }

        }
        //IsMetric
        public bool IsMetric
        {
            get { return mybIsMetric; }
            set { mybIsMetric = value; }

        }
        //BoltTorque
        public double BoltTorque
        {
            get { return myBoltTorque; }
            set { myBoltTorque = value; }

        }

        public string ICCodes
        { get { return myICCodes; } }

        //DEFAULT CONSTRUCTOR
        public BUSHING_TYPE()
        {
            myCatHdr = new Catalog_Header();
            myBore = 0;
            myKeyWidth = 0;
            myKeyDepth = 0;
            myD_Dimension = 0;
            myKeyway_Type = "";
            myL_Dimension = 0;
            mybIsMetric = false;
            myICCodes = "";
            myBoltTorque = 0.0;
        } //END BUSHING_TYPE::BUSHING_TYPE
        //COPY CONSTRUCTOR
        public BUSHING_TYPE(BUSHING_TYPE BushType)
        {
            // Cloning the header keeps copies independent. A null CatHdr on the source makes this
            // throw.
            myCatHdr = BushType.myCatHdr.Clone();
            myBore = BushType.myBore;
            myKeyWidth = BushType.myKeyWidth;
            myKeyDepth = BushType.myKeyDepth;
            myD_Dimension = BushType.myD_Dimension;
            myKeyway_Type = BushType.myKeyway_Type;
            myL_Dimension = BushType.myL_Dimension;
            mybIsMetric = BushType.mybIsMetric;
            myICCodes = BushType.myICCodes;
            myBoltTorque = BushType.myBoltTorque;
        } //END BUSHING_TYPE::BUSHING_TYPE(BUSHING_TYPE)
        /// <summary>
        /// The row must hold the header columns plus Bore, KeyWidth, KeyDepth, DDimension,
        /// KeywayType, LDimension, ICCodes and Metric. Each double column must be non-null for
        /// Field&lt;double&gt; to succeed.
        /// </summary>
        public void Serialize(DataRow BushRow, List<string> boldParts)
        {
            // CATALOG_HEADER_TYPE
            myCatHdr.Serialize(BushRow, boldParts); ;

            myBore = BushRow.Field<double>("Bore");
            myKeyWidth = BushRow.Field<double>("KeyWidth");
            myKeyDepth = BushRow.Field<double>("KeyDepth");
            myD_Dimension = BushRow.Field<double>("DDimension");
            myKeyway_Type = BushRow.Field<string>("KeywayType");
            myL_Dimension = BushRow.Field<double>("LDimension");
            myICCodes = BushRow.Field<string>("ICCodes");
            if (string.IsNullOrEmpty(myICCodes))
            { myICCodes = ""; }
            //Is this a metric bushing
            string cbValue = BushRow.Field<string>("Metric");
            // Matches the whole word case-insensitively: "Yes" or "YES" gives true, while "Y",
            // "true", an empty string or a DBNull cell gives false. The null check runs first
            // because ToLower on a null string would throw.
            mybIsMetric = (cbValue != null && cbValue.ToLower() == "yes");
        }

        //OPERATORS
        public override string ToString() { return myCatHdr.Part_Number; }
        object ICloneable.Clone() { return new BUSHING_TYPE(this); }
        //CLONE
        public BUSHING_TYPE Clone() { return new BUSHING_TYPE(this); }

        //MEMBER FUNCTIONS
        public override bool Equals(object obj)
        {
            //If parameter is null then return false
            if (obj == null)
            { return false; }

            //If parameter cannot be cast to BUSHING_TYPE return false
            if (this.GetType() != obj.GetType())
            { return false; }

            //Return TRUE if the fields match:
            return Equals(obj as BUSHING_TYPE);

        }   //END BUSHING_TYPE::Equals(object)
        /// <summary>
        /// Compares the header through ==, then the listed bushing fields. Doubles compare exactly
        /// and Keyway_Type compares case-sensitively.
        /// </summary>
        public bool Equals(BUSHING_TYPE BushType)
        {
            //Return TRUE if the fields match:
            return (myCatHdr == BushType.myCatHdr)
                && (myKeyWidth == BushType.myKeyWidth)
                && (myKeyDepth == BushType.myKeyDepth)
                && (myD_Dimension == BushType.myD_Dimension)
                && (myKeyway_Type == BushType.myKeyway_Type)
                && (myL_Dimension == BushType.myL_Dimension)
                && (mybIsMetric == BushType.mybIsMetric)
                && (myBoltTorque == BushType.myBoltTorque);
        }   //END BUSHING_TYPE::Equals(BUSHING_TYPE)

        //EQUAL TO OPERATOR
        public static bool operator ==(BUSHING_TYPE lhs, BUSHING_TYPE rhs)
        {
            //Check for same reference.
            if (Object.ReferenceEquals(lhs, rhs))
            { return true; }

            // Reference checks through object casts keep this operator from calling itself.
            if (((object)lhs == null) || ((object)rhs == null))
            { return false; }

            //Return true if the fields match:    
            return lhs.Equals(rhs);
        }   //END BUSHING_TYPE::operator == (BUSHING_TYPE, BUSHING_TYPE)


        //NOT EQUAL TO OPERATOR
        public static bool operator !=(BUSHING_TYPE lhs, BUSHING_TYPE rhs)
        { return !(lhs == rhs); }   //END BUSHING_TYPE::operator != (BUSHING_TYPE, BUSHING_TYPE)

        //HASH CODE
        public override int GetHashCode() { return (object)myCatHdr == null ? 0 : myCatHdr.GetHashCode(); }

        /// <summary>
        /// Starts from the default constructor, so ICCodes keeps its empty default and IsMetric
        /// stays false until the Metric column is parsed below.
        /// </summary>
        public static BUSHING_TYPE FromDataReader(DbDataReader rdr)
        {
            var retVal = new BUSHING_TYPE
            {
                myCatHdr = Catalog_Header.FromDataReader(rdr),
                myBore = rdr.Field<double>("Bore"),
                myKeyWidth = rdr.Field<double>("KeyWidth"),
                myKeyDepth = rdr.Field<double>("KeyDepth"),
                myD_Dimension = rdr.Field<double>("DDimension"),
                myKeyway_Type = rdr.Field<string>("KeywayType"),
                myL_Dimension = rdr.Field<double>("LDimension")
            };
            // Same parsing as Serialize, so both loading paths agree that only a case-insensitive
            // "yes" means metric.
            string cbValue = rdr.Field<string>("Metric");
            retVal.mybIsMetric = (cbValue != null && cbValue.ToLower() == "yes");
            return retVal;
        }

    }   //END BUSHING_TYPE
}
