/*
 * Loads the saved design of a report card from the Design_Card3 table and applies one stored
 * property at a time, either to a control being placed on the design canvas or to the card-wide
 * settings held in cardCanvas and paperSetup. ApplyDesignProperty queries every property row of
 * the report. It then narrows a DataView to the PropertyType code tied to the requested
 * PropertyType and reads the first matching row's PropertyValue. When no row matches, the current
 * value is left as it is, so defaults set before the call survive. Numeric values pass through
 * EnCoding.Val before being cast to the target type.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ComponentFactory.Krypton.Toolkit;

using Dalratra.Classes;
using Dalratra.Controls.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
	public partial class FrmCardDesign : XtrForm
	{
		/// <summary>
		/// Callers pick the target with pType. Several cases cast ctl to a concrete control class,
		/// so the control must be the type that case expects or the cast throws
		/// InvalidCastException. DRW is read only by the Image case.
		/// </summary>
		private void ApplyDesignProperty(int RID, ref Control ctl, PropertyType pType, DataRow DRW)
		{
			// The whole property set of the report is fetched on every call, so applying several
			// properties runs one query per property.
			DataTable DT = Functions.GetTable("SELECT * FROM Design_Card3 WHERE ReportID = " + RID, DataAccessingType.MainDataBase);
			DataView NDV = new DataView(DT);
			
			// Each case sets RowFilter to its own code and uses only NDV[0], so if a code is
			// stored twice, the first row in the view wins.
			switch (pType)
			{
					// Card-wide settings such as language and security are written to cardCanvas,
					// not to ctl.
					case PropertyType.Language: NDV.RowFilter = "PropertyType = 1";
												if (NDV.Count > 0) cardCanvas.ReportLang = (int)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Security: NDV.RowFilter = "PropertyType = 2";
												if (NDV.Count > 0) cardCanvas.Security = (byte)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.AutoHeight: NDV.RowFilter = "PropertyType = 15";
												// Boolean flags are stored as numbers, and any
												// nonzero value turns the flag on.
												if (NDV.Count > 0) cardCanvas.AutoHight = Convert.ToBoolean(EnCoding.Val(NDV[0]["PropertyValue"]));
												break;
					case PropertyType.AutoSetMargins: NDV.RowFilter = "PropertyType = 14";
												if (NDV.Count > 0) cardCanvas.AutoSetMargins = Convert.ToBoolean(EnCoding.Val(NDV[0]["PropertyValue"]));
												break;
					case PropertyType.PrintUnPrinted: NDV.RowFilter = "PropertyType = 13";
												if (NDV.Count > 0) cardCanvas.PrintOnlyUnPrinted = Convert.ToBoolean(EnCoding.Val(NDV[0]["PropertyValue"]));
												break;
					case PropertyType.Punctuation: NDV.RowFilter = "PropertyType = 16";
												if (NDV.Count > 0) ((DataControl)ctl).ShowPunctuation = (Byte)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Height: NDV.RowFilter = "PropertyType = 106";
												if (NDV.Count > 0) ctl.Height = (int)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Width: NDV.RowFilter = "PropertyType = 107";
												if (NDV.Count > 0) ctl.Width = (int)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.TextAlignment: NDV.RowFilter = "PropertyType = 213";
												// The stored integer is cast straight to
												// ContentAlignment, so it should be one of that
												// enum's values.
												if (NDV.Count > 0) ((LabelControl)(ctl)).TextAlign = (System.Drawing.ContentAlignment)(int)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Top: NDV.RowFilter = "PropertyType = 104";
												if (NDV.Count > 0) ctl.Top = (int)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Format: NDV.RowFilter = "PropertyType = 100";
												if (NDV.Count > 0)
												{
													// This is an exact type test, so a class derived
													// from InfoControl takes the DataControl branch.
													if (ctl.GetType() == typeof(InfoControl)) (((InfoControl)ctl)).Format = Convert.ToString(NDV[0]["PropertyValue"]); else
													(((DataControl)ctl)).Format = Convert.ToString(NDV[0]["PropertyValue"]);
												}
												break;
					case PropertyType.InformationType:NDV.RowFilter = "PropertyType = 116";
												if (NDV.Count > 0) (((InfoControl)ctl)).InfoType = (int)Functions.CNumber(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Left: NDV.RowFilter = "PropertyType = 103";
												if (NDV.Count > 0) ctl.Left = (int)EnCoding.Val(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.BackColor: NDV.RowFilter = "PropertyType = 201";
												// The value is a packed ARGB integer; for example,
												// -16777216 gives opaque black.
												if (NDV.Count > 0) ctl.BackColor = Color.FromArgb((int)EnCoding.Val(NDV[0]["PropertyValue"]));
												break;
					case PropertyType.ForeColor: NDV.RowFilter = "PropertyType = 202";
												if (NDV.Count > 0) ctl.ForeColor = Color.FromArgb((int)EnCoding.Val(NDV[0]["PropertyValue"]));
												break;
					case PropertyType.Text: NDV.RowFilter = "PropertyType = 105";
												if (NDV.Count > 0) ctl.Text = Convert.ToString(NDV[0]["PropertyValue"]);
												break;
					case PropertyType.Landscape: NDV.RowFilter = "PropertyType = 1000";
												if (NDV.Count > 0) paperSetup.Landscape = Convert.ToBoolean(EnCoding.Val(Convert.ToString(NDV[0]["PropertyValue"])));
												break;
					case PropertyType.FieldSource: NDV.RowFilter = "PropertyType = 3000";
												if (NDV.Count > 0)
												{
													// Dispatch compares full type names, so only exact
													// classes match. A ToggleButtonControl stores the
													// value as MainKey, and any unlisted type is treated
													// as a DataControl.
													string CT = Convert.ToString(ctl.GetType());
														 if (CT == "Dalratra.Controls.Report.DesignCard.ToggleButtonControl") { 
																((ToggleButtonControl)ctl).MainKey = Convert.ToString(NDV[0]["PropertyValue"]);
														 } else if (CT == "Dalratra.Controls.Report.DesignCard.DataCheckControl") { 
															((DataCheckControl)ctl).FieldSource = Convert.ToString(NDV[0]["PropertyValue"]);
														 } else if (CT == "Dalratra.Controls.Report.DesignCard.ImageControl") { 
															((ImageControl)ctl).FieldSource = Convert.ToString(NDV[0]["PropertyValue"]);
														 } else { 
															((DataControl)ctl).FieldSource = Convert.ToString(NDV[0]["PropertyValue"]);
														 }
													
												}
												break;
					case PropertyType.Font: 	NDV.RowFilter = "PropertyType = 203";

												// Starts from the control's current font, so that
												// name, size and style can each be overridden
												// independently.
												string FontName = ctl.Font.Name;
												float Sizes = (float)ctl.Font.Size;
												System.Drawing.FontStyle FontStyle = ctl.Font.Style;

												if (NDV.Count > 0)
												FontName = Convert.ToString(NDV[0]["PropertyValue"]);

												// Reassigning RowFilter re-filters the same view, so
												// NDV now holds only size rows. For example, an
												// Arial 9 Regular control with only a size row of 12
												// ends up Arial 12 Regular.
												NDV.RowFilter = "PropertyType = 210";

												if (NDV.Count > 0)
												Sizes = (float)EnCoding.Val(Convert.ToString(NDV[0]["PropertyValue"]));

												NDV.RowFilter = "PropertyType = 211";

												if (NDV.Count > 0)
												FontStyle = (System.Drawing.FontStyle)(int)EnCoding.Val(Convert.ToString(NDV[0]["PropertyValue"]));

												// A new Font is built because an existing Font's
												// name, size and style are read-only.
												ctl.Font  = new Font(FontName, Sizes, FontStyle);
												break;
					// Image data comes from the DRW row's ColImage column rather than from
					// Design_Card3, and nothing is done when Functions.NoText reports that column
					// as empty.
					case PropertyType.Image: if (!Functions.NoText(DRW["ColImage"]))
												{
														// The column must hold a byte array.
														// Image.FromStream requires its stream to stay open
														// for the lifetime of the image.
														byte[] B = (byte[])DRW["ColImage"];
														MemoryStream MS = new MemoryStream(B);
														((PictureBox)ctl).Image = System.Drawing.Image.FromStream(MS);
												}
											break;
					// Equation reads the same 3000 code as FieldSource. The expression is stored
					// as FieldSource, and Text shows what Functions.DisplayCalcStatement builds
					// from it with ownerForm.
					case PropertyType.Equation:  NDV.RowFilter = "PropertyType = 3000";
												if (NDV.Count > 0)
												{
													((DataControl)ctl).FieldSource = Convert.ToString(NDV[0]["PropertyValue"]);
													ctl.Text = Functions.DisplayCalcStatement(((DataControl)ctl).FieldSource, ownerForm);
												}
												break;
					case PropertyType.Border: NDV.RowFilter = "PropertyType = 214";
												if (NDV.Count > 0)
												{
													// These checks use is, so derived classes match too,
													// and the first matching branch wins. Any other
													// control is cast to LabelControl.
													if (ctl is ImageData) ((ImageData)ctl).Borders = (BorderLines)Functions.CInt(NDV[0]["PropertyValue"]); else
													if (ctl is ImageBox) ((ImageBox)ctl).Borders = (BorderLines)Functions.CInt(NDV[0]["PropertyValue"]); else
													if (ctl is ImageControl) ((ImageControl)ctl).Borders = (BorderLines)Functions.CInt(NDV[0]["PropertyValue"]); else 
													((LabelControl)ctl).Borders = (BorderLines)Functions.CInt(NDV[0]["PropertyValue"]);
												}
												break;
			}
		}
	}
}
