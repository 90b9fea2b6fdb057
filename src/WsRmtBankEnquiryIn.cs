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
    #if REPEAT // built in WsRmtBankEnquiryIn.Mapped.cs
    [Table("tbWsRmtBankEnquiryIn", Schema = "dbo")]
    #endif
    public partial class WsRmtBankEnquiryIn
    {


        public string _ModelName {
            get
            {
                return "WsRmtBankEnquiryIn";
            }
        }

        public string _TableName {
            get
            {
                return "tbWsRmtBankEnquiryIn";
            }
        }

        public string _SelectSQL {
            get
            {
                return "select * from tbWsRmtBankEnquiryIn ";
            }
        }


        #if REPEAT // built in WsRmtBankEnquiryIn.Mapped.cs
        WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK;
        #endif

        public WsRmtBankEnquiryIn() {
        }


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


        #if REPEAT // built in WsRmtBankEnquiryIn.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return @"{"
                 + (EntryID < 1 ? "" : $@"'EntryID':" + EntryID + @",")
                 + (WsRmtBankEnquiryHdrFK < 1 ? "" : (withParents ? $@"'WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK': " + WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK.ToStringUrlParameters(withParents) + @"," : $@"'WsRmtBankEnquiryHdrFK':" + WsRmtBankEnquiryHdrFK + @","))
                 + (!DatePosted.HasValue ? @"'DatePosted':null," : @"'DatePosted':'" + DatePosted.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + @"Z',")
                 + (!CreatedBy.HasValue ? @"'CreatedBy':null," : @"'CreatedBy':" + CreatedBy.ToString() + @",")
                 + (!CreatedOn.HasValue ? @"'CreatedOn':null," : @"'CreatedOn':'" + CreatedOn.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + @"Z',")
                 + (!UpdatedBy.HasValue ? @"'UpdatedBy':null," : @"'UpdatedBy':" + UpdatedBy.ToString() + @",")
                 + (!UpdatedOn.HasValue ? @"'UpdatedOn':null," : @"'UpdatedOn':'" + UpdatedOn.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + @"Z',")
                 + @"'IsDeleted':'" + IsDeleted.ToString() + @"',"
                 + @"'SysRowVersion':" + SysRowVersion.ToString() + @","
                 + (string.IsNullOrEmpty(SysRef) ? @"'SysRef':null," : @"'SysRef':'" + SysRef + @"',")
                 + (string.IsNullOrEmpty(TransactionId) ? @"'TransactionId':null" : @"'TransactionId':'" + TransactionId + @"'")
                + @"}"
            ;
        }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryIn.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("'", "").Replace(",}", "").Replace("{", "");
        }
        #endif

        #region Urls - Parents
        [ForeignKey("WsRmtBankEnquiryHdrFK")]
        [InverseProperty("WsRmtBankEnquiryInWsRmtBankEnquiryHdrFKs")]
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






        #if REPEAT // built in WsRmtBankEnquiryIn.Mapped.cs
        static string _SysDataSP = "<SysDataSP:WsRmtBankEnquiryIn>";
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
        #if REPEAT // built in WsRmtBankEnquiryIn.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"exec " + WsRmtBankEnquiryIn.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                           ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                           "," + Utils.valNull(search) + 
                                                           ",'PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" +
                                                           ",'PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryIn.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                           ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                           "," + Utils.valNull(search) + 
                                                           ",'first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryIn.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                           ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                           "," + Utils.valNull(search) + 
                                                           ",'last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryIn.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                           ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                           "," + Utils.valNull(search) + 
                                                           ",'previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "") {
            return @"exec " + WsRmtBankEnquiryIn.SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                                           ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                                                           "," + Utils.valNull(search) + 
                                                           ",'next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
        #endregion CRUD



    }
}
