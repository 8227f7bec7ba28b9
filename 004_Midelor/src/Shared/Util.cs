using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Xml.Serialization;
using Midelor.Shared.Region;


namespace Midelor.Shared
{
    public static class Util
    {
        /// <summary>
        /// Absolute tolerance for the NearEquals overloads that take no tol. With it, 1.0 and
        /// 1.00005 count as equal, and 1.0 and 1.0002 do not.
        /// </summary>
        public const double RoundingTolerance = 0.0001;

        public static bool IsNull(object obj) { 
            if (obj == null) { return true; }
            return false;
        }

        public static bool IsNotNull(object obj)
        {
            if (obj != null) { return true; }
            return false;
        }

        public static bool NearEquals(double a, double b) {
            return NearEquals(a, b, Util.RoundingTolerance);
        }
        public static bool NearEquals(float a, float b) {
            return Util.NearEquals(a, b, Util.RoundingTolerance);
        }

        public static bool NearEquals(float a, float b, double tol)
        {
            return NearEquals((double)a, (double)b, tol);
        }

        public static bool NearEquals(double a, double b, double tol) {
            // The bound is inclusive, so a difference exactly equal to tol counts as equal. A NaN
            // on either side always gives false.
            return Math.Abs(a-b) <= tol;
        }



        public static bool TestBitinIntFlag(ulong flags, int bit) {

            // bit is zero-based. C# masks a ulong shift count to six bits, so bit 64 tests bit 0
            // again.
            var bitToTest = 1UL << bit;
           return (flags & bitToTest) != 0;
        }

        /// <summary>
        /// Returns true if the flag is set on the given enum value
        /// </summary>
        /// <param name="enumValueToCheck">The enum value to check</param>
        /// <param name="flagValue">The flag of interest</param>
        /// <returns></returns>
        public static bool CheckEnumFlag(Enum enumValueToCheck, Enum flagValue) {
            // True only when every bit of flagValue is set, so a zero flag always returns true.
            // Convert.ToUInt64 throws OverflowException for enums holding negative values.
            return (Convert.ToUInt64(enumValueToCheck) & Convert.ToUInt64(flagValue)) == Convert.ToUInt64(flagValue);
        }

        /// <summary>
        /// Sets the specified flag on the specified enum value,
        /// returning the new enum value based on the original enum type.
        /// 
        /// This function works for versions of .NET Framework including 2.0, 3.0, 3.5, 4.7(?)
        /// It does not work for .NET Framework 1.x or earlier
        /// </summary>
        /// <param name="enumValue">The enum value to set the flag on</param>
        /// <param name="flagToSet">The flag to turn on</param>
        /// <returns></returns>
        public static object SetEnumFlag(Enum enumValue, Enum flagToSet)
        {
            var val = Convert.ToUInt64(enumValue);
            var flag = Convert.ToUInt64(flagToSet);
            var newVal = SetOrClearBits(val, flag, true);
            // Enum.ToObject returns a boxed value of the original enum type, which callers cast
            // back.
            return Enum.ToObject(enumValue.GetType(), newVal);
        }
        /// <summary>
        /// Clears the specified flag on the specified enum value,
        /// returning the new enum value based on the original enum type.
        /// 
        /// This function works for versions of .NET Framework including 2.0, 3.0, 3.5, 4.7(?)
        /// It does not work for .NET Framework 1.x or earlier
        /// </summary>
        /// <param name="enumValue">The enum value to clear the flag on</param>
        /// <param name="flagToClear">The flag to turn off</param>
        /// <returns></returns>
        public static object ClearEnumFlag(Enum enumValue, Enum flagToClear)
        {
            var val = Convert.ToUInt64(enumValue);
            var flag = Convert.ToUInt64(flagToClear);
            var newVal = SetOrClearBits(val, flag, false);
            return Enum.ToObject(enumValue.GetType(), newVal);
        }


        /// <summary>
        /// flagToSet may hold several bits, and all of them are set or cleared together. For
        /// example, 1010 with 0110 set gives 1110, and cleared gives 1000.
        /// </summary>
        public static ulong SetOrClearBits(ulong valueToSet, ulong flagToSet, bool valueOfBit)
        {
            // Set a bit
            if (valueOfBit) { valueToSet |= flagToSet; }

            // Clear a bit
            else { valueToSet &= ~flagToSet; }
            return valueToSet;
        }

        public static void AddStringToList(ref String list, String valueToAdd, String separator)
        {
            // A null list is treated as empty, so the first value gets no leading separator.
            // Adding "b" to "a" with "," gives "a,b".
            if (list == null) list = "";

            if (list.Length > 0)
            {
                list = list + separator;
            }
            list = list + valueToAdd;
        }


        /// <summary>
        ///  if the Trace switch is turned on (TRACE option set) the time mark in the log 
        ///  will present the time stamp
        ///  
        ///  to turn on trace on the Visual studio (project settings-> build tab)
        /// </summary>
        /// <param name="msg">additional string added to the trace</param>
        public static  void TraceTime(String msg)
        {
            DateTime now =  DateTime.Now;
            // The fields are not zero-padded, so 09:05:03.007 is written as 9:5:3:7.
            System.Diagnostics.Trace.WriteLine(now.Hour.ToString() + ":" + now.Minute.ToString() + ":" + now.Second.ToString() + ":" + now.Millisecond.ToString() + @" " + msg);

        }

        /// <summary>
        /// convert an string to Hex values (each character converted to hex two byes
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static String  StringToHexString(String str)
        {
            System.Text.Encoding encoding = System.Text.Encoding.ASCII;
            // ASCII turns any non-ASCII character into '?' (0x3F). Each byte becomes two uppercase
            // hex digits, so "Ab" gives "4162".
            string hex = BitConverter.ToString(encoding.GetBytes(str));
            hex = hex.Replace("-", string.Empty);
            return hex;

        }

        /// <summary>
        /// convert a hex number to a character using x to char convertion
        /// </summary>
        /// <param name="hexStr"></param>
        /// <returns></returns>
        public static String StringFromHexString(String hexStr)
        {
            StringBuilder output = new StringBuilder();
            // Reads two digits per character. An odd-length input makes the last Substring throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < hexStr.Length; i += 2)
            {
                string hexChar = hexStr.Substring(i, 2);
                // Each pair becomes one char from 0x00 to 0xFF, which reverses StringToHexString
                // for ASCII input.
                char ch = Convert.ToChar(Convert.ToUInt32(hexChar, 16));
                output.Append(ch);
            }
            return output.ToString();
        }

        public static SizeF MeasureString(String s, Font fnt)
        {
            Bitmap bmp = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bmp);
            // Measures against a 1x1 bitmap's Graphics, so no on-screen control is needed.
            return g.MeasureString(s, fnt);
        }

        public static string GetApplicationDataPath(string progname)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // An empty progname falls back to the running application's product name. A null
            // progname throws.
            if (progname.Length > 0)
                path = System.IO.Path.Combine(path, "Midelor Corporation", progname);
            else
                path = System.IO.Path.Combine(path, "Midelor Corporation",
                       Application.ProductName);
            return path;
        }

        public static string GetRootApplicationDataPath(string companyName = "Midelor Corporation")
        {
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName);
            return path;
        }

        public static string GetXmlElementByNameFromString(String xmlSegment, String elementName)
        {
            String TagBegin = "<" + elementName + ">";
            String TagEnd = "</" + elementName + ">";
            int TagLenght = TagBegin.Length;

            // Finds only the first exact "<name>" and "</name>", so a tag with attributes is not
            // matched. If either tag is missing, IndexOf gives -1 and Substring throws. For
            // "<a>x</a>" and "a": begin is 0, end is 4, len is 4 - 3 = 1, and the result is "x".
            int begin = xmlSegment.IndexOf(TagBegin);

            int end = xmlSegment.IndexOf(TagEnd);

            int len = end - (begin + TagLenght);


            string newXml = xmlSegment.Substring(begin + TagLenght, len);

            return newXml;
        }


        /// <summary>
        /// Deserializes an xml formated string into the target type
        /// </summary>
        /// <param name="strSerialized">serialized xml string</param>
        /// <param name="objectType">type of object to create</param>
        /// <returns></returns>
        public static object DeserializeFromString(String strSerialized, Type objectType)
        {
            //Type of object to serialize
            var xmlSerializer = new XmlSerializer(objectType);

            //we then put our string into a StringReader, specifying that is our input
            TextReader textReader = new StringReader(strSerialized);

            // Malformed XML throws InvalidOperationException here, before the reader is closed.
            var retObj = xmlSerializer.Deserialize(textReader);
            textReader.Close();
            textReader.Dispose();
            // return the deserialized object
            return retObj;
        }

        // Generic method
        public static T DeserializeFromString<T>(String strSerialized)
        {
            //Type of object to serialize
            var xmlSerializer = new XmlSerializer(typeof(T));

            //we then put our string into a StringReader, specifying that is our inout
            TextReader textReader = new StringReader(strSerialized);

            // Throws InvalidOperationException on malformed XML, as the non-generic overload does.
            var retObj = (T)xmlSerializer.Deserialize(textReader);

            textReader.Close();
            textReader.Dispose();
            // return the deserialized object
            return retObj;
        }

        public static string SerializeToString(object o)
        {
            // Uses the runtime type, so members of a derived class are serialized too. A null o
            // throws.
            XmlSerializer xsSubmit = new XmlSerializer(o.GetType());
            var textWriter = new StringWriter();
            xsSubmit.Serialize(textWriter, o);
            string xml = textWriter.ToString();
            textWriter.Close();
            textWriter.Dispose();
            return xml;
        }

        public static List<Nation> LoadCountriesFromXml(string xmlPath)
        {
            List<Nation> countryList = new List<Nation>();

            DataSet parent = new DataSet();
            parent.ReadXml(xmlPath);

            Nation nat;
            // Expects a Countries table with these four columns, and a missing column throws
            // ArgumentException. DBNull cells become null through the "as string" casts.
            foreach (DataRow r in parent.Tables["Countries"].Rows)
            {
                String ccode = r["CountryCode"] as string;
                String market = r["Market"] as string;
                String name = r["EnglishName"] as string;
                String localName = r["LocalName"] as string;
                nat = new Nation(ccode, name, localName, market);

                countryList.Add(nat);
            }


            return countryList;
        }


        public static List<Nation> LoadCountriesAndStatesFromXml(string xmlPath)
        {
            List<Nation> countryList = new List<Nation>();
            State state;

            DataSet ds = new DataSet();
            ds.ReadXml(xmlPath);

            var dtContry = ds.Tables["Countries"];
            var dtState = ds.Tables["States"];

            Nation nat;
            foreach (DataRow r in dtContry.Rows)
            {
                String ccode = r["CountryCode"] as string;
                String market = r["Market"] as string;
                String name = r["EnglishName"] as string;
                String localName = r["LocalName"] as string;
                nat = new Nation(ccode, name, localName, market);
                nat.StateList = new List<State>();
                // Every state row is scanned for each country. A country with no states gets an
                // empty list, never null. The States table must exist, or this line throws.
                foreach ( DataRow rSt in dtState.Rows.Cast<DataRow>().Where( stRow => stRow["CountryCode"] as string == nat.CountryCode))
                {

                    String StateCode = rSt["StateCode"] as string;
                    String StatelocalName = rSt["LocalName"] as string;
                    state = new State();
                    state.LocalName = StatelocalName;
                    state.StateCode = StateCode;
                    nat.StateList.Add(state);
                }
                countryList.Add(nat);
            }

            return countryList;
        }
        public static String BuildVersionString(IEnumerable<Version> versions,
                                                String separator = "/", int minordigits = 2,
                                                bool includeBuild = false, int buildDigits = 4,
                                                bool includeRevision = false, int revisionDigits = 4)
        {

            List<String> verStrings = new List<string>();
            foreach (Version ver in versions)
            {
                var verStr = "";
                verStr = verStr + ver.Major.ToString() + ".";
                // Minor is zero-padded to minordigits, so 3.5 with 2 digits gives "3.05".
                string fmt = new string('0', minordigits);
                verStr = verStr + ver.Minor.ToString(fmt);
                // Build is -1 when a Version lacks it. Revision is considered only when the build
                // was written.
                if (includeBuild && ver.Build > -1)
                {
                    string BuildStr = ver.Build.ToString();
                    int bDigits = Math.Min(buildDigits, BuildStr.Length);
                    // Build digits are cut, not rounded: build 12345 with 4 digits gives "1234".
                    verStr = verStr + "." + BuildStr.Substring(0, bDigits);
                    if (includeRevision && ver.Revision > -1)
                    {
                        string revisionStr = ver.Revision.ToString();
                        int rDigits = Math.Min(revisionDigits, revisionStr.Length);
                        verStr = verStr + "." + revisionStr.Substring(0, rDigits);
                    }
                }
                verStrings.Add(verStr);
            }
            return String.Join(separator, verStrings);
        }

        public static System.Globalization.CultureInfo GetCultureInfo(string lang)
        {
            System.Globalization.CultureInfo cInf = null;
            try
            {
                cInf = System.Globalization.CultureInfo.GetCultureInfo(lang);
                // A two-letter neutral culture such as "de" is widened to "de-DE". If that name is
                // invalid, the neutral culture already in cInf is kept.
                if (cInf.IsNeutralCulture && lang.Length == 2)
                {
                    try
                    {
                        cInf = System.Globalization.CultureInfo.GetCultureInfo(lang + "-" + lang);
                    }
                    catch (Exception)
                    {
                        // Language Region not valid ignore 
                    }
                    if (cInf == null)
                    {
                        cInf = System.Globalization.CultureInfo.GetCultureInfo(lang);
                    }
                }

            }
            catch
            {
            }

            // Reached only when the first lookup threw. It then tries the first two letters, and
            // "en" if that fails too. A null lang or a lang shorter than two characters ends at
            // "en".
            if (cInf == null)
            {
                try
                {
                    cInf = System.Globalization.CultureInfo.GetCultureInfo(lang.Substring(0, 2));
                }
                catch (Exception)
                {
                    cInf = System.Globalization.CultureInfo.GetCultureInfo("en");
                }
            }


            return cInf;
        }

        // Check if the value is inside the list
        public static bool InList<T>(List<T> lst, T value)
        {
            foreach (T item in lst)
            {
                // Object.Equals also treats null equal to null, so a null value matches a null
                // item.
                if (Object.Equals(value, item))
                    return true;
            }
            return false;

        }

        public static double ListMax(List<double> lst)
        {
            // An empty list gives 0.0 rather than an exception. A null list throws.
            if (lst.Count == 0)
                return 0.0;
            double ret = lst[0];
            foreach (double itm in lst)
            {
                 ret = Math.Max(ret, itm);
            }
            return ret;
         }

        public static double SumList(List<double> lst)
        {
            double ret = 0.0;
            foreach (double itm in lst)
            {
                ret = ret + itm;
            }
            return ret;
        }

        public static bool IsNumeric(string s)
        {
            s = s.ToLower();

            // The whole of s must be the number, with an optional sign, as in "-1", "2.5" or "1e3".
            // A null s throws on ToLower.
            System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex(
                      @"^[+-]?((\d+)?\.)?\d+(e[+-]?\d+)?$",
                       System.Text.RegularExpressions.RegexOptions.IgnoreCase
                   );

            System.Text.RegularExpressions.Match matching = regex.Match(s);

            if (matching.Success)
                return true;
            else
                return false;
        }


        /// <summary>
        ///  returns the loop index steping by 1
        /// </summary>
        /// <param name="end"></param>
        /// <returns></returns>
        public static IEnumerable<int> Range(int end)
        {
            for (int i = 0; i < end; i++)
                yield return i;
        }

        /// <summary>
        /// returns the loop index from start to end with step parameters
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static IEnumerable<int> Range(int start, int end, int step = 1)
        {
            // end is excluded and step must be positive: Range(0, 10, 3) yields 0, 3, 6, 9.
            for (int i = start; i < end; i = i + step)
                yield return i;
        }

        public static EnumT EnumTryParseOrDefault<EnumT>(string val, EnumT deflt) where EnumT: struct
        {
            EnumT outVal;
            // TryParse here is case-sensitive and also accepts numeric strings, even for values
            // that are not defined members.
            if (!Enum.TryParse<EnumT>(val, out outVal))
                return deflt;
            else return outVal;
        }

        /// <summary>
        /// Calls the action while a stopwatch runs
        /// </summary>
        /// <param name="action"></param>
        /// <param name="funcName"></param>
        public static void  EvaluateAndTime(Action action, String funcName="Action")
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            // Exceptions from the action propagate to the caller.
            action();
            stopWatch.Stop();

        }

        /// <summary>
        /// Calls the function f while a stopwatch runs and returns its result
        /// </summary>
        /// <typeparam name="TOut"></typeparam>
        /// <param name="f"></param>
        /// <param name="funcName"></param>
        /// <returns></returns>
        public static TOut EvaluateAndTime<TOut>(Func<TOut> f, String funcName="Function")
         {
            System.Diagnostics.Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            TOut outVal = f();
            stopWatch.Stop();
            return outVal;
        }

    }
}
