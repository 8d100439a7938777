/*
 * Builds and runs statements for numbered tables, and runs a rebuild pass over every table index.
 * RunTableStatement first runs a scalar query keyed on the table ID and, if it returns more than
 * zero, a follow-up command with the same key. It then assembles that ID's statement from
 * string-table fragments, sometimes joined with SchemaName or a type string chosen by
 * ServerVersion, and executes it only when it is non-empty. RebuildTables walks indexes 0 to
 * TablesCount - 1, handles index 13 right after index 3, and adds diagnostic steps unless the pass
 * is critical. Neither method calls the other here.
 */
namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Reads ServerVersion and SchemaName from the instance and sends up to two commands plus
        /// one scalar query, in a fixed order: the keyed check first, then the table's own
        /// statement.
        /// </summary>
        private void RunTableStatement(int TableID)
        {
            // Version 9 or higher picks fragment 12078, lower versions pick 1355210; the result is
            // spliced into cases 49 and 69.
            string OracleType = (ServerVersion >= 9) ? StringTable.StringTable.GetString2(12078) : StringTable.StringTable.GetString2(1355210);
            // On version 9 or higher this is the same fragment as OracleType, so the two differ
            // only on older servers; the result is used by cases 76, 77, 79, 86 and 96.
            string VarCharType = (ServerVersion >= 9) ? StringTable.StringTable.GetString2(12078) : StringTable.StringTable.GetString2(2055764);
            // The key is a fixed prefix plus the ID formatted with a string-table format, so every
            // ID gets its own key text and the same ID always gives the same key.
            string TableKey = StringTable.StringTable.GetString2(767128) + TableID.ToString(StringTable.StringTable.GetString2(3008));
            // The scalar result is compared as a double, so any positive count triggers the
            // follow-up command built from the same key; zero or a negative result skips it. This
            // step runs for every ID, including IDs the switch below does not list.
            if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2016924) + TableKey + StringTable.StringTable.GetString2(1378)) > 0d) ExecuteCommand(StringTable.StringTable.GetString2(2169598) + TableKey);
            // Starting empty means an ID with no case leaves Statement empty, and the guard at the
            // end then executes nothing.
            string Statement = "";
            // Listed IDs are 0 to 17 and 21 to 101; 18, 19, 20, negative values and anything above
            // 101 fall through without a statement.
            switch (TableID)
            {
                case 0: Statement = StringTable.StringTable.GetString2(2169632); break;
                case 1: Statement = StringTable.StringTable.GetString2(2182376); break;
                case 2: Statement = StringTable.StringTable.GetString2(2350216); break;
                case 3: Statement = StringTable.StringTable.GetString2(2353062); break;
                case 4: Statement = StringTable.StringTable.GetString2(2414168); break;
                case 5: Statement = StringTable.StringTable.GetString2(2428438); break;
                case 6: Statement = StringTable.StringTable.GetString2(2445060); break;
                case 7: Statement = StringTable.StringTable.GetString2(2454002); break;
                case 8:
                    // SchemaName is inserted twice between three fixed fragments, so the schema is
                    // named in two places within this one statement.
                    Statement = StringTable.StringTable.GetString2(2460720) + SchemaName + StringTable.StringTable.GetString2(2460872) + SchemaName + StringTable.StringTable.GetString2(2460920);
                    break;
                case 9:
                    Statement = StringTable.StringTable.GetString2(2485438) + SchemaName + StringTable.StringTable.GetString2(2485600) + SchemaName + StringTable.StringTable.GetString2(2485642);
                    break;
                case 10: Statement = StringTable.StringTable.GetString2(2494238); break;
                case 11: Statement = StringTable.StringTable.GetString2(2514826); break;
                case 12: Statement = StringTable.StringTable.GetString2(2540814); break;
                case 13:
                    // This case names the schema only once, between two fragments.
                    Statement = StringTable.StringTable.GetString2(2546520) + SchemaName + StringTable.StringTable.GetString2(2547900);
                    break;
                case 14:
                    Statement = StringTable.StringTable.GetString2(2552520) + SchemaName + StringTable.StringTable.GetString2(2553670) + SchemaName + StringTable.StringTable.GetString2(2553722);
                    break;
                case 15:
                    // Cases 15 and 16 share the middle fragment 2562386, and cases 14, 17 and 21
                    // share 2553670; editing a shared fragment changes every case that uses it.
                    Statement = StringTable.StringTable.GetString2(2560978) + SchemaName + StringTable.StringTable.GetString2(2562386) + SchemaName + StringTable.StringTable.GetString2(2562440);
                    break;
                case 16:
                    Statement = StringTable.StringTable.GetString2(2569786) + SchemaName + StringTable.StringTable.GetString2(2562386) + SchemaName + StringTable.StringTable.GetString2(2571194);
                    break;
                case 17:
                    Statement = StringTable.StringTable.GetString2(2578540) + SchemaName + StringTable.StringTable.GetString2(2553670) + SchemaName + StringTable.StringTable.GetString2(2579914);
                    break;
                case 21:
                    Statement = StringTable.StringTable.GetString2(2587148) + SchemaName + StringTable.StringTable.GetString2(2553670) + SchemaName + StringTable.StringTable.GetString2(2588290);
                    break;
                case 22: Statement = StringTable.StringTable.GetString2(2595528); break;
                case 23: Statement = StringTable.StringTable.GetString2(2597684); break;
                case 24: Statement = StringTable.StringTable.GetString2(2601926); break;
                case 25: Statement = StringTable.StringTable.GetString2(2619534); break;
                case 26: Statement = StringTable.StringTable.GetString2(2632882); break;
                case 27: Statement = StringTable.StringTable.GetString2(2633978); break;
                case 28: Statement = StringTable.StringTable.GetString2(2645978); break;
                case 29: Statement = StringTable.StringTable.GetString2(2647714); break;
                case 30: Statement = StringTable.StringTable.GetString2(2651196); break;
                case 31: Statement = StringTable.StringTable.GetString2(2653162); break;
                case 32: Statement = StringTable.StringTable.GetString2(2654660); break;
                case 33: Statement = StringTable.StringTable.GetString2(2656368); break;
                case 34: Statement = StringTable.StringTable.GetString2(2663922); break;
                case 35: Statement = StringTable.StringTable.GetString2(2680158); break;
                case 36: Statement = StringTable.StringTable.GetString2(2680788); break;
                case 37: Statement = StringTable.StringTable.GetString2(2683378); break;
                case 38: Statement = StringTable.StringTable.GetString2(2685850); break;
                case 39: Statement = StringTable.StringTable.GetString2(2699664); break;
                case 40: Statement = StringTable.StringTable.GetString2(2704062); break;
                case 41: Statement = StringTable.StringTable.GetString2(2706782); break;
                case 42: Statement = StringTable.StringTable.GetString2(2709394); break;
                case 43: Statement = StringTable.StringTable.GetString2(2710446); break;
                case 44: Statement = StringTable.StringTable.GetString2(2715580); break;
                case 45: Statement = StringTable.StringTable.GetString2(2716542); break;
                case 46: Statement = StringTable.StringTable.GetString2(2719264); break;
                case 47: Statement = StringTable.StringTable.GetString2(2722610); break;
                case 48: Statement = StringTable.StringTable.GetString2(2722940); break;
                case 49:
                    // Chooses between two statement families: the first needs the flag to be set
                    // and MonitoringLevel to equal exactly -2; any other combination takes the
                    // second family.
                    if (dPj1mOrmtes && DatabaseProperties.MonitoringLevel == -2)
                    {
                        // Servers below version 9 use a complete fixed string; version 9 or higher
                        // uses the shared prefix 2725604, OracleType and a branch-specific suffix.
                        // For example, version 10 with the flag set and level -2 gives prefix,
                        // fragment 12078, then 2725740.
                        if (ServerVersion < 9) Statement = StringTable.StringTable.GetString2(2723270);
                        else Statement = StringTable.StringTable.GetString2(2725604) + OracleType + StringTable.StringTable.GetString2(2725740);
                    }
                    else
                    {
                        // Same version split as above, but the version-9 suffix is 2730568 instead
                        // of 2725740.
                        if (ServerVersion < 9) Statement = StringTable.StringTable.GetString2(2727576);
                        else Statement = StringTable.StringTable.GetString2(2725604) + OracleType + StringTable.StringTable.GetString2(2730568);
                    }
                    break;
                case 50: Statement = StringTable.StringTable.GetString2(2733054); break;
                case 51:
                    string SubMonitor = "";
                    // Runs for i = 1 to 5, so five groups are appended in order, each built from
                    // six fragments.
                    for (int i = 1; i < 6; i++)
                    {
                        // Each group puts i into five of its fragments, the first two with format
                        // 10162 and the next three with format 45252, and then closes with
                        // fragment 2734376.
                        SubMonitor = SubMonitor + StringTable.StringTable.GetString2(2734000) + i.ToString(StringTable.StringTable.GetString2(10162));
                        SubMonitor = SubMonitor + StringTable.StringTable.GetString2(2734024) + i.ToString(StringTable.StringTable.GetString2(10162));
                        SubMonitor = SubMonitor + StringTable.StringTable.GetString2(2734170) + i.ToString(StringTable.StringTable.GetString2(45252));
                        SubMonitor = SubMonitor + StringTable.StringTable.GetString2(2734208) + i.ToString(StringTable.StringTable.GetString2(45252));
                        SubMonitor = SubMonitor + StringTable.StringTable.GetString2(2734316) + i.ToString(StringTable.StringTable.GetString2(45252));
                        SubMonitor = SubMonitor + StringTable.StringTable.GetString2(2734376);
                    }
                    // The five groups are wrapped between an opening and a closing fragment to
                    // form a single statement.
                    Statement = StringTable.StringTable.GetString2(2734398) + SubMonitor + StringTable.StringTable.GetString2(2737662);
                    break;
                case 52: Statement = StringTable.StringTable.GetString2(2740124); break;
                case 53: Statement = StringTable.StringTable.GetString2(2755968); break;
                case 54: Statement = StringTable.StringTable.GetString2(2774428); break;
                case 55: Statement = StringTable.StringTable.GetString2(2793052); break;
                case 56: Statement = StringTable.StringTable.GetString2(2794398); break;
                case 57: Statement = StringTable.StringTable.GetString2(2795984); break;
                case 58: Statement = StringTable.StringTable.GetString2(2797526); break;
                case 59: Statement = StringTable.StringTable.GetString2(2802834); break;
                case 60: Statement = StringTable.StringTable.GetString2(2810714); break;
                case 61: Statement = StringTable.StringTable.GetString2(2811728); break;
                case 62:
                    // NumericType uses the same two fragments as OracleType, so it always has the
                    // same value.
                    string NumericType = (ServerVersion >= 9) ? StringTable.StringTable.GetString2(12078) : StringTable.StringTable.GetString2(1355210);
                    if (ServerVersion < 9)
                    {
                        // Below version 9 the whole statement is one fixed string and NumericType
                        // is not used.
                        Statement = StringTable.StringTable.GetString2(2813208);
                    }
                    else
                    {
                        // Five fragments are each followed by NumericType and a closing fragment
                        // is added, so on version 9 or higher the type appears five times.
                        Statement = StringTable.StringTable.GetString2(2813494) + NumericType;
                        Statement = Statement + StringTable.StringTable.GetString2(2814130) + NumericType;
                        Statement = Statement + StringTable.StringTable.GetString2(2814192) + NumericType;
                        Statement = Statement + StringTable.StringTable.GetString2(2814404) + NumericType;
                        Statement = Statement + StringTable.StringTable.GetString2(2814464) + NumericType;
                        Statement = Statement + StringTable.StringTable.GetString2(2817754);
                    }
                    break;
                case 63: Statement = StringTable.StringTable.GetString2(2819506); break;
                case 64: Statement = StringTable.StringTable.GetString2(2823308); break;
                case 65: Statement = StringTable.StringTable.GetString2(2842314); break;
                case 66: Statement = StringTable.StringTable.GetString2(2843742); break;
                case 67: Statement = StringTable.StringTable.GetString2(2844688); break;
                case 68: Statement = StringTable.StringTable.GetString2(2848248); break;
                case 69:
                    // OracleType appears twice, so on older servers both places get fragment
                    // 1355210.
                    Statement = StringTable.StringTable.GetString2(2850378) + OracleType + StringTable.StringTable.GetString2(2850464) + OracleType + StringTable.StringTable.GetString2(2850496);
                    break;
                case 70:
                    // Here the version picks a complete statement instead of a type fragment.
                    if (ServerVersion >= 9) Statement = StringTable.StringTable.GetString2(2851508);
                    else Statement = StringTable.StringTable.GetString2(2858498);
                    break;
                case 71: Statement = StringTable.StringTable.GetString2(2865876); break;
                case 72: Statement = StringTable.StringTable.GetString2(2867134); break;
                case 73: Statement = StringTable.StringTable.GetString2(2872756); break;
                case 74: Statement = StringTable.StringTable.GetString2(2875380); break;
                case 75: Statement = StringTable.StringTable.GetString2(2875902); break;
                case 76:
                    // VarCharType is fragment 12078 on version 9 or higher and 2055764 below it.
                    Statement = StringTable.StringTable.GetString2(2878598) + VarCharType + StringTable.StringTable.GetString2(2881622);
                    break;
                case 77:
                    Statement = StringTable.StringTable.GetString2(2885580) + VarCharType + StringTable.StringTable.GetString2(2887048) + VarCharType + StringTable.StringTable.GetString2(2887800);
                    break;
                case 78: Statement = StringTable.StringTable.GetString2(2893836); break;
                case 79:
                    Statement = StringTable.StringTable.GetString2(2903052) + VarCharType + StringTable.StringTable.GetString2(2904366) + VarCharType + StringTable.StringTable.GetString2(2904978);
                    break;
                case 80: Statement = StringTable.StringTable.GetString2(2912092); break;
                case 81: Statement = StringTable.StringTable.GetString2(2912492); break;
                case 82: Statement = StringTable.StringTable.GetString2(2915422); break;
                case 83: Statement = StringTable.StringTable.GetString2(2919534); break;
                case 84: Statement = StringTable.StringTable.GetString2(2923316); break;
                case 85: Statement = StringTable.StringTable.GetString2(2924966); break;
                case 86:
                    // Three fragments are each followed by VarCharType, then a closing fragment
                    // completes the statement.
                    Statement = StringTable.StringTable.GetString2(2929266) + VarCharType;
                    Statement = Statement + StringTable.StringTable.GetString2(2929502) + VarCharType;
                    Statement = Statement + StringTable.StringTable.GetString2(2929570) + VarCharType;
                    Statement = Statement + StringTable.StringTable.GetString2(2929648);
                    break;
                case 87: Statement = StringTable.StringTable.GetString2(2931118); break;
                case 88: Statement = StringTable.StringTable.GetString2(2946114); break;
                case 89: Statement = StringTable.StringTable.GetString2(2946960); break;
                case 90: Statement = StringTable.StringTable.GetString2(2953528); break;
                case 91: Statement = StringTable.StringTable.GetString2(2980046); break;
                case 92: Statement = StringTable.StringTable.GetString2(2995730); break;
                case 93: Statement = StringTable.StringTable.GetString2(2997882); break;
                case 94: Statement = StringTable.StringTable.GetString2(3000742); break;
                case 95: Statement = StringTable.StringTable.GetString2(3003602); break;
                case 96:
                    Statement = StringTable.StringTable.GetString2(3006462) + VarCharType + StringTable.StringTable.GetString2(3006630);
                    break;
                case 97: Statement = StringTable.StringTable.GetString2(3011142); break;
                case 98: Statement = StringTable.StringTable.GetString2(3030388); break;
                case 99: Statement = StringTable.StringTable.GetString2(3033580); break;
                case 100: Statement = StringTable.StringTable.GetString2(3047048); break;
                case 101: Statement = StringTable.StringTable.GetString2(3048232); break;
            }
            // Skips execution for IDs without a case; the keyed command on the check line may
            // still have run for them.
            if (Statement.Length > 0) ExecuteCommand(Statement);
        }
        /// <summary>
        /// Critical limits the pass to ActivateRelation calls; when it is false, each index also
        /// gets RunDiagnosticStep right after its activation.
        /// </summary>
        private void RebuildTables(bool Critical)
        {
            // Covers indexes 0 to TablesCount - 1; with TablesCount at 3 or less, index 3 is never
            // reached and index 13 is never handled.
            for (int i = 0; i < TablesCount; i++)
            {
                // Index 13 is skipped here so it is not handled twice; the index-3 branch handles
                // it instead.
                if (i != 13)
                {
                    ActivateRelation(i);
                    // Index 13 always follows index 3: the order runs 0, 1, 2, 3, 13, 4, 5 and so
                    // on.
                    if (i == 3)
                    {
                        ActivateRelation(13);
                        // In non-critical mode, 13's diagnostic runs before 3's:
                        // ActivateRelation(3), ActivateRelation(13), RunDiagnosticStep(13), then
                        // RunDiagnosticStep(3).
                        if (!Critical) RunDiagnosticStep(13);
                    }
                    // Runs right after this index's activation, so each index is activated and
                    // checked before the loop moves on.
                    if (!Critical) RunDiagnosticStep(i);
                }
            }
            // Called once with 36 after the loop, in both critical and non-critical modes.
            CaJ1k1nOj2B(36);
        }

    }
}
