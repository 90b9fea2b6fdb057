/*
 * Partial model for one year's average land and property rent and sale prices per square metre at
 * an address location. It also carries nullable audit fields, a deletion flag, a row version and
 * SysRef.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	public partial class AddressLocationValuation {
		public int EntryID {get; set ;}
		public int AddressLocationFK {get; set ;}
		public int ValuationYear {get; set ;}
		/// <summary>
		/// All four averages are nullable decimals, so any of them can be missing for a given year
		/// while the others are set.
		/// </summary>
		public decimal? AvgLandRentPerSquareMeter {get; set ;}
		public decimal? AvgLandSalesPricePerSquareMeter {get; set ;}
		public decimal? AvgPropertyRentPerSquareMeter {get; set ;}
		public decimal? AvgPropertySalesPricePerSquareMeter {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
	}
}
