/*
 * Loads records tied to this location, mostly by matching a table's LocationID column against this
 * instance's EntryID and adding an optional caller condition. Methods that take a condition
 * normalize it first: they cut off a leading Where keyword and join the rest with And. The job
 * methods that call spGetJobsByLocation instead pass a fixed numeric code, the EntryID and a fixed
 * text tag, and build nothing from q. Every method returns the DTO loader's result directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

	public partial class AddressLocation
	{
		/// <summary>
		/// q must not be null, because Trim is called on it before any test. An empty or
		/// whitespace-only q skips the rewrite and is appended unchanged.
		/// </summary>
		public async Task<ICollection<IcePayment>> IcePaymentAsync(string q)
		{
			if (q.Trim() != "")
			{
				// Only a q that starts with where, in any case, is trimmed and loses its first
				// five characters; any other q keeps its original spacing. Example: ' Where Amount
				// > 0' becomes ' And  Amount > 0', so the query ends Where LocationID = 9 And
				// Amount > 0.
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			// The query has no Order By, so row order is left to the database.
			return await DTO.IcePayment(@" Select * From dbo.IcePayment Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<Inspection>> InspectionAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.Inspection(@" Select * From dbo.Inspection Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JobBandwidth>> JobBandwidthAsync(string q)
		{

			// The numeric code 76 and the tag 'BANDWIDTH' are passed as written. The argument
			// order is code, location EntryID, tag, and the other spGetJobsByLocation calls in
			// this class repeat that order with their own code and tag.
			return await DTO.JobBandwidth(@" exec spGetJobsByLocation 76, " + this.EntryID.ToString() + ", 'BANDWIDTH' ");

		}

		public async Task<ICollection<JobBuildingMtce>> JobBuildingMtceAsync(string q)
		{

			return await DTO.JobBuildingMtce(@" exec spGetJobsByLocation 804, " + this.EntryID.ToString() + ", 'BUILDING' ");

		}

		public async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JobCustomsClearance(@" Select * From dbo.JobCustomsClearance Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JobElectricty>> JobElectrictyAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JobElectricty(@" Select * From dbo.JobElectricty Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceAsync(string q)
		{

			return await DTO.JobEquipmentMtce(@" exec spGetJobsByLocation 805, " + this.EntryID.ToString() + ", 'EQMTCE' ");

		}

		public async Task<ICollection<JobFuelSupply>> JobFuelSupplyAsync(string q)
		{

			return await DTO.JobFuelSupply(@" exec spGetJobsByLocation 806, " + this.EntryID.ToString() + ", 'FUEL' ");

		}

		public async Task<ICollection<JobGenFuel>> JobGenFuelAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JobGenFuel(@" Select * From dbo.JobGenFuel Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JobGenMtce>> JobGenMtceAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JobGenMtce(@" Select * From dbo.JobGenMtce Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JobHotelStay>> JobHotelStayAsync(string q)
		{

			return await DTO.JobHotelStay(@" exec spGetJobsByLocation 81, " + this.EntryID.ToString() + ", 'STAY' ");

		}

		public async Task<ICollection<JobSupplies>> JobSuppliesAsync(string q)
		{

			return await DTO.JobSupplies(@" exec spGetJobsByLocation 1058, " + this.EntryID.ToString() + ", 'SUPPLIES' ");

		}

		public async Task<ICollection<JobTransportFare>> JobTransportFareAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JobTransportFare(@" Select * From dbo.JobTransportFare Where LocationID = " + this.EntryID.ToString() + q);

		}

		/// <summary>
		/// Builds exactly the same query as JobTransportFareAsync, so both return the
		/// dbo.JobTransportFare rows for this location.
		/// </summary>
		public async Task<ICollection<JobTransportFare>> JobTransportFareAsync_1(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JobTransportFare(@" Select * From dbo.JobTransportFare Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JudicialCase>> JudicialCaseAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JudicialCase(@" Select * From dbo.JudicialCase Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<JudicialCourt>> JudicialCourtAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.JudicialCourt(@" Select * From dbo.JudicialCourt Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<LicenseApplicationAddress>> LicenseApplicationAddressAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.LicenseApplicationAddress(@" Select * From dbo.LicenseApplicationAddress Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<LocationServiceProvider>> LocationServiceProviderAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			return await DTO.LocationServiceProvider(@" Select * From dbo.LocationServiceProvider Where LocationID = " + this.EntryID.ToString() + q);

		}

		public async Task<ICollection<MedicalHospital>> MedicalHospitalAsync(string q)
		{
			if (q.Trim() != "")
			{
				q = " And " + (q.Trim().ToLower().StartsWith("where") ? q.Trim().Substring(5) : q);
			}

			// A condition written as 'Where Name Like ...' and one written as 'Name Like ...' end
			// up as the same filter after And.
			return await DTO.MedicalHospital(@" Select * From dbo.MedicalHospital Where LocationID = " + this.EntryID.ToString() + q);

		}

	}

}
