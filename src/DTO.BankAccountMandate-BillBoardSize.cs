using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each loader below awaits a reader from Utils.V for the given process name, then maps it
        /// with the same-named overload that takes a SqlDataReader. The inner call picks that
        /// overload by its argument type, so it does not call back into the string version.
        /// </summary>
        public static async Task<List<BankAccountMandate>> BankAccountMandate(string processName)
        {
            // processName is passed on exactly as given, with no check here for null or empty.
            SqlDataReader reader = await Utils.V(processName);
            // Nothing here closes or disposes the reader, so that is left to the overload that
            // receives it. The mapping runs synchronously after the await, so renaming this
            // overload or changing its parameter type breaks every loader built this way.
            return BankAccountMandate(reader);
        }

        public static async Task<List<BankAccountMandateClass>> BankAccountMandateClass(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankAccountMandateClass(reader);
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatory(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankAccountSignatory(reader);
        }

        public static async Task<List<BankDeposit>> BankDeposit(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankDeposit(reader);
        }

        public static async Task<List<BankName>> BankName(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankName(reader);
        }

        public static async Task<List<BankPayment>> BankPayment(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankPayment(reader);
        }

        public static async Task<List<BankTransApproval>> BankTransApproval(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankTransApproval(reader);
        }

        public static async Task<List<BankTransaction>> BankTransaction(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BankTransaction(reader);
        }

        public static async Task<List<BenefitInKind>> BenefitInKind(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BenefitInKind(reader);
        }

        public static async Task<List<BenefitType>> BenefitType(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BenefitType(reader);
        }

        public static async Task<List<BillBoardBooking>> BillBoardBooking(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BillBoardBooking(reader);
        }

        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachment(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BillBoardBookingAttachment(reader);
        }

        public static async Task<List<BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BillBoardBookingAttachmentType(reader);
        }

        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BillBoardBookingPayment(reader);
        }

        #if REPEAT // built in DTO.BillBoardRate-BillDetails.cs
        public static async Task<List<BillBoardRate>> BillBoardRate(string processName)
        {
            SqlDataReader reader = await Utils.V(processName);
            return BillBoardRate(reader);
        }
        #endif

        #if REPEAT // built in DTO.BillBoardRate-BillDetails.cs
        public static async Task<List<BillBoardSize>> BillBoardSize(string processName   )
        {
            SqlDataReader reader = await Utils.V(processName);
            return BillBoardSize(reader);
        }
        #endif

    }
}
