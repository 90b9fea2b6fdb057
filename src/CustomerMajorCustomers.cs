/*
 * Maps one row of the major-customers table to an entity and renders it as text and as SQL. A
 * URL-style parameter string is built once, and the plain, JSON-like and URL forms are all made
 * from it by replacing characters. Three related-record properties query their row on first read
 * through the DTO helpers and keep it in a private field for later reads. When withParents is
 * true, the parameter string nests each related record's own string, which loads those records.
 * The static methods return SearchEngine batches for paging and first, last, previous and next
 * navigation, which the caller executes.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Rows are stored in dbo.tbCustomerMajorCustomers, while _SelectSQL reads them through the
    /// view vwCustomerMajorCustomers.
    /// </summary>
    [Table("tbCustomerMajorCustomers", Schema="dbo")]
    public class CustomerMajorCustomers
    {
        #region basic properties

        /// <summary>Primary Entity numeric identifier column</summary>
        public int EntryID { get; set; }

        /// <summary>Reference to: Customer</summary>
        public int CustomerFK { get; set; }

        /// <summary>Reference to: Customer</summary>
        public int MajorCustomerFK { get; set; }

        /// <summary>Reference to: FxAnnualTurnOver</summary>
        public short? pYear { get; set; }

        /// <summary>Anual Turn Over</summary>
        public decimal AnnualTurnOver { get; set; }

        /// <summary>Is Supplier</summary>
        public bool IsSupplier { get; set; }

        /// <summary>Reference to: LicensedActivityType</summary>
        public int? ActivityFK { get; set; }

        /// <summary>Notes</summary>
        public string Notes { get; set; }

        /// <summary>Created by</summary>
        public int? CreatedBy { get; set; }

        /// <summary>Created on</summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>Updated by</summary>
        public int? UpdatedBy { get; set; }

        /// <summary>Updated on</summary>
        public DateTime? UpdatedOn { get; set; }

        /// <summary>Is entry deleted</summary>
        public bool IsDeleted { get; set; }

        /// <summary>Row version (concurrency)</summary>
        public long SysRowVersion { get; set; }

        /// <summary>Entry system reference</summary>
        public string SysRef { get; set; }
        #endregion

        #region custom properties
        /// <summary>
        /// Static and shared by every SQL builder below; it supplies the schema part of the
        /// procedure name, giving spSYS_Data.SearchEngine.
        /// </summary>
        static string SysDataSP = "spSYS_Data";

        public string _ModelName => "CustomerMajorCustomers";
        public string _TableName => "tbCustomerMajorCustomers";
        /// <summary>
        /// The bracketed first item is read as one column name that contains a dot, followed by
        /// every column of the view.
        /// </summary>
        public string _SelectSQL => @"SELECT [CustomerMajorCustomers.EntryID], T.* FROM [dbo].[vwCustomerMajorCustomers] AS T";

        /// <summary>
        /// Builds the string without parents and swaps the separators. For example, EntryID 5,
        /// CustomerFK 3, MajorCustomerFK 0, IsSupplier false, IsDeleted false and SysRowVersion 7
        /// give "EntryID:5,CustomerFK:3,IsSupplier:False,IsDeleted:False,SysRowVersion:7".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false)
                .Replace("&", ",")
                .Replace("=", ":")
                .Replace("?", "");
        }
        /// <summary>
        /// Defaults to including parents, so nested records appear as their own strings, each still
        /// starting with its "?". After the separators are swapped, underscores, hyphens and dots
        /// are percent-encoded, so a value of 12.5 is written as 12%2E5.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents)
                .Replace("&", ",")
                .Replace("=", ":")
                .Replace("_", "%5F")
                .Replace("-", "%2D")
                .Replace(".", "%2E");
        }
        /// <summary>
        /// EntryID and the two customer keys are left out below 1, nullable values when null,
        /// AnnualTurnOver when zero, and strings when null or empty. IsSupplier, IsDeleted and
        /// SysRowVersion are always written. Only the EntryID part carries "?", so with no EntryID
        /// the string starts with "&amp;". Values are written as they are, with current-culture
        /// formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                 ""
                 + (EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString() + "")
                 + (CustomerFK < 1 ? "" : 
                   (withParents ? "&CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : "&CustomerFK=" + CustomerFK.ToString() + ""))
                 + (MajorCustomerFK < 1 ? "" : 
                   (withParents ? "&CustomerMajorCustomerFK=" + CustomerMajorCustomerFK.ToStringUrlParameters(withParents) + "" : "&MajorCustomerFK=" + MajorCustomerFK.ToString() + ""))
                 + (pYear == null ? "" : "&pYear=" + pYear.ToString() + "")
                 + (AnnualTurnOver == 0 ? "" : "&AnnualTurnOver=" + AnnualTurnOver.ToString() + "")
                 + "&IsSupplier=" + IsSupplier.ToString() + ""
                 + (ActivityFK == null ? "" : 
                   (withParents ? "&LicensedActivityTypeActivityFK=" + LicensedActivityTypeActivityFK.ToStringUrlParameters(withParents) + "" : "&ActivityFK=" + ActivityFK.ToString() + ""))
                 + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                 + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                 + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                 + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                 + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                 + "&IsDeleted=" + IsDeleted.ToString() + ""
                 + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                 + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                 + "";
        }
        /// <summary>
        /// Removes only the "?", so the result keeps its "&amp;" and "=" separators, for example
        /// "EntryID=5&amp;CustomerFK=3&amp;...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false)
                .Replace("?", "");
        }

        /// <summary>
        /// Returns null without querying when CustomerFK is below 1. Otherwise the first read runs
        /// the query and stores the first row. If no row matches, the field stays null, so every
        /// later read queries again.
        /// </summary>
        [InverseProperty("CustomerMajorCustomersCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : 
            _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault());

        /// <summary>
        /// Never cleared, so after a first read that returned a row, changing CustomerFK still
        /// returns the customer loaded before.
        /// </summary>
        Customer _CustomerCustomerFK;

        /// <summary>
        /// Reads the same tbCustomer table as CustomerCustomerFK but keeps its own cache. Equal
        /// keys therefore load the same row twice, as separate objects.
        /// </summary>
        [InverseProperty("CustomerMajorCustomersMajorCustomerFKs")]
        [ForeignKey("MajorCustomerFK")]
        public virtual Customer CustomerMajorCustomerFK => MajorCustomerFK < 1 ? null : 
            _CustomerMajorCustomerFK ?? (_CustomerMajorCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + MajorCustomerFK.ToString()).FirstOrDefault());

        Customer _CustomerMajorCustomerFK;

        /// <summary>
        /// Unlike the two customer references, this only checks for null, so an ActivityFK of 0
        /// still runs the query.
        /// </summary>
        [InverseProperty("CustomerMajorCustomersActivityFKs")]
        [ForeignKey("ActivityFK")]
        public virtual LicensedActivityType LicensedActivityTypeActivityFK => ActivityFK == null ? null : 
            _LicensedActivityTypeActivityFK ?? (_LicensedActivityTypeActivityFK = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID = " + ActivityFK.ToString()).FirstOrDefault());

        LicensedActivityType _LicensedActivityTypeActivityFK;
        #endregion
        /// <summary>
        /// Returns Data Model (Table)
        /// </summary> 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Only builds the batch text. The session user id is inserted as it is, the session id
            // goes through SingleQuotesExceptNull and search goes through valNull. Page numbers
            // use the invariant culture, and the defaults request page 1 of 25 rows.
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, 
                    @search = {ErpWeb.Services.MyCode.Utils.valNull(search)},
                    @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, 
                    @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Returns First row in Data Model (Table)
        /// </summary> 
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prelude as ALL but sends @FirstEntryID instead of paging values. The
            // id is appended after the interpolated part by plain concatenation.
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, 
                    @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, 
                    @FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Returns Last row in Data Model (Table)
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except that the id is passed as @LastEntryID.
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, 
                    @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, 
                    @LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Returns Previous row in Data Model (Table)
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except that the id is passed as @PreviousEntryID.
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, 
                    @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, 
                    @PreviousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Returns Next row in Data Model (Table)
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except that the id is passed as @NextEntryID.
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, 
                    @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, 
                    @NextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    } // (End of class)
}
