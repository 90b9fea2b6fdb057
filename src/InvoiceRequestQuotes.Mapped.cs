/*
 * Maps rows of tbInvoiceRequestQuotes to validated, display-annotated properties. It builds EXEC
 * command text for a stored procedure named by the shared SysDataSP, both for paging and for
 * moving between rows. It flattens its values into one URL-parameter string, and ToString,
 * ToStringJson and ToStringUrl all reshape that string. Child lists are fetched on demand through
 * DTO with a filter that CRUD.IsFilterCondition must accept. Parent records are loaded lazily and
 * cached in private fields, so ToStringUrlParameters with withParents true can trigger database
 * lookups.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI.WebControls;
    using System.Xml.Serialization;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json;

    #pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

    [Table("tbInvoiceRequestQuotes", Schema = "dbo")]
    public partial class InvoiceRequestQuotes
    {
        /// <summary>
        /// Does no initialization, so EntryID and the other non-nullable numbers start at 0 and the
        /// nullable fields start null until they are assigned.
        /// </summary>
        public InvoiceRequestQuotes()
        {
        }

        #region Properties

        /// <summary>
        /// Static, so it is shared by every instance: assigning SysDataSP changes the procedure
        /// name used by all later calls to ALL and the Row methods, not just one object's.
        /// </summary>
        static string _SysDataSP = "InvoiceRequestQuotes_AB";
        public static string SysDataSP
        {
            // Private, so only this class can read the procedure name; outside code can replace it
            // but cannot read it back.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        
        public string _ModelName
        {
            get
            {
                return "InvoiceRequestQuotes";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbInvoiceRequestQuotes";
            }
        }

        /// <summary>
        /// Returns the same text as the initial SysDataSP value, but as a literal, so it does not
        /// follow later assignments to SysDataSP.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "InvoiceRequestQuotes_AB";
            }
        }

        /// <summary>
        /// InvoiceRequestQuotes unique identifier
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32 EntryID { get; set; }

        /// <summary>
        /// foreign key
        /// </summary>
        [Required]
        [Display(Name = "Invoice Request")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("InvoiceRequestInvoiceRequestFK")]
        public System.Int32 InvoiceRequestFK { get; set; }

        /// <summary>
        /// foreign key
        /// </summary>
        [Required]
        [Display(Name = "From Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32 FromCustomerFK { get; set; }

        /// <summary>
        /// Quote Ref
        /// </summary>
        [Required]
        [Display(Name = "Quote Ref")]
        [MaxLength(50)]
        public string QuoteRef { get; set; }

        /// <summary>
        /// Quote Date
        /// </summary>
        [Required]
        [Display(Name = "Quote Date")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime QuoteDate { get; set; }

        /// <summary>
        /// Quote Amount
        /// </summary>
        [Required]
        [Display(Name = "Quote Amount")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Decimal QuoteAmount { get; set; }

        /// <summary>
        /// foreign key
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? CurrencyFK { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Required]
        [Display(Name = "Notes")]
        [MaxLength(100)]
        public string Notes { get; set; }

        /// <summary>
        /// Approved Amount
        /// </summary>
        [Display(Name = "Approved Amount")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Decimal? ApprovedAmount { get; set; }

        /// <summary>
        /// foreign key
        /// </summary>
        [Display(Name = "Approved By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? ApprovedBy { get; set; }

        /// <summary>
        /// Date Approved
        /// </summary>
        [Display(Name = "Date Approved")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? DateApproved { get; set; }

        /// <summary>
        /// Is Approval Complete?
        /// </summary>
        [Required]
        [Display(Name = "Approval Complete?")]
        public System.Boolean IsApprovalComplete { get; set; }

        /// <summary>
        /// foreign key
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? CreatedBy { get; set; }

        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; }

        /// <summary>
        /// foreign key
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? UpdatedBy { get; set; }

        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Deleted?
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public System.Boolean IsDeleted { get; set; }

        /// <summary>
        /// MVC editor templates render this as a hidden field, so the row version goes back with a
        /// posted form without being shown for editing.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public System.Int64 SysRowVersion { get; set; }

        /// <summary>
        /// Optional, unlike QuoteRef and Notes; an empty or null value serializes as a bare
        /// "&amp;SysRef=" in ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Cache for InvoiceRequestInvoiceRequestFK. It stays null until the first read with
        /// InvoiceRequestFK of 1 or more, and once filled it is returned even if InvoiceRequestFK
        /// changes later.
        /// </summary>
        private InvoiceRequest _InvoiceRequestInvoiceRequestFK; 

        #endregion Properties

        #region Methods

        /// <summary>
        /// Starts from ToStringUrlParameters(false), turns double quotes into single quotes and
        /// drops every ? and &amp;. The closing § stays. For example,
        /// "?EntryID=7&amp;InvoiceRequestFK=3&amp;..." becomes "EntryID=7InvoiceRequestFK=3...".
        /// </summary>
        public override string ToString()
        {
            string s = this.ToStringUrlParameters(false);
            s = s.Replace(@"""", @"'").Replace("?", "");
            s = s.Replace("&", "");
            return s;
        }

        /// <summary>
        /// withParents defaults to true here, so reading this can load parent records. Only the
        /// EntryID key is turned into JSON form; the other fields keep their Name=value&amp; shape.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string s = this.ToStringUrlParameters(withParents);
            s = s.Replace(@"""", @"'").Replace("?", "");
            // Removes the "\/Date(" prefix wherever it appears in the text, including inside any
            // nested parent strings.
            s = s.Replace(@"\/Date(", "");
            s = s.Replace("&EntryID=", @""",""EntryID"":"); // all fields with JSON applied
            // This runs after the "&EntryID=" replacement, so it only catches the remaining
            // unprefixed occurrence. That is this instance's own EntryID, which follows the
            // removed leading ?: "EntryID=7&..." becomes {"EntryID":7&....
            s = s.Replace("EntryID=", @"{""EntryID"":");
            return s;
        }

        /// <summary>
        /// Format all object field values as Url parameters for caching
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Values that are present are written as "Name=value&" and absent ones as "&Name=", so
            // the result can hold doubled "&&" separators. A parent key below 1, or null, is left
            // out entirely. QuoteAmount of zero counts as empty. QuoteDate, IsApprovalComplete,
            // IsDeleted and SysRowVersion are always written as "&Name=value&". Values use their
            // default ToString, so dates and decimals follow the current culture. With withParents
            // true, each present parent key is followed by that parent's own parameter string. If
            // a lookup finds no row, the call on the null parent throws a NullReferenceException.
            // Example: EntryID 0, InvoiceRequestFK 3, FromCustomerFK 0 start as
            // "?EntryID=&InvoiceRequestFK=3&".
            return
                "?" +
                    (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "EntryID=&") + // common
                    (this.InvoiceRequestFK < 1 ? "" : withParents ? "&InvoiceRequestFK=" + this.InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestFK=" + (this.InvoiceRequestFK.ToString()) + "&") + // parent with code
                    (this.FromCustomerFK < 1 ? "" : withParents ? "&FromCustomerFK=" + this.CustomerFromCustomerFK.ToStringUrlParameters(withParents) + "&" : "FromCustomerFK=" + (this.FromCustomerFK.ToString()) + "&") + // parent with code
                    (string.IsNullOrEmpty(this.QuoteRef) ? "&QuoteRef=" : "QuoteRef=" + this.QuoteRef + "&") + 
                    "&QuoteDate=" + this.QuoteDate + "&" + 
                    (this.QuoteAmount == decimal.Zero ? "&QuoteAmount=" : "QuoteAmount=" + this.QuoteAmount.ToString() + "&") + 
                    (!this.CurrencyFK.HasValue ? "" : withParents ? "&CurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + (this.CurrencyFK.ToString()) + "&") + // parent with code
                    (string.IsNullOrEmpty(this.Notes) ? "&Notes=" : "Notes=" + this.Notes + "&") + 
                    (!this.ApprovedAmount.HasValue ? "&ApprovedAmount=" : "ApprovedAmount=" + this.ApprovedAmount.ToString() + "&") + 
                    (!this.ApprovedBy.HasValue ? "" : withParents ? "&ApprovedBy=" + this.EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + (this.ApprovedBy.ToString()) + "&") + // parent with code
                    (!this.DateApproved.HasValue ? "&DateApproved=" : "DateApproved=" + this.DateApproved.ToString() + "&") + 
                    "&IsApprovalComplete=" + this.IsApprovalComplete + "&" + 
                    (!this.CreatedBy.HasValue ? "&CreatedBy=" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + // common
                    (!this.CreatedOn.HasValue ? "&CreatedOn=" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + // common
                    (!this.UpdatedBy.HasValue ? "&UpdatedBy=" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + // common
                    (!this.UpdatedOn.HasValue ? "&UpdatedOn=" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + // common
                    "&IsDeleted=" + this.IsDeleted + "&" +
                    "&SysRowVersion=" + this.SysRowVersion + "&" +
                    (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "SysRef=" + this.SysRef + "&") +
                    "§";
        }

        /// <summary>
        /// Removes ?, § and every &amp;, so name/value pairs run together with no separator, for
        /// example "EntryID=7InvoiceRequestFK=3QuoteRef=Q1".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("§", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', @Search=" + Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Methods

        #region Children

        /// <summary>
        /// Throws "Invalid filter" when CRUD.IsFilterCondition rejects sqlFilter. A non-empty
        /// filter that does not start with "order" (checked after trimming, ignoring case) gets "
        /// AND " in front, while an "order" clause is added unchanged. The filter lands between the
        /// key value and "&amp;UserEntryID". For example, EntryID 12 with "IsDeleted = 0" gives
        /// "...InvoiceRequestQuotesFK=12 AND IsDeleted =
        /// 0&amp;UserEntryID=0&amp;Skip=0&amp;Take=1000".
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoInvoiceRequestQuotesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The prefix test uses a trimmed copy, but the untrimmed sqlFilter is what gets
            // appended, so any leading or trailing spaces are kept.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<InvoiceRequestLpo> lst = await DTO.InvoiceRequestLpo("?Ajax=1&AddOnly=-1&InvoiceRequestQuotesFK=" + this.EntryID + sqlFilter + "&UserEntryID=0&Skip=0&Take=1000");
            return lst;
        }

        /// <summary>
        /// Follows the same filter rules and query layout as the InvoiceRequestLpo list, fetching
        /// attachments through DTO.InvoiceRequestQuotesAttachment.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<InvoiceRequestQuotesAttachment> lst = await DTO.InvoiceRequestQuotesAttachment("?Ajax=1&AddOnly=-1&InvoiceRequestQuotesFK=" + this.EntryID + sqlFilter + "&UserEntryID=0&Skip=0&Take=1000");
            return lst;
        }

        /// <summary>
        /// Follows the same filter rules and fixed Skip=0, Take=1000 window, fetching detail rows
        /// through DTO.InvoiceRequestQuotesDetails.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsInvoiceRequestQuotesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<InvoiceRequestQuotesDetails> lst = await DTO.InvoiceRequestQuotesDetails("?Ajax=1&AddOnly=-1&InvoiceRequestQuotesFK=" + this.EntryID + sqlFilter + "&UserEntryID=0&Skip=0&Take=1000");
            return lst;
        }

        /// <summary>
        /// Follows the same filter rules and query layout, fetching processing rows through
        /// DTO.InvoiceRequestQuotesProcessing.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessingInvoiceRequestQuotesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<InvoiceRequestQuotesProcessing> lst = await DTO.InvoiceRequestQuotesProcessing("?Ajax=1&AddOnly=-1&InvoiceRequestQuotesFK=" + this.EntryID + sqlFilter + "&UserEntryID=0&Skip=0&Take=1000");
            return lst;
        }

        /// <summary>
        /// Follows the same filter rules and query layout, fetching ranking rows through
        /// DTO.InvoiceRequestQuotesRanking.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRankingInvoiceRequestQuotesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<InvoiceRequestQuotesRanking> lst = await DTO.InvoiceRequestQuotesRanking("?Ajax=1&AddOnly=-1&InvoiceRequestQuotesFK=" + this.EntryID + sqlFilter + "&UserEntryID=0&Skip=0&Take=1000");
            return lst;
        }


        #endregion Children

        #region Parents

        /// <summary>
        /// Queries tbInvoiceRequest by key only when InvoiceRequestFK is 1 or more; otherwise it
        /// returns null without touching the database. If the query finds no row, FirstOrDefault
        /// gives null, which is not kept as a cached value, so the next read queries again.
        /// </summary>
        [InverseProperty("InvoiceRequestQuotesInvoiceRequestFKs")]
        [ForeignKey("InvoiceRequestFK")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            get
            {
                if (this.InvoiceRequestFK >= 1)
                {
                    if (_InvoiceRequestInvoiceRequestFK == null)
                    {
                        _InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryID = " + InvoiceRequestFK).FirstOrDefault();
                    }
                    return _InvoiceRequestInvoiceRequestFK;
                }
                else
                {
                    return null;
                }
            }
        } // InvoiceRequestInvoiceRequestFK

        /// <summary>
        /// Cache for CustomerFromCustomerFK, filled on the first read with FromCustomerFK of 1 or
        /// more and then kept even if the key changes.
        /// </summary>
        private Customer _CustomerFromCustomerFK; 

        /// <summary>
        /// Loads the customer from tbCustomer with the same rules as the invoice request parent: a
        /// key below 1 gives null, and a lookup that finds no row is retried on the next read.
        /// </summary>
        [ForeignKey("FromCustomerFK")]
        [InverseProperty("InvoiceRequestQuotesFromCustomerFKs")]
        public virtual Customer CustomerFromCustomerFK
        {
            get
            {
                if (this.FromCustomerFK >= 1)
                {
                    if (_CustomerFromCustomerFK == null)
                    {
                        _CustomerFromCustomerFK = ErpWeb.Services.Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.FromCustomerFK).FirstOrDefault();
                    }
                    return _CustomerFromCustomerFK;
                }
                else
                {
                    return null;
                }
            }
        } // CustomerFromCustomerFK

        /// <summary>
        /// Cache for CurrencyCurrencyFK, filled on the first read while CurrencyFK has a value.
        /// </summary>
        private Currency _CurrencyCurrencyFK; 

        /// <summary>
        /// Looks up the currency whenever CurrencyFK has a value, including 0, since the test is
        /// HasValue rather than a minimum of 1. A null key returns null without any query.
        /// </summary>
        [InverseProperty("InvoiceRequestQuotesCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (this.CurrencyFK.HasValue)
                {
                    if (_CurrencyCurrencyFK == null)
                    {
                        _CurrencyCurrencyFK = ErpWeb.Services.Models.DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK).FirstOrDefault();
                    }
                    return _CurrencyCurrencyFK;
                }
                else
                {
                    return null;
                }
            }
        } // CurrencyCurrencyFK

        /// <summary>
        /// Cache for EmployeeApprovedBy, filled on the first read while ApprovedBy has a value.
        /// </summary>
        private Employee _EmployeeApprovedBy; 

        /// <summary>
        /// Loads the approving employee from tbEmployee whenever ApprovedBy has a value, including
        /// 0. A lookup that finds no row returns null and is tried again on the next read.
        /// </summary>
        [InverseProperty("InvoiceRequestQuotesApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Employee EmployeeApprovedBy
        {
            get
            {
                if (this.ApprovedBy.HasValue)
                {
                    if (_EmployeeApprovedBy == null)
                    {
                        _EmployeeApprovedBy = ErpWeb.Services.Models.DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.ApprovedBy).FirstOrDefault();
                    }
                    return _EmployeeApprovedBy;
                }
                else
                {
                    return null;
                }
            }
        } // EmployeeApprovedBy


        #endregion Parents
    }
}

#pragma warning restore CS1591
