/*
 * Represents one payment gateway request row and turns it into text: key/value strings for
 * display, URLs or JSON-like output, and EXEC statements for a shared stored procedure. The static
 * builders (ALL and the Row* methods) each produce one EXEC call that names the current user and
 * session and adds a search filter plus either paging or one navigation parameter. The parent-row
 * properties load on first read through DTO queries keyed by the foreign-key columns and cache the
 * result per instance. ToStringUrlParameters produces the base string, and the other ToString
 * variants only rewrite its separators.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity: Request
    /// Table: tbWsPmtGateWayRequest
    /// Stored procedure: pmtGateWayRequest
    /// </summary>
    [Table("tbWsPmtGateWayRequest", Schema = "dbo")]
    public partial class WsPmtGateWayRequest
    {






        /// <summary>
        /// Static, so one assignment through SysDataSP changes the procedure for every instance and
        /// every builder in the process.
        /// </summary>
        private static string _SysDataSP = "[dbo].[pmtGateWayRequest]";
        public string _ModelName { get { return "WsPmtGateWayRequest"; } }
        public string _TableName { get { return "tbWsPmtGateWayRequest"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsPmtGateWayRequest]"; } }
        /// <summary>
        /// The getter is private, so only this class's builders read the name, while any caller may
        /// replace it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }





        public override string ToString()
        {
            // Removing every "&" runs the pairs together: EntryID=5 and WsPmtGateWayApiFK=3 give
            // "&EntryID=5&&WsPmtGateWayApiFK=3&..." and then "EntryID=5WsPmtGateWayApiFK=3...".
            return ToStringUrlParameters(false).Replace("%2a", "*").Replace("%2f", "/").Replace("&", "");

        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents = true, so parent rows are loaded and nested. Separators are
            // mapped so that "&EntryID=5&&Amount=10&" becomes ",EntryID:5,,Amount:10,".
            return ToStringUrlParameters(withParents).Replace("%2a", "*").Replace("%2f", "/").Replace("&", ",").Replace("=", ":").Replace("%3c", @"""");
        }
        /// <summary>
        /// Each present field adds "&amp;Name=value&amp;", so neighbouring fields join with
        /// "&amp;&amp;". The "&amp;EntryID=" key, TransactionDate, IsDeleted and SysRowVersion
        /// always appear. Other fields are dropped when they are null, empty, zero or an FK below
        /// 1. With withParents, an FK value is replaced by its loaded parent's own string after a
        /// key that has no "=", which calls the lazy getters and needs every referenced parent row
        /// to exist. Numbers and dates use the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "") +
                    (WsPmtGateWayApiFK < 1 ? "" : (!withParents ? "&WsPmtGateWayApiFK" + "=" + WsPmtGateWayApiFK.ToString() + "&" : "&WsPmtGateWayApiWsPmtGateWayApiFK" + WsPmtGateWayApiWsPmtGateWayApiFK.ToStringUrlParameters(withParents) + "&")) +
                    (PayerFK < 1 ? "" : (!withParents ? "&PayerFK" + "=" + PayerFK.ToString() + "&" : "&CustomerPayerFK" + CustomerPayerFK.ToStringUrlParameters(withParents) + "&")) +
                    (Amount == 0M ? "" : "&Amount" + "=" + Amount.ToString() + "&") +
                    "&TransactionDate" + "=" + TransactionDate.ToString() + "&" +
                    (string.IsNullOrEmpty(TransactionRef) ? "" : "&TransactionRef" + "=" + TransactionRef + "&") +
                    (BillerAccountFK < 1 ? "" : (!withParents ? "&BillerAccountFK" + "=" + BillerAccountFK.ToString() + "&" : "&CustomerBankAccountBillerAccountFK" + CustomerBankAccountBillerAccountFK.ToStringUrlParameters(withParents) + "&")) +
            (!IceCheckFK.HasValue ? "" : (!withParents ? "&IceCheckFK" + "=" + IceCheckFK.ToString() + "&" : "&IceCheckIceCheckFK" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "&")) +
                    (!CreatedBy.HasValue ? "" : "&CreatedBy" + "=" + CreatedBy.ToString() + "&") +
                    (!CreatedOn.HasValue ? "" : "&CreatedOn" + "=" + CreatedOn.ToString() + "&") +
                    (!UpdatedBy.HasValue ? "" : "&UpdatedBy" + "=" + UpdatedBy.ToString() + "&") +
                    (!UpdatedOn.HasValue ? "" : "&UpdatedOn" + "=" + UpdatedOn.ToString() + "&") +
                    "&IsDeleted" + "=" + IsDeleted.ToString() + "&" +
                    "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef" + "=" + SysRef + "&") +
                    (!ObjectsFK.HasValue ? "" : (!withParents ? "&ObjectsFK" + "=" + ObjectsFK.ToString() + "&" : "&ObjectsObjectsFK" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&")) +
                    (!Eid.HasValue ? "" : "&Eid" + "=" + Eid.ToString() + "&") +
            (string.IsNullOrEmpty(ClientName) ? "" : "&ClientName" + "=" + ClientName + "&") +

                    "";
        }
        public string ToStringUrl()
        {
            // Drops the "&EntryID=" key text so the id value leads: EntryID=5 and PayerFK=2 give
            // "5PayerFK=2...". Unlike ToString, "%2a" is removed here, not turned into "*".
            return ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("%2a", "").Replace("&", "");

        }
        /// <summary>
        /// The filter goes through ALL with its defaults, so only page 1 with at most 25 rows is
        /// requested.
        /// </summary>
        public virtual async Task<ICollection<WsPmtGateWayResponse>> WsPmtGateWayResponseWsPmtGateWayRequestFKs(string sqlFilter = "")
        {

            return await DTO.WsPmtGateWayResponse(WsPmtGateWayResponse.ALL("WsPmtGateWayRequestObjectFK=" + EntryID.ToString()));
        }


        /// <summary>
        /// Filled by the first read of the property below, and nothing in this class clears it.
        /// </summary>
        private WsPmtGateWayApi _wsPmtGateWayApi;
        [ForeignKey("WsPmtGateWayApiFK")]
        [InverseProperty("WsPmtGateWayRequestWsPmtGateWayApiFKs")]
        public virtual WsPmtGateWayApi WsPmtGateWayApiWsPmtGateWayApiFK
        {
            // An FK below 1 means no parent and gives null without a query. A missing row leaves
            // the cache null, so the next read queries again.
            get { return WsPmtGateWayApiFK < 1 ? null : (_wsPmtGateWayApi == null ? (_wsPmtGateWayApi = DTO.WsPmtGateWayApi_X("SELECT * FROM tbWsPmtGateWayApi WHERE EntryID=" + WsPmtGateWayApiFK.ToString()).FirstOrDefault()) : _wsPmtGateWayApi); }
        }



        /// <summary>
        /// Parent table: tbCustomer By {PayerFK} FK
        /// </summary>
        private Customer _payer;
        [ForeignKey("PayerFK")]
        [InverseProperty("WsPmtGateWayRequestPayerFKs")]
        public virtual Customer CustomerPayerFK
        {
            // Same lazy pattern: PayerFK below 1 gives null, otherwise the first matching
            // tbCustomer row is loaded once and reused.
            get { return PayerFK < 1 ? null : (_payer == null ? (_payer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PayerFK.ToString()).FirstOrDefault()) : _payer); }
        }



        /// <summary>
        /// Parent table: tbCustomerBankAccount By {BillerAccountFK} FK
        /// </summary>
        private CustomerBankAccount _billerAccount;
        [ForeignKey("BillerAccountFK")]
        [InverseProperty("WsPmtGateWayRequestBillerAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBillerAccountFK
        {
            // Same lazy pattern for BillerAccountFK; values below 1 skip the query.
            get { return BillerAccountFK < 1 ? null : (_billerAccount == null ? (_billerAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + BillerAccountFK.ToString()).FirstOrDefault()) : _billerAccount); }
        }



        /// <summary>
        /// Parent table: tbIceCheck By {IceCheckFK} FK
        /// </summary>
        private IceCheck _iceCheck;
        [ForeignKey("IceCheckFK")]
        [InverseProperty("WsPmtGateWayRequestIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            // This FK is nullable, so only null skips the query; a value of 0 still runs the
            // SELECT.
            get { return IceCheckFK == null ? null : (_iceCheck == null ? (_iceCheck = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID=" + IceCheckFK.ToString()).FirstOrDefault()) : _iceCheck); }
        }



        /// <summary>
        /// Parent table: tbObjects By {ObjectsFK} FK
        /// </summary>
        private Objects _objects;
        [ForeignKey("ObjectsFK")]
        [InverseProperty("WsPmtGateWayRequestObjectsFKs")]
        public virtual Objects ObjectsObjectsFK
        {
            // As with IceCheckFK, only a null ObjectsFK counts as having no parent.
            get { return ObjectsFK == null ? null : (_objects == null ? (_objects = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault()) : _objects); }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                   " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
                   ",@pSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-99") +
                   ",@pSearch = " + Utils.valNull(search) +
                   ",@pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                   ",@pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
                   ",@pSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-99") +
                   ",@pSearch = " + Utils.valNull(search) +
                   ",@pRowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
                   ",@pSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-99") +
                   ",@pSearch = " + Utils.valNull(search) +
                   ",@pRowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
                   ",@pSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-99") +
                   ",@pSearch = " + Utils.valNull(search) +
                   ",@pRowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
                   ",@pSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-99") +
                   ",@pSearch = " + Utils.valNull(search) +
                   ",@pRowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Only values of 1 or more are written after "&amp;EntryID=" in the parameter strings.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public int BillerAccountFK { get; set; }
        public string ClientName { get; set; }
        public int? Eid { get; set; }
        public int? IceCheckFK { get; set; }
        public int? ObjectsFK { get; set; }
        public int PayerFK { get; set; }
        /// <summary>
        /// Not nullable and always written, so an unset value prints as DateTime.MinValue.
        /// </summary>
        public DateTime TransactionDate { get; set; }
        public string TransactionRef { get; set; }
        public int WsPmtGateWayApiFK { get; set; }
        // Columns that the change notice of BusinessLogic.Maintenance-WsPmtGateWayRequest.cs reads.
        public string EntryName { get; set; }
        /// <summary>
        /// Not nullable either, so it reads as DateTime.MinValue until a value is assigned.
        /// </summary>
        public DateTime RequestTime { get; set; }
        public string XmlEntryRequest { get; set; }
        public string JsonEntryRequest { get; set; }
        public string VarsEntryRequest { get; set; }
        public string XmlResponse { get; set; }
        public string JsonResponse { get; set; }
        public string Message { get; set; }
        public string Notes { get; set; }
        public string HttpResponseEndPoint { get; set; }
    }

}
