/*
 * Downloads a remote file into a local folder while a progress dialog is shown. DownloadThis sets
 * the target path and URL on the Downloader, starts the download and shows the form as a dialog.
 * The Downloader's events record byte counts into shared fields, and a 500 ms UI timer reads those
 * fields to update the bar and label. The timer closes the form once the completion handler has
 * set DownloadDone. The caller then gets the saved path only if DoneWell is set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Dalratra.Classes;
using System.Threading;
namespace Dalratra.Forms.InheritsDalratra
{
	public partial class FrmFileDownloader : Controls.Forms.XtrForm
	{
		Classes.Methods.Downloader Downloader;
		public bool DoneWell;
		public bool DownloadDone;
		public event EventHandler DownloadComplated;
		private System.Windows.Forms.Timer timer1;

		//************************************************************************
		public FrmFileDownloader()
		{
			DoneWell = false;
			DownloadDone = false;
			Caption = "";
			Recived = 0;
			TotalBytes = 0;
			Txt = "تحميل الملف";
			Dir = "";
			components = null;

			this.InitializeComponent();

			timer1 = new System.Windows.Forms.Timer();
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.timer1.Interval = 500;

			Downloader = new Classes.Methods.Downloader();
			Downloader.DownloadProgressChanged += new EventHandler<Dalratra.Classes.Methods.DownloadProgressEventArgs>(Downloader_DownloadProgressChanged);
			Downloader.DownloadError += new EventHandler<Dalratra.Classes.Methods.DownloadErrorEventArgs>(Downloader_DownloadError);
			Downloader.DownloadCompleted += new EventHandler<Dalratra.Classes.Methods.DownloadCompleteEventArgs>(Downloader_DownloadCompleted);
			DownloadComplated += new System.EventHandler(this.FrmFileDownloader_DownloadComplated);
			this.SetInternalDirectory();
		}

		//************************************************************************
		private string Caption;
		private string Txt;
		private int Recived;
		private int TotalBytes;
		private string Dir;
		/// <summary>
		/// The parameter Txt becomes the window caption, while the field this.Txt, the label
		/// heading, is replaced by its translated term.
		/// </summary>
		public string DownloadThis(string Src,string Txt)
		{
			Caption = Txt;
			this.Txt = ProgramLanguage.Term(this.Txt);
			string MyD = Dir;
			// The name is the folder, the current tick count and the last four characters of Src,
			// so "…/a.pdf" gives ".pdf"; a Src shorter than four characters makes Substring throw.
			string Path = MyD + DateTime.Now.Ticks + Src.Substring(Src.Length - 4);
			Downloader.DownloadPath = Path;
			Downloader.FileURL = Src;
			timer1.Enabled = true;

			Downloader.TryDownload();
			this.ShowMeAsDialog();

			// DoneWell is read only after the dialog returns, so it holds whatever the completion
			// handler set before the form closed.
			if (DoneWell)
				return Downloader.DownloadPath;
			else
				return "";
		}

		//************************************************************************
		private void FrmFileDownloader_DownloadComplated(object sender, EventArgs e)
		{

		}

		private void Downloader_DownloadError(object sender, Classes.Methods.DownloadErrorEventArgs e)
		{
		}

		private void Downloader_DownloadCompleted(object sender, Classes.Methods.DownloadCompleteEventArgs e)
		{
			// Counts as success only when a size above 5 bytes was reported and all of it arrived;
			// e.g. 1024 of 1024 is true, but an unknown size (0) is false.
			DoneWell = TotalBytes == Recived && TotalBytes > 5;

			DownloadDone = true;
		}

		//Fired on every progress of the download
		private void Downloader_DownloadProgressChanged(object sender, Classes.Methods.DownloadProgressEventArgs e)
		{
			// The first reported size above 5 bytes is kept, and later sizes are ignored.
			if (TotalBytes < 5)
			{
				int _totalBytes = (int)e.TotalBytes;
				if (_totalBytes > 5)
				{
					TotalBytes = (int)e.TotalBytes;
				}
			}
			Recived = (int)e.BytesRead;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (DownloadDone)
			{
				this.Close();
				return;
			}

			// The maximum only grows, so it stays at least as large as Recived before Value is
			// set.
			if (progressBar1.Maximum == 0 && TotalBytes > 0)
			{
				progressBar1.Maximum = TotalBytes;
			}
			if (progressBar1.Maximum < TotalBytes)
				progressBar1.Maximum = TotalBytes;

			if (progressBar1.Maximum < Recived)
				progressBar1.Maximum = Recived;

			progressBar1.Value = Recived;
			label1.Text =
				Txt
				+ '\n' + "تم تحميـل" + ' ' + Recived
				+ '\n' + "الحجم" + ' ' + TotalBytes;
		}

		//************************************************************************
		private void FrmFileDownloader_FormClosing(object sender, FormClosingEventArgs e)
		{
			timer1.Enabled = false;
		}

		//************************************************************************
		private void SetInternalDirectory()
		{
			// Each new form deletes this folder with any earlier downloads and then recreates it.
			// Failures in either step are ignored.
			Dir = Classes.Directories.DownloadDir;
			if (!Dir.Contains(@"\AppData\Local"))
				Dir = Dir + @"\AppData\Local";
			Dir = Dir + "\\MiniDalratra";
			try
			{
				if (Directory.Exists(Dir))
					Directory.Delete(Dir, true);
			}
			catch (System.Exception)
			{ }

			Thread.Sleep(100);
			try
			{
				if (!Directory.Exists(Dir))
					Directory.CreateDirectory(Dir);
			}
			catch
			{ }
		}

		//************************************************************************

		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnFormLoaded(object sender, EventArgs e)
		{
			if (!Dalratra.Classes.Functions.NoText(Caption))
				this.Text = Caption;
		}

		//*****************************************
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
