/*
 * Finds a root of f by bisection on [x0, x1], swapping the ends so that x0 is the smaller. The
 * iteration count and whether |f| reached precision are written to inherited state. An exception
 * thrown by f ends the search, and the last midpoint is returned.
 */
using System;

namespace Midelor.Shared.Algoritms
{
    public class BisectionMethod : Algorithm
    {
        public BisectionMethod() 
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
            double x2 = double.MaxValue;

            double f2 = double.MaxValue;
            try
            {
                double offset = (f(x1) - f(x0)) / (x1 - x0);
                do
                {
                    x2 = (x0 + x1) / 2.0;
                    f2 = f(x2);
                    // The slope between the endpoints gives the direction: if f(mid) has the
                    // slope's sign, the root lies to the left. For example, f(x)=x-1 on [0,3]
                    // gives offset 1 and f(1.5)=0.5, so x1 becomes 1.5.
                    if (Math.Sign(offset) == Math.Sign(f2))
                        x1 = x2;
                    else
                        x0 = x2;
                    nMaxIters++;
                }
                while (Math.Abs(f2) > precision && nMaxIters <= maxIter);
            }
            catch { }
            totalIter = nMaxIters;
            foundSolution = (Math.Abs(f2) <= precision);
            return x2;
        }
    }
}
