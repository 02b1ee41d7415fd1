// Stand-in for the native Medulla engine (C++): its FFmpeg library calls (MediaCLSID.FFmpeg*) are handed on to Debian's
// ffprobe/ffmpeg programs. Running them, reading `ffprobe -show_streams -show_format -of json` with a tiny JSON reader,
// and the list of encoders `ffmpeg -encoders` offers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace MedullaEngine.Media
{
	public static class FFmpegTools
	{
		public static string FFmpegPath = "ffmpeg";
		public static string FFprobePath = "ffprobe";

		private static HashSet<string> sEncoders;

		/// <summary>Starts a program with redirected standard streams (stderr is drained in the background). Its input is
		/// closed unless the caller writes it, so that ffmpeg never reads the terminal (a background job would stop).</summary>
		public static Process Start(string program, string arguments, bool redirectInput)
		{
			ProcessStartInfo psi = new ProcessStartInfo(program, arguments);
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.RedirectStandardInput = true;
			Process p = new Process();
			p.StartInfo = psi;
			p.ErrorDataReceived += delegate { };
			p.Start();
			p.BeginErrorReadLine();
			if (!redirectInput)
			{
				p.StandardInput.Close();
			}
			return p;
		}

		/// <summary>Kills a started program if it still runs (waiting up to 2 s for it) and disposes it.</summary>
		public static void Stop(Process p)
		{
			try
			{
				if (!p.HasExited)
				{
					p.Kill();
				}
				p.WaitForExit(2000);
			}
			catch (Exception)
			{
			}
			p.Dispose();
		}

		/// <summary>Runs a program to its end; returns its exit code and standard output (null if it can't start).</summary>
		public static int Run(string program, string arguments, out string output)
		{
			output = null;
			try
			{
				using (Process p = Start(program, arguments, false))
				{
					output = p.StandardOutput.ReadToEnd();
					p.WaitForExit();
					return p.ExitCode;
				}
			}
			catch (Exception)
			{
				return -1;
			}
		}

		private static readonly Dictionary<string, bool> sInstalled = new Dictionary<string, bool>();

		public static bool IsInstalled(string program)
		{
			lock (sInstalled)
			{
				bool installed;
				if (!sInstalled.TryGetValue(program, out installed))
				{
					string output;
					installed = Run(program, "-version", out output) == 0;
					sInstalled[program] = installed;
				}
				return installed;
			}
		}

		private static readonly Dictionary<Guid, string> sFormatNames = new Dictionary<Guid, string>();

		/// <summary>The engine's id of a pixel or sample format, made from its ffmpeg name ("yuv420p", "fltp").</summary>
		public static Guid FormatId(string name)
		{
			byte[] hash;
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				hash = md5.ComputeHash(Encoding.UTF8.GetBytes("ffmpeg-format:" + name));
			}
			Guid id = new Guid(hash);
			lock (sFormatNames)
			{
				sFormatNames[id] = name;
			}
			return id;
		}

		/// <summary>The ffmpeg name of a format id made by FormatId, or null.</summary>
		public static string FormatName(Guid id)
		{
			lock (sFormatNames)
			{
				string name;
				return sFormatNames.TryGetValue(id, out name) ? name : null;
			}
		}

		/// <summary>Names of the encoders of the installed ffmpeg.</summary>
		public static bool HasEncoder(string name)
		{
			if (sEncoders == null)
			{
				HashSet<string> set = new HashSet<string>();
				string output;
				if (Run(FFmpegPath, "-hide_banner -encoders", out output) == 0)
				{
					foreach (string line in output.Split('\n'))
					{
						string[] parts = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						if (parts.Length >= 2 && parts[0].Length == 6)
						{
							set.Add(parts[1]);
						}
					}
				}
				sEncoders = set;
			}
			return sEncoders.Contains(name);
		}

		public static string Quote(string path)
		{
			return "\"" + path.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		public static string Seconds(double t)
		{
			return t.ToString("0.######", CultureInfo.InvariantCulture);
		}

		/// <summary>ffprobe's JSON description of a file: streams and format; null if it is no media.</summary>
		public static Dictionary<string, object> Probe(string path, out string error)
		{
			error = null;
			string output;
			int rc = Run(FFprobePath, "-v error -show_streams -show_format -of json " + Quote(path), out output);
			if (output == null)
			{
				error = "ffprobe is not installed";
				return null;
			}
			if (rc != 0)
			{
				error = "Unsupported media file";
				return null;
			}
			return ParseJson(output) as Dictionary<string, object>;
		}

		/// <summary>Reads exactly buffer.Length bytes; false at the end of the stream.</summary>
		public static bool ReadFully(Stream s, byte[] buffer)
		{
			int done = 0;
			while (done < buffer.Length)
			{
				int n = s.Read(buffer, done, buffer.Length - done);
				if (n <= 0)
				{
					return false;
				}
				done += n;
			}
			return true;
		}

		#region JSON
		public static object ParseJson(string text)
		{
			int pos = 0;
			return ParseValue(text, ref pos);
		}

		private static void SkipWhite(string s, ref int pos)
		{
			while (pos < s.Length && char.IsWhiteSpace(s[pos]))
			{
				pos++;
			}
		}

		private static object ParseValue(string s, ref int pos)
		{
			SkipWhite(s, ref pos);
			if (pos >= s.Length)
			{
				return null;
			}
			char c = s[pos];
			if (c == '{')
			{
				Dictionary<string, object> obj = new Dictionary<string, object>();
				pos++;
				while (true)
				{
					SkipWhite(s, ref pos);
					if (s[pos] == '}')
					{
						pos++;
						return obj;
					}
					string key = ParseString(s, ref pos);
					SkipWhite(s, ref pos);
					pos++; // ':'
					obj[key] = ParseValue(s, ref pos);
					SkipWhite(s, ref pos);
					if (s[pos] == ',')
					{
						pos++;
					}
				}
			}
			if (c == '[')
			{
				List<object> list = new List<object>();
				pos++;
				while (true)
				{
					SkipWhite(s, ref pos);
					if (s[pos] == ']')
					{
						pos++;
						return list;
					}
					list.Add(ParseValue(s, ref pos));
					SkipWhite(s, ref pos);
					if (s[pos] == ',')
					{
						pos++;
					}
				}
			}
			if (c == '"')
			{
				return ParseString(s, ref pos);
			}
			int start = pos;
			while (pos < s.Length && ",}] \t\r\n".IndexOf(s[pos]) < 0)
			{
				pos++;
			}
			string word = s.Substring(start, pos - start);
			if (word == "true") return true;
			if (word == "false") return false;
			if (word == "null") return null;
			return double.Parse(word, CultureInfo.InvariantCulture);
		}

		private static string ParseString(string s, ref int pos)
		{
			StringBuilder sb = new StringBuilder();
			pos++; // opening quote
			while (s[pos] != '"')
			{
				char c = s[pos++];
				if (c == '\\')
				{
					char e = s[pos++];
					switch (e)
					{
						case 'n': sb.Append('\n'); break;
						case 't': sb.Append('\t'); break;
						case 'r': sb.Append('\r'); break;
						case 'b': sb.Append('\b'); break;
						case 'f': sb.Append('\f'); break;
						case 'u':
							sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber));
							pos += 4;
							break;
						default: sb.Append(e); break;
					}
				}
				else
				{
					sb.Append(c);
				}
			}
			pos++; // closing quote
			return sb.ToString();
		}
		#endregion
	}
}
