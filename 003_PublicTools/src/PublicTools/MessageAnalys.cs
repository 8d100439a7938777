/*
 * Parses a light tag markup into a tree of named text nodes and writes it back out. Each
 * TextToTree keeps its raw text and scans it for <tag>...</tag> pairs, making one child per pair;
 * each child parses its own content through the constructor, which yields the nesting. MsgClass
 * adds UTF-8 byte conversion around that tree. Only start and end tags matched by exact name are
 * understood, with no attributes, escaping or self-closing tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PublicTools
{
    public class TextToTree
    {
        public List<TextToTree> Items;
        /// <summary>
        /// Because it hides rather than overrides ToString, this runs only through TextToTree-typed
        /// calls. A node with non-empty Text writes that text as it is and ignores Items, so
        /// children are rebuilt only for nodes whose text is empty.
        /// </summary>
        public new String ToString()
        {
            String BuRe = "";
            String UNam = "";
            String ENam = "";
            if (Name.Length > 0)
            {
                UNam = "<" + Name + ">";
                ENam = "</" + Name + ">";
            }

            if (Items != null && Text.Length == 0)
                foreach (TextToTree Tr in Items) BuRe += Tr.ToString();
            
            return UNam+Text+BuRe+ENam;
        }
        public String Text="";
        public String Name = "";
        public TextToTree(String Msg)
        {
            LoadText(Msg);       
        }
        public TextToTree()
        {

        }
        public void LoadText(String Msg)
        {
            Text = Msg;
            MsgToRoot(this, Msg);                 
        }

        /// <summary>
        /// Walks the string from left to right: it takes the name between the first &lt; and &gt;,
        /// finds the first matching end tag after it, adds a child holding the content between, and
        /// continues past the end tag. For &lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt; this gives
        /// children a=1 and b=2. Without an end tag, scanning resumes just after the &gt;; if a
        /// &gt; comes before the &lt;, it resumes just after the &lt;.
        /// </summary>
        private void MsgToRoot(TextToTree ND, String Msg)
        {
            String OrStr = Msg;
            int A = 0;
            int B = 0;
            String Tag = "";
            String Dt = "";
            while (OrStr.IndexOf("<") > -1)
            {
                A = OrStr.IndexOf("<") + 1;
                B = OrStr.IndexOf(">");
                if (B >= A)
                {
                    Tag = OrStr.Substring(A, B - A);
                    A = B + 1;
                    B = OrStr.IndexOf("</" + Tag + ">");
                    if (B >= A)
                    {
                        Dt = OrStr.Substring(A, B - A);
                        TextToTree MyTr = new TextToTree(Dt);
                        
                        MyTr.Name = Tag;
                        if (Functions.NoValue(ND.Items)) ND.Items = new List<TextToTree>();
                        
                        ND.Items.Add(MyTr);
                        // B is the index of the end tag, so adding the tag length plus 3 for </
                        // and > lands just past it; for example </a> at 5 gives 9.
                        A = B + Tag.Length + 3;

                    }

                }
                OrStr = OrStr.Substring(A);
            }

        }


    }

    public class MsgClass : TextToTree
    {
        /// <summary>
        /// Setting the value reparses the whole tree, and reading it serializes the tree through
        /// ToString.
        /// </summary>
        public String MyData
        {
            set
            {                                               
                LoadText(value);                                                          
            }
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// An empty message gives an empty array.
        /// </summary>
        public byte[] ToByteArrey()
        {
            List<byte> Bts = new List<byte>();
            String MrS = MyData;

            if (MrS.Length > 0)
            {
                Bts.AddRange(System.Text.Encoding.UTF8.GetBytes(MrS));
            }

            return Bts.ToArray();

        }

        public MsgClass(byte[] ForData)
        {
            MyData = System.Text.Encoding.UTF8.GetString(ForData);
        }
        public MsgClass(String ForData)
        {
            MyData = ForData;
        }
    }

}
