/*
 * Maps one row of dbo.tbBankTransApproval, which ties a bank transaction to a bank account
 * signatory and carries two OTP strings plus audit and row-version fields. ToStringUrlParameters
 * builds the ampersand-joined key=value text that ToString and ToStringUrl reshape, while
 * ToStringJson builds a parallel JSON view. When withParents is set, each positive foreign key is
 * replaced by the parent's own parameter string, which loads the parent through the lazily cached
 * navigation properties. The static methods build stored-procedure call text that carries the
 * current session's user and session IDs, plus paging or row-navigation arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    ///<summary>
    /// DbSet: tbBankTransApproval
    ///</summary>
    [Table("tbBankTransApproval", Schema = "dbo")]
    public class BankTransApproval
    {
        public int EntryID { get; set; }
        public int BankTransactionFK { get; set; }
        public int BankAccountSignatoryFK { get; set; }
        public string Otp { get; set; }
        public string OtpVerify { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        ///<summary>
        /// Model Name = BankTransApproval
        ///</summary>
        public string _ModelName
        {
            get
            {
                return "BankTransApproval";
            }
        }
        public override string ToString()
        {
            // Turns the parameter list into a colon/comma form, so
            // "&EntryID=5&BankTransactionFK=7" becomes ",EntryID:5,BankTransactionFK:7" with a
            // leading comma kept and quotes around strings dropped.
            return ToStringUrlParameters().Replace("&", ",").Replace("=", ":").Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each key of 1 or more is replaced by the
            // parent's parameter text, and the parent row is queried if not yet cached. The parent
            // row must exist, because the navigation property's result is dereferenced directly.
            // Keys below 1 stay as plain numbers.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                EntryID,
                BankTransactionFK = withParents && BankTransactionFK >= 1 ? (object)BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) : BankTransactionFK,
                BankAccountSignatoryFK = withParents && BankAccountSignatoryFK >= 1 ? (object)BankAccountSignatoryBankAccountSignatoryFK.ToStringUrlParameters(withParents) : BankAccountSignatoryFK,
                Otp,
                OtpVerify,
                CreatedBy,
                CreatedOn,
                UpdatedBy,
                UpdatedOn,
                IsDeleted,
                SysRowVersion,
                SysRef
            });
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // "&EntryID=" is always written, even with an empty value when EntryID is below 1.
            // IsDeleted and SysRowVersion always appear, and empty strings and null nullables are
            // left out. With withParents, the parent's whole "&"-joined text is inlined after the
            // prefixed key name.
            return "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "")
                + (BankTransactionFK < 1 ? "" : (withParents ? "&BankTransactionBankTransactionFK=" + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "" : "&BankTransactionFK=" + BankTransactionFK.ToString() + ""))
                + (BankAccountSignatoryFK < 1 ? "" : (withParents ? "&BankAccountSignatoryBankAccountSignatoryFK=" + BankAccountSignatoryBankAccountSignatoryFK.ToStringUrlParameters(withParents) + "" : "&BankAccountSignatoryFK=" + BankAccountSignatoryFK.ToString() + ""))
                + (string.IsNullOrEmpty(Otp) ? "" : "&Otp='" + Otp + "'")
                + (string.IsNullOrEmpty(OtpVerify) ? "" : "&OtpVerify='" + OtpVerify + "'")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef='" + SysRef + "'")
                + "";
        }
        public string ToStringUrl()
        {
            // Drops the "&EntryID=" prefix and every '#' and quote, so EntryID 5 with
            // BankTransactionFK 7 gives "5&BankTransactionFK=7&IsDeleted=False&SysRowVersion=0".
            return ToStringUrlParameters().Replace("&EntryID=", "").Replace("#", "").Replace("'", "");
        }
        ///<summary>
        /// Relation: fk_Txns_BankTransApproval_x_BankingDetails
        ///</summary>
        [InverseProperty("BankTransApprovalBankTransactionFKs")]
        [ForeignKey("BankTransactionFK")]
        public virtual BankTransaction BankTransactionBankTransactionFK
        {
            get
            {
                // A key below 1 means there is no parent, so no query is run.
                if (BankTransactionFK < 1)
                    return null;
                // The first access queries by EntryID and caches the first row. If no row is
                // found, null is not cached, so the next access queries again.
                return m_BankTransactionBankTransactionFK ?? (m_BankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK.ToString()).FirstOrDefault());
            }
        }
        BankTransaction m_BankTransactionBankTransactionFK;

        ///<summary>
        /// Relation: fk_BankTransApproval_x_BankAccountSignatory_SignedBy
        ///</summary>
        [InverseProperty("BankTransApprovalBankAccountSignatoryFKs")]
        [ForeignKey("BankAccountSignatoryFK")]
        public virtual BankAccountSignatory BankAccountSignatoryBankAccountSignatoryFK
        {
            get
            {
                // Same rule as the transaction parent: keys below 1 return null without a query.
                if (BankAccountSignatoryFK < 1)
                    return null;
                // Loaded once and cached in m_BankAccountSignatoryBankAccountSignatoryFK on the
                // first successful lookup.
                return m_BankAccountSignatoryBankAccountSignatoryFK ?? (m_BankAccountSignatoryBankAccountSignatoryFK = DTO.BankAccountSignatory_X("SELECT * FROM tbBankAccountSignatory WHERE EntryID = " + BankAccountSignatoryFK.ToString()).FirstOrDefault());
            }
        }
        BankAccountSignatory m_BankAccountSignatoryBankAccountSignatoryFK;

        /// <summary>
        /// Static and shared by ALL and the four Row methods, so changing it changes every call
        /// string they build.
        /// </summary>
        public static string SysDataSP = "SELECT * from BankTransApproval_V ";
        public string _TableName
        {
            get
            {
                return "tbBankTransApproval";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * from tbBankTransApproval ";
            }
        }
        ///<summary>
        /// sysSP
        ///</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page number and size are formatted with the invariant culture, so pageNo 2 and
            // pageSize 25 give ", @PageNo = 2, @PageSize = 25". The search text goes through
            // valNull before it is appended.
            return "[dbo].[" + SysDataSP + "] @UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] @UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search)
                + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] @UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search)
                + ", @LastRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] @UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search)
                + ", @PreviousRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] @UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search)
                + ", @NextRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
}
