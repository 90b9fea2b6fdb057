using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SkypeUser_Search
    {
        string _ModelName = "SkypeUser";

        /// <summary>
        /// Only criteria that are set are appended, so an empty search object yields just the
        /// operation, id and session pairs.
        /// </summary>
        public string Search()
        {
            return $"?Operation={Operations.Search}&Id={SysDataSP}&spUserID={Utils.GetSessionValue(Sessions.UserEntryID)}&spSessionID={Utils.GetSessionValue(Sessions.SessionID)}" + 
                (EntryID_1.HasValue ? $"&EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}" : "") +
                (EntryID_2.HasValue ? $"&EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "") +
                (SkypeId_1 == null ? "" : $"&SkypeId_1={Utils.valNull(System.Uri.EscapeDataString(SkypeId_1), false)}") +
                (UserDataFK_1.HasValue ? $"&UserDataFK_1={Utils.valNull(UserDataFK_1.ToString(), true)}" : "") +
                (UserDataFK_2.HasValue ? $"&UserDataFK_2={Utils.valNull(UserDataFK_2.ToString(), true)}" : "") +
                "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SkypeId_1 { get; set; }
        public int? UserDataFK_1 { get; set; }
        public int? UserDataFK_2 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
