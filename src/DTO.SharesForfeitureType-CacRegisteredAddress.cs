/*
 * Gives each record type in the partial DTO class an async entry point that takes a query string
 * and awaits Utils.V with it unchanged. The awaited value goes straight to the same-class method
 * named after the record type, and that method's list is returned. Every method here has this
 * two-step shape and keeps no state, so the methods can be called in any order. Nothing is checked
 * or caught: strSQL reaches Utils.V as given, and any exception from either step comes out through
 * the returned task.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
       
        /// <summary>
        /// Callers get SharesForfeitureType results through this name, ShareForfetureTypeAsync, as
        /// it is spelled here.
        /// </summary>
        public static async Task<List<SharesForfeitureType>> ShareForfetureTypeAsync(string strSQL)
        {
            // The await finishes before conversion starts, so within one call the two steps never
            // overlap.
            var DBReader = await Utils.V(strSQL);
            return SharesForfeitureType(DBReader);
        }


        /// <summary>
        /// Same two-step pattern as above; only the record type and the converting method change.
        /// </summary>
        public static async Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeitureAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return CacCapitalAllotmentForfeiture(DBReader);
        }

        public static async Task<List<ChatUserAttachmentType>> ChatUserAttachmentTypeAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ChatUserAttachmentType(DBReader);
        }

        public static async Task<List<ChatUserAttachment>> ChatUserAttachmentAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ChatUserAttachment(DBReader);
        }

        public static async Task<List<Shop>> ShopAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return Shop(DBReader);
        }

        public static async Task<List<ShopEmail>> ShopEmailAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ShopEmail(DBReader);
        }

        public static async Task<List<ShopLocation>> ShopLocationAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ShopLocation(DBReader);
        }

        public static async Task<List<ShopLocationAttachment>> ShopLocationAttachmentAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ShopLocationAttachment(DBReader);
        }

        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentTypeAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ShopLocationAttachmentType(DBReader);
        }

        public static async Task<List<ShopPhone>> ShopPhoneAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ShopPhone(DBReader);
        }

        public static async Task<List<ShopAttendant>> ShopAttendantAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return ShopAttendant(DBReader);
        }

        public static async Task<List<PickupProduct>> PickupProductAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return PickupProduct(DBReader);
        }

        public static async Task<List<PickupRequestProduct>> PickupRequestProductAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return PickupRequestProduct(DBReader);
        }

        public static async Task<List<AssignedTaskDetails>> AssignedTaskDetailsAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return AssignedTaskDetails(DBReader);
        }

        public static async Task<List<InvoiceItemDeduction>> InvoiceItemDeductionAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            return InvoiceItemDeduction(DBReader);
        }

        /// <summary>
        /// A new record type gets a wrapper of exactly this shape, paired with a same-named
        /// converting method that takes the awaited value.
        /// </summary>
        public static async Task<List<CacRegisteredAddress>> CacRegisteredAddressAsync(string strSQL)
        {
            var DBReader = await Utils.V(strSQL);
            // Nothing is cached, so each call runs Utils.V again before converting.
            return CacRegisteredAddress(DBReader);
        }
    }
}
