/*
 * Compiles one or more C# source texts into an in-memory library and calls methods from it by
 * reflection. The constructors collect sources and reference assemblies, Compile stores the
 * CompilerResults, and CompiledAssembly and both Execute methods depend on a successful Compile
 * having run first.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;

namespace Midelor.Shared
{
	/// <summary>
	/// A simple way to dynamically compile CSharp code and execute it.
	/// </summary>
	public class CSharpScript
	{
		private List<string> scripts;
		private List<string> assemblies;
		private CompilerResults cRes;
		public CompilerResults Results { get { return cRes; } }
		public Assembly CompiledAssembly { 
			get {
				if (cRes == null || cRes.Errors.Count > 0) {
					return null;
				}
				return cRes.CompiledAssembly;
			} 
		}
		
		public CSharpScript (string scriptText)
			: this(new string[] { scriptText }) { }
		
		public CSharpScript (string scriptText, string[] includedAssemblies)
			: this(new string[] { scriptText }, includedAssemblies) { }
		
		public CSharpScript (string[] scriptText) {
			scripts = new List<string>();
			scripts.AddRange(scriptText);
			// These three references are always present; the other constructor adds extra ones
			// only if not already listed, so passing System.dll again adds nothing.
			assemblies = new List<string>(new string[] { "System.dll", "System.Data.dll", "System.Core.dll" });
		}
		
		public CSharpScript (string[] scriptText, string[] includedAssemblies)
			: this(scriptText) {
			foreach (string newAssembly in includedAssemblies) {
				if (!assemblies.Contains(newAssembly)) {
					assemblies.Add(newAssembly);
				}
			}
		}
		
		public bool Compile() {
			CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp");
			CompilerParameters cp = new CompilerParameters();
			cp.GenerateExecutable = false;
			cp.GenerateInMemory = true;
			foreach (string r in assemblies) {
				cp.ReferencedAssemblies.Add(r);
			}
			cRes = provider.CompileAssemblyFromSource(cp, scripts.ToArray());
			// CodeDom's Errors collection also holds warnings, so any warning makes this return
			// false and blocks execution.
			return cRes.Errors.Count <= 0;
		}
		
		/// <summary>
		/// Needs Compile to have run, since cRes is read directly; each entry becomes its line
		/// number and text on its own line.
		/// </summary>
		public string FormatErrors() {
			string errors = "";
			foreach (CompilerError err in cRes.Errors) {
				errors += string.Format("{0}: {1}{2}", err.Line, err.ErrorText, Environment.NewLine);
			}
			return errors;
		}
		
		public object ExecuteMethod (string cls, string mthd, object[] args) {
			if (cRes == null) {
				throw new Exception("C Sharp Script has not been compiled");
			}
			if (cRes.Errors.Count > 0) {
				throw new Exception("Compile errors in C Sharp Script");
			}
			if (cls == "" || mthd == "") {
				throw new Exception("Class and Method must be defined for all CSharp scripts");
			}
			// CreateInstance needs the full type name, including namespace, and a public
			// parameterless constructor; GetMethod finds a public method by name alone.
			object obj = cRes.CompiledAssembly.CreateInstance(cls);
			MethodInfo mi = obj.GetType().GetMethod(mthd);
			return mi.Invoke(obj, args);
		}
		
		public object ExecuteStaticMethod (string cls, string mthd, object[] args) {
			if (cRes == null) {
				throw new Exception("C Sharp Script has not been compiled");
			}
			if (cRes.Errors.Count > 0) {
				throw new Exception("Compile errors in C Sharp Script");
			}
			if (cls == "" || mthd == "") {
				throw new Exception("Class and Method must be defined for all CSharp scripts");
			}
			// Only public static methods are found; args must match the method's parameters, and
			// null suits a parameterless one.
			BindingFlags bFlags = BindingFlags.Static | BindingFlags.Public;
			MethodInfo mi = cRes.CompiledAssembly.GetType(cls).GetMethod(mthd, bFlags);
			return mi.Invoke(null, args);
		}
		
	}
}
