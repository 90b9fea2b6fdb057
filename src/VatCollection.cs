/*
 * Maps one VAT collection record to the tbVatCollection table and renders it as text.
 * ToStringUrlParameters builds a JSON-like object string, and ToString, ToStringUrl and
 * ToStringJson all derive from it by stripping or spacing its punctuation. Five navigation
 * properties load the related customer, currency, expenditure source and VAT remittance rows
 * through DTO queries keyed on the matching foreign-key column, then keep them in private fields.
 * With withParents set, the string builder recurses into those loaded parents.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVatCollection", Schema = "dbo")]
    public partial class VatCollection
    {
        /// <summary>
        /// These back the navigation properties below. Each stays null until its property is read
        /// with a usable key. A lookup that finds no row leaves it null, so the query runs again on
        /// the next read.
        /// </summary>
        private Customer _customerCollectedBy;
        private Customer _customerCollectedFrom;
        private Currency _currencyCurrencyFK;
        private ExpenditureSource _expenditureSourceTransactionSourceFK;
        private VatRemittance _vatRemittanceVatRemittanceFK;

        /// <summary>
        /// Reads select from fx_VatCollection, not from the tbVatCollection table named in the
        /// attribute and in _TableName.
        /// </summary>
        public string _ModelName => "VatCollection";
        public string _TableName => "tbVatCollection";
        public string _SelectSQL => "SELECT * FROM fx_VatCollection";

        /// <summary>
        /// Uses the default withParents of false, so keys appear as plain ids. Removing braces and
        /// quotes turns {"EntryID":"5","CollectedBy":"3",...} into EntryID:5,CollectedBy:3,...
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        /// <summary>
        /// Defaults to withParents true, so each set foreign key is replaced by its loaded parent's
        /// own fields. It then adds a space after every colon and comma, including those inside
        /// values such as dates or Notes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"", "").Replace(":", ": ").Replace(",", ", ");
        }

        /// <summary>
        /// Fields before DateCollected carry a trailing comma and those after it a leading comma.
        /// This holds because DateCollected, IsDeleted and SysRowVersion are always written, so no
        /// stray comma appears. Other fields are skipped when zero, null, empty or, for int ids,
        /// below 1. Example with withParents false, EntryID 5, CollectedBy 3, CollectedFrom 0 and
        /// VatAmount 0: {"EntryID":"5","CollectedBy":"3","DateCollected":"...",...}, with no
        /// CollectedFrom or VatAmount entry.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{"
                    + (this.EntryID < 1 ? "" : "\"EntryID\":\"" + this.EntryID.ToString() + "\",") +
                    (this.CollectedBy < 1 ? "" : withParents ? "\"CustomerCollectedBy\":{" + this.CustomerCollectedBy.ToStringUrlParameters(withParents) + "}," : "\"CollectedBy\":\"" + this.CollectedBy.ToString() + "\",") +
                    (this.CollectedFrom < 1 ? "" : withParents ? "\"CustomerCollectedFrom\":{" + this.CustomerCollectedFrom.ToStringUrlParameters(withParents) + "}," : "\"CollectedFrom\":\"" + this.CollectedFrom.ToString() + "\",") +
                    "\"DateCollected\":\"" + this.DateCollected.ToString() + "\"" +
                    (!this.TransCount.HasValue ? "" : ",\"TransCount\":\"" + this.TransCount.ToString() + "\"") +
                    (!this.CurrencyFK.HasValue ? "" : withParents ? ",\"CurrencyCurrencyFK\":{" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}" : ",\"CurrencyFK\":\"" + this.CurrencyFK.ToString() + "\"") +
                    (this.VatAmount == 0 ? "" : ",\"VatAmount\":\"" + this.VatAmount.ToString() + "\"") +
                    (this.PrincipalAmount == 0 ? "" : ",\"PrincipalAmount\":\"" + this.PrincipalAmount.ToString() + "\"") +
                    (!this.TransactionAmount.HasValue ? "" : ",\"TransactionAmount\":\"" + this.TransactionAmount.ToString() + "\"") +
                    (this.TransactionSourceFK < 1 ? "" : withParents ? ",\"ExpenditureSourceTransactionSourceFK\":{" + this.ExpenditureSourceTransactionSourceFK.ToStringUrlParameters(withParents) + "}" : ",\"TransactionSourceFK\":\"" + this.TransactionSourceFK.ToString() + "\"") +
                    (!this.VatRemittanceFK.HasValue ? "" : withParents ? ",\"VatRemittanceVatRemittanceFK\":{" + this.VatRemittanceVatRemittanceFK.ToStringUrlParameters(withParents) + "}" : ",\"VatRemittanceFK\":\"" + this.VatRemittanceFK.ToString() + "\"") +
                    (string.IsNullOrEmpty(this.Notes) ? "" : ",\"Notes\":\"" + this.Notes + "\"") +
                    (!this.CreatedBy.HasValue ? "" : ",\"CreatedBy\":\"" + this.CreatedBy.ToString() + "\"") +
                    (!this.CreatedOn.HasValue ? "" : ",\"CreatedOn\":\"" + this.CreatedOn.ToString() + "\"") +
                    (!this.UpdatedBy.HasValue ? "" : ",\"UpdatedBy\":\"" + this.UpdatedBy.ToString() + "\"") +
                    (!this.UpdatedOn.HasValue ? "" : ",\"UpdatedOn\":\"" + this.UpdatedOn.ToString() + "\"") +
                    ",\"IsDeleted\":\"" + this.IsDeleted.ToString() + "\"" +
                    ",\"SysRowVersion\":\"" + this.SysRowVersion.ToString() + "\"" +
                    (string.IsNullOrEmpty(this.SysRef) ? "" : ",\"SysRef\":\"" + this.SysRef + "\"") +
                "}";
        }

        /// <summary>
        /// Gives the same output as ToString: the plain-id form with braces and quotes removed.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", ""); 
        }

        /// <summary>
        /// Returns null without querying when CollectedBy is below 1. Otherwise it loads the
        /// customer whose EntryID equals CollectedBy on first read and returns the cached object
        /// afterwards, even if CollectedBy changes later.
        /// </summary>
        [InverseProperty("VatCollectionCollectedBys")]
        [ForeignKey("CollectedBy")]
        public virtual Customer /* N:1 */ CustomerCollectedBy
        {
            get
            {
                return this.CollectedBy < 1 ? null :
                  (_customerCollectedBy == null) ? _customerCollectedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CollectedBy.ToString()).FirstOrDefault() : _customerCollectedBy;
            }
        }

        /// <summary>
        /// Uses the same lazy, cached lookup as CustomerCollectedBy, keyed on CollectedFrom and
        /// stored in _customerCollectedFrom.
        /// </summary>
        [InverseProperty("VatCollectionCollectedFroms")]
        [ForeignKey("CollectedFrom")]
        public virtual Customer /* N:1 */ CustomerCollectedFrom
        {
            get
            {
                return this.CollectedFrom < 1 ? null :
                  (_customerCollectedFrom == null) ? _customerCollectedFrom = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CollectedFrom.ToString()).FirstOrDefault() : _customerCollectedFrom;
            }
        }

        /// <summary>
        /// Keyed on the nullable CurrencyFK, so only a missing value skips the query. A key of 0 or
        /// below still issues the lookup, unlike the int keys, which test for below 1.
        /// </summary>
        [InverseProperty("VatCollectionCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency /* N:1 */ CurrencyCurrencyFK
        {
            get
            {
                return !this.CurrencyFK.HasValue ? null :
                  (_currencyCurrencyFK == null) ? _currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault() : _currencyCurrencyFK;
            }
        }

        /// <summary>
        /// Looks up tbExpenditureSource through TransactionSourceFK and skips the query when that
        /// key is below 1.
        /// </summary>
        [InverseProperty("VatCollectionTransactionSourceFKs")]
        [ForeignKey("TransactionSourceFK")]
        public virtual ExpenditureSource /* N:1 */ ExpenditureSourceTransactionSourceFK
        {
            get
            {
                return this.TransactionSourceFK < 1 ? null :
                  (_expenditureSourceTransactionSourceFK == null) ? _expenditureSourceTransactionSourceFK = DTO.ExpenditureSource_X("SELECT * FROM tbExpenditureSource WHERE EntryID = " + TransactionSourceFK.ToString()).FirstOrDefault() : _expenditureSourceTransactionSourceFK;
            }
        }

        /// <summary>
        /// Like CurrencyCurrencyFK, this treats only a null VatRemittanceFK as absent and caches
        /// the first remittance found.
        /// </summary>
        [InverseProperty("VatCollectionVatRemittanceFKs")]
        [ForeignKey("VatRemittanceFK")]
        public virtual VatRemittance /* N:1 */ VatRemittanceVatRemittanceFK
        {
            get
            {
                return !this.VatRemittanceFK.HasValue ? null :
                  (_vatRemittanceVatRemittanceFK == null) ? _vatRemittanceVatRemittanceFK = DTO.VatRemittance_X("SELECT * FROM tbVatRemittance WHERE EntryID = " + VatRemittanceFK.ToString()).FirstOrDefault() : _vatRemittanceVatRemittanceFK;
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CollectedBy { get; set; }
        public int CollectedFrom { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime DateCollected { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public decimal PrincipalAmount { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? TransCount { get; set; }
        public decimal? TransactionAmount { get; set; }
        public int TransactionSourceFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal VatAmount { get; set; }
        public int? VatRemittanceFK { get; set; }
        /// <summary>
        /// ToStringUrlParameters never writes the columns from here down, so they do not show in
        /// any of the string forms.
        /// </summary>
        public string AccountNumber { get; set; }
        public string BankName { get; set; }
        public int BankProfileEntryId { get; set; }
        public int CbnCode { get; set; }
        public decimal Income { get; set; }
        public DateTime ReportingDate { get; set; }
        public string TransactionMonth { get; set; }
        public decimal VatCollectedAmount { get; set; }
        public decimal VatRate { get; set; }
    }
}
