/*
 * Holds the filter values of a search form and turns them into the text of a stored procedure
 * call. Numeric and date fields come in pairs: the _1 property is the start of a range and the _2
 * property is its end, which is checked against the start during validation. Text fields have both
 * properties, but Search passes only the _1 value. Search reads the procedure name from SysDataSP
 * and the user entry and session ID from session state, then appends one named parameter for each
 * filter that is not null. The Bind attribute on the class keeps model binding from setting
 * SysDataSP from posted form data.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsNqrResponseTrans_Search
    {
		/// <summary>
		/// The _1 properties hold a single filter value or the start of a range. The digits-only
		/// pattern rejects signs and separators, so a posted value such as "-5" fails validation.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "WsNqrResponseFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsNqrResponseFK_1 { get; set; }

		[Display(Name = "RowCnt"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RowCnt_1 { get; set; }

		/// <summary>
		/// Shown with two decimals, also in edit mode, so 12.5 appears as 12.50.
		/// </summary>
		[Display(Name = "Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }

		[Display(Name = "Emvco_code"), MaxLength(500)]
		public string Emvco_code_1 { get; set; }

		[Display(Name = "InstitutionName"), MaxLength(150)]
		public string InstitutionName_1 { get; set; }

		[Display(Name = "M_tin"), MaxLength(50)]
		public string M_tin_1 { get; set; }

		[Display(Name = "Mch_no"), MaxLength(50)]
		public string Mch_no_1 { get; set; }

		[Display(Name = "MerchantName"), MaxLength(150)]
		public string MerchantName_1 { get; set; }

		[Display(Name = "Name"), MaxLength(150)]
		public string Name_1 { get; set; }

		[Display(Name = "OrderNo"), MaxLength(30)]
		public string OrderNo_1 { get; set; }

		[Display(Name = "OrderSn"), MaxLength(500)]
		public string OrderSn_1 { get; set; }

		/// <summary>
		/// Being a nullable byte, OrderType accepts only whole numbers from 0 to 255 when bound.
		/// </summary>
		[Display(Name = "OrderType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? OrderType_1 { get; set; }

		[Display(Name = "Remark"), MaxLength(150)]
		public string Remark_1 { get; set; }

		[Display(Name = "State"), MaxLength(150)]
		public string State_1 { get; set; }

		[Display(Name = "SubMerchantName"), MaxLength(150)]
		public string SubMerchantName_1 { get; set; }

		[Display(Name = "Sub_mch_no"), MaxLength(50)]
		public string Sub_mch_no_1 { get; set; }

		[Display(Name = "Sub_name"), MaxLength(150)]
		public string Sub_name_1 { get; set; }

		[Display(Name = "Sub_no"), MaxLength(50)]
		public string Sub_no_1 { get; set; }

		/// <summary>
		/// Only the date part is shown, as day, abbreviated month and four-digit year, and the same
		/// format is used when editing.
		/// </summary>
		[Display(Name = "Time"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? Time_1 { get; set; }

		/// <summary>
		/// The _2 properties hold the end of a range. GenericCompare requires EntryID_2 to be
		/// greater than or equal to EntryID_1, so a start of 5 with an end of 3 fails validation
		/// with the message given.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "WsNqrResponseFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsNqrResponseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsNqrResponseFK_2 { get; set; }

		[Display(Name = "RowCnt"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RowCnt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? RowCnt_2 { get; set; }

		[Display(Name = "Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Amount_2 { get; set; }

		/// <summary>
		/// Text end values carry only length limits and have no compare rule, because text filters
		/// are not treated as ranges.
		/// </summary>
		[Display(Name = "Emvco_code"), MaxLength(500)]
		public string Emvco_code_2 { get; set; }

		[Display(Name = "InstitutionName"), MaxLength(150)]
		public string InstitutionName_2 { get; set; }

		[Display(Name = "M_tin"), MaxLength(50)]
		public string M_tin_2 { get; set; }

		[Display(Name = "Mch_no"), MaxLength(50)]
		public string Mch_no_2 { get; set; }

		[Display(Name = "MerchantName"), MaxLength(150)]
		public string MerchantName_2 { get; set; }

		[Display(Name = "Name"), MaxLength(150)]
		public string Name_2 { get; set; }

		[Display(Name = "OrderNo"), MaxLength(30)]
		public string OrderNo_2 { get; set; }

		[Display(Name = "OrderSn"), MaxLength(500)]
		public string OrderSn_2 { get; set; }

		[Display(Name = "OrderType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "OrderType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public byte? OrderType_2 { get; set; }

		[Display(Name = "Remark"), MaxLength(150)]
		public string Remark_2 { get; set; }

		[Display(Name = "State"), MaxLength(150)]
		public string State_2 { get; set; }

		[Display(Name = "SubMerchantName"), MaxLength(150)]
		public string SubMerchantName_2 { get; set; }

		[Display(Name = "Sub_mch_no"), MaxLength(50)]
		public string Sub_mch_no_2 { get; set; }

		[Display(Name = "Sub_name"), MaxLength(150)]
		public string Sub_name_2 { get; set; }

		[Display(Name = "Sub_no"), MaxLength(50)]
		public string Sub_no_2 { get; set; }

		[Display(Name = "Time"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Time_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? Time_2 { get; set; }

		/// <summary>
		/// Starting value of the procedure name. It is replaced through the setter, and the
		/// class-level Bind exclusion means a form post cannot change it.
		/// </summary>
		private string sysDataSP = "SYS_DATA_SP_PLACEHOLDER";
		public string SysDataSP
		{
			// The getter is private, so the name can be set from outside but only this class reads
			// it, in Search.
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		public string Search()
		{
			// @p_Entry and @p_SessionID are always written first and without a leading comma.
			// Every optional fragment after them begins with its own comma, so the list stays well
			// formed whatever filters are left out.
			return " EXEC " + SysDataSP
				 + " @p_Entry=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				 + ",@p_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))

				 + (this.EntryID_1 == null ? "" : ",@p_EntryID_1=" + MyCode.Utils.valNull("" + EntryID_1, true))
				 + (this.EntryID_2 == null ? "" : ",@p_EntryID_2=" + MyCode.Utils.valNull("" + EntryID_2, true))
				 + (this.WsNqrResponseFK_1 == null ? "" : ",@p_WsNqrResponseFK_1=" + MyCode.Utils.valNull("" + WsNqrResponseFK_1, true))
				 + (this.WsNqrResponseFK_2 == null ? "" : ",@p_WsNqrResponseFK_2=" + MyCode.Utils.valNull("" + WsNqrResponseFK_2, true))
				 + (this.RowCnt_1 == null ? "" : ",@p_RowCnt_1=" + MyCode.Utils.valNull("" + RowCnt_1, true))
				 + (this.RowCnt_2 == null ? "" : ",@p_RowCnt_2=" + MyCode.Utils.valNull("" + RowCnt_2, true))
				 + (this.Amount_1 == null ? "" : ",@p_Amount_1=" + MyCode.Utils.valNull("" + Amount_1, true))
				 + (this.Amount_2 == null ? "" : ",@p_Amount_2=" + MyCode.Utils.valNull("" + Amount_2, true))
				 + (this.Emvco_code_1 == null ? "" : ",@p_Emvco_code_1=" + MyCode.Utils.valNull(Emvco_code_1, false))
				 + (this.InstitutionName_1 == null ? "" : ",@p_InstitutionName_1=" + MyCode.Utils.valNull(InstitutionName_1, false))
				 + (this.M_tin_1 == null ? "" : ",@p_M_tin_1=" + MyCode.Utils.valNull(M_tin_1, false))
				 + (this.Mch_no_1 == null ? "" : ",@p_Mch_no_1=" + MyCode.Utils.valNull(Mch_no_1, false))
				 + (this.MerchantName_1 == null ? "" : ",@p_MerchantName_1=" + MyCode.Utils.valNull(MerchantName_1, false))
				 + (this.Name_1 == null ? "" : ",@p_Name_1=" + MyCode.Utils.valNull(Name_1, false))
				 + (this.OrderNo_1 == null ? "" : ",@p_OrderNo_1=" + MyCode.Utils.valNull(OrderNo_1, false))
				 + (this.OrderSn_1 == null ? "" : ",@p_OrderSn_1=" + MyCode.Utils.valNull(OrderSn_1, false))
				 + (this.OrderType_1 == null ? "" : ",@p_OrderType_1=" + MyCode.Utils.valNull("" + OrderType_1, true))
				 + (this.OrderType_2 == null ? "" : ",@p_OrderType_2=" + MyCode.Utils.valNull("" + OrderType_2, true))
				 + (this.Remark_1 == null ? "" : ",@p_Remark_1=" + MyCode.Utils.valNull(Remark_1, false))
				 + (this.State_1 == null ? "" : ",@p_State_1=" + MyCode.Utils.valNull(State_1, false))
				 + (this.SubMerchantName_1 == null ? "" : ",@p_SubMerchantName_1=" + MyCode.Utils.valNull(SubMerchantName_1, false))
				 + (this.Sub_mch_no_1 == null ? "" : ",@p_Sub_mch_no_1=" + MyCode.Utils.valNull(Sub_mch_no_1, false))
				 + (this.Sub_name_1 == null ? "" : ",@p_Sub_name_1=" + MyCode.Utils.valNull(Sub_name_1, false))
				 + (this.Sub_no_1 == null ? "" : ",@p_Sub_no_1=" + MyCode.Utils.valNull(Sub_no_1, false))
				 + (this.Time_1 == null ? "" : ",@p_Time_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Time_1)))
				 + (this.Time_2 == null ? "" : ",@p_Time_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Time_2)))
				;
		}
    }
}
