using System;
using Dalratra.Forms;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	/// <summary>
	/// Lookup variant that adds a search target, up to three key ids and a filter condition to the
	/// text box settings.
	/// </summary>
	public class DesignFindBox : DesignTextBox
	{
		/// <summary>The kind GetForm looks for to find the data form a find box is designed on (the class name).</summary>
		public const string DataFormType = "DataForm";
		
		#region Properties
		
		///<summary>
		///This property is for Caption. Type: ICardType
		///</summary>
		public ICardType SearchFor;
		
		///<summary>
		///This property is for MainID. Type: string
		///</summary>
		public string MainID;
		
		///<summary>
		///This property is for MainID2. Type: string
		///</summary>
		public string MainID2;
		
		///<summary>
		///This property is for MainID3. Type: string
		///</summary>
		public string MainID3;
		
		///<summary>
		///This property controls for Condition. Type: string
		///</summary>
		public string Condition;
		
		///<summary>
		///This property controls for ControlType.Type:byte. 0:Find 1:Code 2:Calendar
		///</summary>
		public byte ControlType;
		
		#endregion
		
		///<summary>
		///Class constructor of 'DesignFindBox'. This constructor initializes controls and properties.
		///</summary>
		public DesignFindBox()
		{
			// There is no search target until one is set. ControlType 0 selects Find.
			this.SearchFor = ICardType.None;
			this.MainID = "";
			this.MainID2 = "";
			this.MainID3 = "";
			this.Condition = "";
			this.ControlType = 0;
		}
	}

}
