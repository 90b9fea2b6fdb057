using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models 
{
	// Search and pagination
	//--------------------------
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacNameReservation_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "CacNameReservationAppnFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CacNameReservationAppnFK_1 { get; set; }

		[Display(Name = "CompanyName")]
		[MaxLength(850)]
		public string CompanyName_1 { get; set; }

		[Display(Name = "NameCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? NameCount_1 { get; set; }

		[Display(Name = "CacCompanyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CacCompanyFK_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  CompareToPropertyName ="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "CacNameReservationAppnFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  CompareToPropertyName ="CacNameReservationAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CacNameReservationAppnFK_2 { get; set; }

		[Display(Name = "CompanyName")]
		[MaxLength(850)]
		public string CompanyName_2 { get; set; }

		[Display(Name = "NameCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  CompareToPropertyName ="NameCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? NameCount_2 { get; set; }

		[Display(Name = "CacCompanyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  CompareToPropertyName ="CacCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CacCompanyFK_2 { get; set; }

		private string _SysDataSP = "mvc_EF_GetRowsForSearch";
		public string SysDataSP 
		{
			private get 
			{
				return _SysDataSP;
			}
			set 
			{
				_SysDataSP = value;
			}
		}

		#if REPEAT // built in CacNameReservation_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @paramUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @paramPassedSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (!EntryID_1.HasValue ? "" : ", @paramEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ", @paramEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!CacNameReservationAppnFK_1.HasValue ? "" : ", @paramCacNameReservationAppnFK_1=" + Utils.valNull(CacNameReservationAppnFK_1.ToString(), true))
			+ (!CacNameReservationAppnFK_2.HasValue ? "" : ", @paramCacNameReservationAppnFK_2=" + Utils.valNull(CacNameReservationAppnFK_2.ToString(), true)) + (CompanyName_1 == null ? "" : ", @paramCompanyName_1=" + Utils.valNull(CompanyName_1, false))
			+ (!NameCount_1.HasValue ? "" : ", @paramNameCount_1=" + Utils.valNull(NameCount_1.ToString(), true)) + (!NameCount_2.HasValue ? "" : ", @paramNameCount_2=" + Utils.valNull(NameCount_2.ToString(), true))
			+ (!CacCompanyFK_1.HasValue ? "" : ", @paramCacCompanyFK_1=" + Utils.valNull(CacCompanyFK_1.ToString(), true)) + (!CacCompanyFK_2.HasValue ? "" : ", @paramCacCompanyFK_2=" + Utils.valNull(CacCompanyFK_2.ToString(), true));
		}
		#endif
	}

}
