using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	/// <summary>
	/// A street within a town, with optional links to adjoining and previous street records.
	/// </summary>
	public partial class AddressStreet {
		#if REPEAT // built in AddressStreet.Mapped.cs
		public int EntryID {get; set ;}
		public int AddressTownFK {get; set ;}
		public string StreetAreaName {get; set ;}
		public string GoogleStreetName {get; set ;}
		public string ZipCode {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		#endif
		/// <summary>
		/// The adjoining and previous street links are all nullable ints; a street with no
		/// neighbours keeps them null.
		/// </summary>
		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? AdjoiningStreet1 {get; set ;}
		public int? AdjoiningStreet2 {get; set ;}
		public int? PreviousStreetNameFK {get; set ;}
		#endif
		/// <summary>
		/// Byte, so the count it holds is limited to 0 to 255.
		/// </summary>
		#if REPEAT // built in AddressStreet.Mapped.cs
		public byte? AdjoiningCount {get; set ;}
		public int? AddressStreetAdjoinFK {get; set ;}
		#endif
	}
}
