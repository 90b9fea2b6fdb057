/*
 * Turns a query string into a typed list for each of sixteen record kinds, from ClassAwarded to
 * ContactUs. Each method passes its Query unchanged to Utils.V, awaits the SqlDataReader it
 * yields, then hands that reader straight to the synchronous overload of the same name, which
 * builds the list. The methods keep no state of their own and differ only in the element type and
 * the overload they call. The only await is the one that obtains the reader, so building the list
 * runs after it with no further awaiting. The caller supplies the query text that suits the chosen
 * type.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models {
    public static partial class DTO
    {
        #region ClassAwarded
        /// <summary>
        /// Typical use is await DTO.ClassAwardedAsync(sql), which yields a
        /// List&lt;ClassAwarded&gt;; every region below repeats these same two steps.
        /// </summary>
        public static async Task<List<ClassAwarded>> ClassAwardedAsync(string Query)
        {
            // The await must finish first because the overload needs a reader; anything Utils.V
            // throws surfaces from this task before any list is built.
            SqlDataReader Rs = await Utils.V(Query);
            // Returns the overload's list as it comes, with no filtering or extra copying in this
            // method.
            return ClassAwarded(Rs);
        }
        #endregion
        #region ChargeType
        public static async Task<List<ChargeType>> ChargeTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ChargeType(Rs);
        }
        #endregion
        #region Config
        /// <summary>
        /// Config follows the identical pair of steps; changing how the reader is obtained means
        /// changing Utils.V, which all sixteen methods share.
        /// </summary>
        public static async Task<List<Config>> ConfigAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return Config(Rs);
        }
        #endregion
        #region CommunicationType
        public static async Task<List<CommunicationType>> CommunicationTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return CommunicationType(Rs);
        }
        #endregion
        #region Contract
        public static async Task<List<Contract>> ContractAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return Contract(Rs);
        }
        #endregion
        #region ContractAttachmentType
        public static async Task<List<ContractAttachmentType>> ContractAttachmentTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContractAttachmentType(Rs);
        }
        #endregion
        #region ContractAttachment
        public static async Task<List<ContractAttachment>> ContractAttachmentAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContractAttachment(Rs);
        }
        #endregion
        #region ContainerType
        public static async Task<List<ContainerType>> ContainerTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContainerType(Rs);
        }
        #endregion
        #region ContainerTypeAttachmentType
        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContainerTypeAttachmentType(Rs);
        }
        #endregion
        #region ContainerTypeAttachment
        public static async Task<List<ContainerTypeAttachment>> ContainerTypeAttachmentAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContainerTypeAttachment(Rs);
        }
        #endregion
        #region ConfidentialReport
        public static async Task<List<ConfidentialReport>> ConfidentialReportAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ConfidentialReport(Rs);
        }
        #endregion
        #region ConfidentialReportAttachmentType
        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ConfidentialReportAttachmentType(Rs);
        }
        #endregion
        #region ConfidentialReportAttachment
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachmentAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ConfidentialReportAttachment(Rs);
        }
        #endregion
        #region Content
        /// <summary>
        /// Sits in the Content region but returns List&lt;ContentType&gt; and calls the ContentType
        /// overload.
        /// </summary>
        public static async Task<List<ContentType>> ContentTypeAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContentType(Rs);
        }
        #endregion
        #region ContractParty
        public static async Task<List<ContractParty>> ContractPartyAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            return ContractParty(Rs);
        }
        #endregion
        #region ContactUs
        /// <summary>
        /// Adding another type means another region with this method shape and a matching overload
        /// that takes a SqlDataReader.
        /// </summary>
        public static async Task<List<ContactUs>> ContactUsAsync(string Query)
        {
            SqlDataReader Rs = await Utils.V(Query);
            // The task completes only after the overload has finished building the list from the
            // reader.
            return ContactUs(Rs);
        }
        #endregion

    }
}
