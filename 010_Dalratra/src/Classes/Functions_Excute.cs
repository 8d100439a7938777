/*
 * Evaluates arithmetic formula strings by recursive splitting and tests controls against a fixed
 * list of type names. EvaluateFormula looks for '*', then '/', then '+', then '-', splits the
 * whole string on the first of these it finds, and evaluates each piece the same way, so the
 * pieces of a product may still hold the other operators. Text with no operator goes to
 * EnCoding.Val. IsMadRight does not use EvaluateFormula.
 */
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms;
using EnCoding = Dalratra.Classes.EnCoding;
using System;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.EntityClient;
using System.Windows.Forms;
using System.ComponentModel.Design;

using System.Web;
using System.Text.RegularExpressions;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using System.Management;
using Dalratra.Controls.SpControls;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using ComponentFactory.Krypton.Toolkit;
using static Dalratra.Classes.Functions;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// c is passed unchanged into every recursive call, and e is the formula text being
        /// reduced.
        /// </summary>
        private static double EvaluateFormula(string c, string e)
        {
            double f = 0;
            // Because '*' is split first it binds loosest, so "2+3*4" becomes "2+3" and "4",
            // giving 5*4 = 20.
            if (e.IndexOf(@"*") > -1)
            {
                string[] g = e.Split('*');
                for (int i = 0; i < g.Length; i++)
                {
                    if (i > 0)
                    {
                        double d = EvaluateFormula(c, g[i]);
                        // A factor of zero makes the whole product 0.
                        if (d != 0)
                            f *= d;
                        else
                            return 0;
                    }
                    else
                        f = EvaluateFormula(c, g[0]);
                }
                return f;
            }
            else if (e.IndexOf(@"/") > -1)
            {
                string[] g = e.Split('/');
                // Pieces divide left to right, so "8/2/2" gives 8/2 = 4, then 4/2 = 2.
                for (int i = 0; i < g.Length; i++)
                {
                    if (i > 0)
                    {
                        double d = EvaluateFormula(c, g[i]);
                        // A divisor of zero returns 0 for the whole quotient, so no
                        // division by zero occurs.
                        if (d != 0)
                            f /= d;
                        else
                            return 0;
                    }
                    else
                        f = EvaluateFormula(c, g[0]);
                }
                return f;
            }
            else if (e.IndexOf(@"+") > -1)
            {
                string[] g = e.Split('+');
                foreach (string st in g)
                {
                    // Empty pieces are skipped, so "+5" and "5+" both give 5.
                    if (st.Length > 0)
                        f += EvaluateFormula(c, st);
                }
                return f;
            }
            else if (e.IndexOf(@"-") > -1)
            {
                string[] g = e.Split('-');
                // A leading or doubled minus leaves an empty piece worth 0, so "-5" gives 0-5 = -5
                // and "5--2" gives 5-0-2 = 3.
                for (int i = 0; i < g.Length; i++)
                {
                    if (i > 0)
                    {
                        double d = EvaluateFormula(c, g[i]);
                        // Each later piece is subtracted, so "7-0" gives 7.
                        f -= d;
                    }
                    else
                        f = EvaluateFormula(c, g[0]);
                }
                return f;
            }
            else
            {
                // Only text with no operator reaches EnCoding.Val, and an empty string skips it
                // and falls through to return 0.
                if (e.Length > 0) return EnCoding.Val(e);
            }

            return f;
        }

        /// <summary>
        /// Matches only the runtime type's simple name, so a subclass with another name returns
        /// false, while a class with one of these names from any namespace returns true.
        /// </summary>
        public static bool IsMadRight(Control Cr)
        {
            switch ((string)Cr.GetType().Name)
            {
                case "KryptonComboBox":
                case "ComboBox":
                case "KryptonCheckedListBox":
                case "RepositoryItemCheckedComboBoxEdit":
                    return true;

                default:
                    return false;
            }
        }

    }

}
