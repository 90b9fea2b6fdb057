using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	/// <summary>
	/// A state belonging to a country, keyed by AddressCountryFK.
	/// </summary>
	public partial class AddressState {
		#if REPEAT // built in AddressState.Columns.cs
		public int EntryID {get; set ;}
		public int AddressCountryFK {get; set ;}
		public string StateName {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		#endif
		/// <summary>
		/// Filled with an empty string fallback when read, so callers see "" more often than null.
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public string SysRef {get; set ;}
		#endif
	}
}
