/*
 * Small data holders: event arguments that carry a number with a text or a single flag, a font
 * style whose flag value is split into four booleans, and ten account-key strings. The key strings
 * are filled either from arguments or from the first Indicators row for an agent ID, and they can
 * test whether another set agrees on every key this one has filled.
 */
using System;
using Microsoft.VisualBasic;

/// <summary>
/// كلاس معطيات حدث الرقم والنص.
/// </summary>
public class IntAndStringEventArgs : EventArgs
{
    public int ForInt;
    public string ForText;

    public IntAndStringEventArgs(int Nmb, string Txt)
        : base()
    {
        ForInt = 0;
        ForText = "";
        ForInt = Nmb;
        ForText = Txt;
    }
}

/// <summary>
/// كلاس قيمة منطقية تستقبل إلى أحداث.
/// </summary>
public class BooleanEventArgs
{
    public bool Value;

    public BooleanEventArgs()
        : base()
    {
        Value = false;
    }
}

/// <summary>
/// كلاس نمط الخط.
/// </summary>
public class yFontStyle
{
    public bool Bold;
    public bool Italic;
    public bool Underline;
    public bool Strikeout;
    public System.Drawing.FontStyle Style;
    /// <summary>
    /// Keeps the raw integer given to Prepare, while Style holds the same value cast to the enum.
    /// </summary>
    public int ValueStyle;

    public yFontStyle(System.Drawing.FontStyle Lu)
        : base()
    {
        Bold = false;
        Italic = false;
        Underline = false;
        Strikeout = false;
        Style = System.Drawing.FontStyle.Regular;
        ValueStyle = 0;
        Prepare((int)Lu);
    }

    public yFontStyle(int Lu)
        : base()
    {
        Bold = false;
        Italic = false;
        Underline = false;
        Strikeout = false;
        Style = System.Drawing.FontStyle.Regular;
        ValueStyle = 0;
        Prepare(Lu);
    }

    /// <summary>
    /// Peels flags off from the highest bit down, so 13 (8+4+1) gives Strikeout, Underline and Bold
    /// with Italic left false. Flags are only ever set here, never cleared, so a second call adds
    /// to earlier results.
    /// </summary>
    public void Prepare(int Lu)
    {
        ValueStyle = Lu;
        Style = (System.Drawing.FontStyle)Lu;

        if (Lu >= 8)
        {
            Strikeout = true;
            Lu -= 8;
        }

        if (Lu >= 4)
        {
            Underline = true;
            Lu -= 4;
        }

        if (Lu >= 2)
        {
            Italic = true;
            Lu -= 2;
        }

        // Whatever is left after the higher bits are removed can only be the Bold bit.
        if (Lu > 0)
            Bold = true;
    }
}

/// <summary>
/// كلاس الخيارات حسب مفاتيح الحسابات.
/// </summary>
public class AgentOptions
{

    public string CostCenter;
    public string Project;
    public string Branch;
    public string Group;
    public string Category01;
    public string Category02;
    public string Category03;
    public string Category04;
    public string Category05;
    public string MainAgent;

    public AgentOptions(string _costCenter, string _project, string _branch, string _group, string _category01, string _category02, string _category03, string _category04, string _category05, string _mainAgent)
        : base()
    {
        Task_AgentOptions(_costCenter, _project, _branch, _group, _category01, _category02, _category03, _category04, _category05, _mainAgent);
    }

    /// <summary>
    /// Concatenating with vbNullString turns a null argument into an empty string, so no field is
    /// null after this runs.
    /// </summary>
    private void Task_AgentOptions(string c, string e, string f, string g, string i, string j, string l, string m, string n, string o)
    {
        CostCenter = Constants.vbNullString + c;
        Project = Constants.vbNullString + e;
        Branch = Constants.vbNullString + f;
        Group = Constants.vbNullString + g;
        Category01 = Constants.vbNullString + i;
        Category02 = Constants.vbNullString + j;
        Category03 = Constants.vbNullString + l;
        Category04 = Constants.vbNullString + m;
        Category05 = Constants.vbNullString + n;
        MainAgent = Constants.vbNullString + o;
    }

    public AgentOptions(string AgentID)
        : base()
    {
        // A blank ID becomes an empty SQL string literal. Otherwise single quotes are doubled, and
        // DataHelper.AgentID is put on both sides of the value.
        if (Dalratra.Classes.Functions.NoText(AgentID)) AgentID = "''";
        else AgentID = DataHelper.AgentID + AgentID.Replace("'", "''") + DataHelper.AgentID;

        Dalratra.Classes.TBReader Rd = Dalratra.Classes.Functions.GetTBReader("select * from Indicators where AgentID=" + AgentID, Dalratra.Classes.DataAccessingType.Temporary_Table);
        // Only the first matching row is used. If there is none, Task_AgentOptions is never called
        // and every field stays null. Group comes from AccountIndicator, and the five categories
        // come from the ForAgent columns.
        if (Rd.Read())
            Task_AgentOptions(Rd.GetString("CostCenter"), Rd.GetString("Project"), Rd.GetString("Branch"), Rd.GetString("AccountIndicator"), Rd.GetString("ForAgentPartA"), Rd.GetString("ForAgentPartB"), Rd.GetString("ForAgentA"), Rd.GetString("ForAgentB"), Rd.GetString("ForAgentC"), Rd.GetString("MainAgent"));
    }

    /// <summary>
    /// Treats this instance as a filter, where blank keys here match anything. If only Branch is
    /// set here as B1, an Ag with Branch B1 and any Project returns true, but Branch B2 returns
    /// false.
    /// </summary>
    public bool Contains(AgentOptions Ag)
    {
        TowStringsValue[] vals = new TowStringsValue[10] { new TowStringsValue(CostCenter, Ag.CostCenter), new TowStringsValue(Project, Ag.Project), new TowStringsValue(Branch, Ag.Branch), new TowStringsValue(Group, Ag.Group), new TowStringsValue(MainAgent, Ag.MainAgent), new TowStringsValue(Category01, Ag.Category01), new TowStringsValue(Category02, Ag.Category02), new TowStringsValue(Category03, Ag.Category03), new TowStringsValue(Category04, Ag.Category04), new TowStringsValue(Category05, Ag.Category05) };

        for (int i = 0; i < vals.Length; i++)
        {
            TowStringsValue val = vals[i];
            // Equality follows IsEqualString, and the first key that is filled here and differs
            // ends the loop.
            if (!Dalratra.Classes.Functions.NoText(val.Value1) && !Dalratra.Classes.Functions.IsEqualString(val.Value1, val.Value2))
                return false;
        }

        return true;
    }
}
