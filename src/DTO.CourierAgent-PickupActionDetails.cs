/*
 * Provides query-to-list lookups for courier agents, charges and premium features, cash flow
 * records, courier attachments and pickup actions. Every method takes the same two-step path: it
 * awaits Utils.V with the caller's query string, which yields a SqlDataReader, then passes that
 * reader to the DTO method named after the element type, which returns the typed list. The methods
 * share no state, so they can be called in any order. The query text is passed through unchanged,
 * so the caller alone decides which rows reach each mapper.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Courier Agent
        /// <summary>
        /// Neither the Utils.V call nor the mapping call is inside a try block, so any exception
        /// from either reaches the caller as a faulted task.
        /// </summary>
        public static async Task<List<CourierAgent>> GetCourierAgentsAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierAgent(reader);
        }

        public static async Task<List<CourierServiceProvider>> GetCourierServiceProvidersAsync(string query)
        {
            // The explicit SqlDataReader type here and the var used by sibling methods name the
            // same value, because Utils.V's result must be assignable to SqlDataReader for this
            // line to compile.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierServiceProvider(reader);
        }

        public static async Task<List<CourierCharges>> GetCourierChargesAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierCharges(reader);
        }

        /// <summary>
        /// The premium charge rows and the premium features below come from separate calls, so a
        /// caller needing both awaits two Utils.V calls.
        /// </summary>
        public static async Task<List<CourierChargesPremium>> GetCourierChargesPremiumAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierChargesPremium(reader);
        }

        public static async Task<List<PremiumFeature>> GetPremiumFeaturesAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.PremiumFeature(reader);
        }
        #endregion

        #region Cash Flow
        /// <summary>
        /// The cash flow lookups follow the same pattern, with the reader handed straight to the
        /// mapper and nothing else between query and result.
        /// </summary>
        public static async Task<List<CashFlowNotice>> GetCashFlowNoticesAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CashFlowNotice(reader);
        }

        public static async Task<List<CashFlowMandate>> GetCashFlowMandatesAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CashFlowMandate(reader);
        }

        public static async Task<List<CashFlow>> GetCashFlowsAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CashFlow(reader);
        }

        public static async Task<List<CashFlowBalance>> GetCashFlowBalancesAsync(string query)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CashFlowBalance(reader);
        }
        #endregion

        #region Attachment
        /// <summary>
        /// Agent attachments and customer attachments each have their own type-list lookup, so the
        /// two attachment sets are queried and mapped independently.
        /// </summary>
        public static async Task<List<CourierAgentAttachment>> GetCourierAgentAttachmentsAsync(string query)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierAgentAttachment(reader);
        }

        public static async Task<List<CourierAgentAttachmentType>> GetCourierAgentAttachmentTypesAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierAgentAttachmentType(reader);
        }

        public static async Task<List<CourierServiceType>> GetCourierServiceTypesAsync(string query)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierServiceType(reader);
        }

        public static async Task<List<CourierCustomerAttachment>> GetCourierCustomerAttachmentsAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierCustomerAttachment(reader);
        }

        public static async Task<List<CourierCustomerAttachmentType>> GetCourierCustomerAttachmentTypesAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.CourierCustomerAttachmentType(reader);
        }
        #endregion

        #region Courier Pickup Actions
        public static async Task<List<PickupAction>> GetPickupActionsAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.PickupAction(reader);
        }

        /// <summary>
        /// Pickup actions and their details are fetched by separate methods, so the caller supplies
        /// a query for each and gets two independent lists back.
        /// </summary>
        public static async Task<List<PickupActionDetails>> GetPickupActionDetailsAsync(string query)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return DTO.PickupActionDetails(reader);
        }
        #endregion
    }
}
