/*
 * Shows a screen offering a newer version: the current and latest version numbers, the release
 * date, the file size, change notes and whether the update is free. The constructor builds one of
 * two fixed layouts depending on the VGA flag, then replaces the caption and button texts with
 * strings from LanguageManagerClass. Callers then fill in the values through write-only
 * properties, each writing straight into a control that the chosen layout method created. The same
 * flag also picks the background image in OnPaintBackground and is passed to UpdateManager when
 * the update button is pressed. Either button closes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace DorsaVia.Updater
{
	internal class UpdateForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both layout methods create and assign all thirteen of these controls, so any of them may
		/// be used once the constructor has run its layout step.
		/// </summary>
		private System.Windows.Forms.Label LBL_header;
		private System.Windows.Forms.Label LBL_currentversion_value;
		private System.Windows.Forms.Button BTN_update;
		private System.Windows.Forms.TextBox TB_info;
		private System.Windows.Forms.Button BTN_cancel;
		private System.Windows.Forms.Label LBL_freeupdate;
		private Label LBL_currentversion;
		private Panel panel1;
		private Panel panel2;
		private Label LBL_releasedate;
		private Label LBL_filesize;
		private Label LBL_latestversion_value;
		private Label LBL_latestversion;

		/// <summary>
		/// Stored because the layout choice matters again after construction: OnPaintBackground
		/// picks its image from it, and the update click passes it on.
		/// </summary>
		private bool VGA;

		/// <summary>
		/// freeupdate only chooses which of two notices LBL_freeupdate shows. VGA chooses between
		/// the 480-pixel-wide layout and the 240-pixel-wide one.
		/// </summary>
		public UpdateForm(bool freeupdate, bool VGA)
		{
			this.VGA = VGA;

			// This must come before the text assignments below, because the label and button
			// fields are still null until a layout method has created them.
			if (VGA)
				InitializeComponent_VGA();
			else
				InitializeComponent_QVGA();

			// The colon is appended after the lookup, so the text key is the bare phrase, for
			// example "Your version". LBL_filesize gets its caption here, but the Filesize setter
			// later overwrites that same label with the size.
			LBL_currentversion.Text = LanguageManagerClass.GetText("Your version") + ":";
			LBL_filesize.Text = LanguageManagerClass.GetText("Filesize") + ":";
			LBL_header.Text = LanguageManagerClass.GetText("New version available!");
			LBL_latestversion.Text = LanguageManagerClass.GetText("Latest version") + ":";

			BTN_cancel.Text = LanguageManagerClass.GetText("Cancel");
			BTN_update.Text = LanguageManagerClass.GetText("UPDATE");

			// This replaces the design-time notice in either case, so the shown text always comes
			// from the language lookup.
			if (freeupdate)
				LBL_freeupdate.Text = LanguageManagerClass.GetText("This update is free for you!");
			else
				LBL_freeupdate.Text = LanguageManagerClass.GetText("CAUTION! This update is NOT for free!");
		}

		/// <summary>
		/// Write-only. The string is shown exactly as given, with no parsing or formatting, and the
		/// same holds for LatestVersion and Changes.
		/// </summary>
		public string CurrentVersion
		{
			set { LBL_currentversion_value.Text = value; }
		}

		public string LatestVersion
		{
			set { LBL_latestversion_value.Text = value; }
		}

		public string Changes
		{
			set { TB_info.Text = value; }
		}

		/// <summary>
		/// ToShortDateString formats with the current culture's short date pattern, so the shown
		/// order of day, month and year follows the device settings.
		/// </summary>
		public DateTime ReleaseDate
		{
			set { LBL_releasedate.Text = value.ToShortDateString(); }
		}
		/// <summary>
		/// Uses decimal units (1000, not 1024) and rounds to three places. 782223 gives 782.223 and
		/// shows "782.223kB", and 2500000 shows "2.5MB". Both bounds are exclusive: 1000 shows
		/// "1000 Bytes", and 1000000 shows "1000kB". Zero or negative values fall through to "
		/// Bytes". Only the Bytes case has a space before the unit.
		/// </summary>
		public int Filesize
		{
			set
			{
				if (value > 1000000)
					LBL_filesize.Text = System.Math.Round((double)value / 1000000, 3) + "MB";
				else if (value > 1000)
					LBL_filesize.Text = System.Math.Round((double)value / 1000, 3) + "kB";
				else
					LBL_filesize.Text = value + " Bytes";
			}
		}

		/// <summary>
		/// Base painting is not called, so the form's BackColor is never filled. Only the embedded
		/// image is drawn, at its own size from the top-left corner.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Stream bg;
			// The names must match the embedded resource names exactly. GetManifestResourceStream
			// returns null when no resource with that name is embedded.
			if (VGA)
				bg = Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Updater.UpdateFormBG_VGA.gif");
			else
				bg = Assembly.GetExecutingAssembly().GetManifestResourceStream("DorsaVia.Updater.UpdateFormBG_QVGA.gif");
			// Each paint loads the image anew, so the stream and the Bitmap are released here.
			using (bg)
			using (Image image = new Bitmap(bg))
				e.Graphics.DrawImage(image, 0, 0);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only forwards to the base form. Disposing a control also disposes the child controls
			// in its Controls collection, which covers every control the layout methods added.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.LBL_header = new System.Windows.Forms.Label();
			this.LBL_currentversion = new System.Windows.Forms.Label();
			this.LBL_currentversion_value = new System.Windows.Forms.Label();
			this.BTN_update = new System.Windows.Forms.Button();
			this.TB_info = new System.Windows.Forms.TextBox();
			this.BTN_cancel = new System.Windows.Forms.Button();
			this.LBL_freeupdate = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.LBL_releasedate = new System.Windows.Forms.Label();
			this.LBL_filesize = new System.Windows.Forms.Label();
			this.LBL_latestversion_value = new System.Windows.Forms.Label();
			this.LBL_latestversion = new System.Windows.Forms.Label();
			// 
			// LBL_header
			// 
			this.LBL_header.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.LBL_header.Location = new System.Drawing.Point(0, 4);
			this.LBL_header.Size = new System.Drawing.Size(480, 40);
			this.LBL_header.Text = "Neue Version verfügbar!";
			this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LBL_currentversion
			// 
			this.LBL_currentversion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LBL_currentversion.Location = new System.Drawing.Point(0, 66);
			this.LBL_currentversion.Size = new System.Drawing.Size(240, 30);
			this.LBL_currentversion.Text = "Your version:";
			this.LBL_currentversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_currentversion_value
			// 
			this.LBL_currentversion_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_currentversion_value.Location = new System.Drawing.Point(240, 66);
			this.LBL_currentversion_value.Size = new System.Drawing.Size(240, 30);
			this.LBL_currentversion_value.Text = "2006 (4.5)";
			// 
			// BTN_update
			// 
			this.BTN_update.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.BTN_update.Location = new System.Drawing.Point(4, 369);
			this.BTN_update.Size = new System.Drawing.Size(234, 50);
			this.BTN_update.Text = "UPDATE";
			this.BTN_update.Click += new System.EventHandler(this.BTN_update_Click);
			// 
			// TB_info
			// 
			this.TB_info.BackColor = System.Drawing.Color.White;
			this.TB_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			this.TB_info.Location = new System.Drawing.Point(4, 94);
			this.TB_info.Multiline = true;
			this.TB_info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TB_info.Size = new System.Drawing.Size(472, 156);
			// 
			// BTN_cancel
			// 
			this.BTN_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.BTN_cancel.Location = new System.Drawing.Point(242, 369);
			this.BTN_cancel.Size = new System.Drawing.Size(234, 50);
			this.BTN_cancel.Text = "Cancel";
			this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
			// 
			// LBL_freeupdate
			// 
			this.LBL_freeupdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.LBL_freeupdate.Location = new System.Drawing.Point(0, 420);
			this.LBL_freeupdate.Size = new System.Drawing.Size(480, 60);
			this.LBL_freeupdate.Text = "CAUTION! This update is NOT for free!";
			this.LBL_freeupdate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.LBL_header);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(480, 50);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
			this.panel2.Controls.Add(this.LBL_releasedate);
			this.panel2.Controls.Add(this.TB_info);
			this.panel2.Controls.Add(this.LBL_filesize);
			this.panel2.Controls.Add(this.LBL_latestversion_value);
			this.panel2.Controls.Add(this.LBL_latestversion);
			this.panel2.Location = new System.Drawing.Point(0, 109);
			this.panel2.Size = new System.Drawing.Size(480, 254);
			// 
			// LBL_releasedate
			// 
			this.LBL_releasedate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_releasedate.Location = new System.Drawing.Point(240, 36);
			this.LBL_releasedate.Size = new System.Drawing.Size(240, 30);
			this.LBL_releasedate.Text = "22.12.1933";
			// 
			// LBL_filesize
			// 
			this.LBL_filesize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_filesize.Location = new System.Drawing.Point(240, 66);
			this.LBL_filesize.Size = new System.Drawing.Size(240, 30);
			this.LBL_filesize.Text = "782.223 kB";
			// 
			// LBL_latestversion_value
			// 
			this.LBL_latestversion_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_latestversion_value.Location = new System.Drawing.Point(240, 6);
			this.LBL_latestversion_value.Size = new System.Drawing.Size(240, 30);
			this.LBL_latestversion_value.Text = "2006 (4.7)";
			// 
			// LBL_latestversion
			// 
			this.LBL_latestversion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LBL_latestversion.Location = new System.Drawing.Point(0, 6);
			this.LBL_latestversion.Size = new System.Drawing.Size(240, 30);
			this.LBL_latestversion.Text = "Latest version:";
			this.LBL_latestversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// UpdateForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			this.ClientSize = new System.Drawing.Size(480, 640);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.LBL_freeupdate);
			this.Controls.Add(this.BTN_cancel);
			this.Controls.Add(this.BTN_update);
			this.Controls.Add(this.LBL_currentversion_value);
			this.Controls.Add(this.LBL_currentversion);
			this.Controls.Add(this.panel2);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			this.Location = new System.Drawing.Point(0, 0);
			this.Text = "UpdateForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

		}
		/// <summary>
		/// The small layout uses roughly half of every VGA coordinate and size. It is built top to
		/// bottom: a header panel, the current-version row, a tinted panel with the release
		/// details, then the buttons and the notice.
		/// </summary>
		private void InitializeComponent_QVGA()
		{
			this.LBL_header = new System.Windows.Forms.Label();
			this.LBL_currentversion = new System.Windows.Forms.Label();
			this.LBL_currentversion_value = new System.Windows.Forms.Label();
			this.BTN_update = new System.Windows.Forms.Button();
			this.TB_info = new System.Windows.Forms.TextBox();
			this.BTN_cancel = new System.Windows.Forms.Button();
			this.LBL_freeupdate = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.LBL_releasedate = new System.Windows.Forms.Label();
			this.LBL_filesize = new System.Windows.Forms.Label();
			this.LBL_latestversion_value = new System.Windows.Forms.Label();
			this.LBL_latestversion = new System.Windows.Forms.Label();
			// 
			// LBL_header
			// 
			this.LBL_header.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			// The header is placed inside panel1, so this position is relative to that 240x25
			// panel, not to the form.
			this.LBL_header.Location = new System.Drawing.Point(0, 2);
			this.LBL_header.Size = new System.Drawing.Size(240, 20);
			this.LBL_header.Text = "Neue Version verfügbar!";
			this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LBL_currentversion
			// 
			this.LBL_currentversion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			// The caption and value pairs share one row. Captions are 120 wide and right-aligned
			// at x 0, values start at x 120, so each pair fills the full 240 width.
			this.LBL_currentversion.Location = new System.Drawing.Point(0, 33);
			this.LBL_currentversion.Size = new System.Drawing.Size(120, 15);
			this.LBL_currentversion.Text = "Your version:";
			this.LBL_currentversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_currentversion_value
			// 
			this.LBL_currentversion_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			// y 33 puts this row between panel1, which ends at 25, and panel2, which starts at 55.
			this.LBL_currentversion_value.Location = new System.Drawing.Point(120, 33);
			this.LBL_currentversion_value.Size = new System.Drawing.Size(120, 15);
			this.LBL_currentversion_value.Text = "2006 (4.5)";
			// 
			// BTN_update
			// 
			this.BTN_update.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			// The buttons start at y 185, just below panel2's bottom edge at 55 + 127 = 182.
			this.BTN_update.Location = new System.Drawing.Point(2, 185);
			this.BTN_update.Size = new System.Drawing.Size(117, 25);
			this.BTN_update.Text = "UPDATE";
			this.BTN_update.Click += new System.EventHandler(this.BTN_update_Click);
			// 
			// TB_info
			// 
			this.TB_info.BackColor = System.Drawing.Color.White;
			this.TB_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			// TB_info sits inside panel2, so y 47 is relative to that panel. Its bottom at 47 + 78
			// = 125 stays within panel2's height of 127.
			this.TB_info.Location = new System.Drawing.Point(2, 47);
			this.TB_info.Multiline = true;
			// With both scroll bars, long change notes stay inside the fixed 236x78 box.
			this.TB_info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TB_info.Size = new System.Drawing.Size(236, 78);
			// 
			// BTN_cancel
			// 
			this.BTN_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			// The two 117-wide buttons at x 2 and x 121 leave a 2-pixel margin on each side and a
			// 2-pixel gap between them (119 to 121).
			this.BTN_cancel.Location = new System.Drawing.Point(121, 185);
			this.BTN_cancel.Size = new System.Drawing.Size(117, 25);
			this.BTN_cancel.Text = "Cancel";
			this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
			// 
			// LBL_freeupdate
			// 
			this.LBL_freeupdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			// y 210 starts directly where the buttons end (185 + 25). The label is 30 high, so two
			// lines of notice text can fit.
			this.LBL_freeupdate.Location = new System.Drawing.Point(0, 210);
			this.LBL_freeupdate.Size = new System.Drawing.Size(240, 30);
			this.LBL_freeupdate.Text = "CAUTION! This update is NOT for free!";
			this.LBL_freeupdate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.LBL_header);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(240, 25);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
			// Every control added here is positioned relative to panel2. For example,
			// LBL_latestversion at y 3 lands at y 58 on the form.
			this.panel2.Controls.Add(this.LBL_releasedate);
			this.panel2.Controls.Add(this.TB_info);
			this.panel2.Controls.Add(this.LBL_filesize);
			this.panel2.Controls.Add(this.LBL_latestversion_value);
			this.panel2.Controls.Add(this.LBL_latestversion);
			this.panel2.Location = new System.Drawing.Point(0, 55);
			this.panel2.Size = new System.Drawing.Size(240, 127);
			// 
			// LBL_releasedate
			// 
			this.LBL_releasedate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			// The release-date row has a value label but no caption label of its own.
			this.LBL_releasedate.Location = new System.Drawing.Point(120, 18);
			this.LBL_releasedate.Size = new System.Drawing.Size(120, 15);
			this.LBL_releasedate.Text = "22.12.1933";
			// 
			// LBL_filesize
			// 
			this.LBL_filesize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_filesize.Location = new System.Drawing.Point(120, 33);
			this.LBL_filesize.Size = new System.Drawing.Size(120, 15);
			this.LBL_filesize.Text = "782.223 kB";
			// 
			// LBL_latestversion_value
			// 
			this.LBL_latestversion_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_latestversion_value.Location = new System.Drawing.Point(120, 3);
			this.LBL_latestversion_value.Size = new System.Drawing.Size(120, 15);
			this.LBL_latestversion_value.Text = "2006 (4.7)";
			// 
			// LBL_latestversion
			// 
			this.LBL_latestversion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LBL_latestversion.Location = new System.Drawing.Point(0, 3);
			this.LBL_latestversion.Size = new System.Drawing.Size(120, 15);
			this.LBL_latestversion.Text = "Latest version:";
			this.LBL_latestversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// UpdateForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			// The form is maximized at 372, so the window fills the screen whatever this client
			// size is.
			this.ClientSize = new System.Drawing.Size(480, 640);
			// In Windows Forms, controls added earlier sit higher in the z-order. This only
			// matters if positions are changed so that controls overlap.
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.LBL_freeupdate);
			this.Controls.Add(this.BTN_cancel);
			this.Controls.Add(this.BTN_update);
			this.Controls.Add(this.LBL_currentversion_value);
			this.Controls.Add(this.LBL_currentversion);
			this.Controls.Add(this.panel2);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			this.Location = new System.Drawing.Point(0, 0);
			this.Text = "UpdateForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

		}
		/// <summary>
		/// The large layout doubles the small one: panel2 spans y 109 to 363, the buttons start at
		/// 369, and the notice starts at 420, right below the 50-high buttons.
		/// </summary>
		private void InitializeComponent_VGA()
		{
			this.LBL_header = new System.Windows.Forms.Label();
			this.LBL_currentversion = new System.Windows.Forms.Label();
			this.LBL_currentversion_value = new System.Windows.Forms.Label();
			this.BTN_update = new System.Windows.Forms.Button();
			this.TB_info = new System.Windows.Forms.TextBox();
			this.BTN_cancel = new System.Windows.Forms.Button();
			this.LBL_freeupdate = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.LBL_releasedate = new System.Windows.Forms.Label();
			this.LBL_filesize = new System.Windows.Forms.Label();
			this.LBL_latestversion_value = new System.Windows.Forms.Label();
			this.LBL_latestversion = new System.Windows.Forms.Label();
			// 
			// LBL_header
			// 
			this.LBL_header.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			// This position is relative to panel1, which is 480x50 in this layout.
			this.LBL_header.Location = new System.Drawing.Point(0, 4);
			this.LBL_header.Size = new System.Drawing.Size(480, 40);
			this.LBL_header.Text = "Neue Version verfügbar!";
			this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LBL_currentversion
			// 
			this.LBL_currentversion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			// As in the small layout, the captions are right-aligned in the left 240 pixels and
			// the values are left-aligned from x 240.
			this.LBL_currentversion.Location = new System.Drawing.Point(0, 66);
			this.LBL_currentversion.Size = new System.Drawing.Size(240, 30);
			this.LBL_currentversion.Text = "Your version:";
			this.LBL_currentversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_currentversion_value
			// 
			this.LBL_currentversion_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_currentversion_value.Location = new System.Drawing.Point(240, 66);
			this.LBL_currentversion_value.Size = new System.Drawing.Size(240, 30);
			this.LBL_currentversion_value.Text = "2006 (4.5)";
			// 
			// BTN_update
			// 
			this.BTN_update.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.BTN_update.Location = new System.Drawing.Point(4, 369);
			this.BTN_update.Size = new System.Drawing.Size(234, 50);
			this.BTN_update.Text = "UPDATE";
			this.BTN_update.Click += new System.EventHandler(this.BTN_update_Click);
			// 
			// TB_info
			// 
			this.TB_info.BackColor = System.Drawing.Color.White;
			this.TB_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			// This position is relative to panel2. The box ends at 94 + 156 = 250, inside panel2's
			// 254 height.
			this.TB_info.Location = new System.Drawing.Point(4, 94);
			this.TB_info.Multiline = true;
			this.TB_info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TB_info.Size = new System.Drawing.Size(472, 156);
			// 
			// BTN_cancel
			// 
			this.BTN_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			// The two 234-wide buttons at x 4 and x 242 leave 4-pixel margins and a 4-pixel gap
			// across the 480 width.
			this.BTN_cancel.Location = new System.Drawing.Point(242, 369);
			this.BTN_cancel.Size = new System.Drawing.Size(234, 50);
			this.BTN_cancel.Text = "Cancel";
			this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
			// 
			// LBL_freeupdate
			// 
			this.LBL_freeupdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.LBL_freeupdate.Location = new System.Drawing.Point(0, 420);
			this.LBL_freeupdate.Size = new System.Drawing.Size(480, 60);
			this.LBL_freeupdate.Text = "CAUTION! This update is NOT for free!";
			this.LBL_freeupdate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.LBL_header);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(480, 50);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
			this.panel2.Controls.Add(this.LBL_releasedate);
			this.panel2.Controls.Add(this.TB_info);
			this.panel2.Controls.Add(this.LBL_filesize);
			this.panel2.Controls.Add(this.LBL_latestversion_value);
			this.panel2.Controls.Add(this.LBL_latestversion);
			// The panel ends at y 109 + 254 = 363, which leaves a 6-pixel gap above the buttons at
			// 369.
			this.panel2.Location = new System.Drawing.Point(0, 109);
			this.panel2.Size = new System.Drawing.Size(480, 254);
			// 
			// LBL_releasedate
			// 
			this.LBL_releasedate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_releasedate.Location = new System.Drawing.Point(240, 36);
			this.LBL_releasedate.Size = new System.Drawing.Size(240, 30);
			this.LBL_releasedate.Text = "22.12.1933";
			// 
			// LBL_filesize
			// 
			this.LBL_filesize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_filesize.Location = new System.Drawing.Point(240, 66);
			this.LBL_filesize.Size = new System.Drawing.Size(240, 30);
			this.LBL_filesize.Text = "782.223 kB";
			// 
			// LBL_latestversion_value
			// 
			this.LBL_latestversion_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LBL_latestversion_value.Location = new System.Drawing.Point(240, 6);
			this.LBL_latestversion_value.Size = new System.Drawing.Size(240, 30);
			this.LBL_latestversion_value.Text = "2006 (4.7)";
			// 
			// LBL_latestversion
			// 
			this.LBL_latestversion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LBL_latestversion.Location = new System.Drawing.Point(0, 6);
			this.LBL_latestversion.Size = new System.Drawing.Size(240, 30);
			this.LBL_latestversion.Text = "Latest version:";
			this.LBL_latestversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// UpdateForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			this.ClientSize = new System.Drawing.Size(480, 640);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.LBL_freeupdate);
			this.Controls.Add(this.BTN_cancel);
			this.Controls.Add(this.BTN_update);
			this.Controls.Add(this.LBL_currentversion_value);
			this.Controls.Add(this.LBL_currentversion);
			this.Controls.Add(this.panel2);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			this.Location = new System.Drawing.Point(0, 0);
			this.Text = "UpdateForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

		}

		/// <summary>
		/// Closes the form without calling UpdateManager, so nothing is downloaded.
		/// </summary>
		private void BTN_cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The download and install call runs on the UI thread before Close. The form stays open
		/// until that call returns, and Close is not reached if the call throws.
		/// </summary>
		private void BTN_update_Click(object sender, EventArgs e)
		{
			UpdateManager.DownloadAndInstallUpdate(VGA);

			this.Close();
		}
	}
}
