using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRegencyAPI", Schema = "dbo")]
    public partial class WsRegencyAPI
    {
        public string _ModelName { get { return "WsRegencyAPI"; } } // Do Not Edit
        public string _TableName { get { return "tbWsRegencyAPI"; } } // Do Not Edit
        public string _SelectSQL { get { return "SELECT * FROM tbWsRegencyAPI"; } } // Do Not Edit

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FunctionName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpEndPoint;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRoot;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootUser;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootTrans;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpResponseEndPoint;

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

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "\r").Replace("?", "").Replace("=", ": ");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "\r").Replace("?", "").Replace("=", ": ").Replace("\r", ",\r").Replace("  ", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + ((EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : ""))
                    + (string.IsNullOrEmpty(FunctionName) ? "" : "FunctionName=" + FunctionName + "&")
                    + (string.IsNullOrEmpty(HttpEndPoint) ? "" : "HttpEndPoint=" + HttpEndPoint + "&")
                    + (string.IsNullOrEmpty(HttpMethod) ? "" : "HttpMethod=" + HttpMethod + "&")
                    + (string.IsNullOrEmpty(XmlRoot) ? "" : "XmlRoot=" + XmlRoot + "&")
                    + (string.IsNullOrEmpty(XmlRootUser) ? "" : "XmlRootUser=" + XmlRootUser + "&")
                    + (string.IsNullOrEmpty(XmlRootTrans) ? "" : "XmlRootTrans=" + XmlRootTrans + "&")
                    + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                    + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "HttpResponseEndPoint=" + HttpResponseEndPoint + "&")
                    + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted="
                    + IsDeleted.ToString() + "&"
                    + "SysRowVersion="
                    + SysRowVersion.ToString()
                    + "&";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ";").Replace("=", ":");
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsRegencyRequest>> WsRegencyRequestWsRegencyAPIFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<WsRegencyRequest>(null, nameof(WsRegencyRequest.WsRegencyAPIFK), EntryID, sqlFilter);
        }

        public static string SysDataSP { private get; set; } = Globals.Globals.DTOII_SPSSchema;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ALL"
                 + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@Search=" + Utils.valNull(search)
                 + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + "";
        }

        // The row of that key (CRUD.WsRegencyAPI-BusinessRule.cs: WsRegencyAPI(EntryID)).
        public static string ID(int id)
        {
            return new WsRegencyAPI()._SelectSQL + " WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // The rows whose keys the list names (CRUD.WsRegencyAPI-BusinessRule.cs: WsRegencyAPIByPK, the primary key values of its WHERE clause).
        public static string ByPK(string primaryKeyValues)
        {
            return new WsRegencyAPI()._SelectSQL + " WHERE EntryID IN (" + primaryKeyValues + ")";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                             + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                             + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                             + ",@Search=" + Utils.valNull(search)
                             + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                             + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string FunctionName { get { return _FunctionName; } set { _FunctionName = value; } }
        public string HttpEndPoint { get { return _HttpEndPoint; } set { _HttpEndPoint = value; } }
        public string HttpMethod { get { return _HttpMethod; } set { _HttpMethod = value; } }
        public string HttpResponseEndPoint { get { return _HttpResponseEndPoint; } set { _HttpResponseEndPoint = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string XmlRoot { get { return _XmlRoot; } set { _XmlRoot = value; } }
        public string XmlRootTrans { get { return _XmlRootTrans; } set { _XmlRootTrans = value; } }
        public string XmlRootUser { get { return _XmlRootUser; } set { _XmlRootUser = value; } }
    }

    public partial class WsRegencyAPI_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FunctionName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpEndPoint_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpMethod_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRoot_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootUser_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootTrans_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpResponseEndPoint_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedOn_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedOn_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SailentColumn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SailentValue;

        #if REPEAT // built in WsRegencyAPI_Search.cs
        public string SysDataSP { private get; set; } = Globals.Globals.DTOII_SPSSchema;
        #endif

        #if REPEAT // built in WsRegencyAPI_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ALL"
                 + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + (EntryID_1 == null ? "" : ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + (FunctionName_1 == null ? "" : ",@FunctionName=" + Utils.valNull(FunctionName_1))
                 + (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint=" + Utils.valNull(HttpEndPoint_1))
                 + (HttpMethod_1 == null ? "" : ",@HttpMethod=" + Utils.valNull(HttpMethod_1))
                 + (XmlRoot_1 == null ? "" : ",@XmlRoot=" + Utils.valNull(XmlRoot_1))
                 + (XmlRootUser_1 == null ? "" : ",@XmlRootUser=" + Utils.valNull(XmlRootUser_1))
                 + (XmlRootTrans_1 == null ? "" : ",@XmlRootTrans=" + Utils.valNull(XmlRootTrans_1))
                 + (Notes_1 == null ? "" : ",@Notes=" + Utils.valNull(Notes_1))
                 + (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint=" + Utils.valNull(HttpResponseEndPoint_1))
                 + "";
        }
        #endif
    }
}
