/*
 * Drives the update dialog on the test thread and checks what it shows and does. Each test first
 * fixes the culture, then builds an UpdateForm for a free or paid offer and a VGA or QVGA layout,
 * and reads its captions through control indices that both layouts share. The tests cover
 * captions, file-size units, German translation through LanguageManagerClass, and both outcomes of
 * Update. With a local HttpListener serving the package, UpdateManager downloads it and the dialog
 * closes; with no server, a WebException escapes and the dialog stays open.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The dialogs and the UI culture belong to the test thread, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorsaVia.Updater.Tests
{
	public class UpdateFormTests
	{
		/// <summary>
		/// Sets a fixed culture and UI language on the test thread, whatever the machine's locale.
		/// </summary>
		private static void UseCulture(string uiCulture)
		{
			// Fixing the formatting culture as well as the UI language keeps the expected date and
			// size strings independent of the machine's locale.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(uiCulture);
		}

		// The form's Controls in the order that both layouts add them.
		private static Control Header(Form form) { return form.Controls[0].Controls[0]; }
		private static Control Notice(Form form) { return form.Controls[1]; }
		private static Control Cancel(Form form) { return form.Controls[2]; }
		private static Control Update(Form form) { return form.Controls[3]; }
		/// <summary>
		/// Index 6 is a container whose children, as asserted below, are the release date, changes,
		/// size, latest version and its label, in that order.
		/// </summary>
		private static Control Info(Form form, int index) { return form.Controls[6].Controls[index]; }

		[Theory]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void ShowsTheOfferAndPaintsTheLayoutsBackground(bool free, bool vga)
		{
			UseCulture("en-US");
			using (UpdateForm form = new UpdateForm(free, vga))
			{
				form.CurrentVersion = "2006 (4.5)";
				form.LatestVersion = "2006 (4.7)";
				form.ReleaseDate = new DateTime(2026, 12, 1);
				form.Filesize = 782223;
				form.Changes = "Faster routing";
				form.Show();
				using (Bitmap shot = new Bitmap(form.Width, form.Height))
				{
					// Paints the background from the embedded image; a missing one throws here.
					form.DrawToBitmap(shot, new Rectangle(0, 0, form.Width, form.Height));
					// Each repaint releases the image it loaded, so repeated repaints hold no more memory.
					Process process = Process.GetCurrentProcess();
					long before = process.PrivateMemorySize64;
					// After 300 repaints, private memory may grow by at most 10,000,000 bytes; the
					// lower bound of long.MinValue lets any shrinkage pass.
					for (int i = 0; i < 300; i++)
						form.DrawToBitmap(shot, new Rectangle(0, 0, form.Width, form.Height));
					process.Refresh();
					Assert.InRange(process.PrivateMemorySize64 - before, long.MinValue, 10000000);
				}

				Assert.Equal("New version available!", Header(form).Text);
				Assert.Equal(free ? "This update is free for you!" : "CAUTION! This update is NOT for free!", Notice(form).Text);
				Assert.Equal("Cancel", Cancel(form).Text);
				Assert.Equal("UPDATE", Update(form).Text);
				Assert.Equal("2006 (4.5)", form.Controls[4].Text);
				Assert.Equal("Your version:", form.Controls[5].Text);
				Assert.Equal("12/01/2026", Info(form, 0).Text);
				Assert.Equal("Faster routing", Info(form, 1).Text);
				// 782223 bytes divided by 1000 gives 782.223, which stays below the next limit, so
				// it shows in kB.
				Assert.Equal("782.223kB", Info(form, 2).Text);
				Assert.Equal("2006 (4.7)", Info(form, 3).Text);
				Assert.Equal("Latest version:", Info(form, 4).Text);
			}
		}

		/// <summary>
		/// The cases show that a unit changes only above 1000 of the smaller one: 1000 stays in
		/// Bytes, 1000000 is 1000kB, and 1500000 becomes 1.5MB.
		/// </summary>
		[Theory]
		[InlineData(1000, "1000 Bytes")]
		[InlineData(1000000, "1000kB")]
		[InlineData(1500000, "1.5MB")]
		public void FilesizeIsShownInDecimalUnitsWithStrictLimits(int bytes, string shown)
		{
			UseCulture("en-US");
			using (UpdateForm form = new UpdateForm(true, false))
			{
				form.Filesize = bytes;
				Assert.Equal(shown, Info(form, 2).Text);
			}
		}

		[Fact]
		public void CancelClosesTheDialog()
		{
			UseCulture("en-US");
			using (UpdateForm form = new UpdateForm(true, true))
			{
				form.Show();
				((Button)Cancel(form)).PerformClick();
				Assert.False(form.Visible);
			}
		}

		[Fact]
		public void GermanUiCultureTranslatesTheCaptionsAndEnglishReturns()
		{
			UseCulture("de-DE");
			using (UpdateForm form = new UpdateForm(false, false))
			{
				Assert.Equal("Neue Version verfügbar!", Header(form).Text);
				Assert.Equal("ACHTUNG! Dieses Update ist NICHT kostenlos!", Notice(form).Text);
				Assert.Equal("Abbrechen", Cancel(form).Text);
				Assert.Equal("AKTUALISIEREN", Update(form).Text);
				Assert.Equal("Ihre Version:", form.Controls[5].Text);
				Assert.Equal("Neueste Version:", Info(form, 4).Text);
			}
			// A text absent from the German table comes back unchanged.
			Assert.Equal("No such entry", LanguageManagerClass.GetText("No such entry"));

			// The table follows a change of the UI language.
			UseCulture("en-US");
			// GetText sees the new UI language and reloads the table before this lookup.
			Assert.Equal("Cancel", LanguageManagerClass.GetText("Cancel"));
		}

		[Fact]
		public void UpdateDownloadsTheLayoutsPackageAndCloses()
		{
			UseCulture("en-US");
			// The device's cab installer is the stand-in in stubs/.
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
			// Putting the stubs folder first on PATH makes Process.Start find its wceload.exe
			// before any other.
			Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
			string target = Path.Combine(Path.GetTempPath(), "Update_VGA.cab");
			// Deleting any earlier copy lets the later byte comparison prove that this download
			// wrote the file.
			File.Delete(target);

			byte[] served = Encoding.ASCII.GetBytes("VGA package from the test's server");
			string requested = null;
			HttpListener listener = new HttpListener();
			// HttpListener prefixes must end in a slash, and with that slash the manager's
			// relative package name resolves directly under this base.
			listener.Prefixes.Add(ConfigurationManager.AppSettings["UpdateUrl"]);
			listener.Start();
			// The server thread answers exactly one request, records its path and then ends.
			Thread server = new Thread(delegate()
			{
				HttpListenerContext context = listener.GetContext();
				requested = context.Request.Url.AbsolutePath;
				context.Response.OutputStream.Write(served, 0, served.Length);
				context.Response.Close();
			});
			server.Start();
			try
			{
				using (UpdateForm form = new UpdateForm(true, true))
				{
					form.Show();
					((Button)Update(form)).PerformClick();
					Assert.False(form.Visible);
				}
				// The five-second limit keeps a missing request from hanging the test.
				Assert.True(server.Join(5000));
				Assert.Equal("/Update_VGA.cab", requested);
				Assert.Equal(served, File.ReadAllBytes(target));
			}
			finally
			{
				listener.Close();
			}
		}

		[Fact]
		public void UpdateWithNoServerThrowsAndTheDialogStaysOpen()
		{
			UseCulture("en-US");
			using (UpdateForm form = new UpdateForm(true, true))
			{
				form.Show();
				// Nothing listens at UpdateUrl, so DownloadFile throws out of PerformClick before
				// the dialog can close.
				Assert.Throws<WebException>(() => ((Button)Update(form)).PerformClick());
				Assert.True(form.Visible);
			}
		}
	}
}
