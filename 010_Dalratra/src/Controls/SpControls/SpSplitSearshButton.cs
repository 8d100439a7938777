/*
 * A two-choice search control: the user picks one of two buttons, then the buttons are hidden and
 * a search box with a close button takes their place, set up with that button's prompt and extra
 * condition. The InSelectState setter does all switching between the two views, so button clicks,
 * close, SelectState and LoadData each set CurrentState first and InSelectState after it. LoadData
 * restores the choice and a GUID value from a reader. Value and SaveValue hand the current value
 * out, first through the ValueCalled event and then as an SQL literal.
 */
namespace Dalratra.Controls.SpControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using ComponentFactory.Krypton.Toolkit;


    using Dalratra.Classes;

    public partial class SpSplitSearshButton : System.Windows.Forms.Control
	{
		private Elegant.Ui.Label myLabel;
        /// <summary>
        /// Cache of translated terms keyed by the untranslated word, filled lazily by Term.
        /// </summary>
        private Dalratra.Classes.TowStringsValueCollection terms;
        private string wordIsNotSelected = "";
        private string wordWhenCase1 = "";
        private string wordWhenCase2 = "";
        public event SearchButtonClicked WillSearch;
        /// <summary>
        /// Assigning this field alone does not change what is shown; SelectState or InSelectState
        /// must follow to refresh the view.
        /// </summary>
        public SelectedState CurrentState = SelectedState.NotSelected;
        private string word1 = "";
        private string word2 = "";
        public event SerachButtonValueCalled ValueCalled;
        public event SerachButtonValueWillLoad ValueWillLoad;
        private string saveInField1 = "";
        private string saveInField2 = "";
        private string saveTypeField = "";
        /// <summary>
        /// Given to the search box as ExtraCondition when Button1 is chosen; Condition_2 plays the
        /// same part for Button2.
        /// </summary>
        public string Condition_1 = "";
        public string Condition_2 = "";
        public SpSearchData searchData;
        // The search box under the name the forms read it by.
        public SpSearchData Srh { get { return searchData; } }
        private System.Windows.Forms.SplitContainer splitContainer;
        private Elegant.Ui.Button button1;
        private Elegant.Ui.Button button2;
        private Elegant.Ui.Button closeButton;

        public OptionType ValueType;

        /// <summary>
        /// Reads the stored choice from SaveTypeField, then the stored id from the matching field;
        /// does nothing when SaveTypeField is empty.
        /// </summary>
        public void LoadData(TBReader Rd)
        {
            if (!Functions.NoText(SaveTypeField))
            {
                // Setting true first resets the label and search text; setting false after the
                // state is read applies that state's prompt, label and condition and clears the
                // value.
                InSelectState = true;
                CurrentState = (SelectedState)Rd.GetInt(SaveTypeField);
                InSelectState = false;
                CancelEventArgs args = new CancelEventArgs();
                // Never null here because the constructor subscribes an empty handler; a cancel
                // leaves the state applied but the value empty.
                ValueWillLoad(Rd, args);
                if (args.Cancel) return;
                try
                {
                    string id = "";
                    // A NotSelected state falls through to SaveInField2 just like Button2, when
                    // that field name is set.
                    if (CurrentState == SelectedState.Button1)
                        id = Rd.GetString(SaveInField1);
                    else if (!Functions.NoText(SaveInField2))
                        id = Rd.GetString(SaveInField2);
                    // Only a GUID-shaped id is assigned; any read failure is swallowed and leaves
                    // the value cleared by the setter above.
                    if (Functions.IsGuid(id))
                        searchData.Value = id;
                }
                catch
                {
                }
            }
        }

        public string Word1
        {
            get { return word1; }
            // Sets the raw word on the button; PrepareMe later replaces it with the translated
            // term.
            set { button1.Text = word1 = value; }
        }

        public string Word2
        {
            get { return word2; }
            set { button2.Text = word2 = value; }
        }

        public string WordIsNotSelected
        {
            get { return wordIsNotSelected; }
            set { wordIsNotSelected = value; }
        }

        public string WordWhenCase1
        {
            get { return wordWhenCase1; }
            set { wordWhenCase1 = value; }
        }

        public string WordWhenCase2
        {
            get { return wordWhenCase2; }
            set { wordWhenCase2 = value; }
        }

        public string SaveInField1
        {
            get { return saveInField1; }
            set { saveInField1 = value; }
        }

        public string SaveInField2
        {
            get { return saveInField2; }
            set { saveInField2 = value; }
        }

        public string Word
        {
            get
            {
                // NotSelected returns Word1, the same as Button1.
                switch (CurrentState)
                {
                    case SelectedState.Button1:
                        return Word1;
                    case SelectedState.Button2:
                        return Word2;
                    default:
                        return Word1;
                }
            }
        }

        public string SaveInField
        {
            get
            {
                switch (CurrentState)
                {
                    case SelectedState.Button1:
                        return saveInField1;
                    case SelectedState.Button2:
                        return saveInField2;
                    default:
                        // With nothing chosen, the field name comes from the search box itself.
                        return searchData.SaveInField;
                }
            }
        }

        public Elegant.Ui.Label MyLabel
        {
            get { return myLabel; }
            set { myLabel = value; }
        }

        public string SaveTypeField
        {
            get { return saveTypeField; }
            set { saveTypeField = value; }
        }
        
		public SpSplitSearshButton()
		{
            ValueType = OptionType.DataSearch;
			InitializeComponents();
            terms = new TowStringsValueCollection();


            // Empty handlers keep both events non-null, so Value and LoadData raise them without a
            // null check.
            this.ValueCalled += new SerachButtonValueCalled(SpSplitSearshButton_ValueCalled);

            this.ValueWillLoad += new SerachButtonValueWillLoad(SpSplitSearshButton_ValueWillLoad);
		}

        private void SpSplitSearshButton_ValueWillLoad(TBReader Rd, CancelEventArgs e)
        {
        }

        private void SpSplitSearshButton_ValueCalled(StringValueType ValueForSave)
        {
        }

        #region Find Terms

        /// <summary>
        /// Returns the cached translation, asking ProgramLanguage on a miss; an empty translation
        /// is looked up again on every call.
        /// </summary>
        private string Term(string Wrd)
        {
            string F = terms[Wrd];
            if (Functions.NoText(F))
            {
                F = terms[Wrd] = ProgramLanguage.Term(Wrd);
            }
            return F;

        }
        #endregion

        public void InitializeComponents()
        {
            this.Size = new System.Drawing.Size(200,30);

            // Empty subscriber so SearchData_WillSearch can raise WillSearch without a null check.
            this.WillSearch += new SearchButtonClicked(SpSplitSearshButton_WillSearch);

            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.Controls.Add(this.splitContainer);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Panel1.Controls.Add(this.button1 = new Elegant.Ui.Button());
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Click += new EventHandler(Button1_Click);
            this.splitContainer.Panel2.Controls.Add(this.button2 = new Elegant.Ui.Button());
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Click += new EventHandler(Button2_Click);
            this.splitContainer.SplitterDistance = 100;
            // The search box and close button share the control with the split container; only one
            // view is visible at a time, toggled by InSelectState.
            this.Controls.Add(this.searchData = new SpSearchData());
            this.searchData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchData.WillSearch += new CancelEventHandler(SearchData_WillSearch);
            this.searchData.Visible = false;
            this.Controls.Add(this.closeButton = new Elegant.Ui.Button());
            this.closeButton.Size = new System.Drawing.Size(50,30);
            this.closeButton.Text = "x";
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.Visible = false;
            this.closeButton.Click += new EventHandler(CloseButton_Click);
            this.RightToLeftChanged += new EventHandler(SpSplitSearshButton_RightToLeftChanged);
        }


        private void SearchData_WillSearch(object sender, CancelEventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            // Passes the state as its enum number: 0 for NotSelected, 1 for Button1, 2 for
            // Button2; the handler's Cancel is copied back to the search box.
            WillSearch((byte)CurrentState, args);
            e.Cancel = args.Cancel;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Going back to the buttons does not clear searchData.Value; only the visible text and
            // label are reset.
            this.CurrentState = SelectedState.NotSelected;
            InSelectState = true;
            
        }

        private void SpSplitSearshButton_RightToLeftChanged(object sender, EventArgs e)
        {
            // Keeps the close button on the trailing edge for right-to-left layouts.
            if (RightToLeft == RightToLeft.Yes)
                this.closeButton.Dock = System.Windows.Forms.DockStyle.Left;
            else
                this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;  
        }


        private void SpSplitSearshButton_WillSearch(int Index, CancelEventArgs e)
        {
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            CurrentState = SelectedState.Button2;
            InSelectState = false;
        }
        /// <summary>
        /// Public way to choose a state and switch straight to the search view for it.
        /// </summary>
        public void SelectState(SelectedState Stt)
        {
            CurrentState = Stt;
            InSelectState = false;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            CurrentState = SelectedState.Button1;
            InSelectState = false;
        }
        public void PrepareMe()
        {
            // Translates the words, so the label, which copies the button text, shows translated
            // text only after this runs.
            this.button1.Text = ProgramLanguage.Term(word1);
            this.button2.Text = ProgramLanguage.Term(word2);
        }
        
		/// <summary>
		/// True shows the two buttons; false shows the search box and close button for
		/// CurrentState. The getter reports the split container's visibility.
		/// </summary>
		public bool InSelectState
		{
			set
			{
                splitContainer.Visible = value;
				if (value == false )
				{
					// Every switch to the search view starts with an empty value.
					searchData.Value = "";
					if (CurrentState == SelectedState.Button1)
					{
                        searchData.Text = Term(wordWhenCase1);
						if (MyLabel != null)
							MyLabel.Text = button1.Text;
                        searchData.ExtraCondition = Condition_1;
					}
                    else if (CurrentState == SelectedState.Button2)
                    {
                        searchData.Text = Term(wordWhenCase2);
                        if (MyLabel != null) MyLabel.Text = button2.Text;
                        searchData.ExtraCondition = Condition_2;
                    }
				}
				else
				{
					// The label falls back to the translated not-selected word while the buttons
					// are shown.
					searchData.Text = "";
					if (MyLabel != null)
						MyLabel.Text = Term(wordIsNotSelected);
				}
				// Close button and search box are always the opposite of the split container.
				closeButton.Visible = !value;
				searchData.Visible = !value;

			}
			get { return splitContainer.Visible == true; }
		}

        public ICardType SearchAutoType
        {
            get
            {
                return searchData.SearchAutoType;
            }
            set
            {
                searchData.SearchAutoType = value;
            }
        }

        /// <summary>
        /// Builds an SQL literal: for DataSearch, a'b becomes 'a''b'; Text adds the N prefix,
        /// giving N'a''b'; other types pass unchanged, and an empty value becomes NULL.
        /// </summary>
        public string SaveValue
        {
            get
            {
                // Reading Value first may change ValueType through ValueCalled, so the switch
                // below uses the updated type.
                string F = Value;
                if (!Functions.NoText(F))
                {
                    switch (ValueType)
                    {
                        case OptionType.DataSearch:
                            F = "'" + F.Replace("'", "''") + "'"; break;
                        case OptionType.Text:
                            F = "N'" + F.Replace("'", "''") + "'"; break;
                    }
                }
                else
                    F = "NULL";

                return F;
            }
        }

        public string Value
        {
            get
            {
                // Handlers of ValueCalled may replace both the string and its type before it is
                // returned.
                StringValueType args = new StringValueType(searchData.Value, ValueType);
                ValueCalled(args);
                // Reading this property can therefore change ValueType as a side effect.
                this.ValueType = args.MyType;
                return args.StringValue; 
            }
            set
            {
                searchData.Value = value;
            }
        }

        public void SetNew()
        {
            // Clears only the search box value; the chosen state and visible view stay as they
            // are.
            Value = "";
        }
	}

    public delegate void SearchButtonClicked(int Index, CancelEventArgs e);
    public delegate void SerachButtonValueCalled(StringValueType ValueForSave);
    public delegate void SerachButtonValueWillLoad(TBReader Rd, CancelEventArgs e);
    /// <summary>
    /// The order fixes the stored numbers that LoadData casts back and WillSearch passes out: 0, 1,
    /// 2.
    /// </summary>
    public enum SelectedState { NotSelected, Button1, Button2 }

}
