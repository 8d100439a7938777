/*
 * Runs the actions stored in a clicked control's Tag, in list order, choosing what to do from each
 * action's number. Command text may contain the DOCPARAMS placeholder, which GetPathParams fills
 * with a value that a ValueCalled subscriber writes into the ref argument. Kind 1 executes text
 * and raises DataReload, kinds 2 and 4 run database commands, and kind 5 opens a designed form,
 * prints it and closes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class CommandsGroupLoader
    {
        private Control Group;
        // Placeholders in a command's text; their values are not in the tree, so each holds its own
        // name, upper-cased because the text is matched after ToUpper().
        private const string DocParams = "DOCPARAMS";
        private const string DocParams_all = "DOCPARAMS_ALL";

        /// <summary>
        /// A subscriber supplies the DOCPARAMS value through StringValue; leaving it empty means
        /// there is no value.
        /// </summary>
        public event StringAndBoolEventHandler ValueCalled;
        /// <summary>
        /// Raised with a kind-1 command's text so a subscriber can rewrite it before it is
        /// executed.
        /// </summary>
        public event StringAndBoolEventHandler ParamsCalled;
    
        public event EventHandler DataReload;
        private void DataReloadInicke()
        {
            this.DataReload.Invoke(null, null);
        }

        /// <summary>
        /// Each event gets an empty handler, so raising it with no outside subscriber does not
        /// throw a NullReferenceException.
        /// </summary>
        public CommandsGroupLoader()
        {
            this.ValueCalled += ArgsReturn;
            this.ParamsCalled += DocParamsReturn;
            this.DataReload += DataReloadEmpty;

        }

        private void DataReloadEmpty(object c, EventArgs e)
        {
        }

        private void DocParamsReturn(ref StringAndBool c)
        {
        }
        private void ArgsReturn(ref StringAndBool c)
        {
        }

        public CommandsGroupLoader(Control Grp) : this()
        {
            Group = Grp;
        }

        private void Clicked(object sender, EventArgs e)
        {
            string DocParamsV = "";
            // The Tag must be a List<ThreeStringsAndInt>, or this cast throws.
            List<ThreeStringsAndInt> Acts = (List<ThreeStringsAndInt>)((Control)sender).Tag;
            StringAndBool ArgsV;
            foreach (var A in Acts)
            {
                // Each action gets a fresh argument, so a value supplied for one action does not
                // carry over to the next.
                ArgsV = new StringAndBool("", true);
                switch (A.Number)
                {
                    case 1:
                        if (A.Value1.ToUpper().IndexOf(DocParams) > -1)
                        {
                            ValueCalled(ref ArgsV);

                            // With no value the whole click stops, so the remaining actions in the
                            // list are skipped too.
                            if (ArgsV.StringValue.NoText()) return;
                        }

                        ArgsV = new StringAndBool(A.Value1, true);
                        ParamsCalled(ref ArgsV);
                        Functions.ExcuteThis(ArgsV.StringValue);
                        DataReloadInicke();
                        break;
                    case 2:
                        DatabaseVoids.RunCommand((ICardType)(int)EnCoding.Val(A.Value1), GetPathParams(A.Value2, ref ArgsV));
                        break;
                    case 4:
                        DocParamsV = GetPathParams(A.Value2, ref ArgsV);
                        DatabaseVoids.RunCommand(CommandType.FormBuilder, A.Value1, DatabaseValues.DesignedFormType(A.Value1), DocParamsV);
                        break;
                    case 5:
                        DocParamsV = GetPathParams(A.Value3, ref ArgsV);
                        // Printing is skipped when GetPathParams returned empty because a
                        // placeholder went unfilled, or when Value2 is empty.
                        if (!DocParamsV.NoText() && !A.Value2.NoText())
                        {
                            DataForm Frm = DatabaseVoids.OpenDesignedForm(A.Value1, DocParamsV);
                            DataEntryMethods.QuickPrint(Frm, A.Value2, "");
                            Frm.Close();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Example: with Val "id=DocParams" and a supplied value "ab", the text becomes
        /// "ID=DOCPARAMS" and then "ID=ab". The value is inserted after ToUpper, so it keeps its
        /// case.
        /// </summary>
        private string GetPathParams(string Val, ref StringAndBool Args)
        {
            string Params = Val.ToUpper();
            ValueCalled(ref Args);
            if (!Args.StringValue.NoText())
            {
                if (Params.IndexOf(DocParams_all) > -1) 
                    Params = Params.Replace(DocParams, "\"" + Args.StringValue + "\"");
                else
                    Params = Params.Replace(DocParams, Args.StringValue);
            }
            // A placeholder that is still left means no value was supplied, so the method returns
            // an empty string.
            if (Params.IndexOf(DocParams) > -1) return "";

            if (Params.IndexOf(DocParams_all) > -1) 
                Params = Functions.GetString(Params, DataAccessingType.Sql);
            return Params;
        }
    }
}
