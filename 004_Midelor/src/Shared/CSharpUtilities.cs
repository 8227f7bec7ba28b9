/*
 * Splices an expression text into a compiled lambda returning double, so "Math.Sqrt(16) + 1"
 * yields a delegate giving 5; null if compilation fails.
 */
using System;

namespace Midelor.Shared
{
	public static class CSharpUtilities
	{
		public static Func<double> SimpleMathExpression(string expressionString)
		{
			CSharpScript scr = new CSharpScript(
@"
using System;
using System.Linq;

class Expr {
    public static Func<double> CreateExpr() {
        return () => " + expressionString + @";
    }
}");
			if (scr.Compile()) {
				return (Func<double>)scr.ExecuteStaticMethod("Expr", "CreateExpr", null);
			}
			return null;
		}
		
	}
	
}
