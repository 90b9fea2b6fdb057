/*
 * Maps one stored response row for a single payment request and turns it into text in two ways: a
 * flat key/value string, and SQL EXEC commands aimed at one stored procedure. ToString,
 * ToStringJson and ToStringUrl all post-process ToStringUrlParameters, so any change to its field
 * layout reaches all three. With withParents set, that string takes in the header's own string
 * through the lazily loaded header property. The static procedure name is shared by every caller
 * of ALL and the Row methods.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtSinglePaymentReqOut", Schema = "dbo")]
    public class WsRmtSinglePaymentReqOut
    {
        public int EntryID { get; set; }
        public int WsRmtSinglePaymentReqHdrFK { get; set; }
        public string authorizationId { get; set; }
        public string transRef { get; set; }
        public DateTime transDate { get; set; }
        public DateTime? paymentDate { get; set; }
        public string responseId { get; set; }
        public string responseCode { get; set; }
        public string status { get; set; }
        public string responseDescription { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "WsRmtSinglePaymentReqOut"; } }
        public string _TableName { get { return "tbWsRmtSinglePaymentReqOut"; } }
        public string _SelectSQL { get { return "qWsRmtSinglePaymentReqOut"; } }

        /// <summary>
        /// Drops every '&amp;', so a row with EntryID 5 and transRef A1 starts
        /// "data=EntryID=5transRef=A1transDate=…". It also swaps quote and '@' for '`' and '¦'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("'", "`").Replace("@", "¦").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Strips only the "&data=", "&DataId=" and "&session=" markers. Markers from an
            // embedded header string are stripped too, and the remaining '&' separators stay.
            return ToStringUrlParameters(withParents).Replace("'", "`").Replace("@", "¦").Replace("&data=", "").Replace("&DataId=", "").Replace("&session=", "");
        }
        /// <summary>
        /// Each present field is written as "&amp;name=value&amp;", so separators double up.
        /// EntryID and the header key are left out below 1, and nullable or empty fields are left
        /// out. transDate, IsDeleted and SysRowVersion are always written because they cannot be
        /// null.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
                "&data="
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "&")
                + (WsRmtSinglePaymentReqHdrFK < 1 ? "" :
                    (!withParents ? "&WsRmtSinglePaymentReqHdrFK=" + WsRmtSinglePaymentReqHdrFK.ToString() + "&"
                    : WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK.ToStringUrlParameters(withParents) + "&"
                    )
                )
                + (string.IsNullOrEmpty(authorizationId) ? "" : "&authorizationId=" + authorizationId + "&")
                + (string.IsNullOrEmpty(transRef) ? "" : "&transRef=" + transRef + "&")
                + "&transDate=" + transDate + "&" 
                + (paymentDate == null ? "" : "&paymentDate=" + paymentDate + "&")
                + (string.IsNullOrEmpty(responseId) ? "" : "&responseId=" + responseId + "&")
                + (string.IsNullOrEmpty(responseCode) ? "" : "&responseCode=" + responseCode + "&")
                + (string.IsNullOrEmpty(status) ? "" : "&status=" + status + "&")
                + (string.IsNullOrEmpty(responseDescription) ? "" : "&responseDescription=" + responseDescription + "&")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "&")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "&")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "&")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "&")
                + "&IsDeleted=" + IsDeleted + "&"
                + "&SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
                + "";
        }

        public string ToStringUrl()
        {
            // After the two Replace calls, every remaining '&' is removed, so values run together
            // with no separator.
            return ToStringUrlParameters().Replace("&EntryID=&", "").Replace("&WsRmtSinglePaymentReqHdrFK=&", "").Replace("&", "");
        }

        WsRmtSinglePaymentReqHdr _WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK = null;
        [InverseProperty("WsRmtSinglePaymentReqOutWsRmtSinglePaymentReqHdrFKs")]
        [ForeignKey("WsRmtSinglePaymentReqHdrFK")]
        public virtual WsRmtSinglePaymentReqHdr WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK
        {
            get
            {
                // A key below 1 means no header, so no query is run.
                if (WsRmtSinglePaymentReqHdrFK < 1) return null;
                if (_WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK == null)
                {
                    // FirstOrDefault gives null when no row matches. Null is then stored, so the
                    // next get runs the query again.
                    _WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK = DTO.WsRmtSinglePaymentReqHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqHdr WHERE EntryID = " + WsRmtSinglePaymentReqHdrFK.ToString()).FirstOrDefault();
                }
                return _WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK;
            }
        }

        /// <summary>
        /// This field is static, so setting SysDataSP redirects ALL and every Row method for all
        /// instances at once.
        /// </summary>
        static string _SysDataSP = "qWsRmtSinglePaymentReqOut";
        public static string SysDataSP
        {
            // The getter is private, so outside code can change the procedure name but cannot read
            // it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
               + " @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
               + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
               + ", @search = " + search.valNull() + ""
               + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
               + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same text, so only id and search
        /// differ in what the procedure receives.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
               + " @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
               + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
               + ", @search = " + search.valNull() + ""
               + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
               + " @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
               + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
               + ", @search = " + search.valNull() + ""
               + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
               + " @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
               + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
               + ", @search = " + search.valNull() + ""
               + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
               + " @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
               + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
               + ", @search = " + search.valNull() + ""
               + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

    }
}
