using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Salutation
        #if REPEAT // built in DTO.TelephoneExpenses-TransTypeDebit.cs as DTO.Title(string): the salutation is the Title entity; no Salutation type stands
        /// <summary>
        /// Every loader in this file follows the same two steps. It awaits a reader from
        /// DynamicALModel for the given dal, then passes that reader to the DTO overload of the
        /// same name that takes a SqlDataReader and returns the list. Keep new loaders in this
        /// shape so their rows are mapped the same way.
        /// </summary>
        public static async Task<List<Salutation>> Salutation(string dal)
        {
            // dal is passed through unchanged, and nothing here checks it for null or empty. Any
            // handling of such values comes from DynamicALModel.
            SqlDataReader r = await MyCode.Utils.V(dal);
            // This binds to the SqlDataReader overload only because r is typed as SqlDataReader.
            // If the argument became a string, the call would resolve to this method again and
            // recurse without end. Keep the declared reader type when editing any of these calls.
            return DTO.Salutation(r);
        }
        #endif
        #endregion Salutation
        #region "Role"
        /// <summary>
        /// The region is named Role, but the list element type and the overload are ACLRole.
        /// Callers use the method name, not the region label.
        /// </summary>
        public static async Task<List<ACLRole>> ACLRole(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.ACLRole(r);
        }
        #endregion "Role"

        #region AddressCountry
        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public static async Task<List<AddressCountry>> AddressCountry(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AddressCountry(r);
        }
        #endif
        #endregion AddressCountry

        #region AddressBuilding
        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public static async Task<List<AddressBuilding>> AddressBuilding(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AddressBuilding(r);
        }
        #endif
        #endregion AddressBuilding

        #region AddressBookEmployee
        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public static async Task<List<AddressBookEmployee>> AddressBookEmployee(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AddressBookEmployee(r);
        }
        #endif
        #endregion AddressBookEmployee

        #region AddressBookCustomer
        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public static async Task<List<AddressBookCustomer>> AddressBookCustomer(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AddressBookCustomer(r);
        }
        #endif
        #endregion AddressBookCustomer
        #region AddressBookUser
        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public static async Task<List<AddressBookUser>> AddressBookUser(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AddressBookUser(r);
        }
        #endif
        #endregion AddressBookUser
        #region AccountName
        public static async Task<List<AccountName>> AccountName(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AccountName(r);
        }
        #endregion AccountName
        #region AccountTax
        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public static async Task<List<AccountTax>> AccountTax(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.AccountTax(r);
        }
        #endif
        #endregion AccountTax

        #region WeddingRegistrationPayment
        public static async Task<List<WeddingRegistrationPayment>> WeddingRegistrationPayment(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.WeddingRegistrationPayment(r);
        }
        #endregion WeddingRegistrationPayment
        #region WeddingRegistrationFee
        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.WeddingRegistrationFee(r);
        }
        #endregion WeddingRegistrationFee

        #region ProbateApplicationFee
        #if REPEAT // built in DTO.DivorceRegistrationPayment-AccountName.cs
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.ProbateApplicationFee(r);
        }
        #endif
        #endregion ProbateApplicationFee
        #region ProbateRegistrationPayment
        public static async Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.ProbateRegistrationPayment(r);
        }
        #endregion ProbateRegistrationPayment
        #region ProbateBeneficiary
        public static async Task<List<ProbateBeneficiary>> ProbateBeneficiary(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.ProbateBeneficiary(r);
        }
        #endregion ProbateBeneficiary

        #region "Registration Type"
        public static async Task<List<RegistrationType>> RegistrationType(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.RegistrationType(r);
        }
        #endregion "Registration Type"

        #region RegistryFees
        public static async Task<List<RegistryFees>> RegistryFees(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.RegistryFees(r);
        }
        #endregion RegistryFees

        #region "PropertyValuationCode"
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(string dal)
        {
            SqlDataReader r = await MyCode.Utils.V(dal);
            return DTO.PropertyValuationCode(r);
        }
        #endregion "PropertyValuationCode"
    }
}
