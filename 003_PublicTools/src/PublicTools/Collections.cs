/*
 * Small value types that pair data: a job with its last run time, a named database connection,
 * three strings, and a name with a value. Being structs, they are copied on assignment, so
 * changing a field of an element read out of a List changes only that copy.
 */
using System;

namespace PublicTools
{
    public struct JobRun
    {
        public DateTime LastRun;
        public SpJob Job;

        public JobRun(SpJob Jp)
        {
            // OADate 0 is the earliest default here, so any real run time compares later.
            LastRun = DateTime.FromOADate(0);
            Job = Jp;
        }
        public JobRun(SpJob Jp, DateTime Dt)
        {
            LastRun = Dt;
            Job = Jp;
        }
    }
    public struct DBConnection
    {
        public String DBName;
        public SpConnection Connection;

        /// <summary>
        /// ConnectionCollection matches DBName case-insensitively when looking up a connection.
        /// </summary>
        public DBConnection(String DB,SpConnection Cnn)
        {
            DBName = DB;
            Connection = Cnn;
        }

    }

    public struct ThreeStrings
    {
       public String Value1;
       public String Value2;
       public String Value3;

       public ThreeStrings(String Vl1, String Vl2, String Vl3)
        {
            Value1 = Vl1;
            Value2 = Vl2;
            Value3 = Vl3;
        }

    }

    public struct StringAndObject
    {
        public String Name;
        public Object Value;
            
        /// <summary>
        /// ValuesCollection looks entries up by Name without regard to case.
        /// </summary>
        public StringAndObject(String Vl1, Object Vl2)
        {
            Name = Vl1;
            Value = Vl2;
        }
    }


}
