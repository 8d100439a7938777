/*
 * Holds four integer margins, built as zeros, from four numbers, or from a semicolon-separated
 * string in left, top, right, bottom order.
 */
using System;
using Dalratra.Classes;

    public struct Margins
    {
        public int Left, Right, Top, Bottom;
        public static Margins NewMargins()
        {
            return new Margins() { Top = 0, Right = 0, Left = 0, Bottom = 0 };
        }
        public static Margins NewMargins(string NewValue)
        {
            Margins nResult= new Margins() ;
            nResult.SetValues(NewValue);
            return nResult;
        }
        public static Margins NewMargins(int NewLeft,int NewTop, int NewRight, int NewBottom)
        { 
            Margins nResult= new Margins() ;
            nResult.SetValues(NewLeft , NewTop , NewRight , NewBottom );
            return nResult ;
        }
        public void SetValues(string NewMarges)
        {
            // A null string throws here; "10;20;30;40" gives Left 10, Top 20, Right 30, Bottom 40,
            // and parts after the fourth are ignored.
            string[] MargesValues = NewMarges.Split(new Char[] { ';' });
            if (MargesValues.Length > 3)
            {
                SetValues	((int) EnCoding.Val(MargesValues[0]),
                                (int) EnCoding.Val(MargesValues[1]),
                                (int) EnCoding.Val(MargesValues[2]),
                                (int) EnCoding.Val (MargesValues[3])	
					   	    );
                return;
            }
            // Fewer than four parts, such as "10;20;30", set every side to 25, unlike NewMargins()
            // which gives zeros.
            SetValues(25, 25, 25, 25);
        }
        public void SetValues(int NewLeft, int NewTop, int NewRight, int NewBottom)
        {
                Left = NewLeft ;
                Top = NewTop ;
                Right = NewRight ;
                Bottom =NewBottom;
        }
    }
