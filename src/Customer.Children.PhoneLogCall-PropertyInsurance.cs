/*
 * Loads collections of records linked to this customer. Each method builds query text from the
 * customer's EntryID and an optional sort clause supplied by the caller, then awaits the matching
 * DTO loader. Every method first passes the sort text through SanitizeOrderBy. If the kept text is
 * non-empty and lacks "order by", that prefix is added, so callers may pass either "Name desc" or
 * "order by Name desc". The phone log and price catalog methods send a complete SELECT on a named
 * table and foreign key column, while the rest send only a where clause on LongNum1. No state is
 * shared beyond EntryID, so the methods may be called in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        /// <summary>
        /// The sort text is kept only when the whole string is an optional "order by" followed by
        /// one or more comma-separated column names, ignoring case. Names may use word characters,
        /// dots and square brackets, and each may be followed by asc or desc. Anything else becomes
        /// an empty string, so the query runs unsorted. Empty or whitespace-only input also matches
        /// and comes back unchanged. For example, "t.[Name] DESC, Id" is kept, while "Name; x" or
        /// "Name + 1" yields "". A null argument makes Regex.IsMatch throw.
        /// </summary>
        private static string SanitizeOrderBy(string orderBy)
        {
            return Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase) ? orderBy : "";
        }

        /// <summary>
        /// Returns the calls this customer placed, matched on CallingCustomerFK. With EntryID 42,
        /// the sort text "CallDate desc" produces "... WHERE CallingCustomerFK = 42 order by
        /// CallDate desc".
        /// </summary>
        public async Task<ICollection<PhoneLogCall>> GetPhoneLogCallsAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            // The test trims and lower-cases the text, so "ORDER BY x" is left as it is. A blank
            // sort adds only spaces after the filter and no clause.
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PhoneLogCall("SELECT * FROM tbPhoneLogCall WHERE CallingCustomerFK = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Follows the same steps as the placed-calls query but matches ReceivingCustomerFK, giving
        /// the calls this customer received.
        /// </summary>
        public async Task<ICollection<PhoneLogCall>> GetPhoneLogCallToCustomersAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PhoneLogCall("SELECT * FROM tbPhoneLogCall WHERE ReceivingCustomerFK = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Returns the text messages this customer sent, matched on SendingCustomerFK in
        /// tbPhoneLogSms.
        /// </summary>
        public async Task<ICollection<PhoneLogSms>> GetPhoneLogSmssAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PhoneLogSms("SELECT * FROM tbPhoneLogSms WHERE SendingCustomerFK = " + this.EntryID.ToString() + " " + orderBy + " ");
        }


        /// <summary>
        /// Returns the text messages this customer received, matched on ReceivingCustomerFK.
        /// </summary>
        public async Task<ICollection<PhoneLogSms>> GetPhoneLogSmsToCustomersAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PhoneLogSms("SELECT * FROM tbPhoneLogSms WHERE ReceivingCustomerFK = " + this.EntryID.ToString() + " " + orderBy + " ");
        }


        /// <summary>
        /// No table is named here. Only "where LongNum1 = " with this customer's EntryID and the
        /// checked sort text are passed to the DTO loader.
        /// </summary>
        public async Task<ICollection<PlotBuildingFinancing>> GetPlotBuildingFinancingAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotBuildingFinancing("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Uses the same where-clause form on LongNum1, handed to the encumbrance loader.
        /// </summary>
        public async Task<ICollection<PlotEncumberance>> GetPlotEncumberanceAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotEncumberance("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        public async Task<ICollection<PlotEncumberanceDetails>> GetPlotEncumberanceDetailssAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotEncumberanceDetails("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Passes the LongNum1 filter to the ownership loader, ordered by the checked sort text if
        /// any.
        /// </summary>
        public async Task<ICollection<PlotOwnerShip>> GetPlotOwnerShipsAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotOwnerShip("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Builds the same where clause and calls the same loader as GetPlotOwnerShipsAsync, so
        /// both return the same rows for a given customer and sort.
        /// </summary>
        public async Task<ICollection<PlotOwnerShip>> GetPlotOwnershipToCustomersAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotOwnerShip("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }


        /// <summary>
        /// Uses the LongNum1 filter form, handed to the loader for ownership by relatives.
        /// </summary>
        public async Task<ICollection<PlotOwnershipByRelatives>> GetPlotOwnershipByRelativeForAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotOwnershipByRelatives("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }
        public async Task<ICollection<PlotOwnershipChange>> GetPlotOwnershipChangesAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotOwnershipChange("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// This method and the next build the same clause and differ only in which DTO loader
        /// receives it.
        /// </summary>
        public async Task<ICollection<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFromssAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotOwnershipChangeFrom("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        public async Task<ICollection<PlotOwnershipChangeTo>> GetPlotOwnershipChangeTossAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PlotOwnershipChangeTo("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Unlike the plot and probate methods around it, this one sends a complete SELECT on
        /// tbPriceCatalog filtered by CustomerFK.
        /// </summary>
        public async Task<ICollection<PriceCatalog>> GetPriceCatalogsAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PriceCatalog("SELECT * FROM tbPriceCatalog WHERE CustomerFK = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Returns to the where-clause form on LongNum1, handed to the probate loader.
        /// </summary>
        public async Task<ICollection<Probate>> GetProbatesAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.Probate("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        public async Task<ICollection<ProbateParty>> GetProbatePartysAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.ProbateParty("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Applies the same LongNum1 filter and optional sort, handed to the project loader.
        /// </summary>
        public async Task<ICollection<Project>> GetProjectsAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.Project("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        public async Task<ICollection<PropertyInsurance>> GetPropertyInsurancesAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PropertyInsurance("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }

        /// <summary>
        /// Sends the same query text to the same loader as GetPropertyInsurancesAsync, so the
        /// results match for the same EntryID and sort.
        /// </summary>
        public async Task<ICollection<PropertyInsurance>> GetPropertyInsuranceLookupsAsync(string orderBy)
        {
            orderBy = SanitizeOrderBy(orderBy);
            if (orderBy.Trim() != "" && !orderBy.Trim().ToLower().StartsWith("order by")) orderBy = "order by " + orderBy;
            return await DTO.PropertyInsurance("where LongNum1 = " + this.EntryID.ToString() + " " + orderBy + " ");
        }
    }
}
