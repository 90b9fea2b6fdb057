/*
 * Maps the dbo.tbAdmissionStopReason table to an entity and builds the SQL text used to read it.
 * The entity writes its fields into a query-string form, and the ToString, JSON and URL forms are
 * all made from that string by character replacements. Static methods build EXEC calls to one
 * stored procedure, each carrying the current session's user and session identifiers plus a paging
 * or row-navigation argument. The search class builds the same call with optional filters. Related
 * patient admissions are fetched by a SELECT keyed on this row's EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{

    #region Model

    [Table("tbAdmissionStopReason", Schema = "dbo")]
    public class AdmissionStopReason
    {
    		#region Fields


        /// <summary>
        /// The database generates this identity value, so a new, unsaved entity keeps 0; the URL
        /// builders write an empty EntryID for any value below 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

        [Display(Name = "Reason Name")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public String ReasonName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this as a hidden form field, so the value travels back with a posted
        /// form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


    #endregion

      #region Properties

		/// <summary>
		/// These fixed names return the model name without the "tb" prefix that appears in the
		/// Table attribute.
		/// </summary>
		public string _ModelName
        {
            get
            {
                return "AdmissionStopReason";
            }
        }

        public string _TableName
        {
            get
            {
                return "AdmissionStopReason";
            }
        }

        /// <summary>
        /// Selects every column and every row, with no IsDeleted filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT tbAdmissionStopReason.* FROM tbAdmissionStopReason";
            }
        }
    
    #endregion

    #region ToString, Json, Url Parameters, Methods

        /// <summary>
        /// Uses the query-string form, turns '-' into '+' and '_' into '/', and drops '='. The
        /// result is "&amp;EntryID&amp;ReasonName..." with values but no separators between names
        /// and values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("-", "+").Replace("_", "/").Replace("=", "") + "";
        }

        /// <summary>
        /// Any braces are removed and single quotes become double quotes after the same '-' and '_'
        /// swaps. withParents is passed on but has no effect on the output.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("-", "+").Replace("_", "/")
                .Replace("{", "").Replace("}", "").Replace("\'", "\"");
        }

        //base function that builds URL parameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "&Name=value", or "&Name=" when it is unset. For example,
            // EntryID 5 with ReasonName "Fever", no dates and no users gives
            // "&EntryID=5&ReasonName=Fever&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=0".
            // Values are not escaped.
            return "" +
                             (EntryID < 1 ? "&EntryID=" : ("&EntryID=" + EntryID.ToString() + "")) +
                             (String.IsNullOrEmpty(ReasonName) ? "&ReasonName=" : ("&ReasonName=" + ReasonName + "")) +
                             (!CreatedBy.HasValue ? "&CreatedBy=" : ("&CreatedBy=" + CreatedBy.ToString() + "")) +
                             (!CreatedOn.HasValue ? "&CreatedOn=" : ("&CreatedOn=" + CreatedOn.ToString() + "")) +
                             (!UpdatedBy.HasValue ? "&UpdatedBy=" : ("&UpdatedBy=" + UpdatedBy.ToString() + "")) +
                             (!UpdatedOn.HasValue ? "&UpdatedOn=" : ("&UpdatedOn=" + UpdatedOn.ToString() + "")) +
                             "&IsDeleted=" + (IsDeleted) +
                             "&SysRowVersion=" + (SysRowVersion) +
                             "";
        }

        /// <summary>
        /// Removes every '&amp;' and '/', so the "&amp;EntryID=5&amp;ReasonName=Fever" part becomes
        /// "EntryID=5ReasonName=Fever".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/", "").Replace("&", "");
        }

    #endregion
        
        #region Foreign Key Functions
        /// <summary>
        /// sqlFilter is appended directly after the EntryID value, so it must start with its own "
        /// AND ..." clause to form valid SQL.
        /// </summary>
        public async virtual Task<ICollection<PatientAdmission>> PatientAdmissionAdmissionStopReasonFKs(string sqlFilter = "")
        {
            return await DTO.PatientAdmission("SELECT * FROM [dbo].[tbPatientAdmission] PatientAdmission WHERE PatientAdmission.IsDeleted = 0"
                    + " AND PatientAdmission.AdmissionStopReasonFK=" + EntryID.ToString() + sqlFilter);
        }

        #endregion

        #region Stored Procedure Functions

        /// <summary>
        /// This static value is shared by every caller. Setting it changes the procedure that all
        /// later ALL and Row calls name, and only this class can read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.stp_AdmissionStopReasons";

        /// <summary>
        /// Builds one page of results. Invariant culture keeps pageNo and pageSize as plain digits
        /// whatever the server's culture is.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + Utils.valNull(search) + ", " +
                "@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + Utils.valNull(search) + ", " +
                "@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + Utils.valNull(search) + ", " +
                "@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + Utils.valNull(search) + ", " +
                "@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + Utils.valNull(search) + ", " +
                "@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        public bool IsActive { get; set; }
    }
    #endregion

    #region Attributes
    /// <summary>
    /// Bind(Exclude) keeps model binding from filling SysDataSP, so a posted form cannot change
    /// which procedure runs.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class AdmissionStopReason_Search
    {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "ReasonName")]
        [MaxLength(250)]
        public String ReasonName_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this value against EntryID_1 with GreaterThanOrEqual, so 3 to 7
        /// passes and 7 to 3 fails.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "ReasonName")]
        [MaxLength(250)]
        public String ReasonName_2 { get; set; }

        /// <summary>
        /// This copy is per instance, unlike the static one on AdmissionStopReason.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.stp_AdmissionStopReasons";

        public string Search()
        {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ((EntryID_1.HasValue) ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                ((EntryID_2.HasValue) ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ReasonName_1 == null ? "" : (", @ReasonName_1=" + Utils.valNull(ReasonName_1, false)));
        }
    }
    #endregion

}
