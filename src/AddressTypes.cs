using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	/// <summary>
	/// Lookup list of address types; it has no SysRef column, so none is read.
	/// </summary>
	public partial class AddressTypes {
		#if REPEAT // built in AddressTypes.Mapped.cs
		public int EntryID {get; set ;}
		public string AddressType {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		#endif
	}
}
