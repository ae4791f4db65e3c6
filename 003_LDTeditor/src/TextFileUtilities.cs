/*
 * Writes one line of text to a file, appending by default, and reads a text file back as a list of
 * lines.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace LDTeditor
{
	public static class TextFileUtilities
	{
		public static void WriteToTextFile(string fileName, string text)
		{
			// The short form always appends and uses the Windows-1252 code page.
			WriteToTextFile(fileName, text, true, Encoding.GetEncoding("windows-1252"));
		}

		/// <summary> Schreibt den Text als Zeile in die angegebene Datei und legt den Ordner bei Bedarf an.
		/// </summary>
		public static void WriteToTextFile(string fileName, string text, bool append, Encoding encoding)
		{
			// GetFullPath comes first because GetDirectoryName of a bare name such as "log.txt" is
			// empty, and CreateDirectory rejects an empty path.
			if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(fileName))))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
			}
			using (StreamWriter sw = new StreamWriter(fileName, append, encoding))
			{
				try
				{
					sw.WriteLine(text);
				}
				finally
				{
					sw.Flush();
					sw.Close();
				}
			}
		}


		/// <summary>
		/// Gibt die Zeilen der angegebenen Textdatei als Liste zurück, bei einem Fehler null.
		/// </summary>
		public static List<string> ReadTextLines(string textFilePath)
		{
			var lines = new List<string>();
			try
			{
				string line;
				// StreamReader picks the encoding from a byte order mark and otherwise reads
				// UTF-8, not the Windows-1252 used when writing.
				using (var file = new StreamReader(textFilePath))
				{
					while ((line = file.ReadLine()) != null)
					{
						lines.Add(line);
					}
				}
			}
			catch
			{
				// Any failure, a missing file included, gives null, while an empty file gives an
				// empty list.
				return null;
			}
			return lines;
		}

	}
}
