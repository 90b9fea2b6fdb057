/*
 * Loads typed lists of records from a query string: each async method awaits Utils.V with Q to get
 * a SqlDataReader, then passes that reader to the DTO member named after the list's element type,
 * which builds the list. The methods share no state and each works on its own reader, so they can
 * be called in any order. They differ only in the element type, so adding a record type means
 * copying one method and changing its type and mapping call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Q goes to Utils.V unchanged and nothing here checks it or catches a failure, so any
        /// exception from V or from the mapping reaches the caller through the returned task.
        /// </summary>
        public static async Task<List<AffidavitType>> EIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return AffidavitType(R);
        }
        public static async Task<List<WsTsaRcNotifications>> FIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return WsTsaRcNotifications(R);
        }
        public static async Task<List<WsTsaRcRequest>> GIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return WsTsaRcRequest(R);
        }

        public static async Task<List<WsTsaRcAPI>> HIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return WsTsaRcAPI(R);
        }
        public static async Task<List<ExpectedDeposit>> IIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return ExpectedDeposit(R);
        }
        public static async Task<List<ProcessingFeeBill>> JIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return ProcessingFeeBill(R);
        }

        /// <summary>
        /// The reader is awaited first, so ProcessingFeeBillingService runs only after Utils.V has
        /// completed.
        /// </summary>
        public static async Task<List<ProcessingFeeBillingService>> KIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return ProcessingFeeBillingService(R);
        }

        public static async Task<List<ProcessingFeeInvoice>> LIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return ProcessingFeeInvoice(R);
        }

        public static async Task<List<ProcessingFeePayroll>> MIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return ProcessingFeePayroll(R);
        }

        public static async Task<List<ProcessingFeePayrollService>> NIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return ProcessingFeePayrollService(R);
        }
        public static async Task<List<PlotBuilding>> OIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return PlotBuilding(R);
        }

        public static async Task<List<PlotBuildingFinancing>> PIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return PlotBuildingFinancing(R);
        }

        public static async Task<List<PlotOwnershipByRelatives>> QIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return PlotOwnershipByRelatives(R);
        }

        public static async Task<List<RentalRate>> RIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return RentalRate(R);
        }


        public static async Task<List<BuildingType>> SIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return BuildingType(R);
        }
        /// <summary>
        /// Like the rest, TIIB returns exactly the list that DataPlan builds from the reader, with
        /// no filtering or copying here.
        /// </summary>
        public static async Task<List<DataPlan>> TIIB(string Q)
        {
            SqlDataReader R = await Utils.V(Q);
            return DataPlan(R);
        }




    }
}
