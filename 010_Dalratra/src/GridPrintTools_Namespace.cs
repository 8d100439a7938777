/*
 * Builds a printable footer from Tv.PageFooter by replacing marked keys with values: one key gives
 * Tv.CurrentPage, one gives today's date in DatabaseProperties.ShortDateFormat, and one gives the
 * current time in a string-table format.
 */
using System;using System.Collections.Generic;using System.Drawing;using System.Windows.Forms;using System.ComponentModel;namespace Dalratra.Controls.ViewData {public static class GridPrintTools {public static string GetFooterForPrint(ObdavoDocumentPrinter Tv){string footer=Tv.PageFooter;
string key="";string value="";
while(footer.IndexOf(StringTable.StringTable.GetString2(208586))>-1){key=footer.Substring(footer.IndexOf(StringTable.StringTable.GetString2(208586))+1,footer.IndexOf(StringTable.StringTable.GetString2(485798))-footer.IndexOf(StringTable.StringTable.GetString2(208586))-1);
// Upper-casing the key makes matching ignore case.
string upperKey=key.ToUpper();if(upperKey!=null){if(upperKey==StringTable.StringTable.GetString2(4313966)){value=Tv.CurrentPage.ToString();}
else if(upperKey==StringTable.StringTable.GetString2(12148)){System.DateTime today=DateTime.Now.Date;value=today.ToString(DatabaseProperties.ShortDateFormat);
}else if(upperKey==StringTable.StringTable.GetString2(855710)){System.DateTime now=DateTime.Now;value=now.ToString(StringTable.StringTable.GetString2(829212));
}}if(value.Length>0)footer=footer.Substring(0,footer.IndexOf(StringTable.StringTable.GetString2(208586)))+value+footer.Substring(footer.IndexOf(StringTable.StringTable.GetString2(485798))+1);else break;}
return footer;}}}
