using System.Globalization;
#pragma warning disable 1591
using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Range filter for CustomerServiceFee. Each _1/_2 pair is a lower and upper bound sent to the
	/// same procedure.
	/// </summary>
	public partial class CustomerServiceFee_Search {
        	#if REPEAT // built in CustomerServiceFee_Search.Criteria.cs
        	public CustomerServiceFee_Search()
		{
		}
        	#endif

		/// <summary>
		/// Unlike CustomerServiceFee.SysDataSP, this one is per instance, so setting it affects
		/// only this search object.
		/// </summary>
		private string _SysDataSP = global::A.OTWB.B(1209706);

		#if REPEAT // built in CustomerServiceFee_Search.Criteria.cs
		public string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}
		#endif

		#if REPEAT // built in CustomerServiceFee_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? CustomerFK_1 { get; set; }
		public int? CustomerFK_2 { get; set; }
		public int? ServiceMenuFK_1 { get; set; }
		public int? ServiceMenuFK_2 { get; set; }
		public decimal? ServiceFeeFixed_1 { get; set; }
		public decimal? ServiceFeeFixed_2 { get; set; }
		public decimal? ServiceFeePercent_1 { get; set; }
		public decimal? ServiceFeePercent_2 { get; set; }
		public bool? IsFree_1 { get; set; }
		public bool? IsFree_2 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public DateTime? EndDate_2 { get; set; }
		#endif

		           /// <summary>
		           /// Only non-null bounds are written, so an empty search sends just the procedure
		           /// and session values. Numbers and flags go through valNull with true. Dates are
		           /// formatted by ToDateString before valNull. The output follows the property
		           /// order, so adding a filter means adding both its property and its line here.
		           /// </summary>
		           #if REPEAT // built in CustomerServiceFee_Search.Criteria.cs
		           public string Search() {
            return "{\"execute\":\"" + SysDataSP + "\", \"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\""
                    + (EntryID_1 == null ? "" : (", \"entryID_1\":" + MyCode.Utils.valNull(EntryID_1.ToString(), true)))
                + (EntryID_2 == null ? "" : (", \"entryID_2\":" + MyCode.Utils.valNull(EntryID_2.ToString(), true)))
                + (CustomerFK_1 == null ? "" : (", \"customerFK_1\":" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)))
                + (CustomerFK_2 == null ? "" : (", \"customerFK_2\":" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)))
                + (ServiceMenuFK_1 == null ? "" : (", \"serviceMenuFK_1\":" + MyCode.Utils.valNull(ServiceMenuFK_1.ToString(), true)))
                + (ServiceMenuFK_2 == null ? "" : (", \"serviceMenuFK_2\":" + MyCode.Utils.valNull(ServiceMenuFK_2.ToString(), true)))
                + (ServiceFeeFixed_1 == null ? "" : (", \"serviceFeeFixed_1\":" + MyCode.Utils.valNull(ServiceFeeFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (ServiceFeeFixed_2 == null ? "" : (", \"serviceFeeFixed_2\":" + MyCode.Utils.valNull(ServiceFeeFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (ServiceFeePercent_1 == null ? "" : (", \"serviceFeePercent_1\":" + MyCode.Utils.valNull(ServiceFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (ServiceFeePercent_2 == null ? "" : (", \"serviceFeePercent_2\":" + MyCode.Utils.valNull(ServiceFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (IsFree_1 == null ? "" : (", \"isFree_1\":" + MyCode.Utils.valNull(IsFree_1.ToString(), true)))
                + (StartDate_1 == null ? "" : (", \"startDate_1\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1))))
                + (StartDate_2 == null ? "" : (", \"startDate_2\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2))))
                + (EndDate_1 == null ? "" : (", \"endDate_1\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1))))
                + (EndDate_2 == null ? "" : (", \"endDate_2\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2))))
                + "}";
        }
		           #endif

	}
}
