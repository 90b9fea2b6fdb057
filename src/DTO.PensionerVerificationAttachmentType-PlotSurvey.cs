/*
 * Turns a SQL query string into typed lists for pensioner verification attachment types and a
 * family of plot records. Each Async method awaits Utils.V to get a SqlDataReader for the query,
 * then hands that reader straight to the same-named overload of the partial DTO class, which
 * builds the list. The methods share no state here, so they may be called in any order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The query text reaches Utils.V unchanged and this method adds no parameters or
        /// filtering, so the caller's SQL alone decides which rows come back.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentTypeAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            // The mapping call returns a List rather than a Task, so it runs synchronously after
            // the await and the reader is fully mapped before this method completes.
            return PensionerVerificationAttachmentType(reader);
        }

        #region Plot DTOs

        /// <summary>
        /// Every method in this region follows the same two steps, await the reader and then map
        /// it, differing only in the element type of the returned list.
        /// </summary>
        public static async Task<List<Plot>> PlotAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return Plot(reader);
        }

        public static async Task<List<PlotAttachment>> PlotAttachmentAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotAttachment(reader);
        }

        public static async Task<List<PlotAttachmentType>> PlotAttachmentTypeAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotAttachmentType(reader);
        }

        public static async Task<List<PlotCoordinates>> PlotCoordinatesAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotCoordinates(reader);
        }

        public static async Task<List<PlotEncumberance>> PlotEncumberanceAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotEncumberance(reader);
        }

        public static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachmentAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotEncumberanceAttachment(reader);
        }

        public static async Task<List<PlotEncumberanceAttachmentType>> PlotEncumberanceAttachmentTypeAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotEncumberanceAttachmentType(reader);
        }

        /// <summary>
        /// Processing and ProcessingAction rows go through separate mapping overloads, so each
        /// returns its own list type rather than a shared one.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessingAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotEncumberanceProcessing(reader);
        }

        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotEncumberanceProcessingAction(reader);
        }

        public static async Task<List<PlotOwnerShip>> PlotOwnerShipAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotOwnerShip(reader);
        }

        public static async Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotOwnerShipAttachment(reader);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentTypeAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotOwnerShipAttachmentType(reader);
        }

        public static async Task<List<PlotOwnerShipProcessing>> PlotOwnerShipProcessingAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotOwnerShipProcessing(reader);
        }

        public static async Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotOwnerShipProcessingAction(reader);
        }

        /// <summary>
        /// If Utils.V throws or its task faults, the await rethrows that exception and no mapping
        /// runs. A query that matches no rows still reaches the mapping overload, and its result is
        /// returned as is.
        /// </summary>
        public static async Task<List<PlotSurvey>> PlotSurveyAsync(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return PlotSurvey(reader);
        }

        #endregion
    }
}
