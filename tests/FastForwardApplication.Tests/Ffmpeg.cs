using System.Diagnostics;

namespace FastForwardApplication.Tests
{
	/// <summary>Makes test media with Debian's ffmpeg, which never reads the terminal (a background job would stop).</summary>
	internal static class Ffmpeg
	{
		/// <summary>Runs `ffmpeg -nostdin -v error -y` with the arguments to its end; returns its exit code.</summary>
		public static int Run(string arguments)
		{
			using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -v error -y " + arguments) { UseShellExecute = false }))
			{
				// Blocks until ffmpeg ends, with no timeout; Clip checks that the output file
				// exists, not this exit code.
				p.WaitForExit();
				return p.ExitCode;
			}
		}
	}
}
