/*
 * Computes catalog results for one drive solution: a noise estimate for synchronous drives, rows
 * for the belt, bushing, pulley and catalog-header tables, and a search that picks a catalog
 * pulley and bushing for the driver or driven side. CalculateNoise reads the solution's pulley
 * sizes, the driver speed and power, and the product line's engineering constants, and writes
 * noise, frequency and quality back to the solution row. Each Fill method builds one typed row
 * from a catalog record, with solution values where needed, and adds it to its DataTable.
 * FillCatalogTable also skips duplicate products and numbers special-order entries.
 * FindCatalogPulley filters a pulley line by size, bushing, material and shaft, returns its picks
 * through ref parameters, and stores the chosen bushing's symbolic name on the product line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;
using HPConst = Midelor.DataMgmt.Catalog.HPConst;
using GenConst = Midelor.DataMgmt.Catalog.GenConst;
using HpCatalog = Midelor.DataMgmt.Catalog;

namespace Midelor.WWDFService
{
  internal partial class Equations
  {
    //
    // CALCULATE NOISE
    // 
    private bool CalculateNoise(DSProblemSolution.DriveProblemsRow drProblem, 
                                                HpCatalog.DFProductLine dfpl,
                                                DSProblemSolution.DriveSolutionsRow drSoln)
    {
      // Whole-number size of the smaller pulley. For synchronous lines FindCatalogPulley compares
      // the solution size with tooth counts, so here it acts as a tooth count.
      int ismallerpulley;
      double dbeltspeed, dbeltpitch, dn, fn, f0, f1, f2, hn, ln, nn;
      double dfrequency;
      double dT, dL;
      const double dModN_T = 6.755;
      double L;

      // Non-synchronous lines and the "NE" equation get zero noise values. Every path in this
      // method returns true, so the result never signals a failure.
      if ((dfpl.IsSynch() == false) || (dfpl.BeltEngFile.EngData.Constants[StrConst.P_NoiseEq] == "NE"))
      {
        //This is not a synchronous belt drive or the noise equation is NONE, 
        //initialize noise numbers and return
        drSoln.dNoise = 0.0;
        drSoln.dNoiseFrequency = 0.0;
        drSoln.dNoiseQuality = 0.0;

        return true;
      }

      // Equal sizes take the driver branch, so the driver speed is used unchanged.
      if (drSoln.dDRsize <= drSoln.dDNsize)
      {
        ismallerpulley = (int)Math.Floor(drSoln.dDRsize);
        dn = drProblem.dDRRPM;
      }//the driver is the smaller pulley
      else
      {
        ismallerpulley = (int)Math.Floor(drSoln.dDNsize);
        // L is the speed ratio of the two pulleys. Example: a 60-tooth driver, a 30-tooth driven
        // and 1750 rpm give L = 2, so the smaller pulley turns at 3500 rpm.
        L = drSoln.dDRsize / drSoln.dDNsize;
        dn = drProblem.dDRRPM * L;
      }//the driven is the smaller pulley, find its rpm

      // Belt width and belt pitch are converted from inches to millimetres.
      dT = drSoln.dBeltWidth * 25.4;
      dL = dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] * 25.4;
      // Teeth times pitch in mm is the belt travel per revolution. Times rpm, divided by 1000 and
      // 60, it gives metres per second. Example: 30 teeth, 8 mm pitch and 1750 rpm give 7 m/s.
      dbeltspeed = ((ismallerpulley * dL) * dn) / 1000 / 60;
      // Power in watts (745.7 W per hp) divided by belt speed in m/s is the effective belt pull in
      // newtons, not a frequency. Example: 10 hp at 7 m/s gives about 1065 N. Both equations use
      // it below.
      dfrequency = (745.7 * drProblem.dDRHP) / dbeltspeed;//This is pull for mapper

      switch (dfpl.BeltEngFile.EngData.Constants[StrConst.P_NoiseEq])
      {
        // In class D, fn scales with the 3.5 power of speed below 1000 rpm and is 1 from there up.
        // Example: 500 rpm gives 0.5^3.5 ≈ 0.088.
        case "ND": //Class D

          if ((dn / 1000) < 1)
            fn = Math.Pow((dn / 1000.0), 3.5);
          else
            fn = 1.0;

          // hn sums a pitch term, a square-root width term, half the belt pull and the H constant.
          // The speed-dependent part added next is divided by the N1 constant.
          hn = (0.839 * dL) + (0.0807 * Math.Pow(dT, 0.5)) + (0.003147 * dfrequency / 2) +
                           (2.45 * dfpl.BeltEngFile.EngData.Constants[GenConst.P_H_Noise]);
          hn += (fn * dn) / dfpl.BeltEngFile.EngData.Constants[GenConst.P_N1_Noise] *
                           (dModN_T + 0.0007486 * dfrequency / 2 + 0.0634 * (double)ismallerpulley -
                           1.733 * dfpl.BeltEngFile.EngData.Constants[GenConst.P_H_Noise]);

          // The rise with speed uses the natural log of the rpm, scaled by fn, on top of a 53.48
          // base.
          ln = 53.48 + hn * (1.0 - Math.Exp(-1.0 * fn * Math.Log(dn)));

          // The amount subtracted from the limited level below depends on which equation branch
          // ran.
          dbeltpitch = 6.5;

          break; //End of Noise Equation ND

        default:

          // "NB" keeps fn at 1 at every speed. The other equations use a square law below 1000
          // rpm. Example: 500 rpm gives 0.25.
          if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_NoiseEq] == "NB")
            fn = 1.0;
          else if ((dn / 1000) < 1)
            fn = Math.Pow((dn / 1000), 2.0);
          else
            fn = 1.0;

          // Unlike class D, width enters linearly and the belt pull is scaled by the N1 and N2
          // constants. The 0.839 pitch term moves into the ln line.
          hn = (0.0807 * dT) + (dfrequency * dfpl.BeltEngFile.EngData.Constants[GenConst.P_N1_Noise]) +
                           (2.45 * dfpl.BeltEngFile.EngData.Constants[GenConst.P_H_Noise]);
          hn += (dn / 1000) * fn * (dModN_T + dfrequency * dfpl.BeltEngFile.EngData.Constants[GenConst.P_N2_Noise] +
                           0.0634 * ismallerpulley - 1.733 * dfpl.BeltEngFile.EngData.Constants[GenConst.P_H_Noise]);

          // The speed factor uses dn/300. Example: 1500 rpm with fn = 1 gives 1 − e^−5 ≈ 0.993, so
          // ln is close to 53.48 plus the full term.
          ln = 53.48 + (0.839 * dL + hn) * (1.0 - Math.Exp(-1.0 * fn * dn / 300));

          dbeltpitch = 9.5;

          break; //End of the other Noise Equations

      }//END NOISE EQUATION SWITCH

      // Soft limit. A level at or below 110 passes through unchanged (f0 = 0 gives f1 = ln). Above
      // 110, f1 bends toward 117. Example: ln = 120 gives f0 = 10 and f1 = 117 + 3·e^−1 ≈ 118.10.
      f0 = ln - 110.0;
      if (f0 < 0.0)
        f0 = 0.0;

      f1 = 117 + (ln - 117) * Math.Exp(-1.0 * f0 / 10.0);
      f2 = f1 - dbeltpitch;

      // Teeth passing per second on the smaller pulley. Example: 1750 rpm × 30 teeth / 60 = 875.
      nn = (dn * ismallerpulley) / 60;

      drSoln.dNoise = f2;
      drSoln.dNoiseFrequency = nn;
      // Quality adds one unit per 2000 of that frequency. Example: 875 adds 0.4375 to the noise.
      drSoln.dNoiseQuality = f2 + (nn / 2000);

      return true;

    }//END NOISE CALCULATION


    //
    //FILL BELT GRID
    //
    private bool FillBeltTable(HpCatalog.BELT_TYPE pbt, DSProblemSolution.BeltsTableDataTable dt)
    {
      DSProblemSolution.BeltsTableRow bltrow;

      // Adds one row per call with no duplicate check, and always returns true.
      bltrow = dt.NewBeltsTableRow();

      bltrow.sProductNumber = pbt.CatHdr.Product_Number;
      bltrow.dLength = pbt.Length;
      bltrow.dTopWidth = pbt.Top_Width;
      bltrow.dDepth = pbt.Depth;
      bltrow.iNumberOfStrands = pbt.Number_Of_Strands;

      dt.AddBeltsTableRow(bltrow);

      return true;

    }

    //
    // FILL BUSHING GRID
    //
    private bool FillBushingTable(HpCatalog.BUSHING_TYPE pbt, double bushtorque,
                                   DSProblemSolution.BushingsTableDataTable dt)
    {
      DSProblemSolution.BushingsTableRow bushrow;

      bushrow = dt.NewBushingsTableRow();

      bushrow.sProductNumber = pbt.CatHdr.Product_Number;
      bushrow.dBore = pbt.Bore;
      // Rated torque comes from the caller, not from the bushing record. FindCatalogPulley
      // supplies such a value through pbushingtorque.
      bushrow.dRatedTorque = bushtorque;
      bushrow.dDDimension = pbt.D_Dimension;
      bushrow.dLDimension = pbt.L_Dimension;
      bushrow.sKeywayType = pbt.Keyway_Type;
      bushrow.dBoltTorque = pbt.BoltTorque;

      dt.AddBushingsTableRow(bushrow);

      return true;
    }

    //
    //FILL PULLEY GRID
    //
    private bool FillPulleyTable(HpCatalog.PULLEY_TYPE ppt, DSProblemSolution.PulleysTableDataTable dt,
                                    DSProblemSolution.DriveSolutionsRow drSoln, bool bisDr, int ipulleycat)
    {

      DSProblemSolution.PulleysTableRow pultrow;
      pultrow = dt.NewPulleysTableRow();

      pultrow.sProductNumber = ppt.CatHdr.Product_Number;
      // Defaults for fixed-pitch pulleys. The variable-pitch branch overwrites them.
      pultrow.bIsVariablePitch = false;
      pultrow.dMaxPitchDiameter = 0.0;

      //Var pitch
      if (ipulleycat > 0)
      {
        // A positive ipulleycat is treated as variable pitch. Datum and pitch diameters come from
        // the catalog record, and the outside diameter comes from the solution side chosen by
        // bisDr.
        pultrow.dDatumDiameter = ppt.Datum_Diameter;
        pultrow.dPitchDiameter = ppt.Pitch_Diameter;
        pultrow.bIsVariablePitch = true;
        pultrow.dMaxPitchDiameter = ppt.Max_Pitch_Diameter;
        if (bisDr)
        {
          pultrow.dOutsideDiameter = drSoln.dDRodia;
        }
        else
        {
          pultrow.dOutsideDiameter = drSoln.dDNodia;
        }

      }
      //fixed pitch
      else if (bisDr)
      {
        // Fixed pitch uses all three diameters from the solution for the chosen side. The catalog
        // record's diameters are ignored.
        pultrow.dDatumDiameter = drSoln.dDRddia;
        pultrow.dPitchDiameter = drSoln.dDRpdia;
        pultrow.dOutsideDiameter = drSoln.dDRodia;
      }
      else
      {
        pultrow.dDatumDiameter = drSoln.dDNddia;
        pultrow.dPitchDiameter = drSoln.dDNpdia;
        pultrow.dOutsideDiameter = drSoln.dDNodia;
      }

      pultrow.dGreyRPM = ppt.GreyRPM;
      pultrow.dFlangeDiameter = ppt.Flange_Diameter;
      pultrow.dMinBore = ppt.Minimum_Bore;
      pultrow.dMaxBore = ppt.Maximum_Bore;
      pultrow.dFDimension = ppt.F_Dimension;
      pultrow.dLDimension = ppt.L_Dimension;
      pultrow.dMaxTopWidth = ppt.Max_Top_Width;
      pultrow.dWidth = ppt.Width;
      pultrow.dCenterOfLoad = ppt.Center_Of_Load;
      pultrow.dWR2 = ppt.WR2;
      pultrow.dDepth = ppt.Depth;
      // The same catalog count fills both teeth and grooves, cast to int.
      pultrow.iNumberofTeeth = (int)ppt.Number_Of_Teeth_Or_Grooves;
      pultrow.iNumberOfGrooves = (int)ppt.Number_Of_Teeth_Or_Grooves;
      // Any "Y" anywhere in the flag string counts as flanged.
      pultrow.bFlanged = (ppt.Flanged.Contains("Y") ? true : false);
      pultrow.sBushingProductLine = ppt.Bushing_Product_Line;
      pultrow.sBushingCrossSection = ppt.Bushing_XSect;

      dt.AddPulleysTableRow(pultrow);

      return true;

    }

    //
    //FILL CATALOG GRID
    //
    private bool FillCatalogTable(HpCatalog.Symbolic_Name_Type snt,
                                   HpCatalog.Catalog_Header ch,
                                   DSProblemSolution.CatalogHeaderDataTable dt,
                                   double mult, bool bismetric )
    {

      int i = 0;
      string curpart = ch.Part_Number;
      string curxsect = snt.XSect;
      string curfamily = snt.Product_Line;

      DSProblemSolution.CatalogHeaderRow cathrow;

      // Returns false without adding a row when the product is already in the table.
      foreach (DSProblemSolution.CatalogHeaderRow row in dt)
      {
        if (ch.Product_Number == "Special Order")
        {
          // Only rows whose product number contains "Special Order" are compared. They must match
          // cross section, part number and product line.
          if (row.sProductNumber.Contains("Special Order") == true)
          {
            if ((row.sCrossSection == curxsect) && (row.sPartNumber == curpart) &&
                (row.sProductLine == curfamily))
            {
              // The matching row's numbered name is written into ch.Product_Number, so ch carries
              // the existing name instead of the generic one.
              ch.Product_Number = row.sProductNumber;
              return false;
            }
            // When no row matches, i ends as the count of special-order rows in the table.
            i++;// increment special number count
          }

        }
        else if (row.sProductNumber == ch.Product_Number)
        {
          return false;
        }
      }

      if (ch.Product_Number == "Special Order")
      {
        // Example: with "Special Order 0" and "Special Order 1" present, a new special becomes
        // "Special Order 2".
        ch.Product_Number = "Special Order " + i.ToString();
      }

      cathrow = dt.NewCatalogHeaderRow();

      cathrow.sProductNumber = ch.Product_Number;
      cathrow.sPartNumber = curpart;
      cathrow.sProductLine = curfamily;
      cathrow.sCrossSection = curxsect;

      cathrow.sProductMarket = snt.Product_Market;
      cathrow.dTotalWeight = ch.Total_Weight;
      cathrow.dShippingWeight = ch.Shipping_Weight;
      // Only the list price is scaled by mult. The OEM price is copied as is.
      cathrow.dListPrice = ch.List_Price * mult;
      cathrow.dOEMPrice = ch.OEM_Price;
      cathrow.sOEMProductNumber = ch.OEM_ProductNumber;
      cathrow.sApplication = ch.Application;
      cathrow.sMaterial = ch.Material;
      // Type "L" is stored as "B". Every other type is kept.
      if (snt.Type == "L")
      {
        cathrow.sType = "B";
      }
      else
      {
        cathrow.sType = snt.Type;
      }

      cathrow.bIsMetric = bismetric;
      cathrow.bIsBoldPart = ch.BoldThisPart;
      cathrow.sICCodes = ch.ICCodes;

      dt.AddCatalogHeaderRow(cathrow);

      return true;
    }

    //
    //FIND CATALOG PULLEY
    //
    private bool FindCatalogPulley(DSProblemSolution.DriveProblemsRow drProblem,
                                    DFProductLine dfpl,
                                    DSProblemSolution.DriveSolutionsRow drSoln,
                                    List<PLBushing> pBA,
                                    ref double pbushingtorque,
                                    ref PULLEY_TYPE ppt,
                                    ref BUSHING_TYPE pbt,
                                    string reqbushtype,
                                    bool bisDR)
    {
      double dbsize, srchsize;//the belt size and min or max shaft size 
      int pulcatblt = 0;
      bool pulfound = false;
      BUSHING_TYPE bt;
      bool foundbush = false;
      bool firstbushfound = false;
      double labelmax, labelmin;
      bool bytLLC = false;
      // Stays true only while no pulley passes the size test. In that case the method returns true
      // even though no pulley was found.
      bool isstockritem = true;

       //reset the output parameters to an empty state
      ppt = new PULLEY_TYPE() ;
      // Outputs are replaced with empty records first, so every early return leaves them empty.
      pbt = new BUSHING_TYPE() ;

      // Either flag enables the hub rules in the pulley loop (allowswitchablehubs /
      // allowstandardonly).
      if (Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_LARGE_LOCKING_CLAMPING) ||
          Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_VERSA_JOIN_QD))
          bytLLC = true;
      
      if (bisDR)
      {
        //Driver pulley
        dbsize = drSoln.dDRsize;//min driver shaft size
        srchsize = drProblem.dDRShaftSize;
        pulcatblt = myiDrCatNumber;
        // Hi-Power or Tri-Power A/B driver pulleys on standard lines return true with empty
        // outputs and no search. The adjustable-pitch flag exempts the driver side.
        if (dfpl.IsSynch() == false && dfpl.IsEuropean() == false &&
            dfpl.PulleyLines[pulcatblt].IsVBLightDuty == false &&
            dfpl.PulleyLines[pulcatblt].IsVariablePitch == false &&
            ((dfpl.PSNT.Product_Line.IndexOf("Hi-Power") > -1) || (dfpl.PSNT.Product_Line.IndexOf("Tri-Power") > -1)) &&
            ((dfpl.PSNT.XSect.IndexOf("A") > -1) || (dfpl.PSNT.XSect.IndexOf("B") > -1)) &&
            !Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_ADJUSTABLE_PITCH))
        {
          return true;//don't look for hpii & tp drive pulleys that don't have watertight or watertight/locking or watertight/steel flange
        }
      }
      else
      {
        //Driven pulley
        dbsize = drSoln.dDNsize;
        srchsize = drProblem.dDNShaftSize;
        pulcatblt = myiDnCatNumber;
        if (dfpl.IsSynch() == false && dfpl.IsEuropean() == false &&
            dfpl.PulleyLines[pulcatblt].IsVBLightDuty == false && dfpl.PulleyLines[pulcatblt].IsVariablePitch == false)
        {
          if ((dfpl.PSNT.Product_Line.IndexOf("Hi-Power") > -1) || (dfpl.PSNT.Product_Line.IndexOf("Tri-Power") > -1))
          {
            if ((dfpl.PSNT.XSect.IndexOf("A") > -1) || (dfpl.PSNT.XSect.IndexOf("B") > -1))
            {
              // On the driven side, the fixed-center flag exempts the same lines from the early
              // return.
              if (!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FIXED_CENTER))//fixed center
              {
                return true;//don't look for hpii & tp driven pulleys that don't have watertight or watertight/locking or watertight/steel flange
              }
            }
          }
        }
      }//END FIND CATALOG SMALL OR LARGE FIRST SEARCH

      // European lines match "TL" requests against the "EU-TL" bushing line.
      if ((dfpl.IsEuropean() == true) && (reqbushtype == "TL"))
      {
        reqbushtype = "EU-TL";
      }

      //BEGIN FIND PULLEY
      foreach (PULLEY_TYPE pulrec in dfpl.PulleyLines[pulcatblt].Pulleys)
      {
        //skip QD pulleys for GT2 belts at low driver speed
        if ((dfpl.PSNT.Product_Line.IndexOf("GT2") > -1) &&
               (pulrec.Bushing_Product_Line == "QD") &&
               (drProblem.dDRRPM < 826.5))
        {
          continue;
        }

        // Both speed checks share the 826.5 rpm driver cutoff. At that speed or above, the pulley
        // stays in the search.
        if ((pulrec.CatHdr.Application == "ACHE") &&
                (drProblem.dDRRPM < 826.5))
        {
          continue;
        }
        

        // Any part number containing both "5MGT" and "AL" is skipped.
        if (((pulrec.CatHdr.Part_Number.IndexOf("5MGT") > -1) &&
              (pulrec.CatHdr.Part_Number.IndexOf("AL") > -1)) )
        {
          continue;//don't use aluminum 5MGT pulleys
        }



        // A pulley is searched only when both values are false. Without the flags, only part
        // numbers not ending in "W" are searched. With them, parts ending in "W" are searched, and
        // so are others when the line index is not 0 or the pulley has 2 or fewer teeth or
        // grooves.
        var allowswitchablehubs = bytLLC &&
                                    (pulcatblt == 0) && (pulrec.Number_Of_Teeth_Or_Grooves > 2) &&
                                    (pulrec.CatHdr.Part_Number.Substring(pulrec.CatHdr.Part_Number.Length - 1, 1) != "W");
        var allowstandardonly =    !bytLLC &&
                                   (pulrec.CatHdr.Part_Number.Substring(pulrec.CatHdr.Part_Number.Length - 1, 1) == "W");

        if ( (allowswitchablehubs == false) && (allowstandardonly == false) )
        {

          var isOK = false;

          // Fixed pitch: a synchronous pulley needs exactly the solution's tooth count and a width
          // at least the belt width (0.0001 slack). A belt pulley needs at least as many grooves
          // as strands and a datum diameter within 0.002 of the solution size.
          if (dfpl.PulleyLines[pulcatblt].IsVariablePitch == false)
          {////CHECK SYNCH

            //check pitch diameter for synch (some synch like european don't have groove)
            //or check # of grooves for belts 

            if ((dfpl.IsSynch() == true && (int)pulrec.Number_Of_Teeth_Or_Grooves == (int)dbsize &&
                pulrec.Width + 0.0001 >= drSoln.dBeltWidth) ||
                (dfpl.IsSynch() == false && (int)pulrec.Number_Of_Teeth_Or_Grooves >= drSoln.iNumberOfStrands &&
                Util.NearEquals(pulrec.Datum_Diameter, dbsize, 0.0020)))
            {
              isOK = true;
            }
          }////END pitch diameter check for synch and belts
          else if ((dfpl.IsSynch() == false) && ((int)pulrec.Number_Of_Teeth_Or_Grooves >= drSoln.iNumberOfStrands)
            && ((pulrec.Pitch_Diameter <= dbsize) && (pulrec.Max_Pitch_Diameter >= dbsize)))
          {//INDUSTRIAL VBELT
            // A variable-pitch V-belt pulley fits when the solution size lies between its pitch
            // and maximum pitch diameters and it has enough grooves.
            isOK = true;
          }

          if (isOK)
          {
            // Once any pulley passes the size test, the final result depends on pulfound.
            isstockritem = false;
            // A "DC" request accepts any bushing line.
            if ((pulrec.Bushing_Product_Line == reqbushtype) || (reqbushtype == "DC"))
            {
              // Variable-pitch lines skip this filter. Otherwise each set flag limits the
              // material: watertight allows NP or SS, ferrous allows NP, stainless allows SS, and
              // flange-only requires a bushing line other than NOBUSH. With no material flag set,
              // only pulleys with an empty material pass.
              if ( (dfpl.PulleyLines[pulcatblt].IsVariablePitch == true) ||   //don't limit for variable pitch pulleys
                   ((!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_WATERTIGHT_OEM) || (pulrec.CatHdr.Material == "NP") ||
                     (pulrec.CatHdr.Material == "SS")) &&
                    (!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FERROUS) || (pulrec.CatHdr.Material == "NP")) &&
                    (!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_STAINLESS) || (pulrec.CatHdr.Material == "SS")) &&
                    (!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FLANGE_ONLY) || (pulrec.Bushing_Product_Line != "NOBUSH")) &&

                    (Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_WATERTIGHT_OEM) ||
                     Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FERROUS) ||
                     Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_STAINLESS) ||
                     (pulrec.CatHdr.Material == ""))))
              {
                // Bore limits default to the pulley's own limits. A bushed pulley takes the
                // catalog bore range of its bushing group, and the last matching group wins.
                labelmin = pulrec.Minimum_Bore;
                labelmax = pulrec.Maximum_Bore;

                if (pulrec.Bushing_Product_Line != "NOBUSH")
                {
                  foreach (PLBushing pbelt in pBA)
                  {
                    if (pbelt.BSNT.Product_Line == pulrec.Bushing_Product_Line &&
                        pbelt.BSNT.XSect == pulrec.Bushing_XSect)
                    {
                      labelmin = pbelt.BushingEngData.EngData[BushConst.P_CatalogMinBore];
                      labelmax = pbelt.BushingEngData.EngData[BushConst.P_CatalogMaxBore];
                    }
                  }
                }

                //the first pulley found is kept as default, later pulleys must take the shaft and the required bushing
                if (!pulfound || (!(labelmin > srchsize) && !(labelmax < srchsize)))
                {
                  // The first accepted pulley becomes the default, whatever the shaft or bushing.
                  // Later pulleys count only if the shaft lies within the bore range and their
                  // bushing line equals the request. Example: a 1.0 shaft fits a 0.5–1.4375 range.
                  if (!pulfound || (reqbushtype == pulrec.Bushing_Product_Line))
                  {
                    if (!pulfound)
                    {
                      ppt = pulrec.Clone();
                      ppt.Minimum_Bore = labelmin;
                      ppt.Maximum_Bore = labelmax;
                    }
                    pulfound = true;

                    //flags check: if pulley is adhe and we require adhe,use it; if not adhe and we require not adhe,use it
                    if (((Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_ADHE)) && (pulrec.CatHdr.Application ==
                                            "ACHE")) ||
                         ((!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_ADHE)) && (pulrec.CatHdr.Application !=
                           "ACHE")))
                    {
                      //grooves match
                      if (dfpl.IsSynch() == false)
                      {
                        // The ADHE flag requires an ACHE pulley, and its absence excludes one. A
                        // belt pulley ends the search only with exactly as many grooves as strands
                        // and the requested bushing line. The shaft must also be under 0.001,
                        // which counts as no shaft, or within the bore range with 0.001 slack.
                        if ((pulrec.Number_Of_Teeth_Or_Grooves) == (uint)(drSoln.iNumberOfStrands) &&
                            (reqbushtype == pulrec.Bushing_Product_Line) && (srchsize < 0.001))
                        {
                          ppt = pulrec.Clone();
                          ppt.Minimum_Bore = labelmin;
                          ppt.Maximum_Bore = labelmax;
                          break;//done
                        }
                        else if ((pulrec.Number_Of_Teeth_Or_Grooves) == (uint)(drSoln.iNumberOfStrands) &&
                                 (reqbushtype == pulrec.Bushing_Product_Line) &&
                                  ((labelmin - 0.001 <= srchsize) && (labelmax + 0.001 >= srchsize)))
                        {
                          ppt = pulrec.Clone();
                          ppt.Minimum_Bore = labelmin;
                          ppt.Maximum_Bore = labelmax;
                          break;//done
                        }
                        else
                        {
                          continue;
                        }
                      }
                      else //this is synch
                      {
                        // Synchronous pulleys use the same bushing and shaft test without a groove
                        // check.
                        if ((pulrec.Bushing_Product_Line == reqbushtype) &&
                           (srchsize < 0.001))
                        {
                          ppt = pulrec.Clone();
                          ppt.Minimum_Bore = labelmin;
                          ppt.Maximum_Bore = labelmax;
                          break;//done
                        }
                        else if ((pulrec.Bushing_Product_Line == reqbushtype) &&
                                  ((labelmin - 0.001 <= srchsize) && (labelmax + 0.001 >= srchsize)))
                        {
                          ppt = pulrec.Clone();
                          ppt.Minimum_Bore = labelmin;
                          ppt.Maximum_Bore = labelmax;
                          break;//done
                        }
                        else
                        {
                          continue;
                        }
                      }
                    }
                  }
                }
              }
            }
            else
            {
               continue;
            }
          }
          else //pulley not close enough to catalog diameter
          {
            continue;//try next pulley in search
          }
        }//END IF VALID PULLEY SEARCH
        else
        {
          continue;//switchable hubs
        }

      }//END FOREACH DECISION LOOP FOR CATALOG PULLEY SELECTION

      //BUSHING SEARCH

      if (ppt.Bushing_Product_Line != "NOBUSH" & pulfound)
      {
        // The bushing search runs only when a found pulley uses a bushing.
        foreach (PLBushing pbelt in pBA)
        {
          // The group's first bushing is the default pbt when the group matches the pulley.
          bt = pbelt.Bushings[0];

          if (pbelt.BSNT.Product_Line == ppt.Bushing_Product_Line &&
              pbelt.BSNT.XSect == ppt.Bushing_XSect)
          {
            if (bisDR)
            {
              // Stores the matched group's symbolic name on the product line for the current side.
              dfpl.SNTDriverBush = pbelt.BSNT.Clone();
            }
            else
            {
              dfpl.SNTDrivenBush = pbelt.BSNT.Clone();
            }

            // This torque is returned through pbushingtorque, even if no bushing in the group fits
            // the shaft.
            pbushingtorque = pbelt.BushingEngData.EngData[BushConst.P_T_Lb_In];
            pbt = bt.Clone();//this will be changed later if we find the right material bushing

            foreach (BUSHING_TYPE rtype in pbelt.Bushings)
            {
              
              if (foundbush == false)
              {


                // Metric bushings are chosen by DF_METRIC for the driver and DF_METRIC_DN for the
                // driven side.
                if (bisDR)
                {
                  if (rtype.IsMetric != Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_METRIC))
                    continue;
                }
                else
                {
                  if (rtype.IsMetric != Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_METRIC_DN))
                    continue;
                }

                  

                //the bushing material must suit the flags and the bore must take the shaft
                if (Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_WATERTIGHT_OEM) ||
                    Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FERROUS) ||
                    Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_STAINLESS) ||
                    (rtype.CatHdr.Material == ""))
                {
                  // The material gate matches the pulley filter. The bore then passes when it is
                  // at least the shaft size or within 0.001 of it. Example: a 1.0 shaft passes a
                  // 1.0 bore and fails a 0.875 bore.
                  if (!((!Util.NearEquals(srchsize, rtype.Bore,0.001)) &&
                     (srchsize >= rtype.Bore)))
                  {
                    if (!firstbushfound)
                    {
                      firstbushfound = true;
                    }

                    // With a material flag set, an empty-material bushing only marks
                    // firstbushfound, and the loop keeps looking for one with a material. With no
                    // flag, only empty-material bushings are taken. If none is taken, pbt keeps
                    // the group's first bushing.
                    if ((Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_WATERTIGHT_OEM) ||
                         Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FERROUS) ||
                         Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_STAINLESS)) &&
                        (rtype.CatHdr.Material != ""))
                    {
                      pbt = rtype.Clone();
                      foundbush = true;
                    }
                    else if (!Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_WATERTIGHT_OEM) &&
                             !Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_FERROUS) &&
                             !Util.TestFlag(drProblem.uiProblemFlags, DF_Values.DF_STAINLESS) &&
                              (rtype.CatHdr.Material == ""))
                    {
                      pbt = rtype.Clone();
                      foundbush = true;
                    }
                  }
                }//not bushing material list
              }//MAIN BUSHING MATERIAL LOOP

            }//END FOR EACH BUSH

          }

          // Stops after the first matching group in which a bushing fit the shaft. Otherwise a
          // later matching group overwrites the torque, the symbolic name and pbt.
          if (firstbushfound)
            break;

        }//END MAIN FOREACH BUSHING(GROUP CATEGORY) SEARCH
      }//END OF BUSH DEFAULT AND SEARCH IF PULLEY FOUND/BUSH REQUIRED

      // When no pulley passed the size test, true is returned with the empty outputs.
      if (isstockritem)
      {
        return true;
      }

      return pulfound;

    }//END FIND SOFTWARE PULLEY FIRST SET OF PULLEYS

    }
}
