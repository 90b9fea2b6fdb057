using System.Globalization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	///<summary>
	///Represents the entity framework search model: 'WsUniversalRequestPinSearchModel'
	///</summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsUniversalRequestPin_Search
	{
		public WsUniversalRequestPin_Search()
		{
		}

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "WsUniversalRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsUniversalRequestFK_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "UniqueRef")]
		public string UniqueRef_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[Display(Name = "Amount")]
		public decimal? Amount_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "PIN")]
		public string PIN_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "WsUniversalRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsUniversalRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsUniversalRequestFK_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "UniqueRef")]
		public string UniqueRef_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[Display(Name = "Amount")]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "PIN")]
		public string PIN_2 { get; set; }

		///<summary>
		///Gets or sets name of the stored procedure used to get the data
		///</summary>
		///<returns>
		///A string of the stored procedure name
		///</returns>
		public string SysDataSP { private get; set; } = "uspWsUniversalRequestPin_List";

		///<summary>
		///Generates a string to executed to return a JSON string for the Search result for this model
		///</summary>
		///<returns>
		///A JSON string
		///</returns>
		#if REPEAT // built in WsUniversalRequestPin_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
			(EntryID_1 != null ? ($",@EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}") : "") +
			(EntryID_2 != null ? ($",@EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}") : "") +
			(WsUniversalRequestFK_1 != null ? ($",@WsUniversalRequestFK_1={Utils.valNull(WsUniversalRequestFK_1.ToString(), true)}") : "") +
			(WsUniversalRequestFK_2 != null ? ($",@WsUniversalRequestFK_2={Utils.valNull(WsUniversalRequestFK_2.ToString(), true)}") : "") +
			(UniqueRef_1 != null ? ($",@UniqueRef_1={Utils.valNull(UniqueRef_1, false)}") : "") +
			(Amount_1 != null ? ($",@Amount_1={Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") : "") +
			(Amount_2 != null ? ($",@Amount_2={Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") : "") +
			(PIN_1 != null ? ($",@PIN_1={Utils.valNull(PIN_1, false)}") : "");
		}
		#endif
	}
}
