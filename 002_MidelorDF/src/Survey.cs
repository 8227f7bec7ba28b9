/*
 * Keeps a list of drive problems together with contact, energy-savings and roller-chain inputs,
 * saves and loads them as XML, and tracks whether anything is unsaved. One static XmlSerializer
 * does all reading and writing. Unsaved state comes from three places: the survey's own flag, each
 * drive's flag and the contact's flag. Edits inside child objects reach the survey through their
 * ModifiedChanged events, which call SurveyModifiedChanged. Loading from a path tries XML first
 * and then a comma-separated record format; in both paths event hooks are made before the modified
 * flags are cleared. SurveyProcessingOptions is a plain bag of run options kept with the survey.
 */
namespace Midelor.DF
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using Midelor.Shared;
    using Midelor.Shared.Pricing;
    using System.Windows.Forms;

    //==========================================================
    [Serializable]
    public class Survey
    {
        #region Fields
        /// <summary>
        /// Built once in the static constructor and shared by every instance, so all surveys use
        /// the same extra type list and unknown-content handlers.
        /// </summary>
        private static XmlSerializer serializer;
        private List<DriveProblemBase> driveList;
        /// <summary>
        /// Only the survey's own change flag; the Modified property also reads the drives and the
        /// contact. The attribute affects runtime serialization, not the XML path.
        /// </summary>
        [NonSerialized]
        protected bool myModified;
        protected Midelor.Shared.Contact myContactInfo;      // Not the customer!
        protected Midelor.Shared.Contact myCustomerContactInfo;
        protected string myName;
        /// <summary>
        /// Stored as given; nothing here checks it against the size of driveList.
        /// </summary>
        private int myCurrentDrive;     // Index of current drive
        private bool myUseSingles;          // Use single or cross sect for bl len cal
        private bool myUsePowerBands;       // Flag for considering power bands as belt candidates
        private string mySortBy;
        /// <summary>
        /// A public field, so XmlSerializer writes and reads it with the rest of the survey.
        /// </summary>
        public string FileVersion;
        
        /// <summary>
        /// Not saved in the XML; Deserialize(string) fills it with the full path, and IsSurvey
        /// reads its extension.
        /// </summary>
        [XmlIgnore]
        public string FileName;
        [XmlIgnore]
        public Dictionary<int, string[]> myDesiredSurveyBelts;
        [XmlIgnore]
        private bool myIsSurvey = false;
        [XmlIgnore]
        [NonSerialized]
        public DateTime ModifiedDate;
        protected EnergyUse myEnergyUse;
        protected RollerChainCost myRollerChainInput;
        private string programVersion;
        /// <summary>
        /// These test fields are held in memory only; their properties carry XmlIgnore, so a save
        /// drops them.
        /// </summary>
        private Dictionary<string, int[]> myTestSolutions;
        private object[,] myHeaderValueArray;
        private object[,] myProblemValueArray;
        private int myTestNumber;
        protected List<CrossSect> myTestCrossSections;

        #endregion
        #region Constructors
        /// <summary>
        /// Passes the drive list and drive types as extra types so the drive problems can be
        /// written and read with the survey.
        /// </summary>
        static Survey()
        {
            serializer = new XmlSerializer(typeof(Survey), new Type[] { typeof(List<DriveProblemBase>), typeof(DriveProblemBase) });
            // The three handlers build a text describing the unknown item but do not pass it on,
            // so unknown attributes, nodes and elements are skipped and deserialization goes on.
            serializer.UnknownAttribute += new XmlAttributeEventHandler(UnknownAttribute);
            serializer.UnknownNode += new XmlNodeEventHandler(UnknownNode);
            serializer.UnknownElement += new XmlElementEventHandler(UnknownElement);
        }

        /// <summary>
        /// Parameterless, as XmlSerializer requires. Leaves CustomerContactInfo null; every other
        /// reference field gets a new object or an empty string.
        /// </summary>
        public Survey()
        {
            UsePowerBands = true;
            UseSingles = true;

            myTestCrossSections = new List<CrossSect>();
            myTestSolutions = new Dictionary<string, int[]>();
            driveList = new List<DriveProblemBase>();
            myDesiredSurveyBelts = new Dictionary<int, string[]>();

            FileName = string.Empty;
            ModifiedDate = DateTime.Today;
            myModified = false;

            myEnergyUse = new EnergyUse();
            // Without these subscriptions, edits made inside the energy or roller-chain inputs
            // would not mark the survey as modified.
            myEnergyUse.ModifiedChanged += new EventHandler(SurveyModifiedChanged);
            myRollerChainInput = new RollerChainCost();
            myRollerChainInput.ModifiedChanged += new EventHandler(SurveyModifiedChanged);

            myContactInfo = new Contact();
            myName = string.Empty;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so every new or deserialized survey
        /// starts with default options.
        /// </summary>
        private SurveyProcessingOptions myProcessingOptions = new SurveyProcessingOptions();

        #endregion

        #region Properties

        public string SortBy
        {
            get
            {
                return mySortBy;
            }
            set
            {
                mySortBy = value;
            }
        }

        public bool UseSingles
        {
            get
            {
                return myUseSingles;
            }
            set
            {
                myUseSingles = value;
            }
        }

        public bool UsePowerBands
        {
            get
            {
                return myUsePowerBands;
            }
            set
            {
                myUsePowerBands = value;
            }
        }

        public int CurrentDrive
        {
            get
            {
                return myCurrentDrive;
            }
            set
            {
                myCurrentDrive = value;
            }
        }

        /// <summary>
        /// True for more than one drive, for a .df3srvy or .df3srvz file in any letter case, or for
        /// an unsaved survey (empty FileName) whose flag was set. Example: one drive, FileName
        /// "x.df3", flag set gives false; the same with FileName "" gives true.
        /// </summary>
        [XmlIgnore]
        public bool IsSurvey
        {
            get
            {
                bool retval = false;
                if (DriveList.Count > 1 ||
                    Path.GetExtension(FileName).ToLower() == ".df3srvy" ||
                    Path.GetExtension(FileName).ToLower() == ".df3srvz" ||
                    ((FileName.Length == 0) && myIsSurvey))

                {
                    retval = true;
                }

                return retval;
            }

            // Only stores the flag; the getter decides whether it counts.
            set
            {
                myIsSurvey = value;
            }
        }

        public EnergyUse EnergySavingsInput
        {
            get
            {
                return myEnergyUse;
            }

            // Only a different object is taken. It is hooked so its later edits mark the survey,
            // and the survey is flagged as modified.
            set
            {
                if (myEnergyUse != value)
                {
                    myEnergyUse = value;
                    myEnergyUse.ModifiedChanged += new EventHandler(SurveyModifiedChanged);
                    myModified = true;
                }
            }
        }

        public RollerChainCost RollerChainSavingsInput
        {
            get
            {
                return myRollerChainInput;
            }

            // Same handling as EnergySavingsInput: the new object is subscribed and the survey is
            // flagged.
            set
            {
                if (myRollerChainInput != value)
                {
                    myRollerChainInput = value;
                    myRollerChainInput.ModifiedChanged += new EventHandler(SurveyModifiedChanged);
                    myModified = true;
                }
            }
        }

        /// <summary>
        /// Goes through the Modified setter with true, which only sets the survey's own flag and
        /// clears nothing.
        /// </summary>
        private void SurveyModifiedChanged(object sender, EventArgs e)
        {
            Modified = true;
        }

        [XmlIgnore]
        public bool Modified
        {
            // The result is true if the survey's own flag, any drive's flag or the contact's flag
            // is set. The loop stops at the first drive found modified. The energy and
            // roller-chain inputs are not read here; their changes arrive only through their
            // events.
            get
            {
                bool Modified = myModified;
                foreach (DriveProblemBase drv in driveList)
                {
                    if (drv.Modified)
                        Modified = true;

                    if (Modified)
                        break;
                }

                if (myContactInfo.Modified)
                    Modified = true;

                return Modified;
            }

            set
            {
                // Clearing reaches down into each drive and the contact. Setting true touches only
                // the survey's own flag.
                if (value == false)
                {
                    // Clearing drive problems
                    foreach (DriveProblemBase drv in driveList)
                    {
                        drv.Modified = false;
                    }

                    myContactInfo.Modified = false;
                }

                myModified = value;
            }
        }

        public string Name
        {
            get
            {
                return myName;
            }

            set
            {
                // Only a real change of name marks the survey; assigning the same text leaves it
                // clean.
                if (!myName.Equals(value))
                {
                    myName = value;
                    myModified = true;
                }
            }
        }

        public Contact ContactInfo
        {
            get
            {
                return myContactInfo;
            }

            set
            {
                // Marks the survey as modified even when the same contact is assigned again.
                myContactInfo = value;
                myModified = true;
            }
        }

        public Contact CustomerContactInfo
        {
            get
            {
                return myCustomerContactInfo;
            }

            set
            {
                myCustomerContactInfo = value;
                myModified = true;
            }
        }

        public string ProgramVersion
        {
            get
            {
                return programVersion;
            }
            set
            {
                programVersion = value;
            }
        }

        [XmlIgnore]
        public Dictionary<string, int[]> TestSolutions
        {
            get
            {
                return myTestSolutions;
            }
            set
            {
                myTestSolutions = value;
            }
        }

        [XmlIgnore]
        public Dictionary<int, string[]> DesiredSurveyBelts
        {
            get
            {
                return myDesiredSurveyBelts;
            }

            set
            {
                myDesiredSurveyBelts = value;
            }
        }

        [XmlIgnore]
        public object[,] HeaderValueArray
        {
            get
            {
                return myHeaderValueArray;
            }
            set
            {
                myHeaderValueArray = value;
            }
        }

        [XmlIgnore]
        public object[,] ProblemValueArray
        {
            get
            {
                return myProblemValueArray;
            }
            set
            {
                myProblemValueArray = value;
            }
        }

        [XmlIgnore]
        public int TestNumber
        {
            get
            {
                return myTestNumber;
            }
            set
            {
                myTestNumber = value;
            }
        }

        /// <summary>
        /// XmlElement on a list writes each item as a TestCrossSect element directly under the
        /// survey, without a wrapping element.
        /// </summary>
        [XmlElement(typeof(CrossSect), ElementName = "TestCrossSect")]
        public List<CrossSect> TestCrossSections
        {
            get
            {
                return myTestCrossSections;
            }
            set
            {
                myTestCrossSections = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raised by AddDrive and both DeleteDrive overloads; Clear and the DriveList setter do not
        /// raise it.
        /// </summary>
        public event EventHandler DriveListChanged;

        /// <summary>
        /// Add a new drive
        /// </summary>
        /// <param name="newDrive"/>
        public void AddDrive(DriveProblemBase newDrive)
        {
            // The drive is added first, then subscribed, then listeners are told, so handlers
            // already see the new count.
            driveList.Add(newDrive);
            myModified = true;
            newDrive.ModifiedChanged += new EventHandler(SurveyModifiedChanged);
            if (DriveListChanged != null)
                DriveListChanged(this, new EventArgs()); 
        }

        /// <summary>
        /// Delete a drive
        /// </summary>
        /// <param name="iDrive">Index of drive to be deleted.</param>
        public void DeleteDrive(int iDrive)
        {
            // An index outside 0..count-1 makes RemoveAt throw before the flag is set or the event
            // is raised.
            driveList.RemoveAt(iDrive);
            myModified = true;
            if (DriveListChanged != null)
                DriveListChanged(this, new EventArgs()); 
        }
        #region DM_IDEA_204

        /// <summary>
        /// Scans the list comparing with == and removes the matching entry. Returns the position it
        /// was removed from, or -1 when the drive is not in the list, in which case the flag and
        /// event are untouched. Example: removing the third of four drives returns 2.
        /// </summary>
        public int DeleteDrive(DriveProblemBase drvToDelete)
        {
            int iDrvToDelete = -1;
            for ( int i=0 ; i<driveList.Count ; i++)
            {
                if (driveList[i] == drvToDelete)
                {
                    driveList.RemoveAt(i);
                    myModified = true;
                    iDrvToDelete = i;
                    if (DriveListChanged != null)
                        DriveListChanged(this, new EventArgs()); 
                }
            }
            return iDrvToDelete;
        }

        #endregion  // DM_IDEA_204

        /// <summary>
        /// Gets a drive from the DriveList
        /// </summary>
        /// <param name="index">index of drive to get</param>
        /// <returns></returns>
        public DriveProblemBase GetDrive(int index)
        {
            // Throws for an index outside the list, like any List indexer.
            return driveList[index];
        }

        /// <summary>
        /// Written as DriveProblem elements. Deserialization can fill the list without going
        /// through this setter, so the static Deserialize hooks the drives afterward in
        /// FixupAfterDeserialization.
        /// </summary>
        [XmlArrayItem(typeof(DriveProblemBase), ElementName="DriveProblem")]
        public List<DriveProblemBase> DriveList
        {
            get
            {
                return driveList;
            }

            set
            {
                driveList = value;
                foreach (DriveProblemBase drv in driveList)
                {
                    drv.ModifiedChanged += new EventHandler(SurveyModifiedChanged);
                }

                myModified = true;
            }
        }

        /// <summary>
        /// Clears drive problem list
        /// </summary>
        public void Clear()
        {
            // Leaves the modified flag and DriveListChanged untouched.
            driveList.Clear();
        }

        /// <summary>
        /// Gets the number of drives in the drivelist
        /// </summary>
        /// <returns></returns>
        public int GetNoDrives()
        {
            return driveList.Count;
        }

        public SurveyProcessingOptions ProcessingOptions
        {
            get
            {
                return myProcessingOptions;
            }

            set
            {
                myProcessingOptions = value;
                myModified = true;
            }
        }

        /// <summary>
        /// Writes a range only when min is below max. Example: 20 and 50 give RangeOfValues filled
        /// with "20" and "50" plus the Hz unit text. Equal values, or min above max such as 60 and
        /// 40, give only the max with the unit ("40 ...").
        /// </summary>
        public static string FormatFrequencyRange(int min, int max)
        {
            string sMin = min.ToString();
            string sMax = max.ToString();
            if ((min < max) && (sMin != sMax))
            {
                sMax += " " + SharedResources.Frequency_Hz;
                return string.Format(SharedResources.RangeOfValues, sMin, sMax);
            }
            else
                return sMax + " " + SharedResources.Frequency_Hz;
        }

        /// <summary>
        /// Saves the object to file
        /// </summary>
        /// <param name="sw">StreamWriter to save to</param>
        public void Save(Stream sw)
        {
            // Same as Serialize(sw, false).
            Serialize(sw);
        }

        /// <summary>
        /// Serializes the object to the Stream.
        /// </summary>
        /// <param name="fs">Stream to serialize to</param>
        public void Serialize(Stream fs)
        {
            Serialize(fs, false);
        }

        /// <summary>
        /// Serializes the object to the Stream. Can suppress the xml header.
        /// </summary>
        /// <param name="fs">Stream to serialize to.</param>
        /// <param name="suppressXMLHeader">Whether or not to suppress the xml header.</param>
        public void Serialize(Stream fs, bool suppressXMLHeader)
        {
            // Mapping the empty prefix to the empty namespace stops the serializer from writing
            // its default xsi and xsd namespace declarations on the root element.
            if (suppressXMLHeader)
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);

                serializer.Serialize(fs, this, ns);
            }
            else
            {
                // A failure propagates, as on the suppressed-header path, so Modified stays set and
                // the caller does not report the survey saved.
                serializer.Serialize(fs, this);
            }

            // Reached only after a successful write; clears every drive's flag, the contact's flag
            // and the survey's own flag.
            this.Modified = false;
        }

        /// <summary>
        /// Deserializes from the Stream
        /// </summary>
        /// <param name="fs">Data Stream to read from</param>
        /// <returns>Instance of Survey deserialized from the Stream.</returns>
        public static Survey Deserialize(Stream fs)
        {
            // Malformed XML makes XmlSerializer throw, and the exception leaves this method.
            Survey survey = (Survey)serializer.Deserialize(fs);
            // Hooks must come first, and the flags are cleared only after. Setters such as Name
            // and ContactInfo run during deserialization and set the survey's flag, so clearing
            // last leaves a freshly loaded survey unmodified.
            survey.FixupAfterDeserialization();
            survey.Modified = false;
            return survey;
        }

        /// <summary>
        /// Handles event hooks after deserialization
        /// </summary>
        public void FixupAfterDeserialization()
        {
            // Each call adds another subscription per drive, so it should be called once per
            // loaded instance.
            foreach (DriveProblemBase drv in driveList)
            {
                drv.ModifiedChanged += new EventHandler(SurveyModifiedChanged);
            }
        }

        /// <summary>
        /// Deserialize from a file
        /// </summary>
        /// <param name="filename">Name of file to read from including path</param>
        /// <returns>Instance of Survey deserialized from the file.</returns>
        public static Survey Deserialize(string filename)
        {
            // Opening the file is outside the try, so a missing or locked file throws to the
            // caller. Any XML failure falls back to the comma-separated reader on the same stream,
            // which rewinds it to the start. If both fail, null is returned. An empty file fails
            // as XML but yields an empty survey from the fallback.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Survey Survey = null;
            try
            {
                Survey = Deserialize(fs);
            }
            catch (Exception)
            {
                try
                {
                    Survey = DeserializeOldDF2GoFile(new StreamReader(fs));
                }
                catch
                {
                }
            }
            fs.Close();

            // Only a survey that loaded successfully gets the absolute path and the file's last
            // write time.
            if (Survey != null)
            {
                FileInfo fInfo = new FileInfo(filename);
                Survey.FileName = fInfo.FullName;
                Survey.ModifiedDate = fInfo.LastWriteTime;
            }

            return Survey;
        }

        /// <summary>
        /// Only wraps the two arrays in a new survey; no drives are built from them here.
        /// </summary>
        public static Survey readExcelTestFile(object[,] headerValueArray, object[,] problemValueArray)
        {
            Survey thisSurvey = new Survey();
            thisSurvey.HeaderValueArray = headerValueArray;
            thisSurvey.ProblemValueArray = problemValueArray;

            return thisSurvey;
        }

        /// <summary>
        /// Deserializes an old DF2Go XML file
        /// </summary>
        /// <param name="sw"></param>
        /// <returns></returns>
        public static Survey DeserializeOldDF2GoFile(StreamReader sw)
        {
            // Reads a text format of comma-separated fields. The first line is a header, and each
            // later record holds one drive. A record with fewer fields than the fixed positions
            // read below throws IndexOutOfRangeException, and the outer catch turns the whole load
            // into null.
            int i, nDrives;
            string sDrives;
            string[] arrDrvProb = null;
            string singleDriveFile, sAux;
            DriveProblemBase drv;
            int endIndex;
            Survey survey = new Survey();

            char[] theChars = ",".ToCharArray();

            // Read in Header
            try
            {
                sw.BaseStream.Position = 0;
                singleDriveFile = sw.ReadLine();

                if (singleDriveFile != null)
                {
                    arrDrvProb = singleDriveFile.Split(theChars);

                    // Header positions, zero-based: 0 version, 2 read as a count but overwritten
                    // later, 3 survey name, 4 last name, 5 company, 6 phone, 7 email (also copied
                    // to the display address), 8 to 10 skipped, 11 the drive count actually used.
                    i = 0;
                    string sVersion = arrDrvProb[i++];
                    sAux = arrDrvProb[i++];
                    sAux = arrDrvProb[i++];
                    nDrives = ConverterTools.ToInt(sAux);

                    survey.Name = arrDrvProb[i++];
                    survey.ContactInfo.LastName = arrDrvProb[i++];
                    survey.ContactInfo.Company = arrDrvProb[i++];
                    survey.ContactInfo.PhoneNum = arrDrvProb[i++];
                    survey.ContactInfo.RegistrationEmailAddress = arrDrvProb[i++];
                    survey.ContactInfo.DisplayEmailAddress = survey.ContactInfo.RegistrationEmailAddress;
                    sAux = arrDrvProb[i++];
                    sAux = arrDrvProb[i++];
                    sAux = arrDrvProb[i++];
                    sAux = arrDrvProb[i++];
                    nDrives = ConverterTools.ToInt(sAux);

                    // With no drives the survey comes back holding only the header fields.
                    if (nDrives < 1)
                        return survey;

                    sDrives = string.Empty;
                    string sLine;
                    string drvProbString = string.Empty;
                    // The drive count does not limit this loop. Lines are joined until the buffer
                    // holds a '>'. A record runs to two characters past it, and one more character
                    // is skipped before the rest is kept. Example: buffer "abc>xyzw" gives record
                    // "abc>xy" and leaves "w". A buffer with fewer than two characters after the
                    // '>' makes Substring throw, and the whole load returns null.
                    while ((sLine = sw.ReadLine()) != null)   // Read *all* lines in the file.
                    {
                        drvProbString += sLine;
                        endIndex = drvProbString.IndexOf(">");
                        if (endIndex > -1)
                        {
                            endIndex += 3;
                            sDrives = drvProbString.Substring(0, endIndex);
                            if (drvProbString.Length > endIndex)
                            {
                                drvProbString = drvProbString.Substring(endIndex + 1, drvProbString.Length - (endIndex + 1));
                            }
                            else
                            {
                                drvProbString = string.Empty;
                            }

                            //  Parse the Drive Problem details
                            drv = new DriveProblemBase();
                            // The drive is added before its fields are filled, so DriveListChanged
                            // fires with an empty drive in the list.
                            survey.AddDrive(drv);
                            arrDrvProb.Initialize();
                            i = 0;
                            arrDrvProb = sDrives.Split(theChars);
                            // Record positions, zero-based: 0 count (unused), 1 ID, 3 HP, 4 CD, 5
                            // max CD, 6 motor standard, 7 service factor, 9 motor RPM, 10 ratio,
                            // 11 speed-up, 12 to 16 driver RPM, shaft, max diameter, width, size,
                            // 17 to 21 the same for the driven side, 24 gearbox switch, 25 and 26
                            // maker and model, 27 gearbox ratio, 29 and 30 NEMA shaft diameter and
                            // length, 31 frame.
                            sAux = arrDrvProb[i++];
                            nDrives = ConverterTools.ToInt(sAux);
                            drv.DriveID = arrDrvProb[i++];
                            i++;  // DF2Go App Name
                            sAux = arrDrvProb[i++];  // Horsepower?
                            drv.HP.Value = ConverterTools.ToDouble(sAux);


                            sAux = arrDrvProb[i++];  // Nominal CD
                            drv.CD.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // Max CD
                            drv.CDMax.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];
                            // Zero maps to Unknown; any other integer maps to Nema.
                            if (ConverterTools.ToInt(sAux) == 0)
                                drv.MotorStandards = ElectricMotorStandardType.Unknown;
                            else
                                drv.MotorStandards = ElectricMotorStandardType.Nema;
                            sAux = arrDrvProb[i++];  // ServiceFactor
                            // The single stored factor becomes the manual factor of all three
                            // service-factor sets, and all three are switched to manual selection.
                            drv.VB_SF.ManualSF = drv.LowSpd_SF.ManualSF = drv.SB_SF.ManualSF
                                = ConverterTools.ToDouble(sAux);
                            drv.VB_SF.ManualSelection = drv.LowSpd_SF.ManualSelection
                                = drv.SB_SF.ManualSelection = true;
                            sAux = arrDrvProb[i++];  // 1-known drive & known driven, 2-known drive & known speed ratio, 3-motor speed & known driven
                            sAux = arrDrvProb[i++]; 
                            drv.MotorRPM = ConverterTools.ToDouble(sAux);  // Motor RPM
                            sAux = arrDrvProb[i++]; // Ratio
                            drv.SpeedRatio = ConverterTools.ToDouble(sAux);
                            // Marks the driven speed as entered by ratio, matching the ratio just
                            // read.
                            drv.DnSpeedInputMethod = SpeedInputMethod.Ratio;

                            sAux = arrDrvProb[i++];  // 1-Slower, 0-Faster than syn
                            // Any nonzero value sets SpeedUp.
                            drv.SpeedUp = ConverterTools.ToInt(sAux) != 0;
                            sAux = arrDrvProb[i++];  // DR RPM
                            drv.DriverRPM = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // DR Shaft Dia
                            drv.DRShaftDia.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // DR Max Dia
                            drv.DRMaxDia.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // DR Width
                            drv.DRWidth.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // Pulley DR Nom Diameter
                            drv.DRSize.Dia.Value = ConverterTools.ToDouble(sAux);
                            // Only a positive diameter marks the size as known; zero or a negative
                            // value leaves KnownDrSize as it was.
                            if (drv.DRSize.Dia.Value > 0)
                                drv.KnownDrSize = true;
                            sAux = arrDrvProb[i++];  // DN RPM
                            drv.DrivenRPM = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // DN Shaft Dia
                            drv.DNShaftDia.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // DN Max Dia
                            drv.DNMaxDia.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // DN Width
                            drv.DNWidth.Value = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // Pulley DN Nom Diameter
                            drv.DNSize.Dia.Value = ConverterTools.ToDouble(sAux);
                            if (drv.DNSize.Dia.Value > 0)
                                drv.KnownDnSize = true;

                            i++;     // DN California Tax
                            sAux = arrDrvProb[i++];   // Use gear box?
                            // The match is exact and case-sensitive, so only the text "NONE" turns
                            // the gearbox off.
                            if (arrDrvProb[i++] == "NONE")
                                drv.UseGearBox = false;
                            else
                                drv.UseGearBox = true;
                            drv.GearBoxMfg = arrDrvProb[i++];
                            drv.GearBoxModel = arrDrvProb[i++];
                            sAux = arrDrvProb[i++];  // Gear Box ratio
                            drv.GBRatio = ConverterTools.ToDouble(sAux);
                            sAux = arrDrvProb[i++];  // Nema rating
                            sAux = arrDrvProb[i++];  // shaft dia
                            drv.NemaShaftDia.Value = ConverterTools.ToDouble(sAux);

                            sAux = arrDrvProb[i++];  // shaft length
                            drv.NemaShaftLen.Value = ConverterTools.ToDouble(sAux);

                            drv.NemaFrame = arrDrvProb[i++];
                            // The setters above may have flagged the drive; clearing here makes a
                            // freshly loaded drive unmodified.
                            drv.Modified = false;
                        }
                    }
                    // Also clears the flag that the Name and contact setters raised while the
                    // header was read.
                    survey.Modified = false;
                }
                // Closing the reader also closes the underlying stream.
                sw.Close();
            }
            catch
            {
                // Any failure discards the partly built survey so the caller gets null rather than
                // half a file.
                survey = null;
            }

            return survey;
        }

        #region XML Unknown Event Handlers
        /// <summary>
        /// Only this handler wraps its work in try/catch; the strings built here are not passed on.
        /// </summary>
        private static void UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            try
            {
                string os = "Attribute Deserialization: ";
                os += "Name:" + e.Attr.Name + " " + e.Attr.InnerXml + "\n";
                os += "\tLine " + e.LineNumber + "\n";
                os += "\tPosition " + e.LinePosition + "\n";
                os += sender.ToString() + "\n";
            }
            catch
            { }
        }

        private static void UnknownNode(object sender, XmlNodeEventArgs e)
        {
            string os = "Node Deserialization: ";
            os += "Name:" + e.Name + " " + e.LocalName + "\n";
            os += "\tText: " + e.Text + "\n";
            os += "\tPosition " + e.LinePosition + "\n";
            XmlNodeType xt = e.NodeType;
            os += string.Format("\tNode Type: {0}", xt) + "\n";
            os += sender.ToString() + "\n";
        }

        private static void UnknownElement(object sender, XmlElementEventArgs e)
        {
            string os = "Element Deserialization: ";
            os += "Name:" + e.Element.Name + " " + e.Element.InnerXml + "\n";
            os += "\tLine " + e.LineNumber + "\n";
            os += "\tPosition " + e.LinePosition + "\n";
            os += sender.ToString() + "\n";
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// Holds run options for a survey. Changing a property here does not mark the survey as
    /// modified; only assigning a whole new object through Survey.ProcessingOptions does.
    /// </summary>
    [Serializable]
    public class SurveyProcessingOptions
    {
        /// <summary>
        /// Defaults to value 0, which is SortCriteria.RelativeCost.
        /// </summary>
        private SortCriteria myDefaultSortCriteria;
        /// <summary>
        /// The only option that starts true; the other flags start false and both pricing fields
        /// start null.
        /// </summary>
        private bool bPrintBest = true;
        private bool bSelectDrive;
        private bool bPrintTenBest;
        private bool bSuppressPrice;
        private bool bNoMPB;
        private Midelor.Shared.Pricing.PricingScheme myPricingScheme;
        private Midelor.Shared.Pricing.PricingFactor myPricingFactor;

        public SurveyProcessingOptions()
        { }


        public SortCriteria DefaultSortCriteria
        {
            get
            {
                return myDefaultSortCriteria;
            }

            set
            {
                myDefaultSortCriteria = value;
            }
        }

        public bool SelectDrive
        {
            get
            {
                return bSelectDrive;
            }

            set
            {
                bSelectDrive = value;
            }
        }

        public bool PrintBest
        {
            get
            {
                return bPrintBest;
            }

            set
            {
                bPrintBest = value;
            }
        }

        public bool PrintTenBest
        {
            get
            {
                return bPrintTenBest;
            }

            set
            {
                bPrintTenBest = value;
            }
        }

        public bool SuppressPrice
        {
            get
            {
                return bSuppressPrice;
            }

            set
            {
                bSuppressPrice = value;
            }
        }

        public bool NoMPB
        {
            get
            {
                return bNoMPB;
            }

            set
            {
                bNoMPB = value;
            }
        }

        public PricingScheme ActivePricingScheme
        {
            get
            {
                return myPricingScheme;
            }

            set
            {
                myPricingScheme = value;
            }
        }

        public PricingFactor ActivePricingFactor
        {
            get
            {
                return myPricingFactor;
            }

            set
            {
                myPricingFactor = value;
            }
        }
    }
}
