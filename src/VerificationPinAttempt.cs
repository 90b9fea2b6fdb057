/*
 * Maps one verification-pin-attempt row to an entity with validation and display attributes, and
 * builds display text and SQL text from it without running any of that SQL itself.
 * ToStringUrlParameters renders the current values as a query-string-like text, which ToString,
 * ToStringJson and ToStringUrl reshape. The Customer parent is loaded by a SQL query the first
 * time it is read and then cached in a private field. The static builders assemble EXEC statements
 * for a stored procedure whose name sits in one static field shared by every instance, adding the
 * session's user and session id plus paging or navigation arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#region class: VerificationPinAttempt

    /// <summary>
    /// Maps the class to dbo.tbVerificationPinAttempt; EntryID is marked as the identity key, so
    /// the database assigns it on insert.
    /// </summary>
    [Table("tbVerificationPinAttempt", Schema = "dbo")]
    public class VerificationPinAttempt {
		

        #region PropertiesDB (Table)
        /// <summary>
		/// Get or set the Entry ID (or internal Identifier) of the entity
		/// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

        /// <summary>
		/// Get or set the CustomerFK of the entity
		/// </summary>
        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 CustomerFK { get; set; }

        /// <summary>
		/// Get or set the PinCount of the entity
		/// </summary>
        [Display(Name = "Pin Count")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte PinCount { get; set; }

        /// <summary>
		/// Get or set the ipAddress of the entity
		/// </summary>
        [Display(Name = "ip Address")]
        [Required]
        [MaxLength(50)]
        public String ipAddress { get; set; }

        /// <summary>
		/// Get or set the CreatedBy of the entity
		/// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        /// <summary>
		/// Get or set the CreatedOn of the entity
		/// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
		/// Get or set the UpdatedBy of the entity
		/// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        /// <summary>
		/// Get or set the UpdatedOn of the entity
		/// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
		/// Get or set the IsDeleted of the entity
		/// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }
        #endregion

        #region AuditPropertiesDB (Table)
        /// <summary>
		/// Get or set the SysRowVersion of the entity
		/// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
		/// Get or set the SysRef of the entity
		/// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public String SysRef { get; set; }
        #endregion

        // Constants
        private static string _sysDataSP = @"usp_VerificationPinAttempt_Cols_Sys";

        #region Methods

        #region PropVal
        /// <summary> Properties and there values, as a string </summary>
        public override string ToString() {
            // Uses the parent-free form, turns every "&" into an HTML line break and every "="
            // into ": ", and drops "?"; EntryID 5, PinCount 2 and a zero row version give
            // "<br/>EntryID: 5<br/>PinCount: 2<br/>IsDeleted: False<br/>SysRowVersion: 0", with a
            // leading break because each field starts with "&".
            return ToStringUrlParameters().Replace("&", "<br/>").Replace("=", ": ").Replace("?", "");
        }

        /// <summary>
        /// To Json - With or Without parents
        /// </summary>
        /// <param name="withParents">In default is all parents</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true) {
           // Includes parents by default, so reading it can trigger the Customer query;
           // backslashes are doubled before CRLF is replaced, so the backslashes written for
           // "\r\n" are not doubled again.
           return ToStringUrlParameters(withParents).Replace("&", "<br/>").Replace("=", ": ").Replace("\"", "'").Replace("\\", @"\\").Replace("\r\n", @"\r\n");
        }

        /// <summary> gets the URL to be appended to an Entity URL </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            // Starts with "?" and prefixes every included field with "&"; numeric fields below 1
            // and null or empty ones are skipped, while IsDeleted and SysRowVersion are always
            // written, so the result always has at least "?&IsDeleted=...&SysRowVersion=...".
            var qsPrint = "?";
            qsPrint += (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString()); // Entry ID
            // With parents, the customer's own parameter text is nested under
            // "CustomerCustomerFk", which reads the lazily loaded Customer; without them only the
            // raw key is written.
            qsPrint += (this.CustomerFK < 1 ? "" : withParents ? "&CustomerCustomerFk=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : "&CustomerFK=" + this.CustomerFK);
            qsPrint += (this.PinCount < 1 ? "" : "&PinCount=" + this.PinCount.ToString());
            qsPrint += (string.IsNullOrEmpty(this.ipAddress) ? "" : "&ipAddress=" + this.ipAddress);
            qsPrint += (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy);
            // String concatenation formats the dates with the current culture's default date and
            // time pattern, not the dd-MMM-yyyy display format.
            qsPrint += (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn);
            qsPrint += (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy);
            qsPrint += (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn);
            // Written as "True" or "False" from the Boolean's default text.
            qsPrint += "&IsDeleted=" + this.IsDeleted;
            qsPrint += "&SysRowVersion=" + this.SysRowVersion;
            qsPrint += (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef);
            return qsPrint;
        }

        /// <summary>
        /// URL parameters to string
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl() {
            // Removes "?" and "&" without putting any separator in their place, so fields run
            // together, e.g. "EntryID=5PinCount=2IsDeleted=False...".
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        #endregion

        #region Parents
        /// <summary>
        /// Cache for the Customer getter; it is never cleared here, so changing CustomerFK after
        /// the first read still returns the customer loaded first.
        /// </summary>
        private Customer _CustomerCustomerFK;

        /// <summary>
        /// CustomerCustomerFK From CustomerCustomerFK
        /// </summary>
        [InverseProperty("VerificationPinAttemptCustomerFKs")]
        [ForeignKey("CustomerFK")]
		public virtual Customer CustomerCustomerFK { 
			get {
				// A key below 1 returns null without a query; otherwise the cached customer is
				// returned, or the first row of the query for that EntryID is stored and returned.
				// When no row matches, the cache stays null and the next read runs the query
				// again.
				return this.CustomerFK >= 1 ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK).FirstOrDefault()) : null;
			} }
        #endregion
        #region ChildrenCol
        #endregion
        #endregion

        #region Static

        /// <summary>
        /// Stored procedure name
        /// </summary>
        public static string SysDataSP {
            // Only this class can read the name, but the public setter changes it for every
            // instance and every later call of the static SQL builders.
            private get { return VerificationPinAttempt._sysDataSP; }
            set { VerificationPinAttempt._sysDataSP = value; } }

        /// <summary>
        ///  sql to retrieve all objects
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // The user id and session id fall back to "1" when the session has no value; paging
            // numbers use the invariant culture, so page 2 of 25 always appends ",@pPageNo =
            // 2,@pPageSize = 25".
            return "EXEC " + VerificationPinAttempt.SysDataSP + " "
                + "@pWhoSEL = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@pApp = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@pSearch = " + Utils.valNull(search)
                + ",@pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary> Use this sql when clicking on the first record </summary>
        public static string RowFirst(int id, string search = "") {
            // Same session and search arguments as ALL, but with @pFirstRecord set to the given id
            // instead of paging.
            return "EXEC " + VerificationPinAttempt.SysDataSP + " "
                + "@pWhoSEL = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@pApp = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@pSearch = " + Utils.valNull(search)
                + " ,@pFirstRecord = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary> Use this sql when clicking on the last record </summary>
        public static string RowLast(int id, string search = "") {
            // Same as RowFirst except that the id is passed as @pLastRecord.
            return "EXEC " + VerificationPinAttempt.SysDataSP + " "
                + "@pWhoSEL = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@pApp = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@pSearch = " + Utils.valNull(search)
                + " ,@pLastRecord = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary> Use this sql when clicking previous </summary>
        public static string RowPrevious(int id, string search = "") {
            // Passes the current id as @pPreviousRecord, so the procedure steps back from that
            // record.
            return "EXEC " + VerificationPinAttempt.SysDataSP + " "
                + "@pWhoSEL = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@pApp = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@pSearch = " + Utils.valNull(search)
                + " ,@pPreviousRecord = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary> Use this sql when clicking next </summary>
        public static string RowNext(int id, string search = "") {
            // Passes the current id as @pNextRecord, so the procedure steps forward from that
            // record.
            return "EXEC " + VerificationPinAttempt.SysDataSP + " "
                + "@pWhoSEL = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@pApp = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@pSearch = " + Utils.valNull(search)
                + " ,@pNextRecord = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endregion

        #region Order

        #endregion

        /// <summary>
        /// Model
        /// </summary>
        public string _ModelName { get { return "VerificationPinAttempt"; } }

        /// <summary>
        /// Table name
        /// </summary>
        public string _TableName { get { return "tbVerificationPinAttempt"; } }

        /// <summary>
        /// SELECT sql
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [tbVerificationPinAttempt]"; } }

	}
	#endregion
}
