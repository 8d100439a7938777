using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    /// <summary>
    /// [CLS] Web Browser Control which provide special programming command
    /// </summary>
    public class SpWebBrowser : WebBrowser
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public SpWebBrowser()
        {
            StarTopPoint = 0;
            Index = 0;
            ExtraCalculate = null;
            mRightStart = false;
        }

        /// <summary>
        /// [Mtd] Do Some preparation before starting
        /// </summary>
        public void PrepareBeforePriner()
        {
        }

        /// <summary>
        /// [Mtd] Prepare the page for running scripts
        /// </summary>
        public void PrepareForJs()
        {
            // Keeps script error dialogs from interrupting the preview.
            this.ScriptErrorsSuppressed = true;
            // Each call starts a fresh, empty list.
            ExtraCalculate = new List<string>();
            string JScript = "" + (RightStart ? "" : "") + "" + Convert.ToByte(RightStart) + "";
            Document.InvokeScript(JScript);
        }

        /// <summary>
        /// [Mtd] Add Spliter
        /// </summary>
        /// <param name="OnTop"></param>
        public void AddSplitter(int OnTop)
        {
            SpWebSplitter Spl = new SpWebSplitter();
            // The splitter is as tall as the browser, placed at the vertical offset OnTop, and
            // kept in front of the page.
            Spl.Height = this.Height;
            Spl.Location = new Point(0, OnTop);
            this.Controls.Add(Spl);
            Spl.BringToFront();
        }

        /// <summary>
        /// [Mtd] You can set style here
        /// </summary>
        /// <param name="Cr"></param>
        /// <param name="Eg"></param>
        /// <param name="Bw"></param>
        /// <param name="Bs"></param>
        /// <param name="Bc"></param>
        public void SetBorder(string Cr, BorderEdge Eg, double Bw, BorderStyle Bs, int Bc)
        {
            // Drops the first character of the enum member's name, so a name of "xSolid" gives
            // "Solid".
            string Bstyle = Enum.GetName(typeof(BorderStyle), Bs).Substring(1, Enum.GetName(typeof(BorderStyle), Bs).Length - 1);
            // Each edge is written by its name; All sets the whole border.
            ExecuteScript(EdgeStyle(Cr, "border", Eg, Bw + "px " + Bstyle + " " + HTMLPrintTools.GetColor(Bc).Replace("color:", "").Replace(";", "")));
        }

        /// <summary>
        /// [Mtd] You can set style here
        /// </summary>
        /// <param name="Cr"></param>
        /// <param name="Eg"></param>
        /// <param name="Bc"></param>
        public void SetPadding(string Cr, BorderEdge Eg, int Bc)
        {
            ExecuteScript(EdgeStyle(Cr, "padding", Eg, Bc + "px"));
        }

        private static string EdgeStyle(string Cr, string Pr, BorderEdge Eg, string Vl)
        {
            if (Eg == BorderEdge.All)
                return "document.getElementById('" + Cr + "').style." + Pr + "='" + Vl + "';";
            string Js = "";
            foreach (BorderEdge b in Enum.GetValues(typeof(BorderEdge)))
                if (b != BorderEdge.All && (Eg & b) == b)
                    Js += "document.getElementById('" + Cr + "').style." + Pr + b + "='" + Vl + "';";
            return Js;
        }
        
        /// <summary>
        /// [Prt] Property to set if inital start is right or left
        /// </summary>
        public bool RightStart
        {
            get { return mRightStart; }
            set { mRightStart = value; }
        }
        
        /// <summary>
        /// [Prt] Start Point
        /// </summary>
        public int StarTopPoint;
        /// <summary>
        /// Temp Index Field
        /// </summary>
        public int Index;
        /// <summary>
        /// The Extra Calculator
        /// </summary>
        public List<string> ExtraCalculate;
        private bool mRightStart;
        
        /// <summary>
        /// [Mtd] Execute a javascript
        /// </summary>
        /// <param name="JsC"></param>
        public void ExecuteScript(string JsC)
        {
            // Empty input is ignored and no script runs.
            if (!Dalratra.Classes.Functions.NoText(JsC))
            {
                // Wraps the snippet in a function that runs at once, so its variables stay local
                // to that call.
                string JScript = "(function(){" + JsC + "})()";
                Document.InvokeScript("eval", new object[] { JScript });
            }
        }
        
        /// <summary>
        /// [Mtd] Get an element by ID
        /// </summary>
        /// <param name="PIX"></param>
        /// <param name="PID"></param>
        /// <returns></returns>
        public HtmlElement GetElementByID(int PIX, string PID)
        {
            // Upper-casing both sides makes the match ignore case.
            PID = PID.ToUpper();
            // PIX is 1-based, so page 1 is item 0.
            HtmlElement Pg = this.Document.GetElementsByTagName("")[PIX - 1];
            return GetElementByID(Pg, PID);
        }

        /// <summary>
        /// [Mtd] Get Element By ID
        /// </summary>
        /// <param name="Pg"></param>
        /// <param name="PID"></param>
        /// <returns></returns>
        public HtmlElement GetElementByID(HtmlElement Pg,string PID)
        {
            // Searches depth-first and returns the first match in document order, or null when
            // nothing matches.
            foreach (HtmlElement p in Pg.Children)
            {
                // Compares the id of the element with PID.
                if ((p.Id ?? "").ToUpper() == PID)
                    return p;
                HtmlElement h = GetElementByID(p, PID);
                if (h != null)
                    return h;
            }
            return null;
        }
    }
}
