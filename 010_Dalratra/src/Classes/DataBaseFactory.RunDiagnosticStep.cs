/*
 * Runs one numbered step of a database build or upgrade. Each step sends commands whose text is
 * joined from resource strings fetched by numeric id, a per-step prefix, translated text for the
 * primary and secondary language, and values read from the new-database or update form. Some steps
 * store values that later steps read: step 1 sets accountCondition (read by steps 9 and 51), step
 * 13 sets userCode (read by steps 48 and 53), and step 42 sets the three syntax flags (read by
 * steps 44, 45, 47 and 61). Those steps must run first on the same instance. Many steps check
 * ColumnExists first and skip the command when the column is already there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Properties;
using Res = StringTable.StringTable;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Dispatches on step and only acts on the case numbers listed below. Any other value, such
        /// as 5 or 7, still builds the prefix and then returns without running a command.
        /// Exceptions propagate to the caller unless the case has its own try block, as steps 15,
        /// 17, 19 and 67 do.
        /// </summary>
        private void RunDiagnosticStep(int step)
        {
            // The prefix joins resource 281030 with step formatted through resource 3008, so each
            // step's commands carry their own prefix. It is built before the switch, so the steps
            // that use it all share the same value.
            var prefix = UploadLimiter.MergeText(Res.GetString2(281030),
                NumberFormatter.Format(ref step, Res.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat);

            // Cases read newDatabaseForm in different ways. Some dereference it directly, which
            // means those steps need the form to be set. Others test it for null and fall back to
            // a default.
            switch (step)
            {
                case 0:
                    // The file name is taken from the form, with null turned into an empty string.
                    // Each single quote is doubled so the value fits inside a quoted literal. The
                    // text then sits between resources 3463238 and 2094 after the usual head and
                    // prefix.
                    ExecuteCommand(PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(209574), prefix, Res.GetString2(3463238),
                        (newDatabaseForm.TxFileName.Value ?? string.Empty).Replace("'", "''"), Res.GetString2(2094)
                    }, PrinterSetup.Concat));
                    break;

                case 1:
                {
                    // The part number is copied into a local because SessionToken.Format takes its
                    // argument by ref.
                    var partNumber = newDatabaseForm.NmbPart.Number;
                    // Five combo-box values and the part number are joined in a fixed order, with
                    // separators 3463540, 4972, 4984, 5010 and 4972 between them. Each combo value
                    // goes through ToUpperText twice, first with LabelText and then with Slot11.
                    // It then gets the same null-to-empty handling and quote doubling as the file
                    // name in step 0.
                    ExecuteCommand(PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(209574), prefix, Res.GetString2(3463348),
                        (TextProxy.ToUpperText(TextProxy.ToUpperText(newDatabaseForm.CmbCrName, TextProxy.LabelText), TextProxy.Slot11) ?? string.Empty).Replace("'", "''"),
                        Res.GetString2(3463540),
                        (TextProxy.ToUpperText(TextProxy.ToUpperText(newDatabaseForm.CmbShortcut, TextProxy.LabelText), TextProxy.Slot11) ?? string.Empty).Replace("'", "''"),
                        Res.GetString2(4972),
                        (TextProxy.ToUpperText(TextProxy.ToUpperText(newDatabaseForm.CmbPartName, TextProxy.LabelText), TextProxy.Slot11) ?? string.Empty).Replace("'", "''"),
                        Res.GetString2(4984),
                        SessionToken.Format(ref partNumber, SessionToken.ToStringCall),
                        Res.GetString2(5010),
                        (TextProxy.ToUpperText(TextProxy.ToUpperText(newDatabaseForm.CmbLatinName, TextProxy.LabelText), TextProxy.Slot11) ?? string.Empty).Replace("'", "''"),
                        Res.GetString2(4972),
                        (TextProxy.ToUpperText(TextProxy.ToUpperText(newDatabaseForm.CmbPartLatinName, TextProxy.LabelText), TextProxy.Slot11) ?? string.Empty).Replace("'", "''"),
                        Res.GetString2(2094)
                    }, PrinterSetup.Concat));
                    // The scalar result is kept in the accountCondition field. Steps 9 and 51
                    // paste it into their commands, so this step has to run before them in the
                    // same session.
                    accountCondition = ExecuteScalarText(InstanceHolder26.Concatenate(Res.GetString2(469764), prefix, Res.GetString2(3463556),
                        InstanceHolder26.Concat));
                    break;
                }

                case 2:
                {
                    // Each row holds a command head id, a language key id and a closing id. For
                    // the first row the command is 209574 + prefix + 3463582, then the
                    // primary-language text for key 3463842, then 4972, then the
                    // secondary-language text for the same key, then 1081594.
                    var rows = new[]
                    {
                        new[] { 3463582, 3463842, 1081594 },
                        new[] { 3463872, 3464170, 3464204 },
                        new[] { 3464294, 3464592, 3464610 }
                    };
                    // The three rows run in array order, one command per row, with no existence
                    // check. Running this step again sends the same three commands again.
                    foreach (var row in rows)
                        ExecuteCommand(PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(209574), prefix, Res.GetString2(row[0]),
                            ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(row[1])], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(row[1])], Res.GetString2(row[2])
                        }, PrinterSetup.Concat));
                    break;
                }

                case 3:
                    // Ten resource ids are each passed with the same resource 2056824 as the
                    // second argument. They run in the order listed.
                    foreach (var id in new[] { 3464700, 3464772, 3464848, 3464950, 3465068, 3465182, 2056864, 2057052, 2057240, 2057404 })
                        ExecuteRelationCommand(step, Res.GetString2(2056824), Res.GetString2(id));
                    break;

                case 4:
                    // All of this step's work is done by BuildAccountRows.
                    BuildAccountRows();
                    break;

                case 6:
                    // This step uses only the primary-language text for key 3465512. No
                    // secondary-language text is added.
                    ExecuteCommand(PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(209574), prefix, Res.GetString2(3465274),
                        ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3465512)], Res.GetString2(3465544)
                    }, PrinterSetup.Concat));
                    break;

                case 8:
                    // As in step 6, only the primary language is used, here for key 183302, and
                    // the command ends with 2094.
                    ExecuteCommand(PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(209574), prefix, Res.GetString2(3465708),
                        ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(183302)], Res.GetString2(2094)
                    }, PrinterSetup.Concat));
                    break;

                case 9:
                {
                    // The first column is added only when it is missing from the prefix table.
                    // This check does not depend on the account count tested just below.
                    if (!ColumnExists(prefix, Res.GetString2(3465884)))
                        ExecuteCommand(PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(209574), prefix, Res.GetString2(3465984),
                            ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(592436)], Res.GetString2(3466188)
                        }, PrinterSetup.Concat));

                    // The account type is the count from the account list, and stays 0 when there
                    // is no new-database form, so an update run takes the first-type path. A count
                    // of 0 selects the first table set and a count of 1 the second.
                    var accountType = 0;
                    if (newDatabaseForm != null) accountType = SlotHolder62.GetCount(newDatabaseForm.LvAccounts, SlotHolder62.Slot18);
                    // When the count is 2 or more, the step stops here. The first column may
                    // already have been added above, but none of the termed or plain columns are.
                    if (accountType != 0 && accountType != 1) break;

                    // firstType decides the header id and which table variant is used for each
                    // loop below. It also picks a few single ids inside the extra column command.
                    var firstType = accountType == 0;
                    var headerId = firstType ? 3466766 : 3473584;

                    // Each row holds the column name to check, the command head, the language key,
                    // the separator after the secondary-language text, and the term key. The two
                    // variants differ only at index 1 and index 3. The check name, language key
                    // and term key are the same in both.
                    var termedColumns = firstType
                        ? new[]
                        {
                            new[] { 3466240, 3466340, 3466654, 3466688, 3466844 },
                            new[] { 3466878, 3466978, 3467290, 3467324, 242968 }
                        }
                        : new[]
                        {
                            new[] { 3466240, 3473084, 3466654, 3473428, 3466844 },
                            new[] { 3466878, 3473660, 3467290, 3474002, 242968 }
                        };
                    // For each termed column missing from the prefix table, the command joins both
                    // language texts, accountCondition, the header chosen by firstType, and the
                    // translated term. An existing column is skipped, so running the step again
                    // adds nothing twice.
                    foreach (var column in termedColumns)
                    {
                        if (ColumnExists(prefix, Res.GetString2(column[0]))) continue;
                        ExecuteCommand(PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(209574), prefix, Res.GetString2(column[1]),
                            ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(column[2])], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(column[2])], Res.GetString2(column[3]),
                            accountCondition, Res.GetString2(headerId), Translator.Term(Res.GetString2(column[4])), Res.GetString2(2094)
                        }, PrinterSetup.Concat));
                    }

                    // This column carries two translated terms, 242968 and 3466844. The separator
                    // between them is 4972 for the first type and 3056 otherwise. Its head and
                    // language tail also switch on firstType.
                    if (!ColumnExists(prefix, Res.GetString2(3467400)))
                        ExecuteCommand(PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(209574), prefix, Res.GetString2(firstType ? 3467500 : 3474156),
                            ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3467834)], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(3467834)], Res.GetString2(firstType ? 3467868 : 3474520),
                            accountCondition, Res.GetString2(headerId), Translator.Term(Res.GetString2(242968)),
                            Res.GetString2(firstType ? 4972 : 3056), Translator.Term(Res.GetString2(3466844)), Res.GetString2(2094)
                        }, PrinterSetup.Concat));

                    // Each row holds the check name, the command head, the language key, the
                    // separator between the two language texts, the text placed before
                    // accountCondition, and the closing id. In the second variant the separator is
                    // always 4972, while the first variant mixes 3056 and 4972. The last three
                    // rows are the same in both variants except for that separator.
                    var plainColumns = firstType
                        ? new[]
                        {
                            new[] { 3467966, 3468066, 3468376, 3056, 3468406, 3468508 },
                            new[] { 3468582, 3468682, 3065462, 4972, 3469100, 3469242 },
                            new[] { 3469328, 3469428, 140670, 4972, 3469846, 3469990 },
                            new[] { 3470076, 3470176, 3470684, 4972, 3469100, 3470708 },
                            new[] { 3470802, 3470902, 3471194, 3056, 3467324, 3468508 },
                            new[] { 3471230, 3471330, 166150, 3056, 3466688, 3468508 },
                            new[] { 3471622, 3471722, 613848, 3056, 3472034, 3468508 },
                            new[] { 3472136, 3472236, 616112, 3056, 3472034, 3468508 },
                            new[] { 3472572, 3472672, 1376204, 4972, 3467868, 3473002 }
                        }
                        : new[]
                        {
                            new[] { 3467966, 3474720, 3468376, 4972, 3475060, 3468508 },
                            new[] { 3468582, 3475264, 3065462, 4972, 3475782, 3476002 },
                            new[] { 3469328, 3476244, 140670, 4972, 3475782, 3476762 },
                            new[] { 3470076, 3477004, 3470684, 4972, 3477582, 3477802 },
                            new[] { 3470802, 3477974, 3471194, 4972, 3478296, 3468508 },
                            new[] { 3471230, 3478450, 166150, 4972, 3478772, 3468508 },
                            new[] { 3471622, 3471722, 613848, 4972, 3472034, 3468508 },
                            new[] { 3472136, 3472236, 616112, 4972, 3472034, 3468508 },
                            new[] { 3472572, 3472672, 1376204, 4972, 3467868, 3473002 }
                        };
                    // Unlike the termed loop, these commands add no header or translated term.
                    // They end with accountCondition followed by the row's closing id.
                    foreach (var column in plainColumns)
                    {
                        if (ColumnExists(prefix, Res.GetString2(column[0]))) continue;
                        ExecuteCommand(PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(209574), prefix, Res.GetString2(column[1]),
                            ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(column[2])], Res.GetString2(column[3]),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(column[2])], Res.GetString2(column[4]),
                            accountCondition, Res.GetString2(column[5])
                        }, PrinterSetup.Concat));
                    }
                    break;
                }

                case 13:
                {
                    // The user name gets the same null-to-empty handling and quote doubling as the
                    // fields in steps 0 and 1.
                    var userName = (newDatabaseForm.TxUserName.Value ?? string.Empty).Replace("'", "''");
                    // The current time from ClockSource is reduced by GetDateValue, and the result
                    // is formatted into the insert command.
                    var today = Functions.GetDateValue(ClockSource.GetNow(ClockSource.Now));
                    ExecuteCommand(PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(209574), prefix, Res.GetString2(3478928), userName, Res.GetString2(523408),
                        SessionToken.Format(ref today, SessionToken.ToStringCall), Res.GetString2(8254)
                    }, PrinterSetup.Concat));

                    // The user table is read back right after the insert. Only row index 0 is
                    // used, for the user code and the creation date.
                    DataTable users = FillDataTable(Res.GetString2(3479012));
                    var firstRow = NavigationBar.GetRow(SlotHolder02.GetRows(users, SlotHolder02.RowsName), 0, NavigationBar.Item);
                    // userCode is stored in a field, and steps 48 and 53 build their commands from
                    // it. Step 13 has to come before them.
                    userCode = TextProxy.ToUpperText(RhoTwoStateHolder.GetRowValue(firstRow, Res.GetString2(85852), RhoTwoStateHolder.Item),
                        TextProxy.ToStringCall);
                    DateTime created = HttpClientPool.ToDate(RhoTwoStateHolder.GetRowValue(firstRow, Res.GetString2(52482), RhoTwoStateHolder.Item),
                        HttpClientPool.ToDateTime);
                    // The creation date is converted to a number with DateFormat2. That number is
                    // formatted and followed by userCode to make the second argument to GetPass.
                    var createdValue = StateHolder77.ToNumber(ref created, StateHolder77.DateFormat2);
                    // The form's password value and that combined text go to Functions.GetPass.
                    // The result is placed between resources 3479078 and 1378.
                    ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(3479078),
                        Functions.GetPass(newDatabaseForm.TxPass.Value,
                            UploadLimiter.MergeText(SessionToken.Format(ref createdValue, SessionToken.ToStringCall), userCode, UploadLimiter.Concat)),
                        Res.GetString2(1378), InstanceHolder26.Concat));
                    break;
                }

                case 15:
                    // Any failure in this step is caught and reported through ReportUpgradeError
                    // and is not rethrown. The caller therefore goes on to later steps.
                    try
                    {
                        // The update form takes precedence. Its command runs only when the scalar
                        // query returns more than 0. When the update form is present but the count
                        // is 0, the new-database branch is not tried.
                        if (updateDatabaseForm != null && ExecuteScalarNumber(Res.GetString2(3479146)) > 0d)
                        {
                            ExecuteRelationCommand(15, Res.GetString2(3479314), InstanceHolder26.Concatenate(Res.GetString2(3479410),
                                Translator.Term(Res.GetString2(3274)), Res.GetString2(3479574), InstanceHolder26.Concat));
                        }
                        else if (newDatabaseForm != null)
                        {
                            // For a new database, both relation commands need at least one account
                            // in the list. An empty list leaves this step with nothing to do.
                            if (SlotHolder62.GetCount(newDatabaseForm.LvAccounts, SlotHolder62.Slot18) > 0)
                            {
                                ExecuteRelationCommand(15, Res.GetString2(3479314), InstanceHolder26.Concatenate(Res.GetString2(3479598),
                                    Translator.Term(Res.GetString2(3063546)), Res.GetString2(3479762), InstanceHolder26.Concat));
                                ExecuteRelationCommand(15, Res.GetString2(3479314), InstanceHolder26.Concatenate(Res.GetString2(3479792),
                                    Translator.Term(Res.GetString2(3068324)), Res.GetString2(3479956), InstanceHolder26.Concat));
                            }
                        }
                    }
                    catch
                    {
                        ReportUpgradeError();
                    }
                    break;

                case 17:
                    // The outer catch takes failures from the column loop. The inner catch below
                    // discards failures from the first check.
                    try
                    {
                        try
                        {
                            // The command 3480188 runs only on an update and only when the scalar
                            // passes 50. Any exception from the query or the command is swallowed,
                            // so the column loop still runs.
                            if (updateDatabaseForm != null && ExecuteScalarNumber(Res.GetString2(3479986)) > 50d)
                                ExecuteCommand(Res.GetString2(3480188));
                        }
                        catch
                        {
                        }

                        // Eighteen pairs, each holding a column name and the command tail that
                        // adds it under the prefix. They are processed in order and skipped when
                        // the column exists.
                        var pairs = new[]
                        {
                            new[] { 3480250, 3480286 }, new[] { 3480422, 3480472 }, new[] { 3480634, 3480684 },
                            new[] { 3480846, 3480900 }, new[] { 3481070, 3481122 }, new[] { 3481288, 3481340 },
                            new[] { 3481508, 3481548 }, new[] { 3481700, 3481740 }, new[] { 3481892, 3481932 },
                            new[] { 3482086, 3482152 }, new[] { 3482346, 3482402 }, new[] { 3482552, 3482620 },
                            new[] { 3482818, 3482882 }, new[] { 3483050, 3483132 }, new[] { 3483310, 3483370 },
                            new[] { 3483552, 3483636 }, new[] { 3483854, 3483940 }, new[] { 3484160, 3484242 }
                        };
                        // If one pair fails, the pairs after it are not attempted. Control goes to
                        // the catch block instead.
                        foreach (var pair in pairs)
                        {
                            if (!ColumnExists(prefix, Res.GetString2(pair[0])))
                                ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(209574), prefix, Res.GetString2(pair[1]),
                                    InstanceHolder26.Concat));
                        }
                    }
                    catch (Exception)
                    {
                        // On failure a fixed command runs first. Then only the two columns named
                        // by 3482552 and 3482818, the check names of the twelfth and thirteenth
                        // pairs, are added again, using a different head, 3484542. The error is
                        // reported afterwards, not rethrown.
                        ExecuteCommand(Res.GetString2(3484432));
                        if (!ColumnExists(prefix, Res.GetString2(3482552)))
                            ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(3484542), prefix, Res.GetString2(3484630),
                                InstanceHolder26.Concat));
                        if (!ColumnExists(prefix, Res.GetString2(3482818)))
                            ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(3484542), prefix, Res.GetString2(3484862),
                                InstanceHolder26.Concat));
                        ReportUpgradeError();
                    }
                    break;

                case 18:
                    // Both commands run unconditionally, with no existence check, so running this
                    // step again resends them.
                    ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(209574), prefix, Res.GetString2(3485064), InstanceHolder26.Concat));
                    ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(209574), prefix, Res.GetString2(3485128), InstanceHolder26.Concat));
                    break;

                case 19:
                    // Any exception while adding these five columns is discarded without a report.
                    // Pairs after the failing one are not attempted.
                    try
                    {
                        var pairs = new[]
                        {
                            new[] { 3485196, 3485228 }, new[] { 3485288, 3485330 }, new[] { 3485400, 3485442 },
                            new[] { 3485512, 3485544 }, new[] { 3485606, 3485642 }
                        };
                        foreach (var pair in pairs)
                        {
                            if (!ColumnExists(prefix, Res.GetString2(pair[0])))
                                ExecuteCommand(InstanceHolder26.Concatenate(Res.GetString2(209574), prefix, Res.GetString2(pair[1]),
                                    InstanceHolder26.Concat));
                        }
                    }
                    catch
                    {
                    }
                    break;

                case 20:
                    // All of this step's work is done by SendStatusReport.
                    SendStatusReport();
                    break;

                case 21:
                    // The three commands share the same resource 3485706 as their second argument
                    // and run in this order.
                    ExecuteRelationCommand(21, Res.GetString2(3485706), Res.GetString2(3485732));
                    ExecuteRelationCommand(21, Res.GetString2(3485706), Res.GetString2(3485750));
                    ExecuteRelationCommand(21, Res.GetString2(3485706), Res.GetString2(3485772));
                    break;

                case 26:
                    // The command is joined from a head, both language texts for key 1160816, and
                    // the separator 4972.
                    ExecuteRelationCommand(26, Res.GetString2(3485792), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(3485878), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(1160816)], Res.GetString2(4972),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(1160816)], Res.GetString2(3485964)
                    }, PrinterSetup.Concat));
                    break;

                case 37:
                    // Two commands share the same relation resource. Each uses the head 4964, the
                    // separator 3056 and both language texts for one key, 174902 in the first and
                    // 174920 in the second.
                    ExecuteRelationCommand(37, Res.GetString2(3485974), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(4964), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(174902)], Res.GetString2(3056),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(174902)], Res.GetString2(3486050)
                    }, PrinterSetup.Concat));
                    ExecuteRelationCommand(37, Res.GetString2(3485974), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(4964), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(174920)], Res.GetString2(3056),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(174920)], Res.GetString2(3486064)
                    }, PrinterSetup.Concat));
                    break;

                case 40:
                    // Two fixed commands run in order with no checks.
                    ExecuteCommand(Res.GetString2(3486078));
                    ExecuteCommand(Res.GetString2(3486192));
                    break;

                case 41:
                    // Four fixed commands run in order with no checks. A failure in one stops the
                    // rest and propagates.
                    ExecuteCommand(Res.GetString2(3486302));
                    ExecuteCommand(Res.GetString2(3486462));
                    ExecuteCommand(Res.GetString2(3486578));
                    ExecuteCommand(Res.GetString2(3486690));
                    break;

                case 42:
                    // This step checks the fixed table named by 52124, not the prefix table. The
                    // first column is added only if it is missing, and no flag records that
                    // outcome.
                    if (!ColumnExists(Res.GetString2(52124), Res.GetString2(3486822)))
                        ExecuteRelationCommand(step, Res.GetString2(3486922), PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(3486990), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3487076)], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(3487076)], Res.GetString2(1378)
                        }, PrinterSetup.Concat));

                    // Each flag is true exactly when its column was missing here, and therefore
                    // just added. Steps 44, 45, 47 and 61 use the flags to choose their commands.
                    // The flags stay set until step 42 runs again.
                    useFirstSyntax = !ColumnExists(Res.GetString2(52124), Res.GetString2(3487108));
                    if (useFirstSyntax)
                        ExecuteRelationCommand(step, Res.GetString2(3486922), PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(3487208), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3487294)], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(3487294)], Res.GetString2(1378)
                        }, PrinterSetup.Concat));

                    // This flag is set the same way, for column 3487320. Only steps 44 and 45 read
                    // it.
                    useSecondSyntax = !ColumnExists(Res.GetString2(52124), Res.GetString2(3487320));
                    if (useSecondSyntax)
                        ExecuteRelationCommand(step, Res.GetString2(3486922), PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(3487420), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3487506)], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(3487506)], Res.GetString2(1378)
                        }, PrinterSetup.Concat));

                    // The third flag is set for column 3487528 and is read by steps 44, 45 and 47.
                    useThirdSyntax = !ColumnExists(Res.GetString2(52124), Res.GetString2(3487528));
                    if (useThirdSyntax)
                        ExecuteRelationCommand(step, Res.GetString2(3486922), PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(3487628), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3487714)], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(3487714)], Res.GetString2(1378)
                        }, PrinterSetup.Concat));
                    break;

                case 43:
                {
                    // There are 31 entries, each holding a column name in the table named by
                    // 2079202, the command used when the column is missing, and the command used
                    // when it exists. The entry starting 3492476 appears twice. On its second pass
                    // it goes to whichever branch the column's current state selects.
                    var columns = new[]
                    {
                        new[] { 3487732, 3487844, 3487916 }, new[] { 3488042, 3488090, 3488150 },
                        new[] { 3488270, 3488320, 3488384 }, new[] { 3488506, 3488564, 3488644 },
                        new[] { 3488774, 3488824, 3488882 }, new[] { 3489008, 3489066, 3489150 },
                        new[] { 3489284, 3489330, 3489388 }, new[] { 3489510, 3489560, 3489626 },
                        new[] { 3489750, 3489798, 3489856 }, new[] { 3489976, 3490034, 3490114 },
                        new[] { 2167404, 3490244, 3490308 }, new[] { 2167604, 3490430, 3490478 },
                        new[] { 2167514, 3490594, 3490646 }, new[] { 2079218, 3490764, 3490834 },
                        new[] { 3490960, 3491002, 3491052 }, new[] { 3491170, 3491222, 3491292 },
                        new[] { 3491418, 3491476, 3491558 }, new[] { 3491690, 3491754, 3491844 },
                        new[] { 3491982, 3492034, 3492104 }, new[] { 3492230, 3492282, 3492350 },
                        new[] { 3492476, 3492538, 3492612 }, new[] { 3492748, 3492798, 3492868 },
                        new[] { 3492994, 3493060, 3493158 }, new[] { 3493298, 3493364, 3493462 },
                        new[] { 3492476, 3492538, 3492612 }, new[] { 3493602, 3493672, 3493762 },
                        new[] { 3493908, 3493956, 3494016 }, new[] { 3494138, 3494188, 3494250 },
                        new[] { 3494376, 3494448, 3494532 }, new[] { 3494678, 3494732, 3494806 },
                        new[] { 3494934, 3495010, 3495130 }
                    };
                    foreach (var column in columns)
                    {
                        // A missing column goes through ExecuteRelationCommand with resource
                        // 3487786. An existing one gets the plain command instead, so every entry
                        // runs exactly one of the two commands.
                        if (!ColumnExists(Res.GetString2(2079202), Res.GetString2(column[0])))
                            ExecuteRelationCommand(step, Res.GetString2(3487786), Res.GetString2(column[1]));
                        else
                            ExecuteCommand(Res.GetString2(column[2]));
                    }
                    break;
                }

                case 44:
                {
                    // The reader is created by the first flagged block that runs and then shared
                    // by the later blocks. A later block does not query again but goes on reading
                    // the same reader.
                    TBReader reader = null;
                    if (useFirstSyntax)
                    {
                        reader = GetDataReader(Res.GetString2(3495280));
                        // Each row's value from column 6330 is placed between 3495506 and 3495590
                        // to make one relation command per row.
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3495364), InstanceHolder26.Concatenate(Res.GetString2(3495506),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3495590), InstanceHolder26.Concat));
                    }
                    if (useSecondSyntax)
                    {
                        // When the first flag is false, this block opens the reader itself. When
                        // the first block already ran, it reuses that reader.
                        if (reader == null) reader = GetDataReader(Res.GetString2(3495280));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3495364), InstanceHolder26.Concatenate(Res.GetString2(3495616),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3495700), InstanceHolder26.Concat));
                    }
                    // The third block uses head 3495726 with the same tail, 3495700, that the
                    // second block uses.
                    if (useThirdSyntax)
                    {
                        if (reader == null) reader = GetDataReader(Res.GetString2(3495280));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3495364), InstanceHolder26.Concatenate(Res.GetString2(3495726),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3495700), InstanceHolder26.Concat));
                    }
                    break;
                }

                case 45:
                {
                    // This step follows the same shared-reader pattern as step 44, but with query
                    // 785854, relation resource 3495810 and a different tail for each flag.
                    TBReader reader = null;
                    if (useFirstSyntax)
                    {
                        reader = GetDataReader(Res.GetString2(785854));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3495810), InstanceHolder26.Concatenate(Res.GetString2(3495506),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3496178), InstanceHolder26.Concat));
                    }
                    if (useSecondSyntax)
                    {
                        if (reader == null) reader = GetDataReader(Res.GetString2(785854));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3495810), InstanceHolder26.Concatenate(Res.GetString2(3495616),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3496224), InstanceHolder26.Concat));
                    }
                    if (useThirdSyntax)
                    {
                        if (reader == null) reader = GetDataReader(Res.GetString2(785854));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3495810), InstanceHolder26.Concatenate(Res.GetString2(3495726),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3496270), InstanceHolder26.Concat));
                    }
                    break;
                }

                case 46:
                {
                    // There are 44 pairs, each holding a scalar check query and the command it
                    // triggers. Some pairs repeat, such as 3499304 and 3496672. A repeated pair
                    // runs its command again only if its check still returns less than 1 at that
                    // point.
                    var checks = new[]
                    {
                        new[] { 3496316, 3496430 }, new[] { 3496482, 3496604 }, new[] { 3496672, 3496806 },
                        new[] { 3496900, 3497036 }, new[] { 3497134, 3497276 }, new[] { 3497386, 3497500 },
                        new[] { 3497552, 3497692 }, new[] { 3497798, 3497930 }, new[] { 3498020, 3498152 },
                        new[] { 3498240, 3498360 }, new[] { 3498424, 3498562 }, new[] { 3498660, 3498784 },
                        new[] { 3498856, 3498992 }, new[] { 3499070, 3499206 }, new[] { 3499304, 3499428 },
                        new[] { 3499500, 3499622 }, new[] { 3499690, 3499812 }, new[] { 3499882, 3500016 },
                        new[] { 3500110, 3500240 }, new[] { 3499304, 3499428 }, new[] { 3500328, 3500446 },
                        new[] { 3500506, 3500628 }, new[] { 3500696, 3500842 }, new[] { 3500942, 3501072 },
                        new[] { 3501158, 3501276 }, new[] { 3501336, 3501468 }, new[] { 3501556, 3501680 },
                        new[] { 3501752, 3501884 }, new[] { 3501972, 3502104 }, new[] { 3502194, 3502322 },
                        new[] { 3502404, 3502542 }, new[] { 3496672, 3496806 }, new[] { 3496900, 3497036 },
                        new[] { 3497134, 3497276 }, new[] { 3497386, 3497500 }, new[] { 3497552, 3497692 },
                        new[] { 3502640, 3502780 }, new[] { 3500942, 3501072 }, new[] { 3500328, 3500446 },
                        new[] { 3501158, 3501276 }, new[] { 3502888, 3503034 }, new[] { 3503138, 3503274 },
                        new[] { 3503372, 3503526 }, new[] { 3503660, 3503782 }
                    };
                    foreach (var check in checks)
                    {
                        // The command runs only when the check returns a value below 1, for
                        // example 0. Any value of 1 or more skips it.
                        if (ExecuteScalarNumber(Res.GetString2(check[0])) < 1d)
                            ExecuteRelationCommand(step, Res.GetString2(2056824), Res.GetString2(check[1]));
                    }
                    break;
                }

                case 47:
                {
                    // Unlike steps 44 and 45, this step has no block for the second flag. Both
                    // blocks use the same tail, 3504044.
                    TBReader reader = null;
                    if (useFirstSyntax)
                    {
                        reader = GetDataReader(Res.GetString2(3503846));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3503930), InstanceHolder26.Concatenate(Res.GetString2(3495506),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3504044), InstanceHolder26.Concat));
                    }
                    if (useThirdSyntax)
                    {
                        if (reader == null) reader = GetDataReader(Res.GetString2(3503846));
                        while (reader.Read())
                            ExecuteRelationCommand(step, Res.GetString2(3503930), InstanceHolder26.Concatenate(Res.GetString2(3495726),
                                reader.GetString(Res.GetString2(6330)), Res.GetString2(3504044), InstanceHolder26.Concat));
                    }
                    break;
                }

                case 48:
                {
                    // The date query is built from userCode, so step 13 must have set it. The date
                    // is turned into a number with DateFormat2, in the same way as the creation
                    // date in step 13.
                    DateTime groupDate = HttpClientPool.ToDate(ExecuteScalarValue(InstanceHolder26.Concatenate(Res.GetString2(52608), userCode,
                        Res.GetString2(1378), InstanceHolder26.Concat)), HttpClientPool.ToDateTime);
                    var groupValue = StateHolder77.ToNumber(ref groupDate, StateHolder77.DateFormat2);
                    // The command holds userCode, then the output of EnCoding.GroupCoding with
                    // resource 3504214, userCode and the formatted date value, then 1378.
                    ExecuteRelationCommand(step, Res.GetString2(3504066), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(3504130), userCode, Res.GetString2(3056),
                        EnCoding.GroupCoding(Res.GetString2(3504214), userCode, SessionToken.Format(ref groupValue, SessionToken.ToStringCall)),
                        Res.GetString2(1378)
                    }, PrinterSetup.Concat));
                    break;
                }

                case 51:
                    // Nothing runs without the new-database form or with an empty account list.
                    // The command wraps the accountCondition stored by step 1.
                    if (newDatabaseForm != null)
                    {
                        if (SlotHolder62.GetCount(newDatabaseForm.LvAccounts, SlotHolder62.Slot18) > 0)
                            ExecuteRelationCommand(step, Res.GetString2(3504290), InstanceHolder26.Concatenate(Res.GetString2(3504408),
                                accountCondition, Res.GetString2(3504446), InstanceHolder26.Concat));
                    }
                    break;

                case 53:
                {
                    // accountCount stays 0 when there is no new-database form. In that case the
                    // loop of five commands below is skipped along with the form block.
                    var accountCount = 0;
                    if (newDatabaseForm != null)
                    {
                        // This block mixes ExecuteRelationCommand and ExecuteOptionalCommand calls
                        // in a fixed order. Two of the commands are built from userCode, so step
                        // 13 must come first.
                        ExecuteRelationCommand(step, Res.GetString2(3505262), Res.GetString2(3505312));
                        accountCount = SlotHolder62.GetCount(newDatabaseForm.LvAccounts, SlotHolder62.Slot18);
                        ExecuteRelationCommand(step, Res.GetString2(3505362), InstanceHolder26.Concatenate(Res.GetString2(3505448), userCode,
                            Res.GetString2(3505476), InstanceHolder26.Concat));
                        ExecuteRelationCommand(step, Res.GetString2(3505362), InstanceHolder26.Concatenate(Res.GetString2(3505448), userCode,
                            Res.GetString2(3505570), InstanceHolder26.Concat));
                        ExecuteRelationCommand(step, Res.GetString2(1553042), Res.GetString2(3505656));
                        ExecuteOptionalCommand(step, Res.GetString2(359062), Res.GetString2(2027070));
                        ExecuteOptionalCommand(step, Res.GetString2(3505262), Res.GetString2(3505738));
                    }
                    if (accountCount > 0)
                    {
                        // These five commands run only when the account list had at least one
                        // entry at the moment it was counted above.
                        foreach (var id in new[] { 2168188, 2168316, 3505786, 3505910, 3506050 })
                            ExecuteRelationCommand(step, Res.GetString2(138074), Res.GetString2(id));
                    }
                    break;
                }

                case 59:
                    // Two relation commands share resource 3506180 and run with no checks.
                    ExecuteRelationCommand(step, Res.GetString2(3506180), Res.GetString2(3506206));
                    ExecuteRelationCommand(step, Res.GetString2(3506180), Res.GetString2(3506230));
                    break;

                case 61:
                    // The first two commands always run. The next three run only when step 42
                    // found the first column missing.
                    ExecuteRelationCommand(step, Res.GetString2(3506262), Res.GetString2(3506326));
                    ExecuteRelationCommand(step, Res.GetString2(3506262), Res.GetString2(3506454));
                    if (useFirstSyntax)
                    {
                        ExecuteRelationCommand(step, Res.GetString2(3506262), Res.GetString2(3506588));
                        ExecuteRelationCommand(step, Res.GetString2(3506262), Res.GetString2(3506694));
                        ExecuteRelationCommand(step, Res.GetString2(3506262), Res.GetString2(3506810));
                    }
                    break;

                case 62:
                    // Ten commands share relation resource 3506920 and run in the order listed.
                    foreach (var id in new[] { 3506972, 3507082, 3507190, 3507294, 3507402, 3507510, 3507624, 3507736, 3507834, 3507938 })
                        ExecuteRelationCommand(step, Res.GetString2(3506920), Res.GetString2(id));
                    break;

                case 67:
                    try
                    {
                        // Each row holds a column name to check under the prefix, a command head,
                        // a term key translated through Translator.Term, and a command tail.
                        var columns = new[]
                        {
                            new[] { 3508050, 3508236, 3508322, 3508348 },
                            new[] { 3508386, 3508486, 795448, 3508572 },
                            new[] { 3508614, 3508714, 485466, 3508800 },
                            new[] { 3508840, 3508940, 1567576, 3509026 },
                            new[] { 3509074, 3509174, 995006, 3509260 }
                        };
                        foreach (var column in columns)
                        {
                            if (!ColumnExists(prefix, Res.GetString2(column[0])))
                                ExecuteRelationCommand(67, Res.GetString2(3508150), InstanceHolder26.Concatenate(Res.GetString2(column[1]),
                                    Translator.Term(Res.GetString2(column[2])), Res.GetString2(column[3]), InstanceHolder26.Concat));
                        }
                    }
                    catch
                    {
                        // On any failure, a fixed command runs and then the error is reported. The
                        // exception is not rethrown, so the caller continues.
                        ExecuteCommand(Res.GetString2(2162772));
                        ReportUpgradeError();
                    }
                    break;

                case 72:
                    // All three checks look at the table named by 3509300. Each missing column
                    // gets its own relation command with resource 3509416.
                    if (!ColumnExists(Res.GetString2(3509300), Res.GetString2(3509316)))
                        ExecuteRelationCommand(step, Res.GetString2(3509416), Res.GetString2(3509448));
                    if (!ColumnExists(Res.GetString2(3509300), Res.GetString2(3509552)))
                        ExecuteRelationCommand(step, Res.GetString2(3509416), Res.GetString2(3509652));
                    if (!ColumnExists(Res.GetString2(3509300), Res.GetString2(3509766)))
                        ExecuteRelationCommand(step, Res.GetString2(3509416), Res.GetString2(3509866));
                    break;

                case 84:
                {
                    // The rows have the same shape as in step 67 but use relation resource
                    // 1091974. There is no try block here, so a failure propagates to the caller.
                    var columns = new[]
                    {
                        new[] { 3509970, 3510070, 3510156, 3510170 },
                        new[] { 3510192, 3510292, 796064, 3510378 },
                        new[] { 3510404, 3510504, 3366, 3510590 },
                        new[] { 3510622, 3510722, 87432, 3510808 }
                    };
                    foreach (var column in columns)
                    {
                        if (!ColumnExists(prefix, Res.GetString2(column[0])))
                            ExecuteRelationCommand(84, Res.GetString2(1091974), InstanceHolder26.Concatenate(Res.GetString2(column[1]),
                                Translator.Term(Res.GetString2(column[2])), Res.GetString2(column[3]), InstanceHolder26.Concat));
                    }
                    break;
                }

                case 85:
                    // This check uses 3510622, the same name as the last column of step 84. Its
                    // command runs only when that column is still missing.
                    if (!ColumnExists(prefix, Res.GetString2(3510622)))
                        ExecuteRelationCommand(step, Res.GetString2(3510848), Res.GetString2(3510908));
                    break;

                case 94:
                    // Only the primary-language text for key 3511156 is used. It is followed by
                    // 3511222 and by the output of PublisherHolder.Replace called with resources
                    // 3511730, 1378 and 8178.
                    ExecuteRelationCommand(94, Res.GetString2(1524480), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(3511102), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3511156)], Res.GetString2(3511222),
                        PublisherHolder.Replace(Res.GetString2(3511730), Res.GetString2(1378), Res.GetString2(8178), PublisherHolder.ReplaceCall),
                        Res.GetString2(1378)
                    }, PrinterSetup.Concat));
                    break;

                case 96:
                    // The command is joined from head 3511878, both language texts for key 3366
                    // with 4972 between them, and 3511964.
                    ExecuteRelationCommand(96, Res.GetString2(3511796), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(3511878), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(3366)], Res.GetString2(4972),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(3366)], Res.GetString2(3511964)
                    }, PrinterSetup.Concat));
                    break;

                case 119:
                    // The relation command runs only when the scalar query returns exactly 0.
                    if (ExecuteScalarNumber(Res.GetString2(3512038)) == 0d)
                    {
                        var firstLanguage = PrimaryLanguageIndex;
                        var secondLanguage = SecondaryLanguageIndex;
                        // When both language indexes are equal and the database is not closed, the
                        // text pair becomes MainLanguage and index 0. For example, with both
                        // indexes at 2, the command uses MainLanguage for the first text and index
                        // 0 for the second.
                        if (firstLanguage == secondLanguage && !DatabaseProperties.DatabaseClosed)
                        {
                            firstLanguage = DatabaseProperties.MainLanguage;
                            secondLanguage = 0;
                        }
                        ExecuteRelationCommand(119, Res.GetString2(3512130), PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(4964), ProgramLanguage.Items[firstLanguage][Res.GetString2(331846)], Res.GetString2(4972),
                            ProgramLanguage.Items[secondLanguage][Res.GetString2(331846)], Res.GetString2(93262)
                        }, PrinterSetup.Concat));
                    }
                    break;

                case 138:
                {
                    // Each row holds a command head and a language key. The four commands share
                    // relation resource 1438762 and all end with 1378.
                    var rows = new[]
                    {
                        new[] { 3512196, 979132 },
                        new[] { 3512208, 3070184 },
                        new[] { 3512220, 3073010 },
                        new[] { 3512232, 3070664 }
                    };
                    foreach (var row in rows)
                        ExecuteRelationCommand(138, Res.GetString2(1438762), PrinterSetup.Join(new string[]
                        {
                            Res.GetString2(row[0]), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(row[1])], Res.GetString2(4972),
                            ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(row[1])], Res.GetString2(1378)
                        }, PrinterSetup.Concat));
                    break;
                }

                case 156:
                    // This command goes through ExecuteOptionalCommand, not
                    // ExecuteRelationCommand. It ends with 93262, as in step 119.
                    ExecuteOptionalCommand(step, Res.GetString2(3512244), PrinterSetup.Join(new string[]
                    {
                        Res.GetString2(3512318), ProgramLanguage.Items[PrimaryLanguageIndex][Res.GetString2(745916)], Res.GetString2(4972),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Res.GetString2(745916)], Res.GetString2(93262)
                    }, PrinterSetup.Concat));
                    break;
            }
        }
    }
}
