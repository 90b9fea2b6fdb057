/*
 * Gives each of sixteen model types an async loader that turns a query string into a list of that
 * type. Each method awaits MyCode.Utils.V with the query to get a SqlDataReader, then passes that
 * reader to the DTO overload of the same name and returns its list unchanged. The methods share no
 * state and do not depend on one another, so they can be called in any order. The query text is
 * passed through exactly as given.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Newtonsoft.Json;

using System.Net.Http;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region WsNqrAPI

        /// <summary>
        /// The query string goes to V unchanged, so the caller is responsible for writing all of
        /// the SQL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsNqrAPI>> WsNqrAPIAsync(string query)
        {
            // The await must finish before the next line runs, because the overload reads rows
            // from this reader.
            SqlDataReader dr = await MyCode.Utils.V(query);
            // No step here closes or disposes the reader, so whatever happens to it is up to the
            // overload.
            return WsNqrAPI(dr);
        }
        #endregion

        #region WsNqrRequest

        /// <summary>
        /// Follows the same two steps as WsNqrAPIAsync. Only the element type and the overload it
        /// calls are different.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsNqrRequest>> WsNqrRequestAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return WsNqrRequest(dr);
        }
        #endregion

        #region WsNqrRequestTrans

        public static async System.Threading.Tasks.Task<List<WsNqrRequestTrans>> WsNqrRequestTransAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return WsNqrRequestTrans(dr);
        }
        #endregion

        #region WsNqrResponse

        /// <summary>
        /// Matches its Trans counterpart, WsNqrResponseTransAsync. The two differ only in which
        /// overload reads the rows.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsNqrResponse>> WsNqrResponseAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return WsNqrResponse(dr);
        }
        #endregion

        #region WsNqrResponseTrans

        public static async System.Threading.Tasks.Task<List<WsNqrResponseTrans>> WsNqrResponseTransAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return WsNqrResponseTrans(dr);
        }
        #endregion

        #region CustomerBankAccountRestricted

        public static async System.Threading.Tasks.Task<List<CustomerBankAccountRestricted>> CustomerBankAccountRestrictedAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return CustomerBankAccountRestricted(dr);
        }
        #endregion

        #region RestrictionType

        public static async System.Threading.Tasks.Task<List<RestrictionType>> RestrictionTypeAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return RestrictionType(dr);
        }
        #endregion

        #region SocialMedia

        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMediaAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return SocialMedia(dr);
        }
        #endregion

        #region SocialMediaAccount

        public static async System.Threading.Tasks.Task<List<SocialMediaAccount>> SocialMediaAccountAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return SocialMediaAccount(dr);
        }
        #endregion

        #region SocialMediaTalneViotachment

        /// <summary>
        /// The type name is used as it stands, both for the list element and for the overload it
        /// calls.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachmentAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return SocialMediaTalneViotachment(dr);
        }
        #endregion

        #region SocialMediaTalneViotachmentType

        public static async System.Threading.Tasks.Task<List<SocialMediaTalneViotachmentType>> SocialMediaTalneViotachmentTypeAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return SocialMediaTalneViotachmentType(dr);
        }
        #endregion

        #region BankChargesType

        public static async System.Threading.Tasks.Task<List<BankChargesType>> BankChargesTypeAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return BankChargesType(dr);
        }
        #endregion

        #region JobBankCharges

        public static async System.Threading.Tasks.Task<List<JobBankCharges>> JobBankChargesAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return JobBankCharges(dr);
        }
        #endregion

        #region ProjectTeam

        public static async System.Threading.Tasks.Task<List<ProjectTeam>> ProjectTeamAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return ProjectTeam(dr);
        }
        #endregion

        #region SentChat

        /// <summary>
        /// Like every loader here, this adds no filtering and no error handling. A failure from V
        /// or from the overload reaches the caller when the returned task is awaited.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SentChat>> SentChatAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            return SentChat(dr);
        }
        #endregion

        #region SentChatAttachment

        public static async System.Threading.Tasks.Task<List<SentChatAttachment>> SentChatAttachmentAsync(string query)
        {
            SqlDataReader dr = await MyCode.Utils.V(query);
            // Whatever list the overload builds is returned as is. An empty result stays whatever
            // the overload makes of it.
            return SentChatAttachment(dr);
        }
        #endregion

    }
}
