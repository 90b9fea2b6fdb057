/*
 * Loads the child records of one AddressLocation. Each method pairs a related record type with the
 * DTO method of the same name. Every method follows the same path: it rejects the caller's filter
 * unless CRUD.IsFilterCondition accepts it, adds "and " to a non-blank filter that does not
 * already start with "and", then builds query text around this instance's EntryID and awaits the
 * DTO call. Most methods send a full SELECT over a table whose AddressLocationFK equals EntryID.
 * The rest send only a condition on DC_EntryID with the filter appended. EntryID is the only
 * instance state read.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	public partial class AddressLocation
	{
		/// <summary>
		/// Example: with EntryID 42 and filter "IsActive = 1", the text sent is "SELECT * FROM
		/// AddressLocationAmenity WHERE AddressLocationFK = 42 and IsActive = 1 ". With an empty
		/// filter the text ends "= 42  " and matches every row whose AddressLocationFK is 42.
		/// </summary>
		public async Task<ICollection<AddressLocationAmenity>> GetTbAddressLocationAmenity(String CustomFilter) 
		{ 
			// The check runs on the raw filter, before any trimming or prefixing, so what it
			// accepts is exactly what gets concatenated. A rejection throws a plain Exception, and
			// no query text is built or sent.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			// The prefix test trims and lowercases first, so "AND x = 1" and "  and x = 1" are
			// left as they are. A blank or whitespace-only filter gets no prefix and adds only
			// spaces after the first condition. The trimmed copy is used only for the test; the
			// untrimmed value is what gets appended.
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			// The filter lands directly after the AddressLocationFK condition, which is why it
			// must begin with and; without the prefix the two conditions would run together.
			List<AddressLocationAmenity> rawrecords = await DTO.AddressLocationAmenity("SELECT * FROM AddressLocationAmenity WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			// The List is returned as the ICollection by reference conversion, so callers receive
			// the same instance the DTO method produced.
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationAttachment>> GetTbAddressLocationAttachment(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<AddressLocationAttachment> rawrecords = await DTO.AddressLocationAttachment("SELECT * FROM AddressLocationAttachment WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationGroupMembers>> GetTbAddressLocationGroupMembers(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<AddressLocationGroupMembers> rawrecords = await DTO.AddressLocationGroupMembers("SELECT * FROM AddressLocationGroupMembers WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationLease>> GetTbAddressLocationLease(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			// Each table name is written out per method rather than derived from the type name, as
			// here with tbl_AddressLocationLease.
			List<AddressLocationLease> rawrecords = await DTO.AddressLocationLease("SELECT * FROM tbl_AddressLocationLease WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationOccupant>> GetTbAddressLocationOccupant(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<AddressLocationOccupant> rawrecords = await DTO.AddressLocationOccupant("SELECT * FROM AddressLocationOccupant WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationOwner>> GetTbAddressLocationOwner(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<AddressLocationOwner> rawrecords = await DTO.AddressLocationOwner("SELECT * FROM AddressLocationOwner WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationUsage>> GetTbAddressLocationUsage(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<AddressLocationUsage> rawrecords = await DTO.AddressLocationUsage("SELECT * FROM AddressLocationUsage WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<AddressLocationValuation>> GetTbAddressLocationValuation(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			// Unlike the SELECT-based siblings, this passes a condition on DC_EntryID followed by
			// ORDER BY DC_EntryDateTime Desc with OFFSET 0 ROWS FETCH NEXT 1 ROWS ONLY, so at most
			// one row comes back: the latest by DC_EntryDateTime. The filter sits before the ORDER
			// BY, so it still joins the condition, and a filter carrying its own ORDER BY would
			// collide with this one.
			List<AddressLocationValuation> rawrecords = await DTO.AddressLocationValuation("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + "  order by DC_EntryDateTime Desc OFFSET 0 ROWS FETCH NEXT 1 ROWS ONLY");
			return rawrecords; 
		} 		

		public async Task<ICollection<BankName>> GetTbBankName(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			// BankName, BilledProperty, BillHeader and CacCompany query tables with a tb prefix,
			// again spelled out here rather than taken from the type name.
			List<BankName> rawrecords = await DTO.BankName("SELECT * FROM tbBankName WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<BillBoardBooking>> GetTbBillBoardBooking(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<BillBoardBooking> rawrecords = await DTO.BillBoardBooking("SELECT * FROM BillBoardBooking WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<BilledMeter>> GetTbBilledMeter(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			// Like the biometric, CacBodMeeting and CacReturns methods, this sends only
			// "DC_EntryID = <EntryID> <filter> " and matches on DC_EntryID rather than
			// AddressLocationFK. For EntryID 42 and filter "x = 1" the text is "DC_EntryID = 42
			// and x = 1 ".
			List<BilledMeter> rawrecords = await DTO.BilledMeter("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<BilledProperty>> GetTbBilledProperty(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<BilledProperty> rawrecords = await DTO.BilledProperty("SELECT * FROM tbBilledProperty WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<BillHeader>> GetTbBillHeader(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<BillHeader> rawrecords = await DTO.BillHeader("SELECT * FROM tbBillHeader WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		/// <summary>
		/// The three biometric methods differ only in the record type and the DTO method called;
		/// each uses the DC_EntryID condition form.
		/// </summary>
		public async Task<ICollection<BiometricFace>> GetTbBiometricFace(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<BiometricFace> rawrecords = await DTO.BiometricFace("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<BiometricFinger>> GetTbBiometricFinger(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<BiometricFinger> rawrecords = await DTO.BiometricFinger("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<BiometricIris>> GetTbBiometricIris(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<BiometricIris> rawrecords = await DTO.BiometricIris("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<CacBodMeeting>> GetTbCacBodMeeting(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<CacBodMeeting> rawrecords = await DTO.CacBodMeeting("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<CacCompany>> GetTbCacCompany(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			List<CacCompany> rawrecords = await DTO.CacCompany("SELECT * FROM tbCacCompany WHERE AddressLocationFK = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		public async Task<ICollection<CacReturns>> GetTbCacReturns(String CustomFilter) 
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(CustomFilter)) throw new Exception("Invalid filter");
			if (CustomFilter.Trim() != "" && !CustomFilter.Trim().ToLower().StartsWith("and"))
				CustomFilter = "and " + CustomFilter;

			// This is the last of the DC_EntryID-form methods. A new child method copies one of
			// the two query shapes in this file, and the guard and prefix steps must stay ahead of
			// the query build.
			List<CacReturns> rawrecords = await DTO.CacReturns("DC_EntryID = " + this.EntryID.ToString() + " " + CustomFilter + " ");
			return rawrecords; 
		} 		

		}
}
