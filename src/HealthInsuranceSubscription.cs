/*
 * Maps rows of the dbo table tbHealthInsuranceSubscription, with validation and display
 * attributes, and builds SQL batch text that runs a configurable stored procedure for paged lists
 * and first/last/previous/next row navigation, passing the current session's user entry ID and
 * session ID. It also turns a record into query-string style text, with HTML-escaped,
 * JSON-oriented and stripped variants. Parent records are loaded on first read by key queries and
 * cached per instance, while child admissions are fetched anew on each call with an optional
 * filter.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    	
    [Table("tbHealthInsuranceSubscription",Schema="dbo")]
	public class HealthInsuranceSubscription
	{
		public HealthInsuranceSubscription() 
        {        }

        /// <summary>
        /// Caches for the four parent properties, null until first read; a lookup that finds no row
        /// leaves the field null, so the next read queries again.
        /// </summary>
        private HealthInsurancePlan _HealthInsurancePlanHealthInsurancePlanFK;
        private Noncorporate _NoncorporateBeneficiaryFK;
        private Customer _CustomerPayingCustomerFK;
        private BillDetails _BillDetailsBillDetailsFK;

        /// <summary>
        /// Static, so one procedure name is shared by every caller in the process; assigning
        /// SysDataSP changes the text of every later ALL and Row call.
        /// </summary>
        private static string _SysDataSP = "spHealthInsuranceSubscription";
        /// <summary>
        /// Writable from outside but readable only inside the class.
        /// </summary>
        static public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Null becomes empty and each apostrophe is doubled so the text stays inside the quoted
        /// SQL literal it is pasted into, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string SearchLiteral(string search)
        {
            return (search ?? "").Replace("'", "''");
        }
        static public string ALL(string search = "", int pageNo = 1, int pageSize=25)
        {
            return "declare @p1 varchar(10) set @p1=''; exec " + SysDataSP+" @p1 out , '" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "','" + SearchLiteral(search) + "'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same call shape as ALL, but the slot ALL fills with the page number holds the fixed code
        /// 1 and the last argument is the row id.
        /// </summary>
        static public string RowFirst(int id, string search = "")
        {
            return "declare @p1 varchar(10) set @p1=''; exec " + SysDataSP + " @p1 out , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "','" + SearchLiteral(search) + "',1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// As RowFirst with code 2 in that slot.
        /// </summary>
        static public string RowLast(int id, string search = "")
        {
            return "declare @p1 varchar(10) set @p1=''; exec " + SysDataSP + " @p1 out , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "','" + SearchLiteral(search) + "',2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// As RowFirst with code 3 in that slot.
        /// </summary>
        static public string RowPrevious(int id, string search = "")
        {
            return "declare @p1 varchar(10) set @p1=''; exec " + SysDataSP + " @p1 out , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "','" + SearchLiteral(search) + "',3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// As RowFirst with code 4 in that slot.
        /// </summary>
        static public string RowNext(int id, string search = "")
        {
            return "declare @p1 varchar(10) set @p1=''; exec " + SysDataSP + " @p1 out , '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "','" + SearchLiteral(search) + "',4," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Identity column; the regex attributes on integer fields check the text submitted from
        /// forms.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int EntryID { get; set; }
                
        /// <summary>
        /// The ForeignKey attribute names the navigation property that loads this plan.
        /// </summary>
        [Display(Name = "Health Insurance Plan")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("HealthInsurancePlanHealthInsurancePlanFK")]
        [Required]
        public  int HealthInsurancePlanFK { get; set; }
                
        [Display(Name = "Beneficiary")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int BeneficiaryFK { get; set; }
                
        [Display(Name = "Paying Customer")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int PayingCustomerFK { get; set; }
                
        /// <summary>
        /// Date fields show as dd-MMM-yyyy in edit mode as well as display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Coverage Start Date")]
        [Required]
        public  DateTime CoverageStartDate { get; set; }
                
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Coverage Expiry Date")]
        [Required]
        public  DateTime CoverageExpiryDate { get; set; }
                
        [Display(Name = "Insurance Ref")]
        [MaxLength(50)]
        public  string InsuranceRef { get; set; }
                
        [Display(Name = "Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? BillDetailsFK { get; set; }
                
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? CreatedBy { get; set; }
                
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public  DateTime? CreatedOn { get; set; }
                
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? UpdatedBy { get; set; }
                
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public  DateTime? UpdatedOn { get; set; }
                
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
                
        /// <summary>
        /// Hidden input, so the value goes out with the form and comes back on post.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
                
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
                
        public string _ModelName {get { return "HealthInsuranceSubscription"; } }
        public string _TableName { get { return "tbHealthInsuranceSubscription"; } }

        /// <summary>
        /// Lists the same 15 columns the properties map, with no WHERE; the trailing space lets
        /// callers append a clause directly.
        /// </summary>
        public string _SelectSQL {
            get {
                return "SELECT [EntryID],[HealthInsurancePlanFK],[BeneficiaryFK],[PayingCustomerFK],[CoverageStartDate],[CoverageExpiryDate],[InsuranceRef],[BillDetailsFK],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [tbHealthInsuranceSubscription] ";
            }
        }
       
        /// <summary>
        /// Uses the form without parent records; "&amp;" is escaped before "&lt;" so the "&amp;" of
        /// "&amp;lt;" is not escaped again, and every "?" is removed, including any inside values.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "&amp;").Replace("<", "&lt;").Replace("?","");
        }

        /// <summary>
        /// Defaults to including parent records, which triggers their database lookups. The escape
        /// order keeps "&amp;" first for the same reason as ToString, and CRLF becomes &lt;br/&gt;.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents:withParents).Replace("&", "&amp;").Replace("<", "&lt;").Replace("'", "&#39;").Replace("\"","&quot;").Replace("\r\n","<br/>");
        }
        /// <summary>
        /// Builds the pairs by concatenation, so separators double, e.g. EntryID 5 and plan key 3
        /// without parents give "?EntryID=5&amp;&amp;HealthInsurancePlanFK=3&amp;". An EntryID
        /// below 1 still emits "EntryID=" with no value, whereas a key below 1 or a null
        /// BillDetailsFK is left out entirely. With withParents, each key is replaced by its
        /// parent's own nested parameter text. Dates and nullable values use the current culture's
        /// ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var txt = "?"+
( EntryID <1?"EntryID=" :"EntryID=" + EntryID+"&")+
( HealthInsurancePlanFK <1?"" :(withParents?"&HealthInsurancePlanHealthInsurancePlanFK=" +HealthInsurancePlanHealthInsurancePlanFK.ToStringUrlParameters(withParents)+"&": "&HealthInsurancePlanFK=" +HealthInsurancePlanFK+"&"))+
( BeneficiaryFK <1?"" :(withParents?"&NoncorporateBeneficiaryFK=" +NoncorporateBeneficiaryFK.ToStringUrlParameters(withParents)+"&": "&BeneficiaryFK=" +BeneficiaryFK+"&"))+
( PayingCustomerFK <1?"" :(withParents?"&CustomerPayingCustomerFK=" +CustomerPayingCustomerFK.ToStringUrlParameters(withParents)+"&": "&PayingCustomerFK=" +PayingCustomerFK+"&"))+
"&CoverageStartDate=" + CoverageStartDate + 
"&CoverageExpiryDate=" + CoverageExpiryDate + "&" +
(string.IsNullOrEmpty(InsuranceRef) ? "&InsuranceRef=" : "&InsuranceRef=" + InsuranceRef + "&") + 
( !BillDetailsFK.HasValue?"" :(withParents?"&BillDetailsBillDetailsFK=" +BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)+"&": "&BillDetailsFK=" +BillDetailsFK+"&"))+
(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&") + 
(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&") + 
(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + 
(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + 
"&IsDeleted=" + IsDeleted+ 
"&SysRowVersion=" + SysRowVersion+ "&" +
(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&") + 
"";
            return txt;
        }
		
        /// <summary>
        /// Removes every "?", "&amp;" and ";", so pairs run together, e.g.
        /// "EntryID=5HealthInsurancePlanFK=3".
        /// </summary>
        public string ToStringUrl()
                {
                    return this.ToStringUrlParameters().Replace("?","").Replace("&","").Replace(";","");
                }

				/// <summary>
				/// A key below 1 returns null without a query; otherwise the cached parent is
				/// returned, or the first row of the key lookup is stored and returned. The cache
				/// is not cleared when HealthInsurancePlanFK changes, so later reads return the
				/// parent loaded for the earlier key.
				/// </summary>
				[ForeignKey("HealthInsurancePlanFK")]
                [InverseProperty("HealthInsuranceSubscriptionHealthInsurancePlanFKs")]
                public virtual HealthInsurancePlan HealthInsurancePlanHealthInsurancePlanFK {
                    get {
                        return HealthInsurancePlanFK < 1 ? null : _HealthInsurancePlanHealthInsurancePlanFK ?? (_HealthInsurancePlanHealthInsurancePlanFK = DTO.HealthInsurancePlan_X("SELECT * FROM tbHealthInsurancePlan WHERE EntryID=" + HealthInsurancePlanFK).FirstOrDefault());
                    }
                }
				/// <summary>
				/// Same lazy lookup and caching as the plan, keyed on BeneficiaryFK against
				/// tbNoncorporate.
				/// </summary>
				[ForeignKey("BeneficiaryFK")]
                [InverseProperty("HealthInsuranceSubscriptionBeneficiaryFKs")]
                public virtual Noncorporate NoncorporateBeneficiaryFK {
                    get {
                        return BeneficiaryFK < 1 ? null : _NoncorporateBeneficiaryFK ?? (_NoncorporateBeneficiaryFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + BeneficiaryFK).FirstOrDefault());
                    }
                }
				/// <summary>
				/// Same lazy lookup and caching, keyed on PayingCustomerFK against tbCustomer.
				/// </summary>
				[ForeignKey("PayingCustomerFK")]
                [InverseProperty("HealthInsuranceSubscriptionPayingCustomerFKs")]
                public virtual Customer CustomerPayingCustomerFK {
                    get {
                        return PayingCustomerFK < 1 ? null : _CustomerPayingCustomerFK ?? (_CustomerPayingCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PayingCustomerFK).FirstOrDefault());
                    }
                }
				/// <summary>
				/// Tests HasValue rather than "&lt; 1", so a key of 0 still runs a lookup.
				/// </summary>
				[ForeignKey("BillDetailsFK")]
                [InverseProperty("HealthInsuranceSubscriptionBillDetailsFKs")]
                public virtual BillDetails BillDetailsBillDetailsFK {
                    get {
                        return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault());
                    }
                }
                		
                /// <summary>
                /// No caching, so each call queries again. A filter rejected by
                /// CRUD.IsFilterCondition throws; a nonblank filter not starting with "where"
                /// (case-insensitive, after trimming) gets that prefix. The filter is appended
                /// right after the id, so id 7 with "IsDeleted=0" passes
                /// "&amp;HealthInsuranceSubscriptionFK=7where IsDeleted=0".
                /// </summary>
                public virtual async Task<ICollection<PatientAdmission>>    PatientAdmissionHealthInsuranceSubscriptionFKs(string sqlFilter="") {
                    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                     if(sqlFilter.Trim()!="" &&!sqlFilter.Trim().ToLower().StartsWith("where"))
                    {
                        sqlFilter = "where "+sqlFilter;
                    }
                    return await DTO.PatientAdmission("" +
                            "&HealthInsuranceSubscriptionFK=" + this.EntryID+sqlFilter+"");
                }
				
						
	}
	
}
