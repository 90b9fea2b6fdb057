/*
 * Maps one row of the upload-transaction table to an object, renders it as delimited key/value
 * text, and builds text of stored-procedure calls for paging and searching. ToStringUrlParameters
 * builds the base "@Key=value&" string, and ToString, ToStringJson and ToStringUrl each rewrite
 * its markers with chained Replace calls. Two navigation properties query their parent row on
 * first read and keep the result. The static query builders and the search class only return exec
 * text built from session values, and running it is up to the caller.
 */
using System.Linq;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorApiUploadTrans", Schema = "dbo")]
    public partial class WsElvedorApiUploadTrans
    {
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("@@", "=").Replace("||", "@").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("@@", "=").Replace("||", "@").Replace("@", "&").Replace("/4", "%").Replace("<>", "|");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "@" +
                (EntryID < 1 ? "" : "Number=" + EntryID.ToString() + "&") +
                (WsElvedorApiUploadFileFK < 1 ? "" : withParents ? "Object_WsElvedorApiUploadFileFK=" + WsElvedorApiUploadFileWsElvedorApiUploadFileFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorApiUploadFileFK=" + WsElvedorApiUploadFileFK.ToString() + "&") +
                (Amount == 0.0m ? "" : "Amount=" + Amount.ToString() + "&") +
                "PaymentDate=" + PaymentDate.ToString() + "&" +
                (String.IsNullOrEmpty(Reference) ? "" : "Reference=" + Reference + "&") +
                (String.IsNullOrEmpty(Remarks) ? "" : "Remarks=" + Remarks + "&") +
                (String.IsNullOrEmpty(VendorCode) ? "" : "VendorCode=" + VendorCode + "&") +
                (String.IsNullOrEmpty(VendorName) ? "" : "VendorName=" + VendorName + "&") +
                (String.IsNullOrEmpty(VendorAcctNumber) ? "" : "VendorAcctNumber=" + VendorAcctNumber + "&") +
                (String.IsNullOrEmpty(VendorBankCode) ? "" : "VendorBankCode=" + VendorBankCode + "&") +
                (String.IsNullOrEmpty(ResponseDescription) ? "" : "ResponseDescription=" + ResponseDescription + "&") +
                (String.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&") +
                (VendorFK < 1 ? "" : withParents ? "Object_VendorFK=" + CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) + "&" : "VendorFK=" + VendorFK.ToString() + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("@", "").Replace("&", "");
        }

        public string _ModelName
        {
            get { return "WsElvedorApiUploadTrans"; }
        }
        public string _TableName
        {
            get { return "tbWsElvedorApiUploadTrans"; }
        }
        /// <summary>
        /// This is a fixed literal, so setting SysDataSP does not change what it returns.
        /// </summary>
        public string _SelectSQL
        {
            get { return "[prWsElvedorApiUploadTrans_Get]"; }
        }

        /// <summary>
        /// Holds the loaded parent file. While it stays null, because nothing has been read yet or
        /// the lookup found no row, every read queries again.
        /// </summary>
        private WsElvedorApiUploadFile _WsElvedorApiUploadFileWsElvedorApiUploadFileFK;
        [ForeignKey("WsElvedorApiUploadFileFK")]
        [InverseProperty("WsElvedorApiUploadTransWsElvedorApiUploadFileFKs")]
        public virtual WsElvedorApiUploadFile WsElvedorApiUploadFileWsElvedorApiUploadFileFK
        {
            // A key below 1 returns null without a query. Otherwise it selects the file row whose
            // EntryID equals the key and keeps the first match. The cache is never reset, so
            // changing WsElvedorApiUploadFileFK after a load still returns the earlier parent.
            get { return WsElvedorApiUploadFileFK < 1 ? null : _WsElvedorApiUploadFileWsElvedorApiUploadFileFK == null ? _WsElvedorApiUploadFileWsElvedorApiUploadFileFK = DTO.WsElvedorApiUploadFile_X("SELECT * FROM tbWsElvedorApiUploadFile WHERE EntryID = " + WsElvedorApiUploadFileFK.ToString()).FirstOrDefault() : _WsElvedorApiUploadFileWsElvedorApiUploadFileFK; }
        }

        /// <summary>
        /// Holds the loaded bank-account row for VendorFK and follows the same
        /// null-means-not-loaded rule as the file cache.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountVendorFK;
        [ForeignKey("VendorFK")]
        [InverseProperty("WsElvedorApiUploadTransVendorFKs")]
        public virtual CustomerBankAccount CustomerBankAccountVendorFK
        {
            // VendorFK is looked up in the customer bank account table, not in a vendor table. A
            // key below 1 gives null, and after the first successful match the row is reused even
            // if VendorFK changes.
            get { return VendorFK < 1 ? null : _CustomerBankAccountVendorFK == null ? _CustomerBankAccountVendorFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + VendorFK.ToString()).FirstOrDefault() : _CustomerBankAccountVendorFK; }
        }

        /// <summary>
        /// Static and shared by every caller in the process. Setting it switches the procedure that
        /// ALL and the Row methods call from then on, and only this class can read it.
        /// </summary>
        public static String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        private static String _SysDataSP = "[prWsElvedorApiUploadTrans_Get]";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "exec " + SysDataSP +
                " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@SearchNo=" + Utils.valNull(search) +
                ",@Page_No=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@Page_Size=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                "exec " + SysDataSP +
                " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@SearchNo=" + Utils.valNull(search) +
                ",@RowFirstNumber=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }
        public static string RowLast(int id, string search = "")
        {
            return
                "exec " + SysDataSP +
                " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@SearchNo=" + Utils.valNull(search) +
                ",@RowLastNumber=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                "exec " + SysDataSP +
                " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@SearchNo=" + Utils.valNull(search) +
                ",@RowPreviousNumber=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }
        public static string RowNext(int id, string search = "")
        {
            return
                "exec " + SysDataSP +
                " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@SearchNo=" + Utils.valNull(search) +
                ",@RowNextNumber=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Written as "Number" in the text renderings. A value below 1 leaves it out.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Not nullable, so it always appears in the rendering, even when unset.
        /// </summary>
        public DateTime PaymentDate { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VendorAcctNumber { get; set; }
        public string VendorBankCode { get; set; }
        public string VendorCode { get; set; }
        /// <summary>
        /// Values below 1 mean no bank-account parent, which stops both the lookup and the
        /// rendering.
        /// </summary>
        public int VendorFK { get; set; }
        public string VendorName { get; set; }
        /// <summary>
        /// Values below 1 mean no parent file, which stops both the lookup and the rendering.
        /// </summary>
        public int WsElvedorApiUploadFileFK { get; set; }
    }

    public partial class WsElvedorApiUploadTrans_Search
    {
        /// <summary>
        /// An instance field, unlike the static one on the model, so each search object may call a
        /// different procedure without affecting others.
        /// </summary>
        private String _SysDataSP = "[prWsElvedorApiUploadTrans_Get]";
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// A filter is added only when it is set. Numeric and date filters come in _1 and _2 pairs.
        /// String filters are skipped only when null, so an empty string is still sent. Amounts use
        /// the invariant culture, so 12.5 is written as "12.5" whatever the server culture. Dates
        /// pass through Utils.ToDateString before Utils.valNull.
        /// </summary>
        public String Search()
        {
            return
                "exec " +
                SysDataSP +
                " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!WsElvedorApiUploadFileFK_1.HasValue ? "" : ",@WsElvedorApiUploadFileFK_1=" + Utils.valNull(WsElvedorApiUploadFileFK_1.ToString(), true)) +
                (!WsElvedorApiUploadFileFK_2.HasValue ? "" : ",@WsElvedorApiUploadFileFK_2=" + Utils.valNull(WsElvedorApiUploadFileFK_2.ToString(), true)) +
                (!Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!PaymentDate_1.HasValue ? "" : ",@PaymentDate_1=" + Utils.valNull(Utils.ToDateString(PaymentDate_1))) +
                (!PaymentDate_2.HasValue ? "" : ",@PaymentDate_2=" + Utils.valNull(Utils.ToDateString(PaymentDate_2))) +
                (Reference_1 == null ? "" : ",@Reference_1=" + Utils.valNull(Reference_1, false)) +
                (Remarks_1 == null ? "" : ",@Remarks_1=" + Utils.valNull(Remarks_1, false)) +
                (VendorCode_1 == null ? "" : ",@VendorCode_1=" + Utils.valNull(VendorCode_1, false)) +
                (VendorName_1 == null ? "" : ",@VendorName_1=" + Utils.valNull(VendorName_1, false)) +
                (VendorAcctNumber_1 == null ? "" : ",@VendorAcctNumber_1=" + Utils.valNull(VendorAcctNumber_1, false)) +
                (VendorBankCode_1 == null ? "" : ",@VendorBankCode_1=" + Utils.valNull(VendorBankCode_1, false)) +
                (ResponseDescription_1 == null ? "" : ",@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false)) +
                (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false)) +
                (!VendorFK_1.HasValue ? "" : ",@VendorFK_1=" + Utils.valNull(VendorFK_1.ToString(), true)) +
                (!VendorFK_2.HasValue ? "" : ",@VendorFK_2=" + Utils.valNull(VendorFK_2.ToString(), true)) +
                "";
        }
    }

}
