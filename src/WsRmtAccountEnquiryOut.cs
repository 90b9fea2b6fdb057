namespace ErpWeb.Services.Models
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Net.Http;

    /// <summary> Account Enquiry JSON Out Format </summary>
    [Table(@"tbWsRmtAccountEnquiryOut", Schema = "dbo")]
    public class WsRmtAccountEnquiryOut
    {
        public WsRmtAccountEnquiryOut() { }
        #region Model

        /// <summary>Model Name: WsRmtAccountEnquiryOut</summary>
        public string _ModelName { get { return @"WsRmtAccountEnquiryOut"; } }

        /// <summary>Table Name: tbWsRmtAccountEnquiryOut</summary>
        public string _TableName { get { return @"tbWsRmtAccountEnquiryOut"; } }

        /// <summary>Select SQL: qrySrvAccountEnquiryHdr</summary>
        public string _SelectSQL { get { return @"qrySrvAccountEnquiryHdr"; } }

        public int EntryID { get; set; }
        public int WsRmtAccountEnquiryHdrFK { get; set; }
        public string accountName { get; set; }
        public string accountNo { get; set; }
        public string responseId { get; set; }
        public string responseCode { get; set; }
        public string status { get; set; }
        public string responseDescription { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #region C'tor

        /// <summary>
        /// Convert the Model WsRmtAccountEnquiryOut to on-liner string
        /// </summary>
        /// <returns>WsRmtAccountEnquiryOut String</returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\r\n", @" ").Replace("\n", @" ").Replace("&", "");
        }
        /// <summary> Convert the Model to on-liner JSON string</summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\r\n", @" ").Replace("\n", @" ").Replace("\t", @" ").Replace("\\", @"!").Replace("\"", @"'");
        }

        /// <summary>
        /// Convert the Model to URL Parameter string
        /// </summary>
        /// <returns>WsRmtAccountEnquiryOut URL Parameter String</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string str = @"&";

            str = str + (EntryID < 1 ? @"EntryID: null&" : "EntryID: " + EntryID + "&");
            str = str + (WsRmtAccountEnquiryHdrFK < 1 ?
                            "" :
                                    withParents ?
                                        "WsRmtAccountEnquiryHdr: " + WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK.ToStringUrlParameters(withParents) + "&" :
                                        "WsRmtAccountEnquiryHdrFK: " + WsRmtAccountEnquiryHdrFK + "&");
            str = str + (string.IsNullOrEmpty(accountName) ? @"accountName: \""\""&" : @"accountName: " + accountName + "&");
            str = str + (string.IsNullOrEmpty(accountNo) ? @"accountNo: \""\""&" : @"accountNo: " + accountNo + "&");
            str = str + (string.IsNullOrEmpty(responseId) ? @"responseId: \""\""&" : @"responseId: " + responseId + "&");
            str = str + (string.IsNullOrEmpty(responseCode) ? @"responseCode: \""\""&" : @"responseCode: " + responseCode + "&");
            str = str + (string.IsNullOrEmpty(status) ? @"status: \""\""&" : @"status: " + status + "&");
            str = str + (string.IsNullOrEmpty(responseDescription) ? @"responseDescription: \""\""&" : @"responseDescription: " + responseDescription + "&");
            str = str + (!CreatedBy.HasValue ? @"CreatedBy: null&" : "CreatedBy: " + CreatedBy + "&");
            str = str + (!CreatedOn.HasValue ? @"CreatedOn: null&" : "CreatedOn: " + CreatedOn + "&");
            str = str + (!UpdatedBy.HasValue ? @"UpdatedBy: null&" : "UpdatedBy: " + UpdatedBy + "&");
            str = str + (!UpdatedOn.HasValue ? @"UpdatedOn: null&" : "UpdatedOn: " + UpdatedOn + "&");
            str = str + "IsDeleted: " + IsDeleted + "&";
            str = str + "SysRowVersion: " + SysRowVersion + "&";
            str = str + (string.IsNullOrEmpty(SysRef) ? @"SysRef: null" : "SysRef: " + SysRef + "&");
            str = str + @"#";

            return str;

        }

        /// <summary>
        /// Convert the Model to URL Parameter string without the last '#'
        /// </summary>
        /// <returns>WsRmtAccountEnquiryOut URL Parameter String</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"&", "").Replace(@"#", "").Replace(@"&", "");
        }

        #endregion
        #endregion

        #region Parent DTOs
        WsRmtAccountEnquiryHdr _wsRmtAccountEnquiryHdr;
        [ForeignKey("WsRmtAccountEnquiryHdrFK"), InverseProperty("WsRmtAccountEnquiryOutWsRmtAccountEnquiryHdrFKs")]
        public virtual WsRmtAccountEnquiryHdr WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK
        {
            get { return WsRmtAccountEnquiryHdrFK < 1 ? null : _wsRmtAccountEnquiryHdr ?? (_wsRmtAccountEnquiryHdr = DTO.WsRmtAccountEnquiryHdr_X("SELECT * FROM tbWsRmtAccountEnquiryHdr WHERE EntryID = " + WsRmtAccountEnquiryHdrFK).FirstOrDefault()); }
        }
        #endregion
        #region SQL Server Stored Procedures

        static string _sysDataSP = "spSysDataSrv_Ln";
        /// <summary> Name of sysDataSP - Set to specific SP to be used by DataX commands</summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Get All from <see cref="SysDataSP"/>
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
             @"exec " + SysDataSP + " 'qrySrvAccountEnquiryHdr', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
             @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
             @"', " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get First Page from <see cref="SysDataSP"/>
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
              @"exec " + SysDataSP + " 'qrySrvAccountEnquiryHdr', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
             @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
              @"', " + MyCode.Utils.valNull(search) + ", '?first', '', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get Last Page from <see cref="SysDataSP"/>
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
             @"exec " + SysDataSP + " 'qrySrvAccountEnquiryHdr', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
             @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
             @"', " + MyCode.Utils.valNull(search) + ", '?last', '', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get Previous Page from <see cref="SysDataSP"/>
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
             @"exec " + SysDataSP + " 'qrySrvAccountEnquiryHdr', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
             @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
             @"', " + MyCode.Utils.valNull(search) + ", '?previous', '', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get Next Page from <see cref="SysDataSP"/>
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
             @"exec " + SysDataSP + " 'qrySrvAccountEnquiryHdr', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
             @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
             @"', " + MyCode.Utils.valNull(search) + ", '?next', '', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtAccountEnquiryOut_Search
    {
        string _sysDataSP = "spSysDataSrv_Ln";
        /// <summary> Name of sysDataSP - Set to specific SP to be used by DataX commands</summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #if REPEAT // built in WsRmtAccountEnquiryOut_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WsRmtAccountEnquiryOut_Search.cs
        public int? WsRmtAccountEnquiryHdrFK_1 { get; set; }
        public int? WsRmtAccountEnquiryHdrFK_2 { get; set; }
        #endif

        public string accountName { get; set; }
        public string accountNo { get; set; }
        public string responseId { get; set; }
        public string responseCode { get; set; }
        public string status { get; set; }
        public string responseDescription { get; set; }

        #if REPEAT // built in WsRmtAccountEnquiryOut_Search.cs
        public string accountName_1 { get; set; }
        public string accountNo_1 { get; set; }
        public string responseId_1 { get; set; }
        public string responseCode_1 { get; set; }
        public string status_1 { get; set; }
        public string responseDescription_1 { get; set; }
        #endif

        /// <summary>
        /// SQL Stored Procedure <see cref="SysDataSP"/>.<para/>
        /// </summary>
        public string Search()
        {
            return

             @"exec " + SysDataSP + " 'qrySrvAccountEnquiryHdr', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
             @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(
             (!EntryID_1.HasValue ? "" : " AND A.EntryID = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
             (!EntryID_2.HasValue ? "" : " OR A.EntryID = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
             (!WsRmtAccountEnquiryHdrFK_1.HasValue ? "" : " AND A.WsRmtAccountEnquiryHdrFK = " + MyCode.Utils.valNull(WsRmtAccountEnquiryHdrFK_1.ToString(), true)) +
             (!WsRmtAccountEnquiryHdrFK_2.HasValue ? "" : " OR A.WsRmtAccountEnquiryHdrFK = " + MyCode.Utils.valNull(WsRmtAccountEnquiryHdrFK_2.ToString(), true)) +
             (accountName_1 == null ? @"" : " AND A.accountName Like '%' + " + MyCode.Utils.valNull(accountName_1, false) + " + '%'") +
             (accountNo_1 == null ? @"" : " AND A.accountNo Like '%' + " + MyCode.Utils.valNull(accountNo_1, false) + " + '%'") +
             (responseId_1 == null ? @"" : " AND A.responseId Like '%' + " + MyCode.Utils.valNull(responseId_1, false) + " + '%'") +
             (responseCode_1 == null ? @"" : " AND A.responseCode Like '%' + " + MyCode.Utils.valNull(responseCode_1, false) + " + '%'") +
             (status_1 == null ? @"" : " AND A.status Like '%' + " + MyCode.Utils.valNull(status_1, false) + " + '%'") +
             (responseDescription_1 == null ? @"" : " AND A.responseDescription Like '%' + " + MyCode.Utils.valNull(responseDescription_1, false) + " + '%'"));
        }
    }
}
