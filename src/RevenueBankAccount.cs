/*
 * Describes one row of dbo.tbRevenueBankAccount, which links a revenue to a bank and a customer
 * bank account over a date range and also holds audit and soft-delete columns. Entity Framework
 * attributes map the columns and keys, and data-annotation attributes drive MVC display and
 * validation. On first read, each of the three parent properties loads its row through a DTO query
 * and caches it in this instance. ToStringUrlParameters builds one key=value string wrapped in
 * markers, and ToString, ToStringUrl and ToStringJson reshape that string by replacement. Static
 * builders return relative json_sql URLs that carry the shared stored procedure name in SysDataSP,
 * session values, and either paging or row-navigation arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

// Table: RevenueBankAccount

namespace ErpWeb.Services.Models
{
    [Table("tbRevenueBankAccount", Schema = "dbo")]
    public class RevenueBankAccount
    {
        public RevenueBankAccount()
        {
        }

        #region Attributes
        /// <summary>
        /// This is a store-generated identity key. A value below 1 is written as an empty value in
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// This ForeignKey attribute names the navigation property, and the one on RevenueRevenueFK
        /// names this column, so both ends state the same link. A value of 0 or less counts as no
        /// parent in the getter below and in ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Revenue")]
        [ForeignKey("RevenueRevenueFK")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int RevenueFK { get; set; }

        [Display(Name = "Bank")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankFK { get; set; }

        [Display(Name = "Customer Bank Account")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerBankAccountFK { get; set; }

        [Display(Name = "Date Started")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required()]
        public DateTime DateStarted { get; set; }

        /// <summary>
        /// The property is nullable, so ToStringUrlParameters writes an empty value for it when it
        /// is unset.
        /// </summary>
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders the value as a hidden field in the edit form, so it comes back with
        /// the posted data.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// This is the last key in ToStringUrlParameters, so it gets its "&amp;" only when it is
        /// non-empty.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [InverseProperty("RevenueBankAccountRevenueFKs")]
        [ForeignKey("RevenueFK")]
        public virtual Revenue RevenueRevenueFK
        {
            // When RevenueFK is below 1 the getter returns null and runs no query. Otherwise the
            // first read runs the query through DTO.Revenue_X and stores the first row, or null if
            // none is found, in _RevenueRevenueFK. A stored row is returned on later reads even if
            // RevenueFK changes afterwards, while a null result is queried again on the next read
            // because ?? only skips non-null values. For example, RevenueFK 7 sends "SELECT * FROM
            // tbRevenue WHERE EntryID = 7".
            get => this.RevenueFK < 1 ? null : _RevenueRevenueFK ?? (_RevenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + RevenueFK.ToString()).FirstOrDefault());
        }
        private Revenue _RevenueRevenueFK;

        [InverseProperty("RevenueBankAccountBankFKs")]
        [ForeignKey("BankFK")]
        public virtual Bank BankBankFK
        {
            // This uses the same lazy, per-instance caching as RevenueRevenueFK, keyed on BankFK
            // and cached in _BankBankFK.
            get => this.BankFK < 1 ? null : _BankBankFK ?? (_BankBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + BankFK.ToString()).FirstOrDefault());
        }
        private Bank _BankBankFK;

        [InverseProperty("RevenueBankAccountCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // This uses the same lazy caching, keyed on CustomerBankAccountFK and cached in
            // _CustomerBankAccountCustomerBankAccountFK.
            get => this.CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        #endregion Attributes

        #region Additional

        public string _ModelName => "RevenueBankAccount";
        public string _TableName => "RevenueBankAccount";
        /// <summary>
        /// The query lists every mapped column in property order from the table aliased as
        /// RevenueBankAccount. WITH(NOLOCK) makes SQL Server read without taking shared locks, so
        /// it can return rows that other transactions have not yet committed.
        /// </summary>
        public string _SelectSQL => "        SELECT RevenueBankAccount.EntryID, RevenueBankAccount.RevenueFK, RevenueBankAccount.BankFK, RevenueBankAccount.CustomerBankAccountFK, RevenueBankAccount.DateStarted, RevenueBankAccount.DateStopped, RevenueBankAccount.CreatedBy, RevenueBankAccount.CreatedOn, RevenueBankAccount.UpdatedBy, RevenueBankAccount.UpdatedOn, RevenueBankAccount.IsDeleted, RevenueBankAccount.SysRowVersion, RevenueBankAccount.SysRef FROM dbo.tbRevenueBankAccount RevenueBankAccount WITH(NOLOCK) ";

        public override string ToString()
        {
            // Both markers and every "&" are removed with nothing put in their place, so the pairs
            // run together. With EntryID 5 and RevenueFK 3, the result is
            // "EntryID=5RevenueFK=3DateStarted=...". Parents are not expanded because withParents
            // defaults to false.
            return ToStringUrlParameters()
                    .Replace("RevenueBankAccount?", "")
                    .Replace("RevenueBankAccount/details?", "")
                    .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Here withParents defaults to true, so parents appear as nested "{...}" blocks. Each
            // "&" becomes a comma and each "=" becomes `":"`, so "EntryID=5&RevenueFK=3&" turns
            // into `EntryID":"5,RevenueFK":"3,`. No leading quote or outer braces are added here.
            return ToStringUrlParameters(withParents)
                    .Replace("RevenueBankAccount?", "")
                    .Replace("RevenueBankAccount/details?", "")
                    .Replace("RevenueBankAccountController/details?", "")
                    .Replace("&", ",")
                    .Replace("=", @""":""");
        }

        /// <summary>
        /// Builds "RevenueBankAccount?key=value&amp;...RevenueBankAccount/details?". ToString,
        /// ToStringJson and ToStringUrl rely on these exact markers and on "&amp;" as the
        /// separator. A key with no value still gets its "&amp;" (all but SysRef, the last), so it
        /// stays apart from the next key. With EntryID 5, RevenueFK 3 and withParents false, the string begins
        /// "RevenueBankAccount?EntryID=5&amp;RevenueFK=3&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, each parent's own ToStringUrlParameters is called with
            // true, so the output nests through the parent models. DateTime values are formatted
            // with the current culture's ToString.
            return
                "RevenueBankAccount?" +
                "EntryID=" + (this.EntryID < 1 ? "" : EntryID.ToString()) + "&" +
                (this.RevenueFK < 1 ? "" : withParents ? "RevenueRevenueFK={" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "}&" : "RevenueFK=" + RevenueFK.ToString() + "&") +
                (this.BankFK < 1 ? "" : withParents ? "BankBankFK={" + BankBankFK.ToStringUrlParameters(withParents) + "}&" : "BankFK=" + BankFK.ToString() + "&") +
                (this.CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK={" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "}&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&") +
                "DateStarted=" + (this.DateStarted) + "&" +
                "DateStopped=" + (!this.DateStopped.HasValue ? "" : DateStopped.ToString()) + "&" +
                "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + (this.IsDeleted) + "&" +
                "SysRowVersion=" + (this.SysRowVersion) + "&" +
                "SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : SysRef + "&") +
                "RevenueBankAccount/details?";
        }

        public string ToStringUrl()
        {
            // The result matches ToString, with markers and every "&" removed and parents not
            // expanded.
            return ToStringUrlParameters().Replace("RevenueBankAccount?", "").Replace("RevenueBankAccount/details?", "").Replace("&", "");
        }

        /// <summary>
        /// The property is static, so one value is shared by every instance and every URL builder
        /// below. Its getter is private, so other code can assign the procedure name but cannot
        /// read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sqlTbRevenueBankAccount_Master";

        /// <summary>
        /// The method builds a relative URL and runs nothing. The search text passes through
        /// Utils.valNull and then Uri.EscapeDataString, so spaces or "&amp;" in it cannot split the
        /// query string. The defaults end the URL with "&amp;pageNo=1&amp;pageSize=25", written
        /// with the invariant culture.
        /// </summary>
        public static string ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {
            return "RevenueBankAccount/json_sql?storedProcedure=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This uses the same base URL as ALL, but passes id as RowFirst instead of paging
        /// arguments. RowLast, RowPrevious and RowNext differ only in that parameter name.
        /// </summary>
        public static string RowFirst(Int32 id, String search = "")
        {
            return "RevenueBankAccount/json_sql?storedProcedure=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes id under RowLast, formatted with the invariant culture.
        /// </summary>
        public static string RowLast(Int32 id, String search = "")
        {
            return "RevenueBankAccount/json_sql?storedProcedure=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes id under RowPrevious, formatted with the invariant culture.
        /// </summary>
        public static string RowPrevious(Int32 id, String search = "")
        {
            return "RevenueBankAccount/json_sql?storedProcedure=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes id under RowNext, formatted with the invariant culture.
        /// </summary>
        public static string RowNext(Int32 id, String search = "")
        {
            return "RevenueBankAccount/json_sql?storedProcedure=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion Additional
    }
}
