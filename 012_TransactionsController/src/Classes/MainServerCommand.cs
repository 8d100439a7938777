namespace TransactionsController.Classes
{
    /// <summary>
    /// Stand-in: the channel that sends a console's commands, through the central server, to the
    /// service of another PC and brings its results back. No other PC is reachable here, so each
    /// command comes back with a message saying so, and ends.
    /// </summary>
    public class MainServerCommand
    {
        public event CommandEventHandler CommandEnded;
        public event MsgEventHandler ResaultReceved;
        private string SourceIP;

        public MainServerCommand(string IpD)
        {
            SourceIP = IpD;
        }

        public void SendCommand(string Qry)
        {
            MsgClass Msg = new MsgClass("");
            Msg.Text = Translator.Term("No Connection To") + " " + SourceIP;
            if (ResaultReceved != null) ResaultReceved(Msg);
            if (CommandEnded != null) CommandEnded(false);
        }

        public void CancelRecive()
        {
            if (CommandEnded != null) CommandEnded(true);
        }
    }
}
