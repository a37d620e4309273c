using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace DorsaVia.Updater
{
	/// <summary>
	/// Fetches the setup package for one screen layout and hands it to the device's cab installer.
	/// </summary>
	internal class UpdateManager
	{
		/// <summary>
		/// Downloads Update_VGA.cab or Update_QVGA.cab from the base address in the appSettings
		/// entry UpdateUrl into the temp folder, then starts wceload.exe on it. Errors are not
		/// caught, so a failed download or a missing installer leaves the caller's dialog open.
		/// </summary>
		public static void DownloadAndInstallUpdate(bool VGA)
		{
			string package;
			if (VGA)
				package = "Update_VGA.cab";
			else
				package = "Update_QVGA.cab";

			Uri source = new Uri(new Uri(ConfigurationManager.AppSettings["UpdateUrl"]), package);
			string target = Path.Combine(Path.GetTempPath(), package);
			using (WebClient client = new WebClient())
			{
				client.DownloadFile(source, target);
			}

			Process.Start("wceload.exe", "\"" + target + "\"");
		}
	}
}
