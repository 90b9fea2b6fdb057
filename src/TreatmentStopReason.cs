/*
 * Maps one row of a stop-reason table for Entity Framework and MVC forms, and builds command
 * strings that read these rows through a stored procedure. Each static builder joins the procedure
 * name held in a shared static field with the current user and session values and an @p2 code.
 * Changing SysDataSP therefore redirects every later call in the process. Related treatment
 * programs are loaded by formatting this row's EntryID into a query on the program view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Writes map to this table, while the name and select properties below point reads at the
    /// matching view.
    /// </summary>
    [Table("tbTreatmentStopReason", Schema = "dbo")]
    public class TreatmentStopReason
    {

        /// <summary>
        /// The database assigns this identity value on insert, so a new object holds 0 until it is
        /// saved.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Max 250 Chars
        /// </summary>
        [Required]
        [Display(Name = "Reason Name")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string ReasonName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode keeps the day, abbreviated month and four-digit year format in
        /// edit fields as well as in display.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field, so the value is posted back with the form without being
        /// edited.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        /// <summary>
        /// Create object
        /// </summary>
        public TreatmentStopReason() {}

        /// <summary>
        /// Static, so one value is shared by every instance and by all the builder methods below.
        /// </summary>
        private static string _SysDataSP = "sp_TreatmentStopReason";

        public string _ModelName
        {
            get {return "TreatmentStopReason";}
        }

        public string _TableName
        {
            get {return "dbo.vwTreatmentStopReason";}
        }

        public string _SelectSQL
        {
            get {return "select * from dbo.vwTreatmentStopReason";}
        }



        #region Configs

        /// <summary>
        /// The filter text is appended unchanged after the key test, so any non-empty filter needs
        /// its own leading operator. With EntryID 5 and an empty filter, the query ends with
        /// TreatmentStopReasonID=5 and two spaces. DTO.TreatmentProgram's collection is returned as
        /// is.
        /// </summary>
        public virtual async Task<ICollection<TreatmentProgram>> TreatmentProgramTreatmentStopReasonFKs(string sqlFilter = "")
        {
            string sql = string.Format(@"select T.* from dbo.vwTreatmentProgram T where T.TreatmentStopReasonID={0}  {1}", this.EntryID, sqlFilter);
            var Result  = await DTO.TreatmentProgram(sql);

            return Result;
        }

        #endregion

        #region Standerd Methods

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back. A set applies to every builder that runs afterwards.
        /// </summary>
        public static string SysDataSP {private get { return _SysDataSP;}
            set { _SysDataSP = value; }
        }


        #endregion



        #region FxsCalls

        public static string ALL (string search = "", int pageNo = 1, int pageSize = 25) {
            return SysDataSP + " @p0=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@p1=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@p2=1,@p3=" + MyCode.Utils.valNull(search) + ",@p4=" + pageNo.ToString(CultureInfo.InvariantCulture)+ ",@p5=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst (int id , string search = "") {
            return SysDataSP + " @p0=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@p1=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@p2=3,@p3=" + MyCode.Utils.valNull(search)+ ",@p7=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast (int id , string search = "") {
            return SysDataSP + " @p0=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@p1=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@p2=4,@p3=" + MyCode.Utils.valNull(search)+ ",@p7=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious (int id , string search = "") 
        {
            return SysDataSP + " @p0=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@p1=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@p2=5,@p3=" + MyCode.Utils.valNull(search)+ ",@p7=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext (int id , string search = "") {
            return SysDataSP + " @p0=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@p1=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@p2=6,@p3=" + MyCode.Utils.valNull(search)+ ",@p7=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns BusinessLogic.TreatmentProgram-StaffActivityReport.cs reads on TreatmentStopReason.
        public string TreatmentStopReasonCode { get; set; }
        public string TreatmentStopReasonName { get; set; }
    }
}
