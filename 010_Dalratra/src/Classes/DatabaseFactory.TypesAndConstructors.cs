/*
 * Sets up the defaults of DatabaseFactory and, for each numbered type, runs a server-side command
 * on a name derived from that number. BuildTypes calls BuildType for every index below TypeCount.
 * BuildType builds the name from the index, runs a scalar query on it, and runs a further command
 * on the same name when the result is positive.
 */
using System;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        public void BuildTypes()
        {
            // Indices start at 0, so type numbers run from 0 to TypeCount-1; a TypeCount of zero
            // or less builds nothing.
            for (int c = 0; c < TypeCount; c++)
            {
                BuildType(c);
            }
        }

        public void BuildType(int Tp)
        {
            // The name is resource text merged with Tp, which is formatted through a resource
            // format, so each index gets its own name for the query and command below.
            string NonCrt = StringJoiner.MergeText(Resources2.ResourceLookup.GetString2(6924), IntToStringConverter.Convert(ref Tp, Resources2.ResourceLookup.GetString2(3008), IntToStringConverter.ToStringCall), StringJoiner.Concat);
            // The scalar result is compared as a double; any value above zero, such as 1, triggers
            // the command below.
            if (ExecuteScalarNumber(QueryBuilder.Concatenate(Resources2.ResourceLookup.GetString2(1103678), NonCrt, Resources2.ResourceLookup.GetString2(1378), QueryBuilder.Concat)) > 0d)
            {
                ExecuteCommand(StringJoiner.MergeText(Resources2.ResourceLookup.GetString2(4265388), NonCrt, StringJoiner.Concat));
            }
            string i = "";
            // Only Tp 1 has a case, and it also leaves i empty.
            switch (Tp)
            {
                case 1:
                    {
                        i = "";
                        break;
                    }
            }
            if (IntCompare.Compare(i, IntCompare.Length) > 1) ExecuteCommand(i);
        }

        public DatabaseFactory()
        {
            DefaultSchema = "";
            tickInProgress = false;
            currentStep = 0;
            isRefreshRunning = false;
            hasFailed = false;
            retryRequested = false;
            baseQuery = "";
            ExtraRelations = null;
            financeCycleEnabled = SpBoolean.NotSet;
            objectType = SQLxType.Table;
            ShowProgress = true;
            StopOnError = false;
            RetryCount = 0;
            Verbose = false;
            OutputFolder = "";
            userName = "";
            BatchSize = 10;
            ServerVersion = 8;
            SchemaName = Resources2.ResourceLookup.GetString2(1664054);
            FooterText = Resources2.ResourceLookup.GetString2(419236);
            ErrorCount = 0;
            WarningCount = 0;
            ProgressTimer = null;
            pendingNotice = true;
            RetryTimer = null;
            Attempts = 0;
            dPj1mOrmtes = false;
            TablesCount = 180;
            FunctionsCount = 200;
            ViewsCount = 300;
            ProceduresCount = 150;
            ReportedErrors = null;
            PrimaryReader = null;
            SecondaryReader = null;
            TrackRelations = false;
            Position = 0;
            MaxNameLength = 75;
            // A TypeCount of 5 makes BuildTypes call BuildType for 0 through 4.
            TypeCount = 5;
        }

        /// <summary>
        /// These static flags are set once, before the type is first used.
        /// </summary>
        static DatabaseFactory()
        {
            SchemaLoaded = false;
            CacheLoaded = false;
            ConfigLoaded = false;
        }
    }
}
