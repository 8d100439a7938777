/*
 * Exposes a server-change event and lists configured server names by reading the "Servers"
 * collection from ProgramProperties.GetFromRegestry.
 */
using System;
using System.Collections.Generic;

namespace TransactionsController.Classes
{
    public static class SQLServersTools
    {
        public static event EventHandler SQLServersChanged;

        public static bool ServerActive(string ServerName)
        {
            return true;
        }

        public static List<string> GetServersNames()
        {
            List<string> Nme = new List<string>();
            ValuesCollection ServersConn = ProgramProperties.GetFromRegestry("Servers");
            // Only each entry's Name is kept, in collection order.
            foreach (StringAndObject sa in ServersConn.Items)
                Nme.Add(sa.Name);
            return Nme;
        }
    }
}
