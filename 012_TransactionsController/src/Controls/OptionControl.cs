/*
 * A group box with a checkbox that hosts one editor chosen by MyType, either a number box for type
 * 1 or an editable grid for type 5, and writes that editor's content to the database when the box
 * is checked. Callers first set captions, queries and the key field, and load field and auto-ID
 * definitions from XML into ValuesTree structures through AddFields and AddAutoIDValues. PrepareMe
 * then builds the editor, sizes it to the parent and the type, picks the caption by language and
 * leaves the box unchecked. PrepareControl reads LoadFields, AutoIDValues and IDField while it
 * builds the grid, so they must be filled before PrepareMe. SaveMe later reads the editor and runs
 * either the stored queries or one INSERT per grid row on the given connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
   
        public class OptionControl : CheckGroupBox
        {
            /// <summary>
            /// Two caption texts: PrepareMe shows Ln1 under Arabic and Ln0 otherwise, and falls
            /// back to the other one when the preferred one has no value.
            /// </summary>
            public string Ln0 = "";
            public string Ln1 = "";
            /// <summary>
            /// The editor created by PrepareMe; it stays null for MyType values other than 1 and 5,
            /// and SaveMe and Cr_RowsAdded cast it to the concrete type that matches MyType.
            /// </summary>
            public Control MyCr;
            /// <summary>
            /// Statements that SaveMe runs for type 1, with each "?" replaced by the number box
            /// value; null until AddExecQry is first called.
            /// </summary>
            public List<string> ExecuteQry;
            /// <summary>
            /// For type 1, SaveMe runs ExecuteQry only when this text is non-empty and the number
            /// is above zero.
            /// </summary>
            public string ExcuteCondition = "";
            /// <summary>
            /// Table name that SaveMe places after Insert Into for each grid row of type 5.
            /// </summary>
            public string DataSource = "";
            /// <summary>
            /// Turns names into displayed text for column headers, ID cells and combo and field
            /// values.
            /// </summary>
            public QuickTranslator MyTerms;
            /// <summary>
            /// Name of the grid's read-only key column. A Value below 1 makes SaveMe quote row keys
            /// as text: with Value 0 the tag ABC is written as 'ABC', and with Value 1 it is
            /// written as ABC.
            /// </summary>
            public StringAndInt IDField = new StringAndInt("", 0);

            /// <summary>
            /// Field definitions built by AddFields, one child per field. The child's Value is its
            /// data type (4 gives a check box column, 3 a combo box column) and its children hold
            /// its settings.
            /// </summary>
            public ValuesTree LoadFields;
            /// <summary>
            /// Rows to pre-fill in the grid, one child per key with its default column values;
            /// SaveMe blanks a child's Name after that row is inserted.
            /// </summary>
            public ValuesTree AutoIDValues;

            /// <summary>
            /// Chooses the editor: 1 gives a number box and 5 a grid, while any other value creates
            /// no editor.
            /// </summary>
            public int MyType { get { return _mTp; }
            set {   _mTp = value; } }
            int _mTp = 0;

            public OptionControl()
            {
                this.ParentChanged  += new EventHandler(OptionControl_ParentChanged);
                MyTerms = new QuickTranslator();
            }

            #region Control Size
            /// <summary>
            /// Height used by SetSize: 200 pixels for the grid type 5 and 50 for every other type.
            /// </summary>
            int TypeHeight
            {
                get{
                    switch (MyType)
                    {
                        case 5: return 200;
                        default: break;
                    }

                    return 50;
                }
            }
            
            void OptionControl_ParentChanged(object sender, EventArgs e)
            {
                if (this.Parent != null)
                {
                    this.Parent.SizeChanged  += new EventHandler(Parent_SizeChanged);
                }
            }
            void Parent_SizeChanged(object sender, EventArgs e)
            {
                SetSize();
            }
            /// <summary>
            /// Width follows the parent less 10 pixels, so a 400 pixel parent gives 390. Nothing
            /// changes while there is no parent.
            /// </summary>
            void SetSize()
            {
                if (this.Parent != null)
                    this.Size =  new System.Drawing.Size(this.Parent.Width - 10, TypeHeight);
            }
           #endregion

            #region Genral

            /// <summary>
            /// The list is created on first use, so ExecuteQry stays null when no query is ever
            /// added.
            /// </summary>
            public void AddExecQry(string Qry)
            {
                if (ExecuteQry == null) ExecuteQry = new List<string>();
                ExecuteQry.Add(Qry);
            }
            /// <summary>
            /// Recursively copies an XML node into a ValuesTree with its name and full inner text;
            /// children whose names start with "#", such as #text or #comment nodes, are dropped,
            /// so only element children become items.
            /// </summary>
            private ValuesTree GetChilds(XmlNode Xt)
            {
                ValuesTree V = new ValuesTree();
                V.Name = Xt.Name;
                V.Value = Xt.InnerText;

                ValuesTree T;
                foreach (XmlNode X in Xt.ChildNodes)
                {
                    T = GetChilds(X);
                    if (!T.Name.StartsWith("#")) V.Items .Add(T);
                }

                return V;
            }
           /// <summary>
           /// Each child element of Xt becomes one key entry named by Functions.NetIDValue of the
           /// element name, and holds a recursive copy of each of its own child elements. Repeated
           /// calls append to the same AutoIDValues.
           /// </summary>
           public void AddAutoIDValues(XmlNode Xt)
            {
                if (AutoIDValues == null) AutoIDValues = new ValuesTree();
                ValuesTree V, T;
                foreach (XmlNode X in Xt.ChildNodes)
                {
                    V = new ValuesTree(Functions.NetIDValue(X.Name), null);
                    if (X.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode Y in X.ChildNodes)
                        {
                            {
                                T = GetChilds(Y);
                                V.AddItem (T);
                            }
                        }
                    }
                    AutoIDValues.AddItem(V);
                }
            }
            /// <summary>
            /// Top-level form: fills LoadFields and returns null.
            /// </summary>
            public ValuesTree AddFields(XmlNode Xt)
            {
                return AddFields(Xt, false);
            }
            /// <summary>
            /// Each child of Xt is one field. A DataType child sets the field's numeric Value, a
            /// child that has its own children is parsed recursively with NameForParent true, and a
            /// leaf child is stored as a name/text setting. In recursive mode nothing is added to
            /// LoadFields; each grandchild leaf instead becomes an entry keyed by its parent's
            /// NetIDValue name, holding the translated text, in the returned tree.
            /// </summary>
            public ValuesTree AddFields(XmlNode Xt, bool NameForParent)
            {
                if (LoadFields == null) LoadFields = new ValuesTree();
                ValuesTree VT = new ValuesTree();
                ValuesTree V,T;
                foreach (XmlNode Y in Xt.ChildNodes)
                {
                    V = new ValuesTree(Y.Name, 0);
                    foreach (XmlNode X in Y.ChildNodes)
                    {
                        switch (X.Name.ToLower())
                        {
                            // Functions.Val of the text, cast to int, becomes the field type that
                            // PrepareControl switches on.
                            case "datatype": V.Value = (int)Functions.Val(X.InnerText);     break;
                           default:
                                if (X.ChildNodes.Count > 0)
                                {
                                    // For example, <Items><A><T>Yes</T></A></Items> returns a tree
                                    // renamed Items that holds one entry named from A with the
                                    // translated "Yes". PrepareControl turns such an Items child
                                    // into combo box rows.
                                    T = AddFields(X, true);
                                    T.Name = X.Name;
                                    V.AddItem(T);
                                }
                                else
                                {
                                    {
                                        if (NameForParent)
                                            VT.AddItem(Functions.NetIDValue(Y.Name), MyTerms[X.InnerText]);
                                        else
                                            V.AddItem(X.Name, X.InnerText);
                                      
                                    }
                                }
                                break;
                        }
                    }

                    if (!NameForParent)
                        LoadFields.AddItem(V);
                }

                if (NameForParent) return VT;
                return null;
            }
            #endregion

            #region Control Prepare
            /// <summary>
            /// The own size must be set first because the editor is made 30 pixels smaller in both
            /// directions and anchored to all sides, so it then grows with the box. A 390 by 200
            /// box gives a 360 by 170 grid at (15,20).
            /// </summary>
            void PrepareCr()
            {
                SetSize();
                if (MyCr != null)
                {
                    this.Controls.Add(MyCr);
                    MyCr.Size =  new System.Drawing.Size(this.Width - 30, this.Height - 30);
                    MyCr.Location = new System.Drawing.Point(15 , 20);
                    MyCr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
            /// <summary>
            /// The box is left unchecked at the end, so SaveMe writes nothing until the user checks
            /// it.
            /// </summary>
            public void PrepareMe()
            {
                switch (MyType)
                {
                    
                    case 1: MyCr = new SpNumberBox(); PrepareControl((SpNumberBox)MyCr); break;
                    case 5: MyCr =new  SpViewGrid(); PrepareControl((SpViewGrid)MyCr); break;
                }
                PrepareCr();
                switch (ProgramProperties.CurrentLanguage )
                {
                    case  ProgramLanguage .Arabic :
                        Text = Functions.NoValue(Ln1) ? Ln0 : Ln1;
                        break;
                    default :
                        Text = Functions.NoValue(Ln0 ) ? Ln1 : Ln0;
                        break;
                }
                SetCheckboxLocation();
                Checked =false;
            }
            public void PrepareControl(SpNumberBox Cr)
            {
            }
            /// <summary>
            /// Builds the columns in this order: the read-only ID column when IDField has a name,
            /// then one check box column per type-4 field and one combo box column per type-3
            /// field; fields of other types add no column. It then adds one row per AutoIDValues
            /// entry: the row is tagged with the entry name, its ID cell shows the translated name,
            /// and any default value whose name matches an existing column is copied in.
            /// </summary>
            public void PrepareControl(SpViewGrid Cr)
            {
                Cr.ReadOnly = false;
                if (IDField.Name.Length > 0)
                {
                    // Columns.Add returns the index of the new column, which is used to mark that
                    // column read-only.
                    Cr.Columns[Cr.Columns.Add(IDField.Name, MyTerms[IDField.Name])].ReadOnly = true;
                }
                DataGridViewCheckBoxColumn CCl;
                DataGridViewComboBoxColumn CmCl;
                System.Data.DataTable RT; int J;
                if (LoadFields != null)
                {
                    foreach (ValuesTree V in LoadFields.Items )
                    {
                       
                            switch (Functions.CInt(V.Value))
                            {
                                case 4:
                                    CCl = new DataGridViewCheckBoxColumn();
                                    CCl.Name = V.Name;
                                    CCl.HeaderText  = MyTerms[V.Name];
                                    CCl.Width = 75;
                                    Cr.Columns.Add(CCl);
                                    break;
                                case 3:
                                    CmCl = new DataGridViewComboBoxColumn ();
                                    
                                    // Combo choices come from the field's "items" child: each
                                    // entry's name is the stored ID and its value is the shown
                                    // term.
                                    RT = new System.Data.DataTable();
                                    RT.Columns.Add("ID");
                                    RT.Columns.Add("Term");
                                    foreach (ValuesTree X in V.Items )
                                    {
                                        switch (X.Name.ToLowerInvariant())
                                        {
                                            case "items":
                                                foreach(ValuesTree Y in X.Items)
                                                {
                                                    RT.Rows.Add(new object[]{Y.Name,Y.Value});
                                                }
                                                break;
                                        }
                                    }
                                    CmCl.ValueMember = "ID";
                                    CmCl.DisplayMember = "Term";
                                    CmCl.DataSource = RT;
                                    CmCl.Name = V.Name;
                                    CmCl.HeaderText = MyTerms[V.Name];
                                    CmCl.Width = 75;
                                    Cr.Columns.Add(CmCl);
                                    break;
                            }
                       

                    }
                }
                // The handler is attached before the auto rows are added, so Cr_RowsAdded also
                // ticks the check boxes of those rows.
                Cr.RowsAdded += new DataGridViewRowsAddedEventHandler(Cr_RowsAdded);
                // Rows are pre-filled only when there is a key column to hold the names.
                if ((AutoIDValues != null) && (IDField.Name.Length > 0))
                {
                    int R;
                    foreach (ValuesTree V in AutoIDValues.Items)
                    {
                        R = Cr.Rows.Add();
                        Cr.Rows[R].Tag = V.Name;
                        Cr[IDField.Name, R].Value = MyTerms[V.Name];
                        if (V.Items != null)
                        {
                            foreach (ValuesTree T in V.Items)
                            {
                                if (Cr.ColumnExist(T.Name))
                                    Cr[T.Name, R].Value = T.Value;
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Sets every check box column of the row at e.RowIndex to true; combo box columns are
            /// left as they are.
            /// </summary>
            void Cr_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
            {
                SpViewGrid N = (SpViewGrid)MyCr;
                foreach (DataGridViewColumn V in N.Columns)
                {
                    if (V is System.Windows.Forms.DataGridViewCheckBoxColumn)
                        N[V.Index, e.RowIndex].Value = true;
                    else if (V is DataGridViewComboBoxColumn)
                    { }
                }
            }
           #endregion

            #region Save Data
            /// <summary>
            /// Returns true in every case, and writes nothing while the box is unchecked.
            /// </summary>
            public bool SaveMe(SpSQLConnection Cnn)
            {
                if (!Checked) return true;
                double v;
                string QQ,Qry;
                SpViewGrid VGr;
                int I;
                string ColName, WValue;
                switch (MyType)
                {
                    
                    case 1 :
                        if (ExcuteCondition.Length > 0)
                        {
                            v = ((SpNumberBox)MyCr).Value;
                            QQ = ExcuteCondition.Trim().Replace("?",v.ToString ("0"));
                            if (!QQ.ToLower().StartsWith("return")) 
                                QQ = "return " + QQ;
                            
                            if (!QQ.EndsWith(";"))
                                QQ += ";";

                            // With a value of 3, a stored statement "... = ?" is run as "... = 3";
                            // a zero or negative value runs nothing.
                            if (v > 0)
                            {
                                foreach (String x in ExecuteQry)
                                {
                                    Cnn.Execute(x.Replace("?", v.ToString()));
                                }
                            }
                        }
                        break;
                    // Builds one INSERT per grid row. It starts with the row tag as the key, then
                    // adds each check box column as the integer from Functions.CInt and each combo
                    // column as a quoted integer. Last come the defaults of the matching
                    // AutoIDValues entry that have no grid column, with single quotes doubled.
                    case  5:
                        VGr = (SpViewGrid) MyCr;
                        for (int i = 0; i < VGr.Rows .Count; i++)
                        {
                            WValue = Functions.CString(VGr.Rows[i].Tag);
                            if (IDField.Value < 1) WValue= "'" + WValue + "'";
                            ColName = IDField.Name;
                            Qry = WValue;
                            foreach (DataGridViewColumn C in VGr.Columns)
                            {
                                if (C is  DataGridViewCheckBoxColumn )
                                {
                                    ColName += "," + C.Name;
                                    Qry += "," + Functions.CInt(VGr[C.Index,i].Value).ToString ();
                                }
                                else if (C is DataGridViewComboBoxColumn)
                                {
                                    ColName += "," + C.Name;
                                    Qry += ",'" + Functions.CInt(VGr[C.Index, i].Value).ToString() + "'";
                                 }

                            }

                            // The defaults are looked up with the row's tag, the same name the row
                            // got in PrepareControl.
                            foreach (ValuesTree V in AutoIDValues[Functions.CString(VGr.Rows[i].Tag)].ChildValues )
                            {
                                if (!VGr.ColumnExist (V.Name))
                                {
                                    ColName += "," + V.Name;
                                    Qry += ",'" + Functions.CString(V.Value).Replace("'", "''") + "'";
                                }
                            }

                            if (ColName.Length > 0)
                            {
                                QQ = "Insert Into " + DataSource + "("+ColName+")Values("+Qry+")";
                                Cnn.Execute(QQ);
                            }

                            // After the insert, the name of the first AutoIDValues entry that
                            // matches the row tag, ignoring case, is set to empty.
                            for (int j = 0; j < AutoIDValues.Items.Count; j++)
                            {
                                if (AutoIDValues.Items[j].Name.ToLowerInvariant() == Functions.CString(VGr.Rows[i].Tag).ToLowerInvariant())
                                {
                                    AutoIDValues.Items[j].Name = "";
                                    break;
                                }
                            }

                        }
                        break;
                }

                return true;
            }
          #endregion
        }
}
