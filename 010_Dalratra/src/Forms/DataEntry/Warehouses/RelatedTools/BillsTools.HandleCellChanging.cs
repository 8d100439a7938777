/*
 * Resolves what a user types or scans into the BarC column of the details grid into an item code
 * and a unit. HandleCellChanging tries a chain of lookups in a fixed order: a bill-key barcode
 * with embedded price and quantity, a scale barcode, the plain code, supply codes, variable-unit
 * barcodes and patch codes. Each later step runs only while no code has been found. Every lookup
 * passes a query template to FindItemCode or opens a reader. Parsed prices and quantities go into
 * the shared CachedTotal fields, and a hit is written into the cell, then either merged into an
 * existing row or tagged with its unit.
 */
using System;
using System.Collections.Generic;


using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Runs for each cell edit, but only the BarC column is handled. BUnit holds the unit that
        /// was found: 1, 2 or 3 for the tier whose barcode matched, or 0 when no unit is known.
        /// When an item is found, the edit is cancelled and the cell gets the item code instead of
        /// the typed text.
        /// </summary>
        private void HandleCellChanging(XtrEditableGrid parSender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CancelCellEventArgs e)
        {
            // Cleared first so that the patch details stored at the end come only from a patch
            // lookup made in this call, not from an earlier edit.
            ItemsReader = null;
            byte BUnit = 0;
            string BCode;
            string temp;
            string tempProductCoding;
            string tempPart;
            string tempColName;
            string tempValue;
            TBReader aTestCode;
            List<SerialDetails> PList;
            TBReader aTestCode2;
            XtrColInformations WrhColInfos;
            yDataTable WrhInfos;

            string tempOcName = EGDetails.Cols[e.ColIndex].Key;
            // A null column key skips everything and leaves the edit untouched.
            if (tempOcName != null)
            {
                if (!string.Equals(tempOcName, "BarC"))
                {
                    return;
                }

                BUnit = 0;
                BCode = "";
                temp = "";
                // The raw cell text, normalized and trimmed; every lookup below works from this
                // value.
                tempProductCoding = Functions.NetText(Functions.CString(EGDetails.Cells[e.RowIndex, e.ColIndex].Value)).Trim();
                // An entry taken as an item code skips the barcode chain and takes the item's
                // default unit from the BarC cell; an empty cell there cancels the edit.
                if (IsItemCodeEntry(e.RowIndex, tempProductCoding))
                {
                    temp = Functions.CString(EGDetails["BarC", e.RowIndex]);
                    if (Functions.NoText((temp)))
                    {
                        e.Cancel = true;
                        return;
                    }
                    BUnit = (byte)DatabaseValues.ItemDefaultUint(temp);
                }
                else
                {
                    // A bill-key barcode must be at least as long as the barcode, price, quantity
                    // and total price fields together, longer than the key plus six characters,
                    // and must start with BillKey.
                    if ((ColumnLayout.Barcode.Length + ColumnLayout.Price.Length + ColumnLayout.Quantity.Length + ColumnLayout.TotalPrice.Length) <= tempProductCoding.Length)
                    {
                        if ((BillKey.Length > 0) && (tempProductCoding.Length > (6 + BillKey.Length)))
                        {
                            if (tempProductCoding.StartsWith(BillKey))
                            {
                                tempPart = "";
                                // Layout starts are 1-based, hence the minus one. Without a
                                // barcode field, the code is whatever lies between the key and the
                                // last six characters: key "21" and entry "21123456789012" (14
                                // characters) give 14 - (2 + 6) = 6 characters from position 2,
                                // which is "123456".
                                if ((ColumnLayout.Barcode.Start > 0) && (ColumnLayout.Barcode.Length > 0))
                                {
                                    BCode = tempProductCoding.Substring(ColumnLayout.Barcode.Start - 1, ColumnLayout.Barcode.Length);
                                }
                                else
                                {
                                    BCode = tempProductCoding.Substring(BillKey.Length, (tempProductCoding.Length - (BillKey.Length + 6)));
                                }
                                // Single quotes are doubled before being spliced into the query
                                // templates. The three tiers are tried in order and the first hit
                                // fixes the unit; each tier uses a similar-match template when its
                                // SimilarBarcode flag is set, and an exact one otherwise.
                                if (SimilarBarcode1)
                                {
                                    temp = FindItemCode("{SimilarInInfos}" + BCode.Replace("'", "''") + "{SimilarInInfosOr}" + BCode.Replace("'", "''") + "");
                                }
                                else
                                {
                                    temp = FindItemCode("{BarcodeInInfos}" + BCode.Replace("'", "''") + "{BarcodeInInfosOr}" + BCode.Replace("'", "''") + "");
                                }
                                if (temp.Length > 0)
                                {
                                    BUnit = 1;
                                }
                                else
                                {
                                    if (SimilarBarcode2)
                                    {
                                        temp = FindItemCode("{SimilarInKm2Barcode}" + BCode.Replace("'", "''") + "{SimilarEnd}");
                                    }
                                    else
                                    {
                                        temp = FindItemCode("{BarcodeInKm2Barcode}" + BCode.Replace("'", "''") + "");
                                    }
                                    if (temp.Length > 0)
                                    {
                                        BUnit = 2;
                                    }
                                    else
                                    {
                                        if (SimilarBarcode3)
                                        {
                                            temp = FindItemCode("{SimilarInKm3Barcode}" + BCode.Replace("'", "''") + "{SimilarEnd}");
                                        }
                                        else
                                        {
                                            temp = FindItemCode("{BarcodeInKm3Barcode}" + BCode.Replace("'", "''") + "");
                                        }
                                        if (temp.Length > 0)
                                        {
                                            BUnit = 3;
                                        }
                                    }
                                }

                                // A total price field that fits inside the entry wins over the
                                // unit price, so only one of CachedTotalOne or CachedTotalTwo is
                                // set here.
                                if ((ColumnLayout.TotalPrice.Start > 0) && (ColumnLayout.TotalPrice.Length > 0) && ((ColumnLayout.TotalPrice.Start - 1 + ColumnLayout.TotalPrice.Length) <= tempProductCoding.Length))
                                {
                                    tempPart = tempProductCoding.Substring((ColumnLayout.TotalPrice.Start - 1), ColumnLayout.TotalPrice.Length);
                                    // Decimal gives the position of the decimal point, so the
                                    // first Decimal - 1 digits form the whole part. For example,
                                    // field "012345" with Decimal 4 becomes "012" + "." + "345",
                                    // that is "012.345".
                                    if (ColumnLayout.TotalPrice.Decimal > 0)
                                    {
                                        tempPart = Functions.CString(tempPart.Substring(0, ColumnLayout.TotalPrice.Decimal - 1)) + "." + Functions.CString(tempPart.Substring((ColumnLayout.TotalPrice.Decimal - 1)));
                                    }
                                    CachedTotalOne = EnCoding.Val(tempPart);
                                }
                                else
                                {
                                    if ((ColumnLayout.Price.Start > 0) && (ColumnLayout.Price.Length > 0))
                                    {
                                        tempPart = tempProductCoding.Substring((ColumnLayout.Price.Start - 1), ColumnLayout.Price.Length);
                                        if (ColumnLayout.Price.Decimal > 0)
                                        {
                                            tempPart = Functions.CString(tempPart.Substring(0, ColumnLayout.Price.Decimal - 1)) + "." + Functions.CString(tempPart.Substring((ColumnLayout.Price.Decimal - 1)));
                                        }
                                        CachedTotalTwo = EnCoding.Val(tempPart);
                                    }
                                }
                                // Quantity is read only when the entry is long enough to hold the
                                // key as well as all four fields.
                                if ((ColumnLayout.Quantity.Start > 0) && (ColumnLayout.Quantity.Length > 0) && (tempProductCoding.Length >= (BillKey.Length + ColumnLayout.Barcode.Length + ColumnLayout.Price.Length + ColumnLayout.Quantity.Length + ColumnLayout.TotalPrice.Length)))
                                {
                                    tempPart = tempProductCoding.Substring((ColumnLayout.Quantity.Start - 1), ColumnLayout.Quantity.Length);
                                    if (ColumnLayout.Quantity.Decimal > 0)
                                    {
                                        tempPart = Functions.CString(tempPart.Substring(0, ColumnLayout.Quantity.Decimal - 1)) + "." + Functions.CString(tempPart.Substring((ColumnLayout.Quantity.Decimal - 1)));
                                    }
                                    CachedTotalThree = EnCoding.Val(tempPart);
                                }
                                // Marks the row as filled from an advanced barcode, but only once
                                // an item code was found.
                                if (!Functions.NoText(temp))
                                {
                                    EGDetails["BarcodeAdvanced", e.RowIndex] = true;
                                }
                            }
                        }
                    }

                    // Scale barcodes are tried only when the bill-key path found nothing.
                    if (temp.Length == 0)
                    {
                        if ((ScaleBarcode().Text.Length > 0) && (ScaleBarcode().Int1 > 0) && (ScaleBarcode().Int2 > 0))
                        {
                            // The scale prefix must match and the entry must be longer than start
                            // plus length. The item barcode is then the Int2 characters starting
                            // at 1-based position Int1.
                            if (tempProductCoding.StartsWith(ScaleBarcode().Text) && (tempProductCoding.Length > (ScaleBarcode().Int1 + ScaleBarcode().Int2)) && (ScaleBarcode().Int1 > 0))
                            {
                                BCode = tempProductCoding.Substring((ScaleBarcode().Int1 - 1), ScaleBarcode().Int2);
                                temp = FindItemCode("{BarcodeInInfos}" + BCode.Replace("'", "''") + "");
                                if (temp.Length > 0)
                                {
                                    BUnit = 1;
                                }
                                else
                                {
                                    temp = FindItemCode("{ScaleBarcodeInKm2}" + BCode.Replace("'", "''") + "");
                                    if (temp.Length > 0)
                                    {
                                        BUnit = 2;
                                    }
                                    else
                                    {
                                        temp = FindItemCode("{ScaleBarcodeInKm3}" + BCode.Replace("'", "''") + "");
                                        if (temp.Length > 0)
                                        {
                                            BUnit = 3;
                                        }
                                        else
                                        {
                                            // A match in this last table gives an item code but
                                            // leaves the unit at 0.
                                            temp = FindItemCode("{ScaleBarcodeInOthers}" + BCode.Replace("'", "''") + "");
                                        }
                                    }
                                }

                                // Only a result longer than ten characters brings in the barcode
                                // details. The first row is copied column by column into the grid
                                // row under the same column names.
                                if (temp.Length > 10)
                                {
                                    WrhInfos = DatabaseValues.GetBarcodeInfos(temp, "", tempProductCoding);
                                    if ((WrhInfos != null) && (WrhInfos.Rows.Count > 0))
                                    {
                                        foreach (yDataColumn aCol in WrhInfos.Cols)
                                        {
                                            EGDetails[aCol.Name, e.RowIndex] = WrhInfos[0, aCol.Name];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The plain code lookup runs on the whole entry with the same three tiers and
                // similar or exact templates; InitFlagTwo adds QryName to the query. tempValue
                // stays empty, so nothing is appended after the match.
                if (Functions.NoText(temp))
                {
                    tempColName = "{CodeQuery}" + (InitFlagTwo ? QryName : "") + "{CodeQueryFrom}";
                    tempValue = "";
                    if (SimilarBarcode1)
                    {
                        temp = FindItemCode(tempColName + "{SimilarInInfosWhere}" + tempProductCoding.Replace("'", "''") + "{SimilarEnd}" + tempValue);
                    }
                    else
                    {
                        temp = FindItemCode(tempColName + "{BarcodeInInfosWhere}" + tempProductCoding.Replace("'", "''") + "" + tempValue);
                    }
                    if (temp.Length > 0)
                    {
                        BUnit = 1;
                    }
                    else
                    {
                        if (SimilarBarcode2)
                        {
                            temp = FindItemCode(tempColName + "{SimilarInKm2Where}" + tempProductCoding.Replace("'", "''") + "{SimilarEnd}" + tempValue);
                        }
                        else
                        {
                            temp = FindItemCode(tempColName + "{BarcodeInKm2Where}" + tempProductCoding.Replace("'", "''") + "" + tempValue);
                        }
                        if (temp.Length > 0)
                        {
                            BUnit = 2;
                        }
                        else
                        {
                            if (SimilarBarcode3)
                            {
                                temp = FindItemCode(tempColName + "{SimilarInKm3Where}" + tempProductCoding.Replace("'", "''") + "{SimilarEnd}" + tempValue);
                            }
                            else
                            {
                                temp = FindItemCode(tempColName + "{BarcodeInKm3Where}" + tempProductCoding.Replace("'", "''") + "" + tempValue);
                            }
                            if (temp.Length > 0)
                            {
                                BUnit = 3;
                            }
                        }
                    }
                }

                // Supply-code lookup. A hit gives the item code and unit, records the entry as the
                // row's only serial in the row Tag, and sets the serial count column to 1.
                if (WithCodes && Functions.NoText(temp))
                {
                    tempValue = "Select * from Kartable.Anbar_Products_CodTamin where Ctm='" + tempProductCoding.Replace("'", "''") + "'";
                    // A negative MySide limits the search to projects listed for the employee
                    // given by %EmployID.
                    if (MySide < 0)
                    {
                        tempValue += " AND (PrjId IN (SELECT PId FROM Kartable.Anbar_Project_Access_for_Users WHERE EmpId=%EmployID))";
                    }
                    aTestCode = Functions.GetTBReader(tempValue, DataAccessingType.AllWithoutCash);
                    if (aTestCode.Read())
                    {
                        EGDetails.CancelTempChange = true;
                        temp = Functions.CString(aTestCode["ItCo"]);
                        BUnit = (byte)Functions.CInt(aTestCode["Utis"]);
                        PList = new List<SerialDetails>();
                        PList.Add(new SerialDetails(tempProductCoding, null, null, null));
                        EGDetails.Rows[e.RowIndex].Tag = PList;
                        EGDetails.Cells[e.RowIndex, "{SerialCountColumn}"].Value = PList.Count;
                        EGDetails.CancelTempChange = true;
                        EGDetails.TempForRowValueChanged = -1;
                    }
                }

                // Variable-unit barcodes. A hit copies the barcode into Barcodes and sets PCode to
                // 1. The unit factor Cfct goes into CachedTotalThree, the same field the bill-key
                // quantity uses.
                if (SerachInVariableUnits && Functions.NoText(temp))
                {
                    aTestCode2 = Functions.GetTBReader("Select * From Kartable.Anbar_Products_Units where Pbc='" + tempProductCoding.Replace("'", "''") + "'", DataAccessingType.AllWithoutCash);
                    if (aTestCode2.Read())
                    {
                        temp = aTestCode2.GetString("ItCo");
                        BUnit = (byte)aTestCode2.GetInt("Utis");
                        EGDetails["Barcodes", e.RowIndex] = aTestCode2["Pbc"];
                        EGDetails["PCode", e.RowIndex] = 1;
                        CachedTotalThree = aTestCode2.GetDouble("Cfct");
                    }
                }

                // Patch codes. ItemsReader keeps the reader so that its owner, patch and number
                // can be stored below. The total price TtPr goes to CachedTotalTwo only when the
                // grid's AffectPatch property is true.
                if (SearchInPatchCode && Functions.NoText(temp))
                {
                    ItemsReader = DatabaseValues.GetLastPatchCode(tempProductCoding);
                    if (ItemsReader.Read())
                    {
                        temp = ItemsReader.GetString("ItCo");
                        if (Functions.CBoolean(EGDetails.GetExtraProperties("AffectPatch")))
                        {
                            CachedTotalTwo = ItemsReader.GetDouble("TtPr");
                        }
                    }
                }

                // Any hit from the steps above cancels the typed edit and puts the item code in
                // the cell instead.
                if (temp.Length > 0)
                {
                    e.Cancel = true;
                    EGDetails[e.ColIndex, e.RowIndex] = temp;
                    // When duplicates are merged and TryIncrementExistingRow reports success for
                    // this item and unit, this row is cleared, the move to the next cell is
                    // suppressed, and totals are recalculated.
                    if ((MergeDoublicated) && (TryIncrementExistingRow(temp, BUnit, e.RowIndex)))
                    {
                        XtrGridTools.ClearRow(e.RowIndex, EGDetails);
                        EGDetails.CancelNextCell = true;
                        RaiseRecalculate();
                    }
                    else
                    {
                        // The unit is passed to the Utis column through its tag. The cast value is
                        // assigned back so that the tag holds the new unit.
                        if (BUnit > 0)
                        {
                            WrhColInfos = (XtrColInformations)EGDetails.Cols["Utis"].Tag;
                            WrhColInfos.NumberParametr1 = BUnit;
                            EGDetails.Cols["Utis"].Tag = WrhColInfos;
                        }
                        // Only a patch-code lookup made in this call leaves ItemsReader set. Its
                        // owner, patch and number are stored as a one-row table under the Afect
                        // extra property.
                        if ((ItemsReader != null) && (ItemsReader.Count > 0))
                        {
                            yDataTable afect = new yDataTable();
                            afect[0, "OwnerName"] = ItemsReader["OwnerName"];
                            afect[0, "Patch"] = ItemsReader["Patch"];
                            afect[0, "Number"] = ItemsReader["Number"];
                            EGDetails.SetExtraProperties("Afect", afect);
                        }
                    }
                }
            }
        }

        // The lookups below are called above and declared nowhere; written from this caller and ServiceBill.ParseBarcodeEdit,
        // which runs the same unit-by-unit barcode lookups with Functions.GetString.
        private string FindItemCode(string statement)
        {
            // Runs a query template against the current user's data and returns the result as
            // text. Callers treat a non-empty string as a found item code.
            return Functions.CString(Functions.GetString(statement, DataAccessingType.UserOnly));
        }

        // The second scale-barcode format: prefix (Text), 1-based start (Int1) and length (Int2) of the item barcode. No
        // setting in the tree holds it, so it is empty and that format is skipped.
        private FourIntBoolString ScaleBarcode()
        {
            // A fresh value is built on every call, so each use in HandleCellChanging constructs a
            // new one.
            return new FourIntBoolString(0);
        }

        // Nothing shows how an entry is told to be an item code already: none is, and every entry goes through the
        // barcode lookups, which end with the plain code lookup.
        private bool IsItemCodeEntry(int row, string entry)
        {
            return false;
        }
    }
}
