/*
 * Maps a row of dbo.tbSharesForfeitureType and builds T-SQL `Exec` text for a stored procedure
 * whose name lives in a static field. ToStringUrlParameters builds a query-string-like text, and
 * ToString, ToStringJson and ToStringUrl reshape it by character replacement. ALL and the Row*
 * methods start every command with the session's user and session IDs and differ only in the last
 * parameter. SharesForfeitureType_Search builds the same kind of command per instance, adding one
 * parameter for each filter that is set.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models {
    [Table("tbSharesForfeitureType", Schema = "dbo")]
    public class SharesForfeitureType {
        public int EntryID { get; set; }
        public string SharesForfeitureTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public SharesForfeitureType() {}

        /// <summary>
        /// Static, so a name assigned through SysDataSP is used by every later ALL and Row* call
        /// from any caller, not just one instance.
        /// </summary>
        static string SysDataSPV = "spSharesForfeitureTypeGet";
        public string _ModelName { get { return "SharesForfeitureType"; } }
        public string _TableName { get { return "tbSharesForfeitureType"; } }
        public string _SelectSQL { get { return "SELECT * FROM vSharesForfeitureType"; } }

        /// <summary>
        /// Example: EntryID 3, IsDeleted false, SysRowVersion 7 gives
        /// "?&amp;EntryID=3&amp;IsDeleted=False&amp;SysRowVersion=7?", which becomes
        /// "{}EntryID3}IsDeletedFalse}SysRowVersion7{".
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("?","{").Replace("&","}").Replace("=","");
        }
        /// <summary>
        /// Only quoted values get a colon: "&amp;SharesForfeitureTypeName=\"Bonus\"" becomes
        /// "}SharesForfeitureTypeName:'Bonus'", while unquoted values keep "=". Quotes turn into
        /// apostrophes last, because the "=\"" step needs them. withParents changes nothing here,
        /// since this type has no parent links.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("\"\"", "\"")
            .Replace("=\"", ":\"").Replace("\"", "'");
        }
        /// <summary>
        /// Leaves out EntryID below 1, an empty name and null audit fields, but always writes
        /// IsDeleted and SysRowVersion. Dates are formatted in the current culture, and the name is
        /// embedded as is between double quotes.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return
                "?"+
                ((EntryID >= 1)? "&EntryID=" + EntryID + "" : "") +
                ((string.IsNullOrEmpty(SharesForfeitureTypeName)) ? "" : "&SharesForfeitureTypeName=\"" + SharesForfeitureTypeName + "\"") +
                ((CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy + "") +
                ((CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn + "") +
                ((UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy + "") +
                ((UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted + 
                "&SysRowVersion=" + SysRowVersion + 
                "?"
            ;
        }
        /// <summary>
        /// Strips "?", quotes and "&amp;", so pairs run together, e.g.
        /// "EntryID=3IsDeleted=False...".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?","").Replace("\"", "").Replace("&","");
        }
        /// <summary>
        /// The getter is private, so only this class reads the name. Any caller can replace it.
        /// </summary>
        public static string SysDataSP { 
            private get { 
                return SysDataSPV; 
            } 
            set { 
                SysDataSPV = value; 
            } 
        }
        /// <summary>
        /// Builds a filter from this row's EntryID, "PageSize=0" and sqlFilter appended after
        /// "GetPostSearch=". DTO.CacCapitalAllotmentForfeiture_X decides what these mean.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeitureSharesForfeitureTypeFKs(string sqlFilter = "")
                { 
            return DTO.CacCapitalAllotmentForfeiture_X(@"&SharesForfeitureTypeFK="+ EntryID +"&PageSize=0&GetPostSearch=" + sqlFilter);
        }

        public static string ALL(string search = "", 
                    int pageNo = 1, int pageSize = 25) {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pPageNo  = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            ", @pPageSize  = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }

        public static string RowFirst(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pID  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }

         public static string RowLast(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pLast  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }   

        public static string RowPrevious(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pPrevious  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }
       
        public static string RowNext(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pNext  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }
    }

    /// <summary>
    /// Excluding SysDataSP from binding stops request data from choosing the procedure name, so
    /// only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SharesForfeitureType_Search {
        public int? EntryID_1 { get; set; }
        public string SharesForfeitureTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SharesForfeitureTypeName_2 { get; set; }

        public SharesForfeitureType_Search() {}

        /// <summary>
        /// This is an instance field, unlike the static one in SharesForfeitureType, so a change
        /// affects only this search object.
        /// </summary>
        string SysDataSPV = "spSharesForfeitureTypeGet";
        public string SysDataSP { 
            private get { 
                return SysDataSPV; 
            } 
            set { 
                SysDataSPV = value; 
            } 
        }

        public string Search() {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ((EntryID_1 == null)? "" : ", @pEntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true) + "") +
            ((EntryID_2 == null)? "" : ", @pEntryID_2  = " + Utils.valNull(EntryID_2.ToString(), true) + "") +
            ((SharesForfeitureTypeName_1 == null)? "" : ", @pSharesForfeitureTypeName_1  = " + Utils.valNull(SharesForfeitureTypeName_1, false) + "") +
            ((SharesForfeitureTypeName_2 == null)? "" : ", @pSharesForfeitureTypeName_2  = " + Utils.valNull(SharesForfeitureTypeName_2, false) + "") +
            ""
            ;
        }
    }
}
