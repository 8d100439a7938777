/*
 * Static helpers for the report forms: they cache the current group's per-report permissions, hold
 * values that one form hands to the next report, copy printing-format designs to and from XML
 * package files, and build SQL text. GetStatementFromListObjectsTree walks a tree of field nodes
 * through the recursive GetDetailsFromListObjectsTree to collect select, from, group-by and where
 * parts. GetQuery expands embedded "[Select" references and employee/date placeholders. GetEmpQry
 * fills missing dates before calling it, and GetExtraValuesOfEmployee runs such queries per
 * payment card and merges the lines through GroupValues. Shared static state is the rules cache
 * (emptied by Clear), ValuesToLoad (filled by AddReportValueInfo, consumed by SetConstsValues) and
 * the alias counters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Custumize;
using System.Xml;
using Dalratra.Forms.DataEntry.HR;
using System.Drawing.Printing;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.Reports
{
    public static class ReportsTools
    {
        /// <summary>
        /// Rule rows for Statics.CurrentGroup, loaded on the first GetRepoRules call that is not an
        /// admin shortcut. They stay cached until Clear sets the list to null, so a group change
        /// only takes effect after Clear.
        /// </summary>
        private static List<ReportAccessRules> ReportAccessRules;
        /// <summary>
        /// Pending control-name/value pairs. AddReportValueInfo fills them, and SetConstsValues
        /// applies them to a report and then empties them.
        /// </summary>
        public static StringAndObjectCollection ValuesToLoad;
        /// <summary>
        /// Numbers the "ExpNNNN" aliases given to table nodes. GetStatementFromListObjectsTree
        /// resets it, so each built statement starts again at Exp0001.
        /// </summary>
        private static int UntitledCount=0;
        /// <summary>
        /// Running index stored in each external-condition entry. Nothing here resets it, so it
        /// keeps growing across statement builds.
        /// </summary>
        private static int FieldsCount = 0;
        /// <summary>
        /// Numbers the "ExtNNNN" column aliases. It is reset together with UntitledCount at the
        /// start of each statement build.
        /// </summary>
        private static int ExtraCount = 0;
         

        public static void Clear()
        {
            // Dropping the list makes the next GetRepoRules reload the rules from Groups_Reports.
            if (ReportAccessRules != null)
            {
                ReportAccessRules.Clear();
                ReportAccessRules = null;
            }
        }
        public static ReportAccessRules GetRepoRules(string CrdName)
        {
            // Admin groups and an empty card name get a rule object built with level 5, without
            // touching the cache.
            if ((Statics.IsAdminGroup) || Functions.NoText(CrdName))
                return new ReportAccessRules(CrdName, 5);

            if (ReportAccessRules == null)
            {
                ReportAccessRules = new List<ReportAccessRules>();
                // The rows are read once, through the cached access type, and kept for later
                // calls.
                TBReader tbr = Functions.GetTBReader("SELECT * FROM [Groups_Reports] WHERE [GroupID]=" + Statics.CurrentGroup + "", DataAccessingType.Cached);
                while (tbr.Read())
                {
                    ReportAccessRules val=new ReportAccessRules(tbr.GetString("ReportID"), tbr.GetByte("ReportType"), tbr.GetByte("AllowAdd"),
                        tbr.GetByte("AllowEdit"), tbr.GetByte("AllowDelete"), tbr.GetByte("AllowSave"), tbr.GetByte("AllowPrint"));
                    ReportAccessRules.Add(val);
                }
            }

            // Upper-casing happens only after the admin shortcut, so admin rules keep the name
            // exactly as given.
            CrdName = CrdName.ToUpper();
            foreach (ReportAccessRules i in ReportAccessRules)
            {
                ReportAccessRules rr = i;
                // The match is exact string equality against the upper-cased name. The first match
                // in load order wins.
                if (rr.CardName == CrdName)
                    return rr;
            }
            // A name with no stored row gets a rule object built with level 0.
            return new ReportAccessRules(CrdName, 0);
        }
        
        public static void PrepareReportWithGroupRules(FinalReport _frm, XtrSearchData _cost, XtrSearchData _project, XtrSearchData _branch)
        {
            // Same as the five-argument overload, with no cash-account search box.
            PrepareReportWithGroupRules(_frm, _cost, _project, _branch, null);
        }
        public static void PrepareReportWithGroupRules(FinalReport _frm, XtrSearchData _cost, XtrSearchData _project, XtrSearchData _branch,XtrSearchData _cashAc)
        {
            // The controller instance is not kept. Any effect comes from its construction.
            ReportGroupController p = new ReportGroupController(_frm, _cost, _project, _branch,_cashAc);
        }


        public static void ClearTempValues()
        {
            if (ValuesToLoad != null) ValuesToLoad.Clear();
        }

        public static bool FirstAddReportValue()
        {
            // Returns true both when the collection was never created and when it is empty.
            return ((ValuesToLoad == null) || (ValuesToLoad.Count == 0));
        }
        public static void AddReportValueInfo(string ImName, object Vlu)
        {
            // The collection is created lazily on the first value added.
            if (ValuesToLoad == null) ValuesToLoad = new StringAndObjectCollection();
            ValuesToLoad[ImName] = Vlu;
        }


        public static bool SetConstsValues(FinalReport Rp)
        {
            // With nothing pending it returns false and touches no control.
            if ((ValuesToLoad == null) || (ValuesToLoad.Count < 1)) return false;
            Control c;
            foreach (StringAndObject i in ValuesToLoad.Items)
            {
                // Each pending name is looked up as a control on the report form. Names without a
                // matching control are skipped.
                c = Functions.FindControl(i.Name, Rp);
                if (c != null) Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.SetValue(c, i.Value, true, null);

            }
            // Every pending value is dropped here, whether or not its control was found, so the
            // values are applied at most once.
            ValuesToLoad.Clear();
            return true;
        }

        public static List<LinesStyle> GetLineStyles()
        {
            List<LinesStyle> r = new List<LinesStyle>();
            // Each of the three styles pairs an image and a bracketed key with its own four flags.
            r.Add(new LinesStyle(Properties.Resources.Pic114,"[NONE]", true, true, true, true));
            r.Add(new LinesStyle(Properties.Resources.Pic113, "[BOTTOM]", true, true, false, true));
            r.Add(new LinesStyle(Properties.Resources.Pic115, "[LINE]", false, true, false, true));
            return r;
        }
        public static void SaveReportToPDF(string Lc, PrintDocument Prnt)
        {
        }

        private static string SqlText(string Vlu)
        {
            // Doubles single quotes so the text can sit inside a quoted SQL literal. For example,
            // it's becomes it''s, and null is returned unchanged.
            return (Vlu == null) ? Vlu : Vlu.Replace("'", "''");
        }


        public static void ExportToFile(string XFileName, string PrntID, string FrmTp)
        {
            // The package extension is appended when it is missing. A name that already ends with
            // it is left as is.
            if (!XFileName.EndsWith(Statics.DatabasePackageExtentionAndPoint))
            {
                XFileName = XFileName + Statics.DatabasePackageExtentionAndPoint;
            }

            // An existing file is replaced. If it cannot be deleted, a message is shown and
            // nothing is written.
            if (File.Exists(XFileName))
            {
                try
                {
                    File.Delete(XFileName);
                }
                catch
                {
                    Functions.MsgBox("لا يمكن الكتابة على الملف المطلوب");
                    return;
                }
            }

            XmlWriter xw = XmlWriter.Create(XFileName);
            // The root element is named after the program. ImportFromFile also looks up this name
            // when no Form-Data element is found.
            xw.WriteStartElement(ProgramProperties.ProgamName);

            // File-Info records the card-design type and FrmTp as the guide. ImportFromFile
            // rejects the file when the guide differs from the form type it is given.
            xw.WriteStartElement("File-Info");
            xw.WriteElementString("File-Type", Statics.XMLFileType_CardDesign);
            xw.WriteElementString("Guide", FrmTp);
            xw.WriteEndElement();
            
            string ID = PrntID;
            xw.WriteStartElement("Form-Data");
            xw.WriteStartElement("Form-Info");
            // The ID element holds the format's FormName, not its ID. On import, this text becomes
            // the suggested template name.
            xw.WriteElementString("ID", Functions.GetString("SELECT [FormName] FROM [Printing_Formats] WHERE [ID]=" + ID + "",DataAccessingType.NewConnection));
            xw.WriteEndElement();
            
            // Collects each control row's ValueText. It names that row's element and is also the
            // key for that row's sub-property rows.
            List<string> Subs = new List<string>();

            DataTable Dt = Functions.GetTable("SELECT [ValueText],[ValueNumeric],[ControlType],[ControlName],[ControlBinary] FROM [Printing_FormatsTable] WHERE [FormatID]=" + ID + "",DataAccessingType.NewConnection);

            xw.WriteStartElement("Values");
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                Subs.Add(Functions.CString(Dt.Rows[i]["ValueText"]));
                // Each control row gets its own element, named "Value" plus its ValueText.
                xw.WriteStartElement("Value" + Functions.CString(Dt.Rows[i]["ValueText"]));
                xw.WriteElementString("ControlName", Functions.CString(Dt.Rows[i]["ControlName"]));
                xw.WriteElementString("ControlType", Functions.CString(Dt.Rows[i]["ControlType"]));
                object V = Dt.Rows[i]["ControlBinary"];
                // ControlBinary is written as base64 only when the row has a value. On import, an
                // empty ControlBinary is skipped.
                if (!Functions.NoText(V))
                {
                    byte[] Bt = (byte[])V;
                    xw.WriteElementString("ControlBinary", Convert.ToBase64String(Bt));
                }
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteStartElement("Subs");
            for (int i = 0; i < Subs.Count; i++)
            {
                // Rows with an empty ValueText have no sub-property rows to export.
                if (!Functions.NoText(Subs[i]))
                {
                    Dt = Functions.GetTable("SELECT * FROM [Printing_FormatsSubs] WHERE [SubName]='" + SqlText(Subs[i]) + "'",DataAccessingType.NewConnection);
                    for (int j = 0; j < Dt.Rows.Count; j++)
                    {
                        // Each matching sub row becomes an element named "Sub" plus the ValueText,
                        // holding the four sub-row columns.
                        xw.WriteStartElement("Sub" + Subs[i]);

                        xw.WriteElementString("ValueText", Functions.CString(Dt.Rows[j]["ValueText"]));
                        xw.WriteElementString("PropertyValue", Functions.CString(Dt.Rows[j]["PropertyValue"]));
                        xw.WriteElementString("ValueNumeric", Functions.CString(Dt.Rows[j]["ValueNumeric"]));
                        xw.WriteElementString("ValueNumber", Functions.CString(Dt.Rows[j]["ValueNumber"]));
                        
                        xw.WriteEndElement();
                    }
                }
            }
            

            // These three calls close Subs, Form-Data and the root, in that order. File-Info,
            // Form-Info and Values were already closed above.
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.Close();
        }
        public static void ImportFromFile(string FileLoc,string FrmTypeID,string CardTp )
        {
            // Imports with no forced file type and no preset template name.
            ImportFromFile(FileLoc, FrmTypeID, CardTp, XMLFileType.None);
        }
        public static void ImportFromFile(string FileLoc, string FrmTypeID, string CardTp, XMLFileType ForceForType)
        {
            // Imports without a preset template name, so the user is asked for one.
            ImportFromFile(FileLoc, FrmTypeID, CardTp,ForceForType, "");
        }
        public static void ImportFromFile(string FileLoc, string FrmTypeID, string CardTp, XMLFileType ForceForType,string TmplateName)
        {
            // The document is loaded with no XmlResolver, so external resources referenced in the
            // file are not fetched.
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(FileLoc);
            XMLFileProperties xp=XMLFileProperties.LoadFrom(xDoc);
            // A forced type overrides the type read from the file.
            if (ForceForType != XMLFileType.None) xp.FileType = ForceForType;
            // Only card-design files are handled. Files of any other type are ignored without a
            // message.
            if (xp.FileType == XMLFileType.CardDesign)
            {
                if (xp.Guide == FrmTypeID)
                {

                    // Prefers the Form-Data element's children. Otherwise it falls back to a root
                    // element by one of two names and takes the children of that root's second
                    // child, which is where ExportToFile places Form-Data.
                    XmlNodeList xnl = xDoc.GetElementsByTagName("Form-Data");
                    if (xnl.Count == 0) xnl = xDoc.GetElementsByTagName(ProgramProperties.ProgamName);
                    if (xnl.Count == 0) xnl = xDoc.GetElementsByTagName("Prirora-Co");
                    ImportSinglReportFromXML((xnl[0].Name == "Form-Data") ? xnl[0].ChildNodes : xnl[0].ChildNodes[1].ChildNodes, CardTp, TmplateName);
                }
                else
                {
                    // A guide that differs from the requested form type only shows a message;
                    // nothing is inserted.
                    Functions.MsgBox("خطأ في محتوى الملف");
                }
            }
        }
        private static void ImportSinglReportFromXML(XmlNodeList xnl,string CardTp)
        {
            ImportSinglReportFromXML(xnl, CardTp, "");
        }
        /// <summary>
        /// Expects the three children in export order: [0] Form-Info, [1] Values, [2] Subs. It
        /// creates a new format row and then, for each control row, a control row plus its
        /// sub-property rows.
        /// </summary>
        private static void ImportSinglReportFromXML(XmlNodeList xnl,string CardTp,string TmplateName)
        {
            DataTable d = Functions.GetTableFromXML(xnl[0].ChildNodes);
            // An empty Form-Info table stops the import before any row is inserted.
            if (d.Rows.Count == 0) return;

            // The first cell of Form-Info is the exported form name. It is offered as the default
            // name in the prompt.
            string nm = Functions.CString(d.Rows[0][0]);

            if (Functions.NoText(TmplateName)) nm = Functions.InpuBox("أدخل اسم النموذج", "اسم النموذج", nm).StringValue;
            else nm = TmplateName;
            
            // An empty name, whether typed by the user or passed in, cancels the import.
            if (nm.Length == 0) return;
            
            string q;
            // A fresh Guid becomes the new format's ID, so the import never reuses an existing
            // format ID.
            string FmtID = Guid.NewGuid().ToString();
            q = "'" + FmtID + "','" + SqlText(CardTp) + "','" + SqlText(nm) + "'";
            Functions.InsertValues(33, "[ID],[CardText],[FormName]", q, true);

            DataTable dValues=Functions.GetTableFromXMLWithGuide(xnl[1].ChildNodes);
            DataTable dSubs = Functions.GetTableFromXMLWithGuide(xnl[2].ChildNodes, "Value");
            // The view is re-filtered per control, picking the sub rows whose Name equals that
            // control's key.
            DataView dv = new DataView(dSubs);
            string lb = "";
            // R records whether the file has a ControlBinary column at all. Without it, no binary
            // is restored.
            bool R = dValues.Columns.IndexOf("ControlBinary") > -1;
            string cmdi = "";
            string cmdn="";
            int nc=0;
            DataTable subRows;
            for (int i = 0; i < dValues.Rows.Count; i++)
            {
                // The key is the second underscore-separated part of ControlName. For example,
                // lbl_Total_2 gives Total.
                lb = Functions.CString(dValues.Rows[i]["ControlName"]).Split('_')[1];
                cmdn = "[FormatID],[ControlName],[ControlType]";
                // ControlType is formatted with the invariant culture, so the number always uses
                // '.' as its decimal separator.
                cmdi = "'" + FmtID + "','" + SqlText(Functions.CString(dValues.Rows[i]["ControlName"])) + "'," + Functions.CNumber(dValues.Rows[i]["ControlType"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
                Functions.InsertValues(34, cmdn, cmdi, true);
                // The largest CounterSubID is taken as the ID of the row just inserted. Binary
                // values and sub rows attach to it, so the counter must rise with each insert.
                nc = (int)Functions.GetNumber("Select MAX([CounterSubID]) From [Printing_FormatsTable]", DataAccessingType.NewConnection);
                if (R)
                {
                    if (!Functions.NoText(dValues.Rows[i]["ControlBinary"]))
                    {
                        // The base64 text is decoded back to bytes and saved into the new control
                        // row found by nc.
                        Functions.SaveValue(Convert.FromBase64String(Functions.CString(dValues.Rows[i]["ControlBinary"])), 34, "ControlBinary", "[CounterSubID]=" + nc.ToString());
                    }
                }
                dv.RowFilter = "Name='" + SqlText(lb) + "'";
                subRows = dv.ToTable();
                for (int n = 0; n < subRows.Rows.Count; n++)
                {
                    // Each sub row is inserted with nc as its parent counter, then its text values
                    // quoted, and ValueNumber passed through CNumber.
                    Functions.InsertValues(35, "Value", nc.ToString() + ",'" + SqlText(Functions.CString(subRows.Rows[n]["ValueText"])) + "','" + Functions.CString(subRows.Rows[n]["PropertyValue"]).Replace("'", "''") + "','" + Functions.CString(subRows.Rows[n]["ValueNumeric"]).Replace("'", "''") + "','" + Functions.CNumber(subRows.Rows[n]["ValueNumber"]) + "'", true);
                }
            }

        }

        public static string FieldName(string Fld)
        {
            // Strips all square brackets. For example, [Tb].[F] becomes Tb.F.
            return Fld.Replace("[", "").Replace("]", "");
        }



        public static ReportStatementLoader GetStatementFromListObjectsTree(List<ObjectsTree> Tr)
        {
            // Both alias counters are reset so every statement's aliases start at 0001.
            ExtraCount = 0;
            UntitledCount = 0;
            ReportStatementBuilder st= GetDetailsFromListObjectsTree(Tr, "", "","");
            Strings6Int3 ss = st.RpParams;
            // WHERE 1=1 lets the collected conditions be appended with AND without a special first
            // case. For example, the parts ("T.A AS Ext0001", "T", "", "") give "SELECT T.A AS
            // Ext0001 FROM T WHERE 1=1 ".
            string q = "SELECT " + ss.Value1 +" FROM "+ss.Value2 + " WHERE 1=1";
            if (!Functions.NoText(ss.Value4)) q += " AND (" + ss.Value4 + ")";
            q += " ";
            if (!Functions.NoText(ss.Value3)) q += " GROUP BY " + ss.Value3;
            return new ReportStatementLoader() { FldsNames = st.FldsNames, RpStatement = q,ExConditions=st.ExConditions };
        }

        /// <summary>
        /// Each node takes one of three branches. With no SqlExpression, the node is a table
        /// source. With a Function, it is a joined source. Otherwise it is a column that may add to
        /// select, group-by and where. Child nodes recurse with the latest source alias as their
        /// main table, and their parts are merged into this level's parts.
        /// </summary>
        public static ReportStatementBuilder GetDetailsFromListObjectsTree(List<ObjectsTree> Im, string MainTb, string MainSrc,string RtlField)
        {
            Strings6Int3 s=new Strings6Int3("");
            List<Strings5AndInt> Lst=new List<Strings5AndInt>();
            List<Strings6Int3> Lst2 = new List<Strings6Int3>();
            List<TowStringsIntBoolean> Ext = new List<TowStringsIntBoolean>();
            
            // fval keeps the latest source alias across loop passes. A column node's children
            // therefore use the alias of the source node before it, or the parent's table when
            // none has been set.
            TowStringsValue fval = new TowStringsValue();
            string cmd="";
            
            foreach(ObjectsTree tr in Im)
            {
                if (Functions.NoText(tr.Properties["SqlExpression"]))
                {
                    UntitledCount++;
                    tr.Name = "Exp" + UntitledCount.ToString("0000");
                    fval = new TowStringsValue(tr.Name,Functions.CString(tr.Properties["Field"]));
                    // For example, Field [Emp] with UntitledCount 0 names the node Exp0001 and
                    // sets the FROM text to "[Emp] AS Exp0001". This replaces any earlier FROM
                    // text at this level.
                    s.Value2 = Functions.CString(tr.Properties["Field"]) + " AS " + tr.Name;
                    
                }
                else if(!Functions.NoText(tr.Properties["Function"]))
                {
                    UntitledCount++;
                    tr.Name = "Exp" + UntitledCount.ToString("0000");
                    fval = new TowStringsValue(tr.Name, Functions.CString(tr.Properties["Field"]));
                    // A joined source is appended as ",Field AS ExpNNNN ON
                    // MainTb.Function=ExpNNNN.TableName". The leading comma is why merged child
                    // FROM text needs no separator.
                    s.Value2 = s.Value2 + "," + Functions.CString(tr.Properties["Field"]) + " AS " + tr.Name + " ON " + MainTb + "." + Functions.CString(tr.Properties["Function"]) + "=" + tr.Name + "." + Functions.CString(tr.Properties["TableName"]);
                }
                else
                {
                    bool HaveCd = false;
                    // Type 1 puts the qualified column into GROUP BY and marks the node as needing
                    // a column alias.
                    if (Functions.CInt(tr.Properties["Type"]) == 1)
                    {
                        if (!Functions.NoText(s.Value3)) s.Value3 = s.Value3 + ",";

                        s.Value3 = s.Value3 + MainTb + "." + Functions.CString(tr.Properties["Field"]);
                        HaveCd = true;
                    }

                    // A column enters SELECT only when IfPeriod is above 0 or a Condition is set.
                    // Type picks the form: 2 SUM, 3 AVG, 4 MAX, 5 MIN, 6 COUNT(*), and any other
                    // value the plain column.
                    if (Functions.CInt(tr.Properties["IfPeriod"])>0 || !Functions.NoText(tr.Properties["Condition"]))
                    {
                        HaveCd = true;
                        if (!Functions.NoText(s.Value1)) s.Value1=s.Value1+",";
                        switch(Functions.CInt(tr.Properties["Type"]))
                        {
                            case 2:
                              cmd="SUM(" + MainTb+"."+Functions.CString(tr.Properties["Field"])+")";
                              break;
                            case 3:
                              cmd="AVG(" + MainTb+"."+Functions.CString(tr.Properties["Field"])+")";
                              break;
                            case 4:
                              cmd="MAX(" + MainTb+"."+Functions.CString(tr.Properties["Field"])+")";
                              break;
                            case 5:
                              cmd="MIN(" + MainTb+"."+Functions.CString(tr.Properties["Field"])+")";
                              break;
                            case 6:
                              cmd = "COUNT(*)";
                              break;
                            default:
                              cmd = MainTb + "."+Functions.CString(tr.Properties["Field"]);
                              break;
                        }
                        s.Value1 = s.Value1 + cmd;
                    }
                    if (Functions.CInt(tr.Properties["IfExCondition"]) > 0)
                    {
                        // Nodes flagged IfExCondition are recorded with their source, field,
                        // table, loader and the running FieldsCount index.
                        Lst2.Add(new Strings6Int3(MainSrc, Functions.CString(tr.Properties["Field"]), MainTb, Functions.CString(tr.Properties["TableName"]), Functions.CString(tr.Properties["Loader"]), "", FieldsCount, 0, 0));
                        FieldsCount++;
                    }
                    if (!Functions.NoText(tr.Properties["Condition"]))
                    {
                        // With a Condition, the expression is selected twice: once under a new
                        // ExtNNNN alias and once under the Condition text. For example,
                        // SUM(Exp0001.Amt) AS Ext0001,SUM(Exp0001.Amt) AS C1. Both names go into
                        // FldsNames.
                        if (HaveCd)
                        {
                            ExtraCount++;
                            string nm = "Ext" + ExtraCount.ToString("0000");
                            Lst.Add(new Strings5AndInt(nm, Functions.CString(tr.Properties["TableName"]), Functions.CString(tr.Properties["Loader"]), "", "", "", 0));
                            s.Value1 = s.Value1 + " AS " + nm + "," + cmd;
                        }
                        s.Value1 = s.Value1 + " AS " + Functions.CString(tr.Properties["Condition"]);
                        Lst.Add(new Strings5AndInt(Functions.CString( tr.Properties["Condition"]), "", "", "", "", "",0));
                    }
                    else if (HaveCd)
                    {
                        // A selected column without a Condition is named ExtNNNN. Its table and
                        // loader are kept in FldsNames.
                        ExtraCount++;
                        string nm = "Ext" + ExtraCount.ToString("0000");
                        s.Value1 = s.Value1 + " AS " + nm;
                        Lst.Add(new Strings5AndInt(nm, Functions.CString(tr.Properties["TableName"]), Functions.CString(tr.Properties["Loader"]), "", "", "",0));
                    }
                    

                    if (!Functions.NoText(tr.Properties["Joins"]))
                    {
                        if (!Functions.NoText(s.Value4)) s.Value4 = s.Value4 + " AND ";
                        string des = MainTb + "." + Functions.CString(tr.Properties["Field"]);
                        // Every [VALUE] in the Joins text becomes the qualified column. For
                        // example, [VALUE]>0 on Amt under Exp0001 gives (Exp0001.Amt>0), ANDed
                        // with earlier conditions.
                        s.Value4 = s.Value4 + "(" + Functions.CString(tr.Properties["Joins"]).Replace("[VALUE]", des) + ")";
                    }


                }

                if (tr.Items != null)
                {
                    // Children use this level's source alias and source when set, and otherwise
                    // inherit the parent's main table and source.
                    ReportStatementBuilder rp = GetDetailsFromListObjectsTree(tr.Items, Functions.IsEmpty(fval.Value1, MainTb), Functions.IsEmpty(fval.Value2, MainSrc),Functions.CString(tr.Properties["Field"]));
                    foreach (Strings5AndInt SInt in rp.FldsNames) Lst.Add(SInt);
                    foreach (Strings6Int3 SInt in rp.ExConditions) Lst2.Add(SInt);
                    if (!Functions.NoText(rp.RpParams.Value1))
                    {
                        if (!Functions.NoText(s.Value1)) s.Value1 = s.Value1 + ",";
                        s.Value1 = s.Value1 + rp.RpParams.Value1;
                    }
                    // Child FROM text is appended without a separator. Joined sources supply their
                    // own leading comma.
                    s.Value2 = s.Value2 + rp.RpParams.Value2;
                    if (!Functions.NoText(rp.RpParams.Value3))
                    {
                        if (!Functions.NoText(s.Value3)) s.Value3 = s.Value3 + ",";
                        s.Value3 = s.Value3 + rp.RpParams.Value3;
                    }
                    if (!Functions.NoText(rp.RpParams.Value4))
                    {
                        if (!Functions.NoText(s.Value4)) s.Value4 = s.Value4 + " AND ";
                        s.Value4 = s.Value4 + rp.RpParams.Value4;
                    }

                }
                // Value5 ends up holding the last node's Loader.
                s.Value5 = Functions.CString(tr.Properties["Loader"]);
                

            }
            return new ReportStatementBuilder() { FldsNames = Lst, RpParams = s ,ExConditions=Lst2};
        }


        public static string GetQuery(string Qry, string Emp, double FDt, double TDt, List<TowStringsValue> Lst)
        {
            // Same as the next overload with no form for command resolution.
            return GetQuery(Qry, Emp, FDt, TDt, Lst, null);
        }
        public static string GetQuery(string Qry, string Emp, double FDt, double TDt, List<TowStringsValue> Lst, Form Cr)
        {
            List<string> l= GetQuery(Qry, Emp, FDt, TDt, Lst, Cr, false);
            // Returns the first expanded query. When list mode cut the expansion short and the
            // list is empty, it returns "".
            if (l != null && l.Count > 0) return l[0];
            else return "";
        }

        public static List<string> GetQuery(string Qry, string Emp, double FDt, double TDt, List<TowStringsValue> Lst, Form Cr,bool AllowList)
        {
            List<string> l = new List<string>();
            if (Lst != null)
            {
                foreach (TowStringsValue it in Lst)
                {
                    Qry = Qry.Replace(it.Value1.ToUpper(), it.Value2);
                }
            }
            int i1=Qry.IndexOf("[Select");
            int i2 = Qry.IndexOf("@IDselect@");
            int i;
            while (i1 > -1 && (i2>i1))
            {
                i = -1;
                string h = Qry.Substring(i1, i2 + 1 - i1);
                string hh=h.Substring(1,h.Length-2);
                // A dot past position 10 marks a list reference. Without AllowList, the method
                // returns the empty list at once. Otherwise the character after the dot is read
                // into i, and the ID is cut at the dot.
                if (hh.IndexOf(".") > 10)
                {
                    if (!AllowList) return l;
                    i=(int)EnCoding.Val(hh.Substring(hh.IndexOf(".") + 1, 1));
                    hh = hh.Substring(0, hh.IndexOf("."));
                }
                // Text that is not a Guid ends the expansion loop. The placeholder steps below
                // still run.
                if (Functions.IsGuid(hh))
                {
                    string RR;
                    // In list mode, each Text2 row stored for this ID, employee and date range is
                    // expanded recursively. The results are joined as (q1),(q2).
                    if (i > -1)
                    {
                        int hj = (int)Functions.GetNumber("SELECT Int1 FROM Printing_Bool WHERE ID=" + hh +
                                                          " AND Value1=" + Emp + " AND Date1>=" +
                                                          FDt + " AND Date1<=" + TDt + "", DataAccessingType.Default);
                        TBReader dh = Functions.GetTBReader("SELECT Text2 FROM Printing_Bool WHERE ID=" + hh +
                                                          " AND Value1=" + Emp + " AND Date1>=" +
                                                          FDt + " AND Date1<=" + TDt + "", DataAccessingType.OnTheGo);
                        RR = "";
                        while (dh.Read())
                        {
                            if (RR.Length > 0) RR += ",";
                            RR = RR + "(" + GetQuery(dh.GetString(0),Emp,FDt,TDt,Lst) + ")";
                        }

                    }
                    else RR = Functions.GetString("SELECT [Qury] FROM [Printing_Formats] WHERE [Employee]=" + Emp + " AND [ID]=" + hh + "", DataAccessingType.Default);
                    // An empty result becomes NULL, and any result is then wrapped in parentheses.
                    // For example, the reference becomes (NULL) or ((q1),(q2)).
                    if (Functions.NoText(RR)) RR = "NULL";
                    if (!Functions.NoText(RR)) RR = "(" + RR + ")";

                    Qry = Qry.Replace(h, RR);
                    // The Lst replacements run again because the inserted text can hold keys. The
                    // search for the next span restarts from the start of Qry.
                    if (Lst != null)
                    {
                        foreach (TowStringsValue it in Lst)
                        {
                            Qry = Qry.Replace(it.Value1.ToUpper(), it.Value2);
                        }
                    }
                    i1 = Qry.IndexOf("[Select");
                    i2 = Qry.IndexOf("@IDselect@");
                }

                else
                {
                    break;
                }
            }
            // Qry is upper-cased before the placeholders are replaced, so @IDEMPLOYEE@, @FD@ and
            // @TD@ match whatever case the stored text used. The employee is quoted, and the dates
            // are inserted as numbers.
            Qry = Qry.ToUpper();
            Qry = Qry.Replace("@IDEMPLOYEE@", "'" + Emp + "'");
            Qry = Qry.Replace("@FD@", FDt.ToString());
            Qry = Qry.Replace("@TD@", TDt.ToString());
            Qry = Qry.Replace("@Emp@", "@IDEmp@");
            // All square brackets are removed from the finished text.
            Qry = Qry.Replace("[", "").Replace("]", "");
            Qry = Qry.Replace("@IDEmp@", "@Emp@");
            if (Cr != null) Qry = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(Qry, Cr);
            // SELECT is prefixed unless the text is empty or starts with the @NO_RESULT@ marker.
            if (!Functions.NoText(Qry) && (!Qry.StartsWith("@NO_RESULT@"))) Qry = "SELECT " + Qry;
            l.Add(Qry);
            return l;
        }

        public static string GetEmpQry(string Qry, string Emp, double FD, double TD, List<TowStringsValue> Lst)
        {
            object Ob = null;
            // A zero start date falls back to the contract's DateFrom. Without one, it falls back
            // to one year before today, read only when a contract row exists for the employee.
            if (FD == 0)
            {
                Ob = Functions.GetObject("SELECT [DateFrom] FROM [HR_ContractTable] WHERE [Employee]=" + Emp + "",DataAccessingType.OnTheGo);
                if (!Functions.NoText(Ob)) FD = Functions.GetDateValue(Functions.CDate(Ob));
                else
                {
                    Ob = Functions.GetObject("SELECT CAST (DateAdd(yyyy,-1,GetDate()) AS date) FROM [HR_ContractTable] WHERE [Employee]=" + Emp + "",DataAccessingType.OnTheGo);
                    if (!Functions.NoText(Ob)) FD = Functions.GetDateValue(Functions.CDate(Ob));
                }
            }
            Ob = Functions.GetObject("SELECT MAX([Date1]) FROM [HR_PaymentsList] WHERE [UserR]=" + Emp + "",DataAccessingType.OnTheGo);
            // The end date becomes the latest payment date when it was zero or later than that
            // date. For example, TD 45000 with a last payment at 44990 gives 44990.
            if (!Functions.NoText(Ob) && (TD == 0 || (Functions.GetDateValue(Functions.CDate(Ob)) < TD))) TD = Functions.GetDateValue(Functions.CDate(Ob));
            // An end date that is still zero becomes today, again only when the employee has a
            // contract row.
            if (TD == 0)
            {
                Ob = Functions.GetObject("SELECT CAST (GetDate() AS date) FROM [HR_ContractTable] WHERE [Employee]=" + Emp + "",DataAccessingType.OnTheGo);
                
                if (!Functions.NoText(Ob)) TD = Functions.GetDateValue(Functions.CDate(Ob));
            }


            // Both dates are cast to int, dropping any time fraction before the query is built.
            return GetQuery(Qry, Emp, (int)FD, (int)TD, Lst);
        }
        public static List<Strings4Doubles3> GroupValues(List<Strings4Doubles3> Lst)
        {
            // Entries whose Value1, Value2 and Value3 match ignoring case are merged, and their
            // three numbers summed. The first entry keeps its text, casing and Value4, and its
            // first-appearance order. For example, ("A","x","",10) and ("a","X","",5) merge into
            // one entry with Number 15.
            List<Strings4Doubles3> Nl = new List<Strings4Doubles3>();
            int I = 0;
            foreach (Strings4Doubles3 s in Lst)
            {
                I = -1;
                for (int n = 0; n < Nl.Count; n++)
                {
                    if (Nl[n].Value1.ToUpper() == s.Value1.ToUpper() &&
                        Nl[n].Value2.ToUpper() == s.Value2.ToUpper() &&
                        Nl[n].Value3.ToUpper() == s.Value3.ToUpper())
                    {
                        I = n;
                        break;
                    }
                }
                if (I >= 0)
                {
                    // A new entry replaces the merged one, holding the summed numbers.
                    Nl[I] = new Strings4Doubles3(Nl[I].Value1, Nl[I].Value2, Nl[I].Value3, Nl[I].Value4, Nl[I].Number+s.Number, Nl[I].Number2+s.Number2, Nl[I].Number3+s.Number3);
                }
                else
                {
                    Nl.Add(new Strings4Doubles3(s.Value1, s.Value2, s.Value3, s.Value4, s.Number, s.Number2, s.Number3));
                }
            }
            return Nl;
        }

        /// <summary>
        /// Return five array (Value1,Value2,Value3,Value4,Number2)
        /// </summary>
        public static List<Strings4Doubles3> GetExtraValuesOfEmployee(string Emp, double FDt, double TDt,bool AsTotals,double PriodH,double PriodD)
        {
            // Builds the employee's value lines in this order: the hourly-salary line when its
            // Number is positive, then one line per payment card with a query, then additions and
            // deductions, then contracted overtime. GroupValues then merges duplicates.
            List<Strings4Doubles3> tr = new List<Strings4Doubles3>();
            TBReader qry = Functions.GetTBReader("SELECT [Qury],[NameID],[TableName],[Name],[CashField],[CashName],[CashRate],[Type] FROM [Payments_Cards] WHERE [Qury] != '' AND [PK]='" + Emp + "'", DataAccessingType.OnTheGo);
            Strings4Doubles3 Hour;
            string Qu;
            double ml;
            Hour = Dalratra.Forms.DataEntry.HR.HRStaticsTools.GetHourSalaryOfEmployee(Emp, PriodH);
            if (Hour.Number > 0) tr.Add(Hour);
            while (qry.Read())
            {
                Qu = qry.GetString("Qury").Trim();
                ml = 0;
                if (!Functions.NoText(Qu))
                {
                    // The card query is expanded in list mode, with the employee's extras as
                    // replacement pairs, and each resulting query's number is summed.
                    foreach(string str in GetQuery(Qu, Emp, FDt, TDt,Dalratra.Forms.DataEntry.HR.HRStaticsTools.GetEmployeeExtras(Emp),null,true))
                    {
                        if (qry.GetInt("Type") == 0)
                        {
                        }
                        else
                        {
                            ml += Functions.GetNumber(str,DataAccessingType.OnTheGo);
                        }
                    }
                        // The sum is scaled by the card's Type value. For example, Type -1 turns
                        // 200 into -200.
                        ml *= qry.GetDouble("Type");
                    // A non-zero result adds a line. Number is converted by the currency rate of
                    // CashField when one is set, and Number2 keeps the raw amount.
                    if (ml != 0) tr.Add(new Strings4Doubles3(qry.GetString("CashName"), qry.GetString("NameID").ToUpper(), qry.GetString("CashField"),qry.GetString("CashRate"), ml * ((Functions.NoText(qry["CashField"])) ? 1 : DatabaseValues.CurrencyRate(qry.GetString("CashField"))), ml, 0));
                }
            }
            ValuesCollections vc;
            foreach (ValuesCollections vc2 in Dalratra.Forms.DataEntry.HR.HRStaticsTools.GetAdditions_Deductions(Emp, FDt, TDt))
            {
                vc = vc2;
                // A non-zero Result1 adds a line. A positive Result2 adds a second line with the
                // RS value. Its label includes the count and rate detail only when AsTotals is
                // false.
                if (vc["Result1"].NumberValue != 0) tr.Add(new Strings4Doubles3(vc.Text, vc.Name, "", vc["Result1"].NumberValue));
                if (vc["Result2"].NumberValue > 0) tr.Add(new Strings4Doubles3(vc.Text + "[" + ProgramLanguage.Term("الصافي") + " - " + ProgramLanguage.Term("Result1") + "]" +
                    ((!AsTotals) ? ("(" + vc["Result2"].StringValue + " في " + vc["Rate"].NumberValue.ToString(DatabaseProperties.ValuesFormat) + ")") : ""),
                    "", vc.Name + "RS", vc["RS"].NumberValue));
            }



            foreach (ValuesCollections vc2 in Dalratra.Forms.DataEntry.HR.HRStaticsTools.GetContractedOverTime(Emp, FDt, TDt))
            {
                vc = vc2;
                Qu = vc.Text;
                // Each contracted-overtime text is expanded as a single query. A non-empty result
                // is run, and its number is added as a line.
                Qu = GetQuery(Qu, Emp, FDt, TDt,Dalratra.Forms.DataEntry.HR.HRStaticsTools.GetEmployeeExtras(Emp));
                if (!Functions.NoText(Qu)) tr.Add(new Strings4Doubles3(ProgramLanguage.Term("مقطوع") + "-" + vc.Name + " ", vc["Text1"].StringValue, "", Functions.GetNumber(Qu,DataAccessingType.OnTheGo)));

            }



            // Lines with the same three keys, such as a card and an addition sharing names, are
            // summed into one.
            return GroupValues(tr);
        }
    }
}
