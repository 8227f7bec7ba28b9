// Stand-in for Windows' Shlwapi.dll AssocQueryString: finds the program registered for a file
// extension through the freedesktop MIME database (mime/globs2, /etc/mime.types), mimeapps.list
// and the desktop entry's Exec line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Shlwapi
{
	public static class NativeMethods
	{
		const uint ASSOCF_VERIFY = 0x40;
		const uint ASSOCSTR_EXECUTABLE = 2;
		const uint S_OK = 0, S_FALSE = 1, E_POINTER = 0x80004003, E_NOTIMPL = 0x80004001;
		const uint HRESULT_NO_ASSOCIATION = 0x80070483;

		/// <summary>
		/// For ASSOCSTR_EXECUTABLE, the executable registered for extension pszAssoc (".txt").
		/// Without pszOut, pcchOut gets the length needed (with the terminator) and S_FALSE is
		/// returned; with it, the path is written. ASSOCF_VERIFY requires the program to exist.
		/// </summary>
		public static uint AssocQueryString(uint flags, uint str, string pszAssoc, string pszExtra, StringBuilder pszOut, ref uint pcchOut)
		{
			if (str != ASSOCSTR_EXECUTABLE)
				return E_NOTIMPL;
			string exe = FindExecutable(pszAssoc);
			if (exe == null || ((flags & ASSOCF_VERIFY) != 0 && !File.Exists(exe)))
				return HRESULT_NO_ASSOCIATION;

			uint needed = (uint)exe.Length + 1;
			if (pszOut == null)
			{
				pcchOut = needed;
				return S_FALSE;
			}
			if (pcchOut < needed)
			{
				pcchOut = needed;
				return E_POINTER;
			}
			pszOut.Clear().Append(exe);
			pcchOut = needed;
			return S_OK;
		}

		static string FindExecutable(string extension)
		{
			string mime = MimeType(extension.TrimStart('.').ToLowerInvariant());
			if (mime == null)
				return null;
			foreach (string list in ConfigDirs().Select(d => Path.Combine(d, "mimeapps.list"))
				.Concat(DataDirs().SelectMany(d => new[] { Path.Combine(d, "applications", "mimeapps.list"), Path.Combine(d, "applications", "defaults.list") })))
			{
				foreach (string desktop in Values(list, "Default Applications", mime).SelectMany(v => v.Split(';')).Where(v => v.Length > 0))
				{
					string entry = DataDirs().Select(d => Path.Combine(d, "applications", desktop)).FirstOrDefault(File.Exists);
					string exec = entry == null ? null : Values(entry, "Desktop Entry", "Exec").FirstOrDefault();
					if (exec != null)
						return Resolve(exec.Trim().StartsWith("\"") ? exec.Trim().Substring(1).Split('"')[0] : exec.Trim().Split(' ')[0]);
				}
			}
			return null;
		}

		// The MIME type of a (lower-case, dotless) extension, from globs2 ("weight:type:*.ext")
		// and then /etc/mime.types ("type ext ext").
		static string MimeType(string ext)
		{
			foreach (string globs in DataDirs().Select(d => Path.Combine(d, "mime", "globs2")).Where(File.Exists))
				foreach (string line in File.ReadAllLines(globs))
				{
					string[] f = line.Split(':');
					if (f.Length >= 3 && !line.StartsWith("#") && f[2].ToLowerInvariant() == "*." + ext)
						return f[1];
				}
			if (File.Exists("/etc/mime.types"))
				foreach (string line in File.ReadAllLines("/etc/mime.types"))
				{
					string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
					if (f.Length > 1 && !line.StartsWith("#") && f.Skip(1).Contains(ext))
						return f[0];
				}
			return null;
		}

		// The values of key in [section] of an ini-style file.
		static IEnumerable<string> Values(string file, string section, string key)
		{
			if (!File.Exists(file))
				yield break;
			bool inSection = false;
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line.StartsWith("["))
					inSection = line == "[" + section + "]";
				else if (inSection && line.StartsWith(key + "="))
					yield return line.Substring(key.Length + 1);
			}
		}

		static string Resolve(string program)
		{
			if (Path.IsPathRooted(program))
				return program;
			string found = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(':')
				.Select(d => Path.Combine(d, program)).FirstOrDefault(File.Exists);
			return found ?? program;
		}

		static IEnumerable<string> ConfigDirs()
		{
			yield return Env("XDG_CONFIG_HOME", Path.Combine(Home(), ".config"));
			foreach (string d in Env("XDG_CONFIG_DIRS", "/etc/xdg").Split(':'))
				yield return d;
		}

		static IEnumerable<string> DataDirs()
		{
			yield return Env("XDG_DATA_HOME", Path.Combine(Home(), ".local", "share"));
			foreach (string d in Env("XDG_DATA_DIRS", "/usr/local/share:/usr/share").Split(':'))
				yield return d;
		}

		static string Home()
		{
			return Environment.GetEnvironmentVariable("HOME") ?? "";
		}

		static string Env(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}
	}
}
