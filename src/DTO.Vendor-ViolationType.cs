using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each async method here follows one pattern: it awaits Utils.V with the given string,
        /// then passes the result to a same-named overload that takes a SqlDataReader and returns
        /// the typed list.
        /// </summary>
        public static async Task<List<Vendor>> Vendor(string str)
        {
            // The explicit SqlDataReader type makes the next call bind to the reader overload. If
            // the argument were a string, the call would resolve to this method and recurse
            // without end.
            SqlDataReader reader;
            reader = await Utils.V(str);
            // The reader is neither closed nor disposed in this method, so whatever happens to it
            // afterwards is up to the overload it is handed to.
            return Vendor(reader);
        }
        /// <summary>
        /// The methods below repeat the Vendor pattern. Each must keep its local typed as
        /// SqlDataReader for the same overload reason.
        /// </summary>
        public static async Task<List<WasteBilling>> WasteBilling(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return WasteBilling(reader);
        }
        #if REPEAT // built in DTO.WasteBilling-WhtOnBankInterestRemittance.cs
        public static async Task<List<WasteBillingPayments>> WasteBillingPayments(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return WasteBillingPayments(reader);
        }
        #endif
        public static async Task<List<WasteBillingRate>> WasteBillingRate(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return WasteBillingRate(reader);
        }
        public static async Task<List<WasteCharge>> WasteCharge(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return WasteCharge(reader);
        }
        public static async Task<List<VendorCard>> VendorCard(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VendorCard(reader);
        }
        public static async Task<List<Visitor>> Visitor(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return Visitor(reader);
        }
        public static async Task<List<VisitorAttachment>> VisitorAttachment(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VisitorAttachment(reader);
        }
        public static async Task<List<VisitorAttachmentType>> VisitorAttachmentType(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VisitorAttachmentType(reader);
        }
        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VehicleParkingPayments(reader);
        }
        public static async Task<List<VehicleTag>> VehicleTag(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VehicleTag(reader);
        }
        public static async Task<List<VehicleType>> VehicleType(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VehicleType(reader);
        }
        public static async Task<List<VehiclesInvolved>> VehiclesInvolved(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VehiclesInvolved(reader);
        }
        public static async Task<List<VehiclesInvolvedAttachment>> VehiclesInvolvedAttachment(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VehiclesInvolvedAttachment(reader);
        }
        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return VehiclesInvolvedAttachmentType(reader);
        }
        public static async Task<List<ViolationType>> ViolationType(string str)
        {
            SqlDataReader reader;
            reader = await Utils.V(str);
            return ViolationType(reader);
        }
    }
}
