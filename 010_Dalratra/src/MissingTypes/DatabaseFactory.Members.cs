// Members of 010's DatabaseFactory (Classes/DatabaseFactory*.cs) that its pieces use and none declares, written from their call
// sites: the open database's name, the state that the upgrade steps hand on, the two languages whose texts the factory writes side by side into new rows (the first loaded language, which every
// term falls back to, and the second one), and DropTable.
namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>Position in ProgramLanguage.Items of the first loaded language.</summary>
        private int PrimaryLanguageIndex
        {
            get { return 0; }
        }

        /// <summary>Position in ProgramLanguage.Items of the second loaded language; the first when only one is loaded.</summary>
        private int SecondaryLanguageIndex
        {
            get { return ProgramLanguage.Items.Count > 1 ? 1 : 0; }
        }

        /// <summary>The open database's name, which ReportError and the scripts put into their texts.</summary>
        private string DatabaseName
        {
            get { return DatabaseProperties.DatabaseName; }
        }

        private string GetDatabaseName()
        {
            return DatabaseName;
        }

        /// <summary>Set by RunDiagnosticStep's step 1 (accountCondition), step 13 (userCode) and step 42 (the three syntax
        /// flags) for the later steps.</summary>
        private string accountCondition;
        private object userCode;
        private bool useFirstSyntax, useSecondSyntax, useThirdSyntax;

        /// <summary>Flags that the pieces set and test (DatabaseFactory.15, .18, .27).</summary>
        private bool I2X1msoyCbT, dPj1mOrmtes;

        /// <summary>The status written into each row of DatabaseFactory.23's statements; the code does not show it, so it holds
        /// its own name.</summary>
        private string StatusValue = "StatusValue";

        /// <summary>Drops the table when it exists.</summary>
        private void DropTable(string TableName)
        {
            if (TableExists(TableName)) ExecuteCommand("DROP TABLE " + QuoteIdentifier(TableName));
        }
    }
}
