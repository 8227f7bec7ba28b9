/*
 * Finds a root of f by the secant method, starting from the two points ordered low to high. Each
 * step replaces the older point with the place where the secant crosses zero. The iteration count
 * and whether |f| reached precision go to inherited state, and an exception from f ends the
 * search.
 */
using System;

namespace Midelor.Shared.Algoritms
{
    public class SecantMethod : Algorithm
    {
        public SecantMethod() 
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
            double f0;
            double f1;
            double f2 = double.MaxValue;
            try
            {
                f0 = f(x0);
                f1 = f(x1);
                do
                {
                    // For example, f(x)=x-1 with x0=0 and x1=3 gives f0=-1 and f1=2, so
                    // x2=3-3/3*2=1. There f2=0, which stops the loop after one step.
                    x2 = x1 - (x1 - x0) / (f1 - f0) * f1;
                    f2 = f(x2);
                    x0 = x1;
                    f0 = f1;
                    x1 = x2;
                    f1 = f2;
                    nMaxIters++;
                }
                while (nMaxIters <= maxIter && Math.Abs(f2) > precision);
            }
            catch { }
            totalIter = nMaxIters;
            foundSolution = (Math.Abs(f2) <= precision);
            return x2;
        }
    }
}
