/*
 * Extends Currency with asynchronous queries that read job records from database views. Each query
 * keeps only rows whose CurrID equals this currency's EntryID and sorts them by EntryID. Every
 * method turns the caller's optional Condition into an extra AND clause, builds one SELECT
 * statement, awaits the DTO method for that row type and returns the list as an ICollection.
 * EntryID is the only state read, so it must be set first, and the methods can run in any order.
 * Condition must be non-null, since Trim is called on it at once.
 */
using System;  
using System.Collections.Generic;  
using System.ComponentModel.DataAnnotations;  
using System.ComponentModel.DataAnnotations.Schema;  
using System.Threading.Tasks;  
namespace ErpWeb.Services.Models  
{  
    public partial class Currency  
    {  
        public async Task<ICollection<JobAdvert>> JobAdverts(string Condition)
        { 
            // When the trimmed text starts with "where" in any case, its first five characters are
            // dropped, so "Where Amount > 0" becomes " And  Amount > 0". Otherwise the untrimmed
            // text is used, so "Amount > 0" becomes " And Amount > 0". A whitespace-only Condition
            // skips this branch and only adds spaces before Order By.
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // With EntryID 7 and Condition "Amount > 0", the statement is "Select * From
            // vtJobAdverts Where CurrID=7 And Amount > 0 Order By EntryID". Condition is SQL text
            // and must fit after the CurrID test.
            List<JobAdvert> J = await DTO.JobAdvert("Select * From vtJobAdverts Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            // No copy is made, so the returned object is the List the DTO call produced.
            return J;
        }

        public async Task<ICollection<JobAirfare>> JobAirfares(string Condition)
        {
            // Condition is inserted without parentheses, so a caller using Or must bracket it.
            // "(A=1 Or B=2)" keeps the CurrID test applying to both parts.
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // Order By EntryID sorts ascending, so the list comes back in id order whatever the
            // view's own order.
            List<JobAirfare> J = await DTO.JobAirfare("Select * From vtJobAirfares Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobAllowance>> JobAllowances(string Condition)
        { 
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // ToLower uses the current culture for the "where" test. Substring(5) relies on that
            // test having matched five characters at the start of the trimmed text.
            List<JobAllowance> J = await DTO.JobAllowance("Select * From vtJobAllowances Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobAuditFees>> JobAuditFees(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // Each call builds and runs a fresh query, and nothing is cached on the currency.
            List<JobAuditFees> J = await DTO.JobAuditFees("Select * From vtJobAuditFees Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobBandwidth>> JobBandwidths(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobBandwidth> J = await DTO.JobBandwidth("Select * From vtJobBandwidth Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobBuildingInsurance>> JobBuildingInsurances(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // An EntryID of 0 is not rejected and simply queries CurrID=0.
            List<JobBuildingInsurance> J = await DTO.JobBuildingInsurance("Select * From vtJobBuildingInsurance Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobBuildingMtce>> JobBuildingMtces(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // Exceptions from the DTO call or a null Condition are not caught here. Because the
            // method is async, they surface when the returned task is awaited.
            List<JobBuildingMtce> J = await DTO.JobBuildingMtce("Select * From vtJobBuildingMtce Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobContractPayment>> JobContractPayments(string Condition)
        { 
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobContractPayment> J = await DTO.JobContractPayment("Select * From vtJobContractPayment Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobCustomsClearance>> JobCustomsClearances(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobCustomsClearance> J = await DTO.JobCustomsClearance("Select * From vtJobCustomsClearance Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobCustomsClearance>> JobDmes(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobCustomsClearance> J = await DTO.JobCustomsClearance("Select * From vtJobDms Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobDrivingLicense>> JobDrivingLicenses(string Condition)
        { 
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobDrivingLicense> J = await DTO.JobDrivingLicense("Select * From vtJobDrivingLicense Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobElectricty>> JobElectricties(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // Leading spaces in a Condition that does not start with "where" are kept, so "  A=1"
            // gives " And   A=1".
            List<JobElectricty> J = await DTO.JobElectricty("Select * From vtJobElectricty Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobEntertainement>> JobEntertainements(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobEntertainement> J = await DTO.JobEntertainement("Select * From vtJobEntertainement Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtces(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobEquipmentMtce> J = await DTO.JobEquipmentMtce("Select * From vtJobEquipmentMtce Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobFuelSupply>> JobFuelSupplies(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobFuelSupply> J = await DTO.JobFuelSupply("Select * From vtJobFuelSupply Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobGenFuel>> JobGenFuels(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // The result count is not limited here, so every matching view row is loaded.
            List<JobGenFuel> J = await DTO.JobGenFuel("Select * From vtJobGenFuel Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobGenMtce>> JobGenMtces(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            List<JobGenMtce> J = await DTO.JobGenMtce("Select * From vtJobGenMtce Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }

        public async Task<ICollection<JobHotelStay>> JobHotelStays(string Condition)
        {
            if (Condition.Trim() != "")
                Condition = " And " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            // The filter column in these queries is CurrID, unlike the CurrencyID field used by
            // the Fetch methods of Currency.
            List<JobHotelStay> J = await DTO.JobHotelStay("Select * From vtJobHotelStays Where CurrID=" + this.EntryID.ToString() + Condition + " Order By EntryID");
            return J;
        }
    }  
}
