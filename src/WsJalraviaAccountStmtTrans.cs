/*
 * Maps one bank statement transaction row to the dbo table named in its attribute and turns its
 * fields into text in several shapes. ToStringUrlParameters is the single serializer: ToString,
 * ToStringJson and ToStringUrl only rewrite its output with string replacements. When parents are
 * included, it reads the two lazily loaded parent properties, which query by raw SQL through DTO
 * and recurse into each parent's own serializer. The static methods build exec command strings for
 * the stored procedure held in the shared static SysDataSP, so setting that name changes every
 * later call on this type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbWsJalraviaAccountStmtTrans", Schema = "dbo")]
	public class WsJalraviaAccountStmtTrans
    {
        /// <summary>
        /// Values below 1 count as unset: ToStringUrlParameters then writes "&amp;EntryID=" with
        /// nothing after it.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means no parent statement; the parent property then returns null without
        /// querying.
        /// </summary>
        public int WsJalraviaAccountStmtFK { get; set; }
        public string RefNumber { get; set; }
        public DateTime TransactionDate { get; set; }
        public DateTime? ValueDate { get; set; }
        public decimal? DrAmount { get; set; }
        public decimal? CrAmount { get; set; }
        public string Narration { get; set; }
        public string TransactionType { get; set; }
        public decimal? DrBalanceAfterTransaction { get; set; }
        public decimal? CrBalanceAfterTransaction { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public string BankUniqueID { get; set; }
        /// <summary>
        /// Unlike the other nullable fields, a null key leaves this field out of the parameter
        /// string altogether instead of writing a null marker.
        /// </summary>
        public int? TransPartyBankAccountFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        //---- Model Methods -------

        public string _ModelName { get { return "WsJalraviaAccountStmtTrans"; } }
        public string _TableName { get { return "tbWsJalraviaAccountStmtTrans"; } }
        public string _SelectSQL { get { return "select * from tbWsJalraviaAccountStmtTrans"; } }

        /// <summary>
        /// Underscores are removed first, so a null field appears as "isNull=true", and removing
        /// every ampersand leaves the name=value pairs back to back. For example, RefNumber "R1"
        /// followed by a null ValueDate gives "RefNumber=R1ValueDate=isNull=true".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("_", "").Replace("_isNull=true","").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set foreign key is written as a nested
        /// {"Key":...} block built from the parent's own serializer. Quotes are escaped, ampersands
        /// become commas and any "{}" becomes "null"; "&amp;EntryID=5&amp;" turns into
        /// ",EntryID=5,".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("_", "").Replace("_isNull=true", "").Replace("\"", "\\\"").Replace("&", ",").Replace("{}", "null");
        }

        /// <summary>
        /// Each field is written as "&amp;Name=" followed by its value and "&amp;", or by
        /// "_isNull=true" with no trailing ampersand when it is null or empty. TransactionDate,
        /// IsDeleted and SysRowVersion are always written, and dates and decimals use the current
        /// culture's default text form. With withParents true, reading a parent property can run a
        /// database query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The string always ends with the "&_=" marker, which ToStringUrl strips.
            return ""
            + "&EntryID=" + (EntryID < 1 ? "" : EntryID + "&")
            + (WsJalraviaAccountStmtFK < 1 ? "" : withParents ? "&WsJalraviaAccountStmtFK={\"WsJalraviaAccountStmtFK\":" + WsJalraviaAccountStmtWsJalraviaAccountStmtFK.ToStringUrlParameters(withParents) + "}&" : "&WsJalraviaAccountStmtFK=" + WsJalraviaAccountStmtFK + "&") 
            + "&RefNumber=" + (string.IsNullOrEmpty(RefNumber) ? "_isNull=true" : RefNumber + "&")
            + "&TransactionDate=" + TransactionDate + "&"
            + "&ValueDate=" + (!ValueDate.HasValue ? "_isNull=true" : ValueDate + "&")
            + "&DrAmount=" + (!DrAmount.HasValue ? "_isNull=true" : DrAmount + "&")
            + "&CrAmount=" + (!CrAmount.HasValue ? "_isNull=true" : CrAmount + "&")
            + "&Narration=" + (string.IsNullOrEmpty(Narration) ? "_isNull=true" : Narration + "&")
            + "&TransactionType=" + (string.IsNullOrEmpty(TransactionType) ? "_isNull=true" : TransactionType + "&")
            + "&DrBalanceAfterTransaction=" + (!DrBalanceAfterTransaction.HasValue ? "_isNull=true" : DrBalanceAfterTransaction + "&")
            + "&CrBalanceAfterTransaction=" + (!CrBalanceAfterTransaction.HasValue ? "_isNull=true" : CrBalanceAfterTransaction + "&")
            + "&TransPartyBankSortcode=" + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "_isNull=true" : TransPartyBankSortcode + "&")
            + "&TransPartyBankAccountNumber=" + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "_isNull=true" : TransPartyBankAccountNumber + "&")
            + "&TransPartyEmailCsv=" + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "_isNull=true" : TransPartyEmailCsv + "&")
            + "&TransPartyPhoneCsv=" + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "_isNull=true" : TransPartyPhoneCsv + "&")
            + "&BankUniqueID=" + (string.IsNullOrEmpty(BankUniqueID) ? "_isNull=true" : BankUniqueID + "&")
            + (!TransPartyBankAccountFK.HasValue ? "" : withParents ? "&TransPartyBankAccountFK={\"TransPartyBankAccountFK\":" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "}&" : "&TransPartyBankAccountFK=" + TransPartyBankAccountFK + "&") 
            + "&CreatedBy=" + (!CreatedBy.HasValue ? "_isNull=true" : CreatedBy + "&")
            + "&CreatedOn=" + (!CreatedOn.HasValue ? "_isNull=true" : CreatedOn + "&")
            + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "_isNull=true" : UpdatedBy + "&")
            + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "_isNull=true" : UpdatedOn + "&")
            + "&IsDeleted=" + IsDeleted + "&"
            + "&SysRowVersion=" + SysRowVersion + "&"
            + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "_isNull=true" : SysRef + "&")
            + "&_=";
        }

        /// <summary>
        /// Removing "&amp;EntryID=" leaves an id's digits at the very front. For example, EntryID 7
        /// and RefNumber "R1" start as "&amp;EntryID=7&amp;&amp;RefNumber=R1&amp;" and become
        /// "7RefNumber=R1"; an unset EntryID leaves nothing there.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
            .Replace("&EntryID=", "")
            .Replace("&_=", "")
            .Replace("&", "");
        }

        // ---- Parents -----

        [InverseProperty("WsJalraviaAccountStmtTransWsJalraviaAccountStmtFKs")]
        [ForeignKey("WsJalraviaAccountStmtFK")]
        public virtual WsJalraviaAccountStmt WsJalraviaAccountStmtWsJalraviaAccountStmtFK
        {
            get
            {
                // The query runs only for a key of 1 or more. The first row found is kept in the
                // backing field and returned on later reads without querying again. If no row
                // exists, FirstOrDefault yields null and the next read queries again.
                if (WsJalraviaAccountStmtFK >= 1)
                {
                    if (_WsJalraviaAccountStmtWsJalraviaAccountStmtFK == null)
                        _WsJalraviaAccountStmtWsJalraviaAccountStmtFK = DTO.WsJalraviaAccountStmt_X("SELECT * FROM tbWsJalraviaAccountStmt WHERE EntryID = " + WsJalraviaAccountStmtFK).FirstOrDefault();
                    return _WsJalraviaAccountStmtWsJalraviaAccountStmtFK;
                }
                return null;
            }
        }
        /// <summary>
        /// Cache for the parent statement; it starts null and is filled only by the getter.
        /// </summary>
        private WsJalraviaAccountStmt _WsJalraviaAccountStmtWsJalraviaAccountStmtFK;

        [InverseProperty("WsJalraviaAccountStmtTransTransPartyBankAccountFKs")]
        [ForeignKey("TransPartyBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                // This checks only for null, not for a value of 1 or more, so a key of 0 still
                // runs the lookup.
                if (TransPartyBankAccountFK != null)
                {
                    if (_CustomerBankAccountTransPartyBankAccountFK == null)
                        _CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + TransPartyBankAccountFK).FirstOrDefault();
                    return _CustomerBankAccountTransPartyBankAccountFK;
                }
                return null;
            }
        }
        /// <summary>
        /// Cache for the counterparty bank account; it is filled only by the getter.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;

        //---- Search Methods -------

        public static string SysDataSP { private get; set; } = "zs_WsJalraviaAccountStmtTrans";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec dbo." + SysDataSP + " "
                + " @UserID ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ", @SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + ", @WhereSql1 =" + MyCode.Utils.valNull(search) + " "
                + ", @PageNo ='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                + ", @PageSize ='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowFirst(int id, string search = "")
        {
            return " exec dbo." + SysDataSP + " "
                + " @UserID ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ", @SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + ", @WhereSql1 =" + MyCode.Utils.valNull(search) + " "
                + ", @RowIndex_DirectionNextPrev_1 ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// The command text is identical to RowFirst's for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " exec dbo." + SysDataSP + " "
                + " @UserID ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ", @SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + ", @WhereSql1 =" + MyCode.Utils.valNull(search) + " "
                + ", @RowIndex_DirectionNextPrev_1 ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// The command text is identical to RowFirst's for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return " exec dbo." + SysDataSP + " "
                + " @UserID ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ", @SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + ", @WhereSql1 =" + MyCode.Utils.valNull(search) + " "
                + ", @RowIndex_DirectionNextPrev_1 ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// The command text is identical to RowFirst's for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " exec dbo." + SysDataSP + " "
                + " @UserID ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ", @SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + ", @WhereSql1 =" + MyCode.Utils.valNull(search) + " "
                + ", @RowIndex_DirectionNextPrev_1 ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    }
}
