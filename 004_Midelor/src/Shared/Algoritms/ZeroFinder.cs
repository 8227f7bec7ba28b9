/*
 * Bisects [x0, x1] toward a point where the finite-difference slope of f changes sign, such as a
 * minimum or maximum, rather than toward a zero of f. Each pass estimates the slopes at both ends
 * and on each side of the midpoint, then keeps one half. It stops when the interval width is
 * within precision or the iteration cap is passed, and it returns the last midpoint.
 */
using System;

namespace Midelor.Shared.Algoritms
{
    public class ZeroFinder : Algorithm
    {
        public ZeroFinder() 
            : base()
        { }

        public override double Solve(Func<double, double> f, double x0, double x1)
        {
            if (x0 > x1)
            {
                double x = x0;
                x0 = x1;
                x1 = x;
            }
            int nMaxIters = 0;
            double dx;
            // Starts as NaN, so a throw on the very first call of f returns NaN.
            double x2 = double.NaN;
            try
            {
                do
                {
                    dx = x1 - x0;
                    double fx;
                    double dLeft;
                    double dRight;
                    double dMidLeft;
                    double dMidRight;

                    fx = f(x0);
                    // The step is 0.0001 of the current width, so it shrinks along with the
                    // interval.
                    dLeft = f(x0 + 0.0001 * dx) - fx;
                    fx = f(x1);
                    dRight = fx - f(x1 - 0.0001 * dx);
                    x2 = (x1 + x0) / 2;

                    fx = f(x2);
                    dMidLeft = fx - f(x2 - 0.0001 * dx);
                    dMidRight = f(x2 + 0.0001 * dx) - fx;

                    // A non-positive product means the slope changes sign between the left end and
                    // the midpoint. For example, (x-1)^2 on [0,3] has a negative slope at 0 and a
                    // positive slope at 1.5, so x1 becomes 1.5.
                    if (dMidLeft * dLeft <= 0)
                    {
                        // Inside this branch equality is only possible when both slopes are zero,
                        // because their product is not positive.
                        if (dLeft == dMidLeft)
                            x0 = x2;
                        else
                            x1 = x2;
                    }
                    else if (dRight == dMidRight)
                    {
                        x1 = x2;
                    }
                    else
                    {
                        x0 = x2;
                    }

                    nMaxIters++;
                }
                while (Math.Abs(x1 - x0) > precision && nMaxIters <= maxIter);
            }
            catch
            { }
            totalIter = nMaxIters;
            // Success is judged by the interval width alone, not by the value of f.
            foundSolution = (Math.Abs(x1 - x0) <= precision);
            return x2;
        }
    }
}
