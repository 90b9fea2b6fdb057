/*
 * Maps one row of dbo.tbWsRmtAddMerchantIn and builds command text for reading it. The static ALL
 * and Row* methods only return EXEC strings. Each string calls the shared stored procedure named
 * by SysDataSP and passes the session's user and session ids, an operation name and paging or
 * navigation arguments; running the string is left to the caller. The two parent properties load
 * their rows on first read through DTO queries keyed by the foreign-key columns, then cache them.
 * ToStringUrlParameters writes every column into one marked-up string, which ToString,
 * ToStringJson and ToStringUrl reshape by character replacement.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtAddMerchantIn", Schema = "dbo")]
    public partial class WsRmtAddMerchantIn
    {
        /// <summary>
        /// Cache for the header row, filled by the first read of
        /// WsRmtAddMerchantHdrWsRmtAddMerchantHdrFK that finds a row.
        /// </summary>
        private WsRmtAddMerchantHdr WsRmtAddMerchantHdrFKValue;
        /// <summary>
        /// Cache for the bank-account row, filled the same way by CustomerBankAccountMerchantFK.
        /// </summary>
        private CustomerBankAccount CustomerBankAccountMerchantFKValue;

        public WsRmtAddMerchantIn()
        {
        }
        public string _ModelName { get { return "WsRmtAddMerchantIn"; } }
        public string _TableName { get { return "tbWsRmtAddMerchantIn"; } }
        /// <summary>
        /// The NOLOCK hint reads every row without taking shared locks.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbWsRmtAddMerchantIn WITH (NOLOCK)"; } }
        /// <summary>
        /// Static, so one procedure name serves every instance and thread; setting SysDataSP
        /// changes it for all later ALL and Row* calls, while the private getter lets only this
        /// class read it.
        /// </summary>
        static string SysData = "spLogin";
        public static string SysDataSP { private get { return SysData; } set { SysData = value; } }
        /// <summary>
        /// Gives text such as EXEC spLogin
        /// &lt;user&gt;,'&lt;session&gt;','GetWsRmtAddMerchantIn',&lt;search&gt;,1,25, with search
        /// passed through Utils.valNull. Page values use the invariant culture so they are written
        /// the same under any server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Consts.strNull) + ",'"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Consts.strNull) + "'"
                + ",'GetWsRmtAddMerchantIn'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// All four Row* methods share the ALL prefix and differ only in the operation name; they
        /// pass search and then the current row's id, with the id formatted in the invariant
        /// culture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Consts.strNull) + ",'"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Consts.strNull) + "'"
                + ",'GetWsRmtAddMerchantInRowFirst'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Consts.strNull) + ",'"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Consts.strNull) + "'"
                + ",'GetWsRmtAddMerchantInRowLast'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Consts.strNull) + ",'"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Consts.strNull) + "'"
                + ",'GetWsRmtAddMerchantInRowPrevious'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Consts.strNull) + ",'"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Consts.strNull) + "'"
                + ",'GetWsRmtAddMerchantInRowNext'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            // Swaps "?" for "=" and then "&" for "?", so a string starting "?EntryID=5&" becomes
            // "=EntryID=5?".
            return ToStringUrlParameters().Replace("?", "=").Replace("&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Makes the same two swaps, turns brackets into braces and turns each "*@*" into a
            // double quote, so an empty field's merchantName=*@**!*, becomes merchantName="*!*,.
            return ToStringUrlParameters(withParents).Replace("?", "=").Replace("&", "?").Replace("[", "{")
                .Replace("]", "}").Replace("*@*", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A set field is written as name=value&, and a null or empty one (for EntryID, below
            // 1) as name=*@**!*,; a key below 1 writes nothing. With withParents, the parent's own
            // string is nested after the property name and closed by "*~*", recursing with the
            // same flag and loading the parent. Example: EntryID 5, merchantId M1, merchantName
            // null gives ?EntryID=5&merchantId=M1&merchantName=*@**!*,...
            return "?" + (EntryID < 1 ? "EntryID=*@**!*," : "EntryID=" + EntryID + "&")
                + (WsRmtAddMerchantHdrFK < 1 ? "" : !withParents ? "WsRmtAddMerchantHdrFK=" + WsRmtAddMerchantHdrFK + "&" : "WsRmtAddMerchantHdrWsRmtAddMerchantHdrFK" + WsRmtAddMerchantHdrWsRmtAddMerchantHdrFK.ToStringUrlParameters(withParents) + "*~*")
                + (string.IsNullOrEmpty(merchantId) ? "merchantId=*@**!*," : "merchantId=" + merchantId + "&")
                + (string.IsNullOrEmpty(merchantName) ? "merchantName=*@**!*," : "merchantName=" + merchantName + "&")
                + (string.IsNullOrEmpty(merchantCat) ? "merchantCat=*@**!*," : "merchantCat=" + merchantCat + "&")
                + (DatePosted == null ? "DatePosted=*@**!*," : "DatePosted=" + DatePosted + "&")
                + (string.IsNullOrEmpty(TransactionId) ? "TransactionId=*@**!*," : "TransactionId=" + TransactionId + "&")
                + (MerchantFK < 1 ? "" : !withParents ? "MerchantFK=" + MerchantFK + "&" : "CustomerBankAccountMerchantFK" + CustomerBankAccountMerchantFK.ToStringUrlParameters(withParents) + "*~*")
                + (CreatedBy == null ? "CreatedBy=*@**!*," : "CreatedBy=" + CreatedBy + "&")
                + (CreatedOn == null ? "CreatedOn=*@**!*," : "CreatedOn=" + CreatedOn + "&")
                + (UpdatedBy == null ? "UpdatedBy=*@**!*," : "UpdatedBy=" + UpdatedBy + "&")
                + (UpdatedOn == null ? "UpdatedOn=*@**!*," : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=*@**!*," + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=*@**!*," : "SysRef=" + SysRef + "&")
                + "*!*";
        }
        public string ToStringUrl()
        {
            // Removing "?", "*!*" and "&" runs the pairs together, so that example starts
            // EntryID=5merchantId=M1merchantName=*@*,.
            return ToStringUrlParameters().Replace("?", "").Replace("*!*", "").Replace("&", "");
        }

        [ForeignKey("WsRmtAddMerchantHdrFK")]
        [InverseProperty("WsRmtAddMerchantInWsRmtAddMerchantHdrFKs")]
        public virtual WsRmtAddMerchantHdr WsRmtAddMerchantHdrWsRmtAddMerchantHdrFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first read selects the
                // header by EntryID and caches the first row; when no row matches, the cache stays
                // null and every later read queries again.
                if (WsRmtAddMerchantHdrFK < 1) return null;
                else return WsRmtAddMerchantHdrFKValue == null
                    ? WsRmtAddMerchantHdrFKValue = DTO.WsRmtAddMerchantHdr_X("SELECT * FROM tbWsRmtAddMerchantHdr WHERE EntryID=" + WsRmtAddMerchantHdrFK).FirstOrDefault() : WsRmtAddMerchantHdrFKValue;
            }
        }
        [ForeignKey("MerchantFK")]
        [InverseProperty("WsRmtAddMerchantInMerchantFKs")]
        public virtual CustomerBankAccount CustomerBankAccountMerchantFK
        {
            get
            {
                // Follows the same rules as the header property, using MerchantFK against
                // tbCustomerBankAccount.
                if (MerchantFK < 1) return null;
                else return CustomerBankAccountMerchantFKValue == null
                    ? CustomerBankAccountMerchantFKValue = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + MerchantFK).FirstOrDefault() : CustomerBankAccountMerchantFKValue;
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DatePosted { get; set; }
        /// <summary>
        /// A value below 1 is written as empty by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Holds the EntryID of a tbCustomerBankAccount row; a value below 1 means there is none,
        /// and no parent is loaded or written.
        /// </summary>
        public int MerchantFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TransactionId { get; set; }
        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Holds the EntryID of a tbWsRmtAddMerchantHdr row; a value below 1 skips the header load
        /// and leaves the key out of ToStringUrlParameters.
        /// </summary>
        public int WsRmtAddMerchantHdrFK { get; set; }
        public string merchantCat { get; set; }
        public string merchantId { get; set; }
        public string merchantName { get; set; }
    }
}
