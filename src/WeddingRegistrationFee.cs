/*
 * Maps one fee row of dbo.tbWeddingRegistrationFee and builds the SQL text used to read related
 * and listed rows. Instance members reach related data: the payments come from a SysData call
 * keyed by EntryID plus an optional caller filter, and the owning wedding is loaded by WeddingFK
 * and cached in a private field. Static members only return strings: ALL pages a search, and the
 * four Row methods pass a given id under a First, Last, Previous or Next parameter. All of these
 * static strings share one exec prefix built from the static SysDataSP and two session values, and
 * their search text is escaped by QuoteLiteral before it is embedded.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWeddingRegistrationFee", Schema = "dbo")]
    public partial class WeddingRegistrationFee
    {
        public WeddingRegistrationFee()
        {
        }

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Required]
        [ForeignKey("WeddingWeddingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Wedding")]
        public int WeddingFK { get; set; }
        [Required]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal Amount { get; set; }
        [Display(Name = "Due Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DueDate { get; set; }
        [Display(Name = "Web GUID")]
        [MaxLength(50)]
        public string WebGUID { get; set; }
        [Required]
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field, so it can be
        /// posted back with the form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        // Foreign keys
        public virtual async Task<ICollection<WeddingRegistrationPayment>> WeddingRegistrationPaymentWeddingRegistrationFeeFKs(string sqlFilter = "")
        {
            // Rejects the filter before it is used: a filter that IsFilterCondition refuses makes
            // the call throw Exception("Invalid filter") instead of querying.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-blank filter that doesn't begin with "order by" (checked after trimming, in
            // lowercase) is treated as a condition and gets " where " prepended; an order-by
            // clause or a blank string is appended unchanged.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " where " + sqlFilter;
            }
            // Example: EntryID 7 and an accepted filter "Amount > 10" give ...@SeparateCriteria=7
            // where Amount > 10, @SortColumn='EntryID'. This call names SysData directly, so
            // setting SysDataSP does not change it.
            return await DTO.WeddingRegistrationPayment("exec SysData @Action='ALL', @WannaSeparateFilters='false', @SeparateCriteria=" + EntryID.ToString() + sqlFilter + ", @SortColumn='EntryID'");
        }

        /// <summary>
        /// Navigation to the owning Wedding, tied to WeddingFK and paired with that type's
        /// WeddingRegistrationFeeWeddingFKs collection; it has only a getter.
        /// </summary>
        [InverseProperty("WeddingRegistrationFeeWeddingFKs")]
        [ForeignKey("WeddingFK")]
        public virtual Wedding WeddingWeddingFK
        {
            get
            {
                // Loads on first read by querying tbWedding on WeddingFK, waiting on Result and
                // keeping the first row or null. A null result is not kept as loaded, so the query
                // repeats on the next read, while a found row stays even if WeddingFK later
                // changes.
                if (_WeddingWeddingFK == null)
                {
                    _WeddingWeddingFK = DTO.Wedding("SELECT * FROM tbWedding WHERE [EntryID]=" + WeddingFK).Result.FirstOrDefault();
                }
                return _WeddingWeddingFK;
            }
        }
        private Wedding _WeddingWeddingFK = null;

        /// <summary>
        /// Static, so one procedure name is shared by every caller in the process: setting
        /// SysDataSP changes what all later ALL and Row calls name. The getter is private, so only
        /// this class reads it.
        /// </summary>
        private static string _SysDataSP = "SysData";
        public static string SysDataSP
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

        /// <summary>
        /// Doubles each single quote, so search text such as it's becomes it''s inside the SQL
        /// literal; null passes through as null to Utils.valNull.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @WeddingRegistrationFeeSearch=" + Utils.valNull(QuoteLiteral(search)) +
                    ", @WeddingRegistrationFeePageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ", @WeddingRegistrationFeePageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the prefix and search argument of ALL
        /// and differ only in the one id parameter they add: FirstId, LastId, PreviousId or NextId.
        /// Each returns the string without running it.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @WeddingRegistrationFeeSearch=" + Utils.valNull(QuoteLiteral(search)) +
                ", @WeddingRegistrationFeeFirstId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @WeddingRegistrationFeeSearch=" + Utils.valNull(QuoteLiteral(search)) +
                ", @WeddingRegistrationFeeLastId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @WeddingRegistrationFeeSearch=" + Utils.valNull(QuoteLiteral(search)) +
                ", @WeddingRegistrationFeePreviousId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @WeddingRegistrationFeeSearch=" + Utils.valNull(QuoteLiteral(search)) +
                ", @WeddingRegistrationFeeNextId=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
