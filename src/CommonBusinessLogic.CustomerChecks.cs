/*
 * Validation rules for buildings, corporates, customers, noncorporates, their locations and
 * streets, each reporting a failure by throwing a plain Exception whose message names the record,
 * usually by EntryID. Related records are loaded through awaited foreign-key accessors or DTO
 * queries before being tested. The two-flag customer and noncorporate checks first run the base
 * check of the same name with fewer arguments, then add stricter rules when a flag is set. Several
 * checks catch inner failures and rethrow with the owning record's EntryID appended, so nested
 * messages read outward from the first fault.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class CommonBusinessLogic
	{
		/// <summary>
		/// A building must have its coordinates (Lat and Lng).
		/// </summary>
		public static void ValidateLatLng(AddressBuilding building)
		{
			// Either coordinate missing fails the building; both must hold values.
			if (!building.Lat.HasValue || !building.Lng.HasValue)
			{
				throw new Exception("Latitude and longitude not specified for Building with EntryID: " + building.EntryID);
			}
		}

		public static async Task ValidateCorporate(Corporate corporate)
		{
			if (!corporate.IncorpnDate.HasValue)
			{
				throw new Exception("Incorporation date not specified for Corporate with EntryID: " + corporate.EntryID + " and Corporate Full Name: " + corporate.CorporateFullName);
			}
			if (!corporate.IncorporationState.HasValue)
			{
				throw new Exception("Incorporation state not specified for Corporate with EntryID: " + corporate.EntryID + " and Corporate Full Name: " + corporate.CorporateFullName);
			}
			if (!corporate.IncorporationCountry.HasValue)
			{
				throw new Exception("Incorporation country not specified for Corporate with EntryID: " + corporate.EntryID + " and Corporate Full Name: " + corporate.CorporateFullName);
			}
			// The incorporation state's own country key must equal the corporate's incorporation
			// country, so a state picked from another country is rejected.
			if (corporate.AddressStateIncorporationState.AddressCountryFK !=
				corporate.IncorporationCountry)
			{
				throw new Exception("State " +
					corporate.AddressStateIncorporationState.StateName + " does not belong to country "
					+ corporate.AddressCountryIncorporationCountry.CountryName + " in Corporate with EntryID: " + corporate.EntryID
					+ " and Corporate Full Name: " + corporate.CorporateFullName);
			}
			var customers = await corporate.CustomerCorporateFKs();
			// RCNo does not depend on the customer, so the first customer that has any bank
			// account throws when RCNo is empty; customers without accounts never trigger it.
			foreach (var item in customers)
			{
				var bankAccounts = await item.CustomerBankAccountCustomerFKs();
				if (bankAccounts.Any() &&
					!corporate.RCNo.HasValue)
				{
					throw new Exception("Bank Accounts specified but RCNo not specified for Corporate with EntryID: " + corporate.EntryID + " and Corporate Full Name: " + corporate.CorporateFullName);
				}
			}
			if (corporate.ParentFK.HasValue)
			{
				// The parent is checked with both flags false, applying only the lighter customer
				// rules to it.
				await CommonBusinessLogic.ValidateCustomer(corporate.CorporateParentFK, false, false);
			}
		}
		public static async Task ValidateCustomer(Customer customer, bool lowIfAnyTaxAuthority)
		{
			await CommonBusinessLogic.ValidateCustomer(customer);
			// Only when the flag is set must the customer have bank accounts and tax authorities,
			// and no alerts.
			if (lowIfAnyTaxAuthority)
			{
				try
				{
					var bankAccounts = await customer.CustomerBankAccountCustomerFKs();
					if (!bankAccounts.Any())
					{
						throw new Exception("Bank Accounts not specified for Customer " + CustomerFullName(customer));
					}
					var taxAuthorities = await customer.CustomerTaxAuthorityCustomerFKs();
					if (!taxAuthorities.Any())
					{
						throw new Exception("TaxAuthority not specified for Customer " + CustomerFullName(customer));
					}
					var customerAlerts = await customer.CustomerAlertCustomerFKs();
					// Any alert record at all fails the check.
					if (customerAlerts.Any())
					{
						throw new Exception("CustomerAlert not specified for Customer " + CustomerFullName(customer));
					}
					if (customer.CorporateFK.HasValue)
					{
						var corporateStaffings = await DTO.CorporateStaffing(Utils.QueryTag + "CorporateFK=" + customer.CorporateFK);
						// A corporate-linked customer needs at least two staffing rows; a null
						// result or one row throws.
						if (corporateStaffings == null ||
							corporateStaffings.Count < 2)
						{
							throw new Exception("CorporateStaffing not specified for Customer " + CustomerFullName(customer));
						}
					}
				}
				catch (Exception exception)
				{
					// The inner message is kept and the EntryID appended, e.g. "TaxAuthority not
					// specified for Customer X. Error for Customer with EntryID: 7".
					string msg = exception.Message;
					throw new Exception(msg + ". Error for Customer with EntryID: " + customer.EntryID);
				}
			}
		}
		public static async Task ValidateNoncorporate(Noncorporate noncorporate, bool lowIfAnyMinistryEmployee = false, bool low = false)
		{
			await CommonBusinessLogic.ValidateNoncorporate(noncorporate, lowIfAnyMinistryEmployee);
			// Either flag selects the strict path; with both false only ValidateLocation runs.
			if (lowIfAnyMinistryEmployee || low)
			{
				try
				{
					// The MWVA customer linked to this noncorporate is fetched; only the first
					// match is used.
					var customers = await DTO.Customer(Utils.QueryTag + $"Type=\"{CustomerType.MWVA.DatabaseValue()}\" and NoncorporateFK=" + noncorporate.EntryID);
					var customer = customers.FirstOrDefault();
					if (customer == null)
					{
						throw new Exception("CustomerMWVA not found for Noncorporate " + CustomerFullName(noncorporate));
					}
					// The low flag becomes lowIfAnyTaxAuthority, so with only
					// lowIfAnyMinistryEmployee set the customer gets just its base check.
					await CommonBusinessLogic.ValidateCustomer(customer, low);
				}
				catch (Exception exception)
				{
					string msg = exception.Message;
					throw new Exception(msg + ". Error for Noncorporate with EntryID: " + noncorporate.EntryID);
				}
				// This loop is outside the try, so location errors are not suffixed with the
				// noncorporate EntryID.
				var noncorporateLocations = await noncorporate.NoncorporateLocationNoncorporateFKs();
				foreach (var item in noncorporateLocations)
				{
					// The building key is checked first because ValidateLatLng reads the building
					// navigation next.
					if (!item.AddressLocationAddressLocationFK.AddressBuildingFK.HasValue)
					{
						throw new Exception("Building not specified for Noncorporate location with EntryID: " + item.EntryID + " for Noncorporate " + CustomerFullName(noncorporate));
					}
					// Throws if the building lacks Lat or Lng.
					CommonBusinessLogic.ValidateLatLng(item.AddressLocationAddressLocationFK.AddressBuildingAddressBuildingFK);
					if (!item.LandlordFK.HasValue)
					{
						throw new Exception("Landlord not specified for Noncorporate location " + CommonBusinessLogic.GetAddressLocation(item.AddressLocationAddressLocationFK) + " for Noncorporate " + CustomerFullName(noncorporate));
					}
				}
			} else
			{
			   await ValidateLocation(noncorporate);
			}
		}
		public static async Task ValidateCorporateLocation(Corporate corporate)
		{
			try
			{
				// At least one corporate location must exist, per the message for corporates
				// having a postal box.
				var corporateLocations = await corporate.CorporateLocationCorporateFKs();
				if (!corporateLocations.Any())
				{
					throw new Exception("Corporate Locations not defined for Corporate " + CustomerFullName(corporate) + " having Postal Box");
				}
			}
			catch (Exception exception)
			{
				string msg = exception.Message;
				throw new Exception(msg + ". Error for Corporate with EntryID: " + corporate.EntryID
								 );
			}
		}
		public static async Task ValidateNoncorporateLocation(Noncorporate noncorporate)
		{
			try
			{
				// At least one noncorporate location must exist, mirroring the corporate check.
				var noncorporateLocations = await noncorporate.NoncorporateLocationNoncorporateFKs();
				if (!noncorporateLocations.Any())
				{
					throw new Exception("Noncorporate Locations not defined for Noncorporate " + CustomerFullName(noncorporate) + " having Postal Box");
				}
			}
			catch (Exception exception)
			{
				string msg = exception.Message;
				throw new Exception(msg + ". Error for Noncorporate with EntryID: " + noncorporate.EntryID
								 );
			}
		}
		public static async void ValidateStreet(AddressStreet street)
		{
			if (street != null)
			{
				// Adjoining streets are required only when no adjoin key is set.
				if (!street.AddressStreetAdjoinFK.HasValue)
				{
					var streetTownFK = await ErpWeb.Services.MyCode.Utils.GetDT_IntNVAsync(Utils.QueryTag + "Select TownFK from " + Entities.A15AddressStreet_Table + " where EntryID=" + street.AddressTownFK);
					// A looked-up value of 11 requires both adjoining streets; 10 or below
					// requires neither.
					if (streetTownFK > 10)
					{
						if (!street.AdjoiningStreet1.HasValue)
						{
							throw new Exception("Adjoining Street1 not specified in Street " + street.StreetAreaName + " without town FK [> 10]");
						}
						if (!street.AdjoiningStreet2.HasValue)
						{
							throw new Exception("Adjoining Street2 not specified in Street " + street.StreetAreaName + " without town FK [> 10]");
						}
					}
				}
			}
		}
	}
}
