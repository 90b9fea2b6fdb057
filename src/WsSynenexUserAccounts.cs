using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsSynenexUserAccounts", Schema = "dbo")]
    public class WsSynenexUserAccounts
    {
        public int EntryID { get; set; }
        public int WsNibssppApiFK { get; set; }
        public string RequestID { get; set; }
        public string Username { get; set; }
        public string HashedPassword { get; set; }
        public int? WsSynenexChannelCodeFK { get; set; }
        public string ResponseCode { get; set; }
        public DateTime? ResponseDate { get; set; }
        public int? NumberOfRecords { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public WsSynenexUserAccounts() { }
        public static string SysDataSP { private get; set; } = "spR_WsSynenexUserAccounts";

        public string _ModelName => "WsSynenexUserAccounts";
        public string _TableName => "tbWsSynenexUserAccounts";
        public string _SelectSQL => "SELECT * FROM tbWsSynenexUserAccounts WITH (NOLOCK)";
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(" ", "%20").Replace(";", "%3B").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(" ", "%20").Replace(";", "%3B")
                .Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "%22");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
$"&EntryID={(EntryID >= 1 ? EntryID.ToString() : "null")}" +
$"{(this.WsNibssppApiFK >= 1 ? "&WsNibssppApiFK=" + (withParents ? "{WsNibssppApi:" + this.WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "}" : "{StringUrlParametersWsNibssppApi:" + WsNibssppApiFK.ToString() + "}") : "")}" +
$"&RequestID={(string.IsNullOrEmpty(RequestID) ? "null" : RequestID)}" +
$"&Username={(string.IsNullOrEmpty(Username) ? "null" : Username)}" +
$"&HashedPassword={(string.IsNullOrEmpty(HashedPassword) ? "null" : HashedPassword)}" +
$"{(WsSynenexChannelCodeFK == null ? "" : "&WsSynenexChannelCodeFK=" + (withParents ? "{WsSynenexChannelCode:" + this.WsSynenexChannelCodeWsSynenexChannelCodeFK.ToStringUrlParameters(withParents) + "}" : "{StringUrlParametersWsSynenexChannelCode:" + WsSynenexChannelCodeFK.ToString() + "}"))}" +
$"&ResponseCode={(string.IsNullOrEmpty(ResponseCode) ? "null" : ResponseCode)}" +
$"&ResponseDate={(ResponseDate == null ? "null" : ResponseDate.ToString())}" +
$"&NumberOfRecords={(NumberOfRecords == null ? "null" : NumberOfRecords.ToString())}" +
$"&CreatedBy={(CreatedBy == null ? "null" : CreatedBy.ToString())}" +
$"&CreatedOn={(CreatedOn == null ? "null" : CreatedOn.ToString())}" +
$"&UpdatedBy={(UpdatedBy == null ? "null" : UpdatedBy.ToString())}" +
$"&UpdatedOn={(UpdatedOn == null ? "null" : UpdatedOn.ToString())}" +
$"&IsDeleted={IsDeleted.ToString()}" +
$"&SysRowVersion={SysRowVersion.ToString()}" +
$"&SysRef={(string.IsNullOrEmpty(SysRef) ? "null" : SysRef)}" +
$"&";
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", ""); }

        public virtual async Task<ICollection<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTransWsSynenexUserAccountsFKs(string sqlFilter = "")
        {
            return (string.IsNullOrEmpty(sqlFilter) ? DTO.WsSynenexUserAccountsTrans_X("SELECT * FROM tbWsSynenexUserAccountsTrans WHERE WsSynenexUserAccountsFK=" + EntryID) : DTO.WsSynenexUserAccountsTrans_X(sqlFilter));
        }

        private WsNibssppApi _WsNibssppApiWsNibssppApiFK { get; set; }
        [ForeignKey("WsNibssppApiFK"), InverseProperty("WsSynenexUserAccountsWsNibssppApiFKs")]
        public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK
        {
            get
            {
                if (WsNibssppApiFK >= 1)
                {
                    if (_WsNibssppApiWsNibssppApiFK == null) { _WsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID=" + WsNibssppApiFK.ToString()).FirstOrDefault(); }
                    return _WsNibssppApiWsNibssppApiFK;
                }
                else return null;
            }
        }

        private WsSynenexChannelCode _WsSynenexChannelCodeWsSynenexChannelCodeFK { get; set; }
        [ForeignKey("WsSynenexChannelCodeFK"), InverseProperty("WsSynenexUserAccountsWsSynenexChannelCodeFKs")]
        public virtual WsSynenexChannelCode WsSynenexChannelCodeWsSynenexChannelCodeFK
        {
            get
            {
                if (WsSynenexChannelCodeFK != null)
                {
                    if (_WsSynenexChannelCodeWsSynenexChannelCodeFK == null) { _WsSynenexChannelCodeWsSynenexChannelCodeFK = DTO.WsSynenexChannelCode_X("SELECT * FROM tbWsSynenexChannelCode WHERE EntryID=" + WsSynenexChannelCodeFK.ToString()).FirstOrDefault(); }
                    return _WsSynenexChannelCodeWsSynenexChannelCodeFK;
                }
                else return null;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @SearchText={Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @SearchText={Utils.valNull(search)}, @GoTo='First', @EntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @SearchText={Utils.valNull(search)}, @GoTo='Last', @EntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @SearchText={Utils.valNull(search)}, @GoTo='Previous', @EntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @SearchText={Utils.valNull(search)}, @GoTo='Next', @EntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexUserAccounts_Search
    {
        #if REPEAT // built in WsSynenexUserAccounts_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsNibssppApiFK_1 { get; set; }
        public int? WsNibssppApiFK_2 { get; set; }
        public string RequestID_1 { get; set; }
        public string Username_1 { get; set; }
        public string HashedPassword_1 { get; set; }
        public int? WsSynenexChannelCodeFK_1 { get; set; }
        public int? WsSynenexChannelCodeFK_2 { get; set; }
        public string ResponseCode_1 { get; set; }
        public DateTime? ResponseDate_1 { get; set; }
        public DateTime? ResponseDate_2 { get; set; }
        public int? NumberOfRecords_1 { get; set; }
        public int? NumberOfRecords_2 { get; set; }
        #endif

        #if REPEAT // built in WsSynenexUserAccounts_Search.cs
        public WsSynenexUserAccounts_Search() { }
        #endif
        public string SysDataSP { private get; set; } = "spR_WsSynenexUserAccounts";
        #if REPEAT // built in WsSynenexUserAccounts_Search.cs
        public string Search()
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @CurrentSessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
(EntryID_1 == null ? "" : $", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) ) +
(EntryID_2 == null ? "" : $", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(WsNibssppApiFK_1 == null ? "" : $", @WsNibssppApiFK_1=" + Utils.valNull(WsNibssppApiFK_1.ToString(), true)) +
(WsNibssppApiFK_2 == null ? "" : $", @WsNibssppApiFK_2=" + Utils.valNull(WsNibssppApiFK_2.ToString(), true)) +
(RequestID_1 == null ? "" : $", @RequestID_1=" + Utils.valNull(RequestID_1)) +
(Username_1 == null ? "" : $", @Username_1=" + Utils.valNull(Username_1)) +
(HashedPassword_1 == null ? "" : $", @HashedPassword_1=" + Utils.valNull(HashedPassword_1)) +
(WsSynenexChannelCodeFK_1 == null ? "" : $", @WsSynenexChannelCodeFK_1=" + Utils.valNull(WsSynenexChannelCodeFK_1.ToString(), true)) +
(WsSynenexChannelCodeFK_2 == null ? "" : $", @WsSynenexChannelCodeFK_2=" + Utils.valNull(WsSynenexChannelCodeFK_2.ToString(), true)) +
(ResponseCode_1 == null ? "" : $", @ResponseCode_1=" + Utils.valNull(ResponseCode_1)) +
(ResponseDate_1 == null ? "" : $", @ResponseDate_1=" + Utils.valNull(Utils.ToDateString(ResponseDate_1))) +
(ResponseDate_2 == null ? "" : $", @ResponseDate_2=" + Utils.valNull(Utils.ToDateString(ResponseDate_2))) +
(NumberOfRecords_1 == null ? "" : $", @NumberOfRecords_1=" + Utils.valNull(NumberOfRecords_1.ToString(), true)) +
(NumberOfRecords_2 == null ? "" : $", @NumberOfRecords_2=" + Utils.valNull(NumberOfRecords_2.ToString(), true));
        }
        #endif
    }
}
