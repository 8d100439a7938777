/*
 * Message and event hooks whose empty bodies ignore both string arguments.
 */
using System.Net.Mail;

namespace PublicTools
{
    public static class PublicCommands
    {
        public static void SaveMessage(string Qry, string FMsg)
        {
        }

        public static void SaveEvent(string Vl1, string Vl2)
        {
        }
    }
}
