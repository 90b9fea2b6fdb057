/*
 * Fetches typed lists from a single string argument: every method awaits Utils.V with the caller's
 * sp and passes the result to a converter of the same partial class DTO, whose name matches the
 * list's element type. The converted list is returned as is. The methods share no state and need
 * no particular call order. Each one runs the same two steps, so callers choose a method only by
 * the element type they want back.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// sp goes through unchanged. Any exception from Utils.V or from the converter reaches the
        /// caller through the returned task.
        /// </summary>
        public static async Task<List<BankPaymentAuthorisation>> GetBankPaymentAuthorisation(string sp)
        {

            var dr = await Utils.V(sp);

            // Conversion runs synchronously on the awaited value. Nothing is filtered or cached
            // here, so each call triggers a fresh Utils.V call.
            return BankPaymentAuthorisation(dr);
        }

        public static async Task<List<BankPaymentBatch>> GetBankPaymentBatch(string sp)
        {

            var dr = await Utils.V(sp);

            return BankPaymentBatch(dr);
        }

        public static async Task<List<BankAccountCharges>> GetBankAccountCharges(string sp)
        {

            var dr = await Utils.V(sp);

            return BankAccountCharges(dr);
        }

        /// <summary>
        /// The method name says dashboard details, but the list comes from the DashboardProcedures
        /// converter and holds DashboardProcedures items.
        /// </summary>
        public static async Task<List<DashboardProcedures>> GetDashboardDetails(string sp)
        {
            var dr = await Utils.V(sp);

            return DashboardProcedures(dr);
        }

        /// <summary>
        /// The plural method name maps to the singular converter Teller.
        /// </summary>
        public static async Task<List<Teller>> GetTellers(string sp)
        {
            var dr = await Utils.V(sp);

            return Teller(dr);
        }

        public static async Task<List<TellerValidation>> GetTellerValidation(string sp)
        {
            var dr = await Utils.V(sp);

            return TellerValidation(dr);
        }


        public static async Task<List<FsCard>> GetFsCard(string sp)
        {
            var dr = await Utils.V(sp);

            return FsCard(dr);
        }
        public static async Task<List<FsOwner>> GetFsOwner(string sp)
        {
            var dr = await Utils.V(sp);

            return FsOwner(dr);
        }
        public static async Task<List<FsPos>> GetFsPos(string sp)
        {
            var dr = await Utils.V(sp);

            return FsPos(dr);
        }
        public static async Task<List<FsRefund>> GetFsRefund(string sp)
        {
            var dr = await Utils.V(sp);

            return FsRefund(dr);
        }
        public static async Task<List<FsTrans>> GetFsTrans(string sp)
        {
            var dr = await Utils.V(sp);

            return FsTrans(dr);
        }
        public static async Task<List<FsVehicle>> GetFsVehicle(string sp)
        {
            var dr = await Utils.V(sp);

            return FsVehicle(dr);
        }

        public static async Task<List<BankPaymentBeneficiaries>> GetBankPaymentBeneficiaries(string sp)
        {
            var dr = await Utils.V(sp);

            return BankPaymentBeneficiaries(dr);
        }

        public static async Task<List<FuelType>> GetFuelType(string sp)
        {
            var dr = await Utils.V(sp);

            return FuelType(dr);
        }

        public static async Task<List<Testimonial>> GetTestimonial(string sp)
        {
            var dr = await Utils.V(sp);

            return Testimonial(dr);
        }

        /// <summary>
        /// The method name mentions retail data, yet the result is built by the TopupGloChannel
        /// converter.
        /// </summary>
        public static async Task<List<TopupGloChannel>> GetTopupGloRetailData(string sp)
        {
            var dr = await Utils.V(sp);
            return TopupGloChannel(dr);
        }

    }
}
