/*
 * Gives a Customer read access to its child records in a series of tables. Each method returns the
 * rows whose customerID equals this customer's EntryID, newest entryid first. Every method takes
 * the same two steps: it turns the caller's optional filter into an extra And condition, then
 * passes the finished SELECT text to the matching DTO method and returns the collection it yields.
 * The methods share no state beyond EntryID, so they can be called in any order, and each one
 * issues its own query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class Customer
    {
        /// <summary>
        /// Returns the tbSoftware rows for this customer. The filter is raw SQL condition text
        /// appended after the customerID test, so it must be valid in that position. An empty or
        /// all-whitespace filter adds nothing, and a null filter throws NullReferenceException at
        /// the Trim call before any query is built.
        /// </summary>
        public async Task<ICollection<Software>> Licenses(string filter)
        {
            // A blank filter is left as it is, so the query ends right after the customerID test
            // and no dangling And is produced.
            if (filter.Trim() != "")
            {
                // A leading "where" in any case is stripped, so callers can pass either a bare
                // condition or a full where clause. "WHERE status = 1" is trimmed, matches, and
                // Substring(5) leaves " status = 1", giving " And  status = 1"; "status = 1"
                // becomes " And status = 1".
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            // With EntryID 42 and filter "status = 1" the text is "SELECT * FROM
            // [dbo].[tbSoftware]  where customerID = 42 And status = 1 order by entryid desc". The
            // order by goes last so that any filter stays inside the where clause.
            var result = await DTO.Software("SELECT * FROM [dbo].[tbSoftware]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Handles the filter the same way as Licenses and reads tbSoftwareLicensePurchased through
        /// DTO.SoftwareLicensePurchased.
        /// </summary>
        public async Task<ICollection<SoftwareLicensePurchased>> SubscribedLicenses(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.SoftwareLicensePurchased("SELECT * FROM [dbo].[tbSoftwareLicensePurchased]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Loads this customer's tbStaffLoanRequest rows. The filter rules match Licenses,
        /// including removal of a leading where.
        /// </summary>
        public async Task<ICollection<StaffLoanRequest>> StaffLoanRequest(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.StaffLoanRequest("SELECT * FROM [dbo].[tbStaffLoanRequest]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns the customer-scoped rows of tbStaffReportByCustomer, newest entryid first, with
        /// the optional filter joined to the customerID test by And.
        /// </summary>
        public async Task<ICollection<StaffReportByCustomer>> StaffReportByCustomer(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.StaffReportByCustomer("SELECT * FROM [dbo].[tbStaffReportByCustomer]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Reads tbStaffReportIssues for this customer through DTO.StaffReportIssues, using the
        /// same filter normalisation.
        /// </summary>
        public async Task<ICollection<StaffReportIssues>> StaffReportIssues(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.StaffReportIssues("SELECT * FROM [dbo].[tbStaffReportIssues]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns this customer's tbStampDutyPayments rows; an empty filter yields every row for
        /// the customer.
        /// </summary>
        public async Task<ICollection<StampDutyPayments>> StampDutyPayments(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.StampDutyPayments("SELECT * FROM [dbo].[tbStampDutyPayments]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Reads tbStockSharesHolding for this customer through DTO.StockSharesHolding, sorted by
        /// entryid descending.
        /// </summary>
        public async Task<ICollection<StockSharesHolding>> StockSharesHolding(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.StockSharesHolding("SELECT * FROM [dbo].[tbStockSharesHolding]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        public async Task<ICollection<StockSharesHolding>> StampDutyAudit(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.StockSharesHolding("SELECT * FROM [dbo].[tbStockSharesHolding]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns the tbSubscriptionSubscribers rows linked to this customer, with the optional
        /// filter appended as an And condition.
        /// </summary>
        public async Task<ICollection<SubscriptionSubscribers>> SubscriptionSubscribers(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.SubscriptionSubscribers("SELECT * FROM [dbo].[tbSubscriptionSubscribers]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Reads tbTaxFilingParties through DTO.TaxFilingParties for this customer's EntryID.
        /// </summary>
        public async Task<ICollection<TaxFilingParties>> TaxFilingParties(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TaxFilingParties("SELECT * FROM [dbo].[tbTaxFilingParties]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns the tbTaxNoticeDelivery rows for this customer, newest entryid first.
        /// </summary>
        public async Task<ICollection<TaxNoticeDelivery>> TaxNoticeDelivery(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TaxNoticeDelivery("SELECT * FROM [dbo].[tbTaxNoticeDelivery]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        public async Task<ICollection<TaxNoticeDelivery>> TaxFilingsByCustomer(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TaxNoticeDelivery("SELECT * FROM [dbo].[tbTaxNoticeDelivery]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Reads tbTaxTransPayee for this customer. As in the other methods, the filter text
        /// becomes part of the SQL unchanged apart from the removed leading where.
        /// </summary>
        public async Task<ICollection<TaxTransPayee>> TaxTransPayee(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TaxTransPayee("SELECT * FROM [dbo].[tbTaxTransPayee]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns this customer's tbTitleDocValidationAppn rows through
        /// DTO.TitleDocValidationAppn.
        /// </summary>
        public async Task<ICollection<TitleDocValidationAppn>> TitleDocValidationAppn(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TitleDocValidationAppn("SELECT * FROM [dbo].[tbTitleDocValidationAppn]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Reads the tbTrafficViolation rows for this customer through DTO.TrafficViolation.
        /// </summary>
        public async Task<ICollection<TrafficViolation>> TrafficViolations(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TrafficViolation("SELECT * FROM [dbo].[tbTrafficViolation]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        public async Task<ICollection<TrafficViolation>> TrafficViolationPayments(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.TrafficViolation("SELECT * FROM [dbo].[tbTrafficViolation]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns the tbUserDevice rows whose customerID is this customer's EntryID.
        /// </summary>
        public async Task<ICollection<UserDevice>> UserDevice(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.UserDevice("SELECT * FROM [dbo].[tbUserDevice]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Reads tbVatCollection for this customer through DTO.VatCollection.
        /// </summary>
        public async Task<ICollection<VatCollection>> VatCollection(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.VatCollection("SELECT * FROM [dbo].[tbVatCollection]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        public async Task<ICollection<VatCollection>> VatOut(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.VatCollection("SELECT * FROM [dbo].[tbVatCollection]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
        /// <summary>
        /// Returns the tbVatIn rows for this customer through DTO.VatIn, with the same filter steps
        /// as the methods above.
        /// </summary>
        public async Task<ICollection<VatIn>> VatIn(string filter)
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }

            var result = await DTO.VatIn("SELECT * FROM [dbo].[tbVatIn]  where customerID = " + this.EntryID.ToString() + filter + " order by entryid desc");

            return result;
        }
    }
}
