using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
	/// <summary>Class AddressBookUser_Search.</summary>
	public partial class AddressBookUser_Search
	{
		/// <summary>Gets or sets the EntryID_1.</summary>
		/// <value>The EntryID_1.</value>
		[DebuggerNonUserCode]
		public int? EntryID_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the EntryID_2.</summary>
		/// <value>The EntryID_2.</value>
		[DebuggerNonUserCode]
		public int? EntryID_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the UserDataFK_1.</summary>
		/// <value>The UserDataFK_1.</value>
		[DebuggerNonUserCode]
		public int? UserDataFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the UserDataFK_2.</summary>
		/// <value>The UserDataFK_2.</value>
		[DebuggerNonUserCode]
		public int? UserDataFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressCountryFK_1.</summary>
		/// <value>The AddressCountryFK_1.</value>
		[DebuggerNonUserCode]
		public int? AddressCountryFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressCountryFK_2.</summary>
		/// <value>The AddressCountryFK_2.</value>
		[DebuggerNonUserCode]
		public int? AddressCountryFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressStateFK_1.</summary>
		/// <value>The AddressStateFK_1.</value>
		[DebuggerNonUserCode]
		public int? AddressStateFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressStateFK_2.</summary>
		/// <value>The AddressStateFK_2.</value>
		[DebuggerNonUserCode]
		public int? AddressStateFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressTownFK_1.</summary>
		/// <value>The AddressTownFK_1.</value>
		[DebuggerNonUserCode]
		public int? AddressTownFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressTownFK_2.</summary>
		/// <value>The AddressTownFK_2.</value>
		[DebuggerNonUserCode]
		public int? AddressTownFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressStreetFK_1.</summary>
		/// <value>The AddressStreetFK_1.</value>
		[DebuggerNonUserCode]
		public int? AddressStreetFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressStreetFK_2.</summary>
		/// <value>The AddressStreetFK_2.</value>
		[DebuggerNonUserCode]
		public int? AddressStreetFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressBuildingFK_1.</summary>
		/// <value>The AddressBuildingFK_1.</value>
		[DebuggerNonUserCode]
		public int? AddressBuildingFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressBuildingFK_2.</summary>
		/// <value>The AddressBuildingFK_2.</value>
		[DebuggerNonUserCode]
		public int? AddressBuildingFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressLine1_1.</summary>
		/// <value>The AddressLine1_1.</value>
		[DebuggerNonUserCode]
		public string AddressLine1_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressLine1_2.</summary>
		/// <value>The AddressLine1_2.</value>
		[DebuggerNonUserCode]
		public string AddressLine1_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressLine2_1.</summary>
		/// <value>The AddressLine2_1.</value>
		[DebuggerNonUserCode]
		public string AddressLine2_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressLine2_2.</summary>
		/// <value>The AddressLine2_2.</value>
		[DebuggerNonUserCode]
		public string AddressLine2_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressTypesFK_1.</summary>
		/// <value>The AddressTypesFK_1.</value>
		[DebuggerNonUserCode]
		public int? AddressTypesFK_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the AddressTypesFK_2.</summary>
		/// <value>The AddressTypesFK_2.</value>
		[DebuggerNonUserCode]
		public int? AddressTypesFK_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsActive_1.</summary>
		/// <value>The IsActive_1.</value>
		[DebuggerNonUserCode]
		public bool? IsActive_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsActive_2.</summary>
		/// <value>The IsActive_2.</value>
		[DebuggerNonUserCode]
		public bool? IsActive_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsPrimary_1.</summary>
		/// <value>The IsPrimary_1.</value>
		[DebuggerNonUserCode]
		public bool? IsPrimary_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsPrimary_2.</summary>
		/// <value>The IsPrimary_2.</value>
		[DebuggerNonUserCode]
		public bool? IsPrimary_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsBilling_1.</summary>
		/// <value>The IsBilling_1.</value>
		[DebuggerNonUserCode]
		public bool? IsBilling_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsBilling_2.</summary>
		/// <value>The IsBilling_2.</value>
		[DebuggerNonUserCode]
		public bool? IsBilling_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsShipping_1.</summary>
		/// <value>The IsShipping_1.</value>
		[DebuggerNonUserCode]
		public bool? IsShipping_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the IsShipping_2.</summary>
		/// <value>The IsShipping_2.</value>
		[DebuggerNonUserCode]
		public bool? IsShipping_2
		{
			get;
			set;
		}
		/// <summary>Gets or sets the Notes_1.</summary>
		/// <value>The Notes_1.</value>
		[DebuggerNonUserCode]
		public string Notes_1
		{
			get;
			set;
		}
		/// <summary>Gets or sets the Notes_2.</summary>
		/// <value>The Notes_2.</value>
		[DebuggerNonUserCode]
		public string Notes_2
		{
			get;
			set;
		}

        #if REPEAT // built in AddressBookUser_Search.Query.cs
        /// <summary>The system data sp</summary>
        string _SysDataSP = $"Sys{DataUtils.EntityName}";
        /// <summary>Gets or sets the sys data sp.</summary>
        /// <value>The sys data sp.</value>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        /// <summary>Searches this instance.</summary>
        /// <returns>System.String.</returns>
        public string Search() =>
			$"Exec {SysDataSP} "
			+$" {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))}"

			+ (EntryID_1 == null ? "" : $", {MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
			+ (EntryID_2 == null ? "" : $", {MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
			+ (UserDataFK_1 == null ? "" : $", {MyCode.Utils.valNull(UserDataFK_1.ToString(), true)}")
			+ (UserDataFK_2 == null ? "" : $", {MyCode.Utils.valNull(UserDataFK_2.ToString(), true)}")
			+ (AddressCountryFK_1 == null ? "" : $", {MyCode.Utils.valNull(AddressCountryFK_1.ToString(), true)}")
			+ (AddressCountryFK_2 == null ? "" : $", {MyCode.Utils.valNull(AddressCountryFK_2.ToString(), true)}")
			+ (AddressStateFK_1 == null ? "" : $", {MyCode.Utils.valNull(AddressStateFK_1.ToString(), true)}")
			+ (AddressStateFK_2 == null ? "" : $", {MyCode.Utils.valNull(AddressStateFK_2.ToString(), true)}")
			+ (AddressTownFK_1 == null ? "" : $", {MyCode.Utils.valNull(AddressTownFK_1.ToString(), true)}")
			+ (AddressTownFK_2 == null ? "" : $", {MyCode.Utils.valNull(AddressTownFK_2.ToString(), true)}")
			+ (AddressStreetFK_1 == null ? "" : $", {MyCode.Utils.valNull(AddressStreetFK_1.ToString(), true)}")
			+ (AddressStreetFK_2 == null ? "" : $", {MyCode.Utils.valNull(AddressStreetFK_2.ToString(), true)}")
			+ (AddressBuildingFK_1 == null ? "" : $", {MyCode.Utils.valNull(AddressBuildingFK_1.ToString(), true)}")
			+ (AddressBuildingFK_2 == null ? "" : $", {MyCode.Utils.valNull(AddressBuildingFK_2.ToString(), true)}")
			+ (AddressLine1_1 == null ? "" : $", {MyCode.Utils.valNull(AddressLine1_1, false)}")
			+ (AddressLine2_1 == null ? "" : $", {MyCode.Utils.valNull(AddressLine2_1, false)}")
			+ (AddressTypesFK_1 == null ? "" : $", {MyCode.Utils.valNull(AddressTypesFK_1.ToString(), true)}")
			+ (AddressTypesFK_2 == null ? "" : $", {MyCode.Utils.valNull(AddressTypesFK_2.ToString(), true)}")
			+ (IsActive_1 == null ? "" : $", {MyCode.Utils.valNull(IsActive_1.ToString(), true)}")
			+ (IsPrimary_1 == null ? "" : $", {MyCode.Utils.valNull(IsPrimary_1.ToString(), true)}")
			+ (IsBilling_1 == null ? "" : $", {MyCode.Utils.valNull(IsBilling_1.ToString(), true)}")
			+ (IsShipping_1 == null ? "" : $", {MyCode.Utils.valNull(IsShipping_1.ToString(), true)}")
			+ (Notes_1 == null ? "" : $", {MyCode.Utils.valNull(Notes_1, false)}")
			;
	}	
}
