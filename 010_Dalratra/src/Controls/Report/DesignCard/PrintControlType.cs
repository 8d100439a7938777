namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// ControlType of a printed card's control row. Where CardPrenter draws a type by number
    /// (1 number, 4 label, 6 stored image, 7 information, 9 control image, 10 grid, 17 check mark)
    /// the same number is used here.
    /// </summary>
    public enum PrintControlType
    {
        DataTBControl = 0,
        DataNUControl = 1,
        DataENUControl = 2,
        Rectangle = 3,
        Label = 4,
        DataListControl = 5,
        Image = 6,
        InformationControl = 7,
        DataControlNoEnc = 8,
        ImageBox = 9,
        Grid = 10,
        Endofrow = 11,
        ToggleButton = 17,
        DataListControlNoEnc = 18
    }
}
