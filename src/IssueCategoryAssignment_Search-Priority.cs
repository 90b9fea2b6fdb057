/*
 * Holds two MVC models that each turn their values into text for SQL Server.
 * IssueCategoryAssignment_Search carries optional lower and upper bounds for each filterable
 * column, and Search() folds only the bounds that are set into one exec call against its procedure
 * name. Priority maps a row of dbo.tbPriority and serialises itself into several delimited string
 * forms. It also loads its child IssueCategory and Support rows through DTO queries and builds the
 * exec strings for paged listing and for first, last, previous and next navigation. Both classes
 * read the current user id and session id from the session at the moment each string is built.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so posted form values never set the procedure name; it comes
    /// from the field default or from code.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class IssueCategoryAssignment_Search
    {
        public IssueCategoryAssignment_Search()
        {
        }
        /// <summary>
        /// Procedure name read by Search(); it is per instance, so changing it affects only this
        /// search object.
        /// </summary>
        string _SysDataSP = "SearchTbData";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "IssueCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? IssueCategoryFK_1 { get; set; }

        [Display(Name = "AssignedPerson")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AssignedPerson_1 { get; set; }

        [Display(Name = "StartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "StopDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StopDate_1 { get; set; }

        /// <summary>
        /// Each _2 property is the upper bound of a range whose lower bound is the matching _1
        /// property. GenericCompare declares that the upper value must be greater than or equal to
        /// the lower one, so 5 to 3 is rejected while 5 to 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "IssueCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IssueCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? IssueCategoryFK_2 { get; set; }

        [Display(Name = "AssignedPerson")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssignedPerson_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? AssignedPerson_2 { get; set; }

        /// <summary>
        /// Date bounds follow the same rule: a StartDate_1 of 01-Mar with a StartDate_2 of 28-Feb
        /// in the same year fails.
        /// </summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = "StopDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StopDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StopDate_2 { get; set; }

        /// <summary>
        /// Outside code may replace the procedure name but cannot read it back; only members of
        /// this class read it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return "exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!IssueCategoryFK_1.HasValue ? "" : ",@IssueCategoryFK_1 = " + Utils.valNull(IssueCategoryFK_1.ToString(), true)) +
                (!IssueCategoryFK_2.HasValue ? "" : ",@IssueCategoryFK_2 = " + Utils.valNull(IssueCategoryFK_2.ToString(), true)) +
                (!AssignedPerson_1.HasValue ? "" : ",@AssignedPerson_1 = " + Utils.valNull(AssignedPerson_1.ToString(), true)) +
                (!AssignedPerson_2.HasValue ? "" : ",@AssignedPerson_2 = " + Utils.valNull(AssignedPerson_2.ToString(), true)) +
                (!StartDate_1.HasValue ? "" : ",@StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1))) +
                (!StartDate_2.HasValue ? "" : ",@StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2))) +
                (!StopDate_1.HasValue ? "" : ",@StopDate_1 = " + Utils.valNull(Utils.ToDateString(StopDate_1))) +
                (!StopDate_2.HasValue ? "" : ",@StopDate_2 = " + Utils.valNull(Utils.ToDateString(StopDate_2)));
        }
    }

    /// <summary>
    /// Entity for rows of dbo.tbPriority, whose EntryID is the identity key assigned by the
    /// database.
    /// </summary>
    [Table("tbPriority", Schema = "dbo")]
    public class Priority
    {
        public Priority()
        {
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
        public Int32 EntryID { get; set; }
        [Required, MaxLength(50), Display(Name = "Priority Name")]
        public String PriorityName { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required, Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        [Display(Name = "Sys Row Version"), HiddenInput]
        public Int64 SysRowVersion { get; set; }


        /// <summary>
        /// _TableName names the table, while _SelectSQL reads from q_tbPriority_Full rather than
        /// from tbPriority itself.
        /// </summary>
        public string _ModelName { get { return "Priority"; } }
        public string _TableName { get { return "tbPriority"; } }
        public string _SelectSQL { get { return "SELECT * FROM q_tbPriority_Full"; } }

        /// <summary>
        /// Swaps the URL separators so the text can sit inside a single value: &amp; becomes | and
        /// ? becomes ~. With EntryID 3, PriorityName High, IsDeleted false and SysRowVersion 7, the
        /// result is ~EntryID=3|PriorityName=High|IsDeleted=False|SysRowVersion=7.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("&", "|").Replace("?", "~");
        }
        /// <summary>
        /// Applies the same swap as ToString, then replaces double quotes, equals signs and commas
        /// with ##Quote##, ##EQ## and ##Comma##. For example, EntryID=3 becomes EntryID##EQ##3.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents).Replace("&", "|").Replace("?", "~").Replace("\"", "##Quote##").Replace("=", "##EQ##").Replace(",", "##Comma##");
        }
        /// <summary>
        /// Produces a query string that starts with ? and lists a key only when it has a value:
        /// EntryID when it is 1 or more, PriorityName when non-empty, and the nullable fields when
        /// set. IsDeleted and SysRowVersion are always present, and SysRowVersion ends the string
        /// without a trailing &amp;. Values are appended as they are, with dates in the current
        /// culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (string.IsNullOrEmpty(PriorityName) ? "" : "PriorityName=" + PriorityName + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion +
                "";

        }
        /// <summary>
        /// Removes ?, ~ and &amp; from the parameter string, so keys and values run together. The
        /// example above becomes EntryID=3PriorityName=HighIsDeleted=FalseSysRowVersion=7.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("~", "").Replace("&", "");
        }

        /// <summary>
        /// Loads the IssueCategory rows whose PriorityFK is this EntryID, ordered by EntryID. A
        /// filter that CRUD.IsFilterCondition rejects raises an exception before any query runs. A
        /// non-empty filter that does not already start with "and " (in any case, after trimming)
        /// gets " AND " in front, so "IsDeleted = 0" becomes " AND IsDeleted = 0", while an empty
        /// filter adds nothing.
        /// </summary>
        public virtual async Task<ICollection<IssueCategory>> IssueCategoryPriorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = " AND " + sqlFilter; }
            return await DTO.IssueCategory("SELECT * FROM tbIssueCategory WHERE tbIssueCategory.PriorityFK = " + this.EntryID + sqlFilter + " ORDER BY EntryID");
        }
        /// <summary>
        /// Handles the filter the same way as IssueCategoryPriorityFKs, but for tbSupport rows
        /// whose PriorityFK is this EntryID.
        /// </summary>
        public virtual async Task<ICollection<Support>> SupportPriorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = " AND " + sqlFilter; }
            return await DTO.Support("SELECT * FROM tbSupport WHERE tbSupport.PriorityFK = " + this.EntryID + sqlFilter + " ORDER BY EntryID");
        }

        /// <summary>
        /// Static, so one procedure name is shared by every caller of the builders below, and
        /// setting it changes all later calls in the process.
        /// </summary>
        private static string _SysDataSP = "SearchTbData";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Filter = " + Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Filter = " + Utils.valNull(search) + ",@RowFirst = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Filter = " + Utils.valNull(search) + ",@RowLast = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Filter = " + Utils.valNull(search) + ",@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Filter = " + Utils.valNull(search) + ",@RowNext = " + id.ToString(CultureInfo.InvariantCulture); }
    }
}
