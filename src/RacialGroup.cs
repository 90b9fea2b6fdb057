/*
 * Maps the dbo.tbRacialGroup table to an entity and builds SQL text for other code to run. The
 * entity carries validation and display attributes for MVC forms, string forms of its values, a
 * query for related health profile item ranges, and exec strings for the usd_RacialGroup
 * procedure. RacialGroup_Search holds posted range values and turns them into a search call of the
 * same procedure. Each exec string starts with an operation code, then the session user id and
 * session id, so session values are read each time a string is built.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbRacialGroup", Schema = "dbo")]
    public class RacialGroup
    {               
        /// <summary>
        /// Static, so one procedure name is shared by every RacialGroup fetch; setting SysDataSP
        /// changes all later fetch strings, and the private getter lets only this class read it.
        /// </summary>
        private static string _sysDataSP = "usd_RacialGroup";
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        /// <summary>
        /// Identity key filled by the database; it is 0 on a new object, which the string builders
        /// treat as no id.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Required]
        [Display(Name = "Racial Group Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string RacialGroupName { get; set; }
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
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Hidden in forms so the version travels with a posted edit.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        #region ModelSetting

        public string _ModelName
        {
            get { return "RacialGroup"; }
        }
        public string _TableName
        {
            get { return "tbRacialGroup"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbRacialGroup"; }
        }

        #endregion ModelSetting

        #region Functions

        /// <summary>
        /// Swaps characters in the parameter string, so the ToStringUrlParameters example becomes
        /// {EntryID:5,RacialGroupName:Asian,...,SysRowVersion:3, ending with a comma; any ?, &amp;
        /// or = inside a name is swapped too.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", ":");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Same swaps as ToString but with a space after each colon, and %20 and %2F turned
            // back into space and slash.
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ": ").Replace("%20",@" ").Replace("%2F", "/");
        }
        /// <summary>
        /// Each field becomes name=value&amp;, with an empty value for null, blank text or an id
        /// below 1. Example: EntryID 5, RacialGroupName Asian, no audit values, IsDeleted false,
        /// SysRowVersion 3 gives
        /// ?EntryID=5&amp;RacialGroupName=Asian&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=3&amp;.
        /// Values are concatenated as they are, and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
            ((this.EntryID >= 1) ? "EntryID=" + this.EntryID + "&" : "EntryID=&") +
            ((string.IsNullOrEmpty(this.RacialGroupName)) ? "RacialGroupName=&" : "RacialGroupName=" + this.RacialGroupName + "&") +
            ((this.CreatedBy == null) ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy + "&") +
            ((this.CreatedOn == null) ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn + "&") +
            ((this.UpdatedBy == null) ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy + "&") +
            ((this.UpdatedOn == null) ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn + "&") +
            "IsDeleted=" + this.IsDeleted +
            "&SysRowVersion=" + this.SysRowVersion +
            "&";
        }
        public string ToStringUrl()
        {
            // Drops the leading ?, then turns each & into ? and each = into /, so the example
            // becomes EntryID/5?RacialGroupName/Asian?...SysRowVersion/3?.
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("=", "/");
        }

        #endregion Functions


        //childs of current model




        /// <summary>
        /// Get records from table dbo.tbHealthProfileItemRange related to RacialGroupFK
        /// </summary>
        public async virtual Task<ICollection<HealthProfileItemRange>> HealthProfileItemRangeRacialGroupFKs(string sqlFilter = "")
        {
            // Throws whenever CRUD.IsFilterCondition does not accept sqlFilter; an empty filter
            // goes through the same check.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Joins ranges to this group by RacialGroupFk and to their health profile items,
            // keeping rows whose item has IsDeleted 0 and whose group is this EntryID; a non-blank
            // filter is appended after AND, so it can refer to TabA, TabB or TabC.
            return await DTO.HealthProfileItemRange($@"SELECT TabA.*
            FROM [{Constants.ErpDbName()}].[dbo].[tbHealthProfileItemRange] As TabA
            INNER JOIN [{Constants.ErpDbName()}].[dbo].[tbRacialGroup] As TabB ON TabA.RacialGroupFk = TabB.EntryID
            INNER JOIN [{Constants.ErpDbName()}].[dbo].[tbHealthProfileItem] As TabC ON TabA.HealthProfileItemFK = TabC.EntryID
            WHERE TabC.IsDeleted=0 And TabB.EntryID = " + this.EntryID + ((sqlFilter.Trim().Length == 0) ? "" : @" AND " + sqlFilter));
        }
        //lookups of current model


        #region Fetch SPs

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Operation code 132 asks for a page; pageNo and pageSize are formatted with the
            // invariant culture so the digits stay plain in the SQL text, and "-1" is the fallback
            // passed for each session value.
            return $@"exec dbo.{SysDataSP} 132, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Same call shape as ALL but with code -113 and the current id in place of paging;
            // RowLast, RowPrevious and RowNext differ only in their code.
            return $@"exec dbo.{SysDataSP} -113, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"exec dbo.{SysDataSP} -115, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec dbo.{SysDataSP} -114, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"exec dbo.{SysDataSP} -116, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion
    }


    /// <summary>
    /// Bind Exclude keeps a posted form from setting SysDataSP.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RacialGroup_Search
    {
        /// <summary>
        /// Per instance here, unlike the static field on RacialGroup, so changing it affects only
        /// this search object.
        /// </summary>
        private string _sysDataSP = "usd_RacialGroup";
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "RacialGroupName")]
        [MaxLength(250)]
        public string RacialGroupName_1 { get; set; }
        /// <summary>
        /// Compared against EntryID_1 so a range end cannot fall below its start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "RacialGroupName")]
        [MaxLength(250)]
        public string RacialGroupName_2 { get; set; }

        //Search Method
        public string Search()
        {
            // Code 130 with arguments in fixed order: user, session, EntryID_1, EntryID_2,
            // RacialGroupName_1; an unset id reaches valNull as null through ?., and valNull gets
            // true for the two ids.
            return $@"exec dbo.{SysDataSP} 130, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}"
            + ", " + Utils.valNull(EntryID_1?.ToString(), true)
            + ", " + Utils.valNull(EntryID_2?.ToString(), true)
            + ", " + Utils.valNull(RacialGroupName_1)
            ;
        }
    }

}
