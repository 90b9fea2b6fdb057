/*
 * Loads the child records of one bill detail entry from fourteen separate tables, with one async
 * method per record type. Every method takes the same path: it turns an optional caller-supplied
 * filter into an extra AND clause, builds a select that matches the table's TransactionID to this
 * instance's EntryID, and passes that SQL text to the DTO method of the same name, which returns a
 * List. EntryID is the only state the methods share, so it should hold the entry's ID before any
 * call, and the methods can be called in any order. Rows always come back sorted by row_id
 * ascending.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BillDetails
    {
        /// <summary>
        /// Returns the tbWhtOnDividendBeneficiaries rows whose TransactionID equals this entry's
        /// EntryID, narrowed by the optional condition; the other methods below repeat this pattern
        /// and differ only in table and DTO call.
        /// </summary>
        public async Task<ICollection<WhtOnDividendBeneficiaries>> GetWhtOnDividendBeneficiaries(string condition = "")
        {
            // The condition must not be null, since Trim is called on it directly; an empty or
            // whitespace-only string adds no filter at all.
            if (condition.Trim() != "")
            {
                // A leading "where" is removed so the filter can follow the built-in TransactionID
                // test, e.g. "Where Amount > 0" is trimmed, matched case-insensitively, cut to "
                // Amount > 0" and becomes " and  Amount > 0", while "Amount > 0" becomes " and
                // Amount > 0". Only the first five characters are checked, so any condition that
                // begins with those letters loses them.
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            // EntryID is written into the SQL as a quoted string, and the extra condition is
            // placed before "order by", so it must be a plain boolean expression and cannot carry
            // its own ordering.
            List<WhtOnDividendBeneficiaries> whtOnDividendBeneficiaries = await DTO.WhtOnDividendBeneficiaries("select * from [tbWhtOnDividendBeneficiaries] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            // The List from the DTO is returned as ICollection; an entry with no matching rows
            // gives whatever the DTO returns for an empty result.
            return whtOnDividendBeneficiaries;
        }

        /// <summary>
        /// Same pattern as above, reading tbWhtOnContracts through DTO.WhtOnContract.
        /// </summary>
        public async Task<ICollection<WhtOnContract>> GetWhtOnContract(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<WhtOnContract> whtOnContracts = await DTO.WhtOnContract("select * from [tbWhtOnContracts] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return whtOnContracts;
        }

        /// <summary>
        /// Same pattern, reading tbWedding through DTO.Wedding.
        /// </summary>
        public async Task<ICollection<Wedding>> GetWedding(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<Wedding> wedding = await DTO.Wedding("select * from [tbWedding] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return wedding;
        }

        /// <summary>
        /// Same pattern, reading tbWasteCharge through DTO.WasteCharge.
        /// </summary>
        public async Task<ICollection<WasteCharge>> GetWasteCharge(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<WasteCharge> wasteCharge = await DTO.WasteCharge("select * from [tbWasteCharge] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return wasteCharge;

        }
        
        /// <summary>
        /// Same pattern, reading tbVesselRegisterAppn through DTO.VesselRegisterAppn.
        /// </summary>
        public async Task<ICollection<VesselRegisterAppn>> GetVesselRegisterAppn(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VesselRegisterAppn> vesselRegisterAppn = await DTO.VesselRegisterAppn("select * from [tbVesselRegisterAppn] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vesselRegisterAppn;
        }

        /// <summary>
        /// Same pattern, reading tbVesselOwnershipAppn through DTO.VesselOwnershipAppn.
        /// </summary>
        public async Task<ICollection<VesselOwnershipAppn>> GetVesselOwnershipAppn(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VesselOwnershipAppn> vesselOwnershipAppn = await DTO.VesselOwnershipAppn("select * from [tbVesselOwnershipAppn] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vesselOwnershipAppn;
        }

        /// <summary>
        /// Same pattern, reading tbVesselNameAppn through DTO.VesselNameAppn.
        /// </summary>
        public async Task<ICollection<VesselNameAppn>> GetVesselNameAppn(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VesselNameAppn> vesselNameAppn = await DTO.VesselNameAppn("select * from [tbVesselNameAppn] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vesselNameAppn;

        }
        
        /// <summary>
        /// Same pattern, reading tbVesselInsurance through DTO.VesselInsurance.
        /// </summary>
        public async Task<ICollection<VesselInsurance>> GetVesselInsurance(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VesselInsurance> vesselInsurance = await DTO.VesselInsurance("select * from [tbVesselInsurance] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vesselInsurance;

        }
        /// <summary>
        /// Same pattern; the rows come from the table tbVesselOwnershipChange and are mapped by
        /// DTO.VehicleOwnershipChange.
        /// </summary>
        public async Task<ICollection<VehicleOwnershipChange>> GetVehicleOwnershipChange(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VehicleOwnershipChange> vehicleOwnershipChange = await DTO.VehicleOwnershipChange("select * from [tbVesselOwnershipChange] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vehicleOwnershipChange;
        }
        /// <summary>
        /// Same pattern, reading tbVerificationLog through DTO.VerificationLog.
        /// </summary>
        public async Task<ICollection<VerificationLog>> GetVerificationLog(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VerificationLog> verificationLog = await DTO.VerificationLog("select * from [tbVerificationLog] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return verificationLog;

        }

        /// <summary>
        /// Same pattern, but the source table is bgoParkingGarageDetails rather than a tb-prefixed
        /// table; it still needs TransactionID and row_id columns.
        /// </summary>
        public async Task<ICollection<VehicleParking>> GetVehicleParking(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VehicleParking> vehicleParking = await DTO.VehicleParking("select * from [bgoParkingGarageDetails] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vehicleParking;

        }
        /// <summary>
        /// Same pattern, reading tbVehicleRoadWorthiness through DTO.VehicleRoadWorthiness.
        /// </summary>
        public async Task<ICollection<VehicleRoadWorthiness>> GetVehicleRoadWorthiness(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VehicleRoadWorthiness> vehicleRoadWorthiness = await DTO.VehicleRoadWorthiness("select * from [tbVehicleRoadWorthiness] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vehicleRoadWorthiness;
        }
        /// <summary>
        /// Same pattern; rows come from bgoPlateNumber, which also has to supply TransactionID and
        /// row_id columns.
        /// </summary>
        public async Task<ICollection<VehiclePlateNumberAppn>> GetVehiclePlateNumberAppn(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VehiclePlateNumberAppn> vehiclePlateNumberAppn = await DTO.VehiclePlateNumberAppn("select * from [bgoPlateNumber] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vehiclePlateNumberAppn;

        }
        /// <summary>
        /// Same pattern, reading tbVehiclePlateAssigned through DTO.VehiclePlateAssigned.
        /// </summary>
        public async Task<ICollection<VehiclePlateAssigned>> GetVehiclePlateAssigned(string condition = "")
        {
            if (condition.Trim() != "")
            {
                condition = " and " + (condition.Trim().ToLower().StartsWith("where") ? condition.Trim().Substring(5) : condition);
            }
            List<VehiclePlateAssigned> vehiclePlateAssigned = await DTO.VehiclePlateAssigned("select * from [tbVehiclePlateAssigned] where TransactionID='" + EntryID.ToString() + "'" + condition + " order by row_id asc");
            return vehiclePlateAssigned;

        }
       
    }
}
