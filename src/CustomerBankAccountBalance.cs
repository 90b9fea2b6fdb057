/*
 * Maps one row of dbo.tbCustomerBankAccountBalance, which holds an opening and a closing balance
 * for one customer bank account in a given pYear and pMonth. Text helpers turn the row into
 * parameter strings, and a navigation getter loads the parent account once and caches it. Static
 * builders write EXEC statements against a stored procedure name held in one shared static field,
 * and they read the user ID and session ID from the session, falling back to "-1".
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerBankAccountBalance", Schema = "dbo")]
    public partial class CustomerBankAccountBalance
    {

        public int EntryID { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public int pYear { get; set; }
        public int pMonth { get; set; }
        public decimal OpeningBalance { get; set; }
        public decimal ClosingBalance { get; set; }
        public DateTime? LastIceDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Filled on the first read of CustomerBankAccountCustomerBankAccountFK and never reset, so
        /// changing CustomerBankAccountFK afterwards still returns the account cached before.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        /// <summary>
        /// Static, so it is shared by every instance, and assigning SysDataSP changes the procedure
        /// used by all later ALL and Row calls.
        /// </summary>
        private static string _SysDataSP = "spCustomerBankAccountBalance_UI";


        public string _ModelName
        {
            get
            {
                return "CustomerBankAccountBalance";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCustomerBankAccountBalance";
            }
        }

        /// <summary>
        /// Puts the model name at the front as a SQL comment and leaves out soft-deleted rows with
        /// IsDeleted = 0.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"/*" + _ModelName + @"*/ 
SELECT	m.[EntryID]
		, m.[CustomerBankAccountFK]
		, m.[pYear]
		, m.[pMonth]
		, m.[OpeningBalance]
		, m.[ClosingBalance]
		, m.[LastIceDate]
		, m.[CreatedBy]
		, m.[CreatedOn]
		, m.[UpdatedBy]
		, m.[UpdatedOn]
		, m.[IsDeleted]
		, m.[SysRowVersion]
		, m.[SysRef]
FROM	" + _TableName + @" m
WHERE	m.IsDeleted = 0
";
            }
        }

        /// <summary>
        /// Turns "?" into "&amp;" and then removes every "&amp;", so with EntryID 5 and pYear 2024
        /// the output runs on as "EntryID=5CustomerBankAccountFK=...pYear=2024...".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?", "&").Replace("/0", "/").Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so the FK slot holds the parent's own parameter
        /// string, and "=" becomes ":".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "&").Replace("/0", "/").Replace("=", ":").Replace("'']", "]").Replace("''", "[]");
        }
        /// <summary>
        /// Every key is always written, with an empty value when an int is below 1, a decimal is
        /// zero, a nullable has no value or SysRef is null or empty. IsDeleted and SysRowVersion
        /// are always written. When withParents is true, reading the parent may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
            "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString("")) +
            "&CustomerBankAccountFK=" + (CustomerBankAccountFK < 1 ? "" : withParents ? CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) : CustomerBankAccountFK.ToString("")) +
            "&pYear=" + (pYear < 1 ? "" : pYear.ToString("")) +
            "&pMonth=" + (pMonth < 1 ? "" : pMonth.ToString("")) +
            "&OpeningBalance=" + (OpeningBalance == 0 ? "" : OpeningBalance.ToString("")) +
            "&ClosingBalance=" + (ClosingBalance == 0 ? "" : ClosingBalance.ToString("")) +
            "&LastIceDate=" + (!LastIceDate.HasValue ? "" : LastIceDate.ToString()) +
            "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) +
            "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) +
            "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) +
            "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) +
            "&IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion +
            "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef) +
            "";
        }
        /// <summary>
        /// Removes both "?" and "&amp;" but keeps "/0", so the pairs run together with no
        /// separator.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Returns null without a query when the key is below 1; otherwise it selects by EntryID
        /// and takes the first row or null.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("CustomerBankAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (CustomerBankAccountFK >= 1)
                {
                    if (_CustomerBankAccountCustomerBankAccountFK == null)
                    {
                        _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK).FirstOrDefault();
                    }
                    return _CustomerBankAccountCustomerBankAccountFK;
                }
                else
                    return null;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", @pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", @pON=1, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", @pON=2, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads and writes the shared static _SysDataSP.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
