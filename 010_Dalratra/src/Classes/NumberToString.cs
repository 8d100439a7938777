/*
 * Spells whole numbers and currency amounts out in words: Turkish, Arabic and French have their
 * own builders, and every other language ID falls to English. GetNumberStringForCurrency looks up
 * the main and fractional unit names of a currency in the Currency table. It then splits the
 * amount into an integer part and the digits after the '.' of the formatted value, and spells each
 * part through GetNumberString, which picks the builder by language. Each builder is recursive: it
 * matches fixed words for small and round values and splits larger values into a leading count and
 * a remainder by thousands, millions and milliards. The Arabic path also inflects the currency
 * name itself through GroupName and GetArNumberString_Points.
 */
using System;
using System.Linq;
using System.Text;
namespace Dalratra.Classes
{
	/// <summary>
	/// Stateless: every member is static and the class holds no fields, so calls can be made in any
	/// order.
	/// </summary>
	public static class NumberToString
	{
		/// <summary>
		/// Uses ProgramLanguage.CurrentLanguageID as the language, then defers to the five-argument
		/// overload.
		/// </summary>
		public static string GetNumberStringForCurrency(double Nmb, string CrID, string Frmt, bool ShowCrName)
		{
			return NumberToString.GetNumberStringForCurrency(Nmb, CrID, Frmt, ShowCrName, ProgramLanguage.CurrentLanguageID);
		}
		/// <summary>
		/// CrID picks the Currency row, Frmt is the numeric format string whose digits after '.'
		/// become the fractional count, and ShowCrName decides whether unit names are appended. A
		/// negative Lng means the current program language.
		/// </summary>
		public static string GetNumberStringForCurrency(double Nmb, string CrID, string Frmt, bool ShowCrName, int Lng)
		{
			string text = "";
			string text2 = "";
			if (Lng < 0)
			{
				Lng = ProgramLanguage.CurrentLanguageID;
			}
			// Localized names are read only when Lng differs from MainLangID. For the main
			// language, text and text2 stay empty, so the DelName2 and PartName2 columns below are
			// read instead. Those columns also serve as the fallback when the localized column
			// comes back blank by Functions.NoText.
			if (ProgramLanguage.MainLangID != Lng)
			{
				text = Functions.GetString("SELECT [DelName] FROM [Currency] WHERE [CurrencyID]=" + NumberToString.SqlText(CrID), DataAccessingType.EasyAccessing);
				text2 = Functions.GetString("SELECT [PartName] FROM [Currency] WHERE [CurrencyID]=" + NumberToString.SqlText(CrID), DataAccessingType.EasyAccessing);
			}
			if (Functions.NoText(text))
			{
				text = Functions.GetString("SELECT [DelName2] FROM [Currency] WHERE [CurrencyID]=" + NumberToString.SqlText(CrID), DataAccessingType.EasyAccessing);
			}
			if (Functions.NoText(text2))
			{
				text2 = Functions.GetString("SELECT [PartName2] FROM [Currency] WHERE [CurrencyID]=" + NumberToString.SqlText(CrID), DataAccessingType.EasyAccessing);
			}
			// Casting truncates toward zero, so 12.75 gives 12 and -12.75 gives -12; the sign is
			// removed afterwards.
			long num = (long)Nmb;
			long num2 = 0L;
			// The fractional count is the text after the first '.' in the formatted value, parsed
			// with EnCoding.Val. Example: 12.5 with Frmt "0.00" formats as "12.50", so num2 is 50,
			// not 5. A format with no decimals, or a culture whose separator is not '.', leaves
			// num2 at 0.
			if (Nmb.ToString(Frmt).IndexOf(".") > -1)
			{
				num2 = (long)EnCoding.Val(Nmb.ToString(Frmt).Substring(Nmb.ToString(Frmt).IndexOf(".") + 1, Nmb.ToString(Frmt).Length - Nmb.ToString(Frmt).IndexOf(".") - 1));
			}
			if (Nmb < 0.0)
			{
				Nmb *= -1.0;
			}
			// A negative amount is spelled by its magnitude; no sign word is produced.
			if (num < 0L)
			{
				num *= -1L;
			}
			string text3 = NumberToString.GetNumberString(num, text, ShowCrName, Lng);
			// The fractional part and its joining term from ProgramLanguage.Term are added only
			// when num2 is above zero, so 12.00 spells just the integer part.
			if (num2 > 0L)
			{
				string text4 = text3;
				text3 = string.Concat(new string[]
				{
					text4,
					" ",
					ProgramLanguage.Term("×ÈÑØ", Lng),
					" ",
					NumberToString.GetNumberString(num2, text2, ShowCrName, Lng)
				});
			}
			return text3;
		}
		/// <summary>
		/// Doubles each apostrophe for SQL text; null is returned unchanged.
		/// </summary>
		private static string SqlText(string value)
		{
			if (value == null)
			{
				return value;
			}
			return value.Replace("'", "''");
		}
		/// <summary>
		/// Uses the current program language.
		/// </summary>
		public static string GetNumberString(long Nmb, string CrNm, bool ShowCrName)
		{
			return NumberToString.GetNumberString(Nmb, CrNm, ShowCrName, ProgramLanguage.CurrentLanguageID);
		}
		/// <summary>
		/// CrNm is read through Length or IndexOf in every branch, so it must not be null.
		/// </summary>
		public static string GetNumberString(long Nmb, string CrNm, bool ShowCrName, int Lng)
		{
			if (Nmb < 0L)
			{
				Nmb *= -1L;
			}
			// Negating long.MinValue in unchecked arithmetic yields long.MinValue again, so this
			// test catches only that value. Adding its last digit through Functions.CInt before
			// negating again brings it into positive range.
			if (Nmb < 0L)
			{
				Nmb += (long)Functions.CInt(Nmb.ToString().Substring(Nmb.ToString().Length - 1));
				Nmb *= -1L;
			}
			if (Lng < 0)
			{
				Lng = ProgramLanguage.CurrentLanguageID;
			}
			// Languages other than TR, AR and FR, including unknown IDs, are spelled in English.
			switch (Lng)
			{
			case ProgramLanguage.Languages.TR:
				return NumberToString.GetTrNumberString(Nmb, CrNm, ShowCrName);
			case ProgramLanguage.Languages.AR:
				// Arabic gets the form flag true exactly when CrNm lacks the "äÇíÉ" substring. g
				// is set to true so the unit name can merge into the words for one and two, and
				// ShowCrName is passed as the append flag.
				return NumberToString.GetArNumberString(Nmb, CrNm, CrNm.IndexOf("äÇíÉ") < 0, true, ShowCrName);
			case ProgramLanguage.Languages.FR:
				return NumberToString.GetFrNumberString(Nmb, CrNm, ShowCrName);
			}
			return NumberToString.GetEnNumberString(Nmb, CrNm, ShowCrName);
		}
		/// <summary>
		/// Appends CrName after a space only when it is non-empty and ShowCrName is set.
		/// </summary>
		public static string GetFrNumberString(long Nmb, string CrName, bool ShowCrName)
		{
			string text = NumberToString.GetNString(Nmb);
			if (CrName.Length > 0 && ShowCrName)
			{
				text = text + " " + CrName;
			}
			return text;
		}
		/// <summary>
		/// Defaults d to true, the form used when the number ends the phrase.
		/// </summary>
		private static string GetNString(long c)
		{
			return NumberToString.GetNString(c, true);
		}
		/// <summary>
		/// d controls the trailing "s" on the round forms 80 and 200–900. Callers pass false
		/// when another word follows the form, as with a tens word before its units or a count
		/// before "mille".
		/// </summary>
		private static string GetNString(long c, bool d)
		{
			string text = "";
			string text2 = "";
			long num = 0L;
			// Exact values 0–16, the round tens, 100 and 1000 return fixed words; every other
			// value falls to one of the composite branches further down.
			if (c == 0L)
			{
				text = "zéro";
			}
			else
			{
				if (c == 1L)
				{
					text = "un";
				}
				else
				{
					if (c == 2L)
					{
						text = "deux";
					}
					else
					{
						if (c == 3L)
						{
							text = "trois";
						}
						else
						{
							if (c == 4L)
							{
								text = "quatre";
							}
							else
							{
								if (c == 5L)
								{
									text = "cinq";
								}
								else
								{
									if (c == 6L)
									{
										text = "six";
									}
									else
									{
										if (c == 7L)
										{
											text = "sept";
										}
										else
										{
											if (c == 8L)
											{
												text = "huit";
											}
											else
											{
												if (c == 9L)
												{
													text = "neuf";
												}
												else
												{
													if (c == 10L)
													{
														text = "dix";
													}
													else
													{
														if (c == 11L)
														{
															text = "onze";
														}
														else
														{
															if (c == 12L)
															{
																text = "douze";
															}
															else
															{
																if (c == 13L)
																{
																	text = "treize";
																}
																else
																{
																	if (c == 14L)
																	{
																		text = "quatorze";
																	}
																	else
																	{
																		if (c == 15L)
																		{
																			text = "quinze";
																		}
																		else
																		{
																			if (c == 16L)
																			{
																				text = "seize";
																			}
																			else
																			{
																				if (c == 20L)
																				{
																					text = "vingt";
																				}
																				else
																				{
																					if (c == 30L)
																					{
																						text = "trente";
																					}
																					else
																					{
																						if (c == 40L)
																						{
																							text = "quarante";
																						}
																						else
																						{
																							if (c == 50L)
																							{
																								text = "cinquante";
																							}
																							else
																							{
																								if (c == 60L)
																								{
																									text = "soixante";
																								}
																								else
																								{
																									if (c == 70L)
																									{
																										text = "soixante-dix";
																									}
																									else
																									{
																										if (c == 80L)
																										{
																											text = "quatre-vingt";
																											if (d)
																											{
																												text += "s";
																											}
																										}
																										else
																										{
																											if (c == 90L)
																											{
																												text = "quatre-vingt-dix";
																											}
																											else
																											{
																												// Composite values below 100 join a tens word with a
																												// units word. A unit of 1 below 80 takes " et ", and
																												// every other case takes a hyphen. For 71–79 and
																												// 91–99, ten is moved from the tens to the units, so
																												// the units word is 11–19: 71 gives soixante et
																												// onze, 95 gives quatre-vingt-quinze, 81 gives
																												// quatre-vingt-un, 17 gives dix-sept.
																												if (c < 100L)
																												{
																													long num2 = c % 10L;
																													if (num2 == 1L)
																													{
																														if (c < 80L)
																														{
																															text2 = " et ";
																														}
																														else
																														{
																															if (c < 90L)
																															{
																																text2 = "-";
																															}
																															else
																															{
																																text2 = "-";
																															}
																														}
																													}
																													else
																													{
																														text2 = "-";
																													}
																													if ((c >= 71L && c <= 79L) || (c >= 91L && c <= 99L))
																													{
																														num2 += 10L;
																													}
																													// The tens word is built with d false, so 80 loses
																													// its trailing s when a unit follows.
																													text = NumberToString.GetNString(c - num2, false) + text2 + NumberToString.GetNString(num2);
																												}
																												else
																												{
																													if (c == 100L)
																													{
																														text = "cent";
																													}
																													else
																													{
																														// Round hundreds from 200 to 900 are count plus "
																														// cent", with "s" only when d is true: 300 alone
																														// gives trois cents, while 300 before mille gives
																														// trois cent.
																														if (c == 200L || c == 300L || c == 400L || c == 500L || c == 600L || c == 700L || c == 800L || c == 900L)
																														{
																															text = NumberToString.GetNString(c / 100L) + " " + NumberToString.GetNString(100L);
																															if (d)
																															{
																																text += "s";
																															}
																														}
																														else
																														{
																															// Other values below 1000 spell the round hundred
																															// and then the last two digits. The hundred keeps
																															// the caller's d only when nothing follows it: 250
																															// gives deux cent cinquante, 101 gives cent un.
																															if (c < 1000L)
																															{
																																num = c % 100L;
																																text = NumberToString.GetNString(c - num, (num == 0L) ? d : false);
																																if (num > 0L)
																																{
																																	text = text + " " + NumberToString.GetNString(num);
																																}
																															}
																															else
																															{
																																if (c == 1000L)
																																{
																																	text = "mille";
																																}
																																else
																																{
																																	// For 1001–999999 the thousands count is spelled
																																	// with d false, and only from 2000 up, so 1500 gives
																																	// mille cinq cents and 80000 gives quatre-vingt
																																	// mille.
																																	if (c < 1000000L)
																																	{
																																		num = c % 1000L;
																																		if (c >= 2000L)
																																		{
																																			text = NumberToString.GetNString((c - num) / 1000L, false) + " " + NumberToString.GetNString(1000L);
																																		}
																																		else
																																		{
																																			text = NumberToString.GetNString(1000L);
																																		}
																																		if (num > 0L)
																																		{
																																			text = text + " " + NumberToString.GetNString(num);
																																		}
																																	}
																																	else
																																	{
																																		// Millions and milliards spell the count with the
																																		// default d. They add "s" to the scale word only
																																		// when the count is at least two and there is no
																																		// remainder: 2000000 gives deux millions, 2500000
																																		// gives deux million cinq cent mille.
																																		if (c < 1000000000L)
																																		{
																																			num = c % 1000000L;
																																			text = NumberToString.GetNString((c - num) / 1000000L) + " million";
																																			if (c >= 2000000L && num == 0L)
																																			{
																																				text += "s";
																																			}
																																			if (num > 0L)
																																			{
																																				text = text + " " + NumberToString.GetNString(num);
																																			}
																																		}
																																		else
																																		{
																																			// Every value from 1000000000 upward is split here,
																																			// so the milliard count can itself be any spelled
																																			// number.
																																			num = c % 1000000000L;
																																			text = NumberToString.GetNString((c - num) / 1000000000L) + " milliard";
																																			if (c >= 2000000000L && num == 0L)
																																			{
																																				text += "s";
																																			}
																																			if (num > 0L)
																																			{
																																				text = text + " " + NumberToString.GetNString(num);
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return text;
		}
		/// <summary>
		/// Same name rule as the French wrapper: CrName follows after one space when non-empty and
		/// ShowCrName is true.
		/// </summary>
		public static string GetTrNumberString(long Nmb, string CrName, bool ShowCrName)
		{
			string text = NumberToString.GetTrNumberString(Nmb);
			if (CrName.Length > 0 && ShowCrName)
			{
				text = text + " " + CrName;
			}
			return text;
		}
		/// <summary>
		/// Exact values 0–10, the round tens and the scale values 100, 1000, 1000000 and 1000000000
		/// come straight from the switch; every other value is composed from them by recursion.
		/// </summary>
		public static string GetTrNumberString(long Nmb)
		{
			string text = "";
			switch (Nmb)
			{
			case 0L:
			{
				string result = "sýfýr";
				return result;
			}
			case 1L:
			{
				string result = "bir";
				return result;
			}
			case 2L:
			{
				string result = "iki";
				return result;
			}
			case 3L:
			{
				string result = "üç";
				return result;
			}
			case 4L:
			{
				string result = "dört";
				return result;
			}
			case 5L:
			{
				string result = "beþ";
				return result;
			}
			case 6L:
			{
				string result = "altý";
				return result;
			}
			case 7L:
			{
				string result = "yedi";
				return result;
			}
			case 8L:
			{
				string result = "sekiz";
				return result;
			}
			case 9L:
			{
				string result = "dokuz";
				return result;
			}
			case 10L:
			{
				string result = "on";
				return result;
			}
			case 20L:
			{
				string result = "yirmi";
				return result;
			}
			case 30L:
			{
				string result = "otuz";
				return result;
			}
			case 40L:
			{
				string result = "kýrk";
				return result;
			}
			case 50L:
			{
				string result = "elli";
				return result;
			}
			case 60L:
			{
				string result = "altmýþ";
				return result;
			}
			case 70L:
			{
				string result = "yetmiþ";
				return result;
			}
			case 80L:
			{
				string result = "seksen";
				return result;
			}
			case 90L:
			{
				string result = "doksan";
				return result;
			}
			case 100L:
			{
				string result = "yüz";
				return result;
			}
			case 1000L:
			{
				string result = "bin";
				return result;
			}
			case 1000000L:
			{
				string result = "milyon";
				return result;
			}
			case 1000000000L:
			{
				string result = "milyar";
				return result;
			}
			}
			// Below 100 the tens word precedes the units word, so 25 becomes the word for 20, a
			// space and the word for 5; round tens never reach here because the switch caught
			// them.
			if (Nmb < 100L)
			{
				string result = NumberToString.GetTrNumberString(Nmb - Nmb % 10L) + " " + NumberToString.GetTrNumberString(Nmb % 10L);
				return result;
			}
			// From 100 to 199, and likewise 1000–1999, 1000000–1999999 and 1000000000–1999999999,
			// the scale word stands without a count before the remainder: 150 becomes the word for
			// 100 followed by the word for 50.
			if (Nmb < 200L)
			{
				string result = NumberToString.GetTrNumberString(100L) + " " + NumberToString.GetTrNumberString(Nmb - 100L);
				return result;
			}
			// 200–999 gives the count of hundreds, the hundred word, then the remainder only when
			// it is above zero; 305 gives the words for 3, 100 and 5.
			if (Nmb < 1000L)
			{
				text = NumberToString.GetTrNumberString((Nmb - Nmb % 100L) / 100L) + " " + NumberToString.GetTrNumberString(100L);
				if (Nmb % 100L > 0L)
				{
					text = text + " " + NumberToString.GetTrNumberString(Nmb % 100L);
				}
				string result = text;
				return result;
			}
			if (Nmb < 2000L)
			{
				string result = NumberToString.GetTrNumberString(1000L) + " " + NumberToString.GetTrNumberString(Nmb - 1000L);
				return result;
			}
			// The same count, scale and remainder pattern applies to thousands and millions, with
			// the count spelled recursively, so 250000 uses the spelled 250 as its count.
			if (Nmb < 1000000L)
			{
				text = NumberToString.GetTrNumberString((Nmb - Nmb % 1000L) / 1000L) + " " + NumberToString.GetTrNumberString(1000L);
				if (Nmb % 1000L > 0L)
				{
					text = text + " " + NumberToString.GetTrNumberString(Nmb % 1000L);
				}
				string result = text;
				return result;
			}
			if (Nmb < 2000000L)
			{
				string result = NumberToString.GetTrNumberString(1000000L) + " " + NumberToString.GetTrNumberString(Nmb - 1000000L);
				return result;
			}
			if (Nmb < 1000000000L)
			{
				text = NumberToString.GetTrNumberString((Nmb - Nmb % 1000000L) / 1000000L) + " " + NumberToString.GetTrNumberString(1000000L);
				if (Nmb % 1000000L > 0L)
				{
					text = text + " " + NumberToString.GetTrNumberString(Nmb % 1000000L);
				}
				string result = text;
				return result;
			}
			if (Nmb < 2000000000L)
			{
				string result = NumberToString.GetTrNumberString(1000000000L) + " " + NumberToString.GetTrNumberString(Nmb - 1000000000L);
				return result;
			}
			// From 2000000000 up, the decimal text is cut nine digits from the right. The leading
			// digits give the milliard count and the last nine digits give the remainder, each
			// spelled recursively.
			string text2 = Nmb.ToString();
			string result2 = NumberToString.GetTrNumberString((long)EnCoding.Val(text2.Substring(0, text2.Length - 9))) + " " + NumberToString.GetTrNumberString(1000000000L) + " " + NumberToString.GetTrNumberString((long)EnCoding.Val(text2.Substring(text2.Length - 9)));
			return result2;
		}
		/// <summary>
		/// Rebuilds a space-separated name with single spaces between non-empty words. In each word
		/// containing "äÇíÉ" the last character is replaced by "ð"; other words pass through
		/// unchanged.
		/// </summary>
		private static string GetArNumberString_Points(string c)
		{
			string[] array = c.Split(new char[]
			{
				' '
			});
			string text = "";
			string empty = string.Empty;
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text2 = array2[i];
				empty = text2.Trim();
				if (empty.Length > 0)
				{
					if (empty.IndexOf("äÇíÉ") >= 0)
					{
						text += empty.Substring(0, empty.Length - 1) + "ð";
					}
					else
					{
						text += empty;
					}
					text += " ";
				}
			}
			return text.Trim();
		}
		/// <summary>
		/// Spells a bare number with IsMale picking between the paired forms; no unit name is
		/// involved, so g is false.
		/// </summary>
		public static string GetArNumberString(long Nmb, bool IsMale)
		{
			return NumberToString.GetArNumberString(Nmb, "", IsMale, false);
		}
		/// <summary>
		/// Wraps the four-argument builder and then attaches the unit name e when i is set; g is
		/// forced off for an empty e since there is no name to merge. For 0 the bare name follows,
		/// and for 1 and 2 nothing is added here because any name arrives through g inside the
		/// number words. For 3–10, and for larger values whose last two digits are 3–10, the
		/// GroupName form follows; other values take the bare name.
		/// </summary>
		private static string GetArNumberString(long c, string e, bool f, bool g, bool i)
		{
			if (e.Length == 0)
			{
				g = false;
			}
			string text = NumberToString.GetArNumberString(c, e, f, g);
			if (e.Length > 0 && i)
			{
				if (c == 0L)
				{
					text = text.Trim() + " " + e.Trim();
				}
				else
				{
					if (c >= 3L)
					{
						if (c < 11L)
						{
							text = text + " " + NumberToString.GroupName(e);
						}
						else
						{
							// Example: 1005 ends in "05", value 5, so GroupName is used; 1011 ends
							// in "11" and 1002 in "02", so both take the bare name.
							if ((double)EnCoding.Val(c.ToString().Substring(c.ToString().Length - 2, 2)) < 11.0 && (double)EnCoding.Val(c.ToString().Substring(c.ToString().Length - 2, 2)) > 2.0)
							{
								text = text + " " + NumberToString.GroupName(e);
							}
							else
							{
								text = text.Trim() + " " + e.Trim();
							}
						}
					}
				}
			}
			return text;
		}
		/// <summary>
		/// Derives a grouped form of a unit name from its first word. When the first word is one of
		/// the listed literals or contains "äÇíÉ", it is kept or given a "ten" suffix, and each
		/// later non-empty word is suffixed by the rules below. When the first word matches none of
		/// these, CrName is returned untouched.
		/// </summary>
		private static string GroupName(string CrName)
		{
			string text = "";
			string[] array = CrName.Trim().Split(new char[]
			{
				' '
			});
			// Split returns at least one element even for empty text, so array[0] always exists.
			string text2 = array[0];
			switch (text2)
			{
			case "bir":
				text = "bir";
				break;
			case "on":
				text = "on";
				break;
			case "yüz":
				text = "yüz";
				break;
			case "iki":
			case "dört":
			case "beþ":
			case "altý":
			case "yedi":
			case "sekiz":
			case "dokuz":
				text = text2 + "ten";
				break;
			default:
				if (text2.IndexOf("äÇíÉ") >= 0)
				{
					text = text2.Substring(0, text2.Length - 1) + "ten";
				}
				break;
			}
			if (text.Length > 0)
			{
				// Each later word is tested in this order, and the first match wins. A word
				// containing "äÇíÉ" is kept. One containing "æä" loses its last character and
				// gains "ÇÊ". One containing "ãÇÆÉ" gains "äÇíÉ", and any other gains "ÇÊ".
				for (int i = 1; i < array.Length; i++)
				{
					if (array[i].Trim().Length > 0)
					{
						if (array[i].Trim().IndexOf("äÇíÉ") >= 0)
						{
							text = text + " " + array[i];
						}
						else
						{
							if (array[i].Trim().IndexOf("æä") >= 0)
							{
								text = text + " " + array[i].Substring(0, array[i].Length - 1) + "ÇÊ";
							}
							else
							{
								if (array[i].Trim().IndexOf("ãÇÆÉ") >= 0)
								{
									text = text + " " + array[i] + "äÇíÉ";
								}
								else
								{
									text = text + " " + array[i] + "ÇÊ";
								}
							}
						}
					}
				}
			}
			else
			{
				return CrName;
			}
			return text;
		}
		/// <summary>
		/// Recursive builder. f chooses between the two forms each small value has, and g, for 1
		/// and 2 only, merges the unit name e into the result. For 1 that is e followed by a fixed
		/// ending; for 2 it is e rebuilt by GetArNumberString_Points plus an ending. Recursive
		/// calls go through the two-argument overload, so inner parts never carry e.
		/// </summary>
		private static string GetArNumberString(long c, string e, bool f, bool g)
		{
			if (c == 0L)
			{
				return "ÕÝÑ";
			}
			if (c == 1L)
			{
				if (g)
				{
					if (f)
					{
						return e + "æÇÍÏ";
					}
					return e + "æÇÍÏÉ";
				}
				else
				{
					if (f)
					{
						return "æÇÍÏ";
					}
					return "æÇÍÏÉ";
				}
			}
			else
			{
				if (c == 2L)
				{
					if (g)
					{
						if (f)
						{
							return NumberToString.GetArNumberString_Points(e) + "ÇäÜ";
						}
						return NumberToString.GetArNumberString_Points(e) + "íä";
					}
					else
					{
						if (f)
						{
							return "ÊÜÇä";
						}
						return "ÊíäÜ";
					}
				}
				else
				{
					if (c == 3L)
					{
						if (f)
						{
							return "ËáÇËÉ";
						}
						return "ËáÇË";
					}
					else
					{
						if (c == 4L)
						{
							if (f)
							{
								return "ÃÑÈÚÉ";
							}
							return "ÃÑÈÚ";
						}
						else
						{
							if (c == 5L)
							{
								if (f)
								{
									return "ÎãÓÉ";
								}
								return "ÎãÓ";
							}
							else
							{
								if (c == 6L)
								{
									if (f)
									{
										return "ÓÊÉ";
									}
									return "ÓÊ";
								}
								else
								{
									if (c == 7L)
									{
										if (f)
										{
											return "ÓÈÚÉ";
										}
										return "ÓÈÚ";
									}
									else
									{
										if (c == 8L)
										{
											if (f)
											{
												return "ËãÇäíÉ";
											}
											return "ËãÇäí";
										}
										else
										{
											if (c == 9L)
											{
												if (f)
												{
													return "ÊÓÚÉ";
												}
												return "ÊÓÚ";
											}
											else
											{
												if (c == 10L)
												{
													if (f)
													{
														return "ÚÔÑÉ";
													}
													return "ÚÔÑ";
												}
												else
												{
													if (c == 11L)
													{
														if (f)
														{
															return "ÃÍÏ ÚÔÑ";
														}
														return "ÅÍÏì ÚÔÑÉ";
													}
													else
													{
														if (c == 12L)
														{
															if (f)
															{
																return "ÇËäÇ ÚÔÑ";
															}
															return "ÅËäÊí ÚÔÑÉ";
														}
														else
														{
															// For 13–19 the units word takes f and the ten word
															// takes the opposite flag, so 15 pairs the 5 form
															// for f with the 10 form for !f.
															if (c < 20L)
															{
																return NumberToString.GetArNumberString(c - 10L, f) + " " + NumberToString.GetArNumberString(10L, !f);
															}
															if (c == 20L)
															{
																return "ÚÔÑæä";
															}
															if (c == 30L)
															{
																return "ËáÇËæä";
															}
															if (c == 40L)
															{
																return "ÃÑÈÚæä";
															}
															if (c == 50L)
															{
																return "ÎãÓæä";
															}
															if (c == 60L)
															{
																return "ÓÊæä";
															}
															if (c == 70L)
															{
																return "ÓÈÚæä";
															}
															if (c == 80L)
															{
																return "ËãÇäæä";
															}
															if (c == 90L)
															{
																return "ÊÓÚæä";
															}
															if (c == 100L)
															{
																return "ãÇÆÉ";
															}
															// For non-round 21–99 the second decimal digit is
															// the units. A unit of 1 uses a fixed word, the
															// joiner and the tens word with true. Other units
															// give the units word, " æ", then the tens word,
															// both with f; for example, 34 becomes the 4 form, "
															// æ" and the 30 word.
															if (c < 100L)
															{
																int num = (int)EnCoding.Val(c.ToString().Substring(1, 1));
																int num2 = num;
																if (num2 == 1)
																{
																	if (f)
																	{
																		return "æÇÍÏ æ" + NumberToString.GetArNumberString(c - (long)num, true);
																	}
																	return "æÇÍÏÉ æ" + NumberToString.GetArNumberString(c - (long)num, true);
																}
																else
																{
																	if (f)
																	{
																		return NumberToString.GetArNumberString((long)num, f) + " æ" + NumberToString.GetArNumberString(c - (long)num, f);
																	}
																	return NumberToString.GetArNumberString((long)num, f) + " æ" + NumberToString.GetArNumberString(c - (long)num, f);
																}
															}
															else if (c == 200L)
															{
																if (g)
																{
																	return "ãÆÊÇä";
																}
																return "ãÆÊÇä";
															}
															else
															{
																if (c < 1000L)
																{
																	// For round 300–900 the first digit is spelled with
																	// false, and the hundred word is attached with no
																	// space.
																	switch (c)
																	{
																	case 300L:
																	case 400L:
																	case 500L:
																	case 600L:
																	case 700L:
																	case 800L:
																	case 900L:
																		return NumberToString.GetArNumberString((int)EnCoding.Val(c.ToString().Substring(0, 1)), false) + "ãÇÆÉ";
																	}
																	// For other 101–999 the last two digits are split
																	// off, and the round hundred before them is spelled
																	// with false. A remainder of 1 or 2 is spelled with
																	// true and any larger one with f. So 305 gives the
																	// 300 word, " æ" and the 5 form for f, and 150 gives
																	// the 100 word, " æ" and the 50 word.
																	int num = (int)EnCoding.Val(c.ToString().Substring(1, 2));
																	if (num < 3)
																	{
																		return NumberToString.GetArNumberString(c - (long)num, false) + " æ" + NumberToString.GetArNumberString(num, true);
																	}
																	return NumberToString.GetArNumberString(c - (long)num, false) + " æ" + NumberToString.GetArNumberString(num, f);
																}
																else
																{
																	// Below a million the text is cut three digits from
																	// the right into a thousands count num3 and a
																	// remainder num4. A count of 1 is a single word, and
																	// 2 is one of two words chosen by whether a
																	// remainder follows. Counts 3–10 are spelled with
																	// true before one scale word, and counts of 11 or
																	// more before another.
																	if (c < 1000000L)
																	{
																		string text = "";
																		long num3 = (long)EnCoding.Val(c.ToString().Substring(0, c.ToString().Length - 3));
																		long num4 = (long)EnCoding.Val(c.ToString().Substring(c.ToString().Length - 3, 3));
																		if (num3 == 1L)
																		{
																			text = "ÃáÝ";
																		}
																		else
																		{
																			if (num3 == 2L)
																			{
																				if (num4 > 0L)
																				{
																					text = "ÃáÝÇä";
																				}
																				else
																				{
																					text = "ÃáÝÊÇä";
																				}
																			}
																			else
																			{
																				if (num3 < 11L)
																				{
																					text = NumberToString.GetArNumberString(num3, true) + " ÂáÇÝ";
																				}
																				else
																				{
																					text = NumberToString.GetArNumberString(num3, true) + " ÃáÝ";
																				}
																			}
																		}
																		// A remainder follows after " æ" and is spelled with
																		// f; without one, any " æ" sequence in the assembled
																		// text is removed before returning.
																		if (num4 > 0L)
																		{
																			return text + " æ" + NumberToString.GetArNumberString(num4, f);
																		}
																		return text.Replace(" æ", "");
																	}
																	else
																	{
																		// Millions repeat the thousands scheme with a
																		// six-digit remainder, so 3000000 gives the 3 form
																		// for true followed by the scale word used for
																		// counts 3–10.
																		if (c < 1000000000L)
																		{
																			string text = "";
																			long num3 = (long)EnCoding.Val(c.ToString().Substring(0, c.ToString().Length - 6));
																			long num4 = (long)EnCoding.Val(c.ToString().Substring(c.ToString().Length - 6, 6));
																			if (num3 == 1L)
																			{
																				text = "ãáíæä";
																			}
																			else
																			{
																				if (num3 == 2L)
																				{
																					if (num4 > 0L)
																					{
																						text = "ãáíæäÇä";
																					}
																					else
																					{
																						text = "ãáíæäÇÊ";
																					}
																				}
																				else
																				{
																					if (num3 < 11L)
																					{
																						text = NumberToString.GetArNumberString(num3, true) + " ãáÇííä";
																					}
																					else
																					{
																						text = NumberToString.GetArNumberString(num3, true) + " ãáíæä";
																					}
																				}
																			}
																			if (num4 > 0L)
																			{
																				return text + " æ" + NumberToString.GetArNumberString(num4, f);
																			}
																			return text.Replace(" æ", "");
																		}
																		else
																		{
																			// From 1000000000 upward the split is nine digits
																			// from the right, so the count may exceed 999 and is
																			// spelled recursively.
																			string text = "";
																			long num3 = (long)EnCoding.Val(c.ToString().Substring(0, c.ToString().Length - 9));
																			long num4 = (long)EnCoding.Val(c.ToString().Substring(c.ToString().Length - 9, 9));
																			if (num3 == 1L)
																			{
																				text = "ãáíÇÑ";
																			}
																			else
																			{
																				if (num3 == 2L)
																				{
																					if (num4 > 0L)
																					{
																						text = "ãáíÇÑÇä";
																					}
																					else
																					{
																						text = "ãáíÇÑÊÇä";
																					}
																				}
																				else
																				{
																					if (num3 < 11L)
																					{
																						text = NumberToString.GetArNumberString(num3, true) + " ãáíÇÑÇÊ";
																					}
																					else
																					{
																						text = NumberToString.GetArNumberString(num3, true) + " ãáíÇÑ";
																					}
																				}
																			}
																			if (num4 > 0L)
																			{
																				return text + " æ" + NumberToString.GetArNumberString(num4, f);
																			}
																			return text.Replace(" æ", "");
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// CrName follows the number after one space when non-empty and ShowCrName is true.
		/// </summary>
		public static string GetEnNumberString(long Nmb, string CrName, bool ShowCrName)
		{
			string text = NumberToString.GetEnNumberString(Nmb);
			if (CrName.Length > 0 && ShowCrName)
			{
				text = text + " " + CrName;
			}
			return text;
		}
		/// <summary>
		/// 0–20 and the round tens are fixed words. Larger values split on decimal digits: tens and
		/// units, then first digit plus hundred plus last two digits, then thousands, millions and
		/// milliards by cutting 3, 6 or 9 digits from the right.
		/// </summary>
		public static string GetEnNumberString(long Nmb)
		{
			if (Nmb == 0L)
			{
				return "zero";
			}
			if (Nmb == 1L)
			{
				return "one";
			}
			if (Nmb == 2L)
			{
				return "two";
			}
			if (Nmb == 3L)
			{
				return "three";
			}
			if (Nmb == 4L)
			{
				return "four";
			}
			if (Nmb == 5L)
			{
				return "five";
			}
			if (Nmb == 6L)
			{
				return "six";
			}
			if (Nmb == 7L)
			{
				return "seven";
			}
			if (Nmb == 8L)
			{
				return "eight";
			}
			if (Nmb == 9L)
			{
				return "nine";
			}
			if (Nmb == 10L)
			{
				return "ten";
			}
			if (Nmb == 11L)
			{
				return "eleven";
			}
			if (Nmb == 12L)
			{
				return "twelve";
			}
			if (Nmb == 13L)
			{
				return "thirteen";
			}
			if (Nmb == 14L)
			{
				return "fourteen";
			}
			if (Nmb == 15L)
			{
				return "fifteen";
			}
			if (Nmb == 16L)
			{
				return "sixteen";
			}
			if (Nmb == 17L)
			{
				return "seventeen";
			}
			if (Nmb == 18L)
			{
				return "eighteen";
			}
			if (Nmb == 19L)
			{
				return "nineteen";
			}
			if (Nmb == 20L)
			{
				return "twenty";
			}
			if (Nmb == 30L)
			{
				return "thirty";
			}
			if (Nmb == 40L)
			{
				return "fourty";
			}
			if (Nmb == 50L)
			{
				return "fifty";
			}
			if (Nmb == 60L)
			{
				return "sixty";
			}
			if (Nmb == 70L)
			{
				return "seventy";
			}
			if (Nmb == 80L)
			{
				return "eighty";
			}
			if (Nmb == 90L)
			{
				return "ninety";
			}
			// For non-round 21–99 the second digit is the units, since the earlier tests caught
			// every round ten; 47 gives the 40 word, a space and seven.
			if (Nmb < 100L)
			{
				int num = (int)EnCoding.Val(Nmb.ToString().Substring(1, 1));
				if (num > 0)
				{
					return NumberToString.GetEnNumberString(Nmb - (long)num) + " " + NumberToString.GetEnNumberString((long)num);
				}
				return NumberToString.GetEnNumberString(Nmb);
			}
			else if (Nmb < 1000L)
			{
				// For 100–999 the first digit gives the hundreds and the last two digits the
				// remainder, added only when above zero: 256 gives two hundred fifty six, 300
				// gives three hundred.
				long num2 = (long)EnCoding.Val(Nmb.ToString().Substring(Nmb.ToString().Length - 2, 2));
				long num3 = (long)EnCoding.Val(Nmb.ToString().Substring(0, 1));
				if (num2 > 0L)
				{
					return NumberToString.GetEnNumberString(num3) + " hundred " + NumberToString.GetEnNumberString(num2);
				}
				return NumberToString.GetEnNumberString(num3) + " hundred";
			}
			else if (Nmb < 1000000L)
			{
				// The count before the last three digits is spelled recursively, so 12005 gives
				// twelve thousand five.
				long num2 = (long)EnCoding.Val(Nmb.ToString().Substring(Nmb.ToString().Length - 3, 3));
				long num3 = (long)EnCoding.Val(Nmb.ToString().Substring(0, Nmb.ToString().Length - 3));
				if (num2 > 0L)
				{
					return NumberToString.GetEnNumberString(num3) + " thousand " + NumberToString.GetEnNumberString(num2);
				}
				return NumberToString.GetEnNumberString(num3) + " thousand";
			}
			else if (Nmb < 1000000000L)
			{
				long num2 = (long)EnCoding.Val(Nmb.ToString().Substring(Nmb.ToString().Length - 6, 6));
				long num3 = (long)EnCoding.Val(Nmb.ToString().Substring(0, Nmb.ToString().Length - 6));
				if (num2 > 0L)
				{
					return NumberToString.GetEnNumberString(num3) + " million " + NumberToString.GetEnNumberString(num2);
				}
				return NumberToString.GetEnNumberString(num3) + " million";
			}
			else
			{
				// Every value from 1000000000 up uses milliard with any count, so 5000000000000
				// gives five thousand milliard.
				long num2 = (long)EnCoding.Val(Nmb.ToString().Substring(Nmb.ToString().Length - 9, 9));
				long num3 = (long)EnCoding.Val(Nmb.ToString().Substring(0, Nmb.ToString().Length - 9));
				if (num2 > 0L)
				{
					return NumberToString.GetEnNumberString(num3) + " milliard " + NumberToString.GetEnNumberString(num2);
				}
				return NumberToString.GetEnNumberString(num3) + " milliard";
			}
		}
	}
}
