namespace ErpWeb.Services.Models
{
	using static Common;
	using ErpWeb.Services.MyCode;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web;
	using System.Web.Mvc;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NoncorporateTaxClassification_Search
	{



		#if REPEAT // built in NoncorporateTaxClassification.cs
		private int? _EntryID_1;
		private int? _NoncorporateFK_1;
		private int? _TaxClassificationFK_1;
		private int? _TaxAuthorityFK_1;
		private int? _EntryID_2;
		private int? _NoncorporateFK_2;
		private int? _TaxClassificationFK_2;
		private int? _TaxAuthorityFK_2;
		#endif
		private string _SysDataSP = "dbo.sysCreateData_tbNoncorporateTaxClassification";


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateFK_1 { get { return _NoncorporateFK_1; } set { _NoncorporateFK_1 = value; } }

        [Display(Name = "TaxClassificationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxClassificationFK_1 { get { return _TaxClassificationFK_1; } set { _TaxClassificationFK_1 = value; } }

        [Display(Name = "TaxAuthorityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxAuthorityFK_1 { get { return _TaxAuthorityFK_1; } set { _TaxAuthorityFK_1 = value; } }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_2 { get { return _NoncorporateFK_2; } set { _NoncorporateFK_2 = value; } }

		[GenericCompare(CompareToPropertyName = "TaxClassificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxClassificationFK")]
        public int? TaxClassificationFK_2 { get { return _TaxClassificationFK_2; } set { _TaxClassificationFK_2 = value; } }

		[GenericCompare(CompareToPropertyName = "TaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_2 { get { return _TaxAuthorityFK_2; } set { _TaxAuthorityFK_2 = value; } }



		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}


		public string Search()
		{

			return " exec " + SysDataSP
				+ " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ", @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
				+  ( EntryID_1    != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
				+  ( EntryID_2    != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
				+  ( NoncorporateFK_1    != null ? ", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true) : "")
				+  ( NoncorporateFK_2    != null ? ", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true) : "")
				+  ( TaxClassificationFK_1    != null ? ", @TaxClassificationFK_1 = " + Utils.valNull(TaxClassificationFK_1.ToString(), true) : "")
				+  ( TaxClassificationFK_2    != null ? ", @TaxClassificationFK_2 = " + Utils.valNull(TaxClassificationFK_2.ToString(), true) : "")
				+  ( TaxAuthorityFK_1    != null ? ", @TaxAuthorityFK_1 = " + Utils.valNull(TaxAuthorityFK_1.ToString(), true) : "")
				+  ( TaxAuthorityFK_2    != null ? ", @TaxAuthorityFK_2 = " + Utils.valNull(TaxAuthorityFK_2.ToString(), true) : "")
				; 
		}

		

	}
}
