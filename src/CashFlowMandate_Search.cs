using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<summary>This class containts all search and sqlserver search fields of the CashFlowMandate table.</summary>
    public partial class CashFlowMandate_Search
    {
        ///<summary>This is the constructor that initializes the object.</summary>
        public CashFlowMandate_Search() { }

#if REPEAT // built in CashFlowMandate.SearchClass.cs
public string SysDataSP { private get; set; } = "winsp_sys_CashFlowMandate_Data";
#endif

		#if REPEAT // built in CashFlowMandate.SearchClass.cs
		public string Search()
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ((string)"" + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + (string)(EntryID_1 == null ? "" : "" + ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true).ToString()) + (string)(EntryID_2 == null ? "" : "" + ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true).ToString()) + (string)(CashFlowFK_1 == null ? "" : "" + ", @CashFlowFK_1 = " + Utils.valNull(CashFlowFK_1.ToString(), true).ToString()) + (string)(CashFlowFK_2 == null ? "" : "" + ", @CashFlowFK_2 = " + Utils.valNull(CashFlowFK_2.ToString(), true).ToString()) + (string)(CustomerMandateFK_1 == null ? "" : "" + ", @CustomerMandateFK_1 = " + Utils.valNull(CustomerMandateFK_1.ToString(), true).ToString()) + (string)(CustomerMandateFK_2 == null ? "" : "" + ", @CustomerMandateFK_2 = " + Utils.valNull(CustomerMandateFK_2.ToString(), true).ToString()) + (string)(DateConfirmed_1 == null ? "" : "" + ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)).ToString()) + (string)(DateConfirmed_2 == null ? "" : "" + ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)).ToString()) + (string)(RequestedAmount_1 == null ? "" : "" + ", @RequestedAmount_1 = " + Utils.valNull(RequestedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true).ToString()) + (string)(RequestedAmount_2 == null ? "" : "" + ", @RequestedAmount_2 = " + Utils.valNull(RequestedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true).ToString());
		}
		#endif

        ///<summary>This is the Id field to search for records.</summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;

        ///<summary>This is the CashFlowFK field to search for records.</summary>
        [Display(Name = "CashFlowFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CashFlowFK_1 { get; set; } = null;

        ///<summary>This is the CustomerMandateFK field to search for records.</summary>
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; } = null;

        ///<summary>This is the DateConfirmed field to search for records.</summary>

        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateConfirmed_1 { get; set; } = null;

        ///<summary>This is the RequestedAmount field to search for records.</summary>
        [Display(Name = "RequestedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? RequestedAmount_1 { get; set; } = null;
        ///<summary>This is the Id field to search for records.</summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } = null;

        ///<summary>This is the CashFlowFK field to search for records.</summary>
        [Display(Name = "CashFlowFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CashFlowFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CashFlowFK_2 { get; set; } = null;

        ///<summary>This is the CustomerMandateFK field to search for records.</summary>
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerMandateFK_2 { get; set; } = null;

        ///<summary>This is the DateConfirmed field to search for records.</summary>

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; } = null;

        ///<summary>This is the RequestedAmount field to search for records.</summary>
        [Display(Name = "RequestedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "RequestedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? RequestedAmount_2 { get; set; } = null;
    }

}
