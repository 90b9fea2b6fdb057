using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
    [Table("tbWsRmtBankEnquiryOut", Schema = "dbo")]
    #endif
    public partial class WsRmtBankEnquiryOut
    {


        public string _ModelName {
            get
            {
                return "WsRmtBankEnquiryOut";
            }
        }

        public string _TableName {
            get
            {
                return "tbWsRmtBankEnquiryOut";
            }
        }

        public string _SelectSQL {
            get
            {
                return "select * from tbWsRmtBankEnquiryOut ";
            }
        }


        #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
        WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK;
        #endif

        #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
        public WsRmtBankEnquiryOut() {
        }
        #endif


        public override string ToString() {
            return ToStringUrlParameters().Replace("'null'", "null")
                                          .Replace("{}", "")
                                          .Replace("'", "");
        }

        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("'null'", "null")
                                                     .Replace("{}", "")
                                                     .Replace("'1900-01-01Z'", "null")
                                                     .Replace("'1753-01-01Z'", "null")
                                                     .Replace("Z'", "'")
                                                    ;
        }


        #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return @"{"
                 + (EntryID < 1 ? "" : $@"'EntryID':" + EntryID + @",")
                 + (WsRmtBankEnquiryHdrFK < 1 ? "" : (withParents ? $@"'WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK': " + WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK.ToStringUrlParameters(withParents) + @"," : $@"'WsRmtBankEnquiryHdrFK':" + WsRmtBankEnquiryHdrFK + @","))
                 + (string.IsNullOrEmpty(bankCode) ? @"'bankCode':null," : @"'bankCode':'" + bankCode + @"',")
                 + (string.IsNullOrEmpty(bankName) ? @"'bankName':null," : @"'bankName':'" + bankName + @"',")
                 + (string.IsNullOrEmpty(bankType) ? @"'bankType':null," : @"'bankType':'" + bankType + @"',")
                 + (string.IsNullOrEmpty(responseId) ? @"'responseId':null," : @"'responseId':'" + responseId + @"',")
                 + (string.IsNullOrEmpty(responseCode) ? @"'responseCode':null," : @"'responseCode':'" + responseCode + @"',")
                 + (string.IsNullOrEmpty(status) ? @"'status':null," : @"'status':'" + status + @"',")
                 + (string.IsNullOrEmpty(responseDescription) ? @"'responseDescription':null," : @"'responseDescription':'" + responseDescription + @"',")
                 + (!CreatedBy.HasValue ? @"'CreatedBy':null," : @"'CreatedBy':" + CreatedBy.ToString() + @",")
                 + (!CreatedOn.HasValue ? @"'CreatedOn':null," : @"'CreatedOn':'" + CreatedOn.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + @"',")
                 + (!UpdatedBy.HasValue ? @"'UpdatedBy':null," : @"'UpdatedBy':" + UpdatedBy.ToString() + @",")
                 + (!UpdatedOn.HasValue ? @"'UpdatedOn':null," : @"'UpdatedOn':'" + UpdatedOn.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + @"',")
                 + @"'IsDeleted':'" + IsDeleted.ToString() + @"',"
                 + @"'SysRowVersion':" + SysRowVersion.ToString() + @","
                 + (string.IsNullOrEmpty(SysRef) ? @"'SysRef':null" : @"'SysRef':'" + SysRef + @"'")
                + @"}"
            ;
        }
        #endif

        #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("'", "").Replace(",}", "").Replace("{", "");
        }
        #endif

        #region Urls - Parents
        [ForeignKey("WsRmtBankEnquiryHdrFK")]
        [InverseProperty("WsRmtBankEnquiryOutWsRmtBankEnquiryHdrFKs")]
        public virtual WsRmtBankEnquiryHdr WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK {
            get {
                if (WsRmtBankEnquiryHdrFK >= 1) {
                    if (_WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK == null) {
                        _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK = DTO.WsRmtBankEnquiryHdr_X("SELECT * FROM tbWsRmtBankEnquiryHdr WHERE EntryId=" + WsRmtBankEnquiryHdrFK).FirstOrDefault();
                    }
                    return _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK;
                }
                return null;
            }
        }
        #endregion Urls - Parents


        #region CRUD






        #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
        static string _SysDataSP = "<SysDataSP:WsRmtBankEnquiryOut>";
        #endif
        public static string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        /// <summary>ALL: range with no id
        /// </summary>
        #if REPEAT // built in DBModels.WsRmtBankEnquiryOut.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"exec " + WsRmtBankEnquiryOut.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                            ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                            "," + Utils.valNull(search) + 
                                                            ",'PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" +
                                                            ",'PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryOut.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                            ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                            "," + Utils.valNull(search) + 
                                                            ",'first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryOut.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                            ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                            "," + Utils.valNull(search) + 
                                                            ",'last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryOut.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                            ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                            "," + Utils.valNull(search) + 
                                                            ",'previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryOut.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                            ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                            "," + Utils.valNull(search) + 
                                                            ",'next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
        #endregion CRUD



    }
}
