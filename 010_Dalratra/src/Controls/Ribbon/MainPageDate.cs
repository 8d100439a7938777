/*
 * A ribbon panel for picking one date by typing it, by choosing it in a drop-down month calendar,
 * or with previous, today and next buttons. The calendar's selection is the single source of
 * truth. The buttons and the typed text all change it through SetDate, and its DateChanged handler
 * rewrites the text box in the configured date format. The textApplied flag records whether the
 * typed text still needs to be applied. Typing clears it, and losing focus parses the text back
 * into the calendar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
	public class MainPageDate : Elegant.Ui.Panel
	{
		private PopupMenu popupMenu;
		private MonthCalendar monthCalendar;
		private Elegant.Ui.DropDown calendarDropDown;
		private Elegant.Ui.Panel navigationPanel = new Elegant.Ui.Panel();
		private Elegant.Ui.Button nextButton = new Elegant.Ui.Button();
		private Elegant.Ui.Button previousButton = new Elegant.Ui.Button();
		private Elegant.Ui.Button todayButton = new Elegant.Ui.Button();
		private Elegant.Ui.TextBox dateTextBox = new Elegant.Ui.TextBox();
		/// <summary>
		/// True while the text box shows the calendar's current selection; false once the user has
		/// edited it.
		/// </summary>
		private bool textApplied = false;
		private bool isUpdating = false;
		
		public MainPageDate()
		{
			InitializeComponent();
			// The calendar is hosted inside the popup that the drop-down opens.
			popupMenu.Items.Add(monthCalendar);
			monthCalendar.DateSelected += OnCalendarDateSelected;
			calendarDropDown.ImageAlign = ContentAlignment.MiddleCenter;
			calendarDropDown.Text = "";
			calendarDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
			calendarDropDown.Image = Properties.Resources.Calnr;
			calendarDropDown.LargeImage = Properties.Resources.Calnr;
			base.Controls.Add(calendarDropDown);
			navigationPanel.Height = 25;
			navigationPanel.Dock = DockStyle.Bottom;
			navigationPanel.Id = StringTable.StringTable.GetString2(4387760);
			nextButton.Id = StringTable.StringTable.GetString2(4387836);
			previousButton.Id = StringTable.StringTable.GetString2(4387912);
			todayButton.Id = StringTable.StringTable.GetString2(4387988);
			nextButton.Width = 50;
			previousButton.Width = 50;
			navigationPanel.Controls.Add(nextButton);
			navigationPanel.Controls.Add(previousButton);
			navigationPanel.Controls.Add(todayButton);
			// WinForms docks controls from back to front, so the Fill-docked text box is brought
			// forward last and takes only the space left by the left drop-down and the bottom
			// navigation panel.
			calendarDropDown.BringToFront();
			nextButton.Dock = DockStyle.Right;
			previousButton.Dock = DockStyle.Left;
			// Previous sits on the left, next on the right, and today fills the width between
			// them.
			todayButton.Dock = DockStyle.Fill;
			nextButton.DrawFocusRectangle = false;
			previousButton.DrawFocusRectangle = false;
			todayButton.DrawFocusRectangle = false;
			dateTextBox.JustNumbers = true;
			dateTextBox.Id = StringTable.StringTable.GetString2(4388064);
			dateTextBox.Font = new Font(this.Font.Name, 9f);
			dateTextBox.TextAlign = HorizontalAlignment.Center;
			nextButton.Text = StringTable.StringTable.GetString2(1385368);
			previousButton.Text = StringTable.StringTable.GetString2(1385354);
			todayButton.Text = Translator.Term(StringTable.StringTable.GetString2(569504));
			// The Click handlers move focus to the panel, so any pending typed text is applied
			// before the date changes.
			nextButton.Click += OnControlClick;
			nextButton.ClickContinue += OnNextDay;
			previousButton.Click += OnControlClick;
			previousButton.ClickContinue += OnPreviousDay;
			todayButton.Click += OnControlClick;
			todayButton.ClickContinue += OnToday;
			calendarDropDown.Click += OnControlClick;
			base.Controls.Add(navigationPanel);
			base.Controls.Add(dateTextBox);
			dateTextBox.Dock = DockStyle.Fill;
			dateTextBox.BringToFront();
			dateTextBox.LostFocus += OnDateTextLostFocus;
			dateTextBox.TextChanged += OnDateTextChanged;
			dateTextBox.KeyDown += OnDateTextKeyDown;
			monthCalendar.MaxSelectionCount = 1;
			monthCalendar.DateChanged += OnCalendarDateChanged;
			// The text is also written explicitly below, because setting the already-selected day
			// may not raise DateChanged.
			monthCalendar.SetDate(DateTime.Now.Date);
			dateTextBox.Text = monthCalendar.SelectionStart.ToString(DatabaseProperties.DateFormat);
			textApplied = true;
		}
		
		public double DateValue
		{
			get { return Functions.GetDateValue(monthCalendar.SelectionStart); }
		}
		
		public DateTime Date
		{
			get { return monthCalendar.SelectionStart; }
			set { monthCalendar.SetDate(value); }
		}
		
		private void OnToday(object c, EventArgs e)
		{
			monthCalendar.SetDate(DateTime.Now.Date);
		}
		
		private void OnPreviousDay(object c, EventArgs e)
		{
			// Stepping from 1 March gives the last day of February, and DateChanged then updates
			// the text.
			monthCalendar.SetDate(monthCalendar.SelectionStart.AddDays(-1));
		}
		
		private void OnNextDay(object c, EventArgs e)
		{
			monthCalendar.SetDate(monthCalendar.SelectionStart.AddDays(1));
		}
		
		private void OnDateTextChanged(object c, EventArgs e)
		{
			if (isUpdating)
				return;
			isUpdating = true;
			// Any edit, including the rewrite done by OnCalendarDateChanged, marks the text as
			// pending.
			textApplied = false;
			isUpdating = false;
		}
		
		private void OnCalendarDateChanged(object c, DateRangeEventArgs e)
		{
			dateTextBox.Text = monthCalendar.SelectionStart.ToString(DatabaseProperties.DateFormat);
			// This runs after the text assignment, so it undoes the pending flag that the
			// assignment's TextChanged set.
			textApplied = true;
		}
		
		private void ApplyDateText()
		{
			try
			{
				// When parsing fails, the catch selects today instead, so unreadable input such as
				// letters resets the date to today.
				monthCalendar.SetDate(dateTextBox.Text.ToDateTime());
			}
			catch
			{
				monthCalendar.SetDate(DateTime.Now.Date);
			}
			textApplied = true;
		}

		private void OnDateTextKeyDown(object c, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Moving focus to the panel raises LostFocus on the text box, which applies the
				// typed date.
				Focus();
			}
		}
		
		private void OnDateTextLostFocus(object c, EventArgs e)
		{
			if (!textApplied)
				ApplyDateText();
		}
		
		private void OnControlClick(object c, EventArgs e)
		{
			Focus();
		}
		
		private void OnCalendarDateSelected(object c, DateRangeEventArgs e)
		{
			// Only choosing a day closes the popup; month scrolling changes the date without
			// closing it.
			popupMenu.Hide();
		}
		
		private void InitializeComponent()
		{
			calendarDropDown = new Elegant.Ui.DropDown();
			popupMenu = new PopupMenu();
			monthCalendar = new MonthCalendar();
			((System.ComponentModel.ISupportInitialize)(popupMenu)).BeginInit();
			SuspendLayout();
			calendarDropDown.Dock = DockStyle.Left;
			calendarDropDown.Id = StringTable.StringTable.GetString2(4388140);
			calendarDropDown.Location = new Point(0, 0);
			calendarDropDown.Name = StringTable.StringTable.GetString2(700872);
			calendarDropDown.Popup = popupMenu;
			calendarDropDown.Size = new Size(50, 0);
			calendarDropDown.TabIndex = 0;
			calendarDropDown.Text = StringTable.StringTable.GetString2(112744);
			popupMenu.PlacementMode = Elegant.Ui.PopupPlacementMode.ScreenCenter;
			popupMenu.Size = new Size(100, 100);
			monthCalendar.Location = new Point(0, 0);
			monthCalendar.Name = StringTable.StringTable.GetString2(4388216);
			monthCalendar.TabIndex = 0;
			((System.ComponentModel.ISupportInitialize)(popupMenu)).EndInit();
			ResumeLayout(false);
		}
	}
}
