using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using Midelor.DF;
using Midelor.Shared;
using System.Xml.Serialization;

namespace Midelor.DF.Files
{
	/// <summary>
	/// Contains properties and methods for reading and writing survey document files.
	/// </summary>
	public static partial class FileManager
	{
		#region Local Members
		[DllImport("dfiifileloader.dll")]
		private static extern int ReadDFFile(string strFileName, int nSize, byte[] byteBuffer);

		[DllImport("shell32.dll")]
		static extern long FindExecutable(string lpFile, string lpDirectory,
				System.Text.StringBuilder lpResult);

		/// <summary>
		/// Path on the desktop to save the surveys.
		/// </summary>
		private static string myDesktopFolder = string.Empty;

        /// <summary>
        /// Given a file extension, gets the association for it (ex: ".txt').
        /// </summary>
        static private string GetFileAssociation(string extension)
        {
            uint pcchOut = 0;

            // The first call passes no buffer so Windows writes the required length, including the
            // terminator, into pcchOut.
            AssocQueryString(AssocF.Verify, AssocStr.Executable, extension, null, null, ref pcchOut);

            StringBuilder pszOut = new StringBuilder((int)pcchOut);

            // The second call fills a buffer of the length reported by the first; an empty result
            // means no executable is registered for the extension.
            AssocQueryString(AssocF.Verify, AssocStr.Executable, extension, null, pszOut, ref pcchOut);

            return pszOut.ToString();
        }

        /// <summary>
        /// Given a file, finds the file association
        /// </summary>
        static private string GetProcessAssociation(string filename)
        {
            StringBuilder sb = new StringBuilder(1024);
            long retVal = 0;

            retVal = FindExecutable(filename, String.Empty, sb);

            // FindExecutable returns a value above 32 on success; smaller values are error codes
            // and are returned as message text instead of a path.
            if (retVal >= 32)
            {
                return sb.ToString();
            }
            return string.Format("Find File Association: Error #{0}.", retVal);
        }

		#endregion

		#region Methods

        /// <summary>
        /// Recurses the path called to find all .df2go files and returns an arraylist of them
        /// </summary>
        /// <param name="initialPath"></param>
        /// <returns></returns>
        static public ArrayList GetSurveyList(string initialPath)
        {
            ArrayList surveys = new ArrayList();

            RecurseFillList(surveys, initialPath);
            return surveys;
        }

        /// <summary>
        /// Recurses the path called to find all .df2go files and returns an arraylist of them
        /// </summary>
        /// <param name="initialPath"></param>
        /// <returns></returns>
        static private void RecurseFillList(ArrayList surveys, string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            FileSystemInfo[] fsi;
            try
            {
                // Folders that cannot be listed, for example for lack of permission, are skipped
                // silently rather than ending the search.
                fsi = d.GetFileSystemInfos();
            }
            catch
            {
                return;
            }

            foreach (FileSystemInfo thisfsi in fsi)
            {
                if ((thisfsi.Attributes & FileAttributes.Directory) != 0)
                {
                    RecurseFillList(surveys, thisfsi.FullName);
                }
                else
                {
                    // CompareTo is culture-sensitive and case-sensitive here, so an extension in
                    // different letter case is not matched.
                    if (thisfsi.Extension.CompareTo(SErrorHelp.Survey_FileNameExtension) == 0)
                    {
                        Survey s;
                        s = Survey.Deserialize(thisfsi.FullName);

                        if (s != null)
                        {
                            surveys.Add(s);
                        }
                        else
                        {
                            // One unreadable file shows a message box and the search continues;
                            // with many bad files the user sees one box per file.
                            MessageBox.Show(string.Format(SharedResources.FileReadError, thisfsi.FullName), SharedResources.FileReadErrorTitle);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Asks the user for a path to read and then reads the file at that path. Providing a value for defaultToGdf determines if
		/// the dialog defaults to .gdf files or just any file.
        /// </summary>
        static public Survey OpenSurvey(string initialPath, bool defaultToGdf)
        {
			return OpenSurvey(initialPath, defaultToGdf, string.Empty);
		}

		/// <summary>
		/// Asks the user for a path to read and then reads the file at that path. Providing a value for defaultToGdf determines if
		/// the dialog defaults to .gdf files or just any file.
		/// </summary>
		static public Survey OpenSurvey(string initialPath, bool defaultToGdf, string title)
		{
			Survey s = null;
			DialogResult result;
			OpenFileDialog f = new OpenFileDialog();

			if (title.Length > 0)
				f.Title = title;

            f.Filter = SharedResources.FileTypesFilter;
            // Filter indices are 1-based and follow the order of entries in FileTypesFilter.
            if (defaultToGdf)
                f.FilterIndex = 2;
            else
                f.FilterIndex = 1;

            f.InitialDirectory = initialPath;
            f.RestoreDirectory = true;

            result = f.ShowDialog();

            if (result == DialogResult.OK)
            {
                // DocumentFolder keeps only the folder part of the chosen file, so the next dialog
                // opens there.
                DocumentFolder = f.FileName;
                s = FileManager.ReadSurvey(f.FileName, false);
            }

			return s;
		}

        /// <summary>
        /// Opens a specific survey file.
        /// </summary>
        static public Survey OpenSurvey(string filename)
        {
            return FileManager.ReadSurvey(filename, false);
        }

		/// <summary>
		/// Reads an uncompressed survey in either .df2go or .gdf format from a specified path.
		/// </summary>
        static public Survey ReadSurvey(string filename, bool bIsTBWBatch)
        {
            Survey s = null;
            FileStream fsSurvey = null;

            try
            {
                fsSurvey = new FileStream(filename, FileMode.Open, FileAccess.Read);
            }
            catch (Exception oException)
            {
                FormTools.ShowError(oException, false);
                return null;
            }

            if (fsSurvey != null)
            {
                const int iSizeOf32bitString = 4;
                byte[] aDFHeaderTested = new byte[iSizeOf32bitString];

                int iBytesRead = 0;

                // The first four bytes are checked for a .DF2 signature; files of that type are
                // handed to the program registered for .df2 instead of being read here.
                if ((iBytesRead = fsSurvey.Read(aDFHeaderTested, 0, iSizeOf32bitString)) == iSizeOf32bitString)
                {
                    string DFHeaderTested = (new System.Text.ASCIIEncoding()).GetString(aDFHeaderTested);
                    if (DFHeaderTested == ".DF2")
                    {
                        fsSurvey.Close();


                        string commandToRun = GetFileAssociation(".df2");

                        if (commandToRun.Length > 0)
                        {
                            // The file name is quoted so paths containing spaces reach the other
                            // program as a single argument.
                            System.Diagnostics.Process.Start(commandToRun, "\"" + filename + "\"");
                        }
                        else
                        {
                            MessageBox.Show("Unable to locate a program to open the  '" + filename + "'; please make sure DF 2.0 has been installed on the device");
                        }
                        return null;
                    }
                }

                // Rewinds after the signature check so deserialization starts at the first byte.
                fsSurvey.Position = 0;

                try
                {
                    s = Survey.Deserialize(fsSurvey);
                }
                catch (Exception oException)
                {
                    s = null;
                    // Falls back to the older DF2Go format when the stream is not a current
                    // survey; the stream is rewound to the first byte before the second attempt.
                    fsSurvey.Position = 0;
                    s = Survey.DeserializeOldDF2GoFile(new StreamReader(fsSurvey));
                    if (Util.IsNull(s))
                    {
                        // Not a true GDF file or an old DF2Go file test for a compressed file
                        Stream fsGDFInflateTmp = null;

                        try
                        {
                            // Test for compressed file
                            fsSurvey.Position = 0;

                            //
                            // Decompress the file and see if it's a GDF file
                            //
                            fsGDFInflateTmp = DecompressStream(fsSurvey);
                            s = Survey.Deserialize(fsGDFInflateTmp);
                        }
                        catch (Exception oException00002)
                        {
                            // Not a compressed file
                            if (fsGDFInflateTmp != null)
                            {
                                fsGDFInflateTmp.Close();
                            }

                            //
                            // Try to decompress the file with the DFInflateInterop DLL...may
                            // be from an older version
                            //
                            try
                            {
                                // Buffer capacity of 2,000,000 characters passed to the native
                                // loader; larger decompressed content does not fit.
                                const int DF_FILE_BUFF_SIZE = 2000000;

                                StringBuilder sbSurvey = new StringBuilder(DF_FILE_BUFF_SIZE);

                                // Decompress file and set length into an
                                // Integer variable
                                int iOutLen = ReadDFFile(filename, DF_FILE_BUFF_SIZE, sbSurvey);

                                // The native loader reports success with 1; any other value is
                                // treated as an unreadable file.
                                if (iOutLen == 1)
                                {
                                    // Convert from a string into a MemoryStream so
                                    // it can be deserialized
                                    string sXmlFileData = sbSurvey.ToString();
                                    s = Survey.Deserialize(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sXmlFileData.ToCharArray())));
                                }
                                else
                                {
                                    MessageBox.Show(SharedResources.CantReadFile, SharedResources.InvalidFileFormat);
                                }
                            }
                            catch (DllNotFoundException oDllNFE)
                            {
                                FormTools.ShowError(oDllNFE, SharedResources.CantReadFile, null, false);
                            }
                            catch (Exception oException2)
                            {
                                // Not a valid .DF file, no good, process ends
                                MessageBox.Show(SharedResources.CantReadFile,
                                    SharedResources.InvalidFileFormat);
                            }
                        }
                    }
                }
                fsSurvey.Close();
                if (s != null)
                {
                    s.FileName = filename;

                    foreach (DriveProblemBase drive in s.DriveList)
                    {
                        // Each of the four drive energy values is copied from EnergySavingsInput
                        // only when the input is positive and the drive value is still zero, so
                        // values already set on the drive are never overwritten.
                        if (drive.EnergySavingsInput.DaysPerWk > 0 && drive.myDEN.DaysPerWk == 0)
                            drive.myDEN.DaysPerWk = drive.EnergySavingsInput.DaysPerWk;
                        if (drive.EnergySavingsInput.HrsPerDay > 0 && drive.myDEN.HrsPerDay == 0)
                            drive.myDEN.HrsPerDay = drive.EnergySavingsInput.HrsPerDay;
                        if (drive.EnergySavingsInput.WksPerYr > 0 && drive.myDEN.WksPerYr == 0)
                            drive.myDEN.WksPerYr = drive.EnergySavingsInput.WksPerYr;
                        if (drive.EnergySavingsInput.PowerCost > 0 && drive.myDEN.dPowerCost == 0)
                            drive.myDEN.dPowerCost = drive.EnergySavingsInput.PowerCost;

                        // Any non-negative manual service factor is reset to 0 together with the
                        // table factor; negative values are left unchanged.
                        if (drive.LowSpd_SF.ManualSF >= 0)
                        {
                            drive.LowSpd_SF.ManualSF = 0;
                            drive.LowSpd_SF.TableSF = 0;
                        }
                    }
                }
            }
            return s;
        }

        // Delete routine
        static public void DeleteFile(string fileName)
        {
            System.IO.FileInfo delFile = new System.IO.FileInfo(fileName);
            try
            {
                delFile.Delete();
            }
            catch (Exception f)
            {
                // Tell the user something went wrong
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(f.Message, SharedResources.CantDeleteFile, buttons,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

		/// <summary>
		/// Saves a survey with optional compression and prompting. If the survey has been saved before (ie, it has a path)
		/// then it is saved there, otherwise, prompts for a file path.
		/// </summary>
		static public void Save(Survey survey, bool askFirst, bool compress)
		{
			string name = survey.Name;
			// An unnamed survey is described by the NewSurvey text in the prompt.
			if (name.Length == 0)
			{
				name = SharedResources.NewSurvey;
			}
			string prompt = String.Format(SharedResources.SaveFile, name);

			// If they ask us to ask before saving and they change their mind return otherwise save
			if (askFirst)
			{
				// Any answer other than Yes cancels the save without writing anything.
				if (MessageBox.Show(prompt, SharedResources.SaveTitle, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				{
					return;
				}
			}

			// If the file name has already been set use that, else show the save as dialog
            if (survey.FileName.Length > 0)
            {
                Save(survey, survey.FileName, compress);
            }
            else
            {
                SaveAs(survey, compress);
            }
        }

		/// <summary>
		/// Displays the system save file dlg and then saves the survey to the chosen file. Providing a value for 
		/// compress determines if the survey should be compressed.
		/// </summary>
		static public void SaveAs(Survey survey, bool compress)
		{
			SaveFileDialog f = new SaveFileDialog();

			// Pre-fills the dialog with the survey name so the file keeps the same name by
			// default.
			f.FileName = survey.Name.Length > 0 ? survey.Name : string.Empty;
            f.Filter = SharedResources.FileTypesFilter;

            // Surveys default to the second filter entry and other documents to the first,
            // matching OpenSurvey.
            if (survey.IsSurvey)
            {
                f.FilterIndex = 2;
            }
            else
            {
                f.FilterIndex = 1;
            }

            f.InitialDirectory = DocumentFolder;

            // Set the DocumentFolder to FolderName and save the file.
            if (f.ShowDialog() == DialogResult.OK)
            {
                DocumentFolder = f.FileName;
                Save(survey, f.FileName, compress);
            }
        }

		/// <summary>
		/// Given a survey, saves it to the specified path and with the specified options.
		/// </summary>
		static public bool Save(Survey survey, string path, bool compress)
		{
			//ensure that any manual entries are reflected in the table for visual presentation
			foreach (DriveProblemBase dpb in survey.DriveList)
			{
				// Applies the same service-factor reset as ReadSurvey, so saved files hold 0 for
				// any non-negative manual value.
				if (dpb.LowSpd_SF.ManualSF >= 0)
				{
					dpb.LowSpd_SF.ManualSF = 0;
					dpb.LowSpd_SF.TableSF = 0;
				}
			}

			if (path.Length > 0)
			{                
                // FileMode.Create truncates an existing file, so its previous contents are lost
                // even if saving then fails.
                using (FileStream writer = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					// If we have a bogus path, don't set the survey's location to it
					survey.Name = System.IO.Path.GetFileNameWithoutExtension(path);

					if (compress)
					{
                        // The compressing stream must be closed before the file stream so the last
                        // compressed block is flushed to disk.
                        Stream compressedStream = CompressStream(writer);
						survey.Save(compressedStream);
						compressedStream.Close();
					}
					else
					{
						survey.Save(writer);
					}
					writer.Close();

					// Set the survey's fields
                    survey.FileName = path;
					// Modified is cleared only after the write completes; a failure throws out
					// before FileName and the flag change.
					survey.Modified = false;
                }

				return true;
			}

			// something bad happened
			return false;
		}

		/// <summary>
		/// Given a stream, returns a compressed stream.
		/// </summary>
		static public Stream CompressStream(Stream src)
		{
			Stream ret = null;
			try 
			{
				// leaveOpen is false, so closing the returned stream also closes src; on failure
				// null is returned and the caller gets no exception.
				ret = new System.IO.Compression.DeflateStream(src, System.IO.Compression.CompressionMode.Compress, false);
			}
			catch
			{
			}
			return ret;
		}

		/// <summary>
		/// Given a stream, returns an uncompressed stream
		/// </summary>
		static public Stream DecompressStream(Stream src)
		{
			Stream ret = null;
			try
			{
				// Same ownership rule as CompressStream: closing the result closes src, and null
				// signals failure.
				ret = new System.IO.Compression.DeflateStream(src, System.IO.Compression.CompressionMode.Decompress, false);
			}
			catch
			{
			}
			return ret;
		}

        /// <summary>
        /// Methodized - this is used by a number of areas in the DDFile and File Managers
        /// to determine if the path passed in exists.  If it doesn't the system path will
        /// be crawled until the first valid folder is found and let error handling from
        /// there work its magic.
        /// </summary>
        static public void CreateDocFolder()
        {
            string documentFolder = string.Empty;
            try
            {
                documentFolder = Midelor.DF.Files.FileManager.DocumentFolder;
                //so if the Document Folder does not exist....
                //SECEA-1316; Added for Windows 7 logging support to pro
                if (System.IO.Directory.Exists(documentFolder) == false)
                {
                    // try to create it
                    System.Diagnostics.Trace.WriteLine("DF Desktop Folder doesn't exist, trying to create it.");
                    Midelor.Shared.Logging.Log("DF Desktop Folder doesn't exist, trying to create it.", false);
                    System.IO.Directory.CreateDirectory(documentFolder);
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("DF Desktop Folder already exists.");
                    Midelor.Shared.Logging.Log("DF Desktop Folder already exists.", false);
                }
            }
            catch (Exception f)
            {
                //need to get out of here
                string loopErrorMessage = "Failed to create Drive Finder folder " + documentFolder + ".  Unable to gather system folder structure properly.  Please contact support.";
                FormTools.ShowError(f, loopErrorMessage, Midelor.Shared.SharedResources.Error, false);
                bool loopLastCha = false;
                // Walks up the parent folders until an existing one is found, logging each step;
                // GetParent of a root returns null, which ends the walk at that root.
                while (loopLastCha == false)
                {
                    loopLastCha = System.IO.Directory.Exists(documentFolder);
                    System.Diagnostics.Trace.WriteLine("  " + documentFolder + (loopLastCha ? " exists = True" : " exists = False"));
                    Midelor.Shared.Logging.Log("  " + documentFolder + (loopLastCha ? " exists = True" : " exists = False"), false);
                    System.IO.DirectoryInfo parentFolder = System.IO.Directory.GetParent(documentFolder);
                    if (parentFolder == null)
                        break;
                    documentFolder = parentFolder.FullName;
                }
            }
        }

        /// <summary>
        /// Gets the default save folder (this is passed in via branding and 
        /// puts the workbook in the correct place for an OEM install, if branding
        /// does not exist it is set to the product name.
        /// </summary>
        static public string DocumentFolder
        {
			get
			{
                // An OEM branding product name takes priority; an empty or missing name falls back
                // to the application name.
                string product = (OemBrandingResources.BrandingFileExists == true ? OemBrandingResources.GetString("BRAND_PRODUCT_NAME") : string.Empty);
                if (product == string.Empty)
                    product = Application.ProductName;

                string defaultPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), product);
                // Until a folder is chosen, the default is a product-named folder under the user's
                // documents, whether or not it exists.
                if (myDesktopFolder.Length == 0)
                    return defaultPath;

                return myDesktopFolder;
			}
            set
            {
                // Only the directory part of the value is kept, and only when that directory
                // exists; other values are ignored.
                string desktopFolder = System.IO.Path.GetDirectoryName(value);
                if (System.IO.Directory.Exists(desktopFolder))
                    myDesktopFolder = desktopFolder;
            }
		}

        /// <summary>
        /// Returns the list of storage cards
        /// </summary>
        static public string[] GetStorageCardNames()
        {
            FileAttributes searchFor = FileAttributes.Directory | FileAttributes.Temporary;

            ArrayList retval = new ArrayList();

            // Lists top-level folders of the current drive root.
            DirectoryInfo diActual = new DirectoryInfo("\\");
            foreach (DirectoryInfo thisDI in diActual.GetDirectories())
            {
                // Only folders carrying both Directory and Temporary attributes count as storage
                // cards.
                if ((thisDI.Attributes & searchFor) == searchFor)
                {
                    retval.Add(thisDI.Name);
                }
            }
            return (string[])retval.ToArray(typeof(string));
        }
		#endregion
	}
}
