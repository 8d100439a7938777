/*
 * Upgrades an existing database to the current layout by comparing its stored version number
 * against a long run of version thresholds and running the steps of every threshold it falls
 * below. The version is read once into a local. A few statements run on every call. Then each `if
 * (versionNumber < N)` block is tested on its own, so an old database passes through every
 * qualifying block in the order written. The command texts and names all come from StringTable ids
 * and are run through helpers of the same partial class, such as ExecuteCommand,
 * RunTableStatement, EnsureColumn, TableExists and DropTable. Failures are handled in layers: many
 * steps sit in empty catches, the main section records its exception and falls through, and the
 * closing steps have no guard at all.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Returns false only when the user declines the prompt in the version 1132 block, and true
        /// whenever the end is reached. It reads DatabaseProperties and uses the updateDatabaseForm
        /// field in its progress loop, so both must be usable before it is called.
        /// </summary>
        private bool ApplyDatabaseUpgrades()
        {
            // Starts at 0 so that, if reading the version throws, the later blocks outside the
            // main try still see 0. Those blocks (< 1071, < 1077, < 1083) all run in that case,
            // because 0 is below every threshold.
            double versionNumber = 0d;

            // Assigned only in catch paths: by the catch of the main try and by the catch inside
            // the version 1021 section.
            System.Exception forEx;

            // Main try: any exception that no inner try catches ends the rest of this section at
            // once. Control then goes to the catch below and on to the later sections, which still
            // run.
            try
            {
                // Snapshot that most threshold tests compare against. The 1050, 1021 and 1023
                // checks instead read DatabaseProperties.DatabaseVersionNumber again.
                versionNumber = DatabaseProperties.DatabaseVersionNumber;
                // These four statements and the two scalar-guarded ones below run on every call,
                // including calls on a database that is already at the newest version.
                RunTableStatement(139);
                RunTableStatement(159);
                RunTableStatement(162);
                RunTableStatement(163);
                // Each statement runs only when its scalar query yields less than 1, for example
                // 0; a result of 1 or more skips it. Statement 121 is guarded the same way by a
                // different query.
                if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2154382)) < 1) RunTableStatement(120);
                if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2154606)) < 1) RunTableStatement(121);

                // The blocks are separate ifs, not else-if. For a database at 1224, the blocks for
                // 1235, 1234, 1230, 1228, 1227, 1226 and 1225 all run, 1223 is skipped, the
                // unconditional column checks run, and 1222 and every lower threshold are skipped.
                if (versionNumber < 1235)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2154830));
                    // Statement 134 runs here only when the scalar is below 1. For a version below
                    // 1234, the next block runs it again without any check.
                    if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2155006)) < 1) RunTableStatement(134);
                }

                if (versionNumber < 1234)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2155248));
                    RunTableStatement(134);
                }

                if (versionNumber < 1230)
                {
                    // The relation is created with ErrorLevel.Warning only when EnsureColumn
                    // returns false. A true result skips straight to the command.
                    if (!EnsureColumn(StringTable.StringTable.GetString2(18128), StringTable.StringTable.GetString2(2155318), StringTable.StringTable.GetString2(2058312)))
                        CreateRelation(13, 101, StringTable.StringTable.GetString2(85852), StringTable.StringTable.GetString2(18128), ErrorLevel.Warning);

                    ExecuteCommand(StringTable.StringTable.GetString2(2155334));
                    RunTableStatement(30);
                }

                if (versionNumber < 1228)
                {
                    // Six table statements run in the fixed order written, with higher codes
                    // first.
                    RunTableStatement(157);
                    RunTableStatement(156);
                    RunTableStatement(151);
                    RunTableStatement(137);
                    RunTableStatement(136);
                    RunTableStatement(135);
                }

                if (versionNumber < 1227)
                {
                    RunTableStatement(145);
                    RunTableStatement(144);
                }

                if (versionNumber < 1226)
                {
                    // Each of the three guarded commands runs only when HasMatchingRecords finds
                    // matches for its own query. The four commands between them run regardless of
                    // the data.
                    if (HasMatchingRecords(StringTable.StringTable.GetString2(2155452)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2155474));
                    if (HasMatchingRecords(StringTable.StringTable.GetString2(2155586)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2155610));
                    ExecuteCommand(StringTable.StringTable.GetString2(2155724));
                    ExecuteCommand(StringTable.StringTable.GetString2(2155944));
                    ExecuteCommand(StringTable.StringTable.GetString2(2156164));
                    ExecuteCommand(StringTable.StringTable.GetString2(2156350));
                    // The record removal comes before statements 142 and 141, and 142 runs before
                    // 141.
                    RemoveExistingRecord(StringTable.StringTable.GetString2(2156516), StringTable.StringTable.GetString2(243922));
                    RunTableStatement(142);
                    RunTableStatement(141);
                    if (HasMatchingRecords(StringTable.StringTable.GetString2(2156550)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2156572));
                    ExecuteCommand(StringTable.StringTable.GetString2(2156684));
                }

                if (versionNumber < 1225)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2156918));
                    ExecuteCommand(StringTable.StringTable.GetString2(2157366));
                }

                if (versionNumber < 1223)
                {
                    // Five removals share the same second argument and differ only in the first.
                    // The same second id also appears among the columns ensured in the 1049 block.
                    RemoveExistingRecord(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(174516));
                    RemoveExistingRecord(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(174516));
                    RemoveExistingRecord(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(174516));
                    RemoveExistingRecord(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(174516));
                    RemoveExistingRecord(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(174516));
                    RunTableStatement(123);
                    RunTableStatement(122);
                }

                // Unconditional, like the opening statements. Statement 54 runs only when
                // EnsureColumn returns false.
                if (!EnsureColumn(StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(761550), StringTable.StringTable.GetString2(2058312)))
                    RunTableStatement(54);

                // The column check is attempted only when the table exists. The same string id
                // serves as the table name here and as the second argument of EnsureColumn.
                if (TableExists(StringTable.StringTable.GetString2(2157796)))
                {
                    if (!EnsureColumn(StringTable.StringTable.GetString2(13880), StringTable.StringTable.GetString2(2157796), StringTable.StringTable.GetString2(2058312)))
                        RunTableStatement(104);
                }

                if (versionNumber < 1222)
                {
                    // The command text is built from three parts: fixed text, the term
                    // ProgramLanguage returns for one key in DatabaseProperties.MainLanguage, and
                    // more fixed text. As a result, the executed command differs with the
                    // database's main language.
                    ExecuteCommand(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(2157812), ProgramLanguage.Term(StringTable.StringTable.GetString2(592436), DatabaseProperties.MainLanguage), StringTable.StringTable.GetString2(2157878), InstanceHolder26.Concat));
                }

                if (versionNumber < 1219)
                {
                    // Statement 100 runs in this block and again in the 1218 block, so a database
                    // below 1218 runs it twice.
                    RunTableStatement(109);
                    RunTableStatement(105);
                    RunTableStatement(106);
                    ExecuteCommand(StringTable.StringTable.GetString2(2157994));
                    ExecuteCommand(StringTable.StringTable.GetString2(2158110));
                    RunTableStatement(100);
                    RunTableStatement(113);
                    RunTableStatement(112);
                    RunTableStatement(114);
                    RunTableStatement(14);
                }

                if (versionNumber < 1218)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2158226));
                    RunTableStatement(103);
                    RunTableStatement(102);
                    RunTableStatement(100);
                }

                if (versionNumber < 1217)
                {
                    // The empty catch means the first of these four commands that fails skips the
                    // ones after it, while the upgrade itself carries on.
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2158300));
                        ExecuteCommand(StringTable.StringTable.GetString2(2158430));
                        ExecuteCommand(StringTable.StringTable.GetString2(2158558));
                        ExecuteCommand(StringTable.StringTable.GetString2(2158676));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The fallback runs only when this command throws: it removes the record
                        // and then ensures the column for the same pair of names. An exception
                        // inside the fallback is not caught here, so it reaches the main catch and
                        // ends the section.
                        ExecuteCommand(StringTable.StringTable.GetString2(2158792));
                    }
                    catch
                    {
                        RemoveExistingRecord(StringTable.StringTable.GetString2(13206), StringTable.StringTable.GetString2(249468));
                        EnsureColumn(StringTable.StringTable.GetString2(13206), StringTable.StringTable.GetString2(249468), StringTable.StringTable.GetString2(2108484));
                    }

                    try
                    {
                        // All four drops share one try. A failing drop skips the drops after it in
                        // this group but nothing outside it.
                        DropTable(StringTable.StringTable.GetString2(856244));
                        DropTable(StringTable.StringTable.GetString2(857746));
                        DropTable(StringTable.StringTable.GetString2(1224784));
                        DropTable(StringTable.StringTable.GetString2(1226300));
                    }
                    catch (System.Exception)
                    {
                    }

                    try
                    {
                        DropTable(StringTable.StringTable.GetString2(736848));
                        DropTable(StringTable.StringTable.GetString2(216182));
                        // The relation and the connection are each made only when their scalar
                        // query yields below 1. Both pass ErrorLevel.None.
                        if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2158908)) < 1) CreateRelation(15, 16, StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(145844), ErrorLevel.None);
                        if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2159034)) < 1) MadePhoneConection(7, 63, StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(13880), ErrorLevel.None, 2);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                if (versionNumber < 1216)
                {
                    try
                    {
                        // This inner try lets the two commands after it run even when this one
                        // fails. A failure in those two, however, skips the rest of the 1216 block
                        // through the outer empty catch.
                        try
                        {
                            ExecuteCommand(StringTable.StringTable.GetString2(2159164));
                        }
                        catch
                        {
                        }

                        ExecuteCommand(StringTable.StringTable.GetString2(2159334));
                        ExecuteCommand(StringTable.StringTable.GetString2(2159458));
                        if (TableExists(StringTable.StringTable.GetString2(647544)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2159606));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1215)
                {
                    // This command is unguarded; a failure goes to the main catch.
                    ExecuteCommand(StringTable.StringTable.GetString2(2159644));
                    // Runs only when ServerVersion is above 9, for example 10. At 9 or below, this
                    // command is skipped.
                    if (ServerVersion > 9)
                        ExecuteCommand(StringTable.StringTable.GetString2(2159760));

                    // Each of the two commands has its own try, so a failure in one does not stop
                    // the other.
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2159886));
                    }
                    catch
                    {
                    }

                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2160002));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1214)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2160220));
                    ExecuteCommand(StringTable.StringTable.GetString2(2160346));

                    // The insert happens only when the scalar query yields below 1. With a result
                    // of 1 or more, the block runs just its two commands.
                    if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2160470)) < 1)
                    {
                        int tableCode = 53;
                        string targetName = StringTable.StringTable.GetString2(159650);
                        string prefix = StringTable.StringTable.GetString2(1664812);
                        int languageId = ProgramLanguage.CurrentLanguageID;
                        // The value is formed by merging the prefix with the current language ID
                        // converted to text. The ID is copied into a local first because
                        // FileScanner.Convert takes it by ref.
                        Functions.InsertValues(tableCode, targetName, UploadLimiter.MergeText(prefix, FileScanner.Convert(ref languageId, FileScanner.ToStringCall), UploadLimiter.Concat), true);
                    }
                }

                if (versionNumber < 1210)
                {
                    if (TableExists(StringTable.StringTable.GetString2(2136224)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2160592));
                }

                if (versionNumber < 1209)
                {
                    // Runs the same TableExists check and command as the 1208 block, but only when
                    // Statics.IsNotGarlaTro is true. A database below 1208 reaches both blocks, so
                    // with the flag set the command can run twice.
                    if (Statics.IsNotGarlaTro)
                    {
                        if (TableExists(StringTable.StringTable.GetString2(88606)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2160630));
                    }
                }

                if (versionNumber < 1208)
                {
                    if (TableExists(StringTable.StringTable.GetString2(88606)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2160630));
                }

                if (versionNumber < 1206)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2160668));
                }

                if (versionNumber < 1205)
                {
                    // A failure of this first command is ignored. The EnsureColumn call and the
                    // three steps after it are unguarded.
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2160796));
                    }
                    catch
                    {
                    }

                    // Order: ensure the column, run a command, remove the record keyed by the same
                    // second id, then run another command.
                    EnsureColumn(StringTable.StringTable.GetString2(2160936), StringTable.StringTable.GetString2(78700), StringTable.StringTable.GetString2(2160972));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161108));
                    RemoveExistingRecord(StringTable.StringTable.GetString2(75256), StringTable.StringTable.GetString2(78700));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161214));
                }

                if (versionNumber < 1203)
                {
                    // A static call with no arguments, made for every database below 1203.
                    DatabaseVoids.ReSavePOSQryAllPOSQry();
                }

                if (versionNumber < 1202)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2161348));
                }

                if (versionNumber < 1201)
                {
                    // Three EnsureColumn calls target the same first argument, and each is
                    // followed by its own commands. The first two share a third argument; the last
                    // uses a different one.
                    EnsureColumn(StringTable.StringTable.GetString2(2161480), StringTable.StringTable.GetString2(651638), StringTable.StringTable.GetString2(2161494));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161518));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161594));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161682));
                    EnsureColumn(StringTable.StringTable.GetString2(2161480), StringTable.StringTable.GetString2(2161790), StringTable.StringTable.GetString2(2161494));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161806));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161892));
                    ExecuteCommand(StringTable.StringTable.GetString2(2161990));
                    EnsureColumn(StringTable.StringTable.GetString2(2161480), StringTable.StringTable.GetString2(49874), StringTable.StringTable.GetString2(2145838));
                    ExecuteCommand(StringTable.StringTable.GetString2(2162108));
                    ExecuteCommand(StringTable.StringTable.GetString2(2162178));
                    ExecuteCommand(StringTable.StringTable.GetString2(2162260));
                    ExecuteCommand(StringTable.StringTable.GetString2(2162362));
                }

                if (versionNumber < 1198)
                {
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2162492));
                        ExecuteCommand(StringTable.StringTable.GetString2(2162612));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1197)
                {
                    try
                    {
                        // Each command runs only when its table exists. The whole group shares one
                        // try, so a failure skips the remaining checks.
                        if (TableExists(StringTable.StringTable.GetString2(2148220)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2162734));
                        if (TableExists(StringTable.StringTable.GetString2(762452)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2162772));
                        if (TableExists(StringTable.StringTable.GetString2(525708)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2162810));
                        ExecuteCommand(StringTable.StringTable.GetString2(2162848));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1190)
                {
                    // These two table checks are unguarded, so a failure here reaches the main
                    // catch.
                    if (TableExists(StringTable.StringTable.GetString2(1402174))) ExecuteCommand(StringTable.StringTable.GetString2(2162922));
                    if (TableExists(StringTable.StringTable.GetString2(1402190))) ExecuteCommand(StringTable.StringTable.GetString2(2162960));
                }

                if (versionNumber < 1184)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2162998));
                }

                if (versionNumber < 1180)
                {
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2163126));
                        ExecuteCommand(StringTable.StringTable.GetString2(2163226));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1167)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2163468));
                    ExecuteCommand(StringTable.StringTable.GetString2(2163594));
                }

                if (versionNumber < 1156)
                {
                    // No database command here: the property is set to -1 for every database below
                    // 1156.
                    DatabaseProperties.DefaultStyle = -1;
                }

                if (versionNumber < 1149)
                {
                    // The two commands are wrapped separately so that each may fail on its own.
                    // The record removal after them is unguarded.
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2163710));
                    }
                    catch
                    {
                    }

                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2163826));
                    }
                    catch
                    {
                    }

                    RemoveExistingRecord(StringTable.StringTable.GetString2(1325680), StringTable.StringTable.GetString2(654206));
                }

                if (versionNumber < 1132)
                {
                    // This block holds the only path that returns false.
                    if (TableExists(StringTable.StringTable.GetString2(112412)))
                    {
                        // The user is asked only when the scalar query yields above 0. Otherwise
                        // the table is dropped without a prompt.
                        if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2163942)) > 0)
                        {
                            // If the user declines, the method returns false from inside the main
                            // try. The later sections, the progress loop and the closing steps do
                            // not run.
                            if (!Functions.BooleanMessege(StringTable.StringTable.GetString2(2164000))) return false;
                        }

                        DropTable(StringTable.StringTable.GetString2(112412));
                    }
                }

                if (versionNumber < 1114)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2164134));
                    ExecuteCommand(StringTable.StringTable.GetString2(2164274));
                }

                if (versionNumber < 1094)
                {
                    try
                    {
                        // The command runs only when its table exists; any failure is ignored.
                        if (TableExists(StringTable.StringTable.GetString2(253006)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2164414));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1086)
                {
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2164452));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1085)
                {
                    try
                    {
                        // The four table-guarded commands share one try, so a failure skips those
                        // after it.
                        if (TableExists(StringTable.StringTable.GetString2(217392)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2164548));
                        if (TableExists(StringTable.StringTable.GetString2(453878)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2164586));
                        if (TableExists(StringTable.StringTable.GetString2(472590)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2164624));
                        if (TableExists(StringTable.StringTable.GetString2(61224)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2164662));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1084)
                {
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2164700));
                        ExecuteCommand(StringTable.StringTable.GetString2(2164826));
                        // The first name dropped here is the same one checked with TableExists in
                        // the 1197 block.
                        DropTable(StringTable.StringTable.GetString2(2148220));
                        DropTable(StringTable.StringTable.GetString2(453482));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1083)
                {
                    try
                    {
                        // The second name here is also dropped in the 1217 block, which a database
                        // below 1083 reaches first.
                        DropTable(StringTable.StringTable.GetString2(526336));
                        DropTable(StringTable.StringTable.GetString2(216182));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1079)
                {
                    // The same command id runs again in the 1074 block. A database below 1074
                    // therefore executes it twice, and the second attempt's failure is caught.
                    ExecuteCommand(StringTable.StringTable.GetString2(2164952));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165068));
                }

                if (versionNumber < 1074)
                {
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2164952));
                        ExecuteCommand(StringTable.StringTable.GetString2(2165184));
                    }
                    catch
                    {
                    }

                    // These two commands and the diagnostic step are unguarded, unlike the pair
                    // above them.
                    ExecuteCommand(StringTable.StringTable.GetString2(2165310));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165350));
                    RunDiagnosticStep(3);
                }

                if (versionNumber < 1066)
                {
                    // Mirrors the 1065 block: one EnsureColumn call with the same third argument,
                    // followed by three commands.
                    EnsureColumn(StringTable.StringTable.GetString2(2165390), StringTable.StringTable.GetString2(659446), StringTable.StringTable.GetString2(2165416));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165456));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165538));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165614));
                }

                if (versionNumber < 1065)
                {
                    EnsureColumn(StringTable.StringTable.GetString2(2165722), StringTable.StringTable.GetString2(36930), StringTable.StringTable.GetString2(2165416));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165746));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165826));
                    ExecuteCommand(StringTable.StringTable.GetString2(2165902));
                }

                if (versionNumber < 1058)
                {
                    if (TableExists(StringTable.StringTable.GetString2(230354)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166008));
                }

                if (versionNumber < 1056)
                {
                    // The record removal is unguarded.
                    RemoveExistingRecord(StringTable.StringTable.GetString2(7472), StringTable.StringTable.GetString2(13676));
                }

                if (versionNumber < 1053)
                {
                    // Both drops are unguarded, so a failure reaches the main catch.
                    DropTable(StringTable.StringTable.GetString2(2166046));
                    DropTable(StringTable.StringTable.GetString2(233804));
                }

                // Reads the property directly instead of the local snapshot. The table named here
                // is dropped in the 1053 block, which every database below 1050 passes first;
                // TableExists decides whether the command still runs.
                if (DatabaseProperties.DatabaseVersionNumber < 1050)
                {
                    if (TableExists(StringTable.StringTable.GetString2(2166046)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166062));
                }

                if (versionNumber < 1049)
                {
                    try
                    {
                        // Nineteen EnsureColumn calls share the same first and third arguments in
                        // one try, so the first that throws skips the rest. Several of the
                        // second-argument ids reappear as TableExists names in the blocks below.
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(180058), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(182182), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(58686), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(174516), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(183194), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(243922), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(659446), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(49874), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(145828), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(36930), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(242010), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(13660), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(52124), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(2166100), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(182916), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(183060), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(790970), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(2166116), StringTable.StringTable.GetString2(869346));
                        EnsureColumn(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(2166132), StringTable.StringTable.GetString2(869346));
                    }
                    catch
                    {
                    }
                }

                if (versionNumber < 1041)
                {
                    // The table id checked here is also the last column id ensured in the 1049
                    // block.
                    if (TableExists(StringTable.StringTable.GetString2(2166132)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166148));
                }

                if (versionNumber < 1039)
                {
                    if (TableExists(StringTable.StringTable.GetString2(2166116)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166186));
                }

                if (versionNumber < 1037)
                {
                    // The first table id here is the second argument of the record removal in the
                    // 1056 block.
                    if (TableExists(StringTable.StringTable.GetString2(13676)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166224));
                    if (TableExists(StringTable.StringTable.GetString2(13660)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166262));
                }

                // Without braces, the inner if is the whole body, so only the table-guarded
                // command depends on the version.
                if (versionNumber < 1035)
                    if (TableExists(StringTable.StringTable.GetString2(1198352)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2166300));

                if (versionNumber < 1020)
                {
                    try
                    {
                        // Every table check in this block has its own try. A failure skips only
                        // its own command, and the remaining checks still run.
                        if (TableExists(StringTable.StringTable.GetString2(525460)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166338));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // This table name is also passed to DropTable in the 1083 block, which an
                        // older database reaches first.
                        if (TableExists(StringTable.StringTable.GetString2(526336)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166376));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(790970)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166414));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(183060)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166452));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(182916)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166490));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(760998)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166528));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(525900)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166566));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(2166100)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166604));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(525254)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166642));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(525068)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166680));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(2079202)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166718));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(788110)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166756));
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (TableExists(StringTable.StringTable.GetString2(52124)))
                            ExecuteCommand(StringTable.StringTable.GetString2(2166794));
                    }
                    catch
                    {
                    }
                }

                // A second 1235 block, which runs after all the older steps; the first ran near
                // the start.
                if (versionNumber < 1235)
                {
                    try
                    {
                        ExecuteCommand(StringTable.StringTable.GetString2(2166832));
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is stored without being rethrown, so the sections below still run.
                forEx = ex;
            }

            try
            {
                // Runs even when the main try failed, and reads the property directly instead of
                // the snapshot.
                if (DatabaseProperties.DatabaseVersionNumber < 1021)
                {
                    if (TableExists(StringTable.StringTable.GetString2(182182)))
                    {
                        try
                        {
                            // A failure in these three commands is stored in forEx, replacing any
                            // exception stored earlier. The command after them runs either way.
                            ExecuteCommand(StringTable.StringTable.GetString2(2166954));
                            ExecuteCommand(StringTable.StringTable.GetString2(2167080));
                            ExecuteCommand(StringTable.StringTable.GetString2(2167206));
                        }
                        catch (System.Exception ex)
                        {
                            forEx = ex;
                        }

                        // If this command fails, the outer empty catch swallows the error.
                        ExecuteCommand(StringTable.StringTable.GetString2(2167312));
                    }
                }
            }
            catch
            {
            }

            try
            {
                if (DatabaseProperties.DatabaseVersionNumber < 1023)
                {
                    // Runs only when the table exists; any failure is ignored.
                    if (TableExists(StringTable.StringTable.GetString2(2167350)))
                        ExecuteCommand(StringTable.StringTable.GetString2(2167366));
                }
            }
            catch
            {
            }

            // Counts from 0 to TablesCount minus 1 and passes each index to PercentUp. If
            // TablesCount is 0 or less, the body never runs.
            for (int counter = 0; counter < TablesCount; counter++)
            {
                PercentUp(counter);
                // On each pass, ControlInitializer.Apply is called with the updateDatabaseForm
                // field, then ProviderHolder.Invoke with 50. The loop issues no database commands.
                ControlInitializer.Apply(updateDatabaseForm, ControlInitializer.Instance);
                ProviderHolder.Invoke(50, ProviderHolder.Default);
            }

            // The negation means each command runs when NotHasProp returns false. The three pairs
            // share the first NotHasProp argument and the code and second argument of
            // ExecuteRelationCommand. These steps are unguarded.
            if (!NotHasProp(StringTable.StringTable.GetString2(2079202), StringTable.StringTable.GetString2(2167404)))
                ExecuteRelationCommand(43, StringTable.StringTable.GetString2(2056824), StringTable.StringTable.GetString2(2167454));
            if (!NotHasProp(StringTable.StringTable.GetString2(2079202), StringTable.StringTable.GetString2(2167514)))
                ExecuteRelationCommand(43, StringTable.StringTable.GetString2(2056824), StringTable.StringTable.GetString2(2167558));
            if (!NotHasProp(StringTable.StringTable.GetString2(2079202), StringTable.StringTable.GetString2(2167604)))
                ExecuteRelationCommand(43, StringTable.StringTable.GetString2(2056824), StringTable.StringTable.GetString2(2167646));

            // Uses the snapshot. If the version could not be read, it is 0 and this block runs.
            if (versionNumber < 1071)
            {
                // One try covers all five steps, so the first failure skips the rest, including
                // both relation commands.
                try
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(2167688));
                    ExecuteCommand(StringTable.StringTable.GetString2(2167834));
                    ExecuteCommand(StringTable.StringTable.GetString2(2167990));
                    ExecuteRelationCommand(53, StringTable.StringTable.GetString2(138074), StringTable.StringTable.GetString2(2168188));
                    ExecuteRelationCommand(53, StringTable.StringTable.GetString2(138074), StringTable.StringTable.GetString2(2168316));
                }
                catch
                {
                }
            }

            if (versionNumber < 1077)
            {
                // These five commands have no try around them, so an exception leaves the method
                // and reaches the caller.
                ExecuteCommand(StringTable.StringTable.GetString2(2168444));
                ExecuteCommand(StringTable.StringTable.GetString2(2168580));
                ExecuteCommand(StringTable.StringTable.GetString2(2168716));
                ExecuteCommand(StringTable.StringTable.GetString2(2168852));
                ExecuteCommand(StringTable.StringTable.GetString2(2168988));
            }

            if (versionNumber < 1083)
            {
                // Unguarded as well. The relation is created with ErrorLevel.Warning for databases
                // below 1083.
                CreateRelation(42, 39, StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(18150), ErrorLevel.Warning);
            }

            // Reached whenever no prompt was declined, including when the main try or the 1021
            // section caught and stored an exception.
            return true;
        }
    }
}
