/*
 * Maps one customer address book row to tbAddressBookCustomer and loads each parent record on
 * first use by running a DTO query on its key, then keeps it in a private field.
 * ToStringUrlParameters writes the row as "Name:value{??}" pairs inside braces, and ToString,
 * ToStringUrl and ToStringJson only post-process that one string. The static ALL and Row* methods
 * build exec command text for the stored procedure held in the shared SysDataSP. Each command
 * passes the session user and session ids, plus paging or row-navigation arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	[Table("tbAddressBookCustomer", Schema = "dbo")]
	public partial class AddressBookCustomer
	{
		/// <summary>
		/// Cache for CustomerCustomerFK. It is filled by the first read while CustomerFK &gt;= 1,
		/// and every later read returns it without another query.
		/// </summary>
		private Customer _CustomerCustomerFK;

		private AddressCountry _AddressCountryAddressCountryFK;

		private AddressState _AddressStateAddressStateFK;

		private AddressTown _AddressTownAddressTownFK;

		private AddressStreet _AddressStreetAddressStreetFK;

		private AddressBuilding _AddressBuildingAddressBuildingFK;

		private AddressTypes _AddressTypesAddressTypesFK;

		/// <summary>
		/// Static, so one value is shared by every instance and by all static command builders.
		/// Setting SysDataSP changes the procedure named by every later ALL or Row* call.
		/// </summary>
		private static string _sSysDataSP = "spSys_Data_UI";

		public string _ModelName
		{
			get
			{
				return "AddressBookCustomer";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbAddressBookCustomer";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "exec spGet_AddressBookCustomers";
			}
		}

		public override string ToString()
		{
			// All braces and {??} separators are removed, so fields run together with no
			// delimiter. For example, EntryID 5 and CustomerFK 2 give
			// "EntryID:5CustomerFK:2IsActive:True...".
			return ToStringUrlParameters(false).Replace("{??}", "").Replace("{", "")
				.Replace("}", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// The first Replace removes every "{", which turns each "{??}" into "??}". The second
			// turns every "}" into "{". Traced: "{EntryID:5{??}IsActive:True}" becomes
			// "EntryID:5??}IsActive:True}" and then "EntryID:5??{IsActive:True{".
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "{")
				.Replace("::", "")
				.Replace(";;", ";")
				.Replace(";;}", "}");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Non-nullable keys (EntryID, CustomerFK, AddressBuildingFK) are omitted when below 1,
			// and nullable keys are omitted when null. With withParents, a key is replaced by the
			// parent's own nested output, which fires that parent's lazy query. The bool fields
			// and SysRowVersion are always written. Notes, the audit fields and SysRef write
			// "null" instead of being omitted.
			return "{"
				+ ((EntryID >= 1) ? "EntryID:" + EntryID.ToString() + "{??}" : "") + ((CustomerFK < 1) ? "" : ((!withParents) ? "CustomerFK:" + CustomerFK.ToString() + "{??}" : "CustomerCustomerFK:" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "{??}")) + ((!AddressCountryFK.HasValue) ? "" : (withParents ? ("AddressCountryAddressCountryFK:" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "{??}") : ("AddressCountryFK:" + AddressCountryFK.ToString() + "{??}"))) + ((!AddressStateFK.HasValue) ? "" : (withParents ? ("AddressStateAddressStateFK:" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "{??}") : ("AddressStateFK:" + AddressStateFK.ToString() + "{??}"))) + ((!AddressTownFK.HasValue) ? "" : (withParents ? ("AddressTownAddressTownFK:" + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + "{??}") : ("AddressTownFK:" + AddressTownFK.ToString() + "{??}"))) + ((!AddressStreetFK.HasValue) ? "" : (withParents ? ("AddressStreetAddressStreetFK:" + AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) + "{??}") : ("AddressStreetFK:" + AddressStreetFK.ToString() + "{??}"))) + ((AddressBuildingFK < 1) ? "" : ((!withParents) ? ("AddressBuildingFK:" + AddressBuildingFK.ToString() + "{??}") : ("AddressBuildingAddressBuildingFK:" + AddressBuildingAddressBuildingFK.ToStringUrlParameters(withParents) + "{??}"))) + ((!string.IsNullOrEmpty(AddressLine1)) ? ("AddressLine1:" + AddressLine1 + "{??}") : "") + ((!string.IsNullOrEmpty(AddressLine2)) ? ("AddressLine2:" + AddressLine2 + "{??}") : "") + ((!AddressTypesFK.HasValue) ? "" : (withParents ? ("AddressTypesAddressTypesFK:" + AddressTypesAddressTypesFK.ToStringUrlParameters(withParents) + "{??}") : ("AddressTypesFK:" + AddressTypesFK.ToString() + "{??}")))
				+ "IsActive:" + IsActive.ToString()
				+ "{??}IsPrimary:" + IsPrimary.ToString()
				+ "{??}IsBilling:" + IsBilling.ToString()
				+ "{??}IsShipping:" + IsShipping.ToString()
				+ "{??}" + ((!string.IsNullOrEmpty(Notes)) ? ("Notes:" + Notes + "{??}") : "Notes:null{??}") + (CreatedBy.HasValue ? "CreatedBy:" + CreatedBy.ToString() + "{??}" : "CreatedBy:null{??}") + (CreatedOn.HasValue ? "CreatedOn:" + CreatedOn.ToString() + "{??}" : "CreatedOn:null{??}") + (UpdatedBy.HasValue ? "UpdatedBy:" + UpdatedBy.ToString() + "{??}" : "UpdatedBy:null{??}") + (UpdatedOn.HasValue ? "UpdatedOn:" + UpdatedOn.ToString() + "{??}" : "UpdatedOn:null{??}")
				+ "IsDeleted:" + IsDeleted.ToString()
				+ "{??}SysRowVersion:" + SysRowVersion.ToString()
				+ "{??}" + ((!string.IsNullOrEmpty(SysRef)) ? ("SysRef:" + SysRef + "{??}") : "SysRef:null{??}")
				+ "}";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("{??}", "").Replace("{", "")
				.Replace("}", "");
		}

		[ForeignKey("CustomerFK")]
		[InverseProperty("AddressBookCustomerCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				// CustomerFK is a plain int, so 0 (the default) means no customer and no query is
				// run. A value of 7 queries EntryID = 7.
				if (CustomerFK >= 1)
				{
					// When the query finds no row, FirstOrDefault yields null. Because ?? treats a
					// stored null as empty, the next read runs the query again.
					return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[ForeignKey("AddressCountryFK")]
		[InverseProperty("AddressBookCustomerAddressCountryFKs")]
		public virtual AddressCountry AddressCountryAddressCountryFK
		{
			get
			{
				// Only a null key skips the lookup. A key of 0 still runs a query.
				if (AddressCountryFK.HasValue)
				{
					return _AddressCountryAddressCountryFK ?? (_AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + AddressCountryFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[ForeignKey("AddressStateFK")]
		[InverseProperty("AddressBookCustomerAddressStateFKs")]
		public virtual AddressState AddressStateAddressStateFK
		{
			get
			{
				if (AddressStateFK.HasValue)
				{
					return _AddressStateAddressStateFK ?? (_AddressStateAddressStateFK = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID = " + AddressStateFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[InverseProperty("AddressBookCustomerAddressTownFKs")]
		[ForeignKey("AddressTownFK")]
		public virtual AddressTown AddressTownAddressTownFK
		{
			get
			{
				if (AddressTownFK.HasValue)
				{
					return _AddressTownAddressTownFK ?? (_AddressTownAddressTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID = " + AddressTownFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[InverseProperty("AddressBookCustomerAddressStreetFKs")]
		[ForeignKey("AddressStreetFK")]
		public virtual AddressStreet AddressStreetAddressStreetFK
		{
			get
			{
				if (AddressStreetFK.HasValue)
				{
					return _AddressStreetAddressStreetFK ?? (_AddressStreetAddressStreetFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID = " + AddressStreetFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[InverseProperty("AddressBookCustomerAddressBuildingFKs")]
		[ForeignKey("AddressBuildingFK")]
		public virtual AddressBuilding AddressBuildingAddressBuildingFK
		{
			get
			{
				// AddressBuildingFK is a plain int like CustomerFK, so the test is >= 1 rather
				// than HasValue.
				if (AddressBuildingFK >= 1)
				{
					return _AddressBuildingAddressBuildingFK ?? (_AddressBuildingAddressBuildingFK = DTO.AddressBuilding_X("SELECT * FROM tbAddressBuilding WHERE EntryID = " + AddressBuildingFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[ForeignKey("AddressTypesFK")]
		[InverseProperty("AddressBookCustomerAddressTypesFKs")]
		public virtual AddressTypes AddressTypesAddressTypesFK
		{
			get
			{
				if (AddressTypesFK.HasValue)
				{
					return _AddressTypesAddressTypesFK ?? (_AddressTypesAddressTypesFK = DTO.AddressTypes_X("SELECT * FROM tbAddressTypes WHERE EntryID = " + AddressTypesFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// A missing session value is sent as "-1". pageNo and pageSize use the invariant
			// culture so the digits are never localized. For example, pageNo 2 and pageSize 25 end
			// the text with "@pageNo= 2, @pageSize= 25", following the 'AddressBookCustomer_X'
			// name and the filter.
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', 'AddressBookCustomer_X', @filterWhere = " + Utils.valNull(search) + ",  @pageNo= " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize= " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// The Row* builders share ALL's prefix and filter but send no paging. Instead they
			// pass id under one named parameter, and the stored procedure picks the row. The four
			// methods differ only in that parameter's name.
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', 'AddressBookCustomer_X', @filterWhere = " + Utils.valNull(search) + ",  @utid_row_first= " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', 'AddressBookCustomer_X', @filterWhere = " + Utils.valNull(search) + ",  @utid_row_last= " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', 'AddressBookCustomer_X', @filterWhere = " + Utils.valNull(search) + ",  @utid_row_previous= " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', 'AddressBookCustomer_X', @filterWhere = " + Utils.valNull(search) + ",  @utid_row_next= " + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Unlike the other address keys, this one is non-nullable, so "no building" is 0 and the
		/// checks above use &lt; 1 or &gt;= 1.
		/// </summary>
		public int AddressBuildingFK { get; set; }
		public int? AddressCountryFK { get; set; }
		public string AddressLine1 { get; set; }
		public string AddressLine2 { get; set; }
		public int? AddressStateFK { get; set; }
		public int? AddressStreetFK { get; set; }
		public int? AddressTownFK { get; set; }
		public int? AddressTypesFK { get; set; }
		public int? CountryCountryFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string CustomerAddressFName { get; set; }
		public int CustomerFK { get; set; }
		public int EntryID { get; set; }
		public bool IsActive { get; set; }
		public bool IsBilling { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsPrimary { get; set; }
		public bool IsShipping { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Static wrapper over _sSysDataSP. Assigning it affects all instances and all commands
		/// built afterwards.
		/// </summary>
		public static string SysDataSP { get { return _sSysDataSP; } set { _sSysDataSP = value; } }
		public string SysRef { get; set; }
		/// <summary>
		/// Always serialized, even when 0, because it is emitted without a presence check.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
