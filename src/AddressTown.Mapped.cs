namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;
    using System.Globalization;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[Table("tbAddressTown", Schema = "dbo")]
    public partial class AddressTown
	{
		
		#if REPEAT // built in AddressTown.Columns.cs
		public string _ModelName { get { return "AddressTown"; } }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		public string _TableName { get { return "tbAddressTown"; } }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		public string _SelectSQL { get { return "SELECT EntryID,AddressStateFK,LGA,TownName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion FROM dbo.tbAddressTown"; } }
		#endif

		// Note Xml serialisation does not support circular references which exist in this model.
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("NULL", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "").Replace("NULL", "")
                                                      .Replace("/n", "%0A").Replace(",", "%2C").Replace("\"", "%22");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                        (EntryID < 1 ? "EntryID=NULL&" : "EntryID=" + EntryID + "&") +
                        (AddressStateFK < 1 ? "" : (!withParents ? "AddressStateFK=" + AddressStateFK + "&"
                                                                 : "AddressStateAddressStateFK=[" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "]&")) +
                        (string.IsNullOrEmpty(LGA) ? "LGA=NULL&" : "LGA=" + LGA + "&") +
                        (string.IsNullOrEmpty(TownName) ? "TownName=NULL&" : "TownName=" + TownName + "&") +
                        (!CreatedBy.HasValue ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy + "&") +
                        (!CreatedOn.HasValue ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn + "&") +
                        (!UpdatedBy.HasValue ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy + "&") +
                        (!UpdatedOn.HasValue ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn + "&") +
                        "IsDeleted=" + IsDeleted + "&" +
                        "SysRowVersion=" + SysRowVersion + "&" +
                        (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL&" : "SysRef=" + SysRef + "&") +
                  "#";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#", "").Replace("NULL", "");
        }

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressTownFKs(string sqlFilter = "")
        {
            return await DTO.AddressBookCustomer_AddressTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressTownFKs(string sqlFilter = "")
        {
            return await DTO.AddressBookEmployee_AddressTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressTownFKs(string sqlFilter = "")
        {
            return await DTO.AddressBookUser_AddressTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressTownFKs(string sqlFilter = "")
        {
            return await DTO.AddressLocation_AddressTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<AddressStreet>> AddressStreetAddressTownFKs(string sqlFilter = "")
        {
            return await DTO.AddressStreet_AddressTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<Employee>> EmployeeBirthTownFKs(string sqlFilter = "")
        {
            return await DTO.Employee_BirthTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<JobAirfare>> JobAirfareStartLocationFKs(string sqlFilter = "")
        {
            return await DTO.JobAirfare_StartLocationFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<JobAirfare>> JobAirfareEndLocationFKs(string sqlFilter = "")
        {
            return await DTO.JobAirfare_EndLocationFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceShippedFroms(string sqlFilter = "")
        {
            return await DTO.JobCustomsClearance_ShippedFrom_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<LicensedCustomer>> LicensedCustomerActivityLocationFKs(string sqlFilter = "")
        {
            return await DTO.LicensedCustomer_ActivityLocationFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistoryWorkPlaces(string sqlFilter = "")
        {
            return await DTO.NoncorporateWorkHistory_WorkPlace_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<TaxAuthority>> TaxAuthorityAddressTownFKs(string sqlFilter = "")
        {
            return await DTO.TaxAuthority_AddressTownFK_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		#if REPEAT // built in AddressTown.Columns.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public virtual async Task<ICollection<Vacancylocation>> VacancylocationLocations(string sqlFilter = "")
        {
            return await DTO.Vacancylocation_Location_X(EntryID.ToString(), sqlFilter);
        }
		#endif

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int addressStateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string lGA;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string townName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;

		[ForeignKey("AddressStateFK")]
		[InverseProperty("AddressTownAddressStateFKs")]
		public virtual AddressState AddressStateAddressStateFK
		{
			get
			{
				return AddressStateFK >= 1 ? addressStateAddressStateFK ?? (addressStateAddressStateFK = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + AddressStateFK).FirstOrDefault()) : null;
			}
		}
		private AddressState addressStateAddressStateFK;

		private static string sysDataSP = "SysAddressTown";
		
		#if REPEAT // built in AddressTown.Columns.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXECUTE " + Models.AddressTown.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
																			  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
																			  ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
																			  ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture.NumberFormat) +
																			  ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXECUTE " + Models.AddressTown.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
																			  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
																			  ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
																			  ", @FirstRowEntryID=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXECUTE " + Models.AddressTown.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
																			  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
																			  ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
																			  ", @LastRowEntryID=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXECUTE " + Models.AddressTown.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
																			  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
																			  ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
																			  ", @PreviousRowEntryID=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXECUTE " + Models.AddressTown.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
																			  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
																			  ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
																			  ", @NextRowEntryID=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}
		#endif
        public bool? IsActive { get; set; }
        public int? TownPK { get; set; }
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AddressTown_Search
	{
		#region Search Parameters and Substitutes

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string addressStateFKSubstitute_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string addressStateFKSubstitute_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? addressStateFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? addressStateFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string lGA_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string townName_1;

		private string sysDataSP = "SysAddressTown";
		public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
		#endregion

		#if REPEAT // built in AddressTown_Search.cs
		public string Search()
		{
			return "EXECUTE " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
													", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
													(EntryID_1 == null ? "" : ", @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
													(EntryID_2 == null ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
													(AddressStateFK_1 == null ? "" : ", @AddressStateFK1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressStateFK_1.ToString(), true)) +
													(AddressStateFK_2 == null ? "" : ", @AddressStateFK2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressStateFK_2.ToString(), true)) +
													(LGA_1 == null ? "" : ", @LGA1=" + ErpWeb.Services.MyCode.Utils.valNull(LGA_1, false)) +
													(TownName_1 == null ? "" : ", @TownName1=" + ErpWeb.Services.MyCode.Utils.valNull(TownName_1, false));
		}
		#endif
    }
}
