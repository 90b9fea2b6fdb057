/*
 * Async wrappers that each await Utils.V with their single string argument and hand the awaited
 * result to the synchronous DTO method of the same name, whose list they return. The wrappers hold
 * no state and do not depend on each other, so they can be called in any order. The synchronous
 * conversion runs only after the awaited call has finished.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
//ErpWeb.Services.Models.DTO
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region MEGA HIERARCHY BASE
        /// <summary>
        /// The argument goes to Utils.V exactly as given, with no check or trimming here, so null
        /// or empty strings reach it unchanged.
        /// </summary>
        public static async Task<List<WhtCollection>> WhtCollectionAsync(string DocDate)
        {
            var reader = await Utils.V(DocDate);
            // If the awaited call faults, the exception comes out of the await above and
            // WhtCollection(reader) is never called.
            return WhtCollection(reader);
        }
        public static async Task<List<WhtRemittance>> WhtRemittanceAsync(string DocDate)
        {
            var reader = await Utils.V(DocDate);
            return WhtRemittance(reader);
        }
        /// <summary>
        /// Like its neighbours, this returns the synchronous method's list as it is, with no
        /// filtering, sorting or copying in this wrapper.
        /// </summary>
        public static async Task<List<DuplicatedCorporate>> DuplicatedCorporateAsync(string AccountNumber)
        {
            var reader = await Utils.V(AccountNumber);
            return DuplicatedCorporate(reader);
        }
        public static async Task<List<DuplicatedNoncorporate>> DuplicatedNoncorporateAsync(string AccountNumber)
        {
            var reader = await Utils.V(AccountNumber);
            return DuplicatedNoncorporate(reader);
        }
        public static async Task<List<CsvBankCustomer>> CsvBankCustomerAsync(string SchemeCode)
        {
            var reader = await Utils.V(SchemeCode);
            return CsvBankCustomer(reader);
        }
        public static async Task<List<CsvBankTrans>> CsvBankTransAsync(string Suffix)
        {
            var reader = await Utils.V(Suffix);
            return CsvBankTrans(reader);
        }
        public static async Task<List<TaxCodePayee>> TaxCodePayeeAsync(string TaxStatus)
        {
            var reader = await Utils.V(TaxStatus);
            return TaxCodePayee(reader);
        }
        public static async Task<List<TaxCodePayer>> TaxCodePayerAsync(string Status)
        {
            var reader = await Utils.V(Status);
            return TaxCodePayer(reader);
        }
        public static async Task<List<TaxTransType>> TaxTransTypeAsync(string Status)
        {
            var reader = await Utils.V(Status);
            return TaxTransType(reader);
        }
        public static async Task<List<NewsMenu>> NewsMenuAsync(string id)
        {
            var reader = await Utils.V(id);
            return NewsMenu(reader);
        }
        /// <summary>
        /// pUrl is passed on like the other string arguments, with no URL handling in this method.
        /// </summary>
        public static async Task<List<PaymentLogging>> PaymentLoggingAsync(string pUrl)
        {
            var reader = await Utils.V(pUrl);
            return PaymentLogging(reader);
        }
        public static async Task<List<TaxTransCode>> TaxTransCodeAsync(string Status)
        {
            var reader = await Utils.V(Status);
            return TaxTransCode(reader);
        }
        public static async Task<List<TaxTransDetails>> TaxTransDetailsAsync(string TransRefNumber)
        {
            var reader = await Utils.V(TransRefNumber);
            return TaxTransDetails(reader);
        }
        public static async Task<List<TaxTransPayee>> TaxTransPayeeAsync(string TransRefNumber)
        {
            var reader = await Utils.V(TransRefNumber);
            return TaxTransPayee(reader);
        }
        public static async Task<List<TaxTransPayeeNuban>> TaxTransPayeeNubanAsync(string TaxTransNo)
        {
            var reader = await Utils.V(TaxTransNo);
            return TaxTransPayeeNuban(reader);
        }
        /// <summary>
        /// Follows the same two steps as every wrapper in the region: await Utils.V on the
        /// argument, then pass that result to the same-named synchronous method.
        /// </summary>
        public static async Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrlAsync(string SchemeCode)
        {
            var reader = await Utils.V(SchemeCode);
            return TaxTransPayeeUrl(reader);
        }
        #endregion
    }
}
