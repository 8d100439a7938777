public enum ReportGridFooterValues
{
    /// <summary>
    /// None is -1, so a default value of zero means Row0TermRow1Value.
    /// </summary>
    None = -1,
    Row0TermRow1Value,
    Col0TermCol1Value
}
