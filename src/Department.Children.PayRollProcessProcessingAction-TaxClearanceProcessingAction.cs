#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Web;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;

    using static System.Net.WebRequestMethods;
    using System.Net.Mail;
    using ErpWeb.Services.Models;

    [Table("tbDepartment", Schema = "dbo")]
    public partial class Department
    {
        /// <summary>
        /// Returns the List awaited from DTO.PayRollProcessProcessingAction unchanged, typed as
        /// ICollection, so callers get that same instance and can add to or remove from it. filters
        /// must not be null, because Trim is called on it before any check.
        /// </summary>
        public async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string filters)
        {
            // Only non-blank input is touched. The trimmed, lower-cased copy is tested against the
            // value from A.OTWB.B(1490789), and when it does not start with it, the value from
            // A.OTWB.B(1479106) goes in front of the original, untrimmed string. Blank or
            // whitespace-only input passes through as is. ToLower uses the current culture, so the
            // case-insensitive match follows that culture's rules.
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            // With EntryID 42 and normalised filters F, the argument is the B(4005796) value, then
            // "42", then F, then the B(1490921) value. The filters text sits verbatim between the
            // id and the shared trailing value.
            List<PayRollProcessProcessingAction> payRollProcesses = await DTO.PayRollProcessProcessingAction(A.OTWB.B(4005796) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return payRollProcesses;
        }

        /// <summary>
        /// Same normalise, build and await sequence as above, with B(4005940) as the leading value.
        /// The shared values B(1490789), B(1479106) and B(1490921) are used identically by every
        /// method here, so a change to the filter rule has to be repeated in each copy.
        /// </summary>
        public async Task<ICollection<Pensioner>> Pensioner(string filters)
        {
            // Example: filters "  abc " trims to "abc". If that does not begin with the B(1490789)
            // value, the result is the B(1479106) value followed by "  abc " with its spaces
            // intact.
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<Pensioner> pensioners = await DTO.Pensioner(A.OTWB.B(4005940) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return pensioners;
        }

        /// <summary>
        /// Leading value B(4006061). An empty filters string leaves the argument as just the
        /// leading value, the EntryID digits and the trailing value.
        /// </summary>
        public async Task<ICollection<PensionGroup>> PensionGroup(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<PensionGroup> pensionGroups = await DTO.PensionGroup(A.OTWB.B(4006061) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return pensionGroups;
        }

        /// <summary>
        /// Leading value B(4006213). An exception from the DTO call is not caught here, so it
        /// surfaces through the returned task when it is awaited.
        /// </summary>
        public async Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<PlotEncumberanceProcessingAction> plotEncumberanceProcessingActions = await DTO.PlotEncumberanceProcessingAction(A.OTWB.B(4006213) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return plotEncumberanceProcessingActions;
        }

        /// <summary>
        /// Leading value B(4006347). The result is whatever the DTO call yields, null included,
        /// since nothing here checks it.
        /// </summary>
        public async Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<PlotOwnerShipChangeProcessingAction> plotOwnerShipChangeProcessingActions = await DTO.PlotOwnerShipChangeProcessingAction(A.OTWB.B(4006347) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return plotOwnerShipChangeProcessingActions;
        }

        /// <summary>
        /// Leading value B(4006501). This method differs from the one above only in that value and
        /// in which DTO method it awaits.
        /// </summary>
        public async Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<PlotOwnerShipProcessingAction> plotOwnerShipProcessingActions = await DTO.PlotOwnerShipProcessingAction(A.OTWB.B(4006501) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return plotOwnerShipProcessingActions;
        }

        /// <summary>
        /// Leading value B(4006643). A filters string that already starts with the B(1490789)
        /// value, in any letter case, is passed on exactly as given.
        /// </summary>
        public async Task<ICollection<Project>> Project(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<Project> projects = await DTO.Project(A.OTWB.B(4006643) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return projects;
        }

        /// <summary>
        /// Leading value B(4006748). The EntryID is turned into text with a plain ToString call.
        /// </summary>
        public async Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<PropertyOwnershipChangeProcessingAction> propertyOwnershipChangeProcessingActions = await DTO.PropertyOwnershipChangeProcessingAction(A.OTWB.B(4006748) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return propertyOwnershipChangeProcessingActions;
        }

        /// <summary>
        /// Leading value B(4006856). Otherwise identical to its neighbours.
        /// </summary>
        public async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<PublicEventPermitProcessingAction> publicEventPermitProcessingActions = await DTO.PublicEventPermitProcessingAction(A.OTWB.B(4006856) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return publicEventPermitProcessingActions;
        }

        /// <summary>
        /// Leading value B(4007060). Whitespace around non-blank filters is kept in the argument,
        /// because only the tested copy is trimmed.
        /// </summary>
        public async Task<ICollection<ReportNameUser>> ReportNameUser(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<ReportNameUser> reportNameUsers = await DTO.ReportNameUser(A.OTWB.B(4007060) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return reportNameUsers;
        }

        /// <summary>
        /// Leading value B(4007227). The awaited List is returned directly, without copying.
        /// </summary>
        public async Task<ICollection<Revenue>> Revenue(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<Revenue> revenues = await DTO.Revenue(A.OTWB.B(4007227) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return revenues;
        }

        /// <summary>
        /// Leading value B(4007325). The shared trailing value B(1490921) always closes the
        /// argument, even when filters is empty.
        /// </summary>
        public async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<ReversalRequestProcessingAction> reversalRequestProcessingActions = await DTO.ReversalRequestProcessingAction(A.OTWB.B(4007325) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return reversalRequestProcessingActions;
        }

        /// <summary>
        /// Leading value B(4007426). A null filters argument throws before the DTO call is made.
        /// </summary>
        public async Task<ICollection<School>> School(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<School> schools = await DTO.School(A.OTWB.B(4007426) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return schools;
        }

        /// <summary>
        /// Leading value B(4007529). This follows the same filter rule as every other method here.
        /// </summary>
        public async Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<SearchWarrantProcessingAction> searchWarrantProcessingActions = await DTO.SearchWarrantProcessingAction(A.OTWB.B(4007529) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return searchWarrantProcessingActions;
        }

        /// <summary>
        /// Leading value B(4007671). The result keeps whatever order the DTO call returns, because
        /// nothing here sorts it.
        /// </summary>
        public async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<StaffLoanRequestProcessingAction> staffLoanRequestProcessingActions = await DTO.StaffLoanRequestProcessingAction(A.OTWB.B(4007671) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return staffLoanRequestProcessingActions;
        }

        /// <summary>
        /// Leading value B(4007812). The B(1479106) prefix is added at most once per call.
        /// </summary>
        public async Task<ICollection<Support>> Support(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<Support> supports = await DTO.Support(A.OTWB.B(4007812) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return supports;
        }

        /// <summary>
        /// Leading value B(4007884). Nothing here retries or caches, so each call awaits a fresh
        /// DTO request.
        /// </summary>
        public async Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<TaxAuditProcessingAction> taxAuditProcessingActions = await DTO.TaxAuditProcessingAction(A.OTWB.B(4007884) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return taxAuditProcessingActions;
        }

        /// <summary>
        /// Leading value B(4008067). This is the last method of the set, and its steps are
        /// identical to those above.
        /// </summary>
        public async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string filters)
        {
            if ((filters.Trim() != "") && (filters.Trim().ToLower().StartsWith(A.OTWB.B(1490789)) == false))
                filters = A.OTWB.B(1479106) + filters;
            List<TaxClearanceProcessingAction> taxClearanceProcessingActions = await DTO.TaxClearanceProcessingAction(A.OTWB.B(4008067) + this.EntryID.ToString() + filters + A.OTWB.B(1490921));
            return taxClearanceProcessingActions;
        }
    }
}

#pragma warning restore 1591
