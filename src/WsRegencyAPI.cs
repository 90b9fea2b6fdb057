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
        public string _SelectSQL { get { return DTO.WsRegencyAPI_X; } } // Do Not Edit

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
            return await DTO.WsRegencyRequest_X("" + nameof(DTO.WsRegencyRequest_X)
                                                             + "." +
                                                             nameof(WsRegencyRequest.WsRegencyfk)
                                                             + "="
                                                             + EntryID
                                                            + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter)
                                                             , false);
        }

        public static string SysDataSP { private get; set; } = Globals.DTOII_SPSSchema;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ALL"
                 + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                 + ",@Search=" + Utils.valNull(search)
                 + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                             + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                             + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                             + ",@Search=" + Utils.valNull(search)
                             + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                             + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string HttpResponseEndPoint { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootTrans { get; set; }
        public string XmlRootUser { get; set; }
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
        public string SysDataSP { private get; set; } = Globals.DTOII_SPSSchema;
        #endif

        #if REPEAT // built in WsRegencyAPI_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".sp_WsRegencyAPI_ALL"
                 + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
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
