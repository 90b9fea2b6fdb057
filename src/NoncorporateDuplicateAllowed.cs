/*
 * Maps one row of the dbo.tbNoncorporateDuplicateAllowed table and turns it into text.
 * ToStringUrlParameters builds a key=value string, and ToString, ToStringJson and ToStringUrl
 * reshape that string by replacing characters; it can also nest the strings of parent rows. Each
 * parent property loads its row on first access by passing a SELECT by EntryID to a DTO reader,
 * then caches the result in a private field. The static methods and the separate search class
 * build call text for the routine named in SysDataSP, stamped with the current session's user ID
 * and session ID. The static SysDataSP is shared by every caller of the entity class, while each
 * search object holds its own.
 */
using System.Linq;
using System;
using System.Net.Http;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  
    /// NoncorporateDuplicateAllowed
    ///  
    /// </summary>

    [System.ComponentModel.DataAnnotations.Schema.Table("tbNoncorporateDuplicateAllowed", Schema = "dbo")]
    public partial class NoncorporateDuplicateAllowed
    {
        /// <summary>
        /// Sets nothing, so a new object has EntryID, RequestedBy and NoncorporateFK at 0 and
        /// nullable keys at null. Every parent property therefore returns null without a query
        /// until a key is assigned.
        /// </summary>
        public NoncorporateDuplicateAllowed()
        {
        }

        #region GhostProperties

        /// <summary>
        /// These three properties return fixed names and never touch the database. They stay the
        /// same whatever the row holds.
        /// </summary>
        public string _ModelName
        {
            get { return "NoncorporateDuplicateAllowed"; }
        }

        public string _TableName
        {
            get { return "tbNoncorporateDuplicateAllowed"; }
        }

        public string _SelectSQL
        {
            get { return "NoncorporateDuplicateAllowed_Select"; }
        }

        #endregion GhostProperties

        #region Overriders

        public override string ToString()
        {
            // Removes the leading "?" and turns every "&" separator into "?". For example,
            // "?EntryID=5&NoncorporateFK=3&" becomes "EntryID=5?NoncorporateFK=3?".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so parent rows are expanded through their own
            // ToStringUrlParameters before the replacements run. "~" markers for empty fields
            // become a quote followed by a closing brace. "|" and "^" only appear if a value such
            // as Notes or SysRef contains them.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("|", "\":\"").Replace("^", "\",\"").Replace("~", "\"}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds "name=value&", but an empty field adds "name=~" with no "&" after
            // it. EntryID below 1 adds just "~" after "EntryID=". Keys below 1, or null keys, add
            // nothing at all. When withParents is true, a set key is replaced by the parent
            // object's own parameter string under a longer name. Example: EntryID 5, Notes empty,
            // NoncorporateFK 3 and withParents false produce
            // "?EntryID=5&Notes=~NoncorporateFK=3&...". The string always ends with IsDeleted,
            // SysRowVersion and SysRef.
            return "?" +
                                "EntryID=" + (EntryID < 1 ? "~" : EntryID.ToString() + "&") +
                                                    (NoncorporateDuplicateFullNameFK != null ? (!withParents ? "NoncorporateDuplicateFullNameFK=" + NoncorporateDuplicateFullNameFK.ToString() + "&" : "NoncorporateDuplicateFullNameNoncorporateDuplicateFullNameFK=" + NoncorporateDuplicateFullNameNoncorporateDuplicateFullNameFK.ToStringUrlParameters(withParents) + "&") : "") +
                            (NoncorporateDuplicateFirstLastNameFK != null ? (withParents ? "NoncorporateDuplicateFirstLastNameNoncorporateDuplicateFirstLastNameFK=" + NoncorporateDuplicateFirstLastNameNoncorporateDuplicateFirstLastNameFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateDuplicateFirstLastNameFK=" + NoncorporateDuplicateFirstLastNameFK.ToString() + "&") : "") +
                            (RequestedBy < 1 ? "" : (withParents ? "NoncorporateRequestedBy=" + NoncorporateRequestedBy.ToStringUrlParameters(withParents) + "&" : "RequestedBy=" + RequestedBy.ToString() + "&")) +
                            (string.IsNullOrEmpty(Notes) ? "Notes=~" : "Notes=" + Notes + "&") +
                            (NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&")) +
                            (CreatedBy == null ? "CreatedBy=~" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                            (CreatedOn == null ? "CreatedOn=~" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                            (UpdatedBy == null ? "UpdatedBy=~" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                            (UpdatedOn == null ? "UpdatedOn=~" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                            "IsDeleted=" + IsDeleted.ToString() +
                            "&" +
                            "SysRowVersion=" + SysRowVersion.ToString() +
                            "&" +
                            (string.IsNullOrEmpty(SysRef) ? "SysRef=~" : "SysRef=" + SysRef + "&") +
                            "";
        }

        public string ToStringUrl()
        {
            // Deletes both "?" and "&", so the pairs run together with no separator. For example,
            // "?EntryID=5&NoncorporateFK=3&" becomes "EntryID=5NoncorporateFK=3".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion Overriders

        #region ParentEntities

        /// <summary>
        /// Caches the parent loaded by the property below. The query runs only while this field is
        /// null. If no row matches, FirstOrDefault leaves the field null, and the next read queries
        /// again. Once the field is filled, changing NoncorporateDuplicateFullNameFK to another
        /// non-null value still returns the cached row.
        /// </summary>
        private NoncorporateDuplicateFullName _NoncorporateDuplicateFullNameNoncorporateDuplicateFullNameFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateDuplicateFullNameFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NoncorporateDuplicateAllowedNoncorporateDuplicateFullNameFKs")]
        public virtual NoncorporateDuplicateFullName NoncorporateDuplicateFullNameNoncorporateDuplicateFullNameFK
        { get { return (NoncorporateDuplicateFullNameFK == (int?)null) ? null : _NoncorporateDuplicateFullNameNoncorporateDuplicateFullNameFK ?? (_NoncorporateDuplicateFullNameNoncorporateDuplicateFullNameFK = DTO.NoncorporateDuplicateFullName_X("SELECT * FROM tbNoncorporateDuplicateFullName WHERE tbNoncorporateDuplicateFullName.EntryID = " + NoncorporateDuplicateFullNameFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Follows the same caching rule as the full-name parent. A null
        /// NoncorporateDuplicateFirstLastNameFK returns null without a query. A stored row is
        /// returned until the key becomes null.
        /// </summary>
        private NoncorporateDuplicateFirstLastName _NoncorporateDuplicateFirstLastNameNoncorporateDuplicateFirstLastNameFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateDuplicateFirstLastNameFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NoncorporateDuplicateAllowedNoncorporateDuplicateFirstLastNameFKs")]
        public virtual NoncorporateDuplicateFirstLastName NoncorporateDuplicateFirstLastNameNoncorporateDuplicateFirstLastNameFK
        { get { return (NoncorporateDuplicateFirstLastNameFK == (int?)null) ? null : _NoncorporateDuplicateFirstLastNameNoncorporateDuplicateFirstLastNameFK ?? (_NoncorporateDuplicateFirstLastNameNoncorporateDuplicateFirstLastNameFK = DTO.NoncorporateDuplicateFirstLastName_X("SELECT * FROM tbNoncorporateDuplicateFirstLastName WHERE tbNoncorporateDuplicateFirstLastName.EntryID = " + NoncorporateDuplicateFirstLastNameFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// RequestedBy is a non-nullable int, so 0 or any negative value means no requester and
        /// skips the query. The key is written straight into the SELECT text as a number.
        /// </summary>
        private Noncorporate _NoncorporateRequestedBy;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("RequestedBy")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NoncorporateDuplicateAllowedRequestedBys")]
        public virtual Noncorporate NoncorporateRequestedBy
        { get { return (RequestedBy < 1) ? null : _NoncorporateRequestedBy ?? (_NoncorporateRequestedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE tbNoncorporate.EntryID = " + RequestedBy.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Loads from the same tbNoncorporate table as NoncorporateRequestedBy, but keeps its own
        /// cache. The two parents may be the same row and still be fetched separately.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NoncorporateDuplicateAllowedNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        { get { return (NoncorporateFK < 1) ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE tbNoncorporate.EntryID = " + NoncorporateFK.ToString()).FirstOrDefault()); } }

        #endregion ParentEntities

        #region Static

        /// <summary>
        /// Static, so one assignment to SysDataSP changes the routine name for every later ALL and
        /// Row call on this class. The getter is private, so outside code can set the name but
        /// cannot read it back.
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
        /// Builds the call text from the routine name, the current session user and session IDs,
        /// the search term and the paging values. Numbers are formatted with the invariant culture,
        /// so page 2 and size 25 always print as "2" and "25". Session values are read at call
        /// time, not cached.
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
        /// The four Row methods share the session and search prefix. They differ only in the last
        /// key (firstid, lastid, previd or nextid) that carries the given id.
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
        public int EntryID { get; set; }
        // Read by BusinessLogic.ChatParticipant-NoncorporateDuplicateAllowed.cs; not columns of this table
        public bool IsPrimaryEmail { get; set; }
        public bool IsPrimaryMobile { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? NoncorporateDuplicateFirstLastNameFK { get; set; }
        public int? NoncorporateDuplicateFullNameFK { get; set; }
        public int NoncorporateFK { get; set; }
        public int RequestedBy { get; set; }
    }

    #region Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateDuplicateAllowed_Search
    {
        /// <summary>
        /// Sets nothing, so every filter starts null and Search emits only the session part until
        /// filters are assigned.
        /// </summary>
        public NoncorporateDuplicateAllowed_Search()
        {
        }

        /// <summary>
        /// Unlike the entity class, this field belongs to each search object. The Bind exclusion
        /// keeps MVC model binding from filling SysDataSP from request values.
        /// </summary>
        private string _sysDataSP = "dbo.sp";
        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Appends each filter only when it is non-null, so unset criteria leave no key in the
        /// text. Numeric filters pass true to Utils.valNull and Notes passes false. Example: with
        /// only EntryID_1 = 10 set, the text ends with ",sessionUserSessionID:…,p1_EntryID:"
        /// followed by Utils.valNull("10", true).
        /// </summary>
        public string Search()
        {
            return "SELECT " + SysDataSP + "(" +
                "sessionUserID:" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",sessionUserSessionID:" + Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : ",p1_EntryID:" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",p2_EntryID:" + Utils.valNull(EntryID_2.ToString(), true)) +
                (NoncorporateDuplicateFullNameFK_1 == null ? "" : ",p1_NoncorporateDuplicateFullNameFK:" + Utils.valNull(NoncorporateDuplicateFullNameFK_1.ToString(), true)) +
                (NoncorporateDuplicateFullNameFK_2 == null ? "" : ",p2_NoncorporateDuplicateFullNameFK:" + Utils.valNull(NoncorporateDuplicateFullNameFK_2.ToString(), true)) +
                (NoncorporateDuplicateFirstLastNameFK_1 == null ? "" : ",p1_NoncorporateDuplicateFirstLastNameFK:" + Utils.valNull(NoncorporateDuplicateFirstLastNameFK_1.ToString(), true)) +
                (NoncorporateDuplicateFirstLastNameFK_2 == null ? "" : ",p2_NoncorporateDuplicateFirstLastNameFK:" + Utils.valNull(NoncorporateDuplicateFirstLastNameFK_2.ToString(), true)) +
                (RequestedBy_1 == null ? "" : ",p1_RequestedBy:" + Utils.valNull(RequestedBy_1.ToString(), true)) +
                (RequestedBy_2 == null ? "" : ",p2_RequestedBy:" + Utils.valNull(RequestedBy_2.ToString(), true)) +
                (Notes_1 == null ? "" : ",p1_Notes:" + Utils.valNull(Notes_1, false)) +
                (NoncorporateFK_1 == null ? "" : ",p1_NoncorporateFK:" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (NoncorporateFK_2 == null ? "" : ",p2_NoncorporateFK:" + Utils.valNull(NoncorporateFK_2.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Each _1 property maps to a p1_ key and each _2 property to a p2_ key. Notes has only a
        /// p1_ key.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public int? NoncorporateDuplicateFirstLastNameFK_1 { get; set; }
        public int? NoncorporateDuplicateFirstLastNameFK_2 { get; set; }
        public int? NoncorporateDuplicateFullNameFK_1 { get; set; }
        public int? NoncorporateDuplicateFullNameFK_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? RequestedBy_1 { get; set; }
        public int? RequestedBy_2 { get; set; }
    }


    #endregion Search

}
