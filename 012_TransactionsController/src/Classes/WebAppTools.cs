/*
 * Fetches the text behind a web address and converts between characters and the percent-encoded
 * escapes held in a lookup table. ReadFile encodes its URL through GetUtfLocFromString before the
 * request, and GetStringFromUtfLoc performs the reverse mapping. Both conversions walk the list
 * that GetArCharCode builds once, whose entries pair an escape (Value1) with a character (Value2).
 * The entries and their order therefore decide what either direction converts.
 */
#region Using directives
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
#endregion

namespace TransactionsController.Classes
{
	public static class WebAppTools
	{
        private static RemoteCertificateValidationCallback _MC;
		/// <summary>
		/// Cache for GetArCharCode: null until first access, then kept for the life of the process.
		/// </summary>
		private static List<TowStringsValue> _arCharCode = null;
        /// <summary>
        /// Requests URL with GET, or with POST when AsPost is true, and returns the body read as
        /// UTF-8. On any exception the exception's message is returned in place of content, so the
        /// result is a string in both cases and callers cannot tell the two apart by type.
        /// </summary>
        public static String ReadFile(String URL, bool AsPost)
        {
	        string st = "";
	        try
	        {
		        // Spaces and table characters become escapes before the request; ASCII digits stay
		        // as written because WithNumbers is false.
		        URL = GetUtfLocFromString(URL.Trim(), false);
                // This assigns the process-wide ServicePointManager callback. After the first
                // call, every HTTPS request in the process accepts a server certificate only when
                // no SSL policy error is reported.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(object se, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslerror) { 
                    return sslerror == System.Net.Security.SslPolicyErrors.None; };
		        HttpWebRequest response = (HttpWebRequest)HttpWebRequest.Create(URL);
	            // POST is sent without writing a request body.
	            if (AsPost) response.Method = "POST";
	            else response.Method = "GET";
	            string px = "";
		        string ps = "";
		        if (!px.NoValue() && !ps.NoValue()) response.Proxy = new WebProxy(px, (int)ps.CDouble());
		        WebResponse responseObj = response.GetResponse();
		        // The body is decoded as UTF-8 whatever charset the server declares.
		        StreamReader sr = new StreamReader(responseObj.GetResponseStream(), Encoding.UTF8);
		        st = sr.ReadToEnd();
		        // Only '\n' is replaced, so the '\r' of CRLF line ends stays in the text.
		        st = st.Replace('\n', ' ');
		        sr.Close();
		        responseObj.Close();
		        // Each successful call blocks the calling thread for one second before returning,
		        // so it takes at least that long.
		        Thread.Sleep(1000);
				return st;
	        }
            catch (Exception Ex)
            {
                return Ex.Message;
            }
        }

		/// <summary>
		/// Replaces characters with their percent-encoded form, one table entry at a time, in table
		/// order. When WithNumbers is false, entries whose character is an ASCII digit are skipped,
		/// so digits pass through untouched. When it is true, digits are encoded in one pass first.
		/// </summary>
		public static string GetUtfLocFromString(String OTx, bool WithNumbers)
		{
			// Prefixing "%d9%a" to a digit forms the table escape whose Value2 is that digit; '5'
			// becomes "%d9%a5".
			if (WithNumbers)
			{
				StringBuilder sb = new StringBuilder();
				foreach (char ch in OTx)
					sb.Append(ch >= '0' && ch <= '9' ? "%d9%a" + ch : ch.ToString());
				OTx = sb.ToString();
				// After this, WithNumbers is false on both paths, so the check below skips the
				// digit entries in every call. Without that skip, replacing "8" or "9" would also
				// rewrite the digits inside escapes already inserted, such as those starting "%d8"
				// or "%d9".
				WithNumbers = false;
			}
			foreach (TowStringsValue cc in GetArCharCode)
			{
				if (!WithNumbers)
				{
					switch (cc.Value2)
					{
						case "0": case "1": case "2":case "3": case"4":
						case "5":case "6": case"7": case"8": case "9":
							continue;
					}
				}
				// Each entry rewrites all of its occurrences in one Replace, in table order. For
				// example, "a 1" with WithNumbers true becomes "a %d9%a1", and the last entry then
				// turns the space into "%20", giving "a%20%d9%a1". No entry matches "%" and digits
				// are skipped, so escapes already present in the input are kept as they are.
				OTx = OTx.Replace(cc.Value2, cc.Value1);
			}
			return OTx;
		}
		
		/// <summary>
		/// Text without '%' is returned unchanged. Otherwise the whole string is lowercased first,
		/// so uppercase escapes such as "%D8%A7" match the lowercase table keys. This also
		/// lowercases Latin letters elsewhere in the text: "Abc%20" becomes "abc ". Escapes not in
		/// the table stay encoded.
		/// </summary>
		public static string GetStringFromUtfLoc(String OTx)
		{
            if (OTx.IndexOf("%") < 0) return OTx;
			OTx = OTx.ToLowerInvariant();
			foreach (TowStringsValue cc in GetArCharCode)
				OTx = OTx.Replace(cc.Value1, cc.Value2);
			return OTx;
		}

		/// <summary>
		/// Returns the cached field itself, so every caller shares one list instance and any change
		/// made through it affects all later conversions.
		/// </summary>
		public static List<TowStringsValue> GetArCharCode
		{
			get 
			{
				// The list is built only on the first access; later calls return it without
				// rebuilding.
				if (_arCharCode == null) 
				{
					_arCharCode = new List<TowStringsValue>();
					// Each key is a lowercase escape paired with one character, so it matches text
					// that GetStringFromUtfLoc has already lowercased.
					_arCharCode.Add(new TowStringsValue("%d8%80", "\u0600"));
					_arCharCode.Add(new TowStringsValue("%d8%81", "\u0601"));
					_arCharCode.Add(new TowStringsValue("%d8%82", "\u0602"));
					_arCharCode.Add(new TowStringsValue("%d8%83", "\u0603"));
					_arCharCode.Add(new TowStringsValue("%d8%84", "\u0604"));
					_arCharCode.Add(new TowStringsValue("%d8%85", "\u0605"));
					_arCharCode.Add(new TowStringsValue("%d8%86", "؆"));
					_arCharCode.Add(new TowStringsValue("%d8%87", "؇"));
					_arCharCode.Add(new TowStringsValue("%d8%88", "؈"));
					_arCharCode.Add(new TowStringsValue("%d8%89", "؉"));
					_arCharCode.Add(new TowStringsValue("%d8%8a", "؊"));
					_arCharCode.Add(new TowStringsValue("%d8%8b", "؋"));
					_arCharCode.Add(new TowStringsValue("%d8%8c", "،"));
					_arCharCode.Add(new TowStringsValue("%d8%8d", "؍"));
					_arCharCode.Add(new TowStringsValue("%d8%8e", "؎"));
					_arCharCode.Add(new TowStringsValue("%d8%8f", "؏"));
					_arCharCode.Add(new TowStringsValue("%d8%90", "ؐ"));
					_arCharCode.Add(new TowStringsValue("%d8%91", "ؑ"));
					_arCharCode.Add(new TowStringsValue("%d8%92", "ؒ"));
					_arCharCode.Add(new TowStringsValue("%d8%93", "ؓ"));
					_arCharCode.Add(new TowStringsValue("%d8%94", "ؔ"));
					_arCharCode.Add(new TowStringsValue("%d8%95", "ؕ"));
					_arCharCode.Add(new TowStringsValue("%d8%96", "ؖ"));
					_arCharCode.Add(new TowStringsValue("%d8%97", "ؗ"));
					_arCharCode.Add(new TowStringsValue("%d8%98", "ؘ"));
					_arCharCode.Add(new TowStringsValue("%d8%99", "ؙ"));
					_arCharCode.Add(new TowStringsValue("%d8%9a", "ؚ"));
					_arCharCode.Add(new TowStringsValue("%d8%9b", "؛"));
					_arCharCode.Add(new TowStringsValue("%d8%9c", "\u061C"));
					_arCharCode.Add(new TowStringsValue("%d8%9d", "؝"));
					_arCharCode.Add(new TowStringsValue("%d8%9e", "؞"));
					_arCharCode.Add(new TowStringsValue("%d8%9f", "؟"));
					_arCharCode.Add(new TowStringsValue("%d8%a0", "ؠ"));
					_arCharCode.Add(new TowStringsValue("%d8%a1", "ء"));
					_arCharCode.Add(new TowStringsValue("%d8%a2", "آ"));
					_arCharCode.Add(new TowStringsValue("%d8%a3", "أ"));
					_arCharCode.Add(new TowStringsValue("%d8%a4", "ؤ"));
					_arCharCode.Add(new TowStringsValue("%d8%a5", "إ"));
					_arCharCode.Add(new TowStringsValue("%d8%a6", "ئ"));
					_arCharCode.Add(new TowStringsValue("%d8%a7", "ا"));
					_arCharCode.Add(new TowStringsValue("%d8%a8", "ب"));
					_arCharCode.Add(new TowStringsValue("%d8%a9", "ة"));
					_arCharCode.Add(new TowStringsValue("%d8%aa", "ت"));
					_arCharCode.Add(new TowStringsValue("%d8%ab", "ث"));
					_arCharCode.Add(new TowStringsValue("%d8%ac", "ج"));
					_arCharCode.Add(new TowStringsValue("%d8%ad", "ح"));
					_arCharCode.Add(new TowStringsValue("%d8%ae", "خ"));
					_arCharCode.Add(new TowStringsValue("%d8%af", "د"));
					_arCharCode.Add(new TowStringsValue("%d8%b0", "ذ"));
					_arCharCode.Add(new TowStringsValue("%d8%b1", "ر"));
					_arCharCode.Add(new TowStringsValue("%d8%b2", "ز"));
					_arCharCode.Add(new TowStringsValue("%d8%b3", "س"));
					_arCharCode.Add(new TowStringsValue("%d8%b4", "ش"));
					_arCharCode.Add(new TowStringsValue("%d8%b5", "ص"));
					_arCharCode.Add(new TowStringsValue("%d8%b6", "ض"));
					_arCharCode.Add(new TowStringsValue("%d8%b7", "ط"));
					_arCharCode.Add(new TowStringsValue("%d8%b8", "ظ"));
					_arCharCode.Add(new TowStringsValue("%d8%b9", "ع"));
					_arCharCode.Add(new TowStringsValue("%d8%ba", "غ"));
					_arCharCode.Add(new TowStringsValue("%d8%bb", "ػ"));
					_arCharCode.Add(new TowStringsValue("%d8%bc", "ؼ"));
					_arCharCode.Add(new TowStringsValue("%d8%bd", "ؽ"));
					_arCharCode.Add(new TowStringsValue("%d8%be", "ؾ"));
					_arCharCode.Add(new TowStringsValue("%d8%bf", "ؿ"));
					_arCharCode.Add(new TowStringsValue("%d9%80", "ـ"));
					_arCharCode.Add(new TowStringsValue("%d9%81", "ف"));
					_arCharCode.Add(new TowStringsValue("%d9%82", "ق"));
					_arCharCode.Add(new TowStringsValue("%d9%83", "ك"));
					_arCharCode.Add(new TowStringsValue("%d9%84", "ل"));
					_arCharCode.Add(new TowStringsValue("%d9%85", "م"));
					_arCharCode.Add(new TowStringsValue("%d9%86", "ن"));
					_arCharCode.Add(new TowStringsValue("%d9%87", "ه"));
					_arCharCode.Add(new TowStringsValue("%d9%88", "و"));
					_arCharCode.Add(new TowStringsValue("%d9%89", "ى"));
					_arCharCode.Add(new TowStringsValue("%d9%8a", "ي"));
					_arCharCode.Add(new TowStringsValue("%d9%8b", "ً"));
					_arCharCode.Add(new TowStringsValue("%d9%8c", "ٌ"));
					_arCharCode.Add(new TowStringsValue("%d9%8d", "ٍ"));
					_arCharCode.Add(new TowStringsValue("%d9%8e", "َ"));
					_arCharCode.Add(new TowStringsValue("%d9%8f", "ُ"));
					_arCharCode.Add(new TowStringsValue("%d9%90", "ِ"));
					_arCharCode.Add(new TowStringsValue("%d9%91", "ّ"));
					_arCharCode.Add(new TowStringsValue("%d9%92", "ْ"));
					_arCharCode.Add(new TowStringsValue("%d9%93", "ٓ"));
					_arCharCode.Add(new TowStringsValue("%d9%94", "ٔ"));
					_arCharCode.Add(new TowStringsValue("%d9%95", "ٕ"));
					_arCharCode.Add(new TowStringsValue("%d9%96", "ٖ"));
					_arCharCode.Add(new TowStringsValue("%d9%97", "ٗ"));
					_arCharCode.Add(new TowStringsValue("%d9%98", "٘"));
					_arCharCode.Add(new TowStringsValue("%d9%99", "ٙ"));
					_arCharCode.Add(new TowStringsValue("%d9%9a", "ٚ"));
					_arCharCode.Add(new TowStringsValue("%d9%9b", "ٛ"));
					_arCharCode.Add(new TowStringsValue("%d9%9c", "ٜ"));
					_arCharCode.Add(new TowStringsValue("%d9%9d", "ٝ"));
					_arCharCode.Add(new TowStringsValue("%d9%9e", "ٞ"));
					_arCharCode.Add(new TowStringsValue("%d9%9f", "ٟ"));
					// These ten entries have ASCII digits as Value2. GetUtfLocFromString never
					// applies them and relies on its own digit pass, while GetStringFromUtfLoc
					// decodes them.
					_arCharCode.Add(new TowStringsValue("%d9%a0", "0"));
					_arCharCode.Add(new TowStringsValue("%d9%a1", "1"));
					_arCharCode.Add(new TowStringsValue("%d9%a2", "2"));
					_arCharCode.Add(new TowStringsValue("%d9%a3", "3"));
					_arCharCode.Add(new TowStringsValue("%d9%a4", "4"));
					_arCharCode.Add(new TowStringsValue("%d9%a5", "5"));
					_arCharCode.Add(new TowStringsValue("%d9%a6", "6"));
					_arCharCode.Add(new TowStringsValue("%d9%a7", "7"));
					_arCharCode.Add(new TowStringsValue("%d9%a8", "8"));
					_arCharCode.Add(new TowStringsValue("%d9%a9", "9"));
					_arCharCode.Add(new TowStringsValue("%d9%aa", "٪"));
					_arCharCode.Add(new TowStringsValue("%d9%ab", "٫"));
					_arCharCode.Add(new TowStringsValue("%d9%ac", "٬"));
					_arCharCode.Add(new TowStringsValue("%d9%ad", "٭"));
					_arCharCode.Add(new TowStringsValue("%d9%ae", "ٮ"));
					_arCharCode.Add(new TowStringsValue("%d9%af", "ٯ"));
					_arCharCode.Add(new TowStringsValue("%d9%b0", "ٰ"));
					_arCharCode.Add(new TowStringsValue("%d9%b1", "ٱ"));
					_arCharCode.Add(new TowStringsValue("%d9%b2", "ٲ"));
					_arCharCode.Add(new TowStringsValue("%d9%b3", "ٳ"));
					_arCharCode.Add(new TowStringsValue("%d9%b4", "ٴ"));
					_arCharCode.Add(new TowStringsValue("%d9%b5", "ٵ"));
					_arCharCode.Add(new TowStringsValue("%d9%b6", "ٶ"));
					_arCharCode.Add(new TowStringsValue("%d9%b7", "ٷ"));
					_arCharCode.Add(new TowStringsValue("%d9%b8", "ٸ"));
					_arCharCode.Add(new TowStringsValue("%d9%b9", "ٹ"));
					_arCharCode.Add(new TowStringsValue("%d9%ba", "ٺ"));
					_arCharCode.Add(new TowStringsValue("%d9%bb", "ٻ"));
					_arCharCode.Add(new TowStringsValue("%d9%bc", "ټ"));
					_arCharCode.Add(new TowStringsValue("%d9%bd", "ٽ"));
					_arCharCode.Add(new TowStringsValue("%d9%be", "پ"));
					_arCharCode.Add(new TowStringsValue("%d9%bf", "ٿ"));
					// Maps a space to "%20" and back; the only entry whose escape does not start
					// with "%d8" or "%d9".
					_arCharCode.Add(new TowStringsValue("%20", " "));
				}
				return _arCharCode;
			}
		}
	}
}
