/*
 * Maps one row of tbWsSynenexUserNameReset, which holds a request id, a username, a hashed
 * password, an institution code and a response code and date, and renders it as text and as
 * request URLs. ToStringUrlParameters builds the parameter text that ToString, ToStringJson and
 * ToStringUrl reshape. It masks the password and writes 1 for an institution code below 1. The
 * WsNibssppApi parent is loaded through DTO on first read and cached. The static ALL and Row*
 * builders form list and navigation URLs from Main.BaseUrl(2), the static procedure name and
 * session values.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode; 

    [Table("tbWsSynenexUserNameReset", Schema = "dbo")]
    public partial class WsSynenexUserNameReset
    {
        public WsSynenexUserNameReset() { }

        /// <summary>
        /// Static, so every instance and caller shares one value. The static URL builders read it
        /// through SysDataSP, and a set through that property changes all of them.
        /// </summary>
        static string _SysDataSP = "uspWsSynenexUserNameReset";
        public string _ModelName { get { return "WsSynenexUserNameReset"; } }
        public string _TableName { get { return "tbWsSynenexUserNameReset"; } }
        /// <summary>
        /// Built from _TableName with no WHERE clause, so it returns every row, including rows with
        /// IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }


        #region ToString Immutable
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsNibssppApiFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RequestID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Username;
        /// <summary>
        /// ToStringUrlParameters never writes this value; it writes only a fixed mask when the
        /// value is non-empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HashedPassword;
        /// <summary>
        /// Non-nullable with a default of 0, which ToStringUrlParameters renders as 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PrincipalInstitutionCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ResponseDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Cache for the parent row read through WsNibssppApiWsNibssppApiFK. It stays null until
        /// that property is read with a key of 1 or more and a row is found.
        /// </summary>
        WsNibssppApi _WsNibssppApiWsNibssppApiFK;
        
        /// <summary>
        /// Uses withParents false, so no parent query runs. "&amp;" becomes "$$", newlines become
        /// "$" and "?" is dropped: "?&amp;EntryID=3&amp;IsDeleted=False&amp;SysRowVersion=0"
        /// becomes "$$EntryID=3$$IsDeleted=False$$SysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(System.Environment.NewLine, "$").Replace("&", "$$").Replace("?","");
        }

        /// <summary>
        /// Defaults withParents to true, so a set WsNibssppApiFK is replaced by the parent's
        /// parameter text, which may query the parent. It then swaps single quotes for double
        /// quotes and every "None" for "None_", including inside values.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(System.Environment.NewLine, "$").Replace("&", "$$").Replace("?", "").Replace("'", "\"").Replace("None", "None_");
        }

        /// <summary>
        /// Pairs are appended as unescaped "&amp;name=value" after "?". Zero ints, null values and
        /// empty strings are omitted, with two exceptions. A non-empty HashedPassword always shows
        /// as "&amp;HashedPassword=******". PrincipalInstitutionCode is always present: 0 or -3
        /// give "&amp;PrincipalInstitutionCode=1", while 44 gives "=44". IsDeleted and
        /// SysRowVersion are always written. Dates use the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : ("&EntryID=" + EntryID.ToString() + "")) +
                (WsNibssppApiFK < 1 ? "" : (withParents ? "&WsNibssppApiFK=" + WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "" : "&WsNibssppApiFK=" + WsNibssppApiFK.ToString() + "")) +
                (string.IsNullOrEmpty(RequestID) ? "" : ("&RequestID=" + RequestID + "")) +
                (string.IsNullOrEmpty(Username) ? "" : ("&Username=" + Username + "")) +
                (string.IsNullOrEmpty(HashedPassword) ? "" : ("&HashedPassword=******")) +
                (PrincipalInstitutionCode < 1 ? "&PrincipalInstitutionCode=1" : "&PrincipalInstitutionCode=" + PrincipalInstitutionCode.ToString() + "") +
                (string.IsNullOrEmpty(ResponseCode) ? "" : ("&ResponseCode=" + ResponseCode + "")) +
                (ResponseDate == null ? "" : ("&ResponseDate=" + ResponseDate.ToString() + "")) +
                (CreatedBy == null ? "" : ("&CreatedBy=" + CreatedBy.ToString() + "")) +
                (CreatedOn == null ? "" : ("&CreatedOn=" + CreatedOn.ToString() + "")) +
                (UpdatedBy == null ? "" : ("&UpdatedBy=" + UpdatedBy.ToString() + "")) +
                (UpdatedOn == null ? "" : ("&UpdatedOn=" + UpdatedOn.ToString() + "")) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + "")) +
                "";
        }

        /// <summary>
        /// Removes only "?", leaving a string that starts with "&amp;" and can be appended to
        /// another query string. The password stays masked.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "");
        }
        #endregion

        #region " Mutable Children "
        #region WsSynenexUserNameReset Set(s) of WsNibssppApi
        /// <summary>
        /// ForeignKey links this navigation property to WsNibssppApiFK. The property is read-only
        /// and loads the row itself.
        /// </summary>
        [ForeignKey("WsNibssppApiFK")]
        [InverseProperty("WsSynenexUserNameResetWsNibssppApiFKs")]
        public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK
        {
            // A key below 1 returns null without a query. Otherwise the int is concatenated into
            // the SQL. A found row is cached even if the key later changes, while a missing row is
            // queried again on each read.
            get
            {
                return (WsNibssppApiFK < 1) ? null :
                    (_WsNibssppApiWsNibssppApiFK ?? (_WsNibssppApiWsNibssppApiFK =
                    DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID = " + WsNibssppApiFK.ToString()).FirstOrDefault()));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Private getter with public setter: callers can change the shared static procedure name
        /// but cannot read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Same URL shape as the other models' ALL builders. search is percent-escaped, and pageNo
        /// and pageSize use the invariant culture, so pageNo 3 gives "&amp;pageNo=3". No range
        /// check is made.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserNameReset.SysDataSP + 
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Same prefix as ALL without paging. The id is sent as RowFirst, and the other Row
        /// builders change only that name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserNameReset.SysDataSP + 
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowFirst="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserNameReset.SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserNameReset.SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends id as RowNext. The id is not validated, so any int, 0 included, is passed through
        /// unchanged.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserNameReset.SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string HashedPassword { get { return _HashedPassword; } set { _HashedPassword = value; } }
        public int PrincipalInstitutionCode { get { return _PrincipalInstitutionCode; } set { _PrincipalInstitutionCode = value; } }
        public string RequestID { get { return _RequestID; } set { _RequestID = value; } }
        public string ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
        public DateTime? ResponseDate { get { return _ResponseDate; } set { _ResponseDate = value; } }
        public string Username { get { return _Username; } set { _Username = value; } }
        public int WsNibssppApiFK { get { return _WsNibssppApiFK; } set { _WsNibssppApiFK = value; } }
    }
}
