using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class PlotOwnershipByRelatives_Search
    {
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "PlotOwnershipChangeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PlotOwnershipChangeFK_1 { get; set; }

		[Display(Name = "PlotFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PlotFK_1 { get; set; }

		[Display(Name = "Owner")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Owner_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "PlotOwnershipChangeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PlotOwnershipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PlotOwnershipChangeFK_2 { get; set; }

		[Display(Name = "PlotFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PlotFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PlotFK_2 { get; set; }

		[Display(Name = "Owner")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Owner_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? Owner_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }

		private string sysDataSP = "spSelect_PlotOwnershipByRelatives_Search";
		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		#if REPEAT // built in PlotOwnershipByRelatives_Search.cs
		public string Search()
		{
			return
						 " EXEC "
				 /**/  + SysDataSP
				 /**/  + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				 /**/  + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				 /**/  + (EntryID_1						== null	? "" : ", @EntryID_1						= "	+ MyCode.Utils.valNull(EntryID_1.ToString(), true))
				 /**/  + (EntryID_2						== null	? "" : ", @EntryID_2						= "	+ MyCode.Utils.valNull(EntryID_2.ToString(), true))
				 /**/  + (PlotOwnershipChangeFK_1		== null	? "" : ", @PlotOwnershipChangeFK_1		= "	+ MyCode.Utils.valNull(PlotOwnershipChangeFK_1.ToString(), true))
				 /**/  + (PlotOwnershipChangeFK_2		== null	? "" : ", @PlotOwnershipChangeFK_2		= "	+ MyCode.Utils.valNull(PlotOwnershipChangeFK_2.ToString(), true))
				 /**/  + (PlotFK_1						== null	? "" : ", @PlotFK_1						= "	+ MyCode.Utils.valNull(PlotFK_1.ToString(), true))
				 /**/  + (PlotFK_2						== null	? "" : ", @PlotFK_2						= "	+ MyCode.Utils.valNull(PlotFK_2.ToString(), true))
				 /**/  + (Owner_1							== null	? "" : ", @Owner_1						= "	+ MyCode.Utils.valNull(Owner_1.ToString(), true))
				 /**/  + (Owner_2							== null	? "" : ", @Owner_2						= "	+ MyCode.Utils.valNull(Owner_2.ToString(), true))
				 /**/  + (Notes_1							== null	? "" : ", @Notes_1						= "	+ MyCode.Utils.valNull(Notes_1				))
			;
		}
		#endif
	}
}
