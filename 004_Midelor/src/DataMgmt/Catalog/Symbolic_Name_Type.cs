/*
 * Holds seven string attributes of a catalog symbolic name and loads six of them by column name,
 * either into an existing instance from a DataRow or into a new one from a DbDataReader. Version
 * is never read from data, so it keeps its constructor value. Both Clone methods go through the
 * copy constructor. Equals, the == and != operators and GetHashCode all use the same seven fields,
 * so equal instances behave as one hash key.
 */
using System;
using System.Data.Common;
using System.Data;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable]
    public class Symbolic_Name_Type : ICloneable
    {
        private string myName;
        private string myV_S_Flag;
        private string myProduct_Market;
        private string myProduct_Line;
        private string myXSect;
        private string myType;
        private string myVersion;

        //------------------------Properties-----------------------

        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

        public string V_S_Flag
        {
            get { return myV_S_Flag; }
            set { myV_S_Flag = value; }
        }

        public string Product_Market
        {
            get { return myProduct_Market; }
            set { myProduct_Market = value; }
        }

        public string Product_Line
        {
            get { return myProduct_Line; }
            set { myProduct_Line = value; }
        }

        public string XSect
        {
            get { return myXSect; }
            set { myXSect = value; }
        }

        public string Type
        {
            get { return myType; }
            set { myType = value; }
        }

        public string Version
        {
            get { return myVersion; }
            set { myVersion = value; }
        }

        //--------------------Constructors/Destructor---------------

        public Symbolic_Name_Type()
        {
            myName = "";
            // Neither Serialize nor FromDataReader sets Version, so loaded instances keep this
            // value, and Equals and GetHashCode still include it.
            myVersion = "Ver 2.04";
            myProduct_Line = "";
            myProduct_Market = "";
            myType = "";
            myV_S_Flag = "";
            myXSect = "";
        }

        /// <summary>
        /// Copies every field, Version included, so a clone compares equal to its source; strings
        /// are immutable, so later edits to either side do not affect the other.
        /// </summary>
        public Symbolic_Name_Type(Symbolic_Name_Type snt)
        {
            myName = snt.myName;
            myVersion = snt.myVersion;
            myProduct_Line = snt.myProduct_Line;
            myProduct_Market = snt.myProduct_Market;
            myType = snt.myType;
            myV_S_Flag = snt.myV_S_Flag;
            myXSect = snt.myXSect;
        }

        //-------------------------Methods--------------------------

        public void Serialize(DataRow r)
        {
            // Despite the name, this reads the row into this instance and overwrites six fields.
            // DataRow.Field<string> returns null for DBNull, so fields can end up null, which the
            // equality and hashing code tolerate.
            myName = r.Field<string>("Name");
            myV_S_Flag = r.Field<string>("VSFlag");
            myProduct_Market = r.Field<string>("ProductMarket");
            myProduct_Line = r.Field<string>("ProductLine");
            myXSect = r.Field<string>("XSect");
            myType = r.Field<string>("Type");
        }

        /// <summary>
        /// The explicit interface method serves callers holding an ICloneable, while the public
        /// Clone below returns the concrete type without a cast.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return new Symbolic_Name_Type(this);
        }

        public Symbolic_Name_Type Clone()
        {
            return new Symbolic_Name_Type(this);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance through this overload.
            if (this.GetType() != obj.GetType())
                return false;

            return Equals(obj as Symbolic_Name_Type);
        }

        /// <summary>
        /// The string == used here is an ordinal, case-sensitive comparison that treats two nulls
        /// as equal; Equals(object) and operator == check for null before calling this.
        /// </summary>
        public bool Equals(Symbolic_Name_Type snt)
        {
            return myName == snt.myName &&
                myVersion == snt.myVersion &&
                myProduct_Line == snt.myProduct_Line &&
                myProduct_Market == snt.myProduct_Market &&
                myType == snt.myType &&
                myV_S_Flag == snt.myV_S_Flag &&
                myXSect == snt.myXSect;
        }

        public static bool operator ==(Symbolic_Name_Type lhs, Symbolic_Name_Type rhs)
        {
            // The casts force reference comparison, which avoids calling this operator again and
            // also returns true when both sides are null.
            if ((object)lhs == (object)rhs)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(Symbolic_Name_Type lhs, Symbolic_Name_Type rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Combines the same fields that Equals compares, so equal instances hash alike and act as
        /// the same key in a hash table.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply wrap on overflow instead of throwing in a checked build;
            // with a null Name the first step gives 17 * 31 + 0 = 527.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + (myName == null ? 0 : myName.GetHashCode());
                hash = hash * 31 + (myVersion == null ? 0 : myVersion.GetHashCode());
                hash = hash * 31 + (myProduct_Line == null ? 0 : myProduct_Line.GetHashCode());
                hash = hash * 31 + (myProduct_Market == null ? 0 : myProduct_Market.GetHashCode());
                hash = hash * 31 + (myType == null ? 0 : myType.GetHashCode());
                hash = hash * 31 + (myV_S_Flag == null ? 0 : myV_S_Flag.GetHashCode());
                hash = hash * 31 + (myXSect == null ? 0 : myXSect.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// The parameterless constructor runs before the initializer, so Version stays at its
        /// default. Values come from the reader's current row, so the caller must already have
        /// advanced it with Read.
        /// </summary>
        public static Symbolic_Name_Type FromDataReader(DbDataReader rdr)
        {
            return new Symbolic_Name_Type() { 
                myName = rdr.Field<string>("Name"),
                myV_S_Flag = rdr.Field<string>("VSFlag"),
                myProduct_Market = rdr.Field<string>("ProductMarket"),
                myProduct_Line = rdr.Field<string>("ProductLine"),
                myXSect = rdr.Field<string>("XSect"),
                myType = rdr.Field<string>("Type")
            };
        }
    }
}
