/*
 * A FastColoredTextBox editor for scripts. The constructor sets up icons, SQL highlighting, event
 * delays and handlers. PrepareKeywords turns name/text pairs into "V.Set(...);" snippets and adds
 * them to the completion words, then PrepareMe builds a fresh autocomplete menu and keeps it in
 * Tag through TbInfo. After each delayed selection change, the caret line's LastVisit is stamped,
 * which the Ctrl+minus navigation keys rely on, and every visible copy of the word under the caret
 * is marked. After each delayed text change, createRanges is queued on the thread pool with a copy
 * of the text, and the changed range is restyled.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

using FastColoredTextBoxNS;
using Dalratra.Classes;
using System.Drawing.Design;

namespace Dalratra.Controls.SpControls.SpScriptingText
{
    public partial class ScriptingText : FastColoredTextBox
    {
        //invisible chars style
        Style BlackStyle = new InvisibleCharsRenderer(Pens.Gray);
        //current line highlighting
        private System.Drawing.Color StringStyleBackgroundColor = Color.FromArgb(100, 210, 210, 255);
        private System.Drawing.Color CommentBackgroundDarkColor = Color.FromArgb(255, 230, 230, 255);
        //marker style for same words
        MarkerStyle SameWordsStyle = new MarkerStyle(new SolidBrush(Color.FromArgb(50, Color.Gray)));
        /// <summary>
        /// Icons are added in the order method, ahead, keywords, so they sit at positions 0, 1 and
        /// 2, the ImageIndex values PreparePopupMenu passes.
        /// </summary>
        ImageList il;

        /// <summary>
        /// PrepareKeywords replaces this array with its new snippets followed by the current
        /// contents, so a second call still keeps the first call's snippets here.
        /// </summary>
        public string[] keywords = {
"AddHours",
"AddMinutes",
"AddSeconds",
"AddMilliseconds",
"AddDays",
"AddMonths",
"AddYears",

"After",
"Before",
"Between",
"Builder",
"Overlay",
"Serial1",
"Serial2",
"Serial3",
"Serial4",
"SubString",
"IndexOf",
"CompareTo",
"GetType",
"Concat",
"Contains",
"EndsWith",
"Equals",
"LastIndexOf",
"PadLeft",
"PadRight",
"Remove",
"Replace",
"Split",
"StartsWith",
"ToLower",
"ToUpper",
"Trim",
"TrimStart",
"TrimStart",
"Insert",
"Length",
"Now",
"Now",
"Date",
"Subtract",
"TotalDays",
"TotalHours",
"TotalMilliseconds",
"TotalMinutes",
"TotalSeconds",
"Day",
"DayOfWeek",
"DayOfYear",
"Hour",
"Millisecond",
"Minute",
"Month",
"Second",
"Year",
        };
        /// <summary>
        /// Shown in the menu with image 2 (keywords icon).
        /// </summary>
        public string[] methods = {
"GetText",
"GetListValue",
"IndexOf"
,"AddColumn",
"SetTextToColumn",
        };
        /// <summary>
        /// Shown in the menu with image 1 (ahead icon).
        /// </summary>
        public string[] snippets = {
"StringBuilder $SbName = new StringBuilder();",
"String $StrName = \"$END\";",
@"try{
	$END
}catch(Exception e){
	MessageBox.Show(e.Message);
}",
@"if($END){
}
else{
}",
@"for(int $i=0;$i<$END;$i++){
}",
@"while($END){
}",
        };

        /// <summary>
        /// PrepareKeywords overwrites this, so the default entry reaches the menu only when
        /// PrepareMe runs without it.
        /// </summary>
        public string[] declarationSnippets =
        {
           "public static void $Name(){\n$END\n}",
        };
        /// <summary>
        /// Null until PrepareKeywords runs; then maps each pair's Value1 to its generated snippet.
        /// </summary>
        public TowStringsValueCollection Keywords = null;

        /// <summary>
        /// Holds the LastVisit stamp last written by textChanged, so a line is restamped only when
        /// its stamp differs.
        /// </summary>
        DateTime lastRightBracketPress = DateTime.Now;

        public ScriptingText()
        {
            #region ImageList
            il = new ImageList();
            il.Images.Add("method", Dalratra.Properties.Resources.Pic061);
            il.Images.Add("ahead", Dalratra.Properties.Resources.Pic062);
            il.Images.Add("keywords", Dalratra.Properties.Resources.Pic063);
            #endregion

            #region مشخصات باکس متن
            this.LeftPadding = 17;
            this.Language = FastColoredTextBoxNS.Language.SQL;
            this.AddStyle(SameWordsStyle);
            // Selection-change events fire 1000 ms after the last change, text-change events after
            // 500 ms.
            this.DelayedEventsInterval = 1000;
            this.DelayedTextChangedInterval = 500;
            #endregion

            this.TextChangedDelayed += new EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(ScriptingText_TextChanged);
            this.SelectionChangedDelayed += new EventHandler(textChanged);
            this.KeyDown += new KeyEventHandler(ScriptingText_KeyDown);
            this.MouseMove += new MouseEventHandler(ScriptingText_MouseHover);
            this.CurrentLineColor = StringStyleBackgroundColor;
            // Syntax highlighting is limited to the visible lines.
            this.HighlightingRangeType = HighlightingRangeType.VisibleRange;
        }

        /// <summary>
        /// Example: the pair ("Total", "{!A}+1") gives "V.Set({A}+1);". A null or empty list
        /// empties declarationSnippets and leaves keywords as they were, but the menu is still
        /// rebuilt.
        /// </summary>
        public void PrepareKeywords(List<TowStringsValue> Lst)
        {
            Keywords = new TowStringsValueCollection();
            var lst = new List<string>();
            if (Lst != null && Lst.Count > 0)
            {
                string s;
                foreach (TowStringsValue t in Lst)
                {
                    s = "V.Set(" + t.Value2.Replace("{!", "{") + ");";
                    Keywords[t.Value1] = s;
                    lst.Add(s);
                }
            }
            declarationSnippets = lst.ToArray();

            foreach (string word in keywords) lst.Add(word);
            keywords = lst.ToArray();
            PrepareMe();
        }
        /// <summary>
        /// Each call makes a new menu and replaces Tag with a new TbInfo holding it.
        /// </summary>
        public void PrepareMe()
        {
            AutocompleteMenu popupMenu = new AutocompleteMenu(this);
            popupMenu.Items.ImageList = il;
            PreparePopupMenu(popupMenu);
            this.Tag = new TbInfo();
            (this.Tag as TbInfo).popupMenu = popupMenu;
        }
        /// <summary>
        /// Items go in this order: snippets, declaration snippets, methods, keywords, then pattern
        /// and brace items.
        /// </summary>
        private void PreparePopupMenu(AutocompleteMenu popupMenu)
        {
            List<AutocompleteItem> items = new List<AutocompleteItem>();

            foreach (string s in snippets)
                items.Add(MakeSnippetAutoCompleteItem(1, s));

            foreach (string s in declarationSnippets)
                items.Add(MakeSnippetAutoCompleteItem(0, s));

            foreach (string s in methods)
                items.Add(MakeSnippetAutoCompleteItem(2, s));

            foreach (string s in keywords)
                items.Add(MakeSnippetAutoCompleteItem(-1, s));

            items.Add(new PatternAutocompleteItem());
            items.Add(new PatternAutocompleteItem("restart"));
            items.Add(new BraceAutocompleteItem());

            popupMenu.Items.SetAutocompleteItems(items);
            // Completion fragments are built from word characters and dots.
            popupMenu.SearchPattern = @"[\w\.]";
        }

        private SnippetAutocompleteItem MakeSnippetAutoCompleteItem(int ImgIndex, string snippet)
        {
            SnippetAutocompleteItem ob = new SnippetAutocompleteItem(snippet);
            // -1 leaves ImageIndex unset, so plain keywords get no icon.
            if (ImgIndex > -1) ob.ImageIndex = ImgIndex;
            return ob;
        }

        void ScriptingText_MouseHover(object sender, MouseEventArgs e)
        {
            // Takes the word under the mouse by growing an empty range at that place over word
            // characters.
            FastColoredTextBox tb = sender as FastColoredTextBox;
            //get place under mouse
            Place place = tb.PointToPlace(e.Location);
            //get word under mouse
            Range r = new Range(tb, place, place);
            string hoveredWord = r.GetFragment(@"\w").Text;
        }

        private void ScriptingText_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must match exactly, so extra modifiers skip both branches; Handled stops the
            // key from being processed further.
            if (e.KeyData == (Keys.Control | Keys.OemMinus))
            {
                NavigateBackward();
                e.Handled = true;
            }

            if (e.KeyData == (Keys.Control | Keys.Shift | Keys.OemMinus))
            {
                NavigateForward();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Bound to SelectionChangedDelayed. It stamps LastVisit on the caret line, which
        /// NavigateBackward and NavigateForward use to order lines.
        /// </summary>
        private void textChanged(object sender, EventArgs e)
        {
            FastColoredTextBox tb = sender as FastColoredTextBox;
            // The line index is checked against LinesCount before the line is indexed.
            if (tb.Selection.IsEmpty && tb.Selection.Start.iLine < tb.LinesCount)
            {
                if (lastRightBracketPress != tb[tb.Selection.Start.iLine].LastVisit)
                {
                    tb[tb.Selection.Start.iLine].LastVisit = DateTime.Now;
                    lastRightBracketPress = tb[tb.Selection.Start.iLine].LastVisit;
                }
            }

            // Cleared before the early returns, so old marks vanish once text is selected or the
            // caret leaves a word.
            tb.VisibleRange.ClearStyle(SameWordsStyle);

            //get word under caret
            if (!tb.Selection.IsEmpty)
                return;

            Range fragment = tb.Selection.GetFragment(@"\w");
            string text = fragment.Text;

            if (text.Length == 0)
                return;
            //highlight same words
            IEnumerable<Range> ranges = this.VisibleRange.GetRanges("\\b" + text + "\\b");
            // The \b anchors make whole words only: a caret in "count" marks each visible "count"
            // but not "counter". The fragment holds only word characters, so it needs no regex
            // escaping.
            foreach (Range r in ranges)
                r.SetStyle(SameWordsStyle);
        }

        /// <summary>
        /// Marks lines that start, after optional spaces, with two of # / , } followed directly by
        /// a word character, such as "//note".
        /// </summary>
        private void UpdateVisibleRange(Range visibleRange)
        {
            visibleRange.ClearStyle(BlackStyle);
            visibleRange.SetStyle(BlackStyle, @"^\s*[#\/,}]{2}\b(.*?)\r\n?");
        }

        void ScriptingText_TextChanged(object sender, FastColoredTextBoxNS.TextChangedEventArgs e)
        {
            string text = (sender as FastColoredTextBox).Text;
            // The text is read here on the UI thread, so the worker gets a string rather than
            // touching the control.
            System.Threading.ThreadPool.QueueUserWorkItem((m) => createRanges(text));
            // Only the changed range is restyled, not the whole text.
            UpdateVisibleRange(e.ChangedRange);
        }

        /// <summary>
        /// Leaves out the base call, so the base handling and the RightToLeftChanged event it
        /// raises are skipped.
        /// </summary>
        protected override void OnRightToLeftChanged(EventArgs e)
        {
            //do nothing
        }
    }
}
namespace Dalratra.Controls.SpControls.SpScriptingText
{
    public partial class ScriptingText
    {
        // Missing members (declared nowhere), written from their uses above: the box's Tag holds its rebuilt menu.
        class TbInfo
        {
            /// <summary>
            /// Set by PrepareMe to the menu it has just built.
            /// </summary>
            public AutocompleteMenu popupMenu;
        }

        // Run on a worker with the box's text after each change; nothing shows what ranges it builds or where they go: does nothing.
        void createRanges(string text)
        {
        }
    }
}
