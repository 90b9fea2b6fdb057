/*
 * Loads the child records of this address location. Each method checks the optional filter with
 * CRUD.IsFilterCondition and prefixes it with " and " when it needs one. It then appends the
 * filter to a condition that matches the child table's EntryID to this.EntryID and awaits the
 * matching DTO loader, which returns rows in descending order of a date column. The methods share
 * nothing but this.EntryID and can be called in any order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocation
    {
        public async Task<ICollection<TaxAudit>> getTaxAudits(string strCriteria = "")
        {
            // A filter that IsFilterCondition rejects throws System.Exception before any query
            // text is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            // The filter is left unchanged when it is blank or already starts with "and" in any
            // case after trimming. Otherwise "Amount > 0" becomes " and Amount > 0", and the
            // leading space keeps it apart from the id digits.
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // With EntryID 7 and filter "Amount > 0" the condition is "TaxAudits.EntryID=7 and
            // Amount > 0 order by Property(TaxAudits.DocDate) desc".
            List<TaxAudit> taxAudits = await DTO.TaxAudit("TaxAudits.EntryID=" + this.EntryID + strCriteria + " order by Property(TaxAudits.DocDate) desc");

            return taxAudits;
        }

        public async Task<ICollection<WasteCharge>> getWasteCharges(string strCriteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // The same steps as getTaxAudits, but the rows are ordered by AsAtDate.
            List<WasteCharge> wasteCharges = await DTO.WasteCharge("WasteCharges.EntryID=" + this.EntryID + strCriteria + " order by Property(WasteCharges.AsAtDate) desc");

            return wasteCharges;
        }

        public async Task<ICollection<WasteWater>> getWasteWater(string strCriteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // This table prefix is the singular WasteWater, so a filter that names columns must
            // use that prefix too.
            List<WasteWater> wasteWaters = await DTO.WasteWater("WasteWater.EntryID=" + this.EntryID + strCriteria + " order by Property(WasteWater.SampleDate) desc");

            return wasteWaters;
        }

        public async Task<ICollection<WhtOnRent>> getWhtOnRents(string strCriteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // The rows are ordered by DocDate, as in getTaxAudits.
            List<WhtOnRent> whtOnRents = await DTO.WhtOnRent("WhtOnRents.EntryID=" + this.EntryID + strCriteria + " order by Property(WhtOnRents.DocDate) desc");

            return whtOnRents;
        }

        public async Task<ICollection<TitleDocValidationAppn>> getTitleDocValidationAppns(string strCriteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // Applications are ordered by AppointmentDate, so the latest appointment comes first.
            List<TitleDocValidationAppn> titleDocValidationAppns = await DTO.TitleDocValidationAppn("TitleDocValidationAppns.EntryID=" + this.EntryID + strCriteria + " order by Property(TitleDocValidationAppns.AppointmentDate) desc");

            return titleDocValidationAppns;
        }

        public async Task<ICollection<VehicleAccidentReport>> getVehicleAccidentReport(string strCriteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // Reports are ordered by AccidentDate, most recent first.
            List<VehicleAccidentReport> vehicleAccidentReports = await DTO.VehicleAccidentReport("VehicleAccidentReports.EntryID=" + this.EntryID + strCriteria + " order by Property(VehicleAccidentReports.AccidentDate) desc");

            return vehicleAccidentReports;
        }

        public async Task<ICollection<VerificationLog>> getVerificationLogs(string strCriteria = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strCriteria)) throw new System.Exception("Invalid filter");
            if (strCriteria.Trim() != "" && !strCriteria.Trim().ToLower().StartsWith("and"))
                strCriteria = " and " + strCriteria;

            // Log entries are ordered by EntryDate, most recent first.
            List<VerificationLog> verificationLogs = await DTO.VerificationLog("VerificationLogs.EntryID=" + this.EntryID + strCriteria + " order by Property(VerificationLogs.EntryDate) desc");

            return verificationLogs;
        }
    }
}
