/*
 * Holds the filter criteria for a search over noncorporate work history entries and turns them
 * into the text of a stored procedure call. Most columns come as a pair: a _1 lower bound and a _2
 * upper bound. MVC data annotations validate posted values, and GenericCompare makes each _2 value
 * no smaller than its _1 partner. After binding and validation, Search() builds a single EXEC
 * string whose parameters are the two session values followed by one named argument per criterion
 * that was supplied. The caller receives only text and must run it against the database itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted form field with that name cannot change
    /// which procedure Search() calls.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class NoncorporateWorkHistory_Search    {
        /// <summary>
        /// Procedure name written after EXEC. The getter is private, so only Search() reads it,
        /// while the public setter lets other code point the search at another procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "qry_Entry_NoncorporateWorkHistory_Search";

        /// <summary>
        /// The default MVC model binder creates the object through this parameterless constructor
        /// before filling properties from the request.
        /// </summary>
        public NoncorporateWorkHistory_Search() { }

        /// <summary>
        /// The _1 properties are the start of each range. The pattern accepts digits only, so input
        /// such as "-5" or "3.0" fails validation even though the property is an int?.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        [Display(Name = "Company")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Company_1 { get; set; }
        /// <summary>
        /// Dates show as day, abbreviated month name and four-digit year, in edit boxes as well as
        /// in display views, because ApplyFormatInEditMode is set.
        /// </summary>
        [Display(Name="StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }
        [Display(Name="EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }
        /// <summary>
        /// Text criteria only have length limits. No comparison ties a _1 text value to its _2
        /// counterpart.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "PositionAtLeaving")]
        public string PositionAtLeaving_1 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "SummaryJobSchedule")]
        public string SummaryJobSchedule_1 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "SummaryAchievements")]
        public string SummaryAchievements_1 { get; set; }
        [Display(Name = "DirectSupervisor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DirectSupervisor_1 { get; set; }
        /// <summary>
        /// Being nullable gives three states. Null means the criterion is left out of the call, so
        /// the search does not filter on it.
        /// </summary>
        [Display(Name = "IsOnlineWork")]
        public bool? IsOnlineWork_1 { get; set; }
        [Display(Name = "WorkPlace")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WorkPlace_1 { get; set; }
        /// <summary>
        /// The _2 properties are the end of each range. GenericCompare rejects a value below its _1
        /// partner, for example EntryID_1 = 10 with EntryID_2 = 5.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateFK_2 { get; set; }
        [Display(Name = "Company")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Company_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Company_2 { get; set; }
        [Display(Name="StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name="EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "PositionAtLeaving")]
        public string PositionAtLeaving_2 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "SummaryJobSchedule")]
        public string SummaryJobSchedule_2 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "SummaryAchievements")]
        public string SummaryAchievements_2 { get; set; }
        [Display(Name = "DirectSupervisor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DirectSupervisor_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DirectSupervisor_2 { get; set; }
        [Display(Name = "IsOnlineWork")]
        public bool? IsOnlineWork_2 { get; set; }
        [Display(Name = "WorkPlace")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WorkPlace_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WorkPlace_2 { get; set; }

        /// <summary>
        /// Returns the command text without executing it. Numeric criteria are passed to valNull
        /// with true and text criteria with false, while dates are first converted by ToDateString
        /// and then passed to valNull without a flag.
        /// </summary>
        public string Search()
        {
            // The two session parameters always come first, which is why every optional segment
            // can begin with " ,@". Value types are tested with HasValue, but strings are tested
            // only against null, so an empty string still adds its parameter. For example, with
            // only EntryID_1 = 10 set, the text is the EXEC prefix, the two session arguments,
            // then " ,@EntryID_1=" followed by valNull("10", true). IsOnlineWork_1 is passed as
            // bool.ToString(), which gives "True" or "False".
            return " EXEC " + this.SysDataSP +
                " @I_EmployeeName=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                " ,@I_EmployeeGroupName=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                (!this.EntryID_1.HasValue ? "" : " ,@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
                (!this.EntryID_2.HasValue ? "" : " ,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
                (!this.NoncorporateFK_1.HasValue ? "" : " ,@NoncorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.NoncorporateFK_1.ToString(), true)) +
                (!this.NoncorporateFK_2.HasValue ? "" : " ,@NoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.NoncorporateFK_2.ToString(), true)) +
                (!this.Company_1.HasValue ? "" : " ,@Company_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Company_1.ToString(), true)) +
                (!this.Company_2.HasValue ? "" : " ,@Company_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.Company_2.ToString(), true)) +
                (!this.StartDate_1.HasValue ? "" : " ,@StartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StartDate_1))) +
                (!this.StartDate_2.HasValue ? "" : " ,@StartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StartDate_2))) +
                (!this.EndDate_1.HasValue ? "" : " ,@EndDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EndDate_1))) +
                (!this.EndDate_2.HasValue ? "" : " ,@EndDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EndDate_2))) +
                (this.PositionAtLeaving_1 == null ? "" : " ,@PositionAtLeaving_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.PositionAtLeaving_1, false)) +
                (this.SummaryJobSchedule_1 == null ? "" : " ,@SummaryJobSchedule_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.SummaryJobSchedule_1, false)) +
                (this.SummaryAchievements_1 == null ? "" : " ,@SummaryAchievements_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.SummaryAchievements_1, false)) +
                (!this.DirectSupervisor_1.HasValue ? "" : " ,@DirectSupervisor_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.DirectSupervisor_1.ToString(), true)) +
                (!this.DirectSupervisor_2.HasValue ? "" : " ,@DirectSupervisor_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.DirectSupervisor_2.ToString(), true)) +
                (!this.IsOnlineWork_1.HasValue ? "" : " ,@IsOnlineWork_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsOnlineWork_1.ToString(), true)) +
                (!this.WorkPlace_1.HasValue ? "" : " ,@WorkPlace_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.WorkPlace_1.ToString(), true)) +
                (!this.WorkPlace_2.HasValue ? "" : " ,@WorkPlace_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.WorkPlace_2.ToString(), true))
                ;
        }
    }
}
