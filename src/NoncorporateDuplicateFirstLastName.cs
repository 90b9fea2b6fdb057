/*
 * Holds one row of tbNoncorporateDuplicateFirstLastName, a first name and surname with audit
 * columns, which NoncorporateDuplicateAllowed rows can point to through
 * NoncorporateDuplicateFirstLastNameFK. It flattens itself with the same key=value scheme and
 * character replacements as that class, but it has no parent keys, so withParents changes nothing.
 * The child method fetches matching NoncorporateDuplicateAllowed rows through DTO using this row's
 * EntryID. The static methods build command text for the routine named in SysDataSP, stamped with
 * the session's user and session IDs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  
    /// NoncorporateDuplicateFirstLastName
    ///  
    /// </summary>

    [System.ComponentModel.DataAnnotations.Schema.Table("tbNoncorporateDuplicateFirstLastName", Schema = "dbo")]
    public partial class NoncorporateDuplicateFirstLastName
    {
        public NoncorporateDuplicateFirstLastName()
        {
        }

        #region GhostProperties

        public string _ModelName
        {
            get { return "NoncorporateDuplicateFirstLastName"; }
        }

        public string _TableName
        {
            get { return "tbNoncorporateDuplicateFirstLastName"; }
        }

        public string _SelectSQL
        {
            get { return "NoncorporateDuplicateFirstLastName_Select"; }
        }

        #endregion GhostProperties

        #region Overriders

        public override string ToString()
        {
            // Strips "?" and turns each "&" into "?", giving text like
            // "EntryID=7?FirstName=Ann?SurName=Lee?...".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("|", "\":\"").Replace("^", "\",\"").Replace("~", "\"}");
        }

        /// <summary>
        /// A null or empty name is written as "FirstName=~" or "SurName=~" with no "&amp;" after
        /// it, so the next key follows directly. IsDeleted and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                                "EntryID=" + (EntryID < 1 ? "~" : EntryID.ToString() + "&") +
                            (string.IsNullOrEmpty(FirstName) ? "FirstName=~" : "FirstName=" + FirstName + "&") +
                            (string.IsNullOrEmpty(SurName) ? "SurName=~" : "SurName=" + SurName + "&") +
                            (CreatedBy == null ? "CreatedBy=~" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                            (CreatedOn == null ? "CreatedOn=~" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                            (UpdatedBy == null ? "UpdatedBy=~" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                            (UpdatedOn == null ? "UpdatedOn=~" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                            "IsDeleted=" + IsDeleted.ToString() +
                            "&" +
                            "SysRowVersion=" + SysRowVersion.ToString() +
                            "&" +
                            "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion Overriders

        #region Children

        /// <summary>
        /// Runs a new query on every call with no caching, unlike the parent properties on the
        /// child class. There is no await, so the query finishes before the returned task is handed
        /// back.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowedNoncorporateDuplicateFirstLastNameFKs(string sqlFilter = "")
        {
            // For EntryID 7 this gives "WHERE
            // SysNoncorporateDuplicateFirstLastName.NoncorporateDuplicateFirstLastNameFK = 7".
            string Params = "WHERE Sys" + _ModelName + "." + this._ModelName + "FK = " + EntryID.ToString();
            // A filter such as "IsDeleted = 0" becomes " AND
            // NoncorporateDuplicateFirstLastName.IsDeleted = 0", so the filter must start with a
            // column name.
            if (sqlFilter != "")
            {
                Params += " AND " + this._ModelName + "." + sqlFilter;
            }

            var tmpDTO = DTO.NoncorporateDuplicateAllowed_X(Params);
            return tmpDTO;
        }
        #endregion Children

        #region Static

        /// <summary>
        /// Static and separate from the child class's setting; assigning it changes the routine
        /// name for every later command built here.
        /// </summary>
        private static string _sysDataSP = "dbo.sp";
        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Builds the same "SELECT
        /// &lt;routine&gt;(sessionUserID:...,search:...,pageNo:...,pageSize:..." text as the child
        /// class's ALL.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT " + SysDataSP + "(" +
                         "sessionUserID:" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                         ",sessionUserSessionID:" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                         ",search:" + Utils.valNull(search) + "" +
                         ",pageNo:" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                         ",pageSize:" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Row navigation commands share the session and search prefix and differ only in the final
        /// key: firstid, lastid, previd or nextid.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT " + SysDataSP + "(" +
                        "sessionUserID:" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                        ",sessionUserSessionID:" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                        ",search:" + Utils.valNull(search) + "" +
                        ",firstid:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT " + SysDataSP + "(" +
                        "sessionUserID:" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                        ",sessionUserSessionID:" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                        ",search:" + Utils.valNull(search) + "" +
                        ",lastid:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT " + SysDataSP + "(" +
                        "sessionUserID:" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                        ",sessionUserSessionID:" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                        ",search:" + Utils.valNull(search) + "" +
                        ",previd:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT " + SysDataSP + "(" +
                        "sessionUserID:" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                        ",sessionUserSessionID:" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                        ",search:" + Utils.valNull(search) + "" +
                        ",nextid:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Static


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Compared in the children filter and written as "EntryID=~" by the serializer when below
        /// 1.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string FirstName { get; set; }
        public string SurName { get; set; }
    }


}
