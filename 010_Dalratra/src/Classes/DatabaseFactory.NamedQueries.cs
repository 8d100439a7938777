/*
 * Maps a name to a command text and runs it. Two parallel tables of string-table ids drive the
 * lookup: NamedQueryKeyIds holds the ids of the accepted names, and NamedQueryTextIds, at the same
 * position, holds either the id of a complete text or zero. On the first call with a non-null
 * name, the key ids are resolved into a name-to-position dictionary that is kept in
 * CodeLookup.NamedQueryIndex and reused by later calls. A zero text entry sends control to a
 * switch that builds the text from fragments plus the table name, SchemaName, GetDatabaseName() or
 * a type string chosen by ServerVersion. The resulting text goes to ExecuteCommand only when the
 * ProductCategories comparison at the end passes.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dalratra.Classes;
using Strings = StringTable.StringTable;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Ids passed to Strings.GetString2 to get the names that ExecuteNamedQuery accepts. A
        /// name's position here is the index used in NamedQueryTextIds and in the switch case
        /// labels, so inserting, removing or reordering an entry means shifting both of those to
        /// match. The two arrays have the same number of entries, which keeps
        /// NamedQueryTextIds[index] in range for every index the dictionary can return.
        /// </summary>
        private static readonly int[] NamedQueryKeyIds =
        {
            1664170, 1664448, 1664226, 1664202, 1664236, 1664366, 1664260, 1664286, 1664314, 1664338,
            150778, 34266, 448362, 1664376, 1664416, 1664470, 1664522, 1664552, 1664602, 1664584,
            1664628, 1664668, 1664694, 1664748, 1664718, 1664774, 3524694, 447308, 3524710, 447458,
            3524726, 3524742, 3524758, 3524774, 3524790, 3524806, 3524822, 3524838, 3524854, 3524870,
            447180, 447164, 3524886, 446988, 3524902, 3524918, 3524934, 3524950, 3524966, 1314186,
            3524982, 3524998, 3525014, 3525030, 3525046, 3525062, 3525078, 3525094, 449964, 450014,
            3525110, 3525126, 3525142, 3525158, 3525174, 3525190, 3525206, 3525222, 450030, 450046,
            450062, 450078, 450094, 450110, 450126, 450142, 3525238, 3525254, 3525270, 437958,
            437974, 1595800, 3525286, 3525302, 3525318, 3525334, 3525350, 344816, 3525366, 3525382,
            3525398, 3525414, 3525430, 3525446, 913086, 913070, 913054, 3525462, 3525478, 3525494,
            3525510, 3525526, 3525542, 2021464, 3525558, 3525574, 3525590, 3525606, 3525622, 3525638,
            3525654, 3525670, 3525686, 3525702, 3525718, 3525734, 3525750, 3525766, 3525782, 3525798,
            3525814, 3525830, 3525846, 3525862, 997444, 3525878, 3525894, 997380, 3525910, 3525926,
            3525942, 3525958, 3525974, 3525990, 3526006, 3526022, 3526038, 3526054, 3526070, 3526086,
            3526102, 3526118, 3526134, 3526150, 3526166, 3526182, 3526198, 3526214, 3526230, 3526246,
            3526262, 3526278, 3526294, 3526310, 3526326, 3526342, 3526358, 3526374, 846376, 3526390,
            3526406, 3526422, 3526438, 3526454, 3526470, 3526486, 3526502, 3526518, 3526534, 3526550,
            3526566, 3526582, 3526598, 3526614, 3526630, 3526646, 3526662, 3526678, 3526694, 846392,
            3526710, 3526726, 3526742, 3526758, 3526774, 3526790, 3526806, 3526822, 3526838, 3526854,
            3526870, 3526886, 3526902, 3526918, 3526934, 3526950, 3526966, 3526982, 3526998, 3527014,
            3527030, 3527046, 997460, 3527062, 3527078, 3527094, 3527110, 3527126, 3527142, 3527158,
            3527174, 3527190, 3527206, 3527222
        };

        // A zero entry means the query is composed in ExecuteNamedQuery (or left empty).
        private static readonly int[] NamedQueryTextIds =
        {
            3527238, 3531020, 3531368, 0, 0, 3532670, 3533016, 3533570, 3534038, 3534526,
            3535280, 3538884, 3539256, 3539650, 3540250, 3541788, 3542460, 3542980, 3543666, 3544178,
            3544744, 3545584, 3546104, 0, 0, 0, 0, 0, 3554862, 3555234,
            3556230, 3556502, 3559714, 3561032, 0, 3577628, 3578910, 3579768, 3581516, 3581878,
            0, 0, 0, 0, 3583724, 3585976, 3588260, 3590552, 3592820, 0,
            3595080, 3596356, 0, 3601660, 3602086, 3605330, 3606858, 3607180, 3607744, 3609450,
            0, 3611810, 3612230, 3612724, 3613218, 3613648, 3613926, 3616738, 0, 0,
            0, 0, 0, 0, 3620934, 0, 3632900, 0, 3638550, 0,
            0, 3640118, 3641824, 0, 3644306, 3645412, 3646352, 3649586, 3649996, 3652396,
            3656450, 3659616, 3663632, 3665484, 3666108, 3670396, 3672776, 3673628, 3673920, 3674288,
            3674692, 3678616, 3681596, 0, 3688332, 3688954, 3691818, 3692466, 3693468, 3693824,
            3694532, 3695380, 3755834, 3756546, 3756940, 3757312, 3758282, 3759996, 3760426, 3760744,
            3761584, 3762518, 3763282, 3765134, 3768852, 0, 3775646, 3777670, 3779160, 3782778,
            3784126, 3806480, 3864564, 3867220, 0, 0, 3874132, 3884610, 0, 0,
            3893654, 3894078, 3894528, 0, 3899428, 0, 3901170, 0, 3903986, 3904434,
            3914378, 3915814, 3916254, 3922904, 3937678, 3993514, 3998392, 4010274, 4012668, 4041376,
            4042172, 4043648, 4044156, 0, 4051784, 4052524, 4053002, 0, 4056916, 0,
            0, 4063330, 4063806, 4065504, 4065934, 4066900, 4067552, 4069584, 4069850, 4070648,
            4084368, 4086136, 4086620, 4087658, 4107130, 4111350, 4112324, 4117214, 4118704, 4121704,
            4123868, 4124692, 4125210, 4131214, 4131886, 4139576, 4140352, 4143650, 4144824, 4151902,
            4155584, 4161498, 4167736, 4168712, 0, 4175094, 4199350, 0, 4212230, 4227134,
            4227782, 4229300, 4233064, 4234926
        };

        /// <summary>
        /// Finds tableName among the resolved key names, takes or builds the matching text, and
        /// hands it to ExecuteCommand if the closing check passes. Nothing is returned, so callers
        /// see only the effects of the executed commands, including the extra ones that index 103
        /// reads back and runs first.
        /// </summary>
        private void ExecuteNamedQuery(string tableName)
        {
            // Chosen per call from ServerVersion: above 9 it is the string with id 12078,
            // otherwise the one with id 1355210. Cases 83, 167, 169, 170 and 207 insert it into
            // their text. The test is strict, so a server that reports exactly 9 gets the second
            // string.
            string DateTimeFieldType = (ServerVersion > 9) ? Strings.GetString2(12078) : Strings.GetString2(1355210);
            // Uses the same strict ServerVersion > 9 test as the line above. Above 9 both type
            // strings come from id 12078 and are equal; at 9 and below this one comes from id
            // 2055764 instead. Cases 23, 24, 25, 75, 163 and 204 use it.
            string DateFieldType = (ServerVersion > 9) ? Strings.GetString2(12078) : Strings.GetString2(2055764);
            string query = "";
            // Assigned and read only in case 103.
            TBReader rSQL;
            // Set only by cases 125, 135, 145 and 147, and each of them recomputes it before use.
            string fieldType;
            // A null name skips the dictionary build, so a call that passes null does not create
            // the cache.
            if (tableName != null)
            {
                // The cache is kept on CodeLookup rather than on this instance, so later calls
                // reuse it. It is assigned only after every key has been added, so this code does
                // not publish a half-filled dictionary.
                if (CodeLookup.NamedQueryIndex == null)
                {
                    // Capacity is set to the number of keys, so the dictionary does not need to
                    // grow while it is filled.
                    Dictionary<string, int> lookup = new Dictionary<string, int>(NamedQueryKeyIds.Length);
                    for (int k = 0; k < NamedQueryKeyIds.Length; k++)
                    {
                        // Maps each resolved name to its array position. Dictionary.Add throws
                        // ArgumentException if two ids resolve to the same name; the assignment
                        // below is then not reached, the cache stays null, and the next call tries
                        // the build again.
                        lookup.Add(Strings.GetString2(NamedQueryKeyIds[k]), k);
                    }
                    CodeLookup.NamedQueryIndex = lookup;
                }
                int index;
                // The dictionary uses the default string comparer, which is ordinal and
                // case-sensitive, so tableName must match a resolved name exactly. For example,
                // the name resolved from id 1664170 gives index 0, and NamedQueryTextIds[0], id
                // 3527238, supplies the text.
                if (CodeLookup.NamedQueryIndex.TryGetValue(tableName, out index))
                {
                    // Index 2 holds 3531368, so the name from id 1664226 reads its text directly.
                    // Index 3 holds 0, so the name from id 1664202 goes to case 3 below.
                    if (NamedQueryTextIds[index] != 0)
                    {
                        // Fixed texts take no runtime values; tableName, SchemaName, the database
                        // name and the version-dependent type strings are inserted only by the
                        // switch cases.
                        query = Strings.GetString2(NamedQueryTextIds[index]);
                    }
                    else
                    {
                        // Case labels are array positions, not values. Every label here sits on a
                        // zero entry in NamedQueryTextIds, so if a case's entry were made
                        // non-zero, that case would no longer be reached.
                        switch (index)
                        {
                            // Cases 3, 4 and 26 place the caller's tableName, as given, between
                            // the shared leading fragment 3531944 and a trailing fragment specific
                            // to the case.
                            case 3:
                                query = InstanceHolder26.Concatenate(Strings.GetString2(3531944), tableName, Strings.GetString2(3531994), InstanceHolder26.Concat);
                                break;
                            case 4:
                                query = InstanceHolder26.Concatenate(Strings.GetString2(3531944), tableName, Strings.GetString2(3532332), InstanceHolder26.Concat);
                                break;
                            // Cases 23, 24 and 25 insert DateFieldType twice and pick a further
                            // fragment with the same strict ServerVersion > 9 test. Cases 24 and
                            // 25 share their middle, older-server and closing fragments, and
                            // differ only in the opening piece and the newer-server fragment.
                            case 23:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3549612), DateFieldType, Strings.GetString2(3549712), DateFieldType, Strings.GetString2(3549762), (ServerVersion > 9) ? Strings.GetString2(3549822) : Strings.GetString2(3549796), Strings.GetString2(3551586) }, PrinterSetup.Concat);
                                break;
                            case 24:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3551600), DateFieldType, Strings.GetString2(3551702), DateFieldType, Strings.GetString2(3551744), (ServerVersion > 9) ? Strings.GetString2(3551800) : Strings.GetString2(3551778), Strings.GetString2(3552136) }, PrinterSetup.Concat);
                                break;
                            case 25:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3552150), DateFieldType, Strings.GetString2(3551702), DateFieldType, Strings.GetString2(3551744), (ServerVersion > 9) ? Strings.GetString2(3552260) : Strings.GetString2(3551778), Strings.GetString2(3552136) }, PrinterSetup.Concat);
                                break;
                            case 26:
                                query = InstanceHolder26.Concatenate(Strings.GetString2(3531944), tableName, Strings.GetString2(3552698), InstanceHolder26.Concat);
                                break;
                            case 27:
                                // Starts like case 26, with fragment 3531944 and the table name,
                                // but also inserts SchemaName before the closing fragment.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3531944), tableName, Strings.GetString2(3553680), SchemaName, Strings.GetString2(3553834) }, PrinterSetup.Concat);
                                break;
                            // Inserts SchemaName thirteen times between fragments. Case 52 shares
                            // most of these fragments but leaves out 3569344, so it inserts
                            // SchemaName twelve times.
                            case 34:
                                query = PrinterSetup.Join(new string[]
                                {
                                    Strings.GetString2(3568924), SchemaName, Strings.GetString2(3569304), SchemaName,
                                    Strings.GetString2(3569344), SchemaName, Strings.GetString2(3569396), SchemaName,
                                    Strings.GetString2(3569446), SchemaName, Strings.GetString2(3569612), SchemaName,
                                    Strings.GetString2(3569784), SchemaName, Strings.GetString2(3569954), SchemaName,
                                    Strings.GetString2(3570042), SchemaName, Strings.GetString2(3570146), SchemaName,
                                    Strings.GetString2(3570184), SchemaName, Strings.GetString2(3570416), SchemaName,
                                    Strings.GetString2(3570468), SchemaName, Strings.GetString2(3570530)
                                }, PrinterSetup.Concat);
                                break;
                            // Cases 40, 41 and 43 share the middle fragment 3582332, with
                            // SchemaName on both sides of it; case 42 uses its own middle
                            // fragment, 3583008.
                            case 40:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3582206), SchemaName, Strings.GetString2(3582332), SchemaName, Strings.GetString2(3582416) }, PrinterSetup.Concat);
                                break;
                            case 41:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3582614), SchemaName, Strings.GetString2(3582332), SchemaName, Strings.GetString2(3582740) }, PrinterSetup.Concat);
                                break;
                            case 42:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3582932), SchemaName, Strings.GetString2(3583008), SchemaName, Strings.GetString2(3583154) }, PrinterSetup.Concat);
                                break;
                            case 43:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3583404), SchemaName, Strings.GetString2(3582332), SchemaName, Strings.GetString2(3583530) }, PrinterSetup.Concat);
                                break;
                            // Same layout as case 34, with its own opening and closing fragments
                            // and without fragment 3569344.
                            case 52:
                                query = PrinterSetup.Join(new string[]
                                {
                                    Strings.GetString2(3597594), SchemaName, Strings.GetString2(3569304), SchemaName,
                                    Strings.GetString2(3569396), SchemaName, Strings.GetString2(3569446), SchemaName,
                                    Strings.GetString2(3569612), SchemaName, Strings.GetString2(3569784), SchemaName,
                                    Strings.GetString2(3569954), SchemaName, Strings.GetString2(3570042), SchemaName,
                                    Strings.GetString2(3570146), SchemaName, Strings.GetString2(3570184), SchemaName,
                                    Strings.GetString2(3570416), SchemaName, Strings.GetString2(3570468), SchemaName,
                                    Strings.GetString2(3598026)
                                }, PrinterSetup.Concat);
                                break;
                            case 60:
                                // SchemaName appears twice, around the middle fragment 3611160.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3610844), SchemaName, Strings.GetString2(3611160), SchemaName, Strings.GetString2(3611264) }, PrinterSetup.Concat);
                                break;
                            case 68:
                                // Cases 68 to 72, 79 and 80 share the middle fragment 3619116 and
                                // differ only in their opening and closing pieces; case 73 uses
                                // 3620684 in the middle instead.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3618990), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3619184) }, PrinterSetup.Concat);
                                break;
                            case 69:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3619358), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3619484) }, PrinterSetup.Concat);
                                break;
                            case 70:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3619658), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3619784) }, PrinterSetup.Concat);
                                break;
                            case 71:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3619960), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3620086) }, PrinterSetup.Concat);
                                break;
                            case 72:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3620258), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3620384) }, PrinterSetup.Concat);
                                break;
                            case 73:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3620558), SchemaName, Strings.GetString2(3620684), SchemaName, Strings.GetString2(3620752) }, PrinterSetup.Concat);
                                break;
                            case 75:
                                // The only case that inserts DateFieldType four times; a change to
                                // that type string affects all four places at once.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3629016), DateFieldType, Strings.GetString2(3629236), DateFieldType, Strings.GetString2(3629686), DateFieldType, Strings.GetString2(3631304), DateFieldType, Strings.GetString2(3631382) }, PrinterSetup.Concat);
                                break;
                            case 77:
                                // Calls GetDatabaseName() each time this case runs; no other case
                                // uses the database name.
                                query = InstanceHolder26.Concatenate(Strings.GetString2(3634776), GetDatabaseName(), Strings.GetString2(3638230), InstanceHolder26.Concat);
                                break;
                            case 79:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3639504), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3639630) }, PrinterSetup.Concat);
                                break;
                            case 80:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3639808), SchemaName, Strings.GetString2(3619116), SchemaName, Strings.GetString2(3639934) }, PrinterSetup.Concat);
                                break;
                            case 83:
                                // Inserts DateTimeFieldType once between two fixed fragments.
                                query = InstanceHolder26.Concatenate(Strings.GetString2(3642492), DateTimeFieldType, Strings.GetString2(3642968), InstanceHolder26.Concat);
                                break;
                            case 103:
                                // Runs the fixed query 3687424 and executes the first column of
                                // each returned row as its own command, in row order, before the
                                // fixed text 3687794 becomes the query. If the reader returns no
                                // rows, no extra commands run and the follow-up text is still set.
                                rSQL = GetDataReader(Strings.GetString2(3687424));
                                while (rSQL.Read())
                                {
                                    ExecuteCommand(rSQL.GetString(0));
                                }
                                query = Strings.GetString2(3687794);
                                break;
                            case 125:
                                // Unlike DateTimeFieldType, this test is ServerVersion >= 9. At
                                // version 9 it gives id 12078 while DateTimeFieldType gives
                                // 1355210. At 10 both give 12078, and at 8 both give 1355210.
                                fieldType = (ServerVersion >= 9) ? Strings.GetString2(12078) : Strings.GetString2(1355210);
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3770342), fieldType, Strings.GetString2(3770512), fieldType, Strings.GetString2(3771008) }, PrinterSetup.Concat);
                                break;
                            case 134:
                                // Cases 134, 139 and 143 choose between two fixed texts with
                                // ServerVersion < 9. That is the exact complement of the >= 9 test
                                // in cases 125, 135, 145 and 147, so all of those choices change
                                // at the same version.
                                query = (ServerVersion < 9) ? Strings.GetString2(3872742) : Strings.GetString2(3869182);
                                break;
                            case 135:
                                fieldType = (ServerVersion >= 9) ? Strings.GetString2(12078) : Strings.GetString2(1355210);
                                // Inserts fieldType three times. Fragment 3873830 is added only
                                // for servers below 9; otherwise an empty piece takes its place,
                                // so the array keeps its shape.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3873008), fieldType, Strings.GetString2(3873114), fieldType, Strings.GetString2(3873188), fieldType, Strings.GetString2(3873264), (ServerVersion < 9) ? Strings.GetString2(3873830) : "", Strings.GetString2(3873906) }, PrinterSetup.Concat);
                                break;
                            case 138:
                                // Inserts SchemaName once, between fragments 3885882 and 3886026.
                                query = InstanceHolder26.Concatenate(Strings.GetString2(3885882), SchemaName, Strings.GetString2(3886026), InstanceHolder26.Concat);
                                break;
                            case 139:
                                query = (ServerVersion < 9) ? Strings.GetString2(3893398) : Strings.GetString2(3887354);
                                break;
                            case 143:
                                query = (ServerVersion < 9) ? Strings.GetString2(3899208) : Strings.GetString2(3897102);
                                break;
                            case 145:
                                fieldType = (ServerVersion >= 9) ? Strings.GetString2(12078) : Strings.GetString2(1355210);
                                // Cases 145 and 147 share the middle fragment 3900080 and the same
                                // fieldType rule, and differ only in their opening and closing
                                // fragments.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3899956), fieldType, Strings.GetString2(3900080), fieldType, Strings.GetString2(3900156) }, PrinterSetup.Concat);
                                break;
                            case 147:
                                fieldType = (ServerVersion >= 9) ? Strings.GetString2(12078) : Strings.GetString2(1355210);
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(3902722), fieldType, Strings.GetString2(3900080), fieldType, Strings.GetString2(3902846) }, PrinterSetup.Concat);
                                break;
                            case 163:
                                // Inserts DateFieldType twice; below version 10 that is the id
                                // 2055764 string rather than the DateTimeFieldType one.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(4044660), DateFieldType, Strings.GetString2(4045002), DateFieldType, Strings.GetString2(4045036) }, PrinterSetup.Concat);
                                break;
                            case 167:
                                // Cases 167 and 169 insert DateTimeFieldType twice, and case 170
                                // inserts it three times.
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(4053492), DateTimeFieldType, Strings.GetString2(4053728), DateTimeFieldType, Strings.GetString2(4053780) }, PrinterSetup.Concat);
                                break;
                            case 169:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(4059138), DateTimeFieldType, Strings.GetString2(4059366), DateTimeFieldType, Strings.GetString2(4059810) }, PrinterSetup.Concat);
                                break;
                            case 170:
                                query = PrinterSetup.Join(new string[] { Strings.GetString2(4061130), DateTimeFieldType, Strings.GetString2(4061270), DateTimeFieldType, Strings.GetString2(4061434), DateTimeFieldType, Strings.GetString2(4061938) }, PrinterSetup.Concat);
                                break;
                            case 204:
                                // Cases 204 and 207 each insert one type string: DateFieldType
                                // here and DateTimeFieldType in case 207.
                                query = InstanceHolder26.Concatenate(Strings.GetString2(4172312), DateFieldType, Strings.GetString2(4172514), InstanceHolder26.Concat);
                                break;
                            case 207:
                                query = InstanceHolder26.Concatenate(Strings.GetString2(4200410), DateTimeFieldType, Strings.GetString2(4200616), InstanceHolder26.Concat);
                                break;
                            // Index 49 is the only position with a zero text entry and no case
                            // here.
                            default:
                                break;
                        }
                    }
                }
            }
            // The final query runs only when this comparison against ProductCategories.Length
            // returns a positive result; otherwise nothing runs. An unknown or null name, and a
            // zero entry with no matching case, leave the query at its initial empty value.
            if (ProductCategories.Compare(query, ProductCategories.Length) > 0)
            {
                // The looked-up or built text is executed only here; any commands from case 103
                // have already run by this point.
                ExecuteCommand(query);
            }
        }
    }
}
