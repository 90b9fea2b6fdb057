using System.Globalization;
using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using DTO = ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
	public partial class Hospital_Search
	{
		#if REPEAT // built in Hospital_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? CorporateFK_1 { get; set; }
		public int? AddressLocationFK_1 { get; set; }
		public DateTime? DateAdded_1 { get; set; }
		public bool? IsSuspended_1 { get; set; }
		public decimal? AnnualRetainerShip_1 { get; set; }
		public int? BillDetailsFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? CorporateFK_2 { get; set; }
		public int? AddressLocationFK_2 { get; set; }
		public DateTime? DateAdded_2 { get; set; }
		public bool? IsSuspended_2 { get; set; }
		public decimal? AnnualRetainerShip_2 { get; set; }
		public int? BillDetailsFK_2 { get; set; }
		#endif

		string orderBy = Schema.Hospital.PrimaryKey;
		
		public Hospital_Search()
		{
		}
		
		/// <summary>
		/// SP Search command.
		/// ### This search command includes ALL strings and date columns!
		/// </summary>
		#if REPEAT // built in Hospital_Search.Criteria.cs
		public string Search()
		{
			return			
				 "EXEC dbo.spHospitalSearch " 
				+ SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ (!EntryID_1.HasValue          ? "" : $", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}")
				+ (!EntryID_2.HasValue          ? "" : $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}")
				+ (!CorporateFK_1.HasValue      ? "" : $", @CorporateFK_1={Utils.valNull(CorporateFK_1.ToString(), true)}")
				+ (!CorporateFK_2.HasValue      ? "" : $", @CorporateFK_2={Utils.valNull(CorporateFK_2.ToString(), true)}")
				+ (!AddressLocationFK_1.HasValue ? "" : $", @AddressLocationFK_1={Utils.valNull(AddressLocationFK_1.ToString(), true)}")
				+ (!AddressLocationFK_2.HasValue ? "" : $", @AddressLocationFK_2={Utils.valNull(AddressLocationFK_2.ToString(), true)}")
				+ (!DateAdded_1.HasValue         ? "" : $", @DateAdded_1={Utils.valNull(Utils.ToDateString(DateAdded_1))}")
				+ (!DateAdded_2.HasValue         ? "" : $", @DateAdded_2={Utils.valNull(Utils.ToDateString(DateAdded_2))}")
				+ (!IsSuspended_1.HasValue      ? "" : $", @IsSuspended_1={Utils.valNull(IsSuspended_1.ToString(), true)}")
				+ (!AnnualRetainerShip_1.HasValue ? "" : $", @AnnualRetainerShip_1={Utils.valNull(AnnualRetainerShip_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
				+ (!AnnualRetainerShip_2.HasValue ? "" : $", @AnnualRetainerShip_2={Utils.valNull(AnnualRetainerShip_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
				+ (!BillDetailsFK_1.HasValue    ? "" : $", @BillDetailsFK_1={Utils.valNull(BillDetailsFK_1.ToString(), true)}")
				+ (!BillDetailsFK_2.HasValue    ? "" : $", @BillDetailsFK_2={Utils.valNull(BillDetailsFK_2.ToString(), true)}")
			;
		}
		#endif
	}
}
