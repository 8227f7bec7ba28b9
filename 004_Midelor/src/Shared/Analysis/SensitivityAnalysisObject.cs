/*
 * Contract for a model under sensitivity analysis: it reports its level and factor counts, sets a
 * 1-based control factor to a level, computes a result for its current settings, and clones itself
 * so each experiment stays independent.
 */
using System;
namespace Midelor.Shared.Analysis
{
    public abstract class SensitivityAnalysisObject : ICloneable
    {
        public abstract int Levels { get; }
        public abstract int Factors { get; }

        #region Abstract Methods

        public abstract SensitivityAnalysisObject Clone();

        public abstract object GetFactor(int ControlFactor);

        public abstract void OnUpdateControlFactor(int ControlFactor, int Level);

        public abstract double OnCalculateResult();

        #endregion

        #region ICloneable Implementation

        /// <summary>
        /// The non-generic ICloneable call forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
