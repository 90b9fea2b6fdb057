#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using ErpWeb.Services.MyCode;
	using System;
using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Maps to dbo.tbCustomerServiceFee. A fee is either ServiceFeeFixed or ServiceFeePercent, and
	/// either may be null.
	/// </summary>
	#if REPEAT // built in CustomerServiceFee.Mapped.cs
	[Table("tbCustomerServiceFee", Schema = "dbo")]
	#endif
	public partial class CustomerServiceFee {
		#if REPEAT // built in CustomerServiceFee.Mapped.cs
		public CustomerServiceFee() {
		}
		#endif

		#if REPEAT // built in CustomerServiceFee.Mapped.cs
		public int EntryID { get; set; }
		public int CustomerFK { get; set; }
		public int ServiceMenuFK { get; set; }
		public decimal? ServiceFeeFixed { get; set; }
		public decimal? ServiceFeePercent { get; set; }
		public bool IsFree { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif

/// <summary>
/// _ModelName, _TableName and _SelectSQL are fixed strings, so every instance returns the same
/// values.
/// </summary>
#if REPEAT // built in CustomerServiceFee.Mapped.cs
public string _ModelName {
  get {
    return "CustomerServiceFee";
  }
}
#endif

#if REPEAT // built in CustomerServiceFee.Mapped.cs
public string _TableName {
  get {
    return "tbCustomerServiceFee";
  }
}
#endif

#if REPEAT // built in CustomerServiceFee.Mapped.cs
public string _SelectSQL {
  get {
    return "select * from view_Orakuneducrmdev_tbCustomerServiceFee";
  }
}
#endif

		/// <summary>
		/// Reuses the URL form without parents, turning "&amp;" into ", " and dropping "?" and
		/// single quotes, so parents are never loaded here.
		/// </summary>
		#if REPEAT // built in CustomerServiceFee.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("'", "");
		}
		#endif

/// <summary>
/// withParents defaults to true, so this can load Customer and ServiceMenu on first use. Each "="
/// becomes ":" and the key text CustomerCustomerFK is shortened to Customer.
/// </summary>
public string ToStringJson(bool withParents = true) {
	return ToStringUrlParameters(withParents)
		.Replace("?", "")
		.Replace("&", ", ")
		.Replace('=', ':')
		.Replace("CustomerCustomerFK", "Customer")
		.Replace("'", "\"");
}

        /// <summary>
        /// entryID is always written, with an empty value when EntryID is below 1. The two foreign
        /// keys are left out entirely when below 1. With withParents, the parent's own parameter
        /// string is embedded in place of the id, which loads that parent.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "?"
			+ "entryID=" + (EntryID >= 1 ?  EntryID.ToString() + "&" : "&")
			+ (CustomerFK < 1 ? "" : withParents ? "customerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "customerFK=" + CustomerFK.ToString() + "&")
			+ (ServiceMenuFK < 1 ? "" : withParents ? "serviceMenuFK=" + ServiceMenuServiceMenuFK.ToStringUrlParameters(withParents) + "&" : "serviceMenuFK=" + ServiceMenuFK.ToString() + "&")
			+ (ServiceFeeFixed == null ? "serviceFeeFixed=&" : "serviceFeeFixed=" + ServiceFeeFixed.ToString() + "&")
			+ (ServiceFeePercent == null ? "serviceFeePercent=&" : "serviceFeePercent=" + ServiceFeePercent.ToString() + "&")
			+ "isFree=" + IsFree + "&"
			+ "startDate=" + StartDate + "&"
			+ (EndDate == null ? "endDate=&" : "endDate=" + EndDate.ToString() + "&")
			+ (CreatedBy == null ? "createdBy=&" : "createdBy=" + CreatedBy.ToString() + "&")
			+ (CreatedOn == null ? "createdOn=&" : "createdOn=" + CreatedOn.ToString() + "&")
			+ (UpdatedBy == null ? "updatedBy=&" : "updatedBy=" + UpdatedBy.ToString() + "&")
			+ (UpdatedOn == null ? "updatedOn=&" : "updatedOn=" + UpdatedOn.ToString() + "&")
			+ "isDeleted=" + IsDeleted + "&"
			+ "sysRowVersion=" + SysRowVersion + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "sysRef=&" : "sysRef=" + SysRef + "&")
			+ "";
        }

		/// <summary>
		/// Drops every "&amp;" as well, so values run together with no separator.
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?", "")
				.Replace("&", "")
				.Replace("'", "");
		}
		


		[ForeignKey("CustomerFK")]
		[InverseProperty("CustomerServiceFeeCustomerFKs")]
		public virtual Customer CustomerCustomerFK {
			get {
				// A CustomerFK below 1 returns null without a lookup. Otherwise the first returned
				// row is cached in _customerCustomerFK, so later reads don't query again even if
				// CustomerFK changes.
				return CustomerFK < 1 ? null : _customerCustomerFK ?? ( _customerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault());
			}
		}

		private Customer _customerCustomerFK;
		

		#if REPEAT // built in CustomerServiceFee.Mapped.cs
		[ForeignKey("ServiceMenuFK")]
		[InverseProperty("CustomerServiceFeeServiceMenuFKs")]
		public virtual ServiceMenu ServiceMenuServiceMenuFK {
			get {
				// Same rule as CustomerCustomerFK: no lookup below 1, and the first row is cached
				// in _serviceMenuServiceMenuFK.
				return ServiceMenuFK < 1 ? null : _serviceMenuServiceMenuFK ?? ( _serviceMenuServiceMenuFK = DTO.ServiceMenu_X("SELECT * FROM tbServiceMenu WHERE EntryID = " + ServiceMenuFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		private ServiceMenu _serviceMenuServiceMenuFK;
		
		#region SysView
		private static string _SysDataSP = global::A.OTWB.B(1209706);

		/// <summary>
		/// Static, so a value set here applies to every CustomerServiceFee request string built in
		/// the process. It can only be read inside the class.
		/// </summary>
		#if REPEAT // built in CustomerServiceFee.Mapped.cs
		public static string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}
		#endif

        /// <summary>
        /// pageNo and pageSize use the invariant culture, so the numbers never pick up locale
        /// separators. The search text goes through valNull.
        /// </summary>
        #if REPEAT // built in CustomerServiceFee.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{\"execute\":\"" + SysDataSP +"\", \"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"sessionID\":\"" +  MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\", \"search\":" + MyCode.Utils.valNull(search) + ", \"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public static string RowFirst(int id, string search = "")
        {
            // pageNo -1 asks for the first row relative to id. The other Row methods use -2 for
            // last, -3 for previous and -4 for next.
            return "{\"execute\":\"" + SysDataSP + "\", \"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\", \"search\":" + MyCode.Utils.valNull(search) + ", \"pageNo\":-1, \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #if REPEAT // built in CustomerServiceFee.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "{\"execute\":\"" + SysDataSP + "\", \"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\", \"search\":" + MyCode.Utils.valNull(search) + ", \"pageNo\":-2, \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CustomerServiceFee.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "{\"execute\":\"" + SysDataSP + "\", \"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\", \"search\":" + MyCode.Utils.valNull(search) + ", \"pageNo\":-3, \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CustomerServiceFee.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "{\"execute\":\"" + SysDataSP + "\", \"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\", \"search\":" + MyCode.Utils.valNull(search) + ", \"pageNo\":-4, \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
		#endregion
		public decimal Amount { get; set; }
		public int? CustconfigServiceTypeFK { get; set; }
		public DateTime Date { get; set; }
		public string Description { get; set; }
		public string SourceTable { get; set; }
		public int? SourceTableFK { get; set; }
	}
}
