/*
 * Maps one row of the dbo.tbBailRequestProcessing table to an entity with fourteen column
 * properties, and turns a row into name=value text for display and query strings. Three read-only
 * parent properties load the related bail request, processing action and employee by key on first
 * read and keep them in private fields. The string builders call those getters when asked to
 * include parents. Static methods build EXEC text for a stored procedure whose name sits in one
 * static field shared by every caller, so SysDataSP must be set before that text is used.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Entity Framework maps this class to the tbBailRequestProcessing table in the dbo schema, and
    /// the ForeignKey and InverseProperty pairs below tie the key columns to the parent navigation
    /// properties.
    /// </summary>
    [Table("tbBailRequestProcessing", Schema = "dbo")]
    public class BailRequestProcessing
    {
        /// <summary>
        /// This get you the model name BailRequestProcessing
        /// </summary>
        public string _ModelName { get { return "BailRequestProcessing"; } }

        /// <summary>
        /// Schema-qualified, bracketed name of the same table that _SelectSQL reads from.
        /// </summary>
        public string _TableName { get { return "[dbo].[tbBailRequestProcessing]"; } }

        /// <summary>
        /// Lists the fourteen mapped columns in property order with no WHERE clause; the text ends
        /// in a space after the table name, so a clause appended to it stays separated.
        /// </summary>
        public string _SelectSQL { get { return
            @"SELECT EntryID, BailRequestFK, BailRequestProcessingActionFK, ActionBy, DateStarted, DateCompleted, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef
                            FROM [dbo].[tbBailRequestProcessing] "; } }

        /// <summary>
        /// Builds the parameter text without parents, then strips the {D_B_O} marker, any
        /// OTWSTUDENT text and every ampersand, so the pairs run together: EntryID 5 and
        /// BailRequestFK 3 give text starting EntryID=5BailRequestFK=3. Ampersands inside Notes or
        /// SysRef values are removed too.
        /// </summary>
        public override string ToString()
        { return ToStringUrlParameters().Replace("{D_B_O}", "").Replace("OTWSTUDENT", "").Replace("&", "");}

        /// <summary>
        /// Defaults to withParents true, so each parent key of 1 or more is replaced by that
        /// parent's own text, which reads the lazy getters and may query the database once for
        /// every parent not yet loaded.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("{D_B_O}", "").Replace("OTWSTUDENT", "").Replace("&", "").Replace("IsDeleted: False", @"IsDeleted: ""False""").Replace("IsDeleted: True", @"IsDeleted: ""True"""); ; }

        /// <summary>
        /// Starts with the {D_B_O} marker and appends name=value&amp; pairs in column order.
        /// Integer keys below 1, null nullable values and null or empty strings are left out, while
        /// DateStarted, IsDeleted and SysRowVersion are always written. Dates and numbers use their
        /// default ToString under the current culture, and values are not URL-encoded.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents set, a key such as BailRequestFK = 3 is written as
            // BailRequestBailRequestFK= followed by the parent's own parameter text, built with
            // the same flag, instead of BailRequestFK=3&.
            return "{D_B_O}" +
                      (EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") +
                      (BailRequestFK < 1 ? "" : withParents ? "BailRequestBailRequestFK=" + this.BailRequestBailRequestFK.ToStringUrlParameters(withParents) + "&" : "BailRequestFK=" + this.BailRequestFK + "&") +
                     (BailRequestProcessingActionFK < 1 ? "" : withParents ? "BailRequestProcessingActionBailRequestProcessingActionFK=" + this.BailRequestProcessingActionBailRequestProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "BailRequestProcessingActionFK=" + this.BailRequestProcessingActionFK + "&") +
                     (ActionBy < 1 ? "" : withParents ? "EmployeeActionBy=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + this.ActionBy + "&") +
                      "DateStarted=" + this.DateStarted + "&" +
                      (!DateCompleted.HasValue ? "" : "DateCompleted=" + this.DateCompleted + "&") +
                      (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + this.Notes + "&") +
                     (!CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&") +
                      (!CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&") +
                      (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
                      (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
                      "IsDeleted=" + this.IsDeleted + "&" +
                      "SysRowVersion=" + this.SysRowVersion + "&" +
                     (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                     "";
        }

        /// <summary>
        /// Gives the same result as ToString: the flat, parent-free text with the marker and all
        /// ampersands removed.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{D_B_O}", "").Replace("OTWSTUDENT", "").Replace("&", "");
        }

        /// <summary>
        /// Leaves every property at its default, so keys of 0 count as absent in the string
        /// builders and parent getters, and DateStarted is DateTime.MinValue until set.
        /// </summary>
        public BailRequestProcessing()
        {
        }
        #region Primitive Properties

        /// <summary>
        /// Field 1 of Table
        /// </summary>
        /// <returns>Return Type of int</returns>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Field 2 of Table
        /// </summary>
        /// <returns>Return Type of int</returns>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bail Request")]
        [ForeignKey("BailRequestBailRequestFK")] //Column(s) :BailRequestFK
        [Required]
        public int BailRequestFK { get; set; }

        /// <summary>
        /// Field 3 of Table
        /// </summary>
        /// <returns>Return Type of int</returns>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bail Request Processing Action")]
        [Required]
        public int BailRequestProcessingActionFK { get; set; }

        /// <summary>
        /// Field 4 of Table
        /// </summary>
        /// <returns>Return Type of int</returns>
        [Display(Name = "Action By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ActionBy { get; set; }

        /// <summary>
        /// Field 5 of Table
        /// </summary>
        /// <returns>Return Type of DateTime</returns>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        public DateTime DateStarted { get; set; }

        /// <summary>
        /// Field 6 of Table
        /// </summary>
        /// <returns>Return Type of Nullable<DateTime></returns>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Completed")]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted { get; set; }

        /// <summary>
        /// Field 7 of Table
        /// </summary>
        /// <returns>Return Type of string</returns>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Field 8 of Table
        /// </summary>
        /// <returns>Return Type of Nullable<int></returns>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Field 9 of Table
        /// </summary>
        /// <returns>Return Type of Nullable<DateTime></returns>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Field 10 of Table
        /// </summary>
        /// <returns>Return Type of Nullable<int></returns>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Field 11 of Table
        /// </summary>
        /// <returns>Return Type of Nullable<DateTime></returns>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Field 12 of Table
        /// </summary>
        /// <returns>Return Type of bool</returns>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Field 13 of Table
        /// </summary>
        /// <returns>Return Type of long</returns>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Field 14 of Table
        /// </summary>
        /// <returns>Return Type of string</returns>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion
        #region Parent Properties
        /// <summary>
        /// Cache for the lazily loaded parent bail request; null means not yet loaded or not found.
        /// </summary>
        private BailRequest _BailRequestBailRequestFK = null;
        /// <summary>
        /// Maps this navigation to BailRequestFK and pairs it with
        /// BailRequestProcessingBailRequestFKs on BailRequest.
        /// </summary>
        [ForeignKey("BailRequestFK")]
        [InverseProperty("BailRequestProcessingBailRequestFKs")]
        public virtual BailRequest BailRequestBailRequestFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without any query.
                if (this.BailRequestFK >= 1)
                {
                    // Queries only while the cache is empty, passing a SELECT on the key to
                    // DTO.BailRequest_X and keeping the first row. If no row comes back the field
                    // stays null and the next read queries again. Once loaded, the cached parent
                    // is returned even if BailRequestFK is changed afterwards.
                    if (_BailRequestBailRequestFK == null)
                        _BailRequestBailRequestFK = DTO.BailRequest_X("SELECT * FROM [dbo].[tbBailRequest] where EntryID = " + this.BailRequestFK + "").FirstOrDefault();
                    return _BailRequestBailRequestFK;
                }
                else
                    return null;
            }
        }//BailRequestBailRequestFK
        /// <summary>
        /// Cache for the lazily loaded processing action; null means not yet loaded or not found.
        /// </summary>
        private BailRequestProcessingAction _BailRequestProcessingActionBailRequestProcessingActionFK = null;
        [ForeignKey("BailRequestProcessingActionFK")]
        [InverseProperty("BailRequestProcessingBailRequestProcessingActionFKs")]
        public virtual BailRequestProcessingAction BailRequestProcessingActionBailRequestProcessingActionFK
        {
            get
            {
                // Follows the same rule as the bail request getter: keys below 1 return null with
                // no query.
                if (this.BailRequestProcessingActionFK >= 1)
                {
                    // Loads through DTO.BailRequestProcessingAction_X only while the cache is
                    // empty and keeps the first row; a missing row leaves the cache null, so the
                    // next read retries.
                    if (_BailRequestProcessingActionBailRequestProcessingActionFK == null)
                        _BailRequestProcessingActionBailRequestProcessingActionFK = DTO.BailRequestProcessingAction_X("SELECT * FROM [dbo].[tbBailRequestProcessingAction] where EntryID = " + this.BailRequestProcessingActionFK + "").FirstOrDefault();
                    return _BailRequestProcessingActionBailRequestProcessingActionFK;
                }
                else
                    return null;
            }
        }//BailRequestProcessingActionBailRequestProcessingActionFK
        /// <summary>
        /// Cache for the employee named by ActionBy; null means not yet loaded or not found.
        /// </summary>
        private Employee _EmployeeActionBy = null;
        [ForeignKey("ActionBy")]
        [InverseProperty("BailRequestProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                // ActionBy below 1 returns null without touching the database.
                if (this.ActionBy >= 1)
                {
                    // Loads through DTO.Employee_X only while the cache is empty and keeps the
                    // first row; the loaded employee is returned again on later reads.
                    if (_EmployeeActionBy == null)
                        _EmployeeActionBy = DTO.Employee_X("SELECT * FROM [dbo].[tbEmployee] where EntryID = " + this.ActionBy + "").FirstOrDefault();
                    return _EmployeeActionBy;
                }
                else
                    return null;
            }
        }//EmployeeActionBy
        #endregion
        #region Children Properties
        #endregion
        #region Static Public Methods...Calls With No "Belongs To" Parent - i.e. FKs
        /// <summary>
        /// Shared by all instances and threads; it starts as the literal {SysData.SP} and is
        /// inserted unchanged as the procedure name in every EXEC text below.
        /// </summary>
        private static string selectBailRequestProcessing = @"{SysData.SP}";
        /// <summary>
        /// Callers outside the class can only set the procedure name; only the static builders here
        /// read it back.
        /// </summary>
        public static string SysDataSP { private get { return selectBailRequestProcessing; } set { selectBailRequestProcessing = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"EXEC {SysDataSP} 
                        @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},     
                        @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},  
                        @Search = {Utils.valNull(search)},  
                        @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)},  
                        @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} 
                        @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},     
                        @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},  
                        @Search = {Utils.valNull(search)},  
                        @RowFirst = {id
                .ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} 
                        @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},     
                        @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},  
                        @Search = {Utils.valNull(search)},  
                        @RowLast = {id
                .ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} 
                        @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},     
                        @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},  
                        @Search = {Utils.valNull(search)},  
                        @RowPrevious = {id
                .ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} 
                        @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},     
                        @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},  
                        @Search = {Utils.valNull(search)},  
                        @RowNext = {id
                .ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
        /// <summary>
        /// Nullable key property that neither _SelectSQL, the string builders nor any parent getter
        /// in this class reads.
        /// </summary>
        public int? BailProcessingActionFK { get; set; }
    }
}
