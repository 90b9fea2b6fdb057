/*
 * Maps one row of tbWhtOnRentRemittance and builds text from it for queries, URLs and JSON-like
 * output. The scalar properties hold the row's columns. Four navigation getters load the parent
 * rows on demand through DTO queries keyed by the foreign-key values, and cache them in private
 * fields. ToStringUrlParameters is the single serializer, and ToString, ToStringJson and
 * ToStringUrl only post-process its output with string replacements. The static builders share
 * SysDataSP and the current session's user and session IDs to produce EXEC text for paging and row
 * navigation.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    ///<summary>Remittance for any earned Wht amounts arising from rent payments made by various landlords for the units they are renting
    ///</summary>
    [Table(name: "tbWhtOnRentRemittance", Schema = "dbo")]
    public class WhtOnRentRemittance
    {
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as unset and writes "EntryID=&amp;" with an
        /// empty value instead of omitting the key.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 drops the key from the URL string altogether, and the
        /// WhtOnRentWhtOnRentFK getter returns null without querying.
        /// </summary>
        public int WhtOnRentFK { get; set; }
        /// <summary>
        /// A zero amount is written with an empty value, so 0 and "not entered" serialize the same
        /// way.
        /// </summary>
        public decimal AmountPaid { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public DateTime? ValueDate { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public string PaymentRef { get; set; }
        public string ReceiptRef { get; set; }
        public int? PaidBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "WhtOnRentRemittance"; } }
        public string _TableName { get { return "tbWhtOnRentRemittance"; } }
        /// <summary>
        /// The column list follows the property order. The text ends with a space, so a clause
        /// appended directly stays separated from the table name.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT tbWhtOnRentRemittance.EntryID,tbWhtOnRentRemittance.WhtOnRentFK,tbWhtOnRentRemittance.AmountPaid,tbWhtOnRentRemittance.CurrencyFK,tbWhtOnRentRemittance.TransDate,tbWhtOnRentRemittance.ValueDate,tbWhtOnRentRemittance.CustomerBankAccountFK,tbWhtOnRentRemittance.PaymentRef,tbWhtOnRentRemittance.ReceiptRef,tbWhtOnRentRemittance.PaidBy,tbWhtOnRentRemittance.CreatedBy,tbWhtOnRentRemittance.CreatedOn,tbWhtOnRentRemittance.UpdatedBy,tbWhtOnRentRemittance.UpdatedOn,tbWhtOnRentRemittance.IsDeleted,tbWhtOnRentRemittance.SysRowVersion,tbWhtOnRentRemittance.SysRef FROM tbWhtOnRentRemittance "; } }

        public override string ToString()
        {
            // Removing every "&" runs the pairs together, for example "?EntryID=5&AmountPaid=&"
            // becomes "?EntryID=5AmountPaid=", so the result is for display rather than parsing.
            return ToStringUrlParameters(withParents: false).Replace("\"", "'").Replace("{", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so set foreign keys nest the parent's own
            // parameter string and trigger its lazy load. Every "null" substring is replaced,
            // including any inside reference text. C# writes booleans as "True"/"False", which are
            // lowercased here.
            return ToStringUrlParameters(withParents)
            .Replace("\"", "'")
            .Replace("{", "?")
            .Replace("null", "\"\"")
            .Replace("False", "false")
            .Replace("True", "true");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Foreign keys are omitted when unset, while other nullable columns keep the key with
            // an empty value. Dates and the decimal are concatenated, so they use the current
            // culture's format. With withParents true, each set foreign key calls its navigation
            // getter and then ToStringUrlParameters on the result, so the parent row must exist.
            return
            ""
            + "?"
            + (this.EntryID < 1 ? "EntryID=&" : ("EntryID=" + this.EntryID + "&"))
            + (this.WhtOnRentFK < 1 ? "" : withParents ? "WhtOnRentFK=" + WhtOnRentWhtOnRentFK.ToStringUrlParameters(withParents) + "&" : "WhtOnRentFK=" + this.WhtOnRentFK + "&")
            + (this.AmountPaid == 0 ? "AmountPaid=&" : ("AmountPaid=" + this.AmountPaid + "&"))
            + (this.CurrencyFK == null ? "" : withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK + "&")
            + "TransDate=" + this.TransDate + "&"
            + (this.ValueDate == null ? "ValueDate=&" : ("ValueDate=" + this.ValueDate + "&"))
            + (this.CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + this.CustomerBankAccountFK + "&")
            + (string.IsNullOrEmpty(this.PaymentRef) ? "PaymentRef=&" : ("PaymentRef=" + this.PaymentRef + "&"))
            + (string.IsNullOrEmpty(this.ReceiptRef) ? "ReceiptRef=&" : ("ReceiptRef=" + this.ReceiptRef + "&"))
            + (this.PaidBy == null ? "" : withParents ? "PaidBy=" + CustomerPaidBy.ToStringUrlParameters(withParents) + "&" : "PaidBy=" + this.PaidBy + "&")
            + (this.CreatedBy == null ? "CreatedBy=&" : ("CreatedBy=" + this.CreatedBy + "&"))
            + (this.CreatedOn == null ? "CreatedOn=&" : ("CreatedOn=" + this.CreatedOn + "&"))
            + (this.UpdatedBy == null ? "UpdatedBy=&" : ("UpdatedBy=" + this.UpdatedBy + "&"))
            + (this.UpdatedOn == null ? "UpdatedOn=&" : ("UpdatedOn=" + this.UpdatedOn + "&"))
            + "IsDeleted=" + this.IsDeleted + "&"
            + "SysRowVersion=" + this.SysRowVersion + "&"
            + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : ("SysRef=" + this.SysRef + "&"))
            + ""
            ;
        }

        public string ToStringUrl()
        {
            // Stripping every "?" and "&" also removes those characters from values such as
            // PaymentRef.
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "");
        }

        private ErpWeb.Services.Models.WhtOnRent _whtOnRent;
        [ForeignKey(name: "WhtOnRentFK")]
        [InverseProperty("WhtOnRentRemittanceWhtOnRentFKs")]
        public virtual ErpWeb.Services.Models.WhtOnRent WhtOnRentWhtOnRentFK
        {
            get
            {
                // The first successful lookup is cached in _whtOnRent and reused even if
                // WhtOnRentFK is changed later. If the query finds no row, FirstOrDefault yields
                // null, nothing is cached, and the next access queries again.
                return this.WhtOnRentFK >= 1 ? (this._whtOnRent ?? (this._whtOnRent = DTO.WhtOnRent_X("SELECT * FROM tbWhtOnRent WHERE tbWhtOnRent.EntryID=" + this.WhtOnRentFK).FirstOrDefault())) : null;
            }
        }

        private ErpWeb.Services.Models.Currency _currency;
        [ForeignKey(name: "CurrencyFK")]
        [InverseProperty("WhtOnRentRemittanceCurrencyFKs")]
        public virtual ErpWeb.Services.Models.Currency CurrencyCurrencyFK
        {
            get
            {
                // The only test is for null, so a CurrencyFK of 0 still runs a query, unlike the
                // int keys, which need at least 1.
                return this.CurrencyFK != null ? (this._currency ?? (this._currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID=" + this.CurrencyFK).FirstOrDefault())) : null;
            }
        }

        private ErpWeb.Services.Models.CustomerBankAccount _customerBankAccount;
        [ForeignKey(name: "CustomerBankAccountFK")]
        [InverseProperty("WhtOnRentRemittanceCustomerBankAccountFKs")]
        public virtual ErpWeb.Services.Models.CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // The same rule as WhtOnRentFK applies: only keys of 1 or more are looked up, and
                // a found row is cached in _customerBankAccount.
                return this.CustomerBankAccountFK >= 1 ? (this._customerBankAccount ?? (this._customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryID=" + this.CustomerBankAccountFK).FirstOrDefault())) : null;
            }
        }

        private ErpWeb.Services.Models.Customer _customer;
        [ForeignKey(name: "PaidBy")]
        [InverseProperty("WhtOnRentRemittancePaidBys")]
        public virtual ErpWeb.Services.Models.Customer CustomerPaidBy
        {
            get
            {
                // PaidBy resolves to a Customer row, cached in _customer.
                return this.PaidBy != null ? (this._customer ?? (this._customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID=" + this.PaidBy).FirstOrDefault())) : null;
            }
        }



        /// <summary>
        /// Shared by every static builder below, so changing it redirects all of their EXEC text.
        /// </summary>
        private static string SysDataSP = "sp01_Data_JSON";
        ///<summary>All
        /// </summary>
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // The first arguments are always the session user ID and session ID, each read with
            // "1" as the second argument to GetSessionValue. The search text is placed inside a
            // dbo.fn_XReplace call in the SQL. Page number and size use the invariant culture so
            // their digits are never localized.
            return "EXEC " + SysDataSP + " '', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +"', '+ dbo.fn_XReplace("+ErpWeb.Services.MyCode.Utils.valNull(search)+") +' , '"+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +"', '"+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }





        ///<summary>RowFirst
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // The prefix matches ALL, but a direction keyword and the anchor id replace the paging
            // values. Here ' first ' asks for the first row, with id formatted in the invariant
            // culture.
            return "EXEC " + SysDataSP + " '', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +"', '+ dbo.fn_XReplace("+ErpWeb.Services.MyCode.Utils.valNull(search)+") +', ' first ', '"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        ///<summary>RowLast
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except for the ' last ' keyword.
            return "EXEC " + SysDataSP + " '', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +"', '+ dbo.fn_XReplace("+ErpWeb.Services.MyCode.Utils.valNull(search)+") +', ' last ', '"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        ///<summary>RowPrevious
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except for the ' previous ' keyword, so id is the row being
            // moved back from.
            return "EXEC " + SysDataSP + " '', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +"', '+ dbo.fn_XReplace("+ErpWeb.Services.MyCode.Utils.valNull(search)+") +', ' previous ', '"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        ///<summary>RowNext
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except for the ' next ' keyword, so id is the row being moved
            // forward from.
            return "EXEC " + SysDataSP + " '', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +"', '+ dbo.fn_XReplace("+ErpWeb.Services.MyCode.Utils.valNull(search)+") +', ' next ', '"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }





        // Columns BusinessLogic.WhtOnDividendBeneficiaries-WhtOnRentRemittance.cs reads on WhtOnRentRemittance.
        public int BankAccountFK { get; set; }
        /// <summary>
        /// Neither this property nor BankAccountFK appears in _SelectSQL or in
        /// ToStringUrlParameters.
        /// </summary>
        public int TaxAuthorityFK { get; set; }
    }
}
