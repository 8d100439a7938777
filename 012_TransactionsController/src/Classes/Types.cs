/*
 * Declares the shared delegate signatures and the int- and byte-backed enums used across the
 * controller.
 */
namespace TransactionsController.Classes
{
    public delegate void CommandEventHandler(bool CommandCanceled);
    public delegate void MessageEventHandler(string mTitle, string Msg);
    public delegate void MsgEventHandler(MsgClass Msg);
    public delegate void MsgReceved(MsgClass Msg);

    public enum ConnectionType : int
    {
        SQL = 0,
        Access = 1
    }

    public enum Dvc_Command : int
    {
        /// <summary>
        /// None is 255, outside the zero-based numbers used by the real commands.
        /// </summary>
        Dvc_None = 255,
        Dvc_Help = 0,
        Dvc_RunCommand = 1
    }

    public enum FTPCommand : byte
    {
        FTP_None = 0,
        FTP_BuildDirectory = 1,
        FTP_DeleteDirectory = 2,
        FTP_UploadFile = 3,
        FTP_DownloadFile = 4,
        FTP_DeleteFile = 5,
        FTP_FilesList = 6
    }

    public enum MStatuse : int
    {
        Closed = 0,
        Puse = 1,
        Open = 2,
        ErrorLoading = 3
    }

    public enum ProgramLanguage : int
    {
        NotSet = -1,
        English = 0,
        Arabic = 1
    }

    /// <summary>
    /// SaveJob writes this value only when it is nonzero, so a job read without it is ByTimer.
    /// </summary>
    public enum RunningMethod : int
    {
        ByTimer = 0,
        ByFolderEvents = 1
    }

    /// <summary>
    /// NotSet is zero, so a default-initialized value means unset, not False.
    /// </summary>
    public enum SpBoolean : byte
    {
        NotSet = 0,
        True = 1,
        False = 2
    }

    public enum SpKeyActivationType : int
    {
        /// <summary>
        /// NotSet is 255, so zero is kept for CurrentUser.
        /// </summary>
        NotSet = 255,
        CurrentUser = 0,
        LocalMachine = 1
    }

    public enum TypeProgram : byte
    {
        GarlaTro = 0,
        Xtra = 1,
        Transactions = 2,
        Mini_Xtra = 3
    }
}
