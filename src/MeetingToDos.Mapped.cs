/*
 * Maps a meeting to-do row of tbMeetingToDos with validation and display attributes, two parent
 * lookups that query on first read, string renderings of its values, and builders for EXEC text
 * that pages or steps through rows via a stored procedure. ToString, ToStringJson and ToStringUrl
 * all start from ToStringUrlParameters, and with withParents set they read the parent properties.
 * MeetingToDos_Search keeps optional criteria as _1/_2 range pairs and turns the set ones into one
 * EXEC string. The builders return text and leave running it to the caller.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbMeetingToDos", Schema = "dbo")]
    public partial class MeetingToDos
    {
        /// <summary>
        /// Leaves every field at its default, so the three keys start at 0, which the lookups and
        /// renderings treat as unset.
        /// </summary>
        public MeetingToDos()
        {
        }

        /// <summary>
        /// Identity column filled by the database on insert. The digits-only pattern rejects
        /// negatives because their text has a minus sign.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Cache for MeetingMeetingFK; it stays null until a read finds a row.
        /// </summary>
        private Meeting _meeting;
        [ForeignKey("MeetingMeetingFK")]
        [Display(Name = "Meeting")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int MeetingFK { get; set; }

        /// <summary>
        /// Cache for EmployeeEmployeeFK, filled the same way.
        /// </summary>
        private Employee _employee;
        [Display(Name = "Employee")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int EmployeeFK { get; set; }

        /// <summary>
        /// Non-nullable, so ToStringUrlParameters writes it with no empty case; the display format
        /// gives a two-digit day, short month name and four-digit year, also in edit fields.
        /// </summary>
        [Display(Name = "Deadline")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime Deadline { get; set; }

        [MaxLength(800)]
        [Display(Name = "To Do")]
        [DataType(DataType.MultilineText)]
        public string ToDo { get; set; }

        /// <summary>
        /// Audit values are nullable; a missing one is rendered as its bare name, such as
        /// CreatedBy=&amp;.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so its value returns with a form post without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName { get { return "MeetingToDos"; } }
        public string _TableName { get { return "tbMeetingToDos"; } }
        public string _SelectSQL { get { return "SELECT tbMeetingToDos.* from tbMeetingToDos"; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("ViewModel.", "").Replace("Models.", "").Replace("&", "");
        }
        /// <summary>
        /// Includes parents by default, which reads both lookups and may query the database. Double
        /// quotes become single quotes, and CR and LF become the two-character texts \r and \n, so
        /// the result holds no double quote or raw line break; ampersands stay.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("ViewModel.", "").Replace("Models.", "").Replace("\"", "'").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        /// <summary>
        /// Builds the text the other renderings start from: a leading &amp;, then name=value&amp;
        /// per field, then a closing &amp;, so it ends in &amp;&amp;. Keys below 1 are left out
        /// entirely, while EntryID below 1, null values and empty strings keep their bare name.
        /// With withParents a set key is replaced by the parent's own rendering after
        /// MeetingMeetingFK.= or EmployeeEmployeeFK.=; if the lookup finds no row it returns null
        /// and the call on it throws NullReferenceException.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "&";
            s += EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&";
            s += MeetingFK < 1 ? "" : withParents ? "MeetingMeetingFK.=" + MeetingMeetingFK.ToStringUrlParameters(withParents) + "&" : "MeetingFK=" + MeetingFK.ToString() + "&";
            s += EmployeeFK < 1 ? "" : withParents ? "EmployeeEmployeeFK.=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + EmployeeFK.ToString() + "&";
            // Parameterless DateTime.ToString follows the current culture, unlike the invariant
            // paging numbers in ALL.
            s += "Deadline=" + Deadline.ToString() + "&";
            s += string.IsNullOrEmpty(ToDo) ? "ToDo=&" : "ToDo=" + ToDo + "&";
            s += !CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&";
            s += !CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&";
            s += !UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
            s += !UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
            s += "IsDeleted=" + IsDeleted.ToString() + "&";
            s += "SysRowVersion=" + SysRowVersion.ToString() + "&";
            s += string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&";
            s += "&";
            return s;
        }
        /// <summary>
        /// Drops every ampersand but, unlike ToString, keeps any ViewModel. or Models. text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "").Replace("&", "");
        }

        [ForeignKey("MeetingFK")]
        [InverseProperty("MeetingToDosMeetingFKs")]
        public virtual Meeting MeetingMeetingFK {
            get {
                // A key below 1 gives null without a query. Otherwise the cached row is returned,
                // or DTO.Meeting_X selects from tbMeeting by EntryID and the first row is stored.
                // When no row comes back null is stored, so the next read queries again; a later
                // change to MeetingFK does not clear a stored row.
                return  MeetingFK < 1 ? null : _meeting ?? (_meeting = DTO.Meeting_X("SELECT * FROM tbMeeting WHERE EntryID=" + MeetingFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("MeetingToDosEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK {
            get {
                // Same scheme as MeetingMeetingFK, on tbEmployee by EmployeeFK, cached in
                // _employee.
                return  EmployeeFK < 1 ? null : _employee ?? (_employee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault());
            }
        }
        private static string _sysDataSP = "sp_Account_Test_Model";
        /// <summary>
        /// Static, so a value set here is used by every later ALL and Row call in the process, not
        /// by one instance; only this class can read it.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                " @For=SysData" +
                ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @For=SysData" +
                ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @For=SysData" +
                ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @For=SysData" +
                ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @For=SysData" +
                ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MeetingToDos_Search
    {
        /// <summary>
        /// Per-instance, unlike the static name on MeetingToDos. Bind(Exclude) on the class keeps
        /// model binding from filling it from a request; only the class reads it.
        /// </summary>
        private string _sysDataSP = "sp_Account_Test_Model";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Each criterion is a nullable _1 start and _2 end; null means no condition, and Search
        /// leaves that argument out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MeetingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MeetingFK_1 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { get; set; }

        [Display(Name = "Deadline")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Deadline_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ToDo")]
        public string ToDo_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to check this end against EntryID_1 with GreaterThanOrEqual, so
        /// start 5 with end 3 gets the end-before-start message; the MeetingFK, EmployeeFK and
        /// Deadline ends are paired the same way.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "MeetingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MeetingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MeetingFK_2 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { get; set; }

        [Display(Name = "Deadline")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Deadline_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Deadline_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ToDo")]
        public string ToDo_2 { get; set; }

        public string Search()
        {
            string s = "EXEC " + SysDataSP + " @For=SysData,@UserEntryID=" +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))

                + (EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (MeetingFK_1.HasValue ? ",@MeetingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_1.ToString(), true) : "")
                + (MeetingFK_2.HasValue ? ",@MeetingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_2.ToString(), true) : "")
                + (EmployeeFK_1.HasValue ? ",@EmployeeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true) : "")
                + (EmployeeFK_2.HasValue ? ",@EmployeeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true) : "")
                + (Deadline_1.HasValue ? ",@Deadline_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Deadline_1)) : "")
                + (Deadline_2.HasValue ? ",@Deadline_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Deadline_2)) : "")
                + (ToDo_1 != null ? ",@ToDo_1=" + ErpWeb.Services.MyCode.Utils.valNull(ToDo_1, false) : "")
                ;
            return s;
        }
    }
}
