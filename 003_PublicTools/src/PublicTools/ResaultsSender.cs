/*
 * Runs one command against a local database and sends its result to the server row by row. Start
 * first calls Prc008 with the command id, then looks up the connection for DataID in the shared
 * collection. Every reply is a Prc009 call with the command id, a 0 or 1 flag and a text. Each
 * result row is sent as <column>value</column> elements, and a final call with flag 1 carries the
 * closing status.
 */
using System;
using System.Text;
using System.Data;

namespace PublicTools
{
    public class ResaultsSender
    {
        public void Start(String ID, String DataID, String CmdT, ConnectionCollection SharedData)
        {
            String MasterID = ID;
            ServerFunctions.ExcuteThis("exec dbo.Prc008 " + MasterID);

            long ClcTime;
            DateTime dtTime = DateTime.Now;
            // Start time in ticks; at 10,000,000 ticks per second, the 600,000,000 limit below is
            // 60 seconds.
            ClcTime = dtTime.Ticks;

            SpConnection MyC;
            DataReader View; ;

            try
            {
                DB = DataID;
               
                // The lookup ignores case; an unknown id gives null and a Database Not Ready
                // reply.
                MyC = SharedData[DB];
                DataAccessing.Reporting.SaveReport("Command Received For Data : " + (MyC != null ? MyC.DatabaseName : ""), CmdT);


                // SpConnection closes after each GetTable and opens the same connection again in the next.
                if (MyC != null && (View = MyC.GetTable(CmdT)) != null)
                {

                    // GetTable returns an empty reader rather than null when the query fails,
                    // keeping the error in ErrMsg. A failed command therefore takes the zero-row
                    // branch, and its message becomes the closing text.
                    if (View.Count > 0)
                    {
                        while (View.Read())
                        {
                            TmpRw = "";

                            #region loop on all columns
                            foreach (DataColumn Cl in View.MyData.Columns)
                            {
                                TmpRw += "<" + Functions.CString(Cl.ColumnName) + ">" + View.GetString(Cl.ColumnName) + "</" + Functions.CString(Cl.ColumnName) + ">";
                            }

                            #endregion
                            #region save view row
                            // The flag is 1 only when CurrentRowIndex equals Count minus 1, for
                            // example the row at index 2 of 3. The row text has its quotes doubled
                            // and is sent as a Unicode literal.
                            ServerFunctions.ExcuteThis("exec dbo.Prc009 " + MasterID + ","
                                + Convert.ToByte(View.CurrentRowIndex == (View.Count - 1))
                                + ",N'" + TmpRw.Replace("'", "''")
                                + "'");
                            #endregion
                            #region if time > 1 minute return fail
                            DateTime ChkTime = DateTime.Now;
                            // The check runs after a row is sent, so at least one row goes out. On
                            // timeout a Too Long Command closing call is sent and the normal
                            // closing is skipped.
                            if (ChkTime.Ticks - ClcTime > 600000000)
                            {
                                ServerFunctions.ExcuteThis("exec dbo.Prc009 " + MasterID + ",1,N'Too Long Command'");
                                return;
                            }
                            #endregion
                        }
                            #region close cmd successful
                            // This closing call is sent even though the last row already carried
                            // flag 1.
                            ServerFunctions.ExcuteThis("exec dbo.Prc009 " + MasterID
                            + ",1,N'" + (Functions.NoValue(MyC.ErrMsg) ? "Command Executed" : MyC.ErrMsg.Replace("'", "''"))
                            + "'");
                        #endregion
                    }
                    else
                    {
                        #region close cmd successful
                        ServerFunctions.ExcuteThis("exec dbo.Prc009 " + MasterID
                        + ",1,N'" + (Functions.NoValue(MyC.ErrMsg) ? "Command Executed" : MyC.ErrMsg.Replace("'", "''"))
                        + "'");
                        #endregion
                    }
                }
                else
                {
                    #region close cmd with database not ready msg
                    ServerFunctions.ExcuteThis("exec dbo.Prc009 " + MasterID + ",1,N'Database Not Ready'");
                    #endregion
                }
            }
            catch (Exception Ex)
            {
                // Exceptions raised inside the try, including failed server calls, are reported
                // and sent back as the closing text. A failure of the Prc008 call, which comes
                // before the try, is not caught here.
                DataAccessing.Reporting.SaveReport("Get Commands", Ex.Message);
                ServerFunctions.ExcuteThis("exec dbo.Prc009 " + MasterID + ",1,N'" + Ex.Message.Replace("'", "''") + "'");
            }
            

        }

        /// <summary>
        /// Working fields for one call; ReceptCommands creates a new ResaultsSender for each
        /// command, so no two commands share them.
        /// </summary>
        private String TmpRw = "";
        private String DB = "";

    }
}
