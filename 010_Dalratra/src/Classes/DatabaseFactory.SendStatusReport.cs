/*
 * Fills in missing records through a sequence of guarded steps, each using only strings fetched
 * from the string table by numeric id. Each step runs a scalar check, and only when the check
 * returns zero does it assemble and run a command. Building a step means collecting a column list
 * and a matching assignment list through AppendMatchedValues. Optional columns are added when
 * further scalar checks return a positive number. Language-specific items for the primary and
 * secondary language indexes and StatusValue are then spliced between fixed fragments, and the
 * parts are joined into one command.
 */
namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Every literal in SendStatusReport comes through this static helper, so a changed or
        /// missing table entry changes the text of each command that uses that id.
        /// </summary>
        private static string Text(int id)
        {
            return StringTable.StringTable.GetString2(id);
        }

        /// <summary>
        /// Runs up to eight independent steps in a fixed order; a step whose guard is nonzero is
        /// skipped without affecting the steps after it.
        /// </summary>
        private void SendStatusReport()
        {
            // Both accumulators are passed by ref to AppendMatchedValues and MergeText, and the
            // two lists are built in step so the nth column lines up with the nth assignment.
            string assignments = "";
            string columns = "";
            int number;
            string generated, value;
            string[] parts;

            // Guard for the first step: the command is built only when this scalar query yields
            // exactly 0.
            if (ExecuteScalarNumber(Text(3515498)) == 0d)
            {
                // The first argument picks the column text and the second the value text; the pair
                // is merged into columns and assignments together.
                AppendMatchedValues(Text(3515666), Text(24102), ref assignments, ref columns);
                AppendMatchedValues(Text(3515742), Text(24594), ref assignments, ref columns);
                AppendMatchedValues(Text(3515818), Text(69434), ref assignments, ref columns);
                AppendMatchedValues(Text(3515894), Text(70448), ref assignments, ref columns);
                AppendMatchedValues(Text(3515970), Text(24620), ref assignments, ref columns);
                // Text(3515894) appears a second time here, with a different value id than in the
                // call two lines above.
                AppendMatchedValues(Text(3515894), Text(69802), ref assignments, ref columns);
                AppendMatchedValues(Text(3516046), Text(69164), ref assignments, ref columns);
                AppendMatchedValues(Text(3516122), Text(24172), ref assignments, ref columns);
                // Optional column: added only when this separate check returns more than zero, and
                // it is appended after all pairs from AppendMatchedValues.
                if (ExecuteScalarNumber(Text(3516198)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516366), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3516396), UploadLimiter.Concat);
                }
                // Second optional column. Its column text (3516646) is shared with later steps,
                // but the assignment text differs per step: 3516690 here, 3517784 in the second
                // step, 3522800 in the last.
                if (ExecuteScalarNumber(Text(3516478)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516646), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3516690), UploadLimiter.Concat);
                }

                // Command layout: opening fragment, columns, then the same language key read for
                // the primary index, the secondary index and again for both, each separated by
                // Text(4972). Then StatusValue, Text(1378), the assignments and the closing
                // fragment Text(8254).
                parts = new string[]
                {
                    Text(3516772),
                    columns,
                    Text(3517152),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(979132)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(979132)],
                    Text(4972),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(979132)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(979132)],
                    Text(3517336),
                    StatusValue,
                    Text(1378),
                    assignments,
                    Text(8254)
                };
                // The joined parts are executed as one command; nothing here inspects its outcome.
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            // Second step, guarded by its own zero check, with its own fragments and language key
            // 3070184.
            if (ExecuteScalarNumber(Text(3517464)) == 0d)
            {
                // Both lists must be cleared because the first step may have filled them; without
                // this the columns would pile up across steps.
                assignments = "";
                columns = "";
                AppendMatchedValues(Text(3515666), Text(24102), ref assignments, ref columns);
                AppendMatchedValues(Text(3515742), Text(24594), ref assignments, ref columns);
                // Uses column ids 3517632 and 3517708 in place of the first step's 3515894 and
                // 3515970, and has no eighth pair.
                AppendMatchedValues(Text(3517632), Text(70448), ref assignments, ref columns);
                AppendMatchedValues(Text(3517708), Text(24620), ref assignments, ref columns);
                AppendMatchedValues(Text(3517632), Text(69802), ref assignments, ref columns);
                AppendMatchedValues(Text(3516046), Text(69164), ref assignments, ref columns);
                if (ExecuteScalarNumber(Text(3516198)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516366), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3516396), UploadLimiter.Concat);
                }
                if (ExecuteScalarNumber(Text(3516478)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516646), UploadLimiter.Concat);
                    // Only the assignment text of the second optional column changes here; its
                    // column text is the same as in the first step.
                    assignments = UploadLimiter.MergeText(assignments, Text(3517784), UploadLimiter.Concat);
                }

                parts = new string[]
                {
                    Text(3517866),
                    columns,
                    Text(3518264),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3070184)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3070184)],
                    Text(4972),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3070184)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3070184)],
                    Text(3518452),
                    StatusValue,
                    Text(1378),
                    assignments,
                    Text(8254)
                };
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            // Third step: same six-pair shape with column id 3518742, no second optional column,
            // and language key 3073010.
            if (ExecuteScalarNumber(Text(3518574)) == 0d)
            {
                assignments = "";
                columns = "";
                AppendMatchedValues(Text(3515666), Text(24102), ref assignments, ref columns);
                AppendMatchedValues(Text(3515742), Text(24594), ref assignments, ref columns);
                AppendMatchedValues(Text(3518742), Text(70448), ref assignments, ref columns);
                // This step reuses column 3515970 from the first step, while the second and fourth
                // steps use 3517708.
                AppendMatchedValues(Text(3515970), Text(24620), ref assignments, ref columns);
                AppendMatchedValues(Text(3518742), Text(69802), ref assignments, ref columns);
                AppendMatchedValues(Text(3516046), Text(69164), ref assignments, ref columns);
                if (ExecuteScalarNumber(Text(3516198)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516366), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3516396), UploadLimiter.Concat);
                }

                parts = new string[]
                {
                    Text(3518818),
                    columns,
                    Text(3519166),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3073010)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3073010)],
                    Text(4972),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3073010)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3073010)],
                    Text(3519272),
                    StatusValue,
                    Text(1378),
                    assignments,
                    Text(8254)
                };
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            // Fourth step, like the second but with column id 3519566 and language key 3070664.
            if (ExecuteScalarNumber(Text(3519398)) == 0d)
            {
                assignments = "";
                columns = "";
                AppendMatchedValues(Text(3515666), Text(24102), ref assignments, ref columns);
                AppendMatchedValues(Text(3515742), Text(24594), ref assignments, ref columns);
                AppendMatchedValues(Text(3519566), Text(70448), ref assignments, ref columns);
                AppendMatchedValues(Text(3517708), Text(24620), ref assignments, ref columns);
                AppendMatchedValues(Text(3519566), Text(69802), ref assignments, ref columns);
                AppendMatchedValues(Text(3516046), Text(69164), ref assignments, ref columns);
                if (ExecuteScalarNumber(Text(3516198)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516366), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3516396), UploadLimiter.Concat);
                }

                parts = new string[]
                {
                    Text(3519642),
                    columns,
                    Text(3519960),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3070664)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3070664)],
                    Text(4972),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3070664)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3070664)],
                    Text(3520066),
                    StatusValue,
                    Text(1378),
                    assignments,
                    Text(8254)
                };
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            if (ExecuteScalarNumber(Text(3520190)) == 0d)
            {
                assignments = "";
                columns = "";
                // Only one column pair is collected for this step, besides the first optional
                // column.
                AppendMatchedValues(Text(3520358), Text(70448), ref assignments, ref columns);
                if (ExecuteScalarNumber(Text(3516198)) > 0d)
                {
                    columns = UploadLimiter.MergeText(columns, Text(3516366), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3516396), UploadLimiter.Concat);
                }

                // The assignments here hold at most two entries: the single pair and the first
                // optional column.
                parts = new string[]
                {
                    Text(3520434),
                    columns,
                    Text(3520898),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(1308286)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(1308286)],
                    Text(4972),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(1308286)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(1308286)],
                    Text(3521008),
                    StatusValue,
                    Text(1378),
                    assignments,
                    Text(8254)
                };
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            // Sixth step builds no column or assignment lists; its command is only a fragment, the
            // key-3521698 item for the primary and secondary languages, and a closing fragment.
            if (ExecuteScalarNumber(Text(3521172)) == 0d)
            {
                parts = new string[]
                {
                    Text(3521340),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3521698)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3521698)],
                    Text(3521718)
                };
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            // Seventh step, the same five-part shape as the sixth, with key 3522342.
            if (ExecuteScalarNumber(Text(3521816)) == 0d)
            {
                parts = new string[]
                {
                    Text(3521984),
                    ProgramLanguage.Items[PrimaryLanguageIndex][Text(3522342)],
                    Text(4972),
                    ProgramLanguage.Items[SecondaryLanguageIndex][Text(3522342)],
                    Text(3522364)
                };
                ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
            }

            // Last step needs two conditions: its own check must be zero and the nested check must
            // be positive; otherwise both commands inside are skipped.
            if (ExecuteScalarNumber(Text(3522464)) == 0d)
            {
                if (ExecuteScalarNumber(Text(3522632)) > 0d)
                {
                    assignments = "";
                    columns = "";
                    AppendMatchedValues(Text(3515666), Text(24102), ref assignments, ref columns);
                    AppendMatchedValues(Text(3515742), Text(24594), ref assignments, ref columns);
                    if (ExecuteScalarNumber(Text(3516198)) > 0d)
                    {
                        columns = UploadLimiter.MergeText(columns, Text(3516366), UploadLimiter.Concat);
                        assignments = UploadLimiter.MergeText(assignments, Text(3516396), UploadLimiter.Concat);
                    }
                    // Unlike earlier steps, the second optional column is added unconditionally
                    // here, and with its own assignment text.
                    columns = UploadLimiter.MergeText(columns, Text(3516646), UploadLimiter.Concat);
                    assignments = UploadLimiter.MergeText(assignments, Text(3522800), UploadLimiter.Concat);

                    // This layout differs from earlier steps: Text(3056) replaces Text(4972)
                    // between the second primary and secondary items, Text(3523498) replaces
                    // Text(1378), and the closing fragment is Text(751662).
                    parts = new string[]
                    {
                        Text(3522882),
                        columns,
                        Text(3523218),
                        ProgramLanguage.Items[PrimaryLanguageIndex][Text(3523352)],
                        Text(4972),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Text(3523352)],
                        Text(4972),
                        ProgramLanguage.Items[PrimaryLanguageIndex][Text(3523352)],
                        Text(3056),
                        ProgramLanguage.Items[SecondaryLanguageIndex][Text(3523352)],
                        Text(3523374),
                        StatusValue,
                        Text(3523498),
                        assignments,
                        Text(751662)
                    };
                    ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));

                    // Passed by ref to FileScanner.Format below and formatted into the second
                    // command; it starts at 1 on every run.
                    number = 1;
                    // A new value is fetched for each run and inserted as text into the second
                    // command.
                    generated = ValueSource.Fetch(ValueSource.NewGuid).ToString();
                    value = ProgramLanguage.Items[SecondaryLanguageIndex][Text(3523352)];
                    // The primary-language part below always has the key-784188 item and
                    // Text(8186) before the main item. The secondary value gets the same prefix
                    // only when this comparison is positive; otherwise it is used alone.
                    if (ProductCategories.Compare(value, ProductCategories.Length) > 0)
                        value = InstanceHolder26.Concatenate(ProgramLanguage.Items[SecondaryLanguageIndex][Text(784188)], Text(8186), value, InstanceHolder26.Concat);

                    // Second command: the fetched value, the prefixed primary item and the
                    // possibly prefixed secondary value are separated by Text(4972), followed by
                    // Text(784204), the formatted number and Text(3523810).
                    parts = new string[]
                    {
                        Text(3523508),
                        generated,
                        Text(4972),
                        ProgramLanguage.Items[PrimaryLanguageIndex][Text(784188)],
                        Text(8186),
                        ProgramLanguage.Items[PrimaryLanguageIndex][Text(3523352)],
                        Text(4972),
                        value,
                        Text(784204),
                        FileScanner.Format(ref number, FileScanner.ToStringCall),
                        Text(3523810)
                    };
                    // Runs right after the first command of this step and under the same two
                    // guards, so neither runs without the other's conditions being met.
                    ExecuteCommand(PrinterSetup.Join(parts, PrinterSetup.Concat));
                }
            }
        }
    }
}
