/*
 * Loads view rows for this corporate instance. Each method queries a vw-prefixed view where
 * EntryID equals this.EntryID and returns the rows newest first by AsOfDate. The single string
 * argument is treated as an SQL condition: blank means none, and otherwise a leading where is
 * removed and the rest is joined with ' and '. Each method awaits one DTO call that turns the rows
 * into the listed type, and a few pair a view with a DTO method named after another view, as the
 * stock-share issue and holding-list readers do.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Hosting;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class Corporate
    {

        /// <summary>
        /// SearchDisplayName is not matched against any display name; it is spliced in as a
        /// condition. For example, 'where IdType=2' with EntryID 9 gives 'select * from
        /// vwNoncorporateIdentification where EntryID=9 and  IdType=2 order by AsOfDate desc'.
        /// </summary>
        public async Task<ICollection<NoncorporateIdentification>> LNoncorporateIdentification(string SearchDisplayName)
        {
            // A null argument throws NullReferenceException on the Trim below, so pass an empty
            // string for no condition.
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                // The case-insensitive prefix check and Substring(5) both act on the trimmed text,
                // so 'WHERE x=1' and 'where x=1' give the same clause. A filter lacking the prefix
                // is kept with its own leading spaces.
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            // Sorting by AsOfDate desc puts the latest record first; rows with equal AsOfDate have
            // no defined order between them.
            return await DTO.NoncorporateIdentification("select * from vwNoncorporateIdentification where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<NoncorporateQualification>> LNoncorporateQualification(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.NoncorporateQualification("select * from vwNoncorporateQualification where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<NoncorporateWorkHistory>> LNoncorporateWorkHistory(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.NoncorporateWorkHistory("select * from vwNoncorporateWorkHistory where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        /// <summary>
        /// Patient, qualification and school readers follow the same pattern against their own
        /// views, always keyed on EntryID rather than CorporateID.
        /// </summary>
        public async Task<ICollection<PatientProfile>> LPatientProfile(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.PatientProfile("select * from vwPatientProfile where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<Qualification>> LQualification(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.Qualification("select * from vwQualification where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<SchoolAccreditation>> LSchoolAccreditation(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.SchoolAccreditation("select * from vwSchoolAccreditation where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<SchoolAdmissions>> LSchoolAdmissions(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.SchoolAdmissions("select * from vwSchoolAdmissions where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        /// <summary>
        /// LStockShares and LStockSharesIssue both yield StockShares items, the first from
        /// vwStockShares and the second from vwStockSharesIssue, so callers can tell the results
        /// apart only by which method produced them.
        /// </summary>
        public async Task<ICollection<StockShares>> LStockShares(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.StockShares("select * from vwStockShares where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<StockShares>> LStockSharesIssue(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.StockShares("select * from vwStockSharesIssue where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<StockSharesHolding>> LStockSharesHolding(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.StockSharesHolding("select * from vwStockSharesHolding where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        /// <summary>
        /// Reads vwStockSharesHoldingList but shapes the rows through DTO.StockSharesHolding,
        /// giving the same item type as LStockSharesHolding.
        /// </summary>
        public async Task<ICollection<StockSharesHolding>> LStockSharesHoldingList(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.StockSharesHolding("select * from vwStockSharesHoldingList where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<StockSharesRegistrar>> LStockSharesRegistrar(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.StockSharesRegistrar("select * from vwStockSharesRegistrar where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        /// <summary>
        /// The tax authority view uses the same EntryID key and AsOfDate ordering; an added
        /// condition narrows the rows but cannot change the sort.
        /// </summary>
        public async Task<ICollection<TaxAuthority>> LTaxAuthority(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.TaxAuthority("select * from vwTaxAuthority where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        public async Task<ICollection<VehicleInsurance>> LVehicleInsurance(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.VehicleInsurance("select * from vwVehicleInsurance where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
        /// <summary>
        /// Vehicle licence rows come from vwVehicleLicense under the same rule, so a filter such as
        /// 'Expired=0' becomes ' and Expired=0' before the order clause.
        /// </summary>
        public async Task<ICollection<VehicleLicense>> LVehicleLicense(string SearchDisplayName)
        {
            var s = SearchDisplayName;
            if (s.Trim() != "")
            {
                s = " and " + (s.Trim().ToLower().StartsWith("where") ? s.Trim().Substring(5) : s);
            }
            return await DTO.VehicleLicense("select * from vwVehicleLicense where EntryID=" + this.EntryID.ToString() + s + " order by AsOfDate desc");
        }
    }
}
