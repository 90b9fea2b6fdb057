/*
 * Gives a Customer a set of async lookups, each fetching one table's rows linked to this
 * customer's EntryID and optionally narrowed by a caller filter. Every method takes the same path.
 * The filter must pass CRUD.IsFilterCondition or a plain Exception is thrown. A non-empty filter
 * not already starting with "and" gets " and " prepended. The pieces are joined into one SELECT
 * that the matching DTO method turns into a typed collection. Most methods match on
 * customerentryid; the two ending in T match newcustomerentryid and vendorentryid instead, and all
 * results are sorted by documentnumber descending.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        /// <summary>
        /// Returns VatOut rows whose customerentryid equals this customer's EntryID. With EntryID
        /// 42 and strWhere "status = 1", the text passed to DTO.VatOut is "SELECT * FROM tbVatOut
        /// WHERE customerentryid = 42 and status = 1 order by documentnumber desc"; with the
        /// default empty filter that middle clause is simply absent.
        /// </summary>
        public async Task<ICollection<VatOut>> GetEntryForVatOut(String strWhere="")
        {
            // The check runs on the raw string before any trimming or prefixing, so anything
            // IsFilterCondition rejects stops the call before a query is built; a null strWhere
            // that got past it would fail at Trim() with a NullReferenceException.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            // Whitespace-only input counts as empty here, and since strWhere is not trimmed in
            // place, its spaces are still appended, which only widens the gap before order by.
            if (strWhere.Trim() != "")
            {
                // The test trims and lowercases first, so "AND x = 1" and " and x = 1" are both
                // kept as given; a kept filter is joined directly after the EntryID digits, so it
                // has to bring its own leading space to keep the tokens apart.
                if (!strWhere.Trim().ToLower().StartsWith("and") ) { strWhere = " and "+ strWhere; }
            }

            // EntryID goes into the SQL as its ToString() text, and the filter sits between the
            // key match and the sort, so anything in it is read as part of the WHERE clause.
            var vatOut = await DTO.VatOut(
                "SELECT * FROM tbVatOut WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere+ " order by documentnumber desc");


            return vatOut;
        }
        /// <summary>
        /// Same steps as GetEntryForVatOut, applied to tbVehicleAllocation and handed to
        /// DTO.VehicleAllocation.
        /// </summary>
        public async Task<ICollection<VehicleAllocation>> GetEntryForVehicleAllocation(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vehicleAllocation = await DTO.VehicleAllocation(
                "SELECT * FROM tbVehicleAllocation WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vehicleAllocation;
        }
        /// <summary>
        /// Lists ownership-change rows where this customer is in customerentryid;
        /// GetEntryForVehicleOwnershipChangeT below covers the rows where the customer is in
        /// newcustomerentryid.
        /// </summary>
        public async Task<ICollection<VehicleOwnershipChange>> GetEntryForVehicleOwnershipChange(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vehicleOwnershipChange = await DTO.VehicleOwnershipChange(
                "SELECT * FROM tbVehicleOwnershipChange WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vehicleOwnershipChange;
        }
        /// <summary>
        /// Differs from GetEntryForVehicleOwnershipChange only in the key column, so a row holding
        /// this EntryID in both customerentryid and newcustomerentryid is returned by both methods.
        /// </summary>
        public async Task<ICollection<VehicleOwnershipChange>> GetEntryForVehicleOwnershipChangeT(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vehicleOwnershipChange = await DTO.VehicleOwnershipChange(
                "SELECT * FROM tbVehicleOwnershipChange WHERE newcustomerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vehicleOwnershipChange;
        }


        /// <summary>
        /// Reads tbVehiclePlateNumberAppn by customerentryid with the shared filter handling.
        /// </summary>
        public async Task<ICollection<VehiclePlateNumberAppn>> GetEntryForVehiclePlateNumberAppn(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vehiclePlateNumberAppn = await DTO.VehiclePlateNumberAppn(
                "SELECT * FROM tbVehiclePlateNumberAppn WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vehiclePlateNumberAppn;
        }
        /// <summary>
        /// Although the name says Me, this returns Vendor items: tbVendor rows whose
        /// customerentryid holds this customer's EntryID.
        /// </summary>
        public async Task<ICollection<Vendor>> GetEntryForMe(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vendor = await DTO.Vendor(
                "SELECT * FROM tbVendor WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vendor;
        }
        /// <summary>
        /// Reads tbVerificationAuthorisation by customerentryid, highest documentnumber first.
        /// </summary>
        public async Task<ICollection<VerificationAuthorisation>> GetEntryForVerificationAuthorisation(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var verificationAuthorisation = await DTO.VerificationAuthorisation(
                "SELECT * FROM tbVerificationAuthorisation WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return verificationAuthorisation;
        }

        /// <summary>
        /// Reads tbVerificationPin by customerentryid; an empty result is whatever
        /// DTO.VerificationPin yields for zero rows.
        /// </summary>
        public async Task<ICollection<VerificationPin>> GetEntryForVerificationPin(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var verificationPin = await DTO.VerificationPin(
                "SELECT * FROM tbVerificationPin WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return verificationPin;
        }
        /// <summary>
        /// Reads tbVerificationPinAttempt keyed on customerentryid of the attempt rows themselves,
        /// with the same filter and sort.
        /// </summary>
        public async Task<ICollection<VerificationPinAttempt>> GetEntryForVerificationPinAttempt(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var verificationPinAttempt = await DTO.VerificationPinAttempt(
                "SELECT * FROM tbVerificationPinAttempt WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return verificationPinAttempt;
        }
        /// <summary>
        /// Reads tbVesselNameAppn by customerentryid with the shared filter handling.
        /// </summary>
        public async Task<ICollection<VesselNameAppn>> GetEntryForVesselNameAppn(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vesselNameAppn = await DTO.VesselNameAppn(
                "SELECT * FROM tbVesselNameAppn WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vesselNameAppn;
        }
        /// <summary>
        /// Reads tbVesselOwnership by customerentryid, highest documentnumber first.
        /// </summary>
        public async Task<ICollection<VesselOwnership>> GetEntryForVesselOwnership(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vesselOwnership = await DTO.VesselOwnership(
                "SELECT * FROM tbVesselOwnership WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vesselOwnership;
        }
        /// <summary>
        /// Reads tbVesselOwnershipAppn by customerentryid with the shared filter handling.
        /// </summary>
        public async Task<ICollection<VesselOwnershipAppn>> GetEntryForVesselOwnershipAppn(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vesselOwnershipAppn = await DTO.VesselOwnershipAppn(
                "SELECT * FROM tbVesselOwnershipAppn WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vesselOwnershipAppn;
        }
        /// <summary>
        /// Reads tbVesselRegisterAppn by customerentryid, highest documentnumber first.
        /// </summary>
        public async Task<ICollection<VesselRegisterAppn>> GetEntryForVesselRegisterAppn(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var vesselRegisterAppn = await DTO.VesselRegisterAppn(
                "SELECT * FROM tbVesselRegisterAppn WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return vesselRegisterAppn;
        }
        /// <summary>
        /// Reads tbWasteCharge by customerentryid with the shared filter handling.
        /// </summary>
        public async Task<ICollection<WasteCharge>> GetEntryForWasteCharge(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var wasteCharge = await DTO.WasteCharge(
                "SELECT * FROM tbWasteCharge WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return wasteCharge;
        }
        /// <summary>
        /// Reads tbWasteTruck by customerentryid, highest documentnumber first.
        /// </summary>
        public async Task<ICollection<WasteTruck>> GetEntryForWasteTruck(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var wasteTruck = await DTO.WasteTruck(
                "SELECT * FROM tbWasteTruck WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return wasteTruck;
        }
        /// <summary>
        /// Reads tbWedding by customerentryid with the shared filter handling.
        /// </summary>
        public async Task<ICollection<Wedding>> GetEntryForWedding(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var wedding = await DTO.Wedding(
                "SELECT * FROM tbWedding WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return wedding;
        }
        /// <summary>
        /// Returns tbWhtCollection rows where this customer is in customerentryid;
        /// GetEntryForWhtCollectionT reads the same table by vendorentryid.
        /// </summary>
        public async Task<ICollection<WhtCollection>> GetEntryForWhtCollection(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var whtCollection = await DTO.WhtCollection(
                "SELECT * FROM tbWhtCollection WHERE customerentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return whtCollection;
        }
        /// <summary>
        /// Compares this customer's EntryID against vendorentryid instead. With EntryID 42 the key
        /// clause becomes "vendorentryid = 42", so the result depends on the same number being used
        /// in that column.
        /// </summary>
        public async Task<ICollection<WhtCollection>> GetEntryForWhtCollectionT(string strWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "")
            {
                if (!strWhere.Trim().ToLower().StartsWith("and")) { strWhere = " and " + strWhere; }
            }

            var whtCollection = await DTO.WhtCollection(
                "SELECT * FROM tbWhtCollection WHERE vendorentryid = " + this.EntryID.ToString()
                + strWhere + " order by documentnumber desc");


            return whtCollection;
        }
    }
}
