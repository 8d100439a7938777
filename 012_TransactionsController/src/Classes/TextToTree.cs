/*
 * Parses a message of <Name>…</Name> tags into a tree. Each matched pair becomes a child whose
 * Text is the inner string, and that child's constructor parses its own children in turn. ToString
 * writes the tree back as tags. MsgClass wraps this as a message convertible to and from UTF-8
 * bytes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
namespace TransactionsController.Classes
{
    public class TextToTree
    {
        public List<TextToTree> Items;
        /// <summary>
        /// Each node keeps its full inner Text, so children are written only when Text is empty;
        /// otherwise the raw text already contains them. It is declared without override, so a call
        /// through an object reference reaches object.ToString instead.
        /// </summary>
        public string ToString()
        {
            string sItems = "";
            string sName = "";
            string eName = "";
            if (Name.Length > 0)
            {
                sName = "<" + Name + ">";
                eName = "</" + Name + ">";
            }
            if (Text.Length == 0)
                foreach (TextToTree tt in Items)
                    sItems += tt.ToString();
            return sName + Text + sItems + eName;
        }
        public string Text = "";
        public string Name = "";
        public TextToTree(string Msg) : this()
        {
            LoadText(Msg);
        }
        public TextToTree()
        {
            Items = new List<TextToTree>();
        }
        public void LoadText(string Msg)
        {
            Text = Msg;
            MsgToRoot(this, Msg);
        }
        /// <summary>
        /// Takes the text between the first '&lt;' and the first '&gt;' as a tag name, then the
        /// first matching closing tag; the text between becomes a child. Example:
        /// "&lt;a&gt;x&lt;b&gt;y&lt;/b&gt;&lt;/a&gt;&lt;c&gt;z&lt;/c&gt;" gives children a (text
        /// "x&lt;b&gt;y&lt;/b&gt;", itself holding b) and c. Only top-level pairs attach here.
        /// </summary>
        private void MsgToRoot(TextToTree ND, string Msg)
        {
            string Wrk = Msg;
            int idx = 0;
            int ifx = 0;
            string Sub = "";
            string Vl = "";
            while (Wrk.IndexOf("<") > -1)
            {
                idx = Wrk.IndexOf("<") + 1;
                ifx = Wrk.IndexOf(">");
                // When no '>' follows the '<' (ifx is -1 or earlier), the text is cut just past
                // that '<', so the loop always makes progress.
                if (!(ifx < idx))
                {
                    Sub = Wrk.Substring(idx, ifx - idx);
                    idx = ifx + 1;
                    ifx = Wrk.IndexOf("</" + Sub + ">");
                    if (ifx < 0)
                    {
                        Wrk = Wrk.Substring(idx);
                        continue;
                    }
                    Vl = Wrk.Substring(idx, ifx - idx);
                    TextToTree ST = new TextToTree(Vl);
                    ST.Name = Sub;
                    ND.Items.Add(ST);
                    idx = ifx + ("</" + Sub + ">").Length;
                }
                Wrk = Wrk.Substring(idx);
            }
        }
    }
    /// <summary>
    /// Setting MyData reparses the text through LoadText, and getting it rebuilds the text via
    /// ToString. ToByteArrey returns an empty array for empty text.
    /// </summary>
    public class MsgClass : TextToTree
    {
        public string MyData
        {
            get
            {
                return ToString();
            }
            set
            {
                LoadText (value);
            }
        }
        public byte[] ToByteArrey()
        {
            List<byte> Lm = new List<byte>();
            string Tx = MyData;
            if (Tx.Length > 0)
                Lm.AddRange(Encoding.UTF8.GetBytes(Tx));
            return Lm.ToArray();
        }
        public MsgClass(byte[] ForData)
        {
            MyData = Encoding.UTF8.GetString(ForData);
        }
        public MsgClass(string ForData)
        {
            MyData = ForData;
        }
    }

}
