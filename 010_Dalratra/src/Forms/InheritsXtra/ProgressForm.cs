using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsXtra
{
	/// <summary>
	/// Șablon pentru o formă din care se vor moșteni.
	/// </summary>
	public class ProgressForm : Dalratra.Controls.Forms.XtrForm
	{
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton1;
		private Elegant.Ui.ProgressBar ProgressBar;
		private Elegant.Ui.Label Label1;

		// cheamarea progresului reala
		string ProgressText;
		bool InCurrStep;
		bool Succes;
		// set by the constructor; nothing else reads it
		bool OkButton;

		internal string detailText ;   // mesaj de eroare/confirmare

		// eveniment pentru schimbarea pasului de progres
		public event EventHandler CurrentStepChanged;
		// eveniment la schimbarea textului

		public event EventHandler TextWillChange;
		// eveniment pentru terminarea progresului
		public event EventHandler ProgressEnd;

		// timer-ul pentru bara de progres
		private System.Windows.Forms.Timer PrgTimer;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region "progress"

		// nr pasului curent
		internal int GetCurrentStep()
		{
			return ProgressBar.Value;
		}

		internal void SetCurrentStep(int value)
		{
			ProgressBar.Value = value;
		}


		/// <summary>
		/// Porneste progresul
		/// Apeleaza asta pentru a porni bara de progres.
		/// </summary>
		/// <param name="ProgressTerm">Variabila pentru indicarea desfasurarii progresului</param>
		/// <param name="StpsCount">Numarul de pasi</param>
		/// <returns>True daca termina toti pasii, False daca nu</returns>
		public bool StartProgress(string ProgressTerm,int StpsCount)
		{
			// A null term throws here; an empty one keeps the previous or default caption.
			if(ProgressTerm.Length > 0)
				ProgressText = ProgressTerm;
			ProgressText = Dalratra.Classes.ProgramLanguage.Term(ProgressText);
			SetCurrentStep(0);
			ProgressBar.MaxValue = StpsCount;
			// pornim timer-ul care pune in mers progesul
			PrgTimer.Start();

			// apelam forma ca si dialog
			ShowMeAsDialog();
			return Succes;
		}

		// actpnfriteaza progresul la fiecare 100 de msec
		private void PrgTimer_Tick(object sender, System.EventArgs e)
		{
			// A tick can arrive while the previous step's handlers are still running; it is
			// skipped and the timer is slowed by 5 ms instead.
			if (InCurrStep)     // a mai intrat...
			{
				PrgTimer.Interval += 5;      // incetinim
			}
			else     // e intrare noua
			{
				InCurrStep = true;     // avem verificare...
				// ii spunem programului ca ne pregatim de urmatorul pas 
				TextWillChange(null, null);

				// detailText must not be null; when empty only the caption and step count are
				// shown.
				Label1.Text = ProgressText + " " + (GetCurrentStep()+1).ToString() +
					"/" + ProgressBar.MaxValue.ToString() + "\n" + (detailText.Length>0?("("+detailText):"");

				
				// pregatim progresul pentru pasul nou
				CurrentStepChanged(null, null);

				// afisam in bara noul pas si notificam
				// verificam sfarsitul
				if (GetCurrentStep() > ProgressBar.MaxValue -1)      // am terminat toti pasii
				{
					// With 3 steps the bar reaches 3 on the third tick, and the fourth tick ends
					// the progress.
					PrgTimer.Stop();      // timer-ul sa nu mai ruleze
					if (ProgressEnd != null)
						ProgressEnd(this, null);   // anuntam sfarsitul progresului

					Close();     // inchidem forma
				}
				else    //  e si un pas
				{
					SetCurrentStep(GetCurrentStep() + 1);
					// After a finished step the timer speeds up again by 5 ms, but never below 5
					// ms.
					if (PrgTimer.Interval > 5 )    // timer-ul incetinit sa revina
						PrgTimer.Interval -= 5;
				}
				InCurrStep = false;
			}
		}
		#endregion

		private void InitializeComponent() 
		{
			this.XtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.ProgressBar = new Elegant.Ui.ProgressBar();
			this.Label1 = new Elegant.Ui.Label();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			// 
			// XtrButton1
			// 
			this.XtrButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.XtrButton1.Location = new System.Drawing.Point(300, 82);
			this.XtrButton1.MyCommand = FormCommand.CloseForm;
			this.XtrButton1.Name = "XtrButton1";
			this.XtrButton1.Size = new System.Drawing.Size(109, 30);
			this.XtrButton1.TabIndex = 1;
			this.XtrButton1.Text = "Cancel";
			this.XtrButton1.Word = "Cancel";
			this.XtrButton1.Click += new System.EventHandler(this.XtrButton1_Click);
			// 
			// ProgressBar
			// 
			this.ProgressBar.Location = new System.Drawing.Point(10, 40);
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(399, 35);
			this.ProgressBar.TabIndex = 2;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(10, 9);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(399, 26);
			this.Label1.TabIndex = 3;
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.XtrButton1;
			this.ClientSize = new System.Drawing.Size(418, 118);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.ProgressBar);
			this.Controls.Add(this.XtrButton1);
			this.Font = new System.Drawing.Font("Arial", 8.5F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.ShowInTaskbar = false;
			this.Text = "Progress";
			this.TopMost = true;
			this.Word = "Progress";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);

		}

		public ProgressForm() 
		{
			InitializeComponent();

			// necunoscute
			components = null;
			ProgressText = "Progres...";
			InCurrStep = false;
			Succes = true;
			detailText = "";

			// fara butonul ok
			OkButton = true;

			PrgTimer = new System.Windows.Forms.Timer();
			PrgTimer.Tick += new EventHandler(this.PrgTimer_Tick);

			// metode goale
			TextWillChange += delegate {};
			// Empty handlers let the tick raise these two events without a null check; ProgressEnd
			// has none, so it is checked before raising.
			CurrentStepChanged += delegate {};
			PrgTimer.Interval = 100;
		}


#region "Interface"

		private void XtrButton1_Click(object sender, EventArgs e)
		{
			Succes = false;
			Close();
		}

		private void ProgressForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stopping here also covers Cancel and Esc, so no tick runs after closing.
			PrgTimer.Stop();
		}
#endregion

	}
}
