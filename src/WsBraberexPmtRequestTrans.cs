/*
 * Maps one row of dbo.tbWsBraberexPmtRequestTrans onto a class. Scalar columns are plain
 * properties. Four foreign-key navigation properties load their parent row on first read and cache
 * it. String serializers produce a query-string-like form, and static builders return EXEC command
 * text for a stored procedure whose name sits in a shared static field. ToString, ToStringJson and
 * ToStringUrl all start from ToStringUrlParameters and differ only in the characters they replace
 * afterwards. The builders read the user id and session id through MyCode.Utils.GetSessionValue,
 * so they need a session to be available when called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [Table("tbWsBraberexPmtRequestTrans", Schema = "dbo")]
    public class WsBraberexPmtRequestTrans {

        public WsBraberexPmtRequestTrans() {
        }

        #region properties
        public int EntryID{get;set;}
        /// <summary>
        /// For this key and the other non-nullable keys, a value below 1 counts as unset: the
        /// serializer omits it and the navigation getter returns null without querying.
        /// </summary>
        public int WsBraberexPmtRequestFK{get;set;}
        public int uniqueId{get;set;}
        public string BankCode{get;set;}
        public string AccountID{get;set;}
        public string BeneficiaryName{get;set;}
        public string Narration{get;set;}
        /// <summary>
        /// Zero counts as unset here, so a zero Amount never appears in the serialized string.
        /// </summary>
        public decimal Amount{get;set;}
        public int BeneficiaryFK{get;set;}
        public string status{get;set;}
        public string message{get;set;}
        public int? IcePaymentFK{get;set;}
        public int? EmployeeNetPayFK{get;set;}
        public DateTime? BraberexPostedDate{get;set;}
        public int? CreatedBy{get;set;}
        public DateTime? CreatedOn{get;set;}
        public int? UpdatedBy{get;set;}
        public DateTime? UpdatedOn{get;set;}
        public bool IsDeleted{get;set;}
        public long SysRowVersion{get;set;}
        public string SysRef{get;set;}
        #endregion properties

        #region system variables
        /// <summary>
        /// Static, so one value is shared by every instance and caller; assigning SysDataSP changes
        /// the procedure used by every later ALL and Row* call.
        /// </summary>
        private static string _SysDataSP = "tbWsBraberexPmtRequestTrans_X";
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but never read it
        /// back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return "WsBraberexPmtRequestTrans"; } }
        public string _TableName { get { return "tbWsBraberexPmtRequestTrans"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbWsBraberexPmtRequestTrans"; } }
        #endregion system variables

        #region
        public override string ToString() {
            // '?' is escaped to %3F before '&' becomes '?', so a '?' inside a value stays apart
            // from the separators. Example: "?EntryID=5&IsDeleted=False&SysRowVersion=0&" becomes
            // "%3FEntryID=5?IsDeleted=False?SysRowVersion=0?".
            return ToStringUrlParameters().Replace("?", "%3F").Replace("&", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true) {
            // withParents defaults to true here, so set parent keys expand into the parents' own
            // strings, and reading them may load those rows. '=', '{' and '}' are percent-escaped
            // as well.
            return ToStringUrlParameters(withParents).Replace("?", "%3F").Replace("&", "?").Replace("=", "%3D").Replace("{", "%7B").Replace("}", "%7D");
        }
        public string ToStringUrlParameters(bool withParents = false) {
            // The result always starts with "?", and every emitted field ends with "&". IsDeleted
            // and SysRowVersion are always written. Nullable keys and dates are written whenever
            // HasValue, even when the key is 0. Values are not URL-encoded, and DateTime and
            // decimal values use current-culture formatting.
            string s = "?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
            + (WsBraberexPmtRequestFK < 1 ? "" : (withParents) ? "WsBraberexPmtRequestFK=" + WsBraberexPmtRequestWsBraberexPmtRequestFK.ToStringUrlParameters(withParents) + "&" : "WsBraberexPmtRequestFK=" + WsBraberexPmtRequestFK + "&")
            + (uniqueId < 1 ? "" : "uniqueId=" + uniqueId + "&")
            + (String.IsNullOrEmpty(BankCode) ? "" : "BankCode=" + BankCode + "&")
            + (String.IsNullOrEmpty(AccountID) ? "" : "AccountID=" + AccountID + "&")
            + (String.IsNullOrEmpty(BeneficiaryName) ? "" : "BeneficiaryName=" + BeneficiaryName + "&")
            + (String.IsNullOrEmpty(Narration) ? "" : "Narration=" + Narration + "&")
            + (Amount == 0 ? "" : "Amount=" + Amount + "&")
            + (BeneficiaryFK < 1 ? "" : (withParents) ? "BeneficiaryFK=" + CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "BeneficiaryFK=" + BeneficiaryFK + "&")
            + (String.IsNullOrEmpty(status) ? "" : "status=" + status + "&")
            + (String.IsNullOrEmpty(message) ? "" : "message=" + message + "&")
            + (!IcePaymentFK.HasValue ? "" : (withParents) ? "IcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "IcePaymentFK=" + IcePaymentFK + "&")
            + (!EmployeeNetPayFK.HasValue ? "" : (withParents) ? "EmployeeNetPayFK=" + EmployeeNetpayEmployeeNetPayFK.ToStringUrlParameters(withParents) + "&" : "EmployeeNetPayFK=" + EmployeeNetPayFK + "&")
            + (!BraberexPostedDate.HasValue ? "" : "BraberexPostedDate=" + BraberexPostedDate + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "";
            return s;
        }
        public string ToStringUrl() {
            // Both '?' and '&' are removed, so fields run together with no separator, for example
            // "EntryID=5IsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region fk parents
        [ForeignKey("WsBraberexPmtRequestFK"), InverseProperty("WsBraberexPmtRequestTransWsBraberexPmtRequestFKs")]
        public virtual WsBraberexPmtRequest WsBraberexPmtRequestWsBraberexPmtRequestFK { get {
            // The first read with a key of 1 or more runs the query and keeps the row in the
            // backing field. Later reads return that row even if the key has since changed. If no
            // row matches, FirstOrDefault yields null, nothing is cached, and every later read
            // queries again.
            if (WsBraberexPmtRequestFK >= 1) {
                return _WsBraberexPmtRequestWsBraberexPmtRequestFK ?? ( _WsBraberexPmtRequestWsBraberexPmtRequestFK = DTO.WsBraberexPmtRequest_X("SELECT * FROM tbWsBraberexPmtRequest WHERE EntryID="+WsBraberexPmtRequestFK).FirstOrDefault() ); ;
            } else {
                return null;
            }
        }}
        /// <summary>
        /// Backing cache for the parent request; it is filled only by the getter above.
        /// </summary>
        private WsBraberexPmtRequest _WsBraberexPmtRequestWsBraberexPmtRequestFK = null;
        [ForeignKey("BeneficiaryFK"), InverseProperty("WsBraberexPmtRequestTransBeneficiaryFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK { get {
            // Same lazy-load-and-cache rule as the request parent, keyed on BeneficiaryFK against
            // tbCustomerBankAccount.
            if (BeneficiaryFK >= 1) {
                return _CustomerBankAccountBeneficiaryFK ?? ( _CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID="+BeneficiaryFK).FirstOrDefault() ); ;
            } else {
                return null;
            }
        }}
        private CustomerBankAccount _CustomerBankAccountBeneficiaryFK = null;
        [ForeignKey("IcePaymentFK"), InverseProperty("WsBraberexPmtRequestTransIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK { get {
            // HasValue is the only test here, so a key of 0 or a negative key still runs a query,
            // unlike the two non-nullable keys above.
            if (IcePaymentFK.HasValue) {
                return _IcePaymentIcePaymentFK ?? ( _IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID="+IcePaymentFK).FirstOrDefault() ); ;
            } else {
                return null;
            }
        }}
        private IcePayment _IcePaymentIcePaymentFK = null;
        [ForeignKey("EmployeeNetPayFK"), InverseProperty("WsBraberexPmtRequestTransEmployeeNetPayFKs")]
        public virtual EmployeeNetpay EmployeeNetpayEmployeeNetPayFK { get {
            // Same HasValue-only rule as IcePaymentFK; the row comes from tbEmployeeNetpay.
            if (EmployeeNetPayFK.HasValue) {
                return _EmployeeNetpayEmployeeNetPayFK ?? ( _EmployeeNetpayEmployeeNetPayFK = DTO.EmployeeNetpay_X("SELECT * FROM tbEmployeeNetpay WHERE EntryID="+EmployeeNetPayFK).FirstOrDefault() ); ;
            } else {
                return null;
            }
        }}
        private EmployeeNetpay _EmployeeNetpayEmployeeNetPayFK = null;
        #endregion

        #region
        public static string ALL(string search="", int pageNo=1,int pageSize =25){
            return "EXEC " + SysDataSP + " @UID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            +", @Search = "+ MyCode.Utils.valNull(search) +", @pageNo = "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
        }
        public static string RowFirst(int id, string search=""){
            return "EXEC " + SysDataSP + " @UID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            +", @Search = "+ MyCode.Utils.valNull(search) +", @RowFirst_ID = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
        }
        public static string RowLast(int id, string search=""){
            return "EXEC " + SysDataSP + " @UID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            +", @Search = "+ MyCode.Utils.valNull(search) +", @RowLast_ID = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
        }
        public static string RowPrevious(int id, string search=""){
            return "EXEC " + SysDataSP + " @UID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            +", @Search = "+ MyCode.Utils.valNull(search) +", @RowPrevious_ID = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
        }
        public static string RowNext(int id, string search=""){
            return "EXEC " + SysDataSP + " @UID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            +", @Search = "+ MyCode.Utils.valNull(search) +", @RowNext_ID = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
        }
        #endregion
    }
}
