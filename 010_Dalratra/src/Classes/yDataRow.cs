/*
 * Holds one row's values keyed by column Key and resolves them through its owning table, which
 * validates the column on every read and write. A condition is evaluated by substituting cell
 * values for bracketed column references and passing the text to SpMath.CheckCondition.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes.Methods;

namespace Dalratra.Classes
{
    public class yDataRow
    {
        public yDataTable Table;
        public bool CheckCondition(String Stmnt)
        {
            return SpMath.CheckCondition(GetCalcStatement(Stmnt));
        }

        public String GetCalcStatement(String Stmnt)
        {
            // The statement is lowercased before substitution so it matches the lowercase "[name]"
            // search, while the values inserted afterwards keep their own case. For
            // "[Qty]*[Price]" with qty 2 and price empty, the result is "2*0".
            Stmnt = Stmnt.ToLower();
            foreach (yDataColumn C in Table.Cols)
            {
                Stmnt = Stmnt.Replace("[" + C.Name.ToLower() + "]", KTh(C.Name, true));
            }
            return Stmnt;
        }

        private String KTh(String F, bool U)
        {
            String T = Functions.CString(this[F]);
            if (Functions.NoText(T))
            {
                // With U true, an empty cell becomes 0 so the substituted arithmetic still parses
                // as a number.
                if (U) T = "0";
                else T = "#";
            }
            return T;
        }

        public String RowKey;
        public String Name
        {
            get
            {
                return RowKey;
            }
            set
            {
                // Row keys are stored trimmed and lowercase to match the table's row lookup.
                RowKey = value.Trim().ToLower();
            }
        }

        public override string ToString()
        {
            String r = RowKey;
            if (!Functions.NoText(r)) r += " : ";
            return r + "[ " + _Values.Values.Count.ToString();
        }

        public yDataRow Clone(yDataTable Db)
        {
            yDataRow R = new yDataRow(Db);
            R.RowKey = RowKey;
            foreach (yDataValue V in _Values.Values)
            {
                // Only non-empty values whose column exists in the target table are copied, and
                // each yDataValue struct is copied into the new list.
                if (!Functions.NoText(V.Value))
                    if (Db.ColumnExist(V.Name)) R._Values.Values.Add(V);
            }
            return R;
        }

        yValuesCollection _Values;
        public List<yDataValue> Values
        {
            get
            {
                return _Values.Values;
            }
        }

        public yDataRow(yDataTable forTable)
        {
            Table = forTable;
            _Values = new yValuesCollection();
        }

        public Object this[Object Ix]
        {
            get
            {
                // An unknown column shows an error and yields null instead of throwing, and a
                // write to one is dropped.
                if (!Table.ColumnExist(Ix))
                {
                    DatabaseVoids.ShowError(new Exception(),"برجاء التحقق من الإدخالات");
                    return null;
                }
                else return _Values[Table.GetColumn(Ix).Key];
            }
            set
            {
                if (!Table.ColumnExist(Ix))
                {
                    DatabaseVoids.ShowError(new Exception(), "برجاء التحقق من الإدخالات");
                }
                else _Values[Table.GetColumn(Ix).Key] = value;
            }
        }
    }
}
