/*
 * Partial model for a customer's occupancy of an address location over a date range. It carries an
 * optional property usage link, nullable audit fields, a deletion flag, a row version and SysRef.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	public partial class AddressLocationOccupant {
		public int EntryID {get; set ;}
		public int AddressLocationFK {get; set ;}
		public int CustomerFK {get; set ;}
		public DateTime StartDate {get; set ;}
		/// <summary>
		/// Nullable while StartDate is not, so an occupancy can have a start with no end recorded.
		/// </summary>
		public DateTime? EndDate {get; set ;}
		public int? PropertyUsageFK {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
