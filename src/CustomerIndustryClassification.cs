using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerIndustryClassification", Schema = "dbo")]
    public partial class CustomerIndustryClassification
    {
        #pragma warning disable CS1591  // Missing XML comments

        public CustomerIndustryClassification()
        {
        }

        private static string _SysDataSP = "wdbCustomerIndustryClassification_Data";
        #if REPEAT // built in ModelExtensions.CustomerIndustryClassification.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #region Entity fields

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Customer")]
        [ForeignKey("CustomerCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get; set; }

        [Required]
        [Display(Name = "Industry Classification")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int IndustryClassificationFK { get; set; }

        [Required]
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }

        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateStopped { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region Entity constructor

        public string _ModelName { get { return "CustomerIndustryClassification"; } }
        public string _TableName { get { return "tbCustomerIndustryClassification"; } }
        public string _SelectSQL { get { return "SELECT CustomerIndustryClassification.* FROM CustomerIndustryClassification"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("[", "%5b").Replace("]", "%5d").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "%5b").Replace("]", "%5d").Replace("=", "%3d").Replace(" ", "%20").Replace("+", "%2B");
        }
        
        #if REPEAT // built in ModelExtensions.CustomerIndustryClassification.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "[" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
                + (CustomerFK >= 1 ? (withParents ? "CustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&"): "")
                + (IndustryClassificationFK >= 1 ? (withParents ? "IndustryClassificationFK=" + this.IndustryClassificationIndustryClassificationFK.ToStringUrlParameters(withParents) + "&" : "IndustryClassificationFK=" + IndustryClassificationFK.ToString() + "&"): "")
                + "DateStarted=" + DateStarted.ToString() + "&" + (DateStopped == null ? "" : "DateStopped=" + DateStopped.ToString() + "&")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "]";
        }
        #endif

        #if REPEAT // built in ModelExtensions.CustomerIndustryClassification.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Entity relationships

        [InverseProperty("CustomerIndustryClassificationCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK 
        { 
            get 
            { 
                return CustomerFK >= 1 ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault()) : null; 
            }
        }
        private Customer _CustomerCustomerFK;

        [InverseProperty("CustomerIndustryClassificationIndustryClassificationFKs")]
        [ForeignKey("IndustryClassificationFK")]
        public virtual IndustryClassification IndustryClassificationIndustryClassificationFK 
        { 
            get 
            { 
                return IndustryClassificationFK >= 1 ? _IndustryClassificationIndustryClassificationFK ?? (_IndustryClassificationIndustryClassificationFK = DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE EntryID=" + IndustryClassificationFK.ToString()).FirstOrDefault()) : null; 
            }
        }
        private IndustryClassification _IndustryClassificationIndustryClassificationFK;
        #endregion

        #region Methods

        #region Data access List methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string WsqlScript = "[" + SysDataSP + "]"
                    + " @ActionType = " + Utils.SqlActionTypeValueForSearching
                    + ", @EntryID_ParamIN = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID_ParamIN = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchEntityName_ParamIN = NULL"
                    + ", @SearchEntryID_ParamIN = NULL"
                    + ", @StringIN = " + search.valNull()
                    + ", @CurrentPageNoIN = " + pageNo.ToString()
                    + ", @PageSizeIN = " + pageSize.ToString();
            return WsqlScript;

        }

        #endregion

        #region Data access Record methods
        
        public static string RowFirst(int id, string search = "")
        {
            string WsqlScript = "[" + SysDataSP + "]"
                    + " @ActionType = " + Utils.SqlActionTypeValueForRowFirst
                    + ", @EntryID_ParamIN = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID_ParamIN = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchEntityName_ParamIN = NULL"
                    + ", @SearchEntryID_ParamIN = NULL"
                    + ", @StringIN = " + search.valNull()
                    + ", @CurrentIDIN = " + id.ToString();
            return WsqlScript;
        }

        public static string RowLast(int id, string search = "")
        {
            string WsqlScript = "[" + SysDataSP + "]"
                    + " @ActionType = " + Utils.SqlActionTypeValueForRowLast
                    + ", @EntryID_ParamIN = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID_ParamIN = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchEntityName_ParamIN = NULL"
                    + ", @SearchEntryID_ParamIN = NULL"
                    + ", @StringIN = " + search.valNull()
                    + ", @CurrentIDIN = " + id.ToString();
            return WsqlScript;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string WsqlScript = "[" + SysDataSP + "]"
                    + " @ActionType = " + Utils.SqlActionTypeValueForRowPrevious
                    + ", @EntryID_ParamIN = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID_ParamIN = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchEntityName_ParamIN = NULL"
                    + ", @SearchEntryID_ParamIN = NULL"
                    + ", @StringIN = " + search.valNull()
                    + ", @CurrentIDIN = " + id.ToString();
            return WsqlScript;
        }

        public static string RowNext(int id, string search = "")
        {
            string WsqlScript = "[" + SysDataSP + "]"
                    + " @ActionType = " + Utils.SqlActionTypeValueForRowNext
                    + ", @EntryID_ParamIN = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID_ParamIN = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchEntityName_ParamIN = NULL"
                    + ", @SearchEntryID_ParamIN = NULL"
                    + ", @StringIN = " + search.valNull()
                    + ", @CurrentIDIN = " + id.ToString();
            return WsqlScript;
        }
        #endregion

        #endregion
    }

    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerIndustryClassification_Search
    {
        public CustomerIndustryClassification_Search()
        {
        }

        private string _SysDataSP = "wdbCustomerIndustryClassification_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        #region Data access search Dto methods
        
        #region Search fields
        #region Id
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        #endregion
        #region Customer
        
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { get; set; }
        #endregion
        #region Industry Classification
        
        [Display(Name = "IndustryClassificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IndustryClassificationFK_1 { get; set; }

        [Display(Name = "IndustryClassificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IndustryClassificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IndustryClassificationFK_2 { get; set; }
        #endregion
        #region Date Started
        
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }
        #endregion
        #region Date Stopped
        
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }
        #endregion
        #endregion

        #region Search method
        
        public string Search()
        {
            string WsqlScript = "[" + SysDataSP + "]"
                    + " @ActionType = " + Utils.SqlActionTypeValueForSearching
                    + ", @EntryID_ParamIN = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID_ParamIN = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 == null ? "" : ", @EntryID_1_ParamIN = " + EntryID_1.ToString().valNull(true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2_ParamIN = " + EntryID_2.ToString().valNull(true))
                    + (CustomerFK_1 == null ? "" : ", @CustomerFK_1_ParamIN = " + CustomerFK_1.ToString().valNull(true))
                    + (CustomerFK_2 == null ? "" : ", @CustomerFK_2_ParamIN = " + CustomerFK_2.ToString().valNull(true))
                    + (IndustryClassificationFK_1 == null ? "" : ", @IndustryClassificationFK_1_ParamIN = " + IndustryClassificationFK_1.ToString().valNull(true))
                    + (IndustryClassificationFK_2 == null ? "" : ", @IndustryClassificationFK_2_ParamIN = " + IndustryClassificationFK_2.ToString().valNull(true))
                    + (DateStarted_1 == null ? "" : ", @DateStarted_1_ParamIN = " + Utils.ToDateString(DateStarted_1).valNull())
                    + (DateStarted_2 == null ? "" : ", @DateStarted_2_ParamIN = " + Utils.ToDateString(DateStarted_2).valNull())
                    + (DateStopped_1 == null ? "" : ", @DateStopped_1_ParamIN = " + Utils.ToDateString(DateStopped_1).valNull())
                    + (DateStopped_2 == null ? "" : ", @DateStopped_2_ParamIN = " + Utils.ToDateString(DateStopped_2).valNull())
                    ;
            return WsqlScript;
        }
        #endregion
        #endregion
    }

    #pragma warning restore CS1591  // Missing XML comments

}
