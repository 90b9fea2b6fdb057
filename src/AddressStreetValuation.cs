/*
 * Partial model for one year's average land and property rent and sale prices per square metre on
 * a street. It also carries audit fields, a deletion flag, a row version, SysRef and a static
 * SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	public partial class AddressStreetValuation {
		public int EntryID {get; set ;}
		public int AddressStreetFK {get; set ;}
		public int ValuationYear {get; set ;}
		/// <summary>
		/// Each of the four averages is nullable, so any one can be absent on its own.
		/// </summary>
		public decimal? AverageLandRentPerSquareMeter {get; set ;}
		public decimal? AverageLandSalesPricePerSquareMeter {get; set ;}
		public decimal? AveragePropertyRentPerSquareMeter {get; set ;}
		public decimal? AveragePropertySalesPricePerSquareMeter {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		/// <summary>
		/// Static, so one value backed by _SysDataSP is shared across all instances.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
