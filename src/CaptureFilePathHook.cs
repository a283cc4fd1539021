/*
 * Remembers the path of the log file that the file sink opened last, so "Zobrazit logy" can open
 * the current day's file.
 */
using System.IO;
using System.Text;
using Serilog.Sinks.File;

namespace BeldeNor;

public class CaptureFilePathHook : FileLifecycleHooks
{
	public static string? Path { get; private set; }

	public override Stream OnFileOpened(string path, Stream underlyingStream, Encoding encoding)
	{
		Path = path;
		return underlyingStream;
	}
}
