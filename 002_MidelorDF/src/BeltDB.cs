using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.WWDFService;

namespace Midelor.DF {
    /// <summary>
    /// The belt catalogue the program offers: the product lines of one market with their
    /// cross-sections, belt lengths and widths, read from the catalogue database through
    /// DFDataBaseAccessor. Lengths and widths of a cross-section are read when first asked for.
    /// </summary>
    [Serializable]
    public class BeltDB {
        /// <summary>
        /// Product lines of the loaded market
        /// </summary>
        [XmlElement(typeof(ProductLine), ElementName = "ProductLine")]
        public List<ProductLine> PLList;

        /// <summary>
        /// Invariant name of the loaded market ("North America", "European", ...)
        /// </summary>
        public string ProductMarket;

        private DFDataBaseAccessor myAccessor;

        /// <summary>
        /// Default ctor: an empty catalogue
        /// </summary>
        public BeltDB() {
            PLList = new List<ProductLine>();
            ProductMarket = string.Empty;
        }

        /// <summary>
        /// Currency prices of the loaded market are quoted in
        /// </summary>
        public string CurrencySymbol {
            get { return ProductMarket == ConverterTools.GetInvariantName(ProductMarkets.Europe) ? "\u20AC" : "$"; }
        }

        /// <summary>
        /// Writes the catalogue as XML
        /// </summary>
        public void Save(string file) {
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write)) {
                new XmlSerializer(typeof(BeltDB)).Serialize(fs, this);
            }
        }

        /// <summary>
        /// Loads the product lines of market prodMarket (an invariant name), or of the catalogue's
        /// first market when it has none of that market. Roller chains are left out when noChain;
        /// metric lines outside the European market only when loadMetricOnly is false.
        /// </summary>
        /// <returns>the market loaded</returns>
        public ProductMarkets Read(DFDataBaseAccessor acc, bool noChain, string prodMarket, bool loadMetricOnly, UserFlags userType) {
            myAccessor = acc;
            PLList.Clear();

            List<string> markets = acc.GetDBMarkets();
            if (!markets.Contains(prodMarket)) {
                foreach (string market in markets) {
                    if (Array.Exists(Enum.GetValues(typeof(ProductMarkets)) as ProductMarkets[], m => ConverterTools.GetInvariantName(m) == market)) {
                        prodMarket = market;
                        break;
                    }
                }
            }
            bool europe = prodMarket == ConverterTools.GetInvariantName(ProductMarkets.Europe);

            DSProductLine ds = new DSProductLine();
            acc.GetProductLines(ds, europe, false, false, noChain);
            foreach (DSProductLine.CrossSectionsRow row in ds.CrossSections) {
                if (row.sProductMarket != prodMarket || (row.bIsMetric && !europe && !loadMetricOnly))
                    continue;

                ProductLine pl = FindPL(row.sProductLine);
                if (pl == null) {
                    pl = new ProductLine(row.sProductLine);
                    pl.Type = row.sVSFlag == "S" ? BeltType.Sync : row.sVSFlag == "V" ? BeltType.V : row.sVSFlag == "R" ? BeltType.RollerChain : BeltType.Unknown;
                    pl.Units = row.bIsMetric ? LengthUnitType.mm : LengthUnitType.inch;
                    pl.ProductMarket = row.sProductMarket;
                    pl.WebSite = row.sWebSite;
                    pl.ImageFile = row.sImageFile;
                    PLList.Add(pl);
                }

                CrossSect xs = new CrossSect(row.sCrossSection);
                xs.Pitch = new Length(row.dPitch, LengthUnitType.inch);
                xs.MaxGrooves = row.iMaxGrooves;
                xs.HasQD = row.bHasQD;
                xs.HasTL = row.bHasTL;
                xs.HasVBVariablePitch = row.bHasVBVariablePitch;
                xs.HasVBLightDuty = row.bHasVBLightDuty;
                xs.IsProduction = !row.bNotForNewDesign;
                xs.XSCandDoMechatronics = row.bCanUseMechatronics;
                xs.IsPreferred = row.bIsPreferred;
                xs.IsPAOnly = row.bIsPAOnly;
                // Synchronous belts are the ones offered in place of a roller chain.
                xs.IsRollerChainReplacement = pl.Type == BeltType.Sync;
                xs.HasAlternateLife = row.bHasAlternateLife;
                xs.HasHVAC = row.bHasHVAC;
                xs.HasPowerBands = row.bHasPowerBands;
                xs.HasSingles = row.bHasSingles;
                xs.UseDatumDiameters = row.bUseDatumDiameters;
                xs.UsePitchAsPreferredDiameter = row.bUsePitchAsPreferredDiameter;
                xs.MinRPM = row.iMinRPM;
                xs.XSWebSite = row.sWebSite;
                xs.XSImageFile = row.sImageFile;
                xs.DiaConstants = new DiameterConversionConstants();
                acc.GetDiaConstants(row.sProductLine, row.sCrossSection, row.sProductMarket, xs.DiaConstants);
                xs.ProdLine = pl;
                pl.XSectList.Add(xs);
            }

            ProductMarket = prodMarket;
            return (ProductMarkets)ConverterTools.GetEnumValFromInvariantName(prodMarket, typeof(ProductMarkets));
        }

        /// <summary>
        /// The product line of that name, or null
        /// </summary>
        public ProductLine FindPL(string pl) {
            return PLList.Find(p => p.Name == pl);
        }

        /// <summary>
        /// The cross-section xs of product line pl, or null
        /// </summary>
        public CrossSect FindCrossSect(string pl, string xs) {
            ProductLine line = FindPL(pl);
            return line == null ? null : line.XSectList.Find(c => c.Name == xs);
        }

        /// <summary>
        /// The belt lengths of a cross-section, each with the widths it comes in; empty when the
        /// cross-section is not in the catalogue.
        /// </summary>
        public List<BeltLen> GetBeltLengths(string pl, string xs) {
            CrossSect sect = FindCrossSect(pl, xs);
            if (sect == null)
                return new List<BeltLen>();
            if (sect.LengthList.Count == 0 && myAccessor != null) {
                ProductLine line = FindPL(pl);
                DSProductLine ds = new DSProductLine();
                myAccessor.GetPLSizes(ds, pl, xs, line.ProductMarket, null, -1);
                bool metric = line.Units == LengthUnitType.mm;
                foreach (DSProductLine.BeltWidthsRow row in ds.BeltWidths) {
                    // Synchronous widths are inches; the others are rib or strand counts.
                    string text = line.Type != BeltType.Sync ? Format(row.dWidthOrStrands, 0)
                        : metric ? Format(row.dWidthOrStrands * 25.4, 0) : Format(row.dWidthOrStrands, 3);
                    sect.WidthList.Add(new BeltWidth(text, new Length(row.dWidthOrStrands, LengthUnitType.inch)));
                }
                foreach (DSProductLine.BeltLengthsRow row in ds.BeltLengths) {
                    BeltLen len = new BeltLen(metric ? Format(row.dLength * 25.4, 0) : Format(row.dLength, 2), row.dLength);
                    len.WidthList.AddRange(sect.WidthList);
                    sect.LengthList.Add(len);
                }
            }
            return sect.LengthList;
        }

        /// <summary>
        /// Fills sect.LengthList from the catalogue and returns it.
        /// </summary>
        public List<BeltLen> GetBeltLengths(CrossSect sect) {
            sect.LengthList = GetBeltLengths(sect.ProdLine.Name, sect.Name);
            return sect.LengthList;
        }

        /// <summary>
        /// The widths belt length lengthDescription of cross-section xs comes in (all the
        /// cross-section's widths when no length has that description); null when the
        /// cross-section is not in the catalogue.
        /// </summary>
        public List<BeltWidth> GetBeltWidths(string pl, string xs, string lengthDescription) {
            BeltLen len = GetBeltLengths(pl, xs).Find(l => l.Description == lengthDescription);
            if (len != null)
                return len.WidthList;
            CrossSect sect = FindCrossSect(pl, xs);
            return sect == null ? null : sect.WidthList;
        }

        public List<BeltWidth> GetBeltWidths(CrossSect sect, string lengthDescription) {
            return GetBeltWidths(sect.ProdLine.Name, sect.Name, lengthDescription);
        }

        /// <summary>
        /// Names of the pulley lines of a product line, indexed by pulley catalogue number
        /// </summary>
        public System.Array GetPulleySets(string pl, string xs, string market) {
            return myAccessor == null ? new string[0] : myAccessor.GetPulleySets(pl, xs, market);
        }

        private static string Format(double value, int decimals) {
            return Math.Round(value, decimals).ToString(CultureInfo.InvariantCulture);
        }
    }
}
