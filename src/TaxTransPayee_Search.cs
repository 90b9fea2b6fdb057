using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
    public partial class TaxTransPayee_Search
    {
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]     
		public int? EntryID_1 { get; set; }
		
		[Display(Name = "CustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]     
		public int? CustomerFK_1 { get; set; }
		
		[Display(Name = "DepartmentCode")]
		[MaxLength(50)]
		public string DepartmentCode_1 { get; set; }
		
		[Display(Name = "RevenueCode")]
		[MaxLength(50)]
		public string RevenueCode_1 { get; set; }
		
		[Display(Name = "TaxTransRef")]
		[MaxLength(50)]
		public string TaxTransRef_1 { get; set; }
		
		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }
		
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]     
		public int? EntryID_2 { get; set; }
		
		[Display(Name = "CustomerFK")]
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]     
		public int? CustomerFK_2 { get; set; }
		
		[Display(Name = "DepartmentCode")]
		[MaxLength(50)]
		public string DepartmentCode_2 { get; set; }
		
		[Display(Name = "RevenueCode")]
		[MaxLength(50)]
		public string RevenueCode_2 { get; set; }
		
		[Display(Name = "TaxTransRef")]
		[MaxLength(50)]
		public string TaxTransRef_2 { get; set; }
		
		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }
		
		#if REPEAT // built in TaxTransPayee.cs
		private string _SysDataSP = "[TaxTransPayeeNuban]";
        public string SysDataSP { 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		#if REPEAT // built in TaxTransPayee.cs
		public string Search()
		{
            return 
				" EXEC " + SysDataSP +" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : " AND [EntryID] >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))+
				(EntryID_2 == null ? "" : " AND [EntryID] <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))+
				(CustomerFK_1 == null ? "" : " AND [CustomerFK] >= " + MyCode.Utils.valNull(CustomerFK_1.ToString(), true))+
				(CustomerFK_2 == null ? "" : " AND [CustomerFK] <= " + MyCode.Utils.valNull(CustomerFK_2.ToString(), true))+
				(DepartmentCode_1 == null ? "" : " AND [DepartmentCode] = N" + MyCode.Utils.valNull(DepartmentCode_1, false) + " ")+
				(RevenueCode_1 == null ? "" : " AND [RevenueCode] = N" + MyCode.Utils.valNull(RevenueCode_1, false) + " ")+
				(TaxTransRef_1 == null ? "" : " AND [TaxTransRef] = N" + MyCode.Utils.valNull(TaxTransRef_1, false) + " ")+
				(Notes_1 == null ? "" : " AND [Notes] LIKE dbo.WildCard(N" + MyCode.Utils.valNull(Notes_1, false) + ") ")+
			"";
		}
		#endif
	}
}
