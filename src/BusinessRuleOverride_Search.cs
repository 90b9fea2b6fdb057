using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessRuleOverride_Search
    {
        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _EntryID_1;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? EntryID_1 { get =>  _EntryID_1; set => _EntryID_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _BusinessRuleFK_1;
        #endif
        [Display(Name = "BusinessRuleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? BusinessRuleFK_1 { get =>  _BusinessRuleFK_1; set => _BusinessRuleFK_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private string _ReasonForOverride_1;
        #endif
        [Display(Name = "ReasonForOverride")]
        [MaxLength(500)]
        public string ReasonForOverride_1 { get =>  _ReasonForOverride_1; set => _ReasonForOverride_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private DateTime? _ExpiryDate_1;
        #endif
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_1 { get =>  _ExpiryDate_1; set => _ExpiryDate_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _RequestedBy_1;
        #endif
        [Display(Name = "RequestedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? RequestedBy_1 { get =>  _RequestedBy_1; set => _RequestedBy_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _ReviewedBy_1;
        #endif
        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? ReviewedBy_1 { get =>  _ReviewedBy_1; set => _ReviewedBy_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _ApprovedBy_1;
        #endif
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? ApprovedBy_1 { get =>  _ApprovedBy_1; set => _ApprovedBy_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private string _ClientName_1;
        #endif
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public string ClientName_1 { get =>  _ClientName_1; set => _ClientName_1 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _EntryID_2;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get =>  _EntryID_2; set => _EntryID_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _BusinessRuleFK_2;
        #endif
        [Display(Name = "BusinessRuleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "BusinessRuleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BusinessRuleFK_2 { get =>  _BusinessRuleFK_2; set => _BusinessRuleFK_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private string _ReasonForOverride_2;
        #endif
        [Display(Name = "ReasonForOverride")]
        [MaxLength(500)]
        public string ReasonForOverride_2 { get =>  _ReasonForOverride_2; set => _ReasonForOverride_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private DateTime? _ExpiryDate_2;
        #endif
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ExpiryDate_2 { get =>  _ExpiryDate_2; set => _ExpiryDate_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _RequestedBy_2;
        #endif
        [Display(Name = "RequestedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "RequestedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? RequestedBy_2 { get =>  _RequestedBy_2; set => _RequestedBy_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _ReviewedBy_2;
        #endif
        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get =>  _ReviewedBy_2; set => _ReviewedBy_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private int? _ApprovedBy_2;
        #endif
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get =>  _ApprovedBy_2; set => _ApprovedBy_2 = value; }

        #if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
        private string _ClientName_2;
        #endif
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public string ClientName_2 { get =>  _ClientName_2; set => _ClientName_2 = value; }

		private string _SysDataSP = "sysdata2.Data";
		#if REPEAT // built in BusinessRuleOverride-BusinessRule_Search.cs
		public string SysDataSP { private get =>  _SysDataSP; set => _SysDataSP = value; }
		#endif

		public string Search()
		{
			string Q = "EXEC " + QuoteProcedureName(SysDataSP) + " 'SEARCH','BusinessRuleOverride'"
					   + " , " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
					   + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));


			Q += EntryID_1 == null ? "" : "\n\t, EntryID BETWEEN " + Utils.valNull(EntryID_1.ToString(), true);
			Q += EntryID_1 == null || EntryID_2 == null ? "" : " AND " + Utils.valNull(EntryID_2.ToString(), true);

			Q += BusinessRuleFK_1 == null ? "" : "\n\t, BusinessRuleFK BETWEEN " + Utils.valNull(BusinessRuleFK_1.ToString(), true);
			Q += BusinessRuleFK_1 == null || BusinessRuleFK_2 == null ? "" : " AND " + Utils.valNull(BusinessRuleFK_2.ToString(), true);

			Q += ReasonForOverride_1 == null ? "" : "\n\t, ReasonForOverride BETWEEN " + Utils.valNull(ReasonForOverride_1, false);
			Q += ReasonForOverride_1 == null || ReasonForOverride_2 == null ? "" : " AND " + Utils.valNull(ReasonForOverride_2, false);

			Q += ExpiryDate_1 == null ? "" : "\n\t, ExpiryDate BETWEEN " + Utils.valNull(Utils.ToDateString(ExpiryDate_1));
			Q += ExpiryDate_1 == null || ExpiryDate_2 == null ? "" : " AND " + Utils.valNull(Utils.ToDateString(ExpiryDate_2));

			Q += RequestedBy_1 == null ? "" : "\n\t, RequestedBy BETWEEN " + Utils.valNull(RequestedBy_1.ToString(), true);
			Q += RequestedBy_1 == null || RequestedBy_2 == null ? "" : " AND " + Utils.valNull(RequestedBy_2.ToString(), true);

			Q += ReviewedBy_1 == null ? "" : "\n\t, ReviewedBy BETWEEN " + Utils.valNull(ReviewedBy_1.ToString(), true);
			Q += ReviewedBy_1 == null || ReviewedBy_2 == null ? "" : " AND " + Utils.valNull(ReviewedBy_2.ToString(), true);

			Q += ApprovedBy_1 == null ? "" : "\n\t, ApprovedBy BETWEEN " + Utils.valNull(ApprovedBy_1.ToString(), true);
			Q += ApprovedBy_1 == null || ApprovedBy_2 == null ? "" : " AND " + Utils.valNull(ApprovedBy_2.ToString(), true);

			Q += ClientName_1 == null ? "" : "\n\t, ClientName BETWEEN " + Utils.valNull(ClientName_1, false);
			Q += ClientName_1 == null || ClientName_2 == null ? "" : " AND " + Utils.valNull(ClientName_2, false);


			return Q;
		}

		private static string QuoteProcedureName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
			return string.Join(".", parts);
		}
    }
}
