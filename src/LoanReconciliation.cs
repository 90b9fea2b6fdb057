/*
 * Maps rows of dbo.tbLoanReconciliation, loads the four parent rows it references on demand, and
 * builds delimited text and EXEC strings for sp_LoanReconciliation. The first read of each parent
 * property runs a one-row SELECT through the matching DTO helper, and the result is cached in a
 * private field. ToStringUrlParameters either prints a foreign key as a number or, with
 * withParents, embeds the parent's own parameter string, which triggers those lookups. The static
 * builders follow the same pattern as the other models: session user and session ID first, then
 * either search and paging or a row id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbLoanReconciliation", Schema = "dbo")]
    public class LoanReconciliation
    {
        public int EntryID { get; set; }
        // Read by BusinessLogic.PlotOwnershipChangeTo-PlotOwnerShipChangeProcessingException.cs; not columns of this table
        public Nullable<int> PlotOwnershipChangeFK { get; set; }
        public Nullable<decimal> AmountPaid { get; set; }
        public Nullable<decimal> LoanIncome { get; set; }
        public Nullable<int> LoanDays { get; set; }
        public Nullable<int> CustomerFK { get; set; }
        public Nullable<int> IceCheckFK { get; set; }
        public Nullable<int> IcePaymentFK { get; set; }
        /// <summary>
        /// Not nullable, and ToStringUrlParameters treats any value below 1 as unset, so an amount
        /// of 0.50 is written as "Amount!null".
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Not nullable; a value below 1 means there is no parent bank account, both when
        /// serialising and in the lookup property.
        /// </summary>
        public int CustomerBankAccountFK { get; set; }
        public Nullable<int> ObjectsFK { get; set; }
        public Nullable<int> Eid { get; set; }
        public string ClientName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        /// <summary>
        /// Written last, just before the closing quote, and as "null" when empty.
        /// </summary>
        public string SysRef { get; set; }
        public string _ModelName { get { return "loan-reconciliation"; } }
        public string _TableName { get { return "tbLoanReconciliation"; } }
        public string _SelectSQL { get { return "EXEC sp_LoanReconciliation @Param, @ControllerValues"; } }

        public override string ToString()
        {
            var param = ToStringUrlParameters();
            var ret = param.Replace("&EntryID", "?EntryID")
                .Replace("&", ",");
            return ret;
        }
        /// <summary>
        /// withParents defaults to true here, so this call loads every referenced parent from the
        /// database. The replacements run over the whole combined text, so the "&amp;" markers
        /// inside embedded parent strings are also turned into ",".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            var param = ToStringUrlParameters(withParents);
            var ret = param.Replace("&EntryID", "?EntryID")
                .Replace("&", ",")
                .Replace("!!", "!'!")
                .Replace(",,", ",*,").Replace("|", "'");
            return ret;
        }
        /// <summary>
        /// Scalar columns always appear, as "null" when unset, but the four foreign keys are left
        /// out entirely when unset. With withParents false, a set key prints its number, for
        /// example "&amp;IceCheckFK!9". With withParents true, it prints "&amp;IceCheckIceCheckFK!"
        /// followed by the loaded parent's parameter string and a quote. That branch calls
        /// ToStringUrlParameters on the loaded parent, so each set key must match an existing row.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (this.EntryID < 1 ? "&EntryID!null" : "&EntryID!" + this.EntryID.ToString() + "")
                + (this.IceCheckFK == null ? "" : withParents ? "&IceCheckIceCheckFK!" + this.IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "'" : "&IceCheckFK!" + this.IceCheckFK.ToString() + "")
                + (this.IcePaymentFK == null ? "" : withParents ? "&IcePaymentIcePaymentFK!" + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "'" : "&IcePaymentFK!" + this.IcePaymentFK.ToString() + "")
                + (this.Amount < 1 ? "&Amount!null" : "&Amount!" + this.Amount.ToString() + "")
                + (this.CustomerBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountCustomerBankAccountFK!" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "'" : "&CustomerBankAccountFK!" + this.CustomerBankAccountFK.ToString() + "")
                + (this.ObjectsFK == null ? "" : withParents ? "&ObjectsObjectsFK!" + this.ObjectsObjectsFK.ToStringUrlParameters(withParents) + "'" : "&ObjectsFK!" + this.ObjectsFK.ToString() + "")
                + (this.Eid == null ? "&Eid!null" : "&Eid!" + this.Eid.ToString() + "")
                + (string.IsNullOrEmpty(this.ClientName) ? "&ClientName!null" : "&ClientName!" + this.ClientName + "")
                + (this.CreatedBy == null ? "&CreatedBy!null" : "&CreatedBy!" + this.CreatedBy.ToString() + "")
                + (this.CreatedOn == null ? "&CreatedOn!null" : "&CreatedOn!" + this.CreatedOn.ToString() + "")
                + (this.UpdatedBy == null ? "&UpdatedBy!null" : "&UpdatedBy!" + this.UpdatedBy.ToString() + "")
                + (this.UpdatedOn == null ? "&UpdatedOn!null" : "&UpdatedOn!" + this.UpdatedOn.ToString() + "")
                + "&IsDeleted!"
                + this.IsDeleted.ToString()
                + "&SysRowVersion!"
                + this.SysRowVersion.ToString()
                + "&SysRef!"
                + (string.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef + "")
                + "'";
        }
        /// <summary>
        /// Passes withParents as false, so no parent rows are queried, then drops every "&amp;" and
        /// "'".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("'", "");
        }
        
        /// <summary>
        /// Fetch DTO.IceCheck reference if it exists 
        /// </summary>
        [ForeignKey("IceCheckFK")]
        [InverseProperty("LoanReconciliationIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            // A null key returns null without a query. Otherwise the first read runs the SELECT
            // with the key as a bare number and caches FirstOrDefault. Once the parent is loaded,
            // it comes from the cache without IceCheckFK being checked again. When no row matches,
            // the cache stays null and every later read queries again.
            get
            {
                if (IceCheckFK == null) { return null; }
                return _IceCheckIceCheckFK ?? (_IceCheckIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE tbIceCheck.EntryID=" + this.IceCheckFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for IceCheckIceCheckFK; null means the parent has not been loaded yet or was not
        /// found.
        /// </summary>
        private IceCheck _IceCheckIceCheckFK;
        /// <summary>
        /// Fetch DTO.IcePayment reference if it exists 
        /// </summary>
        [ForeignKey("IcePaymentFK")]
        [InverseProperty("LoanReconciliationIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            // Same lazy load-and-cache pattern as IceCheckIceCheckFK, keyed on IcePaymentFK.
            get
            {
                if (IcePaymentFK == null) { return null; }
                return _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE tbIcePayment.EntryID=" + this.IcePaymentFK.ToString()).FirstOrDefault());
            }
        }
        private IcePayment _IcePaymentIcePaymentFK;
        /// <summary>
        /// Fetch DTO.CustomerBankAccount reference if it exists 
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("LoanReconciliationCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Because the key is a plain int, a value below 1, not null, marks the reference
                // as absent.
                if (CustomerBankAccountFK < 1) { return null; }
                return _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryID=" + this.CustomerBankAccountFK.ToString()).FirstOrDefault());
            }
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        /// <summary>
        /// Fetch DTO.Objects reference if it exists 
        /// </summary>
        [ForeignKey("ObjectsFK")]
        [InverseProperty("LoanReconciliationObjectsFKs")]
        public virtual Objects ObjectsObjectsFK
        {
            // Same lazy load-and-cache pattern, keyed on ObjectsFK.
            get
            {
                if (ObjectsFK == null) { return null; }
                return _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE tbObjects.EntryID=" + this.ObjectsFK.ToString()).FirstOrDefault());
            }
        }
        private Objects _ObjectsObjectsFK;
        /// <summary>
        /// Static and shared by all five builders below, so assigning it once redirects every one
        /// of them.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_LoanReconciliation";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"
                    EXEC " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_3 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_4 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_5 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
