/*
 * Fills placeholders in query text and equation strings with live values, then either returns the
 * text, evaluates it locally or runs it as a SELECT against the current record. Control
 * placeholders between DCLCTRL and DCLCTRLE markers take values from form controls. Column
 * placeholders between DCLCODE and DCLCODEE markers take values from a TBReader row. The equation
 * methods share one substitution loop: a text containing Global.STMNT is sent to the database, and
 * other text goes to a local evaluator or is returned unchanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace Dalratra.Classes
{
    public partial class Functions
    {        
        #region database
        /// <summary>
        /// Swaps each control placeholder for the control's Value1, looking the name up first by
        /// SaveInField and then by control name. An unmatched placeholder stays in the text and the
        /// scan moves on from A+1. The loop stops when no further opening marker follows a closing
        /// one.
        /// </summary>
        public static string GetQueryFromStatement(System.Windows.Forms.Control MainCr, string Stmnt)
        {
            string NStmnt = Stmnt;
            int A = Stmnt.IndexOf(Global.DCLCTRL);
            int B = A > -1 ? Stmnt.IndexOf(Global.DCLCTRLE, A) : -1;
            string CTRL = "";
            while (A > -1 && B > A)
            {
                CTRL = NStmnt.Substring(A + 1, B - (A + 1));
                Control Cr = FindControlBySaveInField(CTRL, MainCr);
                if (Cr == null) Cr = FindControl(CTRL, MainCr);
                if (Cr != null)
                {
                    NStmnt = NStmnt.Substring(0, A) + GetValue(Cr).Value1 + NStmnt.Substring(B + 1);
                }
                // The search resumes just after A, so text that a substituted value brings in is
                // scanned as well.
                A = NStmnt.IndexOf(Global.DCLCTRL, A + 1);
                if(A>-1) B = NStmnt.IndexOf(Global.DCLCTRLE, A);
            }
            return NStmnt;
        }
        #endregion
        #region relations
        public static string GetRelationsStatement(int TBL)
        {
            return GetRelationsStatement(TBI.GetName(TBL));
        }
        /// <summary>
        /// Builds the SELECT on UnitRelations for the given MTB name, ordered by Comp; the int
        /// overloads first turn a table number into that name through TBI.GetName.
        /// </summary>
        public static string GetRelationsStatement(string TBL)
        {
            return "SELECT * FROM UnitRelations WHERE MTB=" + TBL + " ORDER BY Comp";
        }
        public static TBReader GetRelationsForTable(int TBL)
        {
            return GetTBReader(GetRelationsStatement(TBL), DataAccessingType.SingleAssembly);
        }
        public static TBReader GetRelationsForTable(string TBL)
        {
            return GetTBReader(GetRelationsStatement(TBL), DataAccessingType.SingleAssembly);
        }
        public static string GetStringFromEuation(TBReader Dr, string Eq)
        {
            // A backtick marks the equation as SQL, so the STMNT marker is added to send it down
            // the query path below.
            if (Eq.IndexOf("`") > -1) Eq = Global.STMNT + Eq + "";
            bool Sql = Eq.IndexOf(Global.STMNT) > -1;
            int A = Eq.IndexOf(Global.DCLCODE) + 1;
            int I = 0;
            string Col = "";

            // IndexOf returns -1 when no opening marker is left, which makes A zero and ends the
            // loop; each pass replaces every copy of the current token.
            while (A> 0)
            {
                I = Eq.IndexOf(Global.DCLCODEE, A) - A;
                Col = Eq.Substring(A, I);
                // In SQL mode, single quotes in the value are doubled so it can sit inside a
                // string literal; a column the reader lacks is replaced with an empty string.
                if (Dr.Columns.IndexOf(Col) > -1) Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "" + (Sql ? ("" + Dr.GetString(Col)).Replace("'", "''") : Dr.GetString(Col)) + "");
                else Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "");
                A = Eq.IndexOf(Global.DCLCODE) + 1;
            }
            if (Eq.IndexOf(Global.STMNT) >-1)
            {
                // Runs the finished expression as a column of a SELECT limited to the current
                // record's ID, through a new data access.
                return GetString("SELECT " + Eq + " FROM [" + Dr.TableName + "] WHERE ID=" + Dr.GetString(Global.CON_RECID_STRING) + "", DataAccessingType.New);
            }
            return StringFromEuation(Dr, Eq);
        }
        public static Image GetImageFromEuation(TBReader Dr, string Eq, Control nCr)
        {
            if (Eq.IndexOf("`") > -1) Eq = Global.STMNT + Eq + "";
            
            int A = Eq.IndexOf(Global.DCLCODE) + 1;
            int I = 0;
            string Col = "";

            while (A > 0)
            {
                I = Eq.IndexOf(Global.DCLCODEE, A) - A;
                Col = Eq.Substring(A, I);
                // A column name holding the Html type marker further in is read from control nCr
                // instead of the row; a null value removes the placeholder.
                if (Col.IndexOf(Global.SmnDBType.Html) > 0)
                {
                    object HCol = Forms.DataEntry.Custumize.Tools.StatementsTools.GetCrValue(Col, nCr, 0);
                    if(HCol==null)
                    {
                        if (Eq.IndexOf("<img") > -1) Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "");
                        else Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "");
                    }
                    else
                    { 
                        Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "" + HCol + "");
                    } 
                }
                else Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "" + Dr.GetString(Col) + "");
                A = Eq.IndexOf(Global.DCLCODE) + 1;
            }
            return GetImage(Eq);
        }
        public static string StringFromEuation(TBReader Dr, string Eq)
        {
            return Eq;
        }
        public static double GetNumberFromEuation(TBReader Dr, string Eq)
        {
            if (Eq.IndexOf("`") > -1) Eq = Global.STMNT + Eq + "";
            object Obj = null;
            int A = Eq.IndexOf(Global.DCLCODE) + 1;
            int I = 0;
            string Col = "";

            while (A > 0)
            {
                I = Eq.IndexOf(Global.DCLCODEE, A) - A;
                Col = Eq.Substring(A, I);
                if (Dr.Columns.IndexOf(Col) > -1)
                {
                    Obj = Dr[Col];
                    // Dates become their OLE Automation number, so that 1900-01-01 gives 2 and
                    // arithmetic on them works.
                    if (Obj is DateTime)
                    {
                        string BB = Eq;
                        string LB = Global.DCLCODE + Col + Global.DCLCODEE;
                        double x = ((DateTime)Obj).ToOADate();
                        Eq = BB.Replace(LB, x.ToString());
                    }
                    else Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "" + CString(Obj) + "");
                }
                else Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "");
                A = Eq.IndexOf(Global.DCLCODE) + 1;
            }
            if (Eq.IndexOf(Global.STMNT) > -1)
            {
                return GetNumber("SELECT " + Eq + " FROM [" + Dr.TableName + "] WHERE ID=" + Dr.GetString(Global.CON_RECID_STRING) + "", DataAccessingType.New);
            }
            // Without the STMNT marker, the substituted text goes to EvaluateExpression instead of
            // the database.
            return EvaluateExpression(Dr, Eq);
        }
        public static double GetDateValueFromEuation(TBReader Dr, string Eq)
        {
            if (Eq.IndexOf("`") > -1) Eq = Global.STMNT + Eq + "";
            
            int A = Eq.IndexOf(Global.DCLCODE) + 1;
            int I = 0;
            string Col = "";

            while (A > 0)
            {
                I = Eq.IndexOf(Global.DCLCODEE, A) - A;
                Col = Eq.Substring(A, I);
                // Every placeholder takes the row value without quote escaping or a column check.
                Eq = Eq.Replace(Global.DCLCODE + Col + Global.DCLCODEE, "" + Dr.GetString(Col) + "");
                A = Eq.IndexOf(Global.DCLCODE) + 1;
            }
            // Unlike the other methods, this one always queries the database; a result that is not
            // a DateTime yields 0.
            object X = GetObject("SELECT " + Eq + " FROM [" + Dr.TableName + "] WHERE ID=" + Dr.GetString(Global.CON_RECID_STRING) + "", DataAccessingType.New);
            if(X is DateTime )return GetDateValue((DateTime)X);
            return 0;

        }

        #endregion
    }
}
