/*
 * Manages machine-bound license codes. An install code packs the C: volume serial and the install
 * date, and a site key packs an expiration day count, a user number and switch number/value
 * groups, each wrapped in a three-character checksum. All of these are written in a 32-character
 * alphabet, least significant digit first. Validate matches the install code to the current
 * volume, then checks the site key's checksum, its expiry and a last-used stamp. It then expands
 * the key into Switches, pulling in child switches recursively from an ExpandedSwitches table
 * through a DbConnection or from in-memory DataTables. The codes are kept in a per-program
 * Security.xml under the application data folder, written either by XmlSerializer or by hand-built
 * XML. Instance state is shared by all these calls: the codes, Switches, UserNumber and the
 * SwitchLevel counter. Expansion adds to whatever Switches already holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.Security.Cryptography;
using System.Text;


using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;                    //For Serializing and Deserializing
using System.Collections.Generic;   //Could be used for Serializing
using System.Data.OleDb;

namespace Midelor.Shared.Security
{
    // For Serializing

    [Serializable]
    [XmlRoot("Security", Namespace = "", IsNullable = false)]
    public class Security
    {
        #region Variables

        //The string used to convert integers to strings and vice-versa
        private const string CharMap = "MNPABC56DEF34GHJKLQUVWXYZ27RST89"; //Modified for new encryption
        /// <summary>
        /// Base-32 alphabet used only by LegacyStringToInt for six-character legacy install codes;
        /// every other encode and decode goes through CharMap, where a character's index is its
        /// digit value.
        /// </summary>
        private const string OLD_MAP = "DM39ASXVHJY5Q6BK4LP7RGZE2TU8WCFN";

        /// <summary>
        /// Recursion depth counter raised and lowered around each child expansion in the database
        /// ExpandSwitch, so it returns to its starting value after each call; Equals also compares
        /// it.
        /// </summary>
        private int SwitchLevel;
        /// <summary>
        /// Site key as stored: two checksum characters, two characters of expiration days, the
        /// switch groups, then the last checksum character.
        /// </summary>
        protected string siteKey;
        /// <summary>
        /// Install code as stored: two characters of encoded install date, three of volume serial,
        /// then one more date character.
        /// </summary>
        protected string installCode;
        /// <summary>
        /// Last-used stamp written by Expired: the decimal digits of a VB day count times 1000,
        /// wrapped in checksum characters like the site key.
        /// </summary>
        protected string lud;
        string emailAddress;
        /// <summary>
        /// Set from the two characters after the expiration days when a site key is expanded or
        /// parsed; XmlIgnore keeps it out of the XML file.
        /// </summary>
        [XmlIgnore]
        public int UserNumber;
        string progName;

        /// <summary>
        /// Switches currently granted, in insertion order; GenerateSiteKey encodes the first entry
        /// as the user number, and none of them is written to the XML file.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public List<Switch> Switches;

        /// <summary>
        /// Filled by ReadCodesNonSerialize and written by WriteCodesNonSerialize; Clone does not
        /// copy it.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        string regPath;

        #endregion

        #region This is for Serializing

        // For Serializing
        public Security()
        {
            // Parameterless form used by XmlSerializer; with an empty program name,
            // SecurityFilePath falls back to Application.ProductName for the folder.
            regPath = "";
            UserNumber = 0;
            Switches = new List<Switch>();
            progName = "";
        }

        public Security(Security s2)
        {
            // Copies only the path, user number, program name and the Switches reference, so both
            // objects share one list and the four codes of the new object stay null.
            regPath = s2.RegPath;
            UserNumber = s2.UserNumber;
            Switches = s2.Switches;
            progName = s2.progName;
        }

        public Security(string ProgramName)
        {
            regPath = "";
            UserNumber = 0;
            Switches = new List<Switch>();
            // The program name chooses the folder of Security.xml through SecurityFilePath, so
            // every read and write of this instance uses that file.
            progName = ProgramName;
        }

        #endregion

        #region Properties

        #region SiteKey
        public string SiteKey
        {
            get
            {
                return siteKey;
            }
            set
            {
                siteKey = value;
            }
        }
        #endregion

        #region InstallCode
        public string InstallCode
        {
            get
            {
                return installCode;
            }
            set
            {
                installCode = value;
            }
        }
        #endregion

        #region LUD
        public string LUD
        {
            get
            {
                return lud;
            }
            set
            {
                lud = value;
            }
        }
        #endregion

        #region EmailAddress
        public string EmailAddress
        {
            get
            {
                return emailAddress;
            }
            set
            {
                emailAddress = value;
            }
        }
        #endregion

        #region RegPath
        /// <summary>
        /// Public property, so XmlSerializer writes and reads a RegPath element even though the
        /// backing field carries XmlIgnore.
        /// </summary>
        public string RegPath
        {
            get
            {
                return regPath;
            }
            set
            {
                regPath = value;
            }
        }
        #endregion
        #endregion

        #region Members

        #region Equals

        /// <summary>
        /// Only an object of exactly the same runtime type is compared field by field; an instance
        /// of a derived type never equals a base instance.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to Security then return false.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            // Return true if the fields match:
            Security p = (Security)obj;
            // Calls the Security overload below, since p has static type Security.
            return Equals(p);
        }


        /// <summary>
        /// Compares the four codes, SwitchLevel, UserNumber and then Switches index by index with
        /// Switch's != operator, so the same switches in a different order are unequal; progName
        /// and regPath are not compared.
        /// </summary>
        public bool Equals(Security sec)
        {
            if (this.installCode == sec.installCode && this.siteKey == sec.siteKey && 
                this.lud == sec.lud && this.emailAddress == sec.emailAddress && 
                this.SwitchLevel == sec.SwitchLevel && this.UserNumber == sec.UserNumber &&
                this.Switches.Count == sec.Switches.Count)
            {
                for(int i = 0; i < this.Switches.Count; i ++){
                    if(this.Switches[i] != sec.Switches[i]) return false;
                }
                return true;
            }
            else return false;
        }

        public static bool operator ==(Security lhs, Security rhs)
        {
            // Covers both-null and same-instance; ReferenceEquals is used so the null checks do
            // not recurse into this operator.
            if (ReferenceEquals(lhs, rhs))
                return true;

            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(Security lhs, Security rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// A constant hash stays consistent with Equals whatever fields it compares; every instance
        /// therefore shares the same hash value.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        #endregion

        /// <summary>
        /// Copies the four codes, user number and switch entries, replacing this instance's
        /// switches; progName, regPath and SwitchLevel keep their current values.
        /// </summary>
        public void Clone(Security s2)
        {
            this.installCode = s2.installCode;
            this.siteKey = s2.siteKey;
            this.lud = s2.lud;
            this.emailAddress = s2.emailAddress;
            this.UserNumber = s2.UserNumber;
            this.Switches.Clear();
            this.Switches.AddRange(s2.Switches.ToArray());
        }


        #region ClearSwitches
        public void ClearSwitches()
        {
            this.Switches.Clear();          
        }
        #endregion

        #region ExpandFromSiteCode
        /// <summary>
        /// Expands switch bits from KeyCode. KeyCode is a string using obj.KeyCode property. 
        /// UserNumber property is set from information in KeyCode.
        /// </summary>
        /// <param name="InstallCode"></param>
        /// <param name="SiteCode"></param>
        /// <param name="ConnectionString"></param>
        public void ExpandFromSiteCode(string InstallCode, string SiteCode, string ConnectionString)
        {
            // A null appID means rows are matched without filtering on app_id.
            ExpandFromSiteCode(InstallCode, SiteCode, ConnectionString, null);
        }

        public void ExpandFromSiteCode(string InstallCode, string SiteCode, string ConnectionString, string appID)
        {
            // The connection is handed over closed, so the DbConnection overload opens it itself
            // and closes it after the switch loop.
            OleDbConnection con = new OleDbConnection();
            con.ConnectionString = ConnectionString;

            this.ExpandFromSiteCode(InstallCode, SiteCode, con, appID);
        }

        public void ExpandFromSiteCode(string InstallCode, string SiteCode, DbConnection con, string appID)
        {
            string siteCode;
            int SwitchNo, SwitchValue;

            // The incoming state is remembered so a connection opened here is closed again after
            // expansion, while one that was already open is left open.
            ConnectionState state = con.State;
            if (state == ConnectionState.Closed) con.Open();

            // A key whose checksum does not match this install code is reported through the event
            // center, and Switches and UserNumber stay untouched.
            if (VerifyCheckSum(InstallCode, SiteCode) == false)
            {
                SecurityEventCenter.EventCenter.SendSecurityMessage(
                    this,
                    new SecurityMessageEventArgs("ExpandFromSiteCode", "Invalid checksum value in the KeyCode.")
                    );
                return;
            }

            // Strip the checksum characters, then drop the two expiration-day characters: an
            // 11-character key becomes 8 characters, and Substring(8 - 6) keeps the last 6, the
            // user group plus one switch group.
            siteCode = RemoveCheckSumChars(SiteCode);
            siteCode = siteCode.Substring(siteCode.Length - (SiteCode.Length - 5));   // Subtract 2 for the check sum chars in the install code. -5 becuase there are 5 check sum characters in the sitecode.
            // The first group is the user number; it becomes both UserNumber and a switch with
            // value 1, and the group's third character is ignored.
            UserNumber = (int)StringToInt(siteCode.Substring(0, 2));

            SwitchNo = (int)StringToInt(siteCode.Substring(0, 2));
            SetSwitches(SwitchNo, 1, ref con, appID);
            ExpandSwitch(SwitchNo, 1, ref con, appID);

            // Each later group is 2 characters of switch number and 1 of value; with 6 characters
            // left the loop reads the last 3 as one group, and with 3 left it stops.
            while (siteCode.Length > 3)
            {
                siteCode = siteCode.Substring(3);
                SwitchNo = (int)StringToInt(siteCode.Substring(0, 2));
                SwitchValue = (int)StringToInt(siteCode.Substring(2, 1));
                ExpandSwitch(SwitchNo, SwitchValue, ref con, appID);
            }

            // reset the connection back to the original state
            if (state == ConnectionState.Closed && con.State == ConnectionState.Open) con.Close();
        }

        /// <summary>
        /// Same parsing and expansion as the connection overload, but switch details and child rows
        /// come from the two tables, so no database is touched.
        /// </summary>
        public void ExpandFromSiteCode(string InstallCode, string SiteCode, DataTable SwitchTable, DataTable ExpandedSwitchTable, string appID)
        {
            string siteCode;
            int SwitchNo, SwitchValue;

            if (this.VerifyCheckSum(InstallCode, SiteCode) == false)
            {
                SecurityEventCenter.EventCenter.SendSecurityMessage(
                    this,
                    new SecurityMessageEventArgs("ExpandFromSiteCode", "Invalid checksum value in the KeyCode.")
                    );
                return;
            }

            siteCode = RemoveCheckSumChars(SiteCode);
            siteCode = siteCode.Substring(siteCode.Length - (SiteCode.Length - 5));   // Subtract 2 for the check sum chars in the install code. -5 becuase there are 5 check sum characters in the sitecode.
            UserNumber = (int)StringToInt(siteCode.Substring(0, 2));

            SwitchNo = (int)StringToInt(siteCode.Substring(0, 2));
            SetSwitches(SwitchNo, 1, SwitchTable, appID);
            ExpandSwitch(SwitchNo, 1, SwitchTable, ExpandedSwitchTable, appID);

            while (siteCode.Length > 3)
            {
                siteCode = siteCode.Substring(3);
                SwitchNo = (int)StringToInt(siteCode.Substring(0, 2));
                SwitchValue = (int)StringToInt(siteCode.Substring(2, 1));
                ExpandSwitch(SwitchNo, SwitchValue, SwitchTable, ExpandedSwitchTable, appID);
            }
        }

        #endregion

        #region ExpandSwitch

        /// <summary>
        /// Recursively expands sub switches.
        /// </summary>
        /// <param name="SwitchNo"></param>
        /// <param name="con"></param>
        public void ExpandSwitch(int SwitchNo, ref DbConnection con)
        {
            // A value of -1 means nothing is passed down: children take their own Value from the
            // table, and this switch itself is not recorded.
            this.ExpandSwitch(SwitchNo, -1, ref con, null);
        }

        public void ExpandSwitch(int SwitchNo, ref DbConnection con, string appID)
        {
            this.ExpandSwitch(SwitchNo, -1, ref con, appID);
        }
        /// <summary>
        /// Recursively expands sub switches.
        /// </summary>
        /// <param name="SwitchNo"></param>
        /// <param name="SwitchValue"></param>
        /// <param name="con"></param>
        public void ExpandSwitch(int SwitchNo, int SwitchValue, ref DbConnection con)
        {
            this.ExpandSwitch(SwitchNo, SwitchValue, ref con, null);
        }

        /// <summary>
        /// Recursively expands sub switches
        /// </summary>
        /// <param name="SwitchNo"></param>
        /// <param name="SwitchValue"></param>
        /// <param name="con"></param>
        /// <param name="appID"></param>
        public void ExpandSwitch(int SwitchNo, int SwitchValue, ref DbConnection con, string appID)
        {
            // Selects the child rows of this switch; single quotes in appID are doubled before it
            // is placed in the SQL text.
            string strSQL = "SELECT * FROM ExpandedSwitches WHERE parentswitch = " + SwitchNo.ToString();
            
            if(appID != null) strSQL += " AND app_id='" + appID.Replace("'", "''") + "'";

            // The recursive calls below run new commands on the same connection while this reader
            // is still open, so the provider must allow several active readers on one connection.
            using (DbCommand command = con.CreateCommand())
            {
                command.CommandText = strSQL;

                using (DbDataReader reader = command.ExecuteReader())
                {
                    // Reads a column as int, returning int.MinValue for DBNull or an empty value
                    // so that a missing number can be told apart from a real one.
                    Func<System.Data.Common.DbDataReader, string, int> TestValue =
                            (fName, FieldName) =>
                                (!(fName.IsDBNull(fName.GetOrdinal(FieldName))) && !(fName[FieldName].ToString() == ""))
                                    ? Convert.ToInt32(fName[FieldName])
                                    : int.MinValue;

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            SwitchLevel++;

                            // A row with no Value, or a Value of 0, passes the parent's value on,
                            // while a nonzero Value overrides it; for example, with parent value
                            // 3, a child row with Value 0 expands with 3 and one with Value 2
                            // expands with 2.
                            if ((TestValue(reader, "Value") == int.MinValue) || (TestValue(reader, "Value") == 0))
                            {
                                // If SwitchValue parameter was given, pass that down to next set of subswitches.  Otherwise use value in ExpandedSwitches table.
                                if (SwitchValue != -1)
                                {
                                    ExpandSwitch(TestValue(reader, "ChildSwitch"), SwitchValue, ref con, appID);
                                }
                                else
                                {
                                    // Passes -1 on, so this child is not recorded itself; only
                                    // descendants whose rows carry a Value are.
                                    ExpandSwitch(TestValue(reader, "ChildSwitch"), ref con, appID);
                                }           
                            }
                            else
                            {
                                ExpandSwitch(TestValue(reader, "ChildSwitch"), TestValue(reader, "Value"), ref con, appID);
                            }

                            SwitchLevel--;
                        }
                    }
                }
            }

            // Children are expanded before the parent is recorded, so deeper switches enter
            // Switches first.
            if (SwitchValue != -1)
            {
                SetSwitches(SwitchNo, SwitchValue, ref con, appID);
            }
        }

        /// <summary>
        /// Recursively expands sub switches, using DataTables instead of opening a DB connection
        /// </summary>
        /// <param name="SwitchNo"></param>
        /// <param name="SwitchValue"></param>
        /// <param name="SwitchTable"></param>
        /// <param name="ExpandedSwitchTable"></param>
        /// <param name="appID"></param>
        public void ExpandSwitch(int SwitchNo, int SwitchValue, DataTable SwitchTable, DataTable ExpandedSwitchTable, string appID)
        {
            DataRow rExpand;

            // Rows are filtered lazily as the loop advances; app_id and ParentSwitch must hold
            // string and int values or the casts throw.
            var ExpandedSwitches = 
                ExpandedSwitchTable.Rows.Cast<DataRow>()
                .Where(rTemp =>                  
                    (appID == null || (string)rTemp["app_id"] == appID) &&
                    (int)rTemp["ParentSwitch"] == SwitchNo).GetEnumerator();

            while (ExpandedSwitches.MoveNext())
            {
                rExpand = ExpandedSwitches.Current;

                // Same inheritance rule as the database version: a null or zero Value hands the
                // parent's value, or -1, down to the child.
                if (rExpand.IsNull("Value") || (int)rExpand["Value"] == 0)
                {
                    if (SwitchValue != -1)
                    {
                        // If SwitchValue parameter was given, pass that down to next set of subswitches.  Otherwise use value in ExpandedSwitches table.
                        ExpandSwitch((int)rExpand["ChildSwitch"], SwitchValue, SwitchTable, ExpandedSwitchTable, appID);
                    }
                    else
                    {
                        ExpandSwitch((int)rExpand["ChildSwitch"], -1, SwitchTable, ExpandedSwitchTable, appID);
                    }
                }
                else
                {
                    ExpandSwitch((int)rExpand["ChildSwitch"], (int)rExpand["Value"], SwitchTable, ExpandedSwitchTable, appID);
                }
            }

            // As in the database version, the switch is recorded only after its children and only
            // when a value reached it.
            if (SwitchValue != -1)
            {
                SetSwitches(SwitchNo, SwitchValue, SwitchTable, appID);
            }
        }
        #endregion

        #region GenerateCodes
        /// <summary>
        /// Generates install code based on the specified serial number, and stores it in 
        /// this.InstallCode if WriteToXML is true.
        /// </summary>
        /// <param name="WriteToXML"></param>
        /// <returns></returns>
        public string GenerateInstallCode(bool WriteToXML)
        {
            // Reads the serial of the C: volume; only its lowest 15 bits survive the
            // three-character encoding.
            long l;
            l = GetSerialNumber("C:\\");
            return GenerateInstallCode(l, WriteToXML);
        }

        public string GenerateInstallCode(long SerialNum, bool WriteToXML)
        {
            string Code;
            // The serial becomes three base-32 characters, and the install date is wrapped around
            // them, with two date characters before and one after.
            Code = EmbedInstallDate(IntToString(SerialNum, 3));
            if (WriteToXML == true)
            {
                // WriteInstallCode stores the code in this instance and rewrites the whole XML
                // file.
                WriteInstallCode(Code);
            }
            return Code;
        }

        /// <summary>
        /// Generates install code based on the specified serial number and 
        /// calendar specified date. Stores it in this.InstallCode if WriteToXML is true.
        /// </summary>
        /// <param name="instDate"></param>
        /// <param name="SerialNum"></param>
        /// <param name="WriteToXML"></param>
        /// <returns></returns>
        public string GenerateInstallCode(DateTime instDate, long SerialNum, bool WriteToXML)
        {
            string Code;
            // Same as the overload above, but the date is the given one rather than the current
            // time.
            Code = EmbedInstallDate(instDate, IntToString(SerialNum, 3));
            if (WriteToXML == true)
            {
                WriteInstallCode(Code);
            }
            return Code;
        }

        /// <summary>
        /// Generates SiteKey based on InstallCode, currently set switches,
        /// and expiration date.
        /// </summary> 
        /// <param name="InstallCode"></param>
        /// <param name="KillDate"></param>
        /// <returns></returns>
        public string GenerateSiteKey(string InstallCode, DateTime KillDate, bool ShowWarnings, bool WriteToXML)
        {
            string Code;
            string switchData = "";
            // Each switch becomes 2 characters of number and 1 of value, so after Math.Abs numbers
            // wrap modulo 1024 and values modulo 32; for example, switch 33 with value 2 encodes
            // as digits 1, 1 and then 2.
            for (int i = 0; i < Switches.Count; i ++)
            {
                switchData += IntToString(Switches[i].SwitchNo, 2);
                switchData += IntToString(Switches[i].Value, 1);
            }
            // The expiration is stored as days after the install date decoded from InstallCode,
            // then the checksum over InstallCode plus this text is wrapped around it.
            Code = EmbedKillDate(switchData, KillDate, InstallCode, ShowWarnings);
            Code = EmbedCheckSum(Code, CheckSum(InstallCode, Code));

            if (WriteToXML == true)
            {
                WriteSiteKey(Code);
            }

            return Code;
        }
        #endregion

        #region GetExpirationDays

        /// <summary>
        /// Returns the number of days from the installation date that the specified
        /// SiteCode through which the switches were expanded.
        /// </summary>
        /// <param name="KeyCode"></param>
        /// <returns></returns>
        public int GetExpirationDays(string KeyCode)
        {
            int ret;

            // Keys shorter than 8 characters give 0 days; otherwise the two characters after the
            // leading checksum pair are decoded.
            if (KeyCode.Length >= 8)
                ret = (int)StringToInt(RemoveCheckSumChars(KeyCode).Substring(0, 2));
            else
                ret = 0;

            return ret;


        }

        #endregion

        #region GetInstallDate

        /// <summary>
        /// Gets the VB Date value for the date of installation on this system 
        /// from an install code.
        /// </summary>
        /// <param name="InstallCode"></param>
        /// <returns></returns>
        public DateTime GetInstallDate(string InstallCode)
        {
            DateTime ret;
            long val1;
            string installDays;

            if (InstallCode.Length >= 3)
            {
                // The date characters are the first two and the last; for example, if they decode
                // to 7232, adding 32768 gives day 40000 counted from 1899-12-30.
                installDays = InstallCode.Substring(0, 2) + InstallCode.Substring(InstallCode.Length - 1, 1);
                val1 = StringToInt(installDays);
                val1 += (long)Math.Pow(2, 15);
                ret = ToVBDate(val1);
            }
            else
            {
                // Codes shorter than 3 characters yield the DateTime default, 1 January of year 1.
                ret = ToVBDate(new DateTime(), 0);
            }

            return ret;
        }
        #endregion

        #region "Find methods"
        public Switch FindSwitch(int SwitchNo = -1, string SwitchType = null, string SwitchDescription = null,
            int SwitchValue = -1, System.Predicate<Switch> OtherCriteria = null)
        {
            // -1 and null act as wildcards, so at least one real criterion is required, and a
            // switch value of -1 cannot itself be searched for.
            if (SwitchNo == -1 && SwitchType == null && SwitchDescription == null && SwitchValue == -1 && OtherCriteria == null)
                throw new Exception("At lease one argument must be provided");

            // Criteria are combined with AND, and the first match in list order is returned, or
            // null when none matches.
            foreach (Switch sw in this.Switches)
            {
                if (SwitchNo == -1 || sw.SwitchNo == SwitchNo)
                {
                    if (SwitchType == null || sw.SwitchType == SwitchType)
                    {
                        if (SwitchDescription == null || sw.Description == SwitchDescription)
                        {
                            if (SwitchValue == -1 || sw.Value == SwitchValue)
                            {
                                if (OtherCriteria == null || OtherCriteria(sw))
                                {
                                    return sw;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same wildcard rules as FindSwitch, but returns every match in list order, or an empty
        /// list.
        /// </summary>
        public List<Switch> FindSwitches(int SwitchNo = -1, string SwitchType = null, string SwitchDescription = null,
            int SwitchValue = -1, System.Predicate<Switch> OtherCriteria = null)
        {
            List<Switch> ret = new List<Switch>();

            if (SwitchNo == -1 && SwitchType == null && SwitchDescription == null && SwitchValue == -1 && OtherCriteria == null)
                throw new Exception("At lease one argument must be provided");

            foreach (Switch sw in this.Switches)
            {
                if (SwitchNo == -1 || sw.SwitchNo == SwitchNo)
                {
                    if (SwitchType == null || sw.SwitchType == SwitchType)
                    {
                        if (SwitchDescription == null || sw.Description == SwitchDescription)
                        {
                            if (SwitchValue == -1 || sw.Value == SwitchValue)
                            {
                                if (OtherCriteria == null || OtherCriteria(sw))
                                {
                                    ret.Add(sw);
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Parses the switch groups without checking the checksum; UserNumber is set as a side
        /// effect, and the switches get no type or description.
        /// </summary>
        public List<Switch> GetSwitchesFromSiteCode(string KeyCode)
        {
            string switchplace;
            int SwitchNo, SwitchValue;
            List<Switch> lRet = new List<Switch>();
            Switch se;

            switchplace = RemoveCheckSumChars(KeyCode);
            switchplace = switchplace.Substring(switchplace.Length - (KeyCode.Length - 5));
            UserNumber = (int)StringToInt(switchplace.Substring(0, 2));

            SwitchNo = (int)StringToInt(switchplace.Substring(0, 2));
            se = new Switch();
            // The first group is reported as switch UserNumber with value 1, matching the user
            // switch that SetUser puts first.
            se.SwitchNo = UserNumber;
            se.Value = 1;
            lRet.Add(se);

            while (switchplace.Length > 3)
            {
                switchplace = switchplace.Substring(3);
                SwitchNo = (int)StringToInt(switchplace.Substring(0, 2));
                SwitchValue = (int)StringToInt(switchplace.Substring(2, 1));
                se = new Switch();
                se.SwitchNo = SwitchNo;
                se.Value = SwitchValue;
                lRet.Add(se);

            }

            return lRet;
        }

        /// <summary>
        /// Works like the overload above, but each switch is looked up in the Switches table, and
        /// groups with no matching row are dropped.
        /// </summary>
        public List<Switch> GetSwitchesFromSiteCode(string KeyCode, DbConnection con, string appID)
        {
            string switchplace;
            int SwitchNo, SwitchValue;
            List<Switch> lRet = new List<Switch>();
            Switch se;

            switchplace = RemoveCheckSumChars(KeyCode);
            switchplace = switchplace.Substring(switchplace.Length - (KeyCode.Length - 5));
            UserNumber = (int)StringToInt(switchplace.Substring(0, 2));

            SwitchNo = (int)StringToInt(switchplace.Substring(0, 2));
            se = GetSwitchFromDatabase(UserNumber, 1, ref con, appID);
            
            if (se != null) lRet.Add(se);

            while (switchplace.Length > 3)
            {
                switchplace = switchplace.Substring(3);
                SwitchNo = (int)StringToInt(switchplace.Substring(0, 2));
                SwitchValue = (int)StringToInt(switchplace.Substring(2, 1));
                se = GetSwitchFromDatabase(SwitchNo, SwitchValue, ref con, appID);

                if(se != null) lRet.Add(se);
            }

            return lRet;
        }

        public Switch GetSwitchFromDatabase(int SwitchNo, int SwitchValue, ref DbConnection con, string appID)
        {
            // Single quotes in appID are doubled before it is placed in the query, as in
            // ExpandSwitch.
            string strSQL = "select * from Switches where SwitchNo = " + SwitchNo.ToString();

            if (appID != null) strSQL += " AND app_id='" + appID.Replace("'", "''") + "'";

            Switch se;

            // Returns an empty string for DBNull; a column value that is not a string gives null
            // through the as cast.
            Func<DbDataReader, string, string> NoString =
                (r, name) => r.IsDBNull(r.GetOrdinal(name)) ? String.Empty : r[name] as string;

            // A closed connection is opened for this lookup and closed again before returning; an
            // open one is left open.
            ConnectionState state = con.State;
            if (state == ConnectionState.Closed) con.Open();

            se = new Switch();

            using (DbCommand command = con.CreateCommand())
            {
                command.CommandText = strSQL;

                using (DbDataReader reader = command.ExecuteReader())
                {
                    // The number and value come from the arguments; only Type and Description come
                    // from the first matching row.
                    se.SwitchNo = SwitchNo;
                    se.Value = SwitchValue;
                    if (reader.HasRows)
                    {   
                        reader.Read();

                        se.SwitchType = NoString(reader, "Type");
                        se.Description = NoString(reader, "Description");
                    }
                    else
                    {
                        // No row means the switch is unknown, and callers receive null.
                        se = null;
                    }
                }
            }

            // reset the connection back to the original state
            if (state == ConnectionState.Closed && con.State == ConnectionState.Open) con.Close();

            return se;
        }

        public Switch GetSwitchFromTable(int SwitchNo, int SwitchValue, DataTable SwitchTable, string appID)
        {
            Switch se;
            DataRow r = null;

            try
            {
                // First throws when no row matches; that, or a failed cast, becomes a null result
                // through the catch.
                r = SwitchTable.Rows.Cast<DataRow>()
                    .Where(rTemp =>
                        (appID == null || (string)rTemp["app_id"] == appID) &&
                        (int)rTemp["SwitchNo"] == SwitchNo).First();
            }
            catch
            {
                return null;
            }

            se = new Switch();
            se.SwitchNo = SwitchNo;
            se.Value = SwitchValue;

            if (r != null)
            {
                se.Description = (string)r["Description"];
                se.SwitchType = (string)r["Type"];
            }

            return se;
        }

        #region GetUserLevelFromSiteCode
        /// <summary>
        /// Reads the same two characters that become UserNumber, without verifying the checksum and
        /// without changing any state.
        /// </summary>
        public int GetUserLevelFromSiteCode(string SiteCode)
        {
            string switchplace;
            int UserLevel;

            switchplace = RemoveCheckSumChars(SiteCode);
            switchplace = switchplace.Substring(switchplace.Length - (SiteCode.Length - 5));
            UserLevel = (int)StringToInt(switchplace.Substring(0, 2));

            return UserLevel;



        }
        #endregion

        #region GetPermissionSwitches

        public List<Switch> GetPermissionSwitches()
        {
            List<Switch> SwitchList;
            int i;


            SwitchList = new List<Switch>();
            for (i = 0; i < Switches.Count; i++)
            {
                // Only entries whose type is exactly the text Permission are returned, in list
                // order.
                if (Switches[i].SwitchType == "Permission")
                {
                    SwitchList.Add(Switches[i]);
                }
            }


            return SwitchList;
        }

        #endregion

        #region GetPermissionSwitchesByRange

        public List<Switch> GetPermissionSwitchesByRange(int permNoLow, int permNoHigh)
        {
            List<Switch> SwitchList;
            int i;


            SwitchList = new List<Switch>();
            for (i = 0; i < Switches.Count; i++)
            {
                // Both bounds are inclusive, and SwitchType is ignored.
                if (Switches[i].SwitchNo >= permNoLow && Switches[i].SwitchNo <= permNoHigh)
                {
                    SwitchList.Add(Switches[i]);
                }
            }


            return SwitchList;
        }

        #endregion

        #region Deserialize
        public void Deserialize()
        {
            Security Sec;
            Sec = new Security();
            string fileName = SecurityFilePath(this.progName);
            // Deserializing builds a fresh object whose Switches list is empty because Switches is
            // XmlIgnore, so the Clone below also clears this instance's switches.
            XmlSerializer xSerial = new System.Xml.Serialization.XmlSerializer(this.GetType());
            // Throws if the file or its folder does not exist.
            TextReader myTextReader = new StreamReader(fileName);
            this.Clone((Security)xSerial.Deserialize(myTextReader));
            myTextReader.Close();


        }

        #endregion

        #region SetUser
        public void SetUser(int UserLevel)
        {
            // Uses an empty description.
            SetUser(UserLevel, "");
        }
        public void SetUser(int UserLevel, string Description)
        {
            Switch s = new Switch();
            s.SwitchType = "User";
            s.Description = Description;
            s.SwitchNo = UserLevel;
            s.Value = 1;
            // Replaces every existing switch, leaving the user switch first so that
            // GenerateSiteKey encodes it as the user number.
            this.Switches.Clear();
            this.Switches.Add(s);
        }
        #endregion

        #region SetSwitches
        public void SetSwitches(int SwitchNo, int SwitchValue, string ConnectionString)
        {
            // Opens its own connection for the lookup and closes it afterwards.
            DbConnection con = new OleDbConnection();
            con.ConnectionString = ConnectionString;
            con.Open();

            SetSwitches(SwitchNo, SwitchValue, ref con, null);
            con.Close();
        }

        public void SetSwitches(int SwitchNo, int SwitchValue, ref DbConnection con)
        {
            this.SetSwitches(SwitchNo, SwitchValue, ref con, null);
        }

        public void SetSwitches(int SwitchNo, int SwitchValue, ref DbConnection con, string appID)
        {
            bool incremented = false;

            // Update switch value if switch already set.
            for (int i = 0; i < this.Switches.Count; i++)
            {
                // An entry with the same number and a value at least as large is lowered to the
                // new value; existing 5/3 with SetSwitches(5, 2) gives 5/2, while existing 5/2
                // with SetSwitches(5, 3) matches nothing, so a second entry for switch 5 is looked
                // up and added.
                if (this.Switches[i].SwitchNo == SwitchNo && this.Switches[i].Value >= SwitchValue)
                {
                    this.Switches[i].Value = SwitchValue;
                    incremented = true;
                    break;
                }
            }

            if (incremented == false)
            {
                // A switch missing from the Switches table is not added, and no message is sent.
                Switch sw = GetSwitchFromDatabase(SwitchNo, SwitchValue, ref con, appID);
                
                // Add switch to collection if it was actually found
                if(sw != null) this.Switches.Add(sw);
            }
        }

        public void SetSwitches(int SwitchNo, int SwitchValue, DataTable SwitchTable, string appID)
        {
            bool incremented = false;

            // Update switch value if switch already set.
            for (int i = 0; i < this.Switches.Count; i++)
            {
                if (this.Switches[i].SwitchNo == SwitchNo && this.Switches[i].Value >= SwitchValue)
                {
                    this.Switches[i].Value = SwitchValue;
                    incremented = true;
                    break;
                }
            }

            if (incremented == false)
            {
                // Same as the database version, with the details taken from SwitchTable.
                Switch sw = GetSwitchFromTable(SwitchNo, SwitchValue, SwitchTable, appID);

                // Add switch to collection
                if (sw != null) this.Switches.Add(sw);
            }
        }
        #endregion

        #region ShowSwitches
        public void ShowSwitches()
        {
            int i;
            for (i = 0; i < Switches.Count; i++)
            {
                
            }
        }
        #endregion

        #region SwitchValue
        /// <summary>
        /// Returns the value of the first entry with this number, or -1 if there is none.
        /// </summary>
        public int SwitchValue(int SwitchNo)
        {
            int i;
            int retVal;
            retVal = -1;
            for (i = 0; i < Switches.Count; i++)
            {
                if (Switches[i].SwitchNo == SwitchNo)
                {
                    retVal = Switches[i].Value;
                    break;
                }
            }
            return retVal;
        }
        #endregion

        #region SwitchDescription

        /// <summary>
        /// Returns an empty string when no entry has this number.
        /// </summary>
        public string SwitchDescription(int SwitchNo)
        {
            int i;
            string retVal = string.Empty;
            for (i = 0; i < Switches.Count; i++)
            {
                if (Switches[i].SwitchNo == SwitchNo)
                {
                    retVal = Switches[i].Description;
                    break;
                }
            }
            return retVal;

        }
        #endregion

        #region SwitchType
        /// <summary>
        /// Returns an empty string when no entry has this number.
        /// </summary>
        public string SwitchType(int SwitchNo)
        {
            int i;
            string retVal = string.Empty;
            for (i = 0; i < Switches.Count; i++)
            {
                if (Switches[i].SwitchNo == SwitchNo)
                {
                    retVal = Switches[i].SwitchType;
                    break;
                }
            }
            return retVal;

        }
        #endregion



        #region Validate
        /// <summary>
        /// Validate the Install Code and Site Key For the application
        /// </summary>
        /// <param name="DBConnectionString"></param>
        /// <returns>SecErr.SecErrOK if OK or specific error code</returns>
        public SecErr Validate(string DBConnectionString)
        {
            DbConnection con;
            // The connection stays closed here; ExpandFromSiteCode opens it and closes it again.
            con = new OleDbConnection(DBConnectionString);

            return this.Validate(con);
        }

        public SecErr Validate(DbConnection con)
        {
            // By default warnings are raised, and the last-used stamp is written to the XML file.
            return this.Validate(con, true, true);
        }

        public SecErr Validate(DbConnection con, bool ShowWarnings, bool WriteToXML)
        {
            SecErr err;
            DateTime instDt = this.GetInstallDate(InstallCode);

            // Checks run in order: install code present, install code matching the volume, then
            // site key; the first failure is returned.
            if (this.InstallCode == "")
            {
                return SecErr.SecErrNoInstallCode;
            }
            else
            {
                // The install code must match the current C: volume serial before the site key is
                // even looked at.
                if (this.CheckInstallCode())
                {
                    // CheckSiteKey may blank SiteKey in memory and, through Expired, rewrite the
                    // last-used stamp and the file.
                    err = CheckSiteKey(ShowWarnings, WriteToXML);
                    if (err == SecErr.SecErrOK)
                    {
                        // Switches are expanded only on SecErrOK, and they are appended to
                        // whatever Switches already holds.
                        ExpandFromSiteCode(InstallCode, SiteKey, con, null);
                    }
                    else if (err == SecErr.SecErrNoKey)
                    {                                                
                        return SecErr.SecErrNoKey;
                    }
                }
                else
                {
                    return SecErr.SecErrBadInstallCode;
                }
            }

            // At this point err holds the result of CheckSiteKey other than SecErrNoKey, such as
            // SecErrOK or SecErrExpired.
            return err;
        }

        /// <summary>
        /// Same sequence as the connection overload, expanding from the given tables instead of a
        /// database.
        /// </summary>
        public SecErr Validate(DataTable SwitchTable, DataTable ExpandedSwitchTable, bool ShowWarnings, bool WriteToXML)
        {
            SecErr err;
            DateTime instDt = this.GetInstallDate(InstallCode);

            if (this.InstallCode == "")
            {
                return SecErr.SecErrNoInstallCode;
            }
            else
            {
                if (this.CheckInstallCode())
                {
                    err = CheckSiteKey(ShowWarnings, WriteToXML);
                    if (err == SecErr.SecErrOK)
                    {
                        ExpandFromSiteCode(InstallCode, SiteKey, SwitchTable, ExpandedSwitchTable, null);
                    }
                    else if (err == SecErr.SecErrNoKey)
                    {                       
                        return SecErr.SecErrNoKey;
                    }
                }
                else
                {
                    return SecErr.SecErrBadInstallCode;
                }
            }

            return err;
        }
        #endregion

        #region WriteCodes

        #region WriteInstallCode
        /// <summary>
        /// Writes InstallCode to InstallCode property and stores it in an XML file.
        /// </summary>
        /// <param name="Code"></param>
        public void WriteInstallCode(string Code)
        {
            this.installCode = Code;
            // Every Write method rewrites the whole file with all current codes, not just the
            // changed one.
            this.WriteCodes();
        }
        #endregion

        #region WriteSiteKey
        /// <summary>
        /// Writes SiteKey to SiteKey property and stores it in an XML file.
        /// </summary>
        /// <param name="Key"></param>
        public void WriteSiteKey(string Key)
        {
            this.siteKey = Key;
            this.WriteCodes();
        }
        #endregion

        #region WriteLUD
        /// <summary>
        /// Writes Last Used Date (LUD) to LUD property and stores it in an XML file.
        /// </summary>
        /// <param name="lud"></param>
        public void WriteLUD(string lud)
        {
            this.lud = lud;
            // Called by Expired on each validation that records to XML, so the file changes on
            // every successful check.
            this.WriteCodes();
        }
        #endregion

        #region WriteCodes
        /// <summary>
        /// Writes InstallCode, SiteKey, Last Used Date (LUD), and Email Address to XML file.
        /// </summary>
        public void WriteCodes()
        {
            // Serializing a Clone copy writes the codes with an empty RegPath, because Clone does
            // not copy regPath and the new object starts with an empty one.
            Security s = new Security();
            s.Clone(this);

            string fullPath = SecurityFilePath(progName);
            XmlSerializer xSerial = new XmlSerializer(this.GetType());
            // StreamWriter overwrites an existing file but does not create its folder, so the
            // folder under application data must already exist.
            TextWriter myTextWriter = new StreamWriter(fullPath);
            xSerial.Serialize(myTextWriter, s);
            myTextWriter.Close();
        }
        #endregion

        #region WriteCodesNonSerialize
        /// <summary>
        /// This method writes the xml document, but doesn't serialize the switches
        /// </summary>
        public void WriteCodesNonSerialize()
        {
            // Builds the same root and element names that XmlSerializer uses for this class's
            // public properties, but takes RegPath from this instance.
            string path = SecurityFilePath(progName);
            XmlDocument doc = new XmlDocument();
            //Create a declaration node
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);
            //Create a node
            XmlElement secElem = doc.CreateElement("Security");
            doc.AppendChild(secElem);


            //Create a child node
            //<SiteKey>
            XmlElement skElem = doc.CreateElement("SiteKey");
            skElem.InnerText = this.siteKey;
            secElem.AppendChild(skElem);

            //Create another child node
            XmlElement icElem = doc.CreateElement("InstallCode");
            icElem.InnerText = this.installCode;
            secElem.AppendChild(icElem);

            XmlElement lElem = doc.CreateElement("LUD");
            lElem.InnerText = this.lud;
            secElem.AppendChild(lElem);

            XmlElement eaElem = doc.CreateElement("EmailAddress");
            eaElem.InnerText = this.emailAddress;
            secElem.AppendChild(eaElem);

            XmlElement rpElem = doc.CreateElement("RegPath");
            rpElem.InnerText = this.regPath;
            secElem.AppendChild(rpElem);

            // FileMode.Create truncates an existing file before the document is saved.
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
            doc.Save(fs);
            fs.Close();
        }

        public void ReadCodesNonSerialize()
        {
            string path = SecurityFilePath(progName);

            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities are not fetched during Load.
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNode node = FindSecurityNode(doc);
            // Each child element is handled by name; ReadXmlNode ignores names it does not know.
            for (XmlNode node2 = node.FirstChild; node2 != null; node2 = node2.NextSibling)
            {

                ReadXmlNode(node2);
            }

        }

        public XmlNode FindSecurityNode(XmlDocument xdoc)
        {
            // Walks only the top-level nodes, skipping the XML declaration, and returns null when
            // no Security element is present.
            XmlNode node = xdoc.FirstChild;
            while (node != null && node.Name != "Security")
            {
                node = node.NextSibling;
            }

            return node;
        }

        public void ReadXmlNode(XmlNode xNode)
        {
            // Element names are matched case-sensitively; other elements leave this instance
            // unchanged.
            switch (xNode.Name)
            {
                case "SiteKey":
                    this.siteKey = xNode.InnerText;
                    break;
                case "InstallCode":
                    this.installCode = xNode.InnerText;
                    break;
                case "LUD":
                    this.lud = xNode.InnerText;
                    break;
                case "EmailAddress":
                    this.emailAddress = xNode.InnerText;
                    break;
                case "RegPath":
                    this.regPath = xNode.InnerText;
                    break;
            }
        }

        #endregion
        #endregion
        #endregion

        #region "Class Security Private Members"

        #region CheckInstallCode
        public bool CheckInstallCode()
        {
            long VolSN;
            // Always the C: drive; the volume serial stands for this machine.
            VolSN = GetSerialNumber("C:\\");
            return this.CheckInstallCode(VolSN);
        }

        public bool CheckInstallCode(long VolSN)
        {
            // If the InstallCode matches the string
            // representation of the serial number of the C: drive, return true.
            // Otherwise return false.
            string retVal = "";
            string installCode = "";

            retVal = IntToString(VolSN, 3);

            // Codes of 3 characters or fewer leave the comparison text empty, which never equals
            // the 3-character serial text.
            if (this.InstallCode.Length > 3)
            {
                // Strips the two leading date characters and the one trailing date character,
                // leaving the three serial characters.
                installCode = InstallCode.Substring(2, InstallCode.Length - 3);
            }
            if (retVal == installCode)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        #endregion

        #region CheckSiteKey
        public SecErr CheckSiteKey()
        {
            return CheckSiteKey(true, true);
        }

        public SecErr CheckSiteKey(bool ShowWarnings, bool WriteToXML)
        {
            // A missing key, or one whose checksum fails, is blanked in memory, so the caller gets
            // SecErrNoKey.
            if (this.SiteKey == "" || this.VerifyCheckSum(InstallCode, SiteKey) == false)
            {
                SiteKey = "";
            }

            if (SiteKey == "")
            {
                return SecErr.SecErrNoKey;
            }
            else if (Expired(InstallCode, SiteKey, ShowWarnings, WriteToXML))
            {
                if (ShowWarnings == true)
                {
                    SecurityEventCenter.EventCenter.SendSecurityMessage(
                        this,
                        new SecurityMessageEventArgs("CheckSiteKey", "Program has expired.\r\n Please contact Contoso Software.")
                    );
                }
                // Expired is only evaluated for a key with a valid checksum, and it can rewrite
                // the last-used stamp as a side effect.
                return SecErr.SecErrExpired;
            }
            else if (this.VerifyCheckSum(InstallCode, SiteKey) == false)
            {
                return SecErr.SecErrBadKey;
            }

            return SecErr.SecErrOK;

        }
        #endregion

        #region SecurityFilePath
        /// <summary>
        /// Returns the full path of the XML file holding the codes for the given program.
        /// </summary>
        /// <param name="progname"></param>
        /// <returns></returns>
        public static string SecurityFilePath(string progname)
        {
            // The path is the roaming application data folder, a fixed vendor folder, then the
            // program name or, when that is empty, Application.ProductName, ending in
            // Security.xml.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso Software");
            if (progname.Length > 0)
            {
                path = Path.Combine(path, progname);
            }
            else
            {
                path = Path.Combine(path, Application.ProductName);
            }
            path = Path.Combine(path, "Security.xml");
            return path;
        }
        #endregion

        #region CheckSum
        /// <summary>
        /// Takes the string representations of the InstallCode and SiteCode
        /// and calculates the Checksum.
        /// </summary>
        /// <param name="InstallCode"></param>
        /// <param name="SiteCode"></param>
        /// <returns>
        /// The value of the checksum.
        /// </returns>
        private long CheckSum(string InstallCode, string SiteCode)
        {
            string checkString;
            int j, i;
            long l, l2;
            string s;

            l2 = 0;
            checkString = InstallCode + SiteCode;

            // Splits the concatenated text into 3-character chunks, at most 50 of them (150
            // characters); a shorter final chunk is used as it is.
            for (j = 0; j < 50; j++)
            {
                if (3 * j >= checkString.Length)
                {
                    s = "";
                }
                else if (3 * j + 3 >= checkString.Length)
                {
                    s = checkString.Substring(3 * j);
                }
                else
                {
                    s = checkString.Substring(3 * j, 3);
                }

                if (s.Length == 0)
                {
                    break;
                }
                // Three characters decode to at most 15 bits; the inner loop rotates that 15-bit
                // value left j+1 times, with bit 14 wrapping to bit 0; for example, 16384 at j=1
                // becomes 1 and then 2.
                l = StringToInt(s);
                for (i = 0; i <= j; i++)
                {
                    if ((l & (long)Math.Pow(2, 14)) != 0)
                    {
                        l = (l - (long)Math.Pow(2, 14)) * 2 + 1;
                    }
                    else
                    {
                        l *= 2;
                    }
                }
                l2 += l;
            }

            // The sum is reduced to 15 bits, which fits exactly in three base-32 characters.
            l2 %= (long)Math.Pow(2, 15);

            return l2;
        }
        #endregion

        #region EmebedCheckSum
        /// <summary>
        /// Takes the string representation of the SiteKey and the checksum 
        /// and embeds the checksum into the SiteKey.
        /// </summary>
        /// <param name="SiteCode"></param>
        /// <param name="CheckSum"></param>
        /// <returns>
        /// The SiteKey upon success, with the checksum embedded.
        /// </returns>
        private string EmbedCheckSum(string SiteCode, long CheckSum)
        {
            string tmpstr;
            tmpstr = IntToString(CheckSum, 3);
            // Checksum characters 0 and 1 lead the key and character 2 trails it;
            // RemoveCheckSumChars and VerifyCheckSum undo this split.
            return tmpstr.Substring(0, 2) + SiteCode.ToUpper() + tmpstr.Substring(tmpstr.Length - 1, 1);
        }
        #endregion

        #region EmbedInstallDate
        private string EmbedInstallDate(string InstallCode)
        {
            return EmbedInstallDate(DateTime.Now, InstallCode);
        }

        private string EmbedInstallDate(DateTime instDate, string InstallCode)
        {
            // The VB day count, including the fraction of the current time, is truncated and has
            // 32768 subtracted before encoding; GetInstallDate adds 32768 back.
            long retVal = (long)(ToVBDays(instDate, false));
            retVal -= (long)Math.Pow(2, 15);

            string retStr = IntToString(retVal, 3);
            return retStr.Substring(0, 2) + InstallCode + retStr.Substring(retStr.Length - 1, 1);
        }
        #endregion

        #region EmbedKillDate
        private string EmbedKillDate(string SwitchText, DateTime KillDate, string InstallCode, bool ShowWarnings)
        {
            // Whole days from the install date to the kill date; two base-32 characters hold 0 to
            // 1023.
            int KillInt = (int)(ToVBDays(GetInstallDate(InstallCode), KillDate, false));
            if (KillInt > 1023 || KillInt < 0)
            {

                if (ShowWarnings == true)
                {
                    SecurityEventCenter.EventCenter.SendSecurityMessage(
                        this,
                        new SecurityMessageEventArgs("EmbedKillDate", "Expiration date must be less than\r\n 1023 days from installation date.")
                    );
                }
                // Out-of-range dates are stored as 0 days, so the key's expiration equals the
                // install date decoded from the install code.
                return IntToString(0, 2) + SwitchText;
            }
            else
            {
                return IntToString(KillInt, 2) + SwitchText;
            }
        }
        #endregion

        #region Expired
        private bool Expired(string InstallCode, string SiteKey)
        {
            return Expired(InstallCode, SiteKey, true, true);
        }

        /// <summary>
        /// If the SiteKey and current date indicate that the key has expired, 
        /// or the last used date is later than now or corrupted,
        /// it returns true. Else it returns false.
        /// </summary>
        /// <param name="InstallCode"></param>
        /// <param name="SiteCode"></param>
        /// <param name="ShowWarning"></param>
        /// <param name="RecordXml"></param>
        /// <returns></returns>
        private bool Expired(string InstallCode, string SiteCode, bool ShowWarning, bool RecordXml)
        {
            int ExpInt;
            DateTime ExpDate;
            string strLUD;
            bool bRetVal = false;
            strLUD = "";
            // The expiration is the install date plus the key's day count; ExpInt is the whole
            // days left, negative once that date has passed.
            ExpDate = ToVBDate(GetInstallDate(InstallCode), GetExpirationDays(SiteCode));
            ExpInt = (int)(ToVBDays(DateTime.Now, ExpDate, false));
            //checking the system date is more than the expiration date
            if (DateTime.Now > ExpDate)
            {
                bRetVal = true;
            }
            //checking the computer's date has not been changed
            strLUD = LUD;
            // A stamp with a bad checksum counts as expired; a valid stamp that decodes to a time
            // after now also marks the key expired.
            if (strLUD != "" && strLUD != null)
            {
                if (VerifyLUDCheckSum(strLUD))
                {
                    //checking whether LUD of the pc is less than or equals the ACTUAL last used date, if no switch bRetValue to true
                    if (ToVBDate(double.Parse(RemoveCheckSumChars(strLUD)) / 1000) > DateTime.Now)
                    {
                        bRetVal = true;
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }

            // The new stamp is round(VB days × 1000) − 42 as a decimal string; for example,
            // 40000.5 days gives 40000458, which decodes to 40000.458, 0.042 day before the write.
            strLUD = (Math.Round(ToVBDays(DateTime.Now, false) * 1000) - 42).ToString();
            // The digits are checksummed with LUDCheckSum and wrapped the same way as the site
            // key, so VerifyLUDCheckSum can check them.
            strLUD = EmbedCheckSum(strLUD, LUDCheckSum(strLUD));

            if (RecordXml == true)
            {
                WriteLUD(strLUD);
            }
            // The warning is raised whenever fewer than 30 days remain, including after expiry
            // when ExpInt is negative.
            if (ShowWarning == true && ExpInt < 30)
            {
                string msg;
                msg = string.Format("This program will expire in {0} days", ExpInt);
                SecurityEventCenter.EventCenter.SendSecurityMessage(
                    this,
                    new SecurityMessageEventArgs("Expired", msg)
                );
            }

            return bRetVal;
        }
        #endregion

        #region Get Serial Number
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
            string PathName,
            System.Text.StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref Int32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            System.Text.StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

        public long GetSerialNumber(string strDriveLetter)
        {
            Int32 retval = 0;
            uint maxCompLen = 0;
            System.Text.StringBuilder VolLabel = new System.Text.StringBuilder(256);  // Label
            uint VolFlags = 0;
            System.Text.StringBuilder FSName = new System.Text.StringBuilder(256); // File System Name
            try
            {
                // Fills retval with the volume's 32-bit serial; it may be negative, and
                // IntToString later uses its absolute value.
                GetVolumeInformation(strDriveLetter, VolLabel, (UInt32)VolLabel.Capacity, ref retval, ref maxCompLen, ref VolFlags, FSName, (UInt32)FSName.Capacity);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // No kernel32 (Mono on Linux): the id of the file system that holds the root
                // directory stands for the serial number of the system volume.
                retval = GetFileSystemId("/");
            }

            return retval;
        }

        private static Int32 GetFileSystemId(string path)
        {
            Mono.Unix.Native.Statvfs stat;
            Mono.Unix.Native.Syscall.statvfs(path, out stat);
            // The unchecked cast keeps only the low 32 bits of the file system id.
            return unchecked((Int32)stat.f_fsid);
        }

        public long GetSerialNumberFromInstallCode()
        {
            // Decodes the three middle characters; the result is the serial's low 15 bits, not the
            // full serial.
            return StringToInt(InstallCode.Substring(2, InstallCode.Length - 3));
        }

        public long GetSerialNumberFromInstallCode(string install_code)
        {
            return StringToInt(install_code.Substring(2, install_code.Length - 3));
        }
        #endregion

        #region IntToString
        private string IntToString(long myInt, int stringLength)
        {
            int chrVal;
            string returnStr;
            returnStr = "";

            // The sign is dropped, and only the lowest stringLength base-32 digits are kept, least
            // significant first; for example, 1057 with length 3 is 1 + 1×32 + 1×1024, so the
            // digits are 1, 1, 1.
            myInt = Math.Abs(myInt);
            for (int i = 0; i < stringLength; i++)
            {
                chrVal = (int)(myInt / (long)Math.Pow(32, i)) % 32;
                returnStr += CharMap[chrVal];

            }
            return returnStr;
        }
        #endregion

        #region LUDCheckSum
        /// <summary>
        /// Takes Last Used Date (LUD) and converts it into a LUD checksum.
        /// </summary>
        /// <param name="LUDCode"></param>
        /// <returns>The LUD checksum.</returns>
        private long LUDCheckSum(string LUDCode)
        {
            int j, i;
            long l, l2;
            string s;

            l2 = 0;

            // Same chunk rotation as CheckSum, but over the stamp text alone; when exactly three
            // characters remain, both branches yield the same chunk.
            for (j = 0; j < 50; j++)
            {
                if (3 * j >= LUDCode.Length)
                {
                    s = "";
                }
                else if (3 * j + 2 >= LUDCode.Length)// To avoid out of string exception
                {
                    s = LUDCode.Substring(3 * j);
                }
                else
                {

                    s = LUDCode.Substring(3 * j, 3);
                }

                if (s.Length == 0)
                {
                    break;
                }
                l = StringToInt(s);
                for (i = 0; i <= j; i++)
                {
                    if ((l & (long)(Math.Pow(2, 14))) != 0)
                    {

                        l = (l - (long)(Math.Pow(2, 14))) * 2 + 1;
                    }
                    else
                    {
                        l *= 2;
                    }
                }
                l2 += l;
            }

            l2 %= (long)(Math.Pow(2, 15));

            return l2;
        }
        #endregion

        #region RemoveCheckSumChars
        /// <summary>
        /// Returns a new string minus the first 2 and the last 1
        /// characters of the input string.
        /// </summary>
        /// <param name="KeyCode"></param>
        /// <returns>
        /// The new string.
        /// </returns>
        private string RemoveCheckSumChars(string KeyCode)
        {
            // Needs at least 3 characters; Substring throws for shorter input.
            return KeyCode.Substring(2, KeyCode.Length - 3);
        }
        #endregion
        
        /// <summary>
        /// Exposes the private decoder publicly for testing.
        /// </summary>
        public long TestStringToInt(string MyString)
        {
            return StringToInt(MyString);
        }
        #region StringToInt
        private long StringToInt(string myStr)
        {
            int IndexOf;
            long retVal = 0;

            // Upper-casing makes decoding case-insensitive; more than 5 characters, or any
            // character outside CharMap, yields 0.
            myStr = myStr.ToUpper();

            if (myStr.Length > 5)
            {
                retVal = 0;
            }
            else
            {
                for (int i = 0; i < myStr.Length; i++)
                {

                    IndexOf = CharMap.IndexOf(myStr[i]);
                    if (IndexOf < 0)
                    {
                        return 0;
                    }
                    // Digit i weighs 32^i, the inverse of IntToString; for example, digits 1, 1, 1
                    // give 1057.
                    retVal += IndexOf * (long)Math.Pow(32, i);
                }
            }

            return retVal;
        }
        #endregion

        #region VerifyCheckSum
        private bool VerifyCheckSum(string InstallCode, string SiteCode)
        {
            int CalcCheckSum;

            // Empty inputs fail; otherwise the checksum is recomputed over InstallCode plus the
            // stripped key and compared with the value of the key's first two and last characters.
            if (SiteCode == "" || InstallCode == "")
            {
                return false;
            }
            else
            {
                CalcCheckSum = ((int)(CheckSum(InstallCode, RemoveCheckSumChars(SiteCode))));

                if (CalcCheckSum == StringToInt(SiteCode.Substring(0, 2) + SiteCode.Substring(SiteCode.Length - 1, 1)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region VerifyLUDCheckSum
        /// <summary>
        /// Takes a LUD code as input and verifies whether the code has been corrupted.
        /// </summary>
        /// <param name="LUDCode"></param>
        /// <returns>
        /// Returns true if the code has not been corrupted.
        /// Otherwise it returns false.
        /// </returns>
        private bool VerifyLUDCheckSum(string LUDCode)
        {
            int CalcLUDCheckSum;

            // Same comparison as VerifyCheckSum, but the checksum covers only the stamp's inner
            // digits.
            if (LUDCode == "")
            {
                return false;
            }
            else
            {
                CalcLUDCheckSum = ((int)(LUDCheckSum(RemoveCheckSumChars(LUDCode))));

                if (CalcLUDCheckSum == StringToInt(LUDCode.Substring(0, 2) + LUDCode.Substring(LUDCode.Length - 1, 1)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region VB Date Conversions

        public static DateTime ToVBDate(double days)
        {
            // Day 0 is 1899-12-30, the OLE Automation date origin used by VB; fractional days
            // become the time of day.
            return new DateTime(1899, 12, 30, 0, 0, 0).AddDays(days);
        }

        public static DateTime ToVBDate(DateTime startDate, double days)
        {
            // Return the startDate plus the days specified.
            return startDate.AddDays(days);

        }

        public static double ToVBDays (DateTime date, bool RoundToNearestDay)
        {
            TimeSpan t;
            double Retval;

            t = date.Subtract(new DateTime(1899, 12, 30, 0, 0, 0));

            // Whole days of the span plus the time of day taken from DateTime.Now, not from date;
            // for example, a 40000-day span read at 18:00 gives 40000.75.
            Retval = (double)t.Days + ((double)DateTime.Now.Hour / 24.0000) + ((double)(DateTime.Now.Minute / 60.0000) / 24.0000) + ((((double)DateTime.Now.Second / 60.0000) / 60.0000) / 24.0000);
            
            if (RoundToNearestDay)
            {
                // Math.Round uses banker's rounding when the value is exactly half a day.
                return (double)(Math.Round(Retval));
            }
            else
            {
                return Retval;
            }
        }

        public static double ToVBDays (DateTime startDate, DateTime endDate, bool RoundToNearestDay)
        {
            TimeSpan t;
            double Retval;

            t = endDate.Subtract(startDate);

            // As in the single-date form, only whole days come from the span, and the fraction
            // comes from the current time.
            Retval = (double)t.Days + ((double)DateTime.Now.Hour / 24.0000) + ((double)(DateTime.Now.Minute / 60.0000) / 24.0000) + ((((double)DateTime.Now.Second / 60.0000) / 60.0000) / 24.0000);

            if(RoundToNearestDay)
            {
                return (double)(Math.Round(Retval));
            }
            else
            {
                return(Retval);
            }
        }

        #endregion
        #endregion

        #region "Class Security Enums"

        /// <summary>
        /// Each value is a distinct power of two; Validate returns exactly one of them, SecErrOK
        /// (32) on success.
        /// </summary>
        public enum SecErr
        {
            SecErrNoInstallCode = 1,
            SecErrBadInstallCode = 2,
            SecErrNoKey = 4,
            SecErrBadKey = 8,
            SecErrExpired = 16,
            SecErrOK = 0x20
        }
        #endregion

        #region Legacy Methods

        /// <summary>
        /// This method takes in an install code and returns the serial number encoded in the
        /// install code. Note this uses the legacy method from before the upgrade to 64-bit.
        /// </summary>
        /// <param name="installCode"></param>
        /// <returns></returns>
        public static int GetLegacySerialNumber(string installCode)
        {
            // This method takes in an installCode and returns the legacy serial number associated with it
            // The install code is formatted [serialnumber[0,1]][installdate[0,1]][serialnumber[2]][installdate[3]]
            try
            {
                // Anything but 6 characters is reported as serial 0 through the catch.
                if (installCode == null || installCode.Length != 6)
                    throw new Exception("Install code must have exactly 6 characters.");
                
                // Characters 2 to 4 hold the serial in the legacy alphabet.
                return LegacyStringToInt(installCode.Substring(2, 3));
            }
            catch (Exception )
            {
                // Not a real install number so return 0
                return 0;
            }
        }

        /// <summary>
        /// This method takes an installCode and returns the installation date encoded into it.
        /// Note it uses the legacy method from before the 64-bit upgrade.
        /// </summary>
        /// <param name="installCode"></param>
        /// <returns></returns>
        public static DateTime GetLegacyInstallDate(string installCode)
        {
            try
            {
                if (installCode == null || installCode.Length != 6)
                    throw new Exception("Install code must have exactly 6 characters.");
               
                // Any failure, including a null or wrong-length code, ends in DateTime.MinValue.
                string strInstDate = installCode.Substring(0, 2) + installCode.Substring(5, 1);
                
                // Now calculate days
                return new DateTime(1989, 9, 17).AddDays(LegacyStringToInt(strInstDate));
            }
            catch (Exception )
            {
                // Not a real install date, so just return min DateTime
                return DateTime.MinValue; 
            }            
        }

        private static int LegacyStringToInt(string input)
        {
            int ret = 0;
            // Same little-endian base-32 weighting as StringToInt, but over OLD_MAP.
            for (int i = 0; i < input.Length; i++)
                ret += Security.OLD_MAP.IndexOf(input[i]) * (int)Math.Pow(32, i);

            return ret;
        }

        #endregion  // LEGACY METHODS
    } // End Public Class Security
} // End Namespace
