using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Policy;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region Authentication
        #region PostingAuthorisation
        /// <summary>
        /// Each async method in this class has the same two steps: await the result for the query,
        /// then hand it to a same-named overload that builds the list. A new record type should
        /// copy this shape.
        /// </summary>
        public static async Task<List<PostingAuthorisation>> PostingAuthorisation(string qry)
        {
            // The query text is passed on unchanged. Nothing here checks it for null or empty, and
            // any exception surfaces through the returned Task.
            var dr = await Utils.V(qry);

            // This call cannot bind back to the async method. That method returns a Task, which
            // does not convert to the List returned here, so the call must resolve to an overload
            // taking the type of dr. Renaming or removing that overload breaks this method.
            return PostingAuthorisation(dr);
        }
        #endregion

        #region BankTransactionBeneficiaries
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(string qry)
        {
            var dr = await Utils.V(qry);

            return BankTransactionBeneficiaries(dr);
        }
        #endif
        #endregion

        #region ObjectsMenu
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<ObjectsMenu>> ObjectsMenu(string qry)
        {
            var dr = await Utils.V(qry);

            return ObjectsMenu(dr);
        }
        #endif
        #endregion
        #region ObjectsMenuRole
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<ObjectsMenuRole>> ObjectsMenuRole(string qry)
        {
            var dr = await Utils.V(qry);

            return ObjectsMenuRole(dr);
        }
        #endif
        #endregion

        #region XSysCategoryMenu
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<XSysCategoryMenu>> XSysCategoryMenu(string qry)
        {
            var dr = await Utils.V(qry);

            return XSysCategoryMenu(dr);
        }
        #endif
        #endregion

        #endregion
        #region Bulk-Meternity-Application
        #region BilledMeter
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<BilledMeter>> BilledMeter(string qry)
        {
            var dr = await Utils.V(qry);

            return BilledMeter(dr);
        }
        #endif
        #endregion


        #region BilledMeterCustomer
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<BilledMeterCustomer>> BilledMeterCustomer(string qry)
        {
            var dr = await Utils.V(qry);

            return BilledMeterCustomer(dr);
        }
        #endif
        #endregion
        #endregion

        #region VehicleMotorCycle-Registration
        #region VehicleRegistration
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<VehicleRegistration>> VehicleRegistration(string qry)
        {
            var dr = await Utils.V(qry);

            return VehicleRegistration(dr);
        }
        #endif
        #endregion


        #region VehicleRegistrationRate
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<VehicleRegistrationRate>> VehicleRegistrationRate(string qry)
        {
            var dr = await Utils.V(qry);

            return VehicleRegistrationRate(dr);
        }
        #endif
        #endregion
        #endregion

        #region CaseParty
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<CaseParty>> CaseParty(string qry)
        {
            var dr = await Utils.V(qry);

            return CaseParty(dr);
        }
        #endif
        #endregion


        #region GuestRating
        #if REPEAT // built in DTO.PostingAuthorisation-GuestRating.cs
        public static async Task<List<GuestRating>> GuestRating(string qry)
        {
            var dr = await Utils.V(qry);

            return GuestRating(dr);
        }
        #endif
        #endregion


        #region GuestRatingItem
        public static async Task<List<GuestRatingItem>> GuestRatingItem(string qry)
        {
            var dr = await Utils.V(qry);

            return GuestRatingItem(dr);
        }
        #endregion

        #region MedicalHospitalFee
        public static async Task<List<MedicalHospitalFee>> MedicalHospitalFee(string qry)
        {
            var dr = await Utils.V(qry);

            return MedicalHospitalFee(dr);
        }
        #endregion



        #region ApplicantCounselLegalFees
        public static async Task<List<ApplicantCounselLegalFees>> ApplicantCounselLegalFees(string qry)
        {
            var dr = await Utils.V(qry);

            return ApplicantCounselLegalFees(dr);
        }
        #endregion

        #region JudicialCaseFollower
        public static async Task<List<JudicialCaseFollower>> JudicialCaseFollower(string qry)
        {
            var dr = await Utils.V(qry);

            return JudicialCaseFollower(dr);
        }
        #endregion

        #region StaffLoanRequestGuarantor
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(string qry)
        {
            var dr = await Utils.V(qry);

            return StaffLoanRequestGuarantor(dr);
        }
        #endregion
    }

}
