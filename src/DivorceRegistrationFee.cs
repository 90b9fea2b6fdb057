/*
 * Maps rows of the dbo.tbDivorceRegistrationFee table onto an entity that carries validation and
 * display attributes, and builds EXEC text for a stored procedure whose name is kept in a static
 * field. The entity loads its parent Divorce once on first access. It queries its payments on
 * every call, passing raw SELECT strings to DTO helpers. A companion search class holds start and
 * end bounds for range filters and builds a 'Search' call. Every EXEC string starts with the
 * action literal, the session user id and the quoted session id, so a session must exist first.
 * The builders only return the text and never run it.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Dynamic;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// EntryID is the identity key, so the database assigns it on insert and the value set before
    /// saving is not used.
    /// </summary>
    [Table(@"tbDivorceRegistrationFee", Schema = "dbo")]
    public class DivorceRegistrationFee
    {

        public DivorceRegistrationFee()
        {
        }
        #region Properties

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute here names the navigation property DivorceDivorceFK, matching
        /// the attribute on that property, and the lazy getter uses this value to find the parent
        /// row.
        /// </summary>
        [Display(Name = "Divorce")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("DivorceDivorceFK")]
        [Required]
        public int DivorceFK { get; set; }
        
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [Required]
        public decimal Amount { get; set; }
        
        /// <summary>
        /// Displays and edits as a two-digit day, abbreviated month name and four-digit year,
        /// joined by hyphens.
        /// </summary>
        [Display(Name = "Due Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DueDate { get; set; }
        
        [Display(Name = "Web GUID")]
        [MaxLength(50)]
        public string WebGUID { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        [Required]
        public string Notes { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// HiddenInput sends this value through forms unchanged and without showing it.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// The field is static, so one procedure name is shared by every instance in the process,
        /// and a set changes every later EXEC string. The getter is private, so only the builders
        /// in this class read it.
        /// </summary>
        private static string _SysDataSP = "SysDataSP_DivorceRegistrationFee";
        static public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #endregion

        #region Relationship properties (virtual)
        /// <summary>
        /// Holds the parent after the first successful load.
        /// </summary>
        private Divorce _DivorceDivorceFK;

        [InverseProperty("DivorceRegistrationFeeDivorceFKs")]
        [ForeignKey("DivorceFK")]
        public virtual Divorce DivorceDivorceFK { 
            get {
                // FirstOrDefault yields null when no tbDivorce row matches, which leaves the field
                // null, so each later access runs the query again. The cache does not track
                // DivorceFK, so changing DivorceFK after a load keeps the earlier Divorce.
                if (_DivorceDivorceFK == null)
                {
                    // .Result blocks the calling thread until the asynchronous DTO query finishes.
                    _DivorceDivorceFK = DTO.Divorce("SELECT * FROM tbDivorce WHERE EntryID = " + DivorceFK.ToString()).Result.FirstOrDefault();
                }
                return _DivorceDivorceFK; 
                } 
            }
        /// <summary>
        /// Selects the payments whose DivorceRegistrationFeeFK equals this EntryID. sqlFilter is
        /// appended verbatim after a space, so it must continue the WHERE clause, for example with
        /// an AND condition or an ORDER BY. The empty default returns every payment, and nothing is
        /// cached, so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<DivorceRegistrationPayment>> DivorceRegistrationPaymentDivorceRegistrationFeeFKs(string sqlFilter = "")
        {
            List<DivorceRegistrationPayment> divorceregistrationpayments = await DTO.DivorceRegistrationPayment("SELECT * FROM tbDivorceRegistrationPayment WHERE DivorceRegistrationFeeFK = " + EntryID.ToString() + " " + sqlFilter);

            return divorceregistrationpayments;
        }
        #endregion

        #region Dropdowns


        #endregion

        #region SP's
        /// <summary>
        /// Arguments go in this order: 'ALL', user id, session id, search via valNull, page number,
        /// page size. Invariant culture keeps the numbers free of group separators. The defaults
        /// give a tail of ", 1, 25", and pageNo 3 with pageSize 50 gives ", 3, 50".
        /// </summary>
        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        { 
        return "EXEC " + SysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); 
        } 

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL with a different
        /// action literal, and they put id last in place of the paging pair.
        /// </summary>
        static public string RowFirst(int id, string search = "") 
        { 
        return "EXEC " + SysDataSP + " 'First', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
        } 

        static public string RowLast(int id, string search = "") 
        { 
        return "EXEC " + SysDataSP + " 'Last', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
        } 

        static public string RowPrevious(int id, string search = "") 
        { 
        return "EXEC " + SysDataSP + " 'Previous', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
        } 

        static public string RowNext(int id, string search = "") 
        { 
        return "EXEC " + SysDataSP + " 'Next', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); 
        }
        #endregion
        public int CustomerFK { get; set; }
        public DateTime? DateTimeStamp { get; set; }
        public decimal? TotalAmount { get; set; }
        public string _TableName { get; set; }
    }

    /// <summary>
    /// Exclude stops MVC model binding from filling SysDataSP from request data, so a posted form
    /// cannot change which procedure name goes into the EXEC text.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class DivorceRegistrationFee_Search
    {
        public DivorceRegistrationFee_Search()
        {
        }

        #region Properties
        /// <summary>
        /// The fields ending in _1 are the start values of each range and those ending in _2 are
        /// the end values.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "DivorceFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> DivorceFK_1 { get; set; }

        [Display(Name = "Amount"), DataType(DataType.Currency)]
        public Nullable<decimal> Amount_1 { get; set; }

        [Display(Name = "DueDate"), DataType(DataType.Date)]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DueDate_1 { get; set; }

        [Display(Name = "WebGUID"), MaxLength(50)]
        public string WebGUID_1 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value below its start value. For example, EntryID_1 = 10
        /// with EntryID_2 = 5 fails validation with the message shown.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "DivorceFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),GenericCompare(CompareToPropertyName = "DivorceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> DivorceFK_2 { get; set; }

        [Display(Name = "Amount"), DataType(DataType.Currency),GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> Amount_2 { get; set; }

        [Display(Name = "DueDate"), DataType(DataType.Date)]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DueDate_2 { get; set; }

        [Display(Name = "WebGUID"), MaxLength(50)]
        public string WebGUID_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Unlike the entity's static field, this one is per instance, so changing it affects only
        /// this search object, and JsonIgnore keeps it out of serialized JSON.
        /// </summary>
        private string _SysDataSP = "SysDataSP_DivorceRegistrationFee";
        [JsonIgnore]
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #endregion

        #region SP's
        /// <summary>
        /// Arguments follow the prefix in pairs: the EntryID range, the DivorceFK range, the Amount
        /// range and the DueDate range, then WebGUID_1 and Notes_1. A null Nullable&lt;int&gt;
        /// prints as an empty string, which is what valNull receives. Amounts use invariant
        /// culture, so 1250.5 is sent as "1250.5" even under a culture that uses a decimal comma.
        /// Dates go through Utils.ToDateString before valNull.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'Search', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(EntryID_1.ToString(), true) + ", " + Utils.valNull(EntryID_2.ToString(), true) + ", " + Utils.valNull(DivorceFK_1.ToString(), true) + ", " + Utils.valNull(DivorceFK_2.ToString(), true) + ", " + Utils.valNull(Amount_1.HasValue ? Amount_1.Value.ToString(CultureInfo.InvariantCulture) : "", true) + ", " + Utils.valNull(Amount_2.HasValue ? Amount_2.Value.ToString(CultureInfo.InvariantCulture) : "", true) + ", " + Utils.valNull(Utils.ToDateString(DueDate_1)) + ", " + Utils.valNull(Utils.ToDateString(DueDate_2)) + ", " + Utils.valNull(WebGUID_1, false) + ", " + Utils.valNull(Notes_1, false); 
        }
        #endregion
    }
}
