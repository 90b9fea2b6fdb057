/*
 * Maps one row of tbPensionEntitlement to an object, and its data annotations drive table mapping,
 * form validation and display formats. The instance methods turn the field values into
 * query-string, brace-delimited and run-together text. The parent pension group is fetched through
 * DTO.PensionGroup_X the first time it is read and then cached on the instance. The static ALL and
 * Row* methods only build EXEC command strings for the stored procedure named by the shared
 * SysDataSP, passing the current session's user and session ids, and the caller runs them.
 */
namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// (Model class for Entity: PensionEntitlement)<br />
    /// </summary>
    [Table("tbPensionEntitlement", Schema = "dbo")]
    public partial class PensionEntitlement {

        /// <summary>
        /// Id<br />
        /// </summary>
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID {
            // Filled by the database on insert; ToStringUrlParameters leaves out values below 1,
            // such as the default 0 of a new object, so an unsaved entry produces no EntryID pair.
            get;
            set;
        }

        /// <summary>
        /// Pension Group<br />
        /// [Required]
        /// </summary>
        [ForeignKey("PensionGroupPensionGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        [Display(Name = "Pension Group")]
        public int PensionGroupFK {
            // A value below 1 counts as no parent: the PensionGroupPensionGroupFK getter returns
            // null without a query, and ToStringUrlParameters writes no group pair.
            get;
            set;
        }

        /// <summary>
        /// Amount<br />
        /// [Required]
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Required()]
        public decimal Amount {
            // ToStringUrlParameters skips a zero amount, so an entry worth exactly 0.00 and one
            // never set give the same text.
            get;
            set;
        }

        /// <summary>
        /// Date Started<br />
        /// [Required]
        /// </summary>
        [Display(Name = "Date Started")]
        [Required()]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted {
            // Written on every call to ToStringUrlParameters, even when unset, through
            // DateTime.ToString in the current culture, so the text follows the server's regional
            // settings.
            get;
            set;
        }

        /// <summary>
        /// Date Stopped<br />
        /// [Optional][DataType(DataType.Date )]
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Date Stopped")]
        public DateTime? DateStopped {
            // Null means the entitlement has no stop date, and ToStringUrlParameters then omits
            // the pair.
            get;
            set;
        }

        /// <summary>
        /// Created By<br />
        /// [Optional]
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy {
            get;
            set;
        }

        /// <summary>
        /// Created On<br />
        /// [Optional]
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn {
            get;
            set;
        }

        /// <summary>
        /// Updated By<br />
        /// [Optional]
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy {
            get;
            set;
        }

        /// <summary>
        /// Updated On<br />
        /// [Optional][DataType(DataType.Date )]
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn {
            get;
            set;
        }

        /// <summary>
        /// Deleted?<br />
        /// [Required]
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {
            get;
            set;
        }

        /// <summary>
        /// Sys Row Version<br />
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {
            // Hidden in forms and always written by ToStringUrlParameters, including 0 for a new
            // object.
            get;
            set;
        }

        /// <summary>
        /// Sys Ref<br />
        /// [Optional][MaxLength(150 )]
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef {
            // ToStringUrlParameters omits null or empty values; MaxLength caps the value at 150
            // characters.
            get;
            set;
        }

        /// <summary>
        /// For distiguishing entity name in url<br />
        /// </summary>
        public string _ModelName {

            get {
                return "PensionEntitlement";
            }
        }

        /// <summary>
        /// For storing table name of the entity<br />
        /// </summary>
        public string _TableName {

            get {
                return "tbPensionEntitlement";
            }
        }

        /// <summary>
        /// For storing select statement of the entity<br />
        /// </summary>
        public string _SelectSQL {

            // Reads every mapped column with no filter, listed in the same order as the properties
            // above.
            get {
                return "SELECT [EntryID],[PensionGroupFK],[Amount],[DateStarted],[DateStopped],[CreatedBy],[CreatedO" +
                    "n],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM tbPensionEntitlement";
            }
        }

        /// <summary>
        /// For storing sp name of the entity<br />
        /// </summary>
        private static string _sysDataSP = "sysData";
        /// <summary>
        /// Static, so every instance and every ALL and Row* call in the process share one value;
        /// assigning it changes the procedure name in all later command strings, and the private
        /// getter keeps reads inside this class.
        /// </summary>
        public static string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Convert this object to string<br />
        /// </summary>
        public override string ToString() {
            // Rewrites the parameter string character by character, so
            // '?EntryID=5&IsDeleted=False&' becomes '{EntryID:5,IsDeleted:False,'. withParents
            // takes its default of false, so no parent text is included.
            return this.ToStringUrlParameters().Replace("?", "{").Replace("=", ":").Replace("&", ",");
        }

        /// <summary>
        /// Convert this object to json<br />
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            // withParents defaults to true here, so the parent group is loaded and its own
            // parameter string is nested in. The five replacements run in sequence, so each '='
            // first becomes ':' and the last step then turns every colon into ':"'.
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", ":").Replace("'", "\"").Replace(",", "\",").Replace(":", ":\"");
        }

        /// <summary>
        /// Get url parameters which can be used for parent row<br />
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            // Builds '?' followed by name=value pairs, each ending in '&'. Each optional pair has
            // its own test for being dropped: EntryID below 1, PensionGroupFK below 1, Amount
            // equal to 0, null nullables and empty SysRef. DateStarted, IsDeleted and
            // SysRowVersion always appear. With withParents set, the group pair is keyed
            // PensionGroupPensionGroupFK and holds the parent's own string, which triggers the
            // lazy lookup. For example, EntryID 7, group 2, amount 0 and nothing optional give
            // '?EntryID=7&PensionGroupFK=2&DateStarted=…&IsDeleted=False&SysRowVersion=0&'.
            return "?" + ((this.EntryID >= 1) ? "EntryID=" + ((Int32?)this.EntryID).ToString() + "&" : "") + ((this.PensionGroupFK < 1) ? "" : (withParents ? "PensionGroupPensionGroupFK=" + this.PensionGroupPensionGroupFK.ToStringUrlParameters(withParents) + "&" : "PensionGroupFK=" + ((Int32?)this.PensionGroupFK).ToString() + "&")) + ((this.Amount == 0) ? "" : "Amount=" + ((Decimal?)this.Amount).ToString() + "&") + "DateStarted=" + this.DateStarted.ToString() + "&" + (!this.DateStopped.HasValue ? "" : "DateStopped=" + this.DateStopped.ToString() + "&") + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted="+ (((Boolean?)this.IsDeleted).ToString()) + "&" + "SysRowVersion=" + ((Int64?)this.SysRowVersion).ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") + "";
        }

        /// <summary>
        /// Get url string<br />
        /// </summary>
        public string ToStringUrl() {
            // Removes the '?' and every '&', so the pairs run together: a string such as
            // '?EntryID=7&IsDeleted=False&' becomes 'EntryID=7IsDeleted=False'.
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Parent pension group of this entry<br />
        /// </summary>
        [InverseProperty("PensionEntitlementPensionGroupFKs")]
        [ForeignKey("PensionGroupFK")]
        public virtual PensionGroup PensionGroupPensionGroupFK {
            get {
                // Returns null when the key is below 1. Otherwise the first read runs a SELECT on
                // tbPensionGroup by EntryID through DTO.PensionGroup_X, keeps the first row in the
                // backing field, and later reads reuse it. If no row comes back the field stays
                // null, so the next read queries again; a stored parent is kept even if
                // PensionGroupFK changes afterwards.
                return this.PensionGroupFK < 1 ? null : this._PensionGroupPensionGroupFK = this._PensionGroupPensionGroupFK == null ? DTO.PensionGroup_X("SELECT * FROM tbPensionGroup WHERE EntryID=" + ((Int32?)this.PensionGroupFK).ToString()).FirstOrDefault() : this._PensionGroupPensionGroupFK;
            }
        }
        /// <summary>
        /// Cache for the lazily loaded parent; null until a lookup finds a row.
        /// </summary>
        private PensionGroup _PensionGroupPensionGroupFK = null;

        /// <summary>
        /// Get list of all <br />
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 ) { 
            // Returns only the command text. The arguments are, in order: the action name, the
            // session's user id unquoted, the session id passed through SingleQuotesExceptNull,
            // the search text passed through valNull, then page number and page size in invariant
            // culture, so page 2 of 25 rows ends the string with ',2,25'.
            return "EXEC " + SysDataSP + " 'PensionEntitlement_ALL'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + MyCode.Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture); 
        }

        /// <summary>
        /// Get first row<br />
        /// </summary>
        public static string RowFirst(int id, string search = "") { 
            // Unlike ALL, this wraps the user and session ids in literal single quotes. The number
            // after the search argument selects the move, 0 for first, and the current row's id
            // goes last.
            return "EXEC " + SysDataSP + " 'PensionEntitlement_ROW','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',"+ MyCode.Utils.valNull(search) + ",0," + id.ToString(CultureInfo.InvariantCulture); 
        }

        /// <summary>
        /// Get last row<br />
        /// </summary>
        public static string RowLast(int id, string search = "") { 
            // Same command as RowFirst, with move code 1 for the last row.
            return "EXEC " + SysDataSP + " 'PensionEntitlement_ROW','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",1," + id.ToString(CultureInfo.InvariantCulture); 
        }

        /// <summary>
        /// Get prev row<br />
        /// </summary>
        public static string RowPrevious(int id, string search = "") { 
            // Move code 2 asks for the row before the one with this id.
            return "EXEC " + SysDataSP + " 'PensionEntitlement_ROW','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",2," + id.ToString(CultureInfo.InvariantCulture); 
        }

        /// <summary>
        /// Get next row<br />
        /// </summary>
        public static string RowNext(int id, string search = "") { 
            // Move code 3 asks for the row after the one with this id; the four Row* methods
            // differ only in this code.
            return "EXEC " + SysDataSP + " 'PensionEntitlement_ROW','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",3," + id.ToString(CultureInfo.InvariantCulture); 
        }
    }
}
