namespace TransactionsController.Classes
{
    public static class GeneralTools
    {
        /// <summary>
        /// When set, the program may not stay in the tray without its activation: minimizing
        /// checks it, and closing the first-run wizard exits.
        /// </summary>
        public static bool ForceClosingApp = false;

        public static bool NoneServiceRunning
        {
            get
            {
                return !ServiceTools.IsServiceIsReady(SelectedService.DataAccessing)
                    && !ServiceTools.IsServiceIsReady(SelectedService.JobExcuting);
            }
        }
    }

    /// <summary>
    /// The numbers of Voids.RunCommand.
    /// </summary>
    public static class CommandType
    {
        public const int ServicesManagment = 0;
    }
}
