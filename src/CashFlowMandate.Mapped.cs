using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    ///<summary>This class containts all fields in the cashflowmandate table list.</summary>
    [Table("tbCashFlowMandate", Schema = "dbo")]
    public partial class CashFlowMandate
    {
        ///<summary>This is the constructor that initializes the object.</summary>
        public CashFlowMandate() { }

        private CashFlow _cashFlowCashFlowFK;

        private CustomerMandate _customerMandateCustomerMandateFK;


        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Cash Flow")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CashFlowCashFlowFK")]
        public int CashFlowFK { get; set; }

        [Display(Name = "Customer Mandate")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerMandateFK { get; set; }

        [Display(Name = "Date Confirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        public DateTime DateConfirmed { get; set; }

        [Display(Name = "Requested Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        public decimal RequestedAmount { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } = false;

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

//RECORD FUNCTIONS: All Functions required by the records in this page.


        ///<summary>This is the name readily interpretable on table</summary>
        #if REPEAT // built in CashFlowMandate.cs
        public string _ModelName { get { return "Cash Flow Mandate" ;  } }
        #endif

        ///<summary>This is the table name of the record.</summary>
        #if REPEAT // built in CashFlowMandate.cs
        public string _TableName { get { return "CashFlowMandate";  } }
        #endif

        ///<summary>This is the stored procedure name that is used for insert, update and delete functions for the record.</summary>
        #if REPEAT // built in CashFlowMandate.cs
        public string _SelectSQL { get { return "winsp_sys_CashFlowMandate_Data";  } }
        #endif

        ///<summary>This function outputs a one line url parameter string with all the record properties.</summary>
        ///<returns>A compacted Url parameter string of all the fields in the object.</returns>
        public override string ToString()
		{
				return ToStringUrlParameters().Replace("&amp;", "&").Replace("?dao=", "").Replace("&dao=", "");
		}

        ///<summary>This function outputs a one line url parameter string with all the record properties.</summary>
        ///<returns>A compacted Url parameter string of all the fields in the object.</returns>
        public string ToStringJson(bool withParents = true)
		{
				return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?dao=", "").Replace("&dao=", "").Replace("&#039;", "\'").Replace("&#034;", "\"");
		}

        ///<summary>This function outputs a one line url parameter string with all the record properties.</summary>
        ///<returns>A compacted Url parameter string of all the fields in the object.</returns>
        #if REPEAT // built in CashFlowMandate.cs
        public string ToStringUrlParameters(bool withParents = false)
		{
				return "?dao=" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&dao=" : "&EntryID=null") + (CashFlowFK < 1 ? "" : withParents ? "&CashFlowFK=" + CashFlowCashFlowFK.ToStringUrlParameters(withParents) + "&dao=" : "&CashFlowFK=" + CashFlowFK.ToString() + "&dao=") + (CustomerMandateFK < 1 ? "" : withParents ? "&CustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&dao=" : "&CustomerMandateFK=" + CustomerMandateFK.ToString() + "&dao=") + "&DateConfirmed=" + DateConfirmed.ToString() + "&dao=" + (RequestedAmount == 0 ? "&RequestedAmount=null" : "&RequestedAmount=" + RequestedAmount.ToString() + "&dao=") + (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "&dao=") + (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "&dao=") + (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "&dao=") + (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "&dao=") + "&IsDeleted=" + IsDeleted.ToString() + "&dao=&SysRowVersion=" + SysRowVersion.ToString() + "&dao=" + (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "&dao=") + "&amp;";
		}
        #endif

        ///<summary>This function outputs a one line url parameter string with all the record properties.</summary>
        ///<returns>A compacted Url parameter string of all the fields in the object.</returns>
        #if REPEAT // built in CashFlowMandate.cs
        public string ToStringUrl()
		{
				return ToStringUrlParameters().Replace("?dao=", "").Replace("&amp;", "").Replace("&dao=", "");
		}
        #endif

        //*** RELATIONSHIP FUNCTIONS ***


        ///<summary>This function calls child records in the table: CashFlowMandateApproval. </summary>
        ///<returns>All Child records in the page parentgroups.linkfk field</returns>
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalCashFlowMandateFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            var dtoParents = await DTO.CustomerMandateApproval("select * from winview_CashFlowMandateApproval where IsDeleted = 0 And CashFlowMandateFK=" + EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by ds_seq"));
            return dtoParents;
        }

//LOOKUP FUNCTIONS: This consists of all looked up variables in this page.


        ///<summary>This function calls the field: CashFlowFK. </summary>
        [InverseProperty("CashFlowMandateCashFlowFKs")]
        [ForeignKey("CashFlowFK")]
        public virtual CashFlow CashFlowCashFlowFK
        {
            get
            {
                if (CashFlowFK >= 1)
                {
                    var dtoChild = _cashFlowCashFlowFK ?? (_cashFlowCashFlowFK = DTO.CashFlow_X("select * from winview_CashFlow where EntryID=" + CashFlowFK.ToString()).FirstOrDefault());
                    return dtoChild;
                }
                return null;
            }
        }

        ///<summary>This function calls the field: CustomerMandateFK. </summary>
        [InverseProperty("CashFlowMandateCustomerMandateFKs")]
        [ForeignKey("CustomerMandateFK")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                if (CustomerMandateFK >= 1)
                {
                    var dtoChild = _customerMandateCustomerMandateFK ?? (_customerMandateCustomerMandateFK = DTO.CustomerMandate_X("select * from winview_CustomerMandate where EntryID=" + CustomerMandateFK.ToString()).FirstOrDefault());
                    return dtoChild;
                }
                return null;
            }
        }


//SYSTEM FUNCTIONS: SYSTEM GENERATED FIXED FUNCTIONS FOR ALL RECORDS.

        /// <summary>This is the name of the SP used by the sql select generator.</summary>
        private static string _SysDataSP = "winsp_sys_CashFlowMandate_Data";

        /// <summary>This is the name of the SP used by the sql select generator.</summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        /// <summary>The returns the sql code to select all the data in the record.</summary>
		#if REPEAT // built in CashFlowMandate.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			 return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ((string)"" + ", @UserSessionID = " +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + ((string)"" + ", @Where = " + Utils.valNull(search)) + ((string)"" + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)) + ((string)"" + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif


        /// <summary>The returns the sql code to select the first data in the record.</summary>
		#if REPEAT // built in CashFlowMandate.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ((string)"" + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + ((string)"" + ", @Where = " + Utils.valNull(search)) + ((string)"" + ", @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif


        /// <summary>The returns the sql code to select the last data in the record.</summary>
		#if REPEAT // built in CashFlowMandate.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ((string)"" + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + ((string)"" + ", @Where = " + Utils.valNull(search)) + ((string)"" + ", @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif


        /// <summary>The returns the sql code to select the previous data in the record.</summary>
		#if REPEAT // built in CashFlowMandate.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ((string)"" + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + ((string)"" + ", @Where = " + Utils.valNull(search)) + ((string)"" + ", @Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif


        /// <summary>The returns the sql code to select the next data in the record.</summary>
		#if REPEAT // built in CashFlowMandate.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ((string)"" + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + ((string)"" + ", @Where = " + Utils.valNull(search)) + ((string)"" + ", @Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif

    }

}
