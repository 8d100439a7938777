using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.Report.ForFastReport
{
    /// <summary>
    /// Category Class of A Page report
    /// </summary>
    public class yFastCategory
    {
        /// <summary>
        /// Getting or Setting XML tag for Saving and Loading
        /// </summary>
        public string TagName;
        /// <summary>
        /// Getting or Setting Data Source Of Reportin Fastreport
        /// </summary>
        public string DataSourceName;
        /// <summary>
        /// Getting or Setting Category Object Value
        /// </summary>
        private FastObjectType MyType;
        /// <summary>
        /// Getting or Setting Category Object Type
        /// </summary>
        public FastObjectType Type {
            get {
                return MyType;
            }
            set {
                // Setting the type always overwrites TagName with the enum name, so a custom
                // TagName must be assigned after Type.
                MyType = value;
                TagName = MyType.ToString();
            }
        }

        /// <summary>
        /// A List Of sub Categories or Controls for This Category
        /// </summary>
        public List<yFastCategory> Childs;
        /// <summary>
        /// A Property Collection of This Category
        /// </summary>
        public TreePropertyCollection Properties;
        /// <summary>
        /// This Category Level
        /// </summary>
        public int MyLevel;
        /// <summary>
        /// Convert a string and StringAndObject Collection to Items in a Report
        /// </summary>
        /// <param name="SetRightToLeft">Is Right To Left List</param>
        /// <param name="Ojt">The List</param>
        /// <param name="SWdth">Width Of List</param>
        /// <param name="SLft">Start Left</param>
        public void LoadFromList(bool SetRightToLeft, Dalratra.Classes.StringAndObjectCollection Ojt, double SWdth, double SLft)
        {
            // Existing children are dropped before the row is rebuilt. A null list is left null
            // here and is created by AddControl.
            if (Childs != null)
                Childs.Clear();

            List<StringAndObject> Ls = new List<StringAndObject>();
            // Right to left reverses the order, so the last item is placed first, at the leftmost
            // position.
            if (SetRightToLeft)
            {  //Reverse a list if RightToLeft
                for (int i = Ojt.Count - 1; i >= 0; i--)
                    Ls.Add(Ojt.Items[i]);
            }
            else
            {
                for (int i = 0; i < Ojt.Count; i++)
                    Ls.Add(Ojt.Items[i]);
            }

            double _wid = SWdth;
            double _lft = SLft;
            // Every item cell gets the same share of the total width, e.g. 600 over 4 items gives
            // 150 each.
            double realw = Dalratra.Classes.Functions.Ratio(_wid, Ls.Count);

            //Add Title
            yFastControl _FP = new yFastControl(FastControlObject.TextObject);
            // The title box is as wide as the start left, so it fills the space in front of the
            // first item cell. Only the item cells get the full "All" border lines.
            _FP.Width = yNumber.ConvToNumber(_lft, 2);
            _FP.Height = 30;
            _FP.VertAlign = FastVertAlign.Center;
            _FP.HorzAlign = FastHorzAlign.Center;
            _FP["IsBorder"] = true;
            _FP.Dock = DockStyle.Left;
            // The name joins the type name and LocalCounter formatted with "_0", e.g.
            // "TextObject_5".
            _FP.Name = _FP.Type.ToString() + yFastStatics.LastLoadedClass.LocalCounter.ToString("_0");
            this.AddControl(_FP);

            foreach (StringAndObject Row in Ls)
            {
                yFastControl _F = new yFastControl(FastControlObject.TextObject);
                _F.Left = yNumber.ConvToNumber(_lft, 2);
                _F.Width = yNumber.ConvToNumber(realw, 2);
                _F.Height = 30;
                _F.VertAlign = FastVertAlign.Center;
                _F.HorzAlign = FastHorzAlign.Center;
                _F["IsBorder"] = true;
                _F["Border.Lines"] = "All";
                _F["Text"] = Row.Value.CString();
                _F.Dock = DockStyle.Left;
                _F.Name = _F.Type.ToString() + yFastStatics.LastLoadedClass.LocalCounter.ToString("_0");
                this.AddControl(_F);
                // Cells sit side by side: with start left 100 and width 150, the lefts are 100,
                // 250, 400.
                _lft += realw;
            }
        }

        /// <summary>
        /// A Simple Constructor
        /// </summary>
        /// <param name="_tag">Category Type</param>
        public yFastCategory(FastObjectType _tag)
        {
            TagName = "";
            DataSourceName = "";
            Childs = null;
            MyType = FastObjectType.None;
            Properties = null;
            MyLevel = 0;
            // Type is assigned through the property so TagName follows it. Properties is always
            // non-null after construction.
            Type = _tag;
            this.Properties = new TreePropertyCollection("");
        }

        /// <summary>
        /// Make a clone caategory object from this category
        /// </summary>
        /// <returns>New Category</returns>
        public yFastCategory Clone()
        {
            // Children are added by reference, not copied, so the clone and this category share
            // the same child objects.
            yFastCategory z = new yFastCategory(Type);
            // TagName is copied after construction so a tag that differs from the type name is
            // kept.
            z.TagName = TagName;
            z.DataSourceName = DataSourceName;
            z.MyLevel = MyLevel;
            if (Properties != null)
                z.Properties = Properties.Clone();
            if (Childs != null)
            {
                foreach (yFastCategory k in Childs)
                    z.AddControl(k);
            }
            return z;
        }

        /// <summary>
        /// Find index of a sub category
        /// </summary>
        /// <param name="IndexKey">Part of Name</param>
        /// <returns></returns>
        public yFastCategory FindChild(string IndexKey)
        {
            if (Childs == null) return null;
            // A null key throws here. An empty key matches the first child, because every name
            // contains the empty string.
            IndexKey = IndexKey.Trim();
            foreach (yFastCategory k in Childs)
            {
                // This is a substring match, so the first child in list order whose name contains
                // the key wins.
                if (k.Name.Trim().Contains(IndexKey))
                    return k;
            }
            return null;
        }

        /// <summary>
        /// Getting Or Setting an object on this category category
        /// </summary>
        public string Name { get { return this["Name"].CString(); } set { this["Name"] = value; } }

        /// <summary>
        /// Add a yFastCategory Object to Cild of This
        /// </summary>
        /// <param name="Cr">yFastCategory Object</param>
        public void AddControl(yFastCategory Cr)
        {
            // The child list is created only when the first child is added.
            if (Childs == null)
                Childs = new List<yFastCategory>();
            Childs.Add(Cr);
        }

        /// <summary>
        /// get or set this category properties
        /// </summary>
        /// <param name="ObName">Object property name</param>
        /// <returns>Property Value</returns>
        public object this[string ObName]
        {
            get
            {
                return Properties[ObName];
            }
            set
            {
                Properties[ObName] = value;
            }
        }

        #region XML
        /// <summary>
        /// Convert this category object to xml text
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetXmlPath(MyLevel);
        }
        /// <summary>
        /// Convert this category object to xml tag level lvl
        /// </summary>
        /// <param name="Lvl">Xml tag level</param>
        /// <returns></returns>
        public string GetXmlPath(int Lvl)
        {
            string Esps = "";
            // Indentation is one space per level.
            while (Esps.Length < Lvl)
                Esps += " ";
            string Str = Esps + "<" + TagName + "";
            if (Properties != null && Properties.Items != null)
            {
                foreach (TreePropertyCollection iw in Properties.Items)
                {
                    // Properties with no text are left out of the tag.
                    if (!iw.Value.NoText())
                        Str += " " + iw.Name + " = \"" + iw.Text + "\"";
                }
            }
            if (Childs != null && Childs.Count > 0)
            {  //Add This Childs
                Str += ">";
                foreach (yFastCategory k in Childs)
                {
                    // Tables write their own full markup instead of the plain category form.
                    if (k is yFastTable)
                        Str += "\r\n" + ((yFastTable)k).GetFullXmlPath(Lvl + 1);
                    else
                        Str += "\r\n" + k.GetXmlPath(Lvl + 1);
                }
                Str += "\r\n" + Esps + "</" + TagName + ">";
            }
            else
                Str += "/>";
            return Str;
        }
        #endregion

        /// <summary>
        /// Grow this category height to hold all of its childs
        /// </summary>
        public void CheckFoChildsSize()
        {
            // Height only ever grows here and is never reduced.
            if (Childs == null || Childs.Count < 1) return;
            foreach (yFastCategory k in Childs)
            {
                // Children are resized first, so their heights already include their own children.
                // E.g. a child at Top 20 with Height 30 makes this at least 50.
                if (k.Childs != null) k.CheckFoChildsSize();
                if (k.Top + k.Height > Height)
                    Height = k.Top + k.Height;
            }
        }

        #region Variables
        /// <summary>
        /// Getting or Setting Color CaptionText
        /// </summary>
        public Color TextColor
        {
            get
            {
                object o = this["TextColor"];
                // An empty or unparsable value reads as Color.Empty.
                if (!o.NoText())
                {
                    try
                    {
                        Color cl = ColorTranslator.FromHtml(o.CString());
                        return cl;
                    }
                    catch { };
                }
                return Color.Empty;
            }
            set
            {
                if (value != Color.Empty)
                {
                    try
                    {
                        this["TextColor"] = ColorTranslator.ToHtml(value);
                        return;
                    }
                    catch { };
                }
                // Color.Empty clears the stored colour.
                this["TextColor"] = null;
            }
        }

        /// <summary>
        /// Getting or Setting Control Font
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                object o = this["Font"];
                string FN, FS;
                double FSz;
                int i;
                bool it, sk;
                if (!o.NoText())
                {
                    // Comma-separated text: the first part is the family name, then parts naming
                    // "Bold", "Italic" or containing "FontSize" with the size.
                    string[] Sr = o.CString().Split(',');
                    if (Sr.Length > 0)
                    {
                        FS = Sr[0];
                        FSz = 0;
                        it = false;
                        sk = false;
                        for (i = 0; i < Sr.Length; i++)
                        {
                            FN = Sr[i].Trim();
                            if (FN.IndexOf("Bold") > -1)
                                sk = true;
                            else if (FN.IndexOf("Italic") > -1)
                                it = true;
                            else if (FN.IndexOf("FontSize") > -1)
                                FSz = FN.Val();
                        }
                        // Without both a family name and a positive size, no font is returned.
                        if (!FS.NoText() && FSz > 0)
                        {
                            i = 0;
                            if (it) i += (int)FontStyle.Italic;
                            if (sk) i += (int)FontStyle.Bold;
                            return new Font(FS, (float)FSz, (FontStyle)i);
                        }
                    }
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    Font f = value;
                    string OS = f.Name;
                    if (f.Size > 0)
                        OS += ", " + f.Size.ToString("0") + "FontSize";
                    yFontStyle fs = new yFontStyle(f.Style);
                    if (fs.ValueStyle > 0)
                    {
                        // Style names are joined with ", " after the size, e.g. "Tahoma,
                        // 11FontSize, 0, Bold, Italic".
                        string S = "";
                        if (fs.Bold)
                            S += "Bold";
                        if (fs.Italic)
                        {
                            if (S.Length > 0)
                                S += ", ";
                            S += "Italic";
                        }
                        if (fs.Underline)
                        {
                            if (S.Length > 0)
                                S += ", ";
                            S += "Underline";
                        }
                        if (fs.Strikeout)
                        {
                            if (S.Length > 0)
                                S += ", ";
                            S += "Strikeout";
                        }
                        OS += ", 0, " + S;
                    }
                    this["Font"] = OS;
                    return;
                }
                // A null font clears the stored value.
                this["Font"] = null;
            }
        }
        /// <summary>
        /// Getting or Setting RightToLeft
        /// </summary>
        public SpBoolean RightToLeft
        {
            get
            {
                object o = this["RightToLeft"];
                if (o is SpBoolean)
                    return (SpBoolean)o;
                return SpBoolean.NotSet;
            }
            set
            {
                // NotSet is ignored, so once set, this property cannot be cleared through this
                // setter.
                if (value != SpBoolean.NotSet)
                    this["RightToLeft"] = value;
            }
        }

        /// <summary>
        /// Getting or Setting Control Width
        /// </summary>
        public double Width { get { return this["Width"].CNumber(); } set { this["Width"] = value; } }
        /// <summary>
        /// Getting or Setting Control Height
        /// </summary>
        public double Height { get { return this["Height"].CNumber(); } set { this["Height"] = value; } }
        /// <summary>
        /// Getting or Setting Control Top
        /// </summary>
        public double Top { get { return this["Top"].CNumber(); } set { this["Top"] = value; } }
        /// <summary>
        /// Getting or Setting Control Left
        /// </summary>
        public double Left { get { return this["Left"].CNumber(); } set { this["Left"] = value; } }
        #endregion
    }
}
