namespace Dalratra.Controls.ViewData
{
    public enum iCurrentGrid
    {
        Header,
        Footer,
        Report,
    }
}
