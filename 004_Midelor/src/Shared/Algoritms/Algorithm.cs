/*
 * Base for root-finding algorithms. It holds the iteration limit and tolerance that a subclass
 * reads, plus the iteration count and success flag that only the class and its subclasses can
 * write through the protected fields. Subclasses implement Solve(f, x0, x1) from a starting pair
 * of points, and the public overload reuses that method to solve f(x) = value instead of f(x) = 0.
 */
using System;

namespace Midelor.Shared.Algoritms
{
    /// <summary>
    /// Abstract Class for root finding algorithms
    /// </summary>
    public abstract class Algorithm
    {
        protected int maxIter;
        protected double precision;
        protected int totalIter;
        protected bool foundSolution;

        #region Public Properties

        public int MaxIterations
        {
            get { return maxIter; }
            set { maxIter = value; }
        }

        public double Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        public int TotalIterations
        {
            get { return totalIter; }
        }

        public bool FoundSolution
        {
            get { return foundSolution; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults allow up to 500 iterations with a tolerance of 0.00001, and the result state
        /// starts at zero iterations and no solution.
        /// </summary>
        public Algorithm()
        {
            maxIter = 500;
            precision = 0.00001;
            totalIter = 0;
            foundSolution = false;
        }

        #endregion

        #region Abstract Methods

        public abstract double Solve(Func<double, double> f, double x0, double x1);

        #endregion

        #region Public Methods

        public double Solve(double value, Func<double, double> f, double x0, double x1)
        {
            // Shifting f by value turns the target into a root; for example, Solve(3, x => x * x,
            // 0, 2) searches for a root of x*x - 3, about 1.732.
            Func<double, double> newF = (x) => { return f(x) - value; };
            return Solve(newF, x0, x1);
        }

        #endregion
    }
}
