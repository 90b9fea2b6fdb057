using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class WeightRange_Search
	{
		public WeightRange_Search()
		{
		}

		private int? _EntryID_1;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

		private string _WeightRangeName_1;
		[Display(Name = "WeightRangeName")]
		[MaxLength(100)]
		public string WeightRangeName_1 { get { return _WeightRangeName_1; } set { _WeightRangeName_1 = value; } }

		private int? _StartWeightGm_1;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "StartWeightGm")]
		public int? StartWeightGm_1 { get { return _StartWeightGm_1; } set { _StartWeightGm_1 = value; } }

		private int? _EndWeightGm_1;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EndWeightGm")]
		public int? EndWeightGm_1 { get { return _EndWeightGm_1; } set { _EndWeightGm_1 = value; } }

		private int? _EntryID_2;
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

		private string _WeightRangeName_2;
		[Display(Name = "WeightRangeName")]
		[MaxLength(100)]
		public string WeightRangeName_2 { get { return _WeightRangeName_2; } set { _WeightRangeName_2 = value; } }

		private int? _StartWeightGm_2;
		[GenericCompare(CompareToPropertyName = "StartWeightGm_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "StartWeightGm")]
		public int? StartWeightGm_2 { get { return _StartWeightGm_2; } set { _StartWeightGm_2 = value; } }

		private int? _EndWeightGm_2;
		[GenericCompare(CompareToPropertyName = "EndWeightGm_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EndWeightGm")]
		public int? EndWeightGm_2 { get { return _EndWeightGm_2; } set { _EndWeightGm_2 = value; } }

		#if REPEAT // built in WeightRange.cs
		private string _SysDataSP = "syssel_ERP_PickupDetailsExtra_WeightRange";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		public string Search()
		{
			return "exec "+ SysDataSP
			+ " " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
			+ ", '" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
			+ (!EntryID_1.HasValue ? "" : "" + ", @" + "EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
			+ (!EntryID_2.HasValue ? "" : "" + ", @" + "EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (WeightRangeName_1 == null ? "" : "" + ", @" + "WeightRangeName_1=" + Utils.valNull(WeightRangeName_1, false)) 
			+ (!StartWeightGm_1.HasValue ? "" : "" + ", @" + "StartWeightGm_1=" + Utils.valNull(StartWeightGm_1.ToString(), true)) 
			+ (!StartWeightGm_2.HasValue ? "" : "" + ", @" + "StartWeightGm_2=" + Utils.valNull(StartWeightGm_2.ToString(), true))
			+ (!EndWeightGm_1.HasValue ? "" : "" + ", @" + "EndWeightGm_1=" + Utils.valNull(EndWeightGm_1.ToString(), true)) 
			+ (!EndWeightGm_2.HasValue ? "" : "" + ", @" + "EndWeightGm_2=" + Utils.valNull(EndWeightGm_2.ToString(), true))
			;
		}



	}
}
