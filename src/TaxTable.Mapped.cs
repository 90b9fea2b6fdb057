using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Newtonsoft.Json;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Web.UI;


namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table(name: "tbTaxTable", Schema = "dbo")]
    public partial class TaxTable
    {
        #region fields
        
        private static string _SysDataSP = "erp_GetData";

		[Key, System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		
		[Display(Name = "Tax Year")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public short TaxYear { get; set; }
		
		[Display(Name = "Position")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte Position { get; set; }
		
		[Display(Name = "Amount")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Required]
		public decimal Amount { get; set; }
		
		[Display(Name = "Applied Rate")]
		[Required]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal AppliedRate { get; set; }
		
		[Display(Name = "Tax Deducted")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Required]
		public decimal TaxDeducted { get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		
		[Display(Name = "Created On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		
		[Display(Name = "Updated On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		#endregion

		#region Properties

		public string _ModelName { get { return "TaxTable"; } }
        public string _TableName { get { return "tbTaxTable"; } }
        #if REPEAT // built in TaxTable.cs
        public string _SelectSQL { get { return "EXEC erp_tbTaxTable_SELECT "; } }
        #endif

		#endregion

		#region Serialization
        public override string ToString()
        {
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        
		public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(",", "~!~").Replace(":", "|!|").Replace("\"", "\'");
        }
		
		#if REPEAT // built in TaxTable.cs
		public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
			"" + 	( EntryID  < 1  ? "" : "EntryID=" + EntryID.ToString() + "&") +
			"" + ( TaxYear < 1 ? "TaxYear=null&" : "TaxYear=" + TaxYear.ToString() + "&") +
			"" + ( Position < 1 ? "Position=null&" : "Position=" + Position.ToString() + "&") +
			"" + ( Amount == 0 ? "Amount=null&" : "Amount=" + Amount.ToString() + "&") +
			"" + ( AppliedRate == 0 ? "AppliedRate=null&" : "AppliedRate=" + AppliedRate.ToString() + "&") +
			"" + ( TaxDeducted == 0 ? "TaxDeducted=null&" : "TaxDeducted=" + TaxDeducted.ToString() + "&") +
			"" + (CreatedBy == null ? "CreatedBy=null&" :  "CreatedBy=" + CreatedBy.ToString() + "&") +
			"" + (CreatedOn == null ? "CreatedOn=null&" :  "CreatedOn=" + CreatedOn.ToString() + "&") +
			"" + (UpdatedBy == null ? "UpdatedBy=null&" :  "UpdatedBy=" + UpdatedBy.ToString() + "&") +
			"" + (UpdatedOn == null ? "UpdatedOn=null&" :  "UpdatedOn=" + UpdatedOn.ToString() + "&") +
			"IsDeleted=" + IsDeleted + "&" + 
			"SysRowVersion=" + SysRowVersion + "&" + 
			"";
		}
		#endif
		
		public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

		#endregion Serialization

		#region methods

		//Passes your stored procedure/SQL query as an extra URL parameter
		public static string SysDataSP
		{
			private get => _SysDataSP;
			set => _SysDataSP = value;
		}
		
		//SQL query returning all the records
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "&action=1&user="
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "&session="
				+ Utils.GetSessionValue(Sessions.SessionID) + "&search="
				+ Utils.valNull(search)
				+ "&pageNo="
				+ pageNo.ToString(CultureInfo.InvariantCulture)
				+ "&pageSize="
				+ pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		//SQL query returning the first record for a given Id
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "&action=2&user="
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "&session="
				+ Utils.GetSessionValue(Sessions.SessionID)
				 + "&search="
				+ Utils.valNull(search) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		//SQL query returning the last record for a given Id
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "&action=3&user="
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "&session="
				+ Utils.GetSessionValue(Sessions.SessionID) 
				 + "&search="
				+ Utils.valNull(search) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		//SQL query returning the Previous record for a given Id
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "&action=4&user="
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "&session="
				+ Utils.GetSessionValue(Sessions.SessionID) 
				 + "&search="
				+ Utils.valNull(search) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		//SQL query returning the Next record for a given Id
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "&action=5&user="
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "&session="
				+ Utils.GetSessionValue(Sessions.SessionID)
				 + "&search="
				+ Utils.valNull(search) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
		}


		#endregion
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxTable_Search	{
		#region fields
		
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		[Display(Name = "TaxYear")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public short? TaxYear_1 { get; set; }
		
		[Display(Name = "Position")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? Position_1 { get; set; }
		
		[Display(Name = "Amount")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }
		
		[Display(Name = "AppliedRate")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? AppliedRate_1 { get; set; }
		
		[Display(Name = "TaxDeducted")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? TaxDeducted_1 { get; set; }
		
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public int? EntryID_2 { get; set; }
		
		[Display(Name = "TaxYear")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TaxYear_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public short? TaxYear_2 { get; set; }
		
		[Display(Name = "Position")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Position_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public byte? Position_2 { get; set; }
		
		[Display(Name = "Amount")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public decimal? Amount_2 { get; set; }
		
		[Display(Name = "AppliedRate")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "AppliedRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public decimal? AppliedRate_2 { get; set; }
		
		[Display(Name = "TaxDeducted")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TaxDeducted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public decimal? TaxDeducted_2 { get; set; }

		#endregion fields

		#region methods
		private string _SysDataSP = "erp_GetData";

		//Passes your stored procedure/SQL query as an extra URL parameter
		public string SysDataSP
		{
			private get => _SysDataSP;
			set => _SysDataSP = value;
		}
		//Returns the SQL query
		public string Search()
		{
			return "EXEC " + SysDataSP + "&action=50&user="
				+ Utils.GetSessionValue(Sessions.UserEntryID) + "&session="
				+ Utils.GetSessionValue(Sessions.SessionID) 
				
			   + (!EntryID_1.HasValue?"": "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			   + (!EntryID_2.HasValue?"": "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			   + (!TaxYear_1.HasValue?"": "&TaxYear_1=" + Utils.valNull(TaxYear_1.ToString(), true))
			   + (!TaxYear_2.HasValue?"": "&TaxYear_2=" + Utils.valNull(TaxYear_2.ToString(), true))
			   + (!Position_1.HasValue?"": "&Position_1=" + Utils.valNull(Position_1.ToString(), true))
			   + (!Position_2.HasValue?"": "&Position_2=" + Utils.valNull(Position_2.ToString(), true))
			   + (!Amount_1.HasValue?"": "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			   + (!Amount_2.HasValue?"": "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			   + (!AppliedRate_1.HasValue?"": "&AppliedRate_1=" + Utils.valNull(AppliedRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			   + (!AppliedRate_2.HasValue?"": "&AppliedRate_2=" + Utils.valNull(AppliedRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			   + (!TaxDeducted_1.HasValue?"": "&TaxDeducted_1=" + Utils.valNull(TaxDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			   + (!TaxDeducted_2.HasValue?"": "&TaxDeducted_2=" + Utils.valNull(TaxDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			   	 ;
		}
		#endregion methods
	}
	
}
