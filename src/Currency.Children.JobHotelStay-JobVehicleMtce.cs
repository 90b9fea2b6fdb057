using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Currency.Children.BilledPreviousYearsArrears-DonationRequest.cs
    [Table("tbCurrency", Schema = "dbo")]
    #endif
    public partial class Currency
    {
		/// <summary>
		/// Lists this currency's hotel stay records, newest job number first. WhereClause is an
		/// optional extra condition. It is joined to the currency filter with AND, so it narrows
		/// that filter rather than replacing it. Every method below has the same shape. Each
		/// differs only in the DTO call and the table named in the filter.
		/// </summary>
		public async Task<ICollection<JobHotelStay>> JobHotelStay(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			// A clause that already starts with "and" is used as given. The check ignores case and
			// leading spaces. Any other clause gets " AND " in front so it can follow the currency
			// condition. For example, "Amount > 100" becomes " AND Amount > 100". Null or blank
			// input is left alone. A null string adds nothing when concatenated, and a blank one
			// adds only spaces.
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			// The pieces must stay in this order: the currency condition, then the extra clause,
			// then ORDER BY, which has to end the statement. ORDER BY names tbMaster, so the query
			// the DTO call builds around this text must include that table. The CurrencyID column
			// is qualified with its table name, which keeps each method tied to its own expense
			// table.
			var list = await DTO.JobHotelStay(@"WHERE tbJobHotelStay.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobLegalFees>> JobLegalFees(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobLegalFees(@"WHERE tbJobLegalFees.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobMedical>> JobMedical(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobMedical(@"WHERE tbJobMedical.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobProfessionalFees>> JobProfessionalFees(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobProfessionalFees(@"WHERE tbJobProfessionalFees.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFees(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobSoftwareDevelopmentFees(@"WHERE tbJobSoftwareDevelopmentFees.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobSoftwareLicenseFees(@"WHERE tbJobSoftwareLicenseFees.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobSupplies>> JobSupplies(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobSupplies(@"WHERE tbJobSupplies.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobTax>> JobTax(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobTax(@"WHERE tbJobTax.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobTelephone>> JobTelephone(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobTelephone(@"WHERE tbJobTelephone.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobTradingLicensePermits>> JobTradingLicensePermits(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobTradingLicensePermits(@"WHERE tbJobTradingLicensePermits.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobTraining>> JobTraining(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobTraining(@"WHERE tbJobTraining.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobTransportFare>> JobTransportFare(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobTransportFare(@"WHERE tbJobTransportFare.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobVehicleFuel>> JobVehicleFuel(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobVehicleFuel(@"WHERE tbJobVehicleFuel.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobVehicleInsurance>> JobVehicleInsurance(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobVehicleInsurance(@"WHERE tbJobVehicleInsurance.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobVehicleLicense>> JobVehicleLicense(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobVehicleLicense(@"WHERE tbJobVehicleLicense.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}

		public async Task<ICollection<JobVehicleMtce>> JobVehicleMtce(string WhereClause = null)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			if (!string.IsNullOrWhiteSpace(WhereClause) && !WhereClause.Trim().ToLower().StartsWith("and"))
				WhereClause = " AND " + WhereClause;

			var list = await DTO.JobVehicleMtce(@"WHERE tbJobVehicleMtce.CurrencyID=" + this.EntryID + WhereClause + @" 
				order by tbMaster.JobNumber DESC ");
			return list;
		}
	}
}
