using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtValidateLinkAccountReqOut", Schema = "dbo")]
    public partial class WsRmtValidateLinkAccountReqOut
    {

        public string _ModelName { get { return "api/WsRmtValidateLinkAccountReqOut"; } }

        public string _TableName { get { return "tbWsRmtValidateLinkAccountReqOut"; } }

        public string _SelectSQL { get { return "SELECT * FROM tbWsRmtValidateLinkAccountReqOut"; } }


        public override string ToString()
        {
            string sOut;

            sOut = this.ToStringUrlParameters();

            sOut = sOut.Replace("\"\"", "\"").Replace(",,", ",").Replace("?,", "?");

            return sOut;
        }


        public string ToStringJson(bool withParents = true)
        {
            string sOut;

            sOut = this.ToStringUrlParameters(withParents);

            sOut = sOut.Replace("\"\"", "\"").Replace(",,", ",");

            sOut = sOut.Replace("%", "%25").Replace("'", "%27").Replace("&", "%26");

            return sOut;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string sOut;

            sOut =
            "?" +
            (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "" : "EntryID=-1") + "," +
            (this.WsRmtValidateLinkAccountReqHdrFK < 1 ? "" : (withParents ? "WsRmtValidateLinkAccountReqHdrFK=" + this.WsRmtValidateLinkAccountReqHdrWsRmtValidateLinkAccountReqHdrFK.ToStringUrlParameters(withParents) : "WsRmtValidateLinkAccountReqHdrFK=" + this.WsRmtValidateLinkAccountReqHdrFK.ToString() + "")) + "," +
            (string.IsNullOrEmpty(this.RmtTransRef) ? "RmtTransRef=" : "RmtTransRef='" + this.RmtTransRef + "'") + "," +
            (string.IsNullOrEmpty(this.accountToken) ? "accountToken=" : "accountToken='" + this.accountToken + "'") + "," +
            (string.IsNullOrEmpty(this.responseId) ? "responseId=" : "responseId='" + this.responseId + "'") + "," +
            (string.IsNullOrEmpty(this.responseCode) ? "responseCode=" : "responseCode='" + this.responseCode + "'") + "," +
            (string.IsNullOrEmpty(this.status) ? "status=" : "status='" + this.status + "'") + "," +
            (string.IsNullOrEmpty(this.responseDescription) ? "responseDescription=" : "responseDescription='" + this.responseDescription + "'") + "," +
            (!this.CreatedBy.HasValue ? "CreatedBy=" : "CreatedBy=" + this.CreatedBy.ToString() + "") + "," +
            (!this.CreatedOn.HasValue ? "CreatedOn=" : "CreatedOn=" + this.CreatedOn.ToString() + "") + "," +
            (!this.UpdatedBy.HasValue ? "UpdatedBy=" : "UpdatedBy=" + this.UpdatedBy.ToString() + "") + "," +
            (!this.UpdatedOn.HasValue ? "UpdatedOn=" : "UpdatedOn=" + this.UpdatedOn.ToString() + "") + "," +
            "IsDeleted=" + this.IsDeleted.ToString() + "" +
            "," +
            "SysRowVersion=" + this.SysRowVersion.ToString() + "" +
            "" +
            (string.IsNullOrEmpty(this.SysRef) ? "SysRef=" : "SysRef='" + this.SysRef + "'") +
            "";
            return sOut;
        }


        public string ToStringUrl()
        {
            string sOut;

            sOut = this.ToStringUrlParameters().Replace("?", "").Replace("''", "'").Replace("'", "");

            return sOut;
        }


        [ForeignKey("WsRmtValidateLinkAccountReqHdrFK"), InverseProperty("WsRmtValidateLinkAccountReqOutWsRmtValidateLinkAccountReqHdrFKs")]
        public virtual WsRmtValidateLinkAccountReqHdr WsRmtValidateLinkAccountReqHdrWsRmtValidateLinkAccountReqHdrFK
        {
            get
            {
                if (this.WsRmtValidateLinkAccountReqHdrFK < 1) return null;
                return this._WsRmtValidateLinkAccountReqHdr = this._WsRmtValidateLinkAccountReqHdr ?? DTO.WsRmtValidateLinkAccountReqHdr_X("SELECT * FROM tbWsRmtValidateLinkAccountReqHdr WHERE EntryID = " + this.WsRmtValidateLinkAccountReqHdrFK).FirstOrDefault();
            }
        }

        private WsRmtValidateLinkAccountReqHdr _WsRmtValidateLinkAccountReqHdr;

        private static string _SysDataSP = "DA_Sys_Data";

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                        "exec " + SysDataSP +
                        " @Proc='prWsRmtValidateLinkAccountReqOutALL'" +
                        ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                        ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                        " , @SearchWith = " + MyCode.Utils.valNull(search) +
                        ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                        "exec " + SysDataSP +
                        " @Proc='prWsRmtValidateLinkAccountReqOutREAD'" +
                        ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                        ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                        " , @SearchWith = " + MyCode.Utils.valNull(search) +
                        ", @NeededEntry='first'" +
                      ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return
                        "exec " + SysDataSP +
                        " @Proc='prWsRmtValidateLinkAccountReqOutREAD'" +
                        ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                        ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                        " , @SearchWith = " + MyCode.Utils.valNull(search) +
                       ", @NeededEntry='last'" +
                      ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                        "exec " + SysDataSP +
                        " @Proc='prWsRmtValidateLinkAccountReqOutREAD'" +
                        ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                        ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                        " , @SearchWith = " + MyCode.Utils.valNull(search) +
                        ", @NeededEntry='previous'" +
                      ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
                        "exec " + SysDataSP +
                        " @Proc='prWsRmtValidateLinkAccountReqOutREAD'" +
                        ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                        ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                        " , @SearchWith = " + MyCode.Utils.valNull(search) +
                        ", @NeededEntry='next'" +
                      ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string RmtTransRef { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsRmtValidateLinkAccountReqHdrFK { get; set; }
        public string accountToken { get; set; }
        public string responseCode { get; set; }
        public string responseDescription { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
    }

    public partial class WsRmtValidateLinkAccountReqOut_Search
    {
        public WsRmtValidateLinkAccountReqOut_Search() { }

        private string _SysDataSP = "DA_Sys_Data";

        #if REPEAT // built in WsRmtValidateLinkAccountReqOut_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            string sOut;

            sOut =
                        "exec " + SysDataSP +
                        " @Proc='prWsRmtValidateLinkAccountReqOutSEARCH'" +
                        ", @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                        ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +

                              (this.EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") +
                             (this.EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") +
                           (this.WsRmtValidateLinkAccountReqHdrFK_1.HasValue ? ", @WsRmtValidateLinkAccountReqHdrFK_1=" + MyCode.Utils.valNull(this.WsRmtValidateLinkAccountReqHdrFK_1.ToString(), true) : "") +
                           (this.WsRmtValidateLinkAccountReqHdrFK_2.HasValue ? ", @WsRmtValidateLinkAccountReqHdrFK_2=" + MyCode.Utils.valNull(this.WsRmtValidateLinkAccountReqHdrFK_2.ToString(), true) : "") +
                                            (this.RmtTransRef_1 == null ? "" : ", @RmtTransRef_1=" + MyCode.Utils.valNull(this.RmtTransRef_1, false)) +
                                (this.accountToken_1 == null ? "" : ", @accountToken_1=" + MyCode.Utils.valNull(this.accountToken_1, false)) +
                                  (this.responseId_1 == null ? "" : ", @responseId_1=" + MyCode.Utils.valNull(this.responseId_1, false)) +
                                (this.responseCode_1 == null ? "" : ", @responseCode_1=" + MyCode.Utils.valNull(this.responseCode_1, false)) +
                                        (this.status_1 == null ? "" : ", @status_1=" + MyCode.Utils.valNull(this.status_1, false)) +
                          (this.responseDescription_1 == null ? "" : ", @responseDescription_1=" + MyCode.Utils.valNull(this.responseDescription_1, false)) +
                        "";

            return sOut;
        }
    }
}
