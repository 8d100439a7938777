/// <summary>
/// Names the three sections of a grid report: Header, Details and Footer, with Header as the
/// default zero value.
/// </summary>
public enum GridReportCurrentGrid {
    Header,
    Details,
    Footer
}
