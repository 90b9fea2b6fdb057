using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class WsSterlingAccountStmt_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }
        
        [Display(Name = "WsSterlingApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public Int32? WsSterlingApiFK_1 { get; set; }
        
        [Display(Name = "CustomerBankAccountFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public Int32? CustomerBankAccountFK_1 { get; set; }
        
        [Display(Name = "AccountNumber")]
	    [MaxLength(50)]
        public string AccountNumber_1 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "ReferenceID")]
        public string ReferenceID_1 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "RequestType")]
        public string RequestType_1 { get; set; }
        
        [Display(Name = "StartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? StartDate_1 { get; set; }
        
        [Display(Name = "EndDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }
        
        [Display(Name = "RequestDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? RequestDate_1 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get; set; }
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(CompareToPropertyName = "WsSterlingApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsSterlingApiFK")]
        public Int32? WsSterlingApiFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CustomerBankAccountFK")]
        public Int32? CustomerBankAccountFK_2 { get; set; }
        
        [Display(Name = "AccountNumber")]
	    [MaxLength(50)]
        public string AccountNumber_2 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "ReferenceID")]
        public string ReferenceID_2 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "RequestType")]
        public string RequestType_2 { get; set; }
        
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? StartDate_2 { get; set; }
        
        [Display(Name = "EndDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get; set; }
        
        [Display(Name = "RequestDate")]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? RequestDate_2 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }
        
        #if REPEAT // built in WsSterlingAccountStmt.cs
        private string _SysDataSP = "[ws].[sp_WsSterlingAccountStmt_Select]";
        #endif
        
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        
        public string Search()
        {
            return @"EXEC " + SysDataSP +
              " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") +
              ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"NULL") +
              (EntryID_1.HasValue
             ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)
            : "") +
              (EntryID_2.HasValue
             ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)
            : "") +
              (WsSterlingApiFK_1.HasValue
             ? ", @WsSterlingApiFK_1 = " + Utils.valNull(WsSterlingApiFK_1.ToString(), true)
            : "") +
              (WsSterlingApiFK_2.HasValue
             ? ", @WsSterlingApiFK_2 = " + Utils.valNull(WsSterlingApiFK_2.ToString(), true)
            : "") +
              (CustomerBankAccountFK_1.HasValue
             ? ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)
            : "") +
              (CustomerBankAccountFK_2.HasValue
             ? ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)
            : "") +
              (AccountNumber_1 != null
            ? ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false)
            : "") +
              (ReferenceID_1 != null
            ? ", @ReferenceID_1 = " + Utils.valNull(ReferenceID_1, false)
            : "") +
              (RequestType_1 != null
            ? ", @RequestType_1 = " + Utils.valNull(RequestType_1, false)
            : "") +
              (StartDate_1.HasValue
            ? ", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1))
            : "") +
              (StartDate_2.HasValue
            ? ", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2))
            : "") +
              (EndDate_1.HasValue
            ? ", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1))
            : "") +
              (EndDate_2.HasValue
            ? ", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2))
            : "") +
              (RequestDate_1.HasValue
            ? ", @RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1))
            : "") +
              (RequestDate_2.HasValue
            ? ", @RequestDate_2 = " + Utils.valNull(Utils.ToDateString(RequestDate_2))
            : "") +
              (ResponseCode_1 != null
            ? ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false)
            : "");
        }
    }
}
