using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	/// <summary>
	/// A town within a state, keyed by AddressStateFK.
	/// </summary>
	public partial class AddressTown {
		#if REPEAT // built in AddressTown.Columns.cs
		public int EntryID {get; set ;}
		public int AddressStateFK {get; set ;}
		#endif
		/// <summary>
		/// LGA and TownName are read by named keys, unlike most columns here.
		/// </summary>
		#if REPEAT // built in AddressTown.Columns.cs
		public string LGA {get; set ;}
		public string TownName {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		#endif
	}
}
