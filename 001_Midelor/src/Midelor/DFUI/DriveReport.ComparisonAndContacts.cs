/*
 * Builds two printable sections of the drive report and a small line-geometry helper.
 * sectionDrivewithVP lays out a two-column table comparing drive solutions 1 and 2, where each row
 * is a right-aligned label plus a centered "first / second" value. It returns an empty section
 * when either solution is missing. sectionContacts places the customer contact block and the
 * current user's block side by side from the same starting row, then prints the application name
 * and, when it adds information, the file name below the taller block, and stores the finished
 * height in contactsHeight. Both sections track a running y offset that grows by stdRowHeight for
 * every printed row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;

using Midelor.Shared;
using Midelor.WinControls;
using Midelor.WWDFService;

namespace Midelor.DFUI
{
	internal partial class DriveReport : ReportBase
	{
		#region sectionDrivewithVP()
		/// <summary>
		/// Column 0 holds the row labels and column 1 the paired values; every value row puts
		/// solution 1 first and solution 2 second.
		/// </summary>
		private ReportSection sectionDrivewithVP()
		{
			ReportSection section = new ReportSection();

			string strPD;
                        
            int y = 5;

			int[] colWidths = { 90, 130 };
			int[] interColWidths = { 5, 5 };
			int[] colStarts = new int[colWidths.Length];

            // The table is positioned relative to the right side of the usable page: its first
            // column starts drivePriceWidth + 35 left of usablePageSize.Width.
            colStarts[0] = (usablePageSize.Width - drivePriceWidth - 35);//leave space for prices

			for (int i = 1; i < colWidths.Length; i++)
			{
				// Each start is the previous start plus the previous width and gap, so with 90 and
				// 5, colStarts[1] = colStarts[0] + 95.
				colStarts[i] = colStarts[i - 1] + colWidths[i - 1] + interColWidths[i - 1];
			}

			DSProblemSolution.DriveSolutionsRow solution1 = FindSolutionBySolutionNumber(1);
			DSProblemSolution.DriveSolutionsRow solution2 = FindSolutionBySolutionNumber(2);
			// Both solutions are needed for every row, so a missing one yields a fresh empty
			// section rather than a partial table.
			if (Util.IsNull(solution1) || Util.IsNull(solution2))
				return (new ReportSection());

			//column headings
			section.AddPrintObject(
				new ObjectText(SharedResources.VariablePitchInfo, 0, 0, colWidths[0] + colWidths[1] + interColWidths[1], stdRowHeight, fntHead2, TextColor, sfCenter)
				, colStarts[0]
				, y);
			// The heading is 90 + 130 + 5 = 225 wide, spanning both columns and the gap between
			// them; advancing two rows leaves a blank row under it.
			y += stdRowHeight * 2;

			section.AddPrintObject( //column titled "Min/Max Values"
				new ObjectText(SharedResources.MinMax, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter)
				, colStarts[1]
				, y);
			y += stdRowHeight;
									
			//pitch diameters
			section.AddPrintObject(new ObjectText(
				SharedResources.PitchDiameter
				, 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);            
			// When bDrUsingVP is set, the pitch diameters come from the dDRpdia fields, otherwise
			// from dDNpdia.
			if (dpProblem.bDrUsingVP)
			{      
				strPD = Units.FormatPitchDiameter(solution1.dDRpdia) + " / " + Units.FormatPitchDiameter(solution2.dDRpdia);                
			}
			else
			{
				strPD = Units.FormatPitchDiameter(solution1.dDNpdia) + " / " + Units.FormatPitchDiameter(solution2.dDNpdia);               

			}
                       
			section.AddPrintObject(ObjectTextNoClip(
				strPD
				, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter), colStarts[1], y);
			y += stdRowHeight;                       

			//drive RPM
			section.AddPrintObject(new ObjectText(
				SharedResources.RPMPlusColon
				, 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);
			string strRPM = strFromDbl(solution1.dDNRPM,1) + " / " + strFromDbl(solution2.dDNRPM,1);
			section.AddPrintObject(ObjectTextNoClip(strRPM, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter), colStarts[1], y);
			y += stdRowHeight;

			//rated power
			section.AddPrintObject(new ObjectText(
				SharedResources.RatedPower
				, 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);
			// Both ratings are formatted at the same rpm, the larger of DriverRPM and solution 2's
			// dDNRPM; for example, 1750 and 1800 give 1800 for both.
			double maxrpm = dpProblem.DriverRPM;
			if (dpProblem.DriverRPM < solution2.dDNRPM)
				maxrpm = solution2.dDNRPM;
			string strRating = Units.FormatRatedPower(solution1.dActualHP,maxrpm) + " / " + Units.FormatRatedPower(solution2.dActualHP,maxrpm);
			section.AddPrintObject(ObjectTextNoClip(strRating, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter), colStarts[1], y);
			y += stdRowHeight;					

			//strand count
			section.AddPrintObject(new ObjectText(
				SharedResources.NoRibsStrds
				, 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);
			string strStrands = solution1.iNumberOfStrands.ToString() + " / " + solution2.iNumberOfStrands.ToString();
			section.AddPrintObject(ObjectTextNoClip(strStrands, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter), colStarts[1], y);
			y += stdRowHeight;           

            //center distance
            string strCenterDist = SharedResources.CenterDist; //"Actual C to C:";
            strCenterDist += ":";
            section.AddPrintObject(new ObjectText(strCenterDist
                    , 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);
            // strStrands is reused here as a scratch string for the center-distance pair and the
            // adjustment range.
            strStrands = Units.FormatCD(solution1.dActualCenterDistance) + " / " + Units.FormatCD(solution2.dActualCenterDistance);
            section.AddPrintObject(ObjectTextNoClip(strStrands, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter), colStarts[1], y);
            y += stdRowHeight;

        
			//adjustment
			section.AddPrintObject(new ObjectText( //adjustment
				SharedResources.DriveInput_labelMinMaxCD
				, 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight)
				, colStarts[0], y);      
			// This row is a single range from solution 2's take-up center distance to solution 1's
			// install center distance, joined by a dash instead of a slash.
			strStrands = Units.FormatCD(solution2.dTakeUpCenterDistance) + " - " + Units.FormatCD(solution1.dInstallCenterDistance);
			section.AddPrintObject(ObjectTextNoClip(strStrands, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfCenter), colStarts[1], y);
			y += stdRowHeight;

			return section;
		}
		#endregion
               
        #region  Line Between Texts
        private ObjectLine lineBetweenTexts(ObjectText t1, ObjectText t2)
        {
            float x1 = t1.X;
            // y1 is t1's top plus half its font height, truncated to an int, which is the vertical
            // middle of t1's first text line.
            float y1 = t1.Y + (int)(t1.TextFont.GetHeight() / 2.0f); ;
            float x2 = t2.X + t2.Width;
            // Despite its name, y2 holds an x coordinate: t1.X plus the measured width of t1's
            // text, which is where that text ends.
            float y2 = x1 + (int)(document.MeasureString(t1.Text, t1.TextFont)).Width;
            // x2 is moved left from t2's right edge by t2's text width, which is where t2's text
            // starts when it is right-aligned.
            x2 -= (int)(document.MeasureString(t2.Text, t2.TextFont)).Width;
            // The same y1 is used for both ends, giving a horizontal segment drawn with penDotted
            // across the gap between the two texts.
            return new ObjectLine(y2, y1, x2, y1, penDotted);
        }
        #endregion          

        #region sectionContacts()
        /// <summary>
        /// Creates a Section for contacts info
        /// </summary>
        /// <returns></returns>
        private ReportSection sectionContacts()
        {
            
            ReportSection section = new ReportSection();
            int y = 0, y2 = 0;

            // The four columns are label, value, label, value. At paperScaleFactor 1 they are 130,
            // 260, 100 and 260 wide.
            int[] colWidths = new int[]{(int)(paperScaleFactor * 130),
					                    (int)(paperScaleFactor * 260),//middle gap is used for "Application" and "File"
					                    (int)(paperScaleFactor *100),
					                    (int)(paperScaleFactor * 260)};
            int[] interColWidths = new int[] { (int)5, (int)5, (int)5 };


            int[] colStarts = new int[colWidths.Length];

            // At scale 1 the starts are Left+30, Left+165, Left+430 and Left+535, each the
            // previous start plus its width and a 5 gap.
            colStarts[0] = pageMargins.Left + (int)(paperScaleFactor * 30);
            for (int i = 1; i < colWidths.Length; i++)
            {
                colStarts[i] = colStarts[i - 1] + colWidths[i - 1] + interColWidths[i - 1];              
            }

            string label = SharedResources.SectionTitle_Contacts;
            int contWidth = 0;
            Contact custom = driveSurvey.ContactInfo;
            y = 5;
            // The customer block and the provider block both start at y = 5 and grow
            // independently.
            section.AddPrintObject(ObjectTextNoClip(SharedResources.DesignedFor, 0, 0, colWidths[0], stdRowHeight, fntLargeBoldContent, TextColor, sfRight), colStarts[0], y);
            // Without a customer contact, only the label prints and y2 stays 0, so the provider
            // block alone sets the height.
            if (Util.IsNotNull(custom))
            {
                section.AddPrintObject(ObjectTextNoClip(custom.FirstName + " " + custom.LastName, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[1], y);
                y += stdRowHeight;
                // Optional lines print only when their trimmed text is non-empty, so blank fields
                // leave no empty rows.
                if (custom.Company.Trim().Length > 0)
                {
                    section.AddPrintObject(ObjectTextNoClip(custom.Company, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[1], y);
                    y += stdRowHeight;
                }
                if (custom.DisplayEmailAddress.Trim().Length > 0)
                {
                    section.AddPrintObject(ObjectTextNoClip(custom.DisplayEmailAddress, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[1], y);
                    y += stdRowHeight;
                }
                if (custom.PhoneNum.Trim().Length > 0)
                {
                    section.AddPrintObject(ObjectTextNoClip(custom.PhoneNum + " " + SharedResources.Phone, 0, 0, colWidths[1], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[1], y);
                    y += stdRowHeight;
                }
                // y2 keeps the bottom of the customer block before y is reset for the provider
                // block.
                y2 = y;
            }
            // The provider block uses custom.ToString() for its name line instead of joining
            // FirstName and LastName.
            custom = Program.CurrentUser.ContactInfo;
            y = 5;
            section.AddPrintObject(ObjectTextNoClip(SharedResources.ProvidedBy, 0, 0, colWidths[2], stdRowHeight, fntLargeBoldContent, TextColor, sfRight), colStarts[2], y);
            section.AddPrintObject(ObjectTextNoClip(custom.ToString(), 0, 0, colWidths[3], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[3], y);
            y += stdRowHeight;
            if (custom.Company.Trim().Length > 0)
            {
                section.AddPrintObject(ObjectTextNoClip(custom.Company, 0, 0, colWidths[3], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[3], y);
                y += stdRowHeight;
            }
            if (custom.DisplayEmailAddress.Trim().Length > 0)
            {
                section.AddPrintObject(ObjectTextNoClip(custom.DisplayEmailAddress, 0, 0, colWidths[3], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[3], y);
                y += stdRowHeight;
            }
            if (custom.PhoneNum.Trim().Length > 0)
            {
                section.AddPrintObject(ObjectTextNoClip(custom.PhoneNum + " " + SharedResources.Phone, 0, 0, colWidths[3], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[3], y);
                y += stdRowHeight;
            }
            // Rows below continue under the taller block; for example, if the customer block ends
            // at row 4 and the provider block at row 2, y takes the customer value.
            y = System.Math.Max(y2, y);
            
            string drvID = dpProblem.DriveID;
            if (Util.IsNotNull(dsSolutions))
            {
                // With several drive problems, the label is "problemID / description" of the entry
                // at driveSurvey.CurrentDrive.
                if (dsSolutions.DriveProblems.Count > 1)
                {
                    drvID = dsSolutions.DriveProblems[driveSurvey.CurrentDrive].sProblemID + " / "
                        + dsSolutions.DriveProblems[driveSurvey.CurrentDrive].sDescription;
                }
                else
                {
                    drvID = dpProblem.DriveID;
                    // With a single problem, an empty or null DriveID becomes Unspecified and the
                    // literal "Design #1" becomes defaultApplicationTitle. When dsSolutions is
                    // null, DriveID is used unchanged.
                    if (Util.IsNull(drvID) || drvID.Length == 0)
                        drvID = SharedResources.Unspecified;
                    else if (drvID.CompareTo("Design #1") == 0)
                        drvID = SharedResources.defaultApplicationTitle;
                }
            }
            if (drvID.Length > colWidths[1] + colWidths[2] + colWidths[3]) drvID.Remove(colWidths[1] + colWidths[2] + colWidths[3]);
            section.AddPrintObject(ObjectTextNoClip(SharedResources.Application + ":", 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);
            // The value spans the widths of columns 1 to 3 (620 at scale 1), which does not
            // include the gaps between them.
            section.AddPrintObject(ObjectTextNoClip(drvID, 0, 0, colWidths[1] + colWidths[2] + colWidths[3], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), colStarts[1], y);
            y += stdRowHeight;
            // The file row is added only when the survey name is non-empty and not already
            // contained in the application text.
            if (!drvID.Contains(driveSurvey.Name) && driveSurvey.Name != "")
            {
                string fle = driveSurvey.Name;
                if (fle.Length > colWidths[1] + colWidths[2] + colWidths[3]) fle.Remove(colWidths[1] + colWidths[2] + colWidths[3]);
                section.AddPrintObject(ObjectTextNoClip(SharedResources.File + ":", 0, 0, colWidths[0], stdRowHeight, fntContent, TextColor, sfRight), colStarts[0], y);
                section.AddPrintObject(ObjectTextNoClip(fle, 0, 0, colWidths[1] + colWidths[2] + colWidths[3], stdRowHeight, fntContent, TextColor, sfLeft), colStarts[1], y);
                y += stdRowHeight;
            }
            // contWidth is still 0 here, so the stored height is the final y plus 5 of bottom
            // padding.
            contactsHeight = System.Math.Max(contWidth, y + 5);

            return section;
            
        }
        #endregion
        
    }
}
