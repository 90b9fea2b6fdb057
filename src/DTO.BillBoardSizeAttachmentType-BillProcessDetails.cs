/*
 * Gives each bill-related record type an asynchronous entry point that takes a query string. Each
 * method awaits Utils.V with that string, then passes the resulting SqlDataReader to the overload
 * of the same name that takes a reader, and that overload builds the list. Nothing is caught, so a
 * failure in the query or in the mapping surfaces through the returned task. The methods share no
 * state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.ModelBinding;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
   public static partial class DTO
    {


        public static async Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType(string where)
        {

            // This method adds nothing to where and checks nothing in it, so the caller supplies
            // the whole text that reaches Utils.V.
            SqlDataReader rd = await Utils.V(where);
            // The call binds to the SqlDataReader overload, not back to this method, because rd is
            // typed as SqlDataReader. Passing where here would call this method again without end.
            return BillBoardSizeAttachmentType(rd);
        }

        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillBoardSizeAttachment(rd);
        }

        public static async Task<List<BillComplaintType>> BillComplaintType(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillComplaintType(rd);
        }
        
        public static async Task<List<BillComplaints>> BillComplaints(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillComplaints(rd);
        }

        public static async Task<List<BillComplaintNotes>> BillComplaintNotes(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillComplaintNotes(rd);
        }

        public static async Task<List<BillDelivery>> BillDelivery(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillDelivery(rd);
        }

        public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillDeliveryAttachmentType(rd);
        }

        public static async Task<List<BillDeliveryAttachment>> BillDeliveryAttachment(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillDeliveryAttachment(rd);
        }
        /// <summary>
        /// Same two steps as the methods above: the awaited reader goes straight to the reader
        /// overload, and nothing in between inspects or changes it.
        /// </summary>
        public static async Task<List<BillDetails>> BillDetails(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillDetails(rd);
        }
        public static async Task<List<BillGroup>> BillGroup(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillGroup(rd);
        }

        public static async Task<List<BillHeader>> BillHeader(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillHeader(rd);
        }

        public static async Task<List<BillItem>> BillItem(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillItem(rd);
        }

        public static async Task<List<BillMeter>> BillMeter(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillMeter(rd);
        }

        public static async Task<List<BillMeterReadings>> BillMeterReadings(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillMeterReadings(rd);
        }


        public static async Task<List<BillProcess>> BillProcess(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            return BillProcess(rd);
        }

        public static async Task<List<BillProcessDetails>> BillProcessDetails(string where)
        {

            SqlDataReader rd = await Utils.V(where);
            // The task completes only after the reader overload returns, so the caller receives
            // the finished list or the exception thrown while mapping.
            return BillProcessDetails(rd);
        }
    }
}
