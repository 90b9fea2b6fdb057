using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	public partial class JobBankCharges_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerBankAccountFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerBankAccountFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BankChargesTypeFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BankChargesTypeFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_2;
 
		#if REPEAT // built in JobBankCharges_Search.Criteria.cs
		string _SysDataSP = "SysDataSP";
		#endif
 
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}


		#if REPEAT // built in JobBankCharges_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))

				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!JobFK_1.HasValue ? "" : ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true))
				+ (!JobFK_2.HasValue ? "" : ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true))
				+ (!CustomerBankAccountFK_1.HasValue ? "" : ",@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
				+ (!CustomerBankAccountFK_2.HasValue ? "" : ",@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
				+ (!Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!TransDate_1.HasValue ? "" : ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
				+ (!TransDate_2.HasValue ? "" : ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
				+ (!BankChargesTypeFK_1.HasValue ? "" : ",@BankChargesTypeFK_1=" + Utils.valNull(BankChargesTypeFK_1.ToString(), true))
				+ (!BankChargesTypeFK_2.HasValue ? "" : ",@BankChargesTypeFK_2=" + Utils.valNull(BankChargesTypeFK_2.ToString(), true))
				+ (Reference_1 == null ? "" : ",@Reference_1=" + Utils.valNull(Reference_1, false))
				+ (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
				+ (!CostAllocation_1.HasValue ? "" : ",@CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true))
				+ (!CostAllocation_2.HasValue ? "" : ",@CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true))
				+ (!ItemCount_1.HasValue ? "" : ",@ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true))
				+ (!ItemCount_2.HasValue ? "" : ",@ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true));
		}
		#endif
	}
}
