namespace ErpWeb.Services.Models

{


using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;


    public static partial class DTO
    {
        /// <summary>
        /// Every method in this class follows one pattern: await the reader that Utils.V returns
        /// for P, then hand it to the same-named overload that maps rows into records. The task
        /// completes only after that mapping has finished.
        /// </summary>
        public static async Task<List<TreatmentProgram>> TreatmentProgram(string P)
        {
            // The row mapping after this await is synchronous, so it runs on whichever thread
            // resumes the method.
            SqlDataReader dr = await Utils.V(P);
            // This binds to the overload taking a SqlDataReader because dr is declared as one;
            // passing P here instead would call this method again and recurse without end.
            return DTO.TreatmentProgram(dr);
        }
        #if REPEAT // built in DTO.PatientRegistration-InvoiceItemsWithNoBidding.cs
        public static async Task<List<TreatmentStopReason>> TreatmentStopReason(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.TreatmentStopReason(dr);
        }
        public static async Task<List<AccountChartBankAccount>> AccountChartBankAccount(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.AccountChartBankAccount(dr);
        }
        public static async Task<List<InvoiceBatch>> InvoiceBatch(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.InvoiceBatch(dr);
        }
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.InvoiceItemsWithNoBidding(dr);
        }
        #endif
        #if REPEAT // built in DTO.InvoiceItemsWithNoBidding-ParkingLocationAttachmentType.cs
        public static async Task<List<InvoicePayment>> InvoicePayment(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.InvoicePayment(dr);
        }
        #endif
        public static async Task<List<InvoiceTaxDeducted>> InvoiceTaxDeducted(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.InvoiceTaxDeducted(dr);
        }
        public static async Task<List<InvoiceTaxIncluded>> InvoiceTaxIncluded(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.InvoiceTaxIncluded(dr);
        }
        public static async Task<List<RevenueBankAccount>> RevenueBankAccount(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.RevenueBankAccount(dr);
        }
        public static async Task<List<TelecomMast>> TelecomMast(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.TelecomMast(dr);
        }
        public static async Task<List<TelecomMastAttachment>> TelecomMastAttachment(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.TelecomMastAttachment(dr);
        }
        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.TelecomMastAttachmentType(dr);
        }
        public static async Task<List<ParkingAttendant>> ParkingAttendant(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.ParkingAttendant(dr);
        }
        public static async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.ParkingLocationAttachment(dr);
        }
        public static async Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.ParkingLocationAttachmentType(dr);
        }
        #if REPEAT // built in DTO.ParkingLocationAttachmentType-DegreeAward.cs
        public static async Task<List<AcademicPeriod>> AcademicPeriod(string P)
        {
            SqlDataReader dr = await Utils.V(P);
            return DTO.AcademicPeriod(dr);
        }
        #endif
    }
}
