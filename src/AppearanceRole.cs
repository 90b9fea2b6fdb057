/*
 * Maps one row of the appearance-role table and offers three kinds of helpers: string renderings
 * of the row's scalar fields, queries for child rows that refer to this role, and static builders
 * of EXEC text for a lookup stored procedure. ToStringUrlParameters is the single source for
 * ToString, ToStringJson and ToStringUrl, which only rewrite its separators. The two
 * child-collection methods filter by this instance's EntryID, so their results depend on the row
 * already having its identity. The static builders share one procedure name held in a static field
 * and read the user and session IDs from the current session on every call.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///     Appearance roles
    /// </summary>
    [Table("tbAppearanceRole", Schema = "dbo")]
    public class AppearanceRole
    {
        /// <summary>
        ///     Empty default constructor
        /// </summary>
        public AppearanceRole()
        {
        }

        /// <summary>
        ///     Appearance Role ID, records are inserted incrementally
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        ///     Appearance role
        /// </summary>
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Appearance Role Name")]
        public string AppearanceRoleName { get; set; }

        /// <summary>
        ///     User ID that created the record
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        ///     Date the record was created
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        ///     Last update by user ID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        ///     Date last updated
        /// </summary>
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        ///     Indicates whether deleted
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        ///     System generated field to help with concurrency control
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        ///     Model name
        /// </summary>
        public string _ModelName => "AppearanceRole";

        /// <summary>
        ///     Table name
        /// </summary>
        public string _TableName => "tbAppearanceRole";

        /// <summary>
        ///     SELECT statement for basic search
        /// </summary>
        public string _SelectSQL => "select * FROM tbAppearanceRole WHERE (EntryID LIKE '%'+@ParameterBeforeRemoved+'%' )";

        /// <summary>
        ///     Return as a URL parameters string (simple object with no complex properties or main model with parent references)
        /// </summary>
        public override string ToString()
        {
            // Removes any "?&" pair, a "?null" prefix and every '#' character, including one
            // inside the name; the trailing '&' is kept. Example: EntryID 3, name "Judge", not
            // deleted, SysRowVersion 7 gives
            // "?EntryID=3&AppearanceRoleName=Judge&IsDeleted=False&SysRowVersion=7&".
            return ToStringUrlParameters().Replace("?&", "?").Replace("?null", "?").Replace("#", "");
        }

        /// <summary>
        ///     Returns as a JSON-like string
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Converts the URL form by plain text replacement: '?' becomes an opening brace, and
            // '=' and '&' become quoted separators. For "?EntryID=3&IsDeleted=False&" the result
            // is {EntryID":"3","IsDeleted":"False"," with no quote before the first key and no
            // closing brace. Any '=', '&' or '?' inside a value is rewritten as well.
            return ToStringUrlParameters(withParents).Replace("?&", "?").Replace("?null", "?").Replace("?", "{")
                .Replace("=", "\":\"").Replace("&", "\",\"");
        }

        /// <summary>
        ///     Return as a URL parameters string
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are appended in a fixed order, each as name=value&. EntryID appears only when
            // it is at least 1, so a new row whose identity is still 0 leaves it out.
            // AppearanceRoleName appears only when it is not null or empty, and the nullable audit
            // fields only when they are set. IsDeleted and SysRowVersion are always appended, so
            // the string is never a bare "?". Dates use DateTime.ToString with the current
            // culture, and withParents does not change the output.
            var parameters = $"{"?"}" + (EntryID < 1 ? "" : $"{"EntryID="}" + EntryID.ToString() + "&")
                                      + (string.IsNullOrEmpty(AppearanceRoleName) == false
                                          ? "AppearanceRoleName=" + AppearanceRoleName + "&"
                                          : "")
                                      + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                                      + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                               + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                               + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                               + "IsDeleted=" + IsDeleted.ToString() + "&"
                               + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                ;
            // The result always starts with '?' and ends with '&'.
            return parameters;
        }

        /// <summary>
        ///     Return as a URL path string
        /// </summary>
        public string ToStringUrl()
        {
            // Drops '?' and turns both '&' and '=' into '/'. The earlier example becomes
            // "EntryID/3/AppearanceRoleName/Judge/IsDeleted/False/SysRowVersion/7/", with a
            // trailing slash. A '/', '&' or '=' inside the name adds extra path segments.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "/");
        }

        /// <summary>
        ///     Parent
        /// </summary>
        public virtual async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearanceAppearanceRoleFKs(string sqlFilter = "")
        {
            // Selects hearing-appearance rows whose AppearanceRoleFK equals this EntryID, which is
            // passed as the @EntryID SqlParameter. A non-empty sqlFilter is ANDed on in
            // parentheses: for example, "IsDeleted=0" gives "WHERE AppearanceRoleFK=@EntryID AND
            // (IsDeleted=0)". The SQL and the parameter go to Utils.V, and the awaited result is
            // handed to DTO.CaseHearingAppearance.
            var appearanceRole = DTO.CaseHearingAppearance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCaseHearingAppearance] WHERE AppearanceRoleFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return appearanceRole;
        }

        /// <summary>
        ///     Parent
        /// </summary>
        public virtual async Task<ICollection<CaseInvitation>> CaseInvitationInvitedAss(string sqlFilter = "")
        {
            // Same pattern against the case-invitation table, matching its InvitedAs column to
            // this EntryID; sqlFilter is raw SQL text joined in the same way.
            var appearanceRole = DTO.CaseInvitation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCaseInvitation] WHERE InvitedAs=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return appearanceRole;
        }


        /// <summary>
        /// Static, so one value is shared by every caller. Setting SysDataSP changes the procedure
        /// that all later ALL and Row* calls target.
        /// </summary>
        private static string _sysDataSP = "dblookups.spLookupsAppearanceRole";

        public static string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }


        /// <summary>
        /// Builds a paged call. pageNo and pageSize are formatted with the invariant culture so
        /// they stay plain digits under any UI culture. The defaults ask for page 1 with 25 rows
        /// per page; neither value is checked, so 0 or negative values reach the procedure as
        /// given.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user ID is inserted exactly as the session returns it, while the session ID goes
            // through Utils.SingleQuotesExceptNull and the search text through Utils.valNull.
            return $" EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                   $" ,@search ={Utils.valNull(search)}" +
                   $" ,@pageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}" +
                   $" ,@pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }


        public static string RowFirst(int id, string search = "")
        {
            return $" EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                   $" ,@search ={Utils.valNull(search)}, @RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $" EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                   $" ,@search ={Utils.valNull(search)}, @RowLast={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $" EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                   $" ,@search ={Utils.valNull(search)}, @RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $" EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                   $" ,@search ={Utils.valNull(search)}, @RowNext={id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
