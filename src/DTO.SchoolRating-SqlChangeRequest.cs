/*
 * Turns a query string into a typed list of records, one method per record type. Each method
 * awaits Utils.V with the query, then passes the awaited value to a same-named overload that
 * builds the list. The methods share no state and do not depend on one another, so each can be
 * called on its own and in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The query reaches Utils.V unchanged; nothing here parameterizes, checks or rewrites it,
        /// so the caller must supply the complete text.
        /// </summary>
        public static async Task<List<SchoolRating>> SchoolRating(string query)
        {
            // Awaiting first means any exception from Utils.V faults the returned task before any
            // list is built.
            var reader = await Utils.V(query);
            // This resolves to the non-async overload that takes the awaited value. It must return
            // List<SchoolRating>, because an async method returning Task<List<SchoolRating>>
            // cannot return a Task from its body.
            return SchoolRating(reader);
        }
        
        public static async Task<List<SchoolRatingItem>> SchoolRatingItem(string query)
        {
            var reader = await Utils.V(query);
            return SchoolRatingItem(reader);
        }
        
        public static async Task<List<DonationPurpose>> DonationPurpose(string query)
        {
            var reader = await Utils.V(query);
            return DonationPurpose(reader);
        }

        public static async Task<List<Donation>> Donation(string query)
        {
            var reader = await Utils.V(query);
            return Donation(reader);
        }
        
        public static async Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(string query)
        {
            var reader = await Utils.V(query);
            return DonationRequestAttachmentType(reader);
        }
        
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(string query)
        {
            var reader = await Utils.V(query);
            return DonationRequestAttachment(reader);
        }

        /// <summary>
        /// The list is built only after the await completes, so each call yields one fully built
        /// list rather than a stream.
        /// </summary>
        public static async Task<List<DonationRequest>> DonationRequest(string query)
        {
            var reader = await Utils.V(query);
            return DonationRequest(reader);
        }
        
        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswer(string query)
        {
            var reader = await Utils.V(query);
            return QuestionBankAnswer(reader);
        }
        
        public static async Task<List<QuestionBankOption>> QuestionBankOption(string query)
        {
            var reader = await Utils.V(query);
            return QuestionBankOption(reader);
        }
        
        public static async Task<List<TripRating>> TripRating(string query)
        {
            var reader = await Utils.V(query);
            return TripRating(reader);
        }
        
        public static async Task<List<TripRatingItem>> TripRatingItem(string query)
        {
            var reader = await Utils.V(query);
            return TripRatingItem(reader);
        }
        
        public static async Task<List<PlateLicenseType>> PlateLicenseType(string query)
        {
            var reader = await Utils.V(query);
            return PlateLicenseType(reader);
        }
        
        public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(string query)
        {
            var reader = await Utils.V(query);
            return WsCalrariaBulkTransfer(reader);
        }

        public static async Task<List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(string query)
        {
            var reader = await Utils.V(query);
            return WsCalrariaBulkTransferTrans(reader);
        }
        
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection(string query)
        {
            var reader = await Utils.V(query);
            return WsTsaRcMdaCollection(reader);
        }
        
        /// <summary>
        /// To add a new record type, write a same-named overload that takes the awaited value, then
        /// add a two-line wrapper like this one.
        /// </summary>
        public static async Task<List<SqlChangeRequest>> SqlChangeRequest(string query)
        {
            var reader = await Utils.V(query);
            return SqlChangeRequest(reader);
        }
    }
}
