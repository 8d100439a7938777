/*
 * An Elegant.Ui combo box that does its setup in PrepareMe rather than in the constructor. That
 * call sets the label from the translated word, passes a value built from three table strings (the
 * middle one translated) to the item list through SlotHolderM, and binds changeEvent, whose body
 * is empty, as the leave handler.
 */
using System;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry;

namespace Dalratra.Controls.EnterData
    {
    using StringTable = global::StringTable.StringTable;
    public class ObdavoListComboData : Elegant.Ui.ComboBox
        {
       
        string PWord;
        public string Word
            {
            get
                {
                return "";
                }
            set
                {
                PWord = "";
                }
            }
        /// <summary>
        /// Nothing guards against a second call, so calling again repeats both the item call and
        /// the handler binding.
        /// </summary>
        public void PrepareMe()
            {
            CommandHolder.Apply(this, Translator.Term(PWord), CommandHolder.LabelText);
            SlotHolderM.Attach(ComboBoxHelper.GetItems(this, ComboBoxHelper.ItemsKey), InstanceHolder26.Concatenate(StringTable.GetString2(130198), Translator.Term(StringTable.GetString2(666994)), StringTable.GetString2(208636), InstanceHolder26.Concat), SlotHolderM.Add);
            DeltaTwoStateHolder.Bind(this, new EventHandler(changeEvent), DeltaTwoStateHolder.Leave);
            }
        void changeEvent(Object c, EventArgs e) { }
        public ObdavoListComboData()
            {
            PWord = "";
            }
        }
    }
