/*
 * General extension methods: null and membership tests, slicing, reflection access along a dotted
 * property path, string matching and ordinal comparison, stream text output, typed reads from a
 * DbDataReader, and typed XML attribute and element values. SetProperty and GetProperty both go
 * through the private recursive GetPropertyInfo. It walks the path and returns the last segment's
 * property, the object that owns it and any index on that last segment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Midelor.Shared.Extensions
{
    public static class ExtensionMethods
    {
        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        public static bool IsNotNull(this object obj)
        {
            return !(obj == null);
        }

        /// <summary>
        /// object.Equals handles null on either side and compares boxed values by value, so 5.In(3,
        /// 5) is true and null.In(1, null) is true.
        /// </summary>
        public static bool In(this object obj, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                if (object.Equals(obj, values[i]))
                    return true;
            return false;
        }

        public static bool In(this object obj, IEnumerable values)
        {
            foreach (object obj2 in values)
                if (object.Equals(obj, obj2))
                    return true;
            return false;
        }

        public static bool In<T>(this T obj, params T[] values)
        {
            for (int i = 0; i < values.Length; i++)
                if (object.Equals((object)obj, (object)values[i]))
                    return true;
            return false;
        }

        public static bool In<T>(this T obj, IEnumerable values)
        {
            // The foreach casts each element to T, so an element of another type throws
            // InvalidCastException rather than counting as a mismatch.
            foreach (T item in values)
                if (object.Equals((object)obj, (object)item))
                    return true;
            return false;
        }

        /// <summary>
        /// end is exclusive: start 1 and end 4 copy indices 1 to 3 into a new array of length 3.
        /// </summary>
        public static Array Slice(this Array arr, int start, int end)
        {
            // The element type comes from the runtime type of element 0, so that element must be
            // non-null, and every copied element must be assignable to its type.
            Array result = Array.CreateInstance(arr.GetValue(0).GetType(), end - start);
            for (int i = start; i < end; i++)
                result.SetValue(arr.GetValue(i), i - start);
            return result;
        }

        public static IList Slice(this IList lst, int start, int end)
        {
            // The result is a new instance of the same list type, so that type needs a public
            // parameterless constructor.
            IList result = (IList)Activator.CreateInstance(lst.GetType());
            for (int i = start; i < end; i++)
                result.Add(lst[i]);
            return result;
        }

        /// <summary>
        /// With "Items[2]" as the last segment, element 2 of the Items list is replaced and the
        /// property itself is left alone. A path whose last property is not found does nothing.
        /// </summary>
        public static void SetProperty(this object o, string path, object value)
        {
            int index;
            object value2;
            PropertyInfo pi = GetPropertyInfo(o, path.Split(new char[] { '.' }), out index, out value2);
            if (pi != null)
            {
                if (index >= 0)
                {
                    IList lstProp = (IList)pi.GetValue(value2, null);
                    lstProp[index] = value;
                }
                else
                    pi.SetValue(value2, value, null);
            }
        }

        public static object GetProperty(this object o, string path)
        {
            int index;
            object value;
            PropertyInfo pi = GetPropertyInfo(o, path.Split(new char[] { '.' }), out index, out value);
            if (pi != null)
            {
                object propVal = pi.GetValue(value, null);
                if (index >= 0)
                    propVal = ((IList)propVal)[index];
                return propVal;
            }
            else
                return null;
        }

        /// <summary>
        /// Worked path "Order.Lines[1].Qty": Order is read from o, then element 1 of that object's
        /// Lines list. On that element Qty is the last segment, so the Qty property is returned and
        /// the element is returned as value. index is reset to -1 at each level, so only the last
        /// segment's index reaches the caller.
        /// </summary>
        static PropertyInfo GetPropertyInfo(object o, string[] path, out int index, out object value)
        {
            string pName = path[0];
            index = -1;
            if (pName.Contains("[") && pName.Contains("]"))
            {
                // Takes the text between the first '[' and the first ']' as the index; non-integer
                // text makes int.Parse throw FormatException.
                string strindex = pName.Substring(pName.IndexOf("[") + 1, pName.IndexOf("]") - (pName.IndexOf("[") + 1));
                index = int.Parse(strindex);
                pName = pName.Substring(0, pName.IndexOf("["));
            }

            // Non-public and static properties are found as well as public instance ones.
            PropertyInfo retVal = o.GetType().GetProperty(pName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (path.Length == 1)
            {
                value = o;
                return retVal;
            }
            else
            {
                // A segment that is not found before the end leaves retVal null, so this call
                // throws NullReferenceException.
                object objValue = retVal.GetValue(o, null);
                if (index >= 0)
                    objValue = ((IList)objValue)[index];
                string[] newPath = new string[path.Length - 1];
                Array.ConstrainedCopy(path, 1, newPath, 0, newPath.Length);
                return GetPropertyInfo(objValue, newPath, out index, out value);
            }
        }

        /// <summary>
        /// An empty list gives true here, while ContainsOneOf gives false for an empty list.
        /// </summary>
        public static bool ContainsAllOf(this string s, params string[] stringList)
        {
            foreach (string compStr in stringList)
            {
                if (!s.Contains(compStr))
                    return false;
            }
            return true;
        }

        public static bool ContainsOneOf(this string s, params string[] stringList)
        {
            foreach (string compStr in stringList)
            {
                if (s.Contains(compStr))
                    return true;
            }
            return false;
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return (s == null || s == string.Empty);
        }

        public static bool IsNumeric(this string s)
        {
            // Accepts unsigned digits with an optional decimal point and exponent, for example
            // "12.", ".5" and "1e10". A sign ("-1"), blanks and thousands separators all fail.
            Regex regEx = new Regex("^((\\d+\\.)|(\\d*\\.?\\d+))([eE][+-]?\\d+)?$");
            return regEx.Match(s).Success;
        }

        public static bool Like(this string s, string strCompare)
        {
            // Each '*' not preceded by a backslash gets a '.' inserted before it, turning it into
            // the regex ".*". The i++ steps over the shifted '*'. Example: "ab*" becomes "^ab.*$"
            // and matches "ABC", because the match ignores case. Every other character keeps its
            // regex meaning.
            for (int i = 0; i < strCompare.Length; i++)
                if (strCompare[i] == '*')
                    if ((i == 0) ||
                        (i > 0 && strCompare[i - 1] != '\\'))
                    {
                        strCompare = strCompare.Insert(i, ".");
                        i++;
                    }

            Regex regEx = new Regex("^" + strCompare + "$", RegexOptions.IgnoreCase);
            return regEx.Match(s).Success;
        }

        public static string Substring(this string s, string regex, bool ignoreCase = true)
        {
            // Returns the text of the first match, or null when nothing matches.
            Regex regEx = new Regex(regex, RegexOptions.IgnoreCase);
            Match match = regEx.Match(s);
            if (match.Success)
                return match.Value;
            return null;
        }

        public static bool LessThan(this string s, string str)
        {
            // Ordinal comparison works on UTF-16 code units, so "B".LessThan("a") is true (66 <
            // 97) regardless of culture.
            return (string.CompareOrdinal(s, str) < 0);
        }

        public static bool LessThanOrEqualTo(this string s, string str)
        {
            return (string.CompareOrdinal(s, str) <= 0);
        }

        public static bool GreaterThan(this string s, string str)
        {
            return (string.CompareOrdinal(s, str) > 0);
        }

        public static bool GreaterThanOrEqualTo(this string s, string str)
        {
            return (string.CompareOrdinal(s, str) >= 0);
        }

        public static bool EqualTo(this string s, string str)
        {
            return (string.CompareOrdinal(s, str) == 0);
        }

        public static void WriteString(this Stream stream, string s)
        {
            // ASCII encoding turns any character outside 0 to 127 into '?'.
            stream.WriteString(s, Encoding.ASCII);
        }

        public static void WriteString(this Stream stream, string s, Encoding enc)
        {
            // Nothing is written, and no error is raised, if the stream is not writable.
            if (stream.CanWrite)
            {
                byte[] b = enc.GetBytes(s);
                stream.Write(b, 0, b.Length);
            }
        }

        public static void WriteStringLine(this Stream stream, string s = "")
        {
            if (stream.CanWrite)
            {
                // s is written in ASCII, then CR LF; an empty s gives just the line break.
                if (s != "")
                    stream.WriteString(s);
                stream.WriteByte((byte)'\r');
                stream.WriteByte((byte)'\n');
            }
        }

        public static Item Field<Item>(this DbDataReader rdr, int FieldIndex)
        {
            // A DBNull field, or a value whose text is empty, gets a sentinel: "" for string,
            // double.MinValue, int.MinValue, otherwise default(Item), for example 0 for long or
            // false for bool.
            if (rdr.IsDBNull(FieldIndex) || rdr[FieldIndex].ToString() == "")
            {
                if (typeof(Item) == typeof(string))
                    return (Item)((object)string.Empty);
                else if (typeof(Item) == typeof(double))
                    return (Item)((object)Double.MinValue);
                else if (typeof(Item) == typeof(int))
                    return (Item)((object)int.MinValue);
                else
                    return default(Item);
            }
            else if (typeof(Item) == typeof(double))
            {
                // Numbers are parsed from text rather than unboxed, so a decimal or float column
                // can be read as double; parsing uses the current culture.
                return (Item)((object)double.Parse(rdr[FieldIndex].ToString()));
            }
            else if (typeof(Item) == typeof(int))
            {
                return (Item)((object)int.Parse(rdr[FieldIndex].ToString()));
            }
            else if (typeof(Item) == typeof(long))
            {
                return (Item)((object)long.Parse(rdr[FieldIndex].ToString()));
            }
            else if (typeof(Item) == typeof(bool))
            {
                // A real bool is returned as is. Numeric text is parsed as decimal, where any
                // non-zero value is true ("0" false, "2" true). Text such as "True" is parsed, and
                // anything else gives false.
                object rdrObj = rdr[FieldIndex];
                if (rdrObj is bool)
                    return (Item)rdrObj;
                else
                {
                    bool colValue;
                    string strRdrObj = rdrObj.ToString();

                    if (Util.IsNumeric(strRdrObj))
                        return (Item)((object)(decimal.Parse(rdrObj.ToString()) != decimal.Zero));
                    else if (bool.TryParse(strRdrObj, out colValue))
                        return (Item)((object)colValue);
                    else
                        return (Item)((object)(false));
                }
            }
            // Every other type is a direct cast of the reader value, so the column's type must
            // match Item exactly.
            return (Item)rdr[FieldIndex];
        }

        public static Item Field<Item>(this DbDataReader rdr, string FieldName)
        {
            return rdr.Field<Item>(rdr.GetOrdinal(FieldName));
        }

        public static string[] GetNames(this DbDataReader rdr)
        {
            string[] fieldNames = new string[rdr.FieldCount];
            for (int c = 0; c < rdr.FieldCount; c++)
                fieldNames[c] = rdr.GetName(c);
            return fieldNames;
        }

        public static void WriteElementContentAsType<T>(this XmlWriter w, string elementName, object value)
        {
            Type type = typeof(T);
            // string is a class too, so strings are serialized by XmlSerializer inside the named
            // element. Value types are written as their ToString text.
            if (type.IsClass)
            {
                w.WriteStartElement(elementName);
                XmlSerializer xSer = new XmlSerializer(type);
                xSer.Serialize(w, value);
                w.WriteEndElement();
            }
            else
                w.WriteElementString(elementName, value.ToString());
        }

        public static T GetAttributeAsType<T>(this XmlReader r, string attributeName)
        {
            object retVal = null;

            // Any failure, including a missing attribute or an unknown enum name, is discarded and
            // leaves retVal null. Convert.ChangeType uses the current culture.
            try
            {
                Type type = typeof(T);
                string value = r.GetAttribute(attributeName);
                if (type.IsEnum)
                    retVal = Enum.Parse(type, value);
                else
                    retVal = Convert.ChangeType(value, type);
            }
            catch (Exception)
            { }

            return (T)retVal;
        }

        public static T GetNextAttributeAsType<T>(this XmlReader r, string attributeName)
        {
            // The reader's attribute position moves first, but the value is still looked up by
            // attributeName.
            r.MoveToNextAttribute();
            return r.GetAttributeAsType<T>(attributeName);
        }

        /// <summary>
        /// Consumes the whole element. Unlike GetAttributeAsType, errors are not swallowed; the
        /// original exception reaches the caller.
        /// </summary>
        public static T ReadElementContentAsType<T>(this XmlReader r, string elementName = null, string nsURI = null)
        {
            object retVal = null;

            // A null namespace becomes "", so the named overloads below match elements with no
            // namespace.
            if (nsURI.IsNull())
                nsURI = "";

            try
            {
                Type type = typeof(T);
                if (type.IsEnum)
                {
                    string strValue = "";
                    if (elementName.IsNull())
                        strValue = r.ReadElementContentAsString();
                    else
                        strValue = r.ReadElementContentAsString(elementName, nsURI);
                    retVal = (T)Enum.Parse(type, strValue);
                }
                else if (type.IsClass)
                {
                    if (elementName.IsNull())
                        r.ReadStartElement();
                    else
                        r.ReadStartElement(elementName, nsURI);
                    XmlSerializer xSer = new XmlSerializer(type);
                    retVal = xSer.Deserialize(r);
                    r.ReadEndElement();
                }
                else
                {
                    // The null argument is the namespace resolver, so content is converted with no
                    // prefix mapping.
                    if (elementName.IsNull())
                        retVal = r.ReadElementContentAs(type, null);
                    else
                        retVal = r.ReadElementContentAs(type, null, elementName, nsURI);
                }
            }
            catch (Exception)
            { throw; }

            return (T)retVal;
        }
    }
}
