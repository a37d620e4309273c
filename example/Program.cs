using System;
using System.Windows.Forms;

namespace DorsaVia.Updater.Example
{
	/// <summary>
	/// Does the caller's part: builds the dialog from the command line and shows it.
	/// Arguments: free|paid, VGA|QVGA, current version, latest version, release date, file size
	/// in bytes, changes.
	/// </summary>
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			UpdateForm form = new UpdateForm(args[0] == "free", args[1] == "VGA");
			form.CurrentVersion = args[2];
			form.LatestVersion = args[3];
			form.ReleaseDate = DateTime.Parse(args[4]);
			form.Filesize = int.Parse(args[5]);
			form.Changes = args[6];
			Application.Run(form);
		}
	}
}
