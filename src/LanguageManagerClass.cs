using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace DorsaVia.Updater
{
	/// <summary>
	/// Translates the dialog's English texts into the language of the user interface. Each
	/// language has a table embedded in the assembly as Languages/&lt;two-letter name&gt;.txt, one
	/// "English text=translation" a line, in UTF-8.
	/// </summary>
	internal class LanguageManagerClass
	{
		private static readonly object tableLock = new object();

		/// <summary>
		/// Two-letter name of the language whose table is loaded, or null before first use.
		/// </summary>
		private static string tableLanguage;
		private static Hashtable table;

		/// <summary>
		/// Returns the text in the current UI culture's language. A text that the table lacks, and
		/// every text in a language with no table, comes back as it was given.
		/// </summary>
		public static string GetText(string text)
		{
			string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			string translation;
			lock (tableLock)
			{
				// The table is read on first use and again whenever the UI language has changed.
				if (tableLanguage != language)
				{
					table = LoadTable(language);
					tableLanguage = language;
				}
				translation = (string)table[text];
			}
			if (translation == null)
				return text;
			return translation;
		}

		/// <summary>
		/// Reads the embedded table of one language. A language with no table gives an empty one.
		/// </summary>
		private static Hashtable LoadTable(string language)
		{
			Hashtable result = new Hashtable();
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Updater.Languages." + language + ".txt");
			if (stream == null)
				return result;
			using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int separator = line.IndexOf('=');
					if (separator > 0)
						result[line.Substring(0, separator)] = line.Substring(separator + 1);
				}
			}
			return result;
		}
	}
}
