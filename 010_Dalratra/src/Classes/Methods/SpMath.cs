/*
 * Evaluates arithmetic and comparison expressions written as strings. GetNetStatementForJob strips
 * spaces and replaces each outermost parenthesised group with its computed value, recursing
 * through CalcThis. CalcStatement then splits on +, binary -, * and / and evaluates the pieces
 * recursively. CheckCondition rewrites the comparison tokens into internal markers, splits on the
 * OR marker and then the AND marker, and evaluates each comparison chain with CalcStatement.
 * CEILING rounds a number to a multiple of a step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Classes.Methods
{
    public static class SpMath
    {
        //==================================================================================

        public static bool CheckCondition(string Stmnt)
        {
            double PreVal = 0, LaVal = 0;
            bool xx = true;

            // Parentheses are evaluated first. ">=" and "[<>]" then become the OR joiner "\\.",
            // "<=" and "[><]" become the AND joiner "\\<", "[>=<]" and "[><=]" become "=", and
            // "[==]" becomes "~".
            Stmnt = GetNetStatementForJob(Stmnt).Replace(">=", "\\.").Replace("<=", "\\<").ToUpper();
            Stmnt = Stmnt.Replace("[<>]", "\\.")
                .Replace("[><]", "\\<")
                .Replace("[>=<]", "=")
                .Replace("[><=]", "=")
                .Replace("[==]", "~");
            String Spp = "\\.";
            // A joiner at index 0 is not treated as a split point. OR returns true as soon as any
            // part holds; the AND branch below returns false as soon as any part fails.
            if (Stmnt.IndexOf(Spp) > 0)
            {
                foreach (string ss in SplitByString(Stmnt, Spp))
                    if (CheckCondition(ss))
                        return true;
                return false;
            }
            Spp = "\\<";
            if (Stmnt.IndexOf(Spp) > 0)
            {
                foreach (string ss in SplitByString(Stmnt, Spp))
                    if (!CheckCondition(ss))
                        return false;
                return true;
            }
            // Here "=" requires each adjacent pair of values to differ. For example, "1=2" gives
            // PreVal 1 and LaVal 2, and evaluation continues.
            Spp = "=";
            if (Stmnt.IndexOf(Spp) > 0)
            {
                foreach (string ss in SplitByString(Stmnt, Spp))
                {
                    if (xx)
                    {
                        xx = false;
                        PreVal = CalcStatement(ss);
                        continue;
                    }
                    LaVal = CalcStatement(ss);
                    if (PreVal == LaVal)
                        return false;
                    PreVal = LaVal;
                }
            }
            // "~" requires adjacent values to be equal. For example, "1+1~2" evaluates both sides
            // to 2 and falls through to true. xx is shared across these chain branches, so only
            // the first chain found reads a PreVal.
            Spp = "~";
            if (Stmnt.IndexOf(Spp) > 0)
            {
                foreach (string ss in SplitByString(Stmnt, Spp))
                {
                    if (xx)
                    {
                        xx = false;
                        PreVal = CalcStatement(ss);
                        continue;
                    }
                    LaVal = CalcStatement(ss);
                    if (PreVal != LaVal)
                        return false;
                    PreVal = LaVal;
                }
            }
            // ">" requires a strictly decreasing chain. For example, "3>2" gives PreVal 3 and
            // LaVal 2; since 3<=2 is false, the result is true.
            Spp = ">";
            if (Stmnt.IndexOf(Spp) > 0)
            {
                foreach (string ss in SplitByString(Stmnt, Spp))
                {
                    if (xx)
                    {
                        xx = false;
                        PreVal = CalcStatement(ss);
                        continue;
                    }
                    LaVal = CalcStatement(ss);
                    if (PreVal <= LaVal)
                        return false;
                    PreVal = LaVal;
                }
            }
            Spp = "<";
            if (Stmnt.IndexOf(Spp) > 0)
            {
                foreach (string ss in SplitByString(Stmnt, Spp))
                {
                    if (xx)
                    {
                        xx = false;
                        PreVal = CalcStatement(ss);
                        continue;
                    }
                    LaVal = CalcStatement(ss);
                    if (PreVal >= LaVal)
                        return false;
                    PreVal = LaVal;
                }
            }
            return true ;
        }
        //==================================================================================
        public static List<string> SplitByString(string Stmnt,string Spp)
        {
            // Pieces that Functions.NoText rejects are dropped and the rest are trimmed. For
            // example, "a\\.b" with "\\." gives ["a","b"].
            List<string> TheList = new List<string>();
            string St = Stmnt, S = "";

            int i = St.IndexOf(Spp);
            while (i > -1)
            {
                S = St.Substring(0, i);
                if (!Functions.NoText(S))
                    TheList.Add(S.Trim());
                St = St.Substring(i + Spp.Length);
                i = St.IndexOf(Spp);
            }
            if (!Functions.NoText(St))
                TheList.Add(St.Trim());
            return TheList;
        }
        //==================================================================================  
        public static double CalcThis(object Stmnt)
        {
            // The object is converted with Functions.CString, then the private overload strips
            // spaces, folds parentheses and evaluates the result.
            return CalcThis(Functions.CString(Stmnt));
        }
        //==================================================================================  

        private static double CalcThis(string Stmnt)
        {
            double Val = 0;
            Stmnt = GetNetStatementForJob(Stmnt);
            Val = CalcStatement(Stmnt);
            return Val;
        }
        //==================================================================================      
        public static string GetNetStatementForJob(string Stmnt)
        {
            Stmnt = Stmnt.Replace(" ", "");
            string ToReplace = "", RepToRepBy = "", AfterRep = "";
            int I2 = 0;
            int I1 = -1;
            // I1 marks the first "(" of the current outermost group, and I2 tracks the nesting
            // depth.
            for (int A = 0; A < Stmnt.Length; A++)
            {
                if (Stmnt[A] == '(')
                {
                    if (I1 < 0)
                        I1 = A;
                    I2 += 1;
                }
                else if (Stmnt[A] == ')')
                {
                    I2 -= 1;
                    if (I2 == 0)  //Take Between From I1 , To A
                    {
                        ToReplace = Stmnt.Substring(I1, A - I1 + 1);
                        //=========================================================
                        double aB = CalcThis(ToReplace.Substring(1, ToReplace.Length - 2));
                        RepToRepBy = aB.ToString();
                        AfterRep = Stmnt.Substring(0, I1) + RepToRepBy + Stmnt.Substring(A+1);
                        // A is shifted by the change in length plus one. For "2*(1+3)": I1=2, A=6,
                        // AfterRep="2*4", and A becomes 6+3+1-7=3.
                        A = A + AfterRep.Length+1 - Stmnt.Length;
                        Stmnt = AfterRep;
                        I1 = -1;
                    }
                }
            }
            return Stmnt;
        }

        public static double CalcStatement(string Stmnt)
        {
            double Val = 0;
            bool xx = true;

            // Splits on the first operator present in the order +, -, *, / and evaluates each
            // piece recursively, so * and / bind tighter. A minus at position 0 or right after
            // another operator is a sign and stays with its number for EnCoding.Val.
            List<string> Mn = SplitBinaryMinus(Stmnt);
            // For example, "2+3*4" splits into "2" and "3*4", giving 2+12=14. A "+" at index 0 is
            // not split on.
            if (Stmnt.IndexOf("+") > 0)
                foreach (string aS in Stmnt.Split('+'))
                    Val = Val + CalcStatement(aS);
            else if (Mn.Count > 1)
            {
                // For example, "-2-3" splits into "-2" and "3", giving -5.
                foreach (string aS in Mn)
                    if (xx) { xx = false; Val = CalcStatement(aS); }
                    else    { Val = Val - CalcStatement(aS); }
            }
            else if (Stmnt.IndexOf("*") > 0)
            {
                foreach (string aS in Stmnt.Split('*'))
                    if (xx) { xx = false; Val = CalcStatement(aS); }
                    else    { Val = Val * CalcStatement(aS); }
            }
            else if (Stmnt.IndexOf("/") > 0)
            {
                xx = true;
                foreach (string aS in Stmnt.Split('/'))
                    if (xx) { xx = false; Val = CalcStatement(aS); }
                    else    { Val = Functions.Ratio(Val, CalcStatement(aS)); }
            }
            else
                Val = EnCoding.Val(Stmnt);

            return Val;
        }

        /// <summary>
        /// For example, "1--2" splits at index 1 only, because the second minus follows another
        /// minus. This gives ["1","-2"], which evaluates to 3.
        /// </summary>
        private static List<string> SplitBinaryMinus(string Stmnt)
        {
            // Splits only on a minus that follows an operand, not on a sign.
            List<string> TheList = new List<string>();
            int Start = 0;
            for (int i = 1; i < Stmnt.Length; i++)
                if (Stmnt[i] == '-' && "*/-+".IndexOf(Stmnt[i - 1]) < 0)
                {
                    TheList.Add(Stmnt.Substring(Start, i - Start));
                    Start = i + 1;
                }
            TheList.Add(Stmnt.Substring(Start));
            return TheList;
        }
        //==================================================================================   

        public static double CEILING(double Nmb, double ToNmb)
        {
            // Returns 0 when either argument is 0. For a positive step, V climbs to the first
            // multiple at or above Nmb, then steps down while the multiple below is still at or
            // above Nmb. For example, Nmb=7 and ToNmb=3 gives 3, 6, 9 and returns 9; Nmb=-5 and
            // ToNmb=3 gives -3.
            double V = ToNmb;
            if (ToNmb ==0 || Nmb==0 )
                return 0;
            if (ToNmb < 0)
                while (V > Nmb)
                    V = V + ToNmb;
            else
            {
                while (V < Nmb)
                    V = V + ToNmb;
                while (V - ToNmb >= Nmb)
                    V = V - ToNmb;
            }

            return V;
        }
    }
}
