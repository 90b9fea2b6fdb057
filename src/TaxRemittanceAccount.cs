/*
 * Maps one row linking a tax type and a tax authority to a customer bank account, renders it as
 * text, and builds EXEC command strings for the procedure named by SysDataSP.
 * ToStringUrlParameters is the only serializer, and ToString, ToStringJson and ToStringUrl derive
 * from it by string replacement, so changing its keys or separators changes all three. The
 * navigation getters load each parent on first read and cache it in a private field. The static
 * methods only assemble command text from the session identity and their arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxRemittanceAccount", Schema = "dbo")]
    public partial class TaxRemittanceAccount
    {
        private static string strSQL = "";

        // Primary Key(PK)
        public int EntryID { get; set; }

        // Foreign keys(FKs)
        public int TaxTypeFK { get; set; }
        /// <summary>
        /// A value below 1 counts as unset: the matching navigation getter returns null without a
        /// query, and ToStringUrlParameters leaves the key out.
        /// </summary>
        public int TaxAuthorityFK { get; set; }
        public int CustomerBankAccountFK { get; set; }

        // Plain columns
        public bool IsPreferred { get; set; }
        public bool IsClosed { get; set; }

        // Audit columns
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        // System columns
        public string SysRef { get; set; }

        // Navigation properties
        private TaxType _TaxTypeTaxTypeFK;
        /// <summary>
        /// Once a parent is loaded it is returned on every later read, even if the foreign key
        /// changes, because nothing here clears these fields.
        /// </summary>
        private TaxAuthority _TaxAuthorityTaxAuthorityFK;
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        public string _ModelName
        {
            get { return "TaxRemittanceAccount"; }
        }

        public string _TableName
        {
            get { return "dbo.vTaxRemittanceAccount"; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        // Methods
        public override string ToString()
        {
            // Drops '&' with no separator, so 'EntryID=5&TaxTypeFK=2&' becomes 'EntryID:
            // 5TaxTypeFK: 2'. The trailing marker stays in the result.
            string sStr = "";
            sStr = ToStringUrlParameters(false);
            sStr = sStr.Replace("?", "").Replace("=", ": ").Replace("&", "");
            return sStr;
        }

        public string ToStringJson(bool withParents = true)
        {
            string sStr = "";
            sStr = ToStringUrlParameters(withParents);
            // With withParents true, which is the default, the embedded parent strings go through
            // the same replacements, so their pairs join the outer comma-separated list.
            sStr = sStr.Replace("?", "").Replace("=", ": ").Replace("&", ", ");
            // Replace matches substrings, so every 'EntryID' is lowered, including the ones from
            // parent strings.
            sStr = sStr.Replace("EntryID", "entryID").Replace("Hide_SelectSQLColName", "hide_SelectSQLColName");
            return sStr;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys always come out in the same fixed order. An unsaved row with EntryID 0 still
            // writes the key, as 'EntryID=&'.
            string sStr = "?";
            sStr += this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "EntryID=&";
            // With withParents, the parent's own string, including its leading '?', is embedded
            // after a dotted key. Reading the navigation property here may run a query. If no
            // parent row is found, the property is null and this call throws
            // NullReferenceException.
            sStr +=
                (this.TaxTypeFK < 1 ? "" :
                (withParents ? "TaxTypeFK.TaxTypeTaxTypeFK=" + this.TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" : "TaxTypeFK=" + this.TaxTypeFK.ToString() + "&"));
            sStr +=
                (this.TaxAuthorityFK < 1 ? "" :
                (withParents ? "TaxAuthorityFK.TaxAuthorityTaxAuthorityFK=" + this.TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "TaxAuthorityFK=" + this.TaxAuthorityFK.ToString() + "&"));
            sStr +=
                (this.CustomerBankAccountFK < 1 ? "" :
                (withParents ? "CustomerBankAccountFK.CustomerBankAccountCustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "&"));
            sStr += "IsPreferred=" + this.IsPreferred + "&";
            sStr += "IsClosed=" + this.IsClosed + "&";
            sStr += !this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&";
            // Nullable DateTime.ToString uses the current culture, so this text depends on the
            // server's culture settings, unlike the invariant numbers in the SQL builders.
            sStr += !this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&";
            sStr += !this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&";
            sStr += !this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&";
            sStr += "IsDeleted=" + this.IsDeleted + "&";
            sStr += "SysRowVersion=" + this.SysRowVersion.ToString() + "&";
            // SysRef is written as it is, so any '=' or '&' inside it is also rewritten by the
            // replacements in the other formatters.
            sStr += string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&";
            // The string always ends with this marker and no trailing '&'. ToStringJson renames
            // the marker and ToStringUrl removes it.
            sStr += "Hide_SelectSQLColName";
            return sStr;
        }

        public string ToStringUrl()
        {
            string sStr = ToStringUrlParameters(false);
            // Keeps '=' but removes every '&', so the pairs run together, for example
            // 'EntryID=5TaxTypeFK=2'.
            sStr = sStr.Replace("?", "").Replace("Hide_SelectSQLColName", "").Replace("&", "");
            return sStr;
        }

        // Navigation Properties
        [ForeignKey("TaxTypeFK")]
        [InverseProperty("TaxRemittanceAccountTaxTypeFKs")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            get
            {
                // A missing row returns null from FirstOrDefault and stores null in the cache
                // field, so the ?? lets the next read query again.
                return TaxTypeFK >= 1 ? (_TaxTypeTaxTypeFK ??
                    (_TaxTypeTaxTypeFK = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID=" + TaxTypeFK.ToString()).FirstOrDefault())) : null;
            }
        }

        [ForeignKey("TaxAuthorityFK")]
        [InverseProperty("TaxRemittanceAccountTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                // Uses the same load-once cache as TaxTypeTaxTypeFK, against tbTaxAuthority.
                return TaxAuthorityFK >= 1 ? (_TaxAuthorityTaxAuthorityFK ??
                    (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE EntryID=" + TaxAuthorityFK.ToString()).FirstOrDefault())) : null;
            }
        }

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("TaxRemittanceAccountCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Uses the same load-once cache, against tbCustomerBankAccount.
                return CustomerBankAccountFK >= 1 ? (_CustomerBankAccountCustomerBankAccountFK ??
                    (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault())) : null;
            }
        }

        // Data Access Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sSQL = "";
            // Numbers use the invariant culture, so pageNo 2 with pageSize 25 ends the string with
            // '@PageNo=2, @PageSize=25'. SysDataSP is concatenated as it is and must be set before
            // this call.
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
            "@SearchCriteria" + "=" + MyCode.Utils.valNull(search) + ", " +
            "@PageNo" + "=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
            "@PageSize" + "=" + pageSize.ToString(CultureInfo.InvariantCulture);

            return sSQL;
        }

        public static string RowFirst(int id, string search = "")
        {
            string sSQL = "";
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
            "@SearchCriteria" + "=" + MyCode.Utils.valNull(search) + ", " +
            "@RowFirst" + "=" + id.ToString(CultureInfo.InvariantCulture);

            return sSQL;
        }

        public static string RowLast(int id, string search = "")
        {
            string sSQL = "";
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
            "@SearchCriteria" + "=" + MyCode.Utils.valNull(search) + ", " +
            "@RowLast" + "=" + id.ToString(CultureInfo.InvariantCulture);

            return sSQL;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string sSQL = "";
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
            "@SearchCriteria" + "=" + MyCode.Utils.valNull(search) + ", " +
            "@RowPrevious" + "=" + id.ToString(CultureInfo.InvariantCulture);

            return sSQL;
        }

        public static string RowNext(int id, string search = "")
        {
            string sSQL = "";
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
            "@SearchCriteria" + "=" + MyCode.Utils.valNull(search) + ", " +
            "@RowNext" + "=" + id.ToString(CultureInfo.InvariantCulture);

            return sSQL;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
