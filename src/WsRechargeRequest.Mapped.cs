using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.Entity;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Recharge request row in dbo.tbWsRechargeRequest, linked to one WsRechargeAPI parent and to
    /// WsRechargeTrans children.
    /// </summary>
    [Table("tbWsRechargeRequest", Schema = "dbo")]
    public partial class WsRechargeRequest
    {
        #region Header

        #if REPEAT // built in WsRechargeRequest.cs
        public WsRechargeRequest() { }
        #endif

        /// <summary>
        /// Static, so one value is shared by every command builder below. Setting it changes the
        /// procedure named by all later ALL and Row calls.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sysDataSelect";

        /// <summary>
        /// Holds the parent once loaded, so the navigation property queries only on its first read.
        /// </summary>
        private WsRechargeAPI _tWsRechargeAPIWsRechargeAPIFK;

        #endregion Header

        #region Property

        /// Id
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// Ws Recharge API
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Recharge API")]
        [ForeignKey("WsRechargeAPIWsRechargeAPIFK")]
        public int WsRechargeAPIFK { get; set; }

        /// Login User
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Login User")]
        public string LoginUser { get; set; }

        /// Encrypted Password
        [Required]
        [DataType(DataType.Password)]
        [MaxLength(250)]
        [Display(Name = "Encrypted Password")]
        public string EncryptedPassword { get; set; }

        /// Response Code
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Response Code")]
        public string ResponseCode { get; set; }

        /// Created By
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// Created On
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        /// Updated By
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /// Updated On
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// Deleted?
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// Sys Row Version
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// Sys Ref
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion Property

        #region Class

        #if REPEAT // built in WsRechargeRequest.cs
        public string _ModelName
        {
            get
            {
                return "WsRechargeRequest";
            }
        }
        #endif

        public string _TableName
        {
            get
            {

                return "tbWsRechargeRequest";
            }
        }

        #if REPEAT // built in WsRechargeRequest.cs
        public string _SelectSQL
        {
            get
            {
                return "Select WsRechargeRequest.* From tbWsRechargeRequest WsRechargeRequest";
            }
        }
        #endif

        /// <summary>
        /// To String For Update Parameters by Default
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Uses the string without parents and percent-encodes & as %26 and @ as %40.
            return ToStringUrlParameters().Replace("&", "%26").Replace("@", "%40").Replace("&quot;", "");
        }

        /// <summary>
        /// To String For Update Parameters
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Includes the parent by default, unlike ToString, and applies the same & and @
            // encoding.
            return ToStringUrlParameters(withParents).Replace("&", "%26").Replace("@", "%40")
                .Replace("%5C%22", "%22").Replace("%5Cu", "%5Cu").Replace("%5Cn", "%5Cn"); // handle json strinj
        }

        /// <summary>
        /// To String For Update Parameters
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "@&Name=value" pairs ending in &quot;. Text fields are wrapped in double
            // quotes, and null or empty text becomes &quot;&quot;. An EntryID below 1 is sent
            // empty, and a WsRechargeAPIFK below 1 is left out. With withParents, the parent's own
            // parameter string is nested in place of the key, which loads the parent. Dates use
            // the current culture's format. For example, EntryID 7 and WsRechargeAPIFK 3 without
            // parents give "@&EntryID=7&WsRechargeAPIFK=3&LoginUser=...".
            return "@" +
                (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "&EntryID=") +
                (WsRechargeAPIFK < 1 ? "" : withParents ? "&WsRechargeAPIFK=" + WsRechargeAPIWsRechargeAPIFK.ToStringUrlParameters(withParents) + "&quot;" : "&WsRechargeAPIFK=" + WsRechargeAPIFK.ToString() + "") +
                  (string.IsNullOrEmpty(LoginUser) ? "&LoginUser=&quot;&quot;" : "&LoginUser=\"" + LoginUser + "\"") +
                  (string.IsNullOrEmpty(EncryptedPassword) ? "&EncryptedPassword=&quot;&quot;" : "&EncryptedPassword=\"******\"") +
                  (string.IsNullOrEmpty(ResponseCode) ? "&ResponseCode=&quot;&quot;" : "&ResponseCode=\"" + ResponseCode + "\"") +
                (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted.ToString() + "" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "&SysRef=&quot;&quot;" : "&SysRef=\"" + SysRef + "\"") +
                "&quot;";
        }

        /// <summary>
        /// To String For Url
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Drops @, &quot; and double quotes and leaves & unencoded, giving a plain &-separated
            // list of pairs.
            return ToStringUrlParameters().Replace("@", "").Replace("&quot;", "").Replace("\"", "");
        }

        #endregion Class
        #region Navigation

        /// <summary>
        /// WsRechargeTrans List of WsRechargeRequest
        /// </summary>
        /// <param name="sqlFilter"></param>
        /// <returns></returns>
        public virtual async Task<ICollection<WsRechargeTrans>> WsRechargeTransWsRechargeRequestFKs(string sqlFilter = "")
        {
            // Queried on every call with no caching. sqlFilter is passed through to narrow the
            // child rows.
            List<WsRechargeTrans> WsRechargeTransList = DTO.WsRechargeTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRechargeTrans] WHERE WsRechargeRequestFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return WsRechargeTransList;
        }

        /// <summary>
        /// ParentWsRechargeAPIWsRechargeAPIFK
        /// </summary>
        [ForeignKey("WsRechargeAPIFK")]
        [InverseProperty("WsRechargeRequestWsRechargeAPIFKs")]
        public virtual WsRechargeAPI WsRechargeAPIWsRechargeAPIFK
        {
            get
            {
                // Returns null while WsRechargeAPIFK is below 1. Otherwise it takes the first row
                // returned for that id and caches it. The cache is not cleared if WsRechargeAPIFK
                // changes afterwards.
                return WsRechargeAPIFK < 1 ? null : _tWsRechargeAPIWsRechargeAPIFK ??
                    (_tWsRechargeAPIWsRechargeAPIFK = DTO.WsRechargeAPI_X("SELECT * FROM tbWsRechargeAPI WHERE EntryID=" + WsRechargeAPIFK.ToString()).FirstOrDefault());
            }
        }
        #endregion Navigation

        #region Store Procedure Commands

        /// <summary>
        /// Search All of WsRechargeRequest
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page values are formatted with the invariant culture, so the text does not depend on
            // the thread culture. The defaults ask for page 1 with 25 rows.
            return "SP=" + SysDataSP + " Command=Select" +
                " UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                " Search=" + Utils.valNull(search) +
                " PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Search First Record of WsRechargeRequest
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            // Sends only the current id and search. Nothing in the text marks a direction, so
            // RowFirst, RowLast, RowPrevious and RowNext give the same string for the same
            // arguments.
            return "SP=" + SysDataSP + " Command=Select" + " UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                        " Search=" + Utils.valNull(search) + " EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Search Last Record of WsRechargeRequest
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in WsRechargeRequest.cs
        public static string RowLast(int id, string search = "")
        {
            return "SP=" + SysDataSP + " Command=Select" + " UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                        " Search=" + Utils.valNull(search) + " EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Search Previous Record of WsRechargeRequest
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in WsRechargeRequest.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "SP=" + SysDataSP + " Command=Select" + " UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                        " Search=" + Utils.valNull(search) + " EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// 'Search Next Record of WsRechargeRequest
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>        
        #if REPEAT // built in WsRechargeRequest.cs
        public static string RowNext(int id, string search = "")
        {
            return "SP=" + SysDataSP + " Command=Select" + " UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                        " Search=" + Utils.valNull(search) + " EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion Store Procedure Commands
    }
}
