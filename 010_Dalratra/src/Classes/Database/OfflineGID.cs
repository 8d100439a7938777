using System;

namespace Dalratra.Classes.Database
{
    /// <summary>
    /// The guide of a record made while offline: each read gives a new one.
    /// </summary>
    public static class OfflineGID
    {
        public static Guid _Value
        {
            get { return Guid.NewGuid(); }
        }
    }
}
