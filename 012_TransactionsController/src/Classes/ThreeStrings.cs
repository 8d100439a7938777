/*
 * Small value holders and name- or number-keyed collections, plus a controller for multi-step
 * forms. Name lookups lower both sides and return the first match, so duplicates added later are
 * shadowed rather than rejected. The int-keyed collections find items by their stored number
 * rather than by position, and can sort themselves largest first. MultiStepsControler keeps a list
 * of StepInto groups, shows only the current group's controls, and relabels the Next button for
 * that step. It raises an event before moving forward and another after the last step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TransactionsController.Classes
{
    public struct ThreeStrings
    {
        public string Value1;
        public string Value2;
        public string Value3;
        public ThreeStrings(string Vl1, string Vl2, string Vl3)
        {
            Value1 = Vl1; Value2 = Vl2; Value3 = Vl3;
        }
    }
    public struct TowStringsAndBoolean
    {
        public bool Boolean;
        public string Value1;
        public string Value2;
        public TowStringsAndBoolean(string Vl1, string Vl2, bool Bl)
        {
            Value1 = Vl1; Value2 = Vl2; Boolean = Bl;
        }
    }
    public struct TowStringsIntBoolean
    {
        public bool Boolean;
        public int INT;
        public string Value1;
        public string Value2;
        public TowStringsIntBoolean(string Vl1, string Vl2, bool Bl, int Tn)
        {
            Value1 = Vl1; Value2 = Vl2; Boolean = Bl; INT = Tn;
        }
    }
    public struct TowStringsAndInt
    {
        public int Number;
        public string Value1;
        public string Value2;
        public TowStringsAndInt(string Vl1, string Vl2, int Nmb)
        {
            Value1 = Vl1; Value2 = Vl2; Number = Nmb;
        }
    }
    public struct StringAndObject
    {
        public string Name;
        public object Value;
        public StringAndObject(string Vl1, object Vl2)
        {
            Name = Vl1; Value = Vl2;
        }
    }
    public struct StringAndInt
    {
        public string Name;
        public int Value;
        public StringAndInt(string Vl1, int Vl2)
        {
            Name = Vl1; Value = Vl2;
        }
    }
    /// <summary>
    /// A named value with optional children; Items stays null until the first child is added.
    /// </summary>
    public class ValuesTree
    {
        public string Name;
        public object Value;
        public List<ValuesTree> Items = null;
        public ValuesTree()
        {
            Name = "";
            Value = null;
        }
        public ValuesTree(string nKy, object Vlu)
        {
            Name = nKy; Value = Vlu;
            Items = null;
        }
        public void AddItem(string nKy, object Vlu)
        {
            AddItem(new ValuesTree(nKy, Vlu));
        }
        public void AddItem(ValuesTree Im)
        {
            if (Items == null)
                Items = new List<ValuesTree>();
            Items.Add(Im);
        }
        /// <summary>
        /// Returns the first child whose name matches, ignoring case. Returns null when nothing
        /// matches or there are no children.
        /// </summary>
        public ValuesTree this[string Im]
        {
            get
            {
                Im = Im.ToLowerInvariant();
                if (Items != null)
                {
                    foreach (ValuesTree S in Items)
                    {
                        if (S.Name.ToLowerInvariant() == Im)
                            return S;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// When children exist, this is the live Items list, so changes to it change the tree.
        /// Otherwise a fresh empty list is returned, and anything added to it is not kept.
        /// </summary>
        public List<ValuesTree> ChildValues
        {
            get
            {
                List<ValuesTree> V = new List<ValuesTree>();
                if (Items != null)
                    return Items;
                else
                    return V;
            }
        }
    }

    public struct StringAndType
    {
        public string Name;
        public Type DataType;
        public StringAndType(string Vl1, Type Vl2)
        {
            Name = Vl1; DataType = Vl2;
        }
    }
    public struct IntAndStrings
    {
        public int Value;
        public string[] Strings;
        public IntAndStrings(string[] Vls, int Nmb)
        {
            Value = Nmb; Strings = Vls;
        }
    }
    /// <summary>
    /// Entries keep insertion order, and Add does not reject duplicate names; every lookup finds
    /// the first.
    /// </summary>
    public class StringAndTypeCollection
    {
        public List<StringAndType> Items;
        public StringAndTypeCollection()
        {
            Items = new List<StringAndType>();
        }
        /// <summary>
        /// Index of the first match ignoring case, or -1.
        /// </summary>
        public int GetIndex(string Im)
        {
            Im = Im.ToLowerInvariant();
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Name.ToLowerInvariant() == Im)
                    return i;
            }
            return -1;
        }
        public bool KeyExists(string Im)
        {
            return GetIndex(Im) > -1;
        }
        /// <summary>
        /// Never null: a missing name yields a placeholder with an empty Name and typeof(string),
        /// so use KeyExists to tell an absent name from a present one.
        /// </summary>
        public StringAndType this[string Im]
        {
            get
            {
                Im = Im.ToLowerInvariant();
                foreach (StringAndType S in Items)
                {
                    if (S.Name.ToLowerInvariant() == Im)
                        return S;
                }
                return new StringAndType("", typeof(string));
            }
        }
        public void Add(StringAndType Im)
        {
            Items.Add(Im);
        }
    }
    /// <summary>
    /// Drives a step-by-step form with shared Next and Previous buttons. Steps are added in order,
    /// and step 0 is the one shown at the start.
    /// </summary>
    public class MultiStepsControler
    {
        List<StepInto> Items;
        Controls.SbButton NextBt;
        Controls.SbButton PreviousBt;

        /// <summary>
        /// Setting this goes through GotoStep, so a forward jump can be cancelled and visibility is
        /// updated just as for Next.
        /// </summary>
        public int CurrentStep
        {
            get { return _currentStep; }
            set { GotoStep(value); }
        }
        int _currentStep = -1;
        public MultiStepsControler(Controls.SbButton NBt, Controls.SbButton PBt)
        {
            NextBt = NBt;
            PreviousBt = PBt;
            Items = new List<StepInto>();
            Finished += new EventHandler(MultiStepsControler_Finished);
            // These handlers keep both events non-null, so GotoStep, Next and SetFinished can
            // raise them without a null check.
            WillGoToNextStep += new System.ComponentModel.CancelEventHandler(MultiStepsControler_WillGoToNextStep);
        }

        void MultiStepsControler_WillGoToNextStep(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }
        void MultiStepsControler_Finished(object sender, EventArgs e)
        {
            // Every raise of Finished, from Next past the last step or from SetFinished, sets this
            // shared flag.
            Voids.StartServiceJobComlated = true;
        }
        public void AddItem(Control Cr)
        {
            AddItem(Translator.Term("Next"), new Control[] { Cr });
        }
        public void AddItem(Control[] Ctrls)
        {
            AddItem(Translator.Term("Next"), Ctrls);
        }
        public void AddItem(string NtX, Control Cr)
        {
            AddItem(NtX, new Control[] { Cr });
        }
        /// <summary>
        /// The first step added becomes current and stays visible; every later step's controls are
        /// hidden when added. The Next button's caption is set only when GotoStep runs.
        /// </summary>
        public void AddItem(string NtX, Control[] Ctrls)
        {
            Items.Add(new StepInto(NtX, Ctrls));
            if (Items.Count > 1)
                SetVisible(Ctrls, false);
            else
                _currentStep = 0;
        }
        void SetVisible(Control[] Ctrls, bool Vsbl)
        {
            foreach (Control C in Ctrls)
                C.Visible = Vsbl;
        }
        public void Previous()
        {
            if (_currentStep > 0)
            {
                GotoStep(_currentStep - 1);
            }
        }

        /// <summary>
        /// Only forward moves raise WillGoToNextStep, with the step being left as the sender (a
        /// boxed int); a handler that sets Cancel keeps the current step. Backward moves cannot be
        /// vetoed. The target step's controls are then shown and all others hidden, the Next button
        /// takes that step's caption, and Previous is shown for any step after the first.
        /// </summary>
        private void GotoStep(int Stp)
        {
            if (Stp > _currentStep)
            {
                System.ComponentModel.CancelEventArgs Ce = new System.ComponentModel.CancelEventArgs();
                WillGoToNextStep(_currentStep, Ce);
                if (Ce.Cancel)
                    return;
            }
            _currentStep = Stp;
            for (int F = 0; F < Items.Count; F++)
            {
                if (F == _currentStep)
                    NextBt.Text = Items[F].NextText;
                SetVisible(Items[F].Controls, F == _currentStep);
            }
            PreviousBt.Visible = (_currentStep > 0);
        }
        public event System.ComponentModel.CancelEventHandler WillGoToNextStep;
        /// <summary>
        /// On the last step, Next raises Finished with null sender and arguments instead of moving.
        /// With three steps, starting from step 0, the third call raises Finished.
        /// </summary>
        public void Next()
        {
            if (_currentStep < Items.Count - 1)
            {
                GotoStep(_currentStep + 1);
            }
            else
                Finished(null, null);
        }
        public event EventHandler Finished;
        public void SetFinished()
        {
            Finished(null, null);
        }
    }
    /// <summary>
    /// Name/value pairs matched with ToLower, which follows the current culture, unlike the
    /// invariant lowering used by the other lookups.
    /// </summary>
    public class ValuesCollection
    {
        public List<StringAndObject> Items;
        public ValuesCollection()
        {
            Items = new List<StringAndObject>();
        }
        public void AddItem(string Vl1, object Vl2)
        {
            Items.Add(new StringAndObject(Vl1, Vl2));
        }
        public int Count
        {
            get { return Items.Count; }
        }
        /// <summary>
        /// The first item's value, or null when the collection is empty.
        /// </summary>
        public object Value
        {
            get
            {
                if (Items.Count > 0)
                    return Items[0].Value;
                else
                    return null;
            }
        }
        /// <summary>
        /// Get returns null both for a missing name and for a stored null. Set replaces the first
        /// match, taking the new spelling of the name, or appends a new pair.
        /// </summary>
        public object this[string Vl1] 
        {
            get 
            {
                Vl1 = Vl1.ToLower();
                foreach (StringAndObject S in Items)
                {
                    if (S.Name.ToLower() == Vl1)
                        return S.Value;
                }
                return null;
            }
            set
            {
                string VL = Vl1.ToLower();
                for (int F = 0; F < Items.Count; F++)
                {
                    if (Items[F].Name.ToLower() == VL)
                    {
                        Items[F] = new StringAndObject(Vl1, value);
                        return;
                    }
                }
                Items.Add(new StringAndObject(Vl1, value));
            }
        }
    }
    public class StringAndIntCollection
    {
        public List<StringAndInt> Items;
        public StringAndIntCollection()
        {
            Items = new List<StringAndInt>();
        }
        /// <summary>
        /// Exchange sort that puts the largest Value first: 1,3,2 becomes 3,1,2, then 3,2,1. It
        /// takes quadratic time, and equal values can change their relative order.
        /// </summary>
        public void SortDesc()
        {
            for (int F = 0; F < Items.Count; F++)
            {
                for (int FF = F + 1; FF < Items.Count; FF++)
                {
                    if (Items[F].Value < Items[FF].Value)
                    {
                        StringAndInt T = new StringAndInt(Items[F].Name, Items[F].Value);
                        Items[F] = new StringAndInt(Items[FF].Name, Items[FF].Value);
                        Items[FF] = T;
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by the stored number, not by position. Get returns the name of the first item with
        /// that Value, or "" when there is none; set renames that item or appends a new one.
        /// </summary>
        public string this[int Im]
        {
            get
            {
                foreach (StringAndInt S in Items)
                {
                    if (S.Value == Im)
                        return S.Name;
                }
                return "";
            }
            set
            {
                for (int F = 0; F < Items.Count; F++)
                {
                    if (Items[F].Value == Im)
                    {
                        Items[F] = new StringAndInt(value, Im);
                        return;
                    }
                }
                AddItem(value, Im);
            }
        }
        public void AddItem(string Nm, int Vl)
        {
            Items.Add(new StringAndInt(Nm, Vl));
        }
    }
    public class IntAndStringsCollection
    {
        public List<IntAndStrings> Items;
        public IntAndStringsCollection()
        {
            Items = new List<IntAndStrings>();
        }
        /// <summary>
        /// The same largest-first exchange sort, moving each string array along with its number.
        /// </summary>
        public void SortDesc()
        {
            for (int F = 0; F < Items.Count; F++)
            {
                for (int FF = F + 1; FF < Items.Count; FF++)
                {
                    if (Items[F].Value < Items[FF].Value)
                    {
                        IntAndStrings T = new IntAndStrings(Items[F].Strings, Items[F].Value);
                        Items[F] = new IntAndStrings(Items[FF].Strings, Items[FF].Value);
                        Items[FF] = T;
                    }
                }
            }
        }
        /// <summary>
        /// Looked up by stored number; a miss returns a new empty array. Set replaces the first
        /// match's array or appends a new item.
        /// </summary>
        public string[] this[int Im]
        {
            get
            {
                foreach (IntAndStrings S in Items)
                {
                    if (S.Value == Im)
                        return S.Strings;
                }
                return new string[] { };
            }
            set
            {
                for (int F = 0; F < Items.Count; F++)
                {
                    if (Items[F].Value == Im)
                    {
                        Items[F] = new IntAndStrings(value, Im);
                        return;
                    }
                }
                AddItem(value, Im);
            }
        }
        public void AddItem(string[] Nm, int Vl)
        {
            Items.Add(new IntAndStrings(Nm, Vl));
        }
    }
    public class Statics
    {
        public Statics()
        {
        }

    }
}
