/*
 * Reads child rows of this corporate from vehicle, vessel, visitor feedback, wedding and
 * withholding-tax tables. Each method matches CorporateID to this.EntryID, adds an optional caller
 * condition joined with And after stripping a leading where, and awaits one DTO call. Rows come
 * back in EntryID order, except weddings, which are sorted by date and start time.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Corporate
    {
        #region Vehicle


        /// <summary>
        /// With EntryID 5 and filter 'Passed=1', the text is 'Select * From tbVehicleRoadWorthiness
        /// Where CorporateID=5 And Passed=1 Order By EntryID'. Whatever the local variable is
        /// called, it holds road-worthiness rows.
        /// </summary>
        public async Task<ICollection<VehicleRoadWorthiness>> VehicleRoadWorthinessRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.VehicleRoadWorthiness("Select * From tbVehicleRoadWorthiness Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }
        public async Task<ICollection<VehiclePlateNumber>> VehiclePlateNumberRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.VehiclePlateNumber("Select * From tbVehiclePlateNumber Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }
        #endregion Vehicle

        #region Vessel

        /// <summary>
        /// The vessel readers query tbVessel and tbVesselInsurance. A blank or default filter adds
        /// no condition, and a null one throws on Trim.
        /// </summary>
        public async Task<ICollection<Vessel>> VesselRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.Vessel("Select * From tbVessel Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }
        public async Task<ICollection<VesselInsurance>> VesselInsuranceRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.VesselInsurance("Select * From tbVesselInsurance Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }

        #endregion Vessel

        #region Visitor's Book

        /// <summary>
        /// The visitor's book is read from tbVisitorFeedback and returned as VisitorFeedback items.
        /// </summary>
        public async Task<ICollection<VisitorFeedback>> VisitorsBookEntryRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.VisitorFeedback("Select * From tbVisitorFeedback Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }

        #endregion Visitor's Book

        #region Wedding

        public async Task<ICollection<Wedding>> WeddingRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            // [Date] is bracketed so the column name is read as an identifier. Ordering by date,
            // then hour, then minute lists same-day weddings at 09:05, 09:30 and 14:00 in time
            // order rather than by EntryID.
            var dtoWeddings = await DTO.Wedding("Select * From tbWedding Where CorporateID=" + this.EntryID.ToString() + filter + " Order By [Date], StartTimeHour, StartTimeMinute");
            return dtoWeddings;
        }

        #endregion Wedding
        #region WhtOnDividend

        public async Task<ICollection<WhtOnDividend>> WhtOnDividendRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.WhtOnDividend("Select * From tbWhtOnDividend Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }

        /// <summary>
        /// Reads tbWhtOnBondInterestAsFinalTax but maps its rows through DTO.WhtOnDividend, so
        /// results share the WhtOnDividend type with WhtOnDividendRecords and differ only by the
        /// table they came from.
        /// </summary>
        public async Task<ICollection<WhtOnDividend>> WhtOnBondInterestAsFinalTaxRecords(string filter = "")
        {
            if (filter.Trim() != "")
            {
                filter = " And " + (filter.Trim().ToLower().StartsWith("where") ? filter.Trim().Substring(5) : filter);
            }
            var dtoVehicleFines = await DTO.WhtOnDividend("Select * From tbWhtOnBondInterestAsFinalTax Where CorporateID=" + this.EntryID.ToString() + filter + " Order By EntryID");
            return dtoVehicleFines;
        }

        #endregion WhtOnDividend
    }
}
