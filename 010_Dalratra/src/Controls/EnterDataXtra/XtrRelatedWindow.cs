/*
 * A group box that hosts a related record's entry controls inside a DataForm and reports edits in
 * them to that form. PrepareMe translates the caption and walks the child controls. It puts grids,
 * easy group boxes and table layout panels into ExtraControlsForSave and hooks change events on
 * text, number, search and grid controls, then sets ControlCreated. Each hooked change sets
 * DataChanged, which writes the form's pending-change flag unless the form is in InShowData, so
 * loading a record is not counted as an edit. CurrentGuide builds and runs a select query from the
 * form's current guide and KeysToSave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterDataXtra
{
    [DefaultEvent("ValueChanged")]
    public class XtrRelatedWindow : ObdavoGroupBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool UseInherits { get; set; }

        public event EventHandler DataRecordShown;
        public bool AutoSave;
        /// <summary>
        /// Filled by PrepareControls with child controls that hold their own data, such as grids.
        /// PrepareMe should run once, since each run adds them and their handlers again.
        /// </summary>
        public List<Control> ExtraControlsForSave;
        /// <summary>
        /// Appends a key and number pair; earlier pairs, even with the same key, are kept.
        /// </summary>
        public void AddExtraNumberToSave(string KyValue, double SaveValue)
        {
            StringAndDouble Sa;
            Sa.Txt = KyValue;
            Sa.Value = SaveValue;
            NumbersToSave.Items.Add(Sa);
        }
        /// <summary>
        /// Unlike AddExtraNumberToSave, this clears KeysToSave first, so afterwards it holds
        /// exactly this one pair. CurrentGuide adds that pair to its where clause when SaveValue is
        /// not empty.
        /// </summary>
        public void ReAddExtraValueToSave(string KyValue, string SaveValue)
        {
            KeysToSave.Items.Clear();
            TowStringsValue Sa;
            Sa.Value1 = KyValue;
            Sa.Value2 = SaveValue;
            KeysToSave.Items.Add(Sa);
        }
        public StringAndDoubleCollection NumbersToSave;
        public TowStringsValueCollection KeysToSave;

        /// <summary>
        /// Raises DataRecordShown with the record reader as sender and null args; the constructor
        /// attaches a handler, so the event has a subscriber.
        /// </summary>
        public void SetDataShown(TBReader Ord)
        {
            DataRecordShown(Ord, null);
        }

        public void SetDataSaved()
        {
            DataRecordSaved(null, null);
        }
        public event EventHandler DataRecordSaved;
        private string FSaveInTable;

        public event EventHandler ValueChanged;

        private bool ControlCreated;

        /// <summary>
        /// هذه الخاصية تتضمن اسم الجدول الذي سيحفظ
        /// فيه الأمر المدخل
        /// </summary>
        public string SaveInTable
        {
            get { return FSaveInTable; }
            set { FSaveInTable = value; }
        }
        private string fDataMainGuideField;

        /// <summary>
        /// هذه الخاصية تحمل اسم الخانة التي يمثل الأمر الحالي درجة منسوبة له. مثلا:
        /// عندما يكون هذا الخانية منسوبة لنموذج الموردين فهذا معناه أن هذا النموذج يمثل درجة من درجات الموردين
        /// وعليه أن هذه الخاصية تتضمن اسم الخانة التي تم تحديد الموارد عليها
        /// </summary>
        public string DataMainGuideField
        {
            get { return fDataMainGuideField; }
            set { fDataMainGuideField = value; }
        }

        private string fDataGuideField;

        /// <summary>
        /// هذه الخاصية تتضمن اسم الخانة في نسج البيانات
        /// التي سيسجل فيها الرقم الدليلي للبيان (الإستبيان)
        /// الذي تم ملؤه
        /// </summary>
        public string DataGuideField
        {
            get { return fDataGuideField; }
            set { fDataGuideField = value; }
        }

        /// <summary>
        /// Selects DataGuideField from SaveInTable, filtered by the owning DataForm's CurrentGuide
        /// and each non-empty KeysToSave pair. With the default names, SaveInTable T, a form guide
        /// of 12 and the pair kind/3, it runs select guide from T where did=12 and kind=3.
        /// </summary>
        public string CurrentGuide
        {
            get
            {
                // The cast expects the control to sit on a DataForm.
                string st = DataMainGuideField + "=" + ((DataForm)this.FindForm()).CurrentGuide;
                foreach (TowStringsValue TS in KeysToSave.Items)
                {
                    // Pairs with an empty value are left out of the filter.
                    if (TS.Value2.Length > 0)
                    {
                        if (st.Length > 0)
                            st += " and ";
                        st += TS.Value1 + "=" + TS.Value2;
                    }
                }
                // st always starts with the main field and an equals sign; with the default did
                // that is already four characters, so a where clause is added.
                if (st.Length > 3)
                    st = " where " + st;
                return Functions.GetString("select " + DataGuideField +
                    " from " + SaveInTable + st, DataAccessingType.SelectStatement);
            }
        }


        public XtrRelatedWindow()
        {
            AutoSave = true;
            ExtraControlsForSave = new List<Control>();
            NumbersToSave = new StringAndDoubleCollection();
            KeysToSave = new TowStringsValueCollection();
            FSaveInTable = "";
            // Default column names used by CurrentGuide; each of the three events also gets a
            // handler below.
            fDataMainGuideField = "did";
            fDataGuideField = "guide";
            ControlCreated = false;
            this.DataRecordSaved += new EventHandler(XtrRelatedWindow_DataRecordSaved);
            this.DataRecordShown += new EventHandler(XtrRelatedWindow_DataRecordShown);
            this.ValueChanged += new System.EventHandler(this.XtrRelatedWindow_ValueChanged);
        }

        void XtrRelatedWindow_DataRecordSaved(object sender, EventArgs e)
        {
        }

        void XtrRelatedWindow_DataRecordShown(object sender, EventArgs e)
        {

        }
        private void XtrRelatedWindow_ValueChanged(object sender, EventArgs e)
        {
        }

        public bool InShowData
        {
            get
            {
                // Until PrepareMe sets ControlCreated, or while there is no form, this reports
                // false; after that it mirrors the form's flag.
                if (ControlCreated)
                {
                    Form F = this.FindForm();
                    if (F == null)
                        return false;
                    else
                        return ((DataForm)F).InShowData;
                }
                
                return false;
            }
            set
            {
                // Writes only after preparation and once the program is loaded; otherwise the
                // assignment is ignored.
                if (ControlCreated && ProgramProperties.ProgramLoaded)
                {
                    DataForm Df = (DataForm)this.FindForm();
                    if (!Functions.NoText(Df))
                        Df.InShowData = value;
                        
                }
            }
        }
        
        /// <summary>
        /// if Data of container of this have Changed
        /// </summary>
        [Browsable(false)]
        public bool DataChanged
        {
            get 
            {
                // Reports no change before the program is loaded, and after that reads the form's
                // flag. Unlike the setter, it does not check ControlCreated.
                if (!ProgramProperties.ProgramLoaded)
                    return false;
                return ((DataForm)this.FindForm()).GetPendingChange(); 
            }
            set
            {
                if (!ProgramProperties.ProgramLoaded)
                    return;
                if (ControlCreated && ProgramProperties.ProgramLoaded)
                {
                    DataForm Df = (DataForm)this.FindForm();
                    if (!Functions.NoText(Df))
                        Df.SetPendingChange(value);
                }
            }
        }
        public void PrepareMe()
        {
            SetTerm();
            foreach (Control C in this.Controls)
            {
                Voids.PrepareForLanguage(C, this);
                PrepareControls(C);
            }
            // Set last, so change events raised while children are being prepared leave the form's
            // pending-change flag alone.
            ControlCreated=true;
        }

        public void PrepareControls(Control Cr)
        {
            // Dispatches on the exact runtime type name, so a subclass with another name falls to
            // default. Controls added to ExtraControlsForSave are not searched further, except a
            // TableLayoutPanel, which is both added and searched. Text, number and search controls
            // are only hooked, and anything else is searched for nested controls.
            switch (Cr.GetType().Name)
            {
                case "XtrEditableGrid":
                    ExtraControlsForSave.Add(Cr);
                    break;
                case "XtrEnterDataGrid":
                    ExtraControlsForSave.Add(Cr);
                    ((EnterDataGrid)Cr).AfterCommitEdit += 
                        new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(XtrRelatedWindow_AfterCommitEdit);
                    break;
                
                case "XtrEssyGrid":
                    ExtraControlsForSave.Add(Cr);
                    break;
                case "XtrScript":
                    ExtraControlsForSave.Add(Cr);
                    ((XtrEnterDataGrid)Cr).CellValueChanged +=
                        new CellEventHandler(XtrRelatedWindow_CellValueChanged);
                    break;

                case ("XtrGroupBoxEasy"):
                    ExtraControlsForSave.Add(Cr);
                    break;
                case "XtrDataText":
                    ((XtrDataText)Cr).TextChanged += new EventHandler(XtrRelatedWindow_TextChanged);
                    break;
                case "XtrDataNumber":
                    PrepareNumber((XtrDataNumber)Cr);
                    break;
                case "XtrSearchData":
                    ((XtrSearchData)Cr).ValueChanged += new EventHandler(XtrRelatedWindow_DataValueChanged);
                    break;
                case "TableLayoutPanel":
                    ExtraControlsForSave.Add(Cr);
                    for (int I = 0; I < Cr.Controls.Count; I++)
                    {
                        PrepareControls(((TableLayoutPanel)Cr).Controls[I]);
                    }
                    break;
                default:
                    for (int I = 0; I < Cr.Controls.Count; I++)
                    {
                        PrepareControls(Cr.Controls[I]);
                    }
                    break;
            }
        }

        void PrepareNumber(XtrDataNumber c)
        {
            c.ValueChanged += new System.EventHandler(this.XtrRelatedWindow_DataValueChanged);
        }


        /// <summary>
        /// This handler and the three below follow one rule: an edit made outside InShowData marks
        /// the form as changed.
        /// </summary>
        void XtrRelatedWindow_TextChanged(object sender, EventArgs e)
        {
            if (!InShowData)
            {
                DataChanged = true;
            }
        }

        void XtrRelatedWindow_DataValueChanged(object sender, EventArgs e)
        {
            if (!InShowData)
            {
                DataChanged = true;
            }
        }
        
        void XtrRelatedWindow_AfterCommitEdit(object Sender, 
            TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            if (!InShowData)
            {
                DataChanged = true;
            }
        }

        void XtrRelatedWindow_CellValueChanged(XtrEditableGrid sender, CellEventArgs e)
        {
            if (!InShowData)
            {
                DataChanged=true;
            }
        }

        
    }
}
