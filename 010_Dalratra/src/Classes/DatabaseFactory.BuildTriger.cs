/*
 * Builds SQL text for a database trigger chosen by an integer code, then passes it to
 * ExecuteCommand. BuildTriger first works out a trigger name from the sign and size of the code
 * and hands that name to DeleteTrigger. It then picks a code-specific tail from the string table
 * and joins it with a shared leading fragment and the name. DeleteTrigger is called for every
 * code, but ExecuteCommand is called only for -1 and 1 through 70, and for 3 only when a record
 * check passes. All literal text comes from StringTable.GetString2 lookups.
 */
namespace Dalratra.Classes{
	public partial class DatabaseFactory{
		/// <summary>
		/// Tr is the trigger code and its sign matters: a non-negative code is named with one
		/// prefix and a negative code with another. Only -1 and 1 to 70 have a statement below.
		/// </summary>
		public void BuildTriger(int Tr)
		{   
			// The default name is a prefix from the table followed by Tr rendered with a format
			// string from the table. For Tr = 5 it is that prefix followed by 5 in that format.
			string T_T = StringTable.StringTable.GetString2(4237650) + Tr.ToString(StringTable.StringTable.GetString2(3008));
			
			// A negative code replaces the whole name with a second prefix and the absolute value.
			// So -1 and 1 render the same digits but still get different names. Example: Tr = -1
			// gives the second prefix plus (-1 × -1 = 1) in the same format.
			if (Tr < 0)
				T_T = StringTable.StringTable.GetString2(4237690) + (System.Convert.ToInt32(Tr) * -1).ToString(StringTable.StringTable.GetString2(3008));
			// The name goes to DeleteTrigger before any SQL is chosen. It is therefore passed for
			// every code, including 0, values below -1, values above 70, and code 3 when its check
			// fails. In those cases nothing is executed afterwards.
			DeleteTrigger(T_T);
			// An empty string marks "nothing to run" for the length test after the switch. Any
			// path that assigns nothing, including an unmatched code, leaves it empty.
			string SQLStr = "";
			// Every case builds the same shape: the shared leading fragment, then the name from
			// above, then a tail that belongs to that code alone. A new code needs its own case
			// and tail, since the name is already derived generically from Tr.
			switch (Tr)
			{
				// This is the only negative code with a statement, so T_T here carries the
				// negative-code prefix rather than the default one.
				case -1:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4237740);
					break;
				// From here the positive codes run in order from 1 to 70 with no gaps. Each uses
				// the default-prefix name built from its own number.
				case 1:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4237960);
					break;
				case 2:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4238790);
					break;
				case 3:
					// Code 3 is the only conditional case. The statement is built only when
					// HasMatchingRecords returns true for the query text fetched from the table.
					// Otherwise SQLStr stays empty and ExecuteCommand is skipped, although
					// DeleteTrigger was already called with the name.
					if (HasMatchingRecords(StringTable.StringTable.GetString2(2136224)))
					{
						SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4239716);
					}
					break;
				// From code 4 onward every case is unconditional again and always assigns SQLStr.
				case 4:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4239980);
					break;
				case 5:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4240334);
					break;
				case 6:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4240688);
					break;
				case 7:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4241042);
					break;
				case 8:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4241398);
					break;
				case 9:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4241752);
					break;
				case 10:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4242106);
					break;
				case 11:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4242462);
					break;
				case 12:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4242816);
					break;
				case 13:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4243170);
					break;
				case 14:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4243526);
					break;
				case 15:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4243880);
					break;
				case 16:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4244234);
					break;
				case 17:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4244590);
					break;
				case 18:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4244944);
					break;
				case 19:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4245298);
					break;
				case 20:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4245654);
					break;
				case 21:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4247338);
					break;
				case 22:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4247692);
					break;
				case 23:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4248048);
					break;
				case 24:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4248402);
					break;
				case 25:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4248756);
					break;
				case 26:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4249112);
					break;
				case 27:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4249466);
					break;
				case 28:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4249820);
					break;
				case 29:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4250178);
					break;
				case 30:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4250534);
					break;
				case 31:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4250890);
					break;
				case 32:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4251248);
					break;
				case 33:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4251604);
					break;
				case 34:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4251960);
					break;
				case 35:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4252314);
					break;
				case 36:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4252666);
					break;
				case 37:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4253018);
					break;
				case 38:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4253376);
					break;
				case 39:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4253732);
					break;
				case 40:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4254088);
					break;
				case 41:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4254446);
					break;
				case 42:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4254802);
					break;
				case 43:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4255158);
					break;
				case 44:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4255516);
					break;
				case 45:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4255872);
					break;
				case 46:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4256228);
					break;
				case 47:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4256586);
					break;
				case 48:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4256942);
					break;
				case 49:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4257298);
					break;
				case 50:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4257656);
					break;
				case 51:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4258012);
					break;
				case 52:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4258368);
					break;
				case 53:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4258726);
					break;
				case 54:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4259082);
					break;
				case 55:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4259438);
					break;
				case 56:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4259796);
					break;
				case 57:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4260152);
					break;
				case 58:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4260508);
					break;
				case 59:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4260866);
					break;
				case 60:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4261222);
					break;
				case 61:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4261578);
					break;
				case 62:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4261936);
					break;
				case 63:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4262292);
					break;
				case 64:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4262648);
					break;
				case 65:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4263006);
					break;
				case 66:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4263362);
					break;
				case 67:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4263718);
					break;
				case 68:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4264318);
					break;
				case 69:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4264676);
					break;
				// 70 is the highest code handled. There is no default branch, so any larger value
				// or 0 leaves SQLStr empty.
				case 70:
					SQLStr = StringTable.StringTable.GetString2(4237706) + T_T + StringTable.StringTable.GetString2(4265032);
					break;
			}
			// ExecuteCommand is called only when a case assigned text, so an unknown code or a
			// failed code-3 check never sends an empty command. The DeleteTrigger call above is
			// not undone in that case.
			if (SQLStr.Length > 0)
			ExecuteCommand(SQLStr);
		}
	}
}
