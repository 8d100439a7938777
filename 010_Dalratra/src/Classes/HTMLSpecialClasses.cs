using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.HTMLPrint;
using TALNEVAN.EmployeeController;
using GC = Dalratra.Classes.HtmlTexts.GC;

namespace Dalratra.Classes
{

	public class SpHtmlDoc
	{

		public TowStringsValueCollection Properties;

		#region Start TAG Html
		public SpHtmlElement Body;

		public SpHtmlElement Head;

		#endregion


		public override string ToString()
		{
			string ENter = GC.Ent;
			// Head is always written before Body.
			return "<html" + SpHTMLTools.GetProperties(Properties) + ">" + ENter + Head + ENter + Body + ENter + "</html>";
		}

		public SpHtmlDoc()
		{
			Body = new SpHtmlElement(SpElementType.Body);
			Head = new SpHtmlElement(SpElementType.Head);
			Properties = new TowStringsValueCollection();
		}
}
	/// <summary>
	/// هر عنصری از فرم 
	/// html
	///  اگر تگ تهی باشد 
	/// type
	///  ان نا شناخته می ماند
	/// </summary>
	public class SpHtmlElement
	{

		#region Parameters
		public bool BoolParameter = false;
		public int IntParameter = 0;
		public int IntParameter2 = 0;
		public int IntParameter3 = 0;
		public int IntParameter4 = 0;
		public string StringParameter = "";
		public ValueCol? RelatedValueCol = null;
		public XtrColInformations? RelatedColInformations = null;
		#endregion

		/// <summary>
		/// نام نمایشی
		/// </summary>
		public string Name = "";
		/// <summary>
		/// مقدار
		/// </summary>
		public string Text = "";

		/// <summary>
		/// نوع تگ
		/// </summary>
		public SpElementType EType;

		/// <summary>
		/// سبک های مربوط به این تگ
		/// </summary>
		public TowStringsValueCollection Style;

		/// <summary>
		/// ویژگی های مربوط به این تگ
		/// </summary>
		public TowStringsValueCollection Properties;

		/// <summary>
		/// هر عنصر درون این تگ
		/// </summary>
		public SpHtmlElementCollention Body;

		#region Editors
		public int Width
		{
			get
			{
				return (int)EnCoding.Val(this["width"]);
			}
		}

		#endregion

		public SpHtmlElement Clone()
		{
			return Forms.InheritsXtra.HTMLPrint.HTMLPrintTools.CopyFrom(this);
		}
		#region Class
		/// <summary>
		/// دریافت ویژگی ها و سبک ها
		/// </summary>
		/// <param name="PropertyOrStyle">سبک متشکل از 
		/// Style_
		///  یا ویژگی متشکل از 
		/// Property_
		///  است</param>
		public string this[string PropertyOrStyle]
		{
			get
			{
				return HTMLPrintTools.GetProperty(PropertyOrStyle, this);
			}
		}
		/// <summary>
		/// یک تگ را با نام 
		/// id
		///  آن می یابد
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public SpHtmlElement GetElementByID(string ID)
		{
			return HTMLPrintTools.GetElementByID(ID, this);
		}

		/// <summary>
		/// ایجاد یک تگ
		/// </summary>
		/// <param name="Tp"></param>
		public SpHtmlElement(SpElementType Tp)
		{
			EType = Tp;
			Properties = new TowStringsValueCollection();
			Style = new TowStringsValueCollection();
			Body = new SpHtmlElementCollention();
		}
		/// <summary>
		/// تبدیل نوع تگ به متن
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string TP = "";
			string Ent = "";
			// The tag name is the enum name in lowercase, for example Td gives "td" and Div3 gives
			// "div3".
			if (EType != SpElementType.None) TP = (EType + "").ToLower();
			else return "";

			// When Text is not empty it is written as the content and the children in Body are not
			// rendered.
			if (Text.Length > 0)
				return "<" + TP + SpHTMLTools.GetName_ID(this) + SpHTMLTools.GetProperties(Properties) 
					+ SpHTMLTools.GetStyle(Style) + ">" + Text + Ent + "</" + TP + ">";
			else
			{
				if (EType == SpElementType.None) return "";
				// Each child is preceded by GC.Ent, so an element with no children renders as an
				// empty open and close tag pair.
				foreach (var Child in Body.Childs)
					Ent = Ent + GC.Ent + Child;
				return "<" + TP + SpHTMLTools.GetName_ID(this) + SpHTMLTools.GetProperties(Properties)
					+ SpHTMLTools.GetStyle(Style) + ">" + Ent + "</" + TP + ">";

			}
		}
		#endregion
	}

	/// <summary>
	/// یک سری تگ
	/// </summary>
	public class SpHtmlElementCollention
	{
		/// <summary>
		/// هر یک از تگها
		/// </summary>
		public List<SpHtmlElement> Childs;

		/// <summary>
		/// یک سری تگ
		/// </summary>
		public SpHtmlElementCollention()
		{
			Childs = new List<SpHtmlElement>();
		}

		/// <summary>
		/// دریافت یک تگ با نام یا آدرس آن
		/// </summary>
		/// <param name="Tx"></param>
		/// <returns></returns>
		public SpHtmlElement this[string Tx]
		{
			get
			{
				string Name = Tx.ToLower();
				// Names are compared in lowercase on both sides, so "Total" and "TOTAL" match the
				// same child. Only the first match is used.
				for (int S = 0; S < Childs.Count; S++)
				{
					if (Childs[S].Name.ToLower() == Name) return this[S];
				}

				// When no child has the name, a placeholder of type None with the lowercased name
				// is appended and returned, so a read-only lookup still grows Childs. A None
				// element renders as an empty string.
				SpHtmlElement Re = new SpHtmlElement(SpElementType.None);
				Re.Name = Name;
				Childs.Add(Re);
				return Re;
			}
			set
			{
				// If no child has the name, the assignment is dropped and nothing is added.
				string Name = Tx.ToLower();
				for (int S = 0; S < Childs.Count; S++)
				{
					if (Childs[S].Name.ToLower() == Name)
					{
						this[S] = value;
						return;
					}
				}
			}
		}
		/// <summary>
		/// دریافت یک تگ با ایندکس آن
		/// </summary>
		/// <param name="Ix"></param>
		/// <returns></returns>
		public SpHtmlElement this[int Ix]
		{
			get
			{
				// An index outside 0 to Count - 1 throws from the underlying List.
				return this.Childs[Ix];
			}
			set
			{
				this.Childs[Ix] = value;
			}
		}
	}


}
