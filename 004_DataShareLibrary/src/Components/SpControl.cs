/*
 * A node in a control tree. Layout and text settings are kept in the inherited property collection
 * behind typed wrappers, and child controls live in Controls. Clone copies the properties and the
 * children recursively. CaptionJS and Text build JavaScript expressions that wrap the caption in
 * FParam, and also in Term when the caption is a term.
 */
using System;
using System.Collections.Generic;

namespace DataShareLibrary.Components
{
    public class SpControl : SpComponent
	{
        public string CaptionJS
        {
            get
            {
                // CParam already adds the quotes, so the result has the form Term(FParam('…')) or
                // FParam('…').
                if (CaptionIsTerm)
                    return "Term(FParam(" + CParam("Caption") + "))";
                return "FParam(" + CParam("Caption") + ")";
            }
        }

        public string Caption
        {
            get { return PropertyAsString("Caption"); }
            set { Properties["Caption"] = value; }
        }

        public string Text
        {
            get
            {
                // A non-empty Word takes precedence and is wrapped in Term. Otherwise Caption is
                // used, falling back to the Lang01 property when Caption is empty.
                string Rt = (Functions.NoValue(Word)) ? ("FParam('" + Functions.CParam((Functions.NoValue(Caption)) ? PropertyAsString("Lang01") : Caption) + "')") : ("Term(FParam('" + Functions.CParam(Word) + "'))");
                return Rt;
            }
        }

        public string Word
        {
            get { return PropertyAsString("Word"); }
            set { Properties["Word"] = value; }
        }

        public string Equation
        {
            get { return PropertyAsString("Equation"); }
            set { Properties["Equation"] = value; }
        }

        public int Width
        {
            get { return PropertyAsInt("Width"); }
            set { Properties["Width"] = value; }
        }

        public int Height
        {
            get { return PropertyAsInt("Height"); }
            set { Properties["Height"] = value; }
        }

        public int Top
        {
            get { return PropertyAsInt("Top"); }
            set { Properties["Top"] = value; }
        }

        public int Left
        {
            get { return PropertyAsInt("Left"); }
            set { Properties["Left"] = value; }
        }

        public string DataSource
        {
            get { return PropertyAsString("DataSource"); }
        }

        /// <summary>
        /// Stays null until the first AddControl, so readers check it for null.
        /// </summary>
        public List<SpControl> Controls;
        public bool CaptionIsTerm = false;
        /// <summary>
        /// A separate field, not the "Value" property that SpComponent reads.
        /// </summary>
        public Object Value = null;

        /// <summary>
        /// Property structs are added straight to Items, so names keep their stored form. Value and
        /// CaptionIsTerm are not copied, and the clone is always a plain SpControl whatever the
        /// source type.
        /// </summary>
        public SpControl Clone()
        {
            SpControl Rt = new SpControl();
            foreach (SpProperty ttPr in Properties.Items)
            {
                Rt.Properties.Items.Add(new SpProperty(ttPr.Name, ttPr.Type, ttPr.Value));
            }
            if (Controls != null && Controls.Count > 0)
            {
                foreach (SpControl CrToClone in Controls)
                    Rt.AddControl(CrToClone.Clone());
            }
            Rt.Name = Name;
            Rt.ID = ID;
            return Rt;
        }

        public SpControl()
        {
        }

        public SpControl FindControl(string Cr)
        {
            return Functions.FindControl(this, Cr);
        }

        public SpControl FindControlByField(string Fld)
        {
            return Functions.FindControlBySaveInField(this, Fld);
        }

        public void AddControl(SpControl Cr)
        {
            if (Controls == null)
                Controls = new List<SpControl>();
            Controls.Add(Cr);
        }
	}
}
