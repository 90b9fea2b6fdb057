using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	/// <summary>
	/// A customer's ownership of an address location, with optional title document details.
	/// </summary>
	public partial class AddressLocationOwner {
		#if REPEAT // built in AddressLocationOwner.Mapped.cs
		public int EntryID {get; set ;}
		public int AddressLocationFK {get; set ;}
		public int CustomerFK {get; set ;}
		public DateTime StartDate {get; set ;}
		public DateTime? EndDate {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		#endif
		/// <summary>
		/// These three title fields are read from their own columns after the common audit columns;
		/// all three may be empty.
		/// </summary>
		#if REPEAT // built in AddressLocationOwner.Mapped.cs
		public int? OwnershipTitleTypeFK {get; set ;}
		public string TitleDocReference {get; set ;}
		public DateTime? TitleDocLastValidated {get; set ;}
		#endif
	}
}
