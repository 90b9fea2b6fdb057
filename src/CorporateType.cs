/*
 * Maps the dbo.tbCorporateType table and builds request strings for its rows. A row can point to a
 * parent row of the same table through ParentFK and to an employee through AcctOfficer. Related
 * rows are fetched by SQL when asked for: child lists come back filtered, and single parents are
 * loaded once and cached in private fields. The ToString methods flatten an instance into
 * ME[0]-prefixed key/value text, while the static row helpers and CorporateType_Search build
 * sp=... query strings from SysDataSP plus the session's user and session IDs, so SysDataSP must
 * be set first because it starts empty.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbCorporateType",Schema = "dbo")]
    public partial class CorporateType
    {
        #region "Properties"
        public int EntryID { get; set; }
        public string CorporateTypeName { get; set; }
        /// <summary>
        /// Refers to the EntryID of another row in this same table, which makes the rows a tree.
        /// </summary>
        public int? ParentFK { get; set; }
        public int? AcctOfficer { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endregion "Properties"

        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process; ALL
        /// and the Row methods read it.
        /// </summary>
        private static string _SysDataSP = "";
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        #region NavigationProperties
        /// <summary>
        /// Lists CorporateTag rows whose CorporateTypeFK equals this EntryID. A non-empty filter is
        /// appended after AND, but only once CRUD.IsFilterCondition has accepted it, otherwise an
        /// exception is thrown before any query runs.
        /// </summary>
        public virtual async Task<ICollection<CorporateTag>> CorporateTagCorporateTypeFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CorporateTag(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCorporateTag] WHERE [CorporateTypeFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));}

        /// <summary>
        /// Same pattern as the tag list, but returns the child CorporateType rows whose ParentFK is
        /// this row's EntryID.
        /// </summary>
        public virtual async Task<ICollection<CorporateType>> CorporateTypeParentFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");return DTO.CorporateType(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCorporateType] WHERE [ParentFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));}

        /// <summary>
        /// Cache for the parent row; the getter below fills it on first access.
        /// </summary>
        private CorporateType _CorporateTypeParentFK;
        [ForeignKey("ParentFK")]
        [InverseProperty("CorporateTypeParentFKs")]
        public virtual CorporateType CorporateTypeParentFK
        {
            get
            {
                // Returns null without querying when ParentFK is empty. The query runs only while
                // the cache is null; after a row has been loaded, the cached object is returned
                // from then on.
                return !ParentFK.HasValue ? null
                    : _CorporateTypeParentFK = _CorporateTypeParentFK == null ? DTO.CorporateType_X("SELECT * FROM tbCorporateType WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault() : _CorporateTypeParentFK;
            }
        }

        private Employee _EmployeeAcctOfficer;
        [ForeignKey("AcctOfficer")]
        [InverseProperty("CorporateTypeAcctOfficers")]
        public virtual Employee EmployeeAcctOfficer
        {
            get
            {
                // Same lazy load as the parent getter, keyed by AcctOfficer against tbEmployee.
                return !AcctOfficer.HasValue ? null
                    : _EmployeeAcctOfficer = _EmployeeAcctOfficer == null ? DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + AcctOfficer.ToString()).FirstOrDefault() : _EmployeeAcctOfficer;
            }
        }
        #endregion Navigationproperties

        #region "For Table Detail and Lookup Definition"
        /// <summary>
        /// Fixed names used for table detail and lookup definitions; they do not depend on the
        /// instance.
        /// </summary>
        public string _ModelName { get { return "CorporateType"; } }
        public string _TableName { get { return "tbCorporateType"; } }
        // for Lookup Fields definition
        public string _SelectSQL { get { return "SELECT EntryID, Name FROM dbo.tbCorporateType"; } }
        #endregion

        /// <summary>
        /// Strips every "&amp;" after folding "?&amp;" into "?". For example, EntryID 5 and name A
        /// give "?ME[0].EntryID=5ME[0].Name=AME[0].IsDeleted=..." with the pairs run together.
        /// </summary>
        public override string ToString() // for GET 
        {
            return ToStringUrlParameters().Replace("ME[0]=", "").Replace("?&", "?").Replace("&", "");
        }
        /// <summary>
        /// Keeps the ampersands but turns each "=" into ":", so "ME[0].EntryID=5" becomes
        /// "ME[0].EntryID:5". Encoded brackets after ME become quoted "ME[ ... ]" text. Parents are
        /// nested by default.
        /// </summary>
        public string ToStringJson(bool withParents = true) // for POST
        {
            return ToStringUrlParameters(withParents).Replace("ME[0]=", "").Replace("?&", "?").Replace("ME%5B", "\"ME[").Replace("%5D", "]\"").Replace("=", ":");
        }

        /// <summary>
        /// Empty or unset fields are left out, while IsDeleted and SysRowVersion are always
        /// written. With withParents the ParentFK and AcctOfficer ids are replaced by the related
        /// object's own parameter string between "&amp;&amp;" markers. That reads the lazy
        /// properties and recurses up the parent chain, one database load per level.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var queryParts = new string[]{
                               "?",
                               (EntryID >= 1 ? "&ME[0].EntryID=" + EntryID + "&" : "")
                                ,( string.IsNullOrEmpty(CorporateTypeName) ? "" : "&ME[0].Name=" + CorporateTypeName + "&")
                                ,( !ParentFK.HasValue ? "" : (withParents ? "&ME[0].CorporateTypeParentFK" + "&&" +CorporateTypeParentFK.ToStringUrlParameters(withParents) + "&&" : "&ME[0].ParentFK=" +ParentFK.ToString() + "&"))
                                ,( !AcctOfficer.HasValue ? "" : (withParents ? "&ME[0].EmployeeAcctOfficer" + "&&" +EmployeeAcctOfficer.ToStringUrlParameters(withParents) + "&&" : "&ME[0].AcctOfficer=" +AcctOfficer.ToString() + "&"))
                                ,( !CreatedBy.HasValue ? "" : "&ME[0].CreatedBy=" +CreatedBy.ToString() + "&")
                                ,( !CreatedOn.HasValue ? "" : "&ME[0].CreatedOn=" +CreatedOn.ToString() + "&")
                                ,( !UpdatedBy.HasValue ? "" : "&ME[0].UpdatedBy=" +UpdatedBy.ToString() + "&")
                                ,( !UpdatedOn.HasValue ? "" : "&ME[0].UpdatedOn=" +UpdatedOn.ToString() + "&"),
                               "&ME[0].IsDeleted=",IsDeleted.ToString(),
                               "&ME[0].SysRowVersion=",SysRowVersion.ToString(),
                               "&",
                               string.IsNullOrEmpty(SysRef) ? "" : "&ME[0].SysRef=" + SysRef + "&",
                               "__useless_note=last_param_no_use_any_more"
                            };

            // Each part brings its own "&", so neighbouring parts give "&&"; the callers above and
            // below strip or fold these.
            return string.Concat(queryParts);
        }

        /// <summary>
        /// Removes "?", the trailing note parameter and every "&amp;", leaving only the
        /// concatenated key=value text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("__useless_note=last_param_no_use_any_more", "").Replace("&", "");
        }

        /// <summary>
        /// Only the search text is URL-encoded. The page numbers use the invariant culture, so no
        /// group separators appear. Each session value is read with "1" passed as the second
        /// argument.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "sp=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
                + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row methods match ALL in their first part and differ only in the final key,
        /// which carries the id of the current row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "sp=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
                + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                + "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "sp=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
                + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                + "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "sp=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
                + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "sp=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
                + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }// End of Major Table CorporateType

    /// <summary>
    /// Stops MVC model binding from filling SysDataSP out of request data, so server code has to
    /// assign it before Search is called.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CorporateType_Search
    {
        #region Search Parameters
        /// <summary>
        /// The _1 and _2 suffixes give two values for each searchable column; each is sent only
        /// when set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public string CorporateTypeName_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? AcctOfficer_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string CorporateTypeName_2 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? AcctOfficer_2 { get; set; }
        #endregion

        #region Search and Select template
        private string SearchTemplate = "";

        /// <summary>
        /// Instance-level name, separate from the static CorporateType.SysDataSP.
        /// </summary>
        public string SysDataSP { get { return SearchTemplate; } set { SearchTemplate = value; } }

        public CorporateType_Search()
        {
        }

        public string Search()
        {
            // Number values are sent without URL encoding, while the name values are encoded. The
            // name keys go out as Name_1 and Name_2, not as the property names. An empty name
            // string passes the null check and is still sent.
            var queryEnd = "" +
                (EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
                (EntryID_2.HasValue ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
                (CorporateTypeName_1 == null ? "" : "&Name_1=" + HttpUtility.UrlEncode(Utils.valNull(CorporateTypeName_1, false)) + "") +
                (CorporateTypeName_2 == null ? "" : "&Name_2=" + HttpUtility.UrlEncode(Utils.valNull(CorporateTypeName_2, false)) + "") +
                (ParentFK_1.HasValue ? "&ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) + "" : "") +
                (ParentFK_2.HasValue ? "&ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) + "" : "") +
                (AcctOfficer_1.HasValue ? "&AcctOfficer_1=" + Utils.valNull(AcctOfficer_1.ToString(), true) + "" : "") +
                (AcctOfficer_2.HasValue ? "&AcctOfficer_2=" + Utils.valNull(AcctOfficer_2.ToString(), true) + "" : "");

            // Uses the same prefix as CorporateType.ALL, with the filter pairs appended after the
            // session IDs.
            return string.Concat(
                "sp=",
                SysDataSP,
                "&UserEntryID=",
                Utils.GetSessionValue(Sessions.UserEntryID, "1"),
                "&SessionID=",
                Utils.GetSessionValue(Sessions.SessionID, "1"),
                queryEnd
                );
        }///// End of Search

        #endregion

    } // End of CorporateType_Search
}
