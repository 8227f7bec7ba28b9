/*
 * Runs a two-level sensitivity study over a SensitivityAnalysisObject. RunAnalysis picks either a
 * Taguchi orthogonal array or every combination of levels, and each experiment is a clone with its
 * control factors set and its result computed. CalcTotalEffects then turns the stored results into
 * one relative effect per factor. The experiments and totalEffects dictionaries are shared state
 * that each run clears and rebuilds, so TotalEffects reflects only the latest RunAnalysis call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Midelor.Shared.Analysis
{
    /// <summary>
    /// Class for Sensitivity Analysis, uses Taguchi methods
    /// </summary>
    public class SensitivityAnalysis
    {
        /// <summary>
        /// Maps each configured clone to the result it computed; keeping the clone as key lets
        /// CalcTotalEffects read its factor levels back.
        /// </summary>
        Dictionary<SensitivityAnalysisObject, double> experiments;
        Dictionary<int, double> totalEffects;

        /// <summary>
        /// Keyed by 1-based factor number and empty after a run that stored no experiments.
        /// </summary>
        public Dictionary<int, double> TotalEffects
        {
            get
            {
                return totalEffects;
            }
        }

        public SensitivityAnalysis()
        {
            experiments = new Dictionary<SensitivityAnalysisObject, double>();
            totalEffects = new Dictionary<int, double>();
        }

        public void RunAnalysis(SensitivityAnalysisObject saObj, bool fullPermutation = false)
        {
            experiments.Clear();
            totalEffects.Clear();

            // Chooses the design: 2 factors use L4 (4 runs), 5 factors use L8 (8 runs), and 9
            // factors or fullPermutation enumerate all 2^n combinations (512 for 9).
            if (saObj.Levels == 2)
            {
                if (fullPermutation || saObj.Factors > 7)
                    CreateAllExperiments(saObj.Clone(), 1);
                else
                {
                    if (saObj.Factors <= 3)
                        CreateExperiments(saObj, TaguchiOrthogonalArray.L4);
                    else if (saObj.Factors <= 7)
                        CreateExperiments(saObj, TaguchiOrthogonalArray.L8);
                }
            }
            else
                throw new NotImplementedException("Sensitivity Analysis only implemented for experiments with 2 Levels!");

            // Calculate Total Effects
            CalcTotalEffects();
        }

        /// <summary>
        /// Recursive enumeration starting at Factor 1. Each level of the current factor is set,
        /// then a clone carries that setting into the next factor so sibling branches never share
        /// state, and at the last factor both levels are stored. For 3 factors this yields 8
        /// experiments in the order 111, 112, 121 and so on up to 222.
        /// </summary>
        private void CreateAllExperiments(SensitivityAnalysisObject saObj, int Factor)
        {
            if (Factor == saObj.Factors)
            {
                saObj.OnUpdateControlFactor(Factor, 1);
                experiments.Add(saObj.Clone(), saObj.OnCalculateResult());
                saObj.OnUpdateControlFactor(Factor, 2);
                experiments.Add(saObj.Clone(), saObj.OnCalculateResult());
            }
            else
            {
                saObj.OnUpdateControlFactor(Factor, 1);
                CreateAllExperiments(saObj.Clone(), Factor + 1);
                saObj.OnUpdateControlFactor(Factor, 2);
                CreateAllExperiments(saObj.Clone(), Factor + 1);
            }
        }

        private void CreateExperiments(SensitivityAnalysisObject saObj, TaguchiOrthogonalArray orthArr)
        {
            for (int exp = 0; exp < orthArr.Experiments; exp++)
            {
                SensitivityAnalysisObject newObj = saObj.Clone();
                // Array columns are 0-based while control factors are 1-based, and columns beyond
                // the object's factor count are left out; for example, 5 factors on L8 skips
                // columns 6 and 7.
                for (int i = 0; i < orthArr.Factors && i < saObj.Factors; i++)
                    newObj.OnUpdateControlFactor(i + 1, orthArr[exp, i]);
                experiments.Add(newObj, newObj.OnCalculateResult());
            }
        }

        private void CalcTotalEffects()
        {
            if (experiments.Count == 0)
                return;

            // The mean of all results, used to normalise every factor's effect.
            double totalAvg = experiments.Values.Aggregate((accumAvg, nextResult) =>
                {
                    return accumAvg + nextResult;
                });
            totalAvg /= experiments.Values.Count;

            int numFactors = experiments.Keys.First().Factors;
            for (int fac = 1; fac <= numFactors; fac++)
            {
                List<double> listAvgs = new List<double>();
                double accumResult = 0;
                int numExps = 0;

                // Order Experiments by Factor
                var orderedExperiments = experiments.Keys.OrderBy(obj => obj.GetFactor(fac));

                // Iterate through the ordered experiments
                object tmpFac = orderedExperiments.First().GetFactor(fac);
                foreach (SensitivityAnalysisObject saObj in orderedExperiments)
                {
                    object thisFac = saObj.GetFactor(fac);
                    if ((thisFac as IComparable).CompareTo(tmpFac) != 0)
                    {
                        accumResult = accumResult / numExps;
                        // Inserting at the front leaves the average for the highest factor value
                        // first in the list.
                        listAvgs.Insert(0, accumResult);
                        accumResult = 0;
                        numExps = 0;
                        tmpFac = thisFac;
                    }

                    accumResult += experiments[saObj];
                    numExps++;
                }

                // Get last result avg
                accumResult = accumResult / numExps;
                listAvgs.Insert(0, accumResult);

                // Get total effect result
                double totalEffect = listAvgs.Aggregate((accumMean, nextMean) => { return accumMean - nextMean; });
                totalEffects.Add(fac, totalEffect / totalAvg);
            }
        }
    }
}
