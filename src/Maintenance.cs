/*
 * Maintenance maps one row of the tbMaintenance table for model binding, validation and display,
 * and turns a row into flat text. ToStringUrlParameters is the single builder of that text:
 * ToString, ToStringJson and ToStringUrl each reshape its output with string replacements. Four
 * parent getters load the schedule, payment status, rating and job status rows on first read and
 * cache them in private fields, and ToStringUrlParameters reads them when asked to include
 * parents. The static ALL and Row* methods build list and paging query strings from the static
 * SysDataSP procedure name and the current session's user and session ids.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbMaintenance", Schema = "dbo")]
    public partial class Maintenance
    {
        public Maintenance()
        {
        }

        /// <summary>
        /// Identity column filled by the database, so a new unsaved row holds 0.
        /// ToStringUrlParameters writes the EntryID pair only for values of 1 or more.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Key into tbMaintenanceSchedule. A value below 1 makes
        /// MaintenanceScheduleMaintenanceScheduleFK return null without a query, and it drops this
        /// pair from the parameter string.
        /// </summary>
        [Required]
        [ForeignKey("MaintenanceScheduleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Maintenance Schedule")]
        public int MaintenanceScheduleFK { get; set; }

        /// <summary>
        /// Follows the same below-1 rule as MaintenanceScheduleFK, with tbJobPaymentStatus as the
        /// parent table.
        /// </summary>
        [Required]
        [ForeignKey("JobPaymentStatusFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job Payment Status")]
        public int JobPaymentStatusFK { get; set; }

        [Required]
        [ForeignKey("JobRatingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job Rating")]
        public int JobRatingFK { get; set; }

        [Required]
        [ForeignKey("JobStatusFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job Status")]
        public int JobStatusFK { get; set; }

        /// <summary>
        /// Optional, and written to the parameter string only when it has a value. No parent row is
        /// loaded for it.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Service Staff")]
        public int? ServiceStaff { get; set; }

        /// <summary>
        /// Views and edit forms show this as dd-MMM-yyyy. ToStringUrlParameters uses DateTime's
        /// default ToString instead, so its text follows the current culture.
        /// </summary>
        [Display(Name = "Maintenance Start Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? MaintenanceStartDate { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Maintenance End Date")]
        [DataType(DataType.Date)]
        public DateTime? MaintenanceEndDate { get; set; }

        [MaxLength(250)]
        [Display(Name = "Job Title")]
        [DataType(DataType.MultilineText)]
        public string JobTitle { get; set; }

        [MaxLength(800)]
        [Display(Name = "Job Message")]
        [DataType(DataType.MultilineText)]
        public string JobMessage { get; set; }

        [Display(Name = "Small image of the completed maintenance job")]
        [MaxLength(250)]
        public string AttachmentImage { get; set; }

        /// <summary>
        /// Always written to the parameter string, even when false, as "&amp;IsDeleted=False".
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Hidden in edit forms so its value survives a post-back. It is always written to the
        /// parameter string, including when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /*child parents - begin */
        private MaintenanceSchedule _MaintenanceScheduleMaintenanceScheduleFK; // parent
        /// <summary>
        /// Caches for the lazily loaded parents. Each stays null until its getter first finds a
        /// row. None is reset when its key property changes, so set the key before reading the
        /// parent.
        /// </summary>
        private JobPaymentStatus _JobPaymentStatusJobPaymentStatusFK; // parent
        private JobRating _JobRatingJobRatingFK; // parent
        private JobStatus _JobStatusJobStatusFK; // parent
        /*child parents - end */

        /*properties - begin */
        public string _ModelName
        {
            get { return "maintenance"; } // MUST be lowercase
        }

        public string _TableName
        {
            get { return "tbmaintenance"; } // MUST be lowercase
        }

        /// <summary>
        /// Builds a SELECT that returns only tbMaintenance columns. The LEFT OUTER JOINs keep each
        /// maintenance row even when a parent row is missing, and they add no columns to the
        /// result.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                string _SQL = " ";
                _SQL += " SELECT ";
                _SQL += " tbMaintenance.* ";
                _SQL += " FROM tbMaintenance ";
                _SQL += " LEFT OUTER JOIN tbMaintenanceSchedule ON (tbMaintenance.MaintenanceScheduleFK = tbMaintenanceSchedule.EntryID) ";
                _SQL += " LEFT OUTER JOIN tbJobPaymentStatus ON (tbMaintenance.JobPaymentStatusFK = tbJobPaymentStatus.EntryID) ";
                _SQL += " LEFT OUTER JOIN tbJobRating ON (tbMaintenance.JobRatingFK = tbJobRating.EntryID) ";
                _SQL += " LEFT OUTER JOIN tbJobStatus ON (tbMaintenance.JobStatusFK = tbJobStatus.EntryID) ";

                return _SQL;
            }
        }
        /*properties - end */
        public override string ToString()
        {
            // Example: EntryID 5 and MaintenanceScheduleFK 2, with all else unset, give
            // "|EntryID=5|MaintenanceScheduleFK=2|IsDeleted=False|SysRowVersion=0". The
            // replacements also change any ?, & or ; inside JobTitle, JobMessage or other text
            // values.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "|").Replace(";", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default. Backslashes are doubled before double quotes are
            // escaped; in the reverse order, the backslash added before each quote would itself be
            // doubled. For example, a"b\c becomes a\"b\\c.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace(";", "").Replace("\\", "\\\\").Replace("'", "\'").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Starts with "?" and appends an "&amp;Name=value" pair for each set field. It skips keys
        /// below 1, null values and null or empty strings, and it does not URL-encode text. With
        /// withParents, each key is replaced by the parent's own parameter string plus a closing
        /// ";". Parents therefore nest recursively, and each parent getter must find a row.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            String s = "?";
            s += EntryID < 1 ? "" : "&EntryID=" + (EntryID).ToString();
            // Example with withParents: a schedule with EntryID 2 yields
            // "&MaintenanceScheduleFK=?&EntryID=2;...;". ToString and ToStringJson strip the
            // nested "?" later.
            s += MaintenanceScheduleFK < 1 ? "" : withParents ? "&MaintenanceScheduleFK=" + MaintenanceScheduleMaintenanceScheduleFK.ToStringUrlParameters(withParents) + ";" : "&MaintenanceScheduleFK=" + MaintenanceScheduleFK.ToString();
            s += JobPaymentStatusFK < 1 ? "" : withParents ? "&JobPaymentStatusFK=" + JobPaymentStatusJobPaymentStatusFK.ToStringUrlParameters(withParents) + ";" : "&JobPaymentStatusFK=" + JobPaymentStatusFK.ToString();
            s += JobRatingFK < 1 ? "" : withParents ? "&JobRatingFK=" + JobRatingJobRatingFK.ToStringUrlParameters(withParents) + ";" : "&JobRatingFK=" + JobRatingFK.ToString();
            s += JobStatusFK < 1 ? "" : withParents ? "&JobStatusFK=" + JobStatusJobStatusFK.ToStringUrlParameters(withParents) + ";" : "&JobStatusFK=" + JobStatusFK.ToString();
            s += !ServiceStaff.HasValue ? "" : "&ServiceStaff=" + ServiceStaff.ToString();
            s += !MaintenanceStartDate.HasValue ? "" : "&MaintenanceStartDate=" + MaintenanceStartDate.ToString();
            s += !MaintenanceEndDate.HasValue ? "" : "&MaintenanceEndDate=" + MaintenanceEndDate.ToString();
            s += string.IsNullOrEmpty(JobTitle) ? "" : "&JobTitle=" + JobTitle;
            s += string.IsNullOrEmpty(JobMessage) ? "" : "&JobMessage=" + JobMessage;
            s += string.IsNullOrEmpty(AttachmentImage) ? "" : "&AttachmentImage=" + AttachmentImage;
            s += "&IsDeleted=" + IsDeleted.ToString();
            s += !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString();
            s += !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString();
            s += !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString();
            s += !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString();
            s += "&SysRowVersion=" + SysRowVersion.ToString();
            s += string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef;

            return s;
        }

        public string ToStringUrl()
        {
            // Keeps the & separators, including the leading one, but drops "?" and ";". Example:
            // "&EntryID=5&IsDeleted=False&SysRowVersion=0".
            return ToStringUrlParameters().Replace("?", "").Replace(";", "");
        }


        /*parents - begin */
        [ForeignKey("MaintenanceScheduleFK")]
        [InverseProperty("MaintenanceMaintenanceScheduleFKs")]
        public virtual MaintenanceSchedule MaintenanceScheduleMaintenanceScheduleFK
        {
            get
            {
                // Keys below 1 return null with no query. Otherwise the getter queries once and
                // caches the row. A missing row leaves the cache null, so each later read queries
                // again.
                if (MaintenanceScheduleFK < 1) return null;
                if (_MaintenanceScheduleMaintenanceScheduleFK == null) _MaintenanceScheduleMaintenanceScheduleFK = DTO.MaintenanceSchedule_X("SELECT * FROM tbMaintenanceSchedule WHERE EntryID = " + MaintenanceScheduleFK).FirstOrDefault();
                return _MaintenanceScheduleMaintenanceScheduleFK;
            }
        }

        [ForeignKey("JobPaymentStatusFK")]
        [InverseProperty("MaintenanceJobPaymentStatusFKs")]
        public virtual JobPaymentStatus JobPaymentStatusJobPaymentStatusFK
        {
            get
            {
                if (JobPaymentStatusFK < 1) return null;
                // Reading Result blocks the calling thread until GetModelsAsync completes.
                // FirstOrDefault then takes the first row or null, and the same caching rules as
                // the schedule getter apply.
                if (_JobPaymentStatusJobPaymentStatusFK == null) _JobPaymentStatusJobPaymentStatusFK = new List<JobPaymentStatus>(Utils.GetModelsAsync<JobPaymentStatus>(0, "SELECT * FROM tbJobPaymentStatus WHERE EntryID=" + JobPaymentStatusFK).Result).FirstOrDefault();
                return _JobPaymentStatusJobPaymentStatusFK;
            }
        }

        [ForeignKey("JobRatingFK")]
        [InverseProperty("MaintenanceJobRatingFKs")]
        public virtual JobRating JobRatingJobRatingFK
        {
            get
            {
                if (JobRatingFK < 1) return null;
                // Same blocking load and caching as JobPaymentStatusJobPaymentStatusFK, but
                // against tbJobRating.
                if (_JobRatingJobRatingFK == null) _JobRatingJobRatingFK = new List<JobRating>(Utils.GetModelsAsync<JobRating>(0, "SELECT * FROM tbJobRating WHERE EntryID=" + JobRatingFK).Result).FirstOrDefault();
                return _JobRatingJobRatingFK;
            }
        }

        [ForeignKey("JobStatusFK")]
        [InverseProperty("MaintenanceJobStatusFKs")]
        public virtual JobStatus JobStatusJobStatusFK
        {
            get
            {
                if (JobStatusFK < 1) return null;
                // Same blocking load and caching again, against tbJobStatus.
                if (_JobStatusJobStatusFK == null) _JobStatusJobStatusFK = new List<JobStatus>(Utils.GetModelsAsync<JobStatus>(0, "SELECT * FROM tbJobStatus WHERE EntryID=" + JobStatusFK).Result).FirstOrDefault();
                return _JobStatusJobStatusFK;
            }
        }
        /*parents - end */
        /*search - begin - used only by List in Controller - normal search is not affected*/
        static string _SysDataSP = "GetMaintenance";
        /// <summary>
        /// Static, so the procedure name is shared by every instance and request in the process.
        /// The private getter means outside code can change it, but only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Example: search "a b", page 2 and size 25, with the default name, give
        /// "?sp=GetMaintenance&amp;uid=…&amp;sid=…&amp;s=a+b&amp;p=2&amp;z=25".
        /// HttpUtility.UrlEncode turns spaces into +, and page values use the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&p=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&z=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same prefix as ALL but has no paging pairs. Only the final key differs among
        /// the four Row methods.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // rf, rl, rp and rn select first, last, previous or next relative to id, with the
            // search text passed along escaped.
            return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&rf=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&rl=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&rp=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&s=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&rn=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /*search - end*/


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ChatUserFK { get; set; }
        /// <summary>
        /// None of these extra columns, nor those further down, is written by
        /// ToStringUrlParameters, so the string forms of a row omit them.
        /// </summary>
        public int CourierAddressFK { get; set; }
        public DateTime DateReported { get; set; }
        public int MaintenanceTypeFK { get; set; }
        public string Notes { get; set; }
        public int? ReportCount { get; set; }
        public int? UrgencyFK { get; set; }
        // Columns read by BusinessLogic.PgPayment-Maintenance.cs that no file declared.
        public int BillAccountFK { get; set; }
        /// <summary>
        /// Non-nullable columns such as these default to 0 or DateTime.MinValue when a reader
        /// leaves them unset.
        /// </summary>
        public int BillPeriodFK { get; set; }
        public decimal AmountDue { get; set; }
        public DateTime DateDue { get; set; }
        public decimal? Balance { get; set; }
        // Column read by BusinessLogic.BillTracker-Maintenance.cs that no file declared.
        public int StorageFK { get; set; }
    }
}
