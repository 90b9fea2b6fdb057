using System.Globalization;
using System;
using System.Diagnostics;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class BillingServiceRecurringMembers_Search
	{
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillingServiceRecurringFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillingServiceRecurringFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BilledCustomerFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BilledCustomerFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillItemFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillItemFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ItemAmount_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ItemAmount_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ItemRate_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ItemRate_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _BillingStartDate_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _BillingStartDate_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _BillingEndDate_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _BillingEndDate_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDaily_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDaily_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsWeekly_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsWeekly_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsMonthly_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsMonthly_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsQuarterly_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsQuarterly_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsAnnual_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsAnnual_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _LastBilledDate_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _LastBilledDate_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _Quantity_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _Quantity_2;

		private string _SysDataSP = "";
		public BillingServiceRecurringMembers_Search()
		{
		}
		
		#if REPEAT // built in BillingServiceRecurringMembers_Search.Criteria.cs
		public string SysDataSP{
			
			private get{ return _SysDataSP; }
			set{ _SysDataSP = value; }
		}
		#endif
		
		#if REPEAT // built in BillingServiceRecurringMembers_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + " 'BillingServiceRecurringMembers','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")
				  				+ (EntryID_1 == null ? "" : "+ ' and (EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true))
                				+ (EntryID_2 == null ? "" : "+ ' and (EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true))
                				+ (BillingServiceRecurringFK_1 == null ? "" : "+ ' and (BillingServiceRecurringFK >= " + MyCode.Utils.valNull(BillingServiceRecurringFK_1.ToString(),true))
                				+ (BillingServiceRecurringFK_2 == null ? "" : "+ ' and (BillingServiceRecurringFK <= " + MyCode.Utils.valNull(BillingServiceRecurringFK_2.ToString(),true))
                				+ (BilledCustomerFK_1 == null ? "" : "+ ' and (BilledCustomerFK >= " + MyCode.Utils.valNull(BilledCustomerFK_1.ToString(),true))
                				+ (BilledCustomerFK_2 == null ? "" : "+ ' and (BilledCustomerFK <= " + MyCode.Utils.valNull(BilledCustomerFK_2.ToString(),true))
                				+ (BillItemFK_1 == null ? "" : "+ ' and (BillItemFK >= " + MyCode.Utils.valNull(BillItemFK_1.ToString(),true))
                				+ (BillItemFK_2 == null ? "" : "+ ' and (BillItemFK <= " + MyCode.Utils.valNull(BillItemFK_2.ToString(),true))
                				+ (ItemAmount_1 == null ? "" : "+ ' and (ItemAmount >= " + MyCode.Utils.valNull(ItemAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                				+ (ItemAmount_2 == null ? "" : "+ ' and (ItemAmount <= " + MyCode.Utils.valNull(ItemAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                				+ (ItemRate_1 == null ? "" : "+ ' and (ItemRate >= " + MyCode.Utils.valNull(ItemRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                				+ (ItemRate_2 == null ? "" : "+ ' and (ItemRate <= " + MyCode.Utils.valNull(ItemRate_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                				+ (BillingStartDate_1 == null ? "" : "+ ' and (BillingStartDate >= " + MyCode.Utils.valNull(BillingStartDate_1.ToDateString()))
                				+ (BillingStartDate_2 == null ? "" : "+ ' and (BillingStartDate <= " + MyCode.Utils.valNull(BillingStartDate_2.ToDateString()))
                				+ (BillingEndDate_1 == null ? "" : "+ ' and (BillingEndDate >= " + MyCode.Utils.valNull(BillingEndDate_1.ToDateString()))
                				+ (BillingEndDate_2 == null ? "" : "+ ' and (BillingEndDate <= " + MyCode.Utils.valNull(BillingEndDate_2.ToDateString()))
                				+ (IsDaily_1 == null ? "" : "+ ' and (IsDaily = " + MyCode.Utils.valNull(IsDaily_1.ToString(),true))
                				+ (IsWeekly_1 == null ? "" : "+ ' and (IsWeekly = " + MyCode.Utils.valNull(IsWeekly_1.ToString(),true))
                				+ (IsMonthly_1 == null ? "" : "+ ' and (IsMonthly = " + MyCode.Utils.valNull(IsMonthly_1.ToString(),true))
                				+ (IsQuarterly_1 == null ? "" : "+ ' and (IsQuarterly = " + MyCode.Utils.valNull(IsQuarterly_1.ToString(),true))
                				+ (IsAnnual_1 == null ? "" : "+ ' and (IsAnnual = " + MyCode.Utils.valNull(IsAnnual_1.ToString(),true))
                				+ (LastBilledDate_1 == null ? "" : "+ ' and (LastBilledDate >= " + MyCode.Utils.valNull(LastBilledDate_1.ToDateString()))
                				+ (LastBilledDate_2 == null ? "" : "+ ' and (LastBilledDate <= " + MyCode.Utils.valNull(LastBilledDate_2.ToDateString()))
                				+ (Notes_1 == null ? "" : "+ ' and (Notes = " + MyCode.Utils.valNull(Notes_1,false))
                				+ (Quantity_1 == null ? "" : "+ ' and (Quantity >= " + MyCode.Utils.valNull(Quantity_1.ToString(),true))
                				+ (Quantity_2 == null ? "" : "+ ' and (Quantity <= " + MyCode.Utils.valNull(Quantity_2.ToString(),true))
                				;
		}
		#endif
		
	}
}
