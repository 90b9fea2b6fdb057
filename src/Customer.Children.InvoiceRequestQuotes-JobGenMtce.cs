using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        #if REPEAT // built in Customer.Children.GoodsIssuance-InvoiceItemDeductionBeneficiary.cs
        public async Task<ICollection<InvoiceItemDeductionBeneficiary>> GetInvoiceItemDeductionBeneficiary(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.InvoiceItemDeductionBeneficiary("SELECT * FROM tbInvoiceItemDeductionBeneficiary WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        #endif
        public async Task<ICollection<InvoiceRequestQuotes>> GetInvoiceRequestQuotes(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.InvoiceRequestQuotes("SELECT * FROM tbInvoiceRequestQuotes WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<IppFundingAccount>> GetIppFundingAccount(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.IppFundingAccount("SELECT * FROM tbIppFundingAccount WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<Job>> GetJob(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.Job("SELECT * FROM tbJob WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobAdvert>> GetJobAdvert(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobAdvert("SELECT * FROM tbJobAdvert WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobBandwidth>> GetJobBandwidth(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobBandwidth("SELECT * FROM tbJobBandwidth WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobBuildingMtce>> GetJobBuildingMtce(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobBuildingMtce("SELECT * FROM tbJobBuildingMtce WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobCustomsClearance>> GetJobCustomsClearance(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobCustomsClearance("SELECT * FROM tbJobCustomsClearance WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobElectricty>> GetJobElectricty(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobElectricty("SELECT * FROM tbJobElectricty WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobGenFuel>> GetJobGenFuel(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobGenFuel("SELECT * FROM tbJobGenFuel WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
        public async Task<ICollection<JobGenMtce>> GetJobGenMtce(string key = "")
        {
            if (key.Trim() != "")
            {
                key = " AND " + (key.Trim().ToLower().StartsWith("where") ? key.Trim().Substring(5) : key);
            }
            return await DTO.JobGenMtce("SELECT * FROM tbJobGenMtce WHERE CustomerId =" + this.EntryID.ToString() + key + " AND IsDeleted=0 ORDER BY AccountName ");
        }
    }
}
