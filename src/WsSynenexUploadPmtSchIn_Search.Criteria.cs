using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsSynenexUploadPmtSchIn_Search
	{
		private int? entryId1;

		private int? wsSynenexUploadPmtSchHdrFk1;

		private string beneficiary1;

		private decimal? amount1;

		private string accountNumber1;

		private string sortCode1;

		private string narration1;

		private string status1;

		private string errorReason1;

		private string transactionId1;

		private int? beneficiaryFk1;

		private int? payHistoryFk1;

		private int? employeeNetPayFk1;

		private int? selectionRowsFk1;

		private int? icePaymentFk1;

		private string allatia1;

		private DateTime? synenexPostedDate1;

		private int? objectsFk1;

		private int? eid1;

		private string additionalStatus1;

		private int? entryId2;

		private int? wsSynenexUploadPmtSchHdrFk2;

		private string beneficiary2;

		private decimal? amount2;

		private string accountNumber2;

		private string sortCode2;

		private string narration2;

		private string status2;

		private string errorReason2;

		private string transactionId2;

		private int? beneficiaryFk2;

		private int? payHistoryFk2;

		private int? employeeNetPayFk2;

		private int? selectionRowsFk2;

		private int? icePaymentFk2;

		private string allatia2;

		private DateTime? synenexPostedDate2;

		private int? objectsFk2;

		private int? eid2;

		private string additionalStatus2;

		private string sysDataSp = Span_2;

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get
			{
				return entryId1;
			}
			set
			{
				entryId1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "WsSynenexUploadPmtSchHdrFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsSynenexUploadPmtSchHdrFK_1
		{
			get
			{
				return wsSynenexUploadPmtSchHdrFk1;
			}
			set
			{
				wsSynenexUploadPmtSchHdrFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Beneficiary")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Beneficiary_1
		{
			get
			{
				return beneficiary1;
			}
			set
			{
				beneficiary1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1
		{
			get
			{
				return amount1;
			}
			set
			{
				amount1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string AccountNumber_1
		{
			get
			{
				return accountNumber1;
			}
			set
			{
				accountNumber1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "SortCode")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string SortCode_1
		{
			get
			{
				return sortCode1;
			}
			set
			{
				sortCode1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Narration")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Narration_1
		{
			get
			{
				return narration1;
			}
			set
			{
				narration1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Status")]
		[System.ComponentModel.DataAnnotations.MaxLength(3)]
		public string Status_1
		{
			get
			{
				return status1;
			}
			set
			{
				status1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ErrorReason")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string ErrorReason_1
		{
			get
			{
				return errorReason1;
			}
			set
			{
				errorReason1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "TransactionId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransactionId_1
		{
			get
			{
				return transactionId1;
			}
			set
			{
				transactionId1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "BeneficiaryFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BeneficiaryFK_1
		{
			get
			{
				return beneficiaryFk1;
			}
			set
			{
				beneficiaryFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "PayHistoryFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayHistoryFK_1
		{
			get
			{
				return payHistoryFk1;
			}
			set
			{
				payHistoryFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeNetPayFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeNetPayFK_1
		{
			get
			{
				return employeeNetPayFk1;
			}
			set
			{
				employeeNetPayFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "SelectionRowsFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SelectionRowsFK_1
		{
			get
			{
				return selectionRowsFk1;
			}
			set
			{
				selectionRowsFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1
		{
			get
			{
				return icePaymentFk1;
			}
			set
			{
				icePaymentFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Allatia")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Allatia_1
		{
			get
			{
				return allatia1;
			}
			set
			{
				allatia1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "SynenexPostedDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? SynenexPostedDate_1
		{
			get
			{
				return synenexPostedDate1;
			}
			set
			{
				synenexPostedDate1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ObjectsFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ObjectsFK_1
		{
			get
			{
				return objectsFk1;
			}
			set
			{
				objectsFk1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Eid")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Eid_1
		{
			get
			{
				return eid1;
			}
			set
			{
				eid1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "AdditionalStatus")]
		[System.ComponentModel.DataAnnotations.MaxLength(500)]
		public string AdditionalStatus_1
		{
			get
			{
				return additionalStatus1;
			}
			set
			{
				additionalStatus1 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get
			{
				return entryId2;
			}
			set
			{
				entryId2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "WsSynenexUploadPmtSchHdrFK")]
		[GenericCompare(CompareToPropertyName = "WsSynenexUploadPmtSchHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsSynenexUploadPmtSchHdrFK_2
		{
			get
			{
				return wsSynenexUploadPmtSchHdrFk2;
			}
			set
			{
				wsSynenexUploadPmtSchHdrFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Beneficiary")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Beneficiary_2
		{
			get
			{
				return beneficiary2;
			}
			set
			{
				beneficiary2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_2
		{
			get
			{
				return amount2;
			}
			set
			{
				amount2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string AccountNumber_2
		{
			get
			{
				return accountNumber2;
			}
			set
			{
				accountNumber2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "SortCode")]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string SortCode_2
		{
			get
			{
				return sortCode2;
			}
			set
			{
				sortCode2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Narration")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Narration_2
		{
			get
			{
				return narration2;
			}
			set
			{
				narration2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Status")]
		[System.ComponentModel.DataAnnotations.MaxLength(3)]
		public string Status_2
		{
			get
			{
				return status2;
			}
			set
			{
				status2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ErrorReason")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string ErrorReason_2
		{
			get
			{
				return errorReason2;
			}
			set
			{
				errorReason2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "TransactionId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransactionId_2
		{
			get
			{
				return transactionId2;
			}
			set
			{
				transactionId2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "BeneficiaryFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BeneficiaryFK_2
		{
			get
			{
				return beneficiaryFk2;
			}
			set
			{
				beneficiaryFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "PayHistoryFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayHistoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PayHistoryFK_2
		{
			get
			{
				return payHistoryFk2;
			}
			set
			{
				payHistoryFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeNetPayFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeNetPayFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EmployeeNetPayFK_2
		{
			get
			{
				return employeeNetPayFk2;
			}
			set
			{
				employeeNetPayFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "SelectionRowsFK")]
		[GenericCompare(CompareToPropertyName = "SelectionRowsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SelectionRowsFK_2
		{
			get
			{
				return selectionRowsFk2;
			}
			set
			{
				selectionRowsFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? IcePaymentFK_2
		{
			get
			{
				return icePaymentFk2;
			}
			set
			{
				icePaymentFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Allatia")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Allatia_2
		{
			get
			{
				return allatia2;
			}
			set
			{
				allatia2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "SynenexPostedDate")]
		[GenericCompare(CompareToPropertyName = "SynenexPostedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? SynenexPostedDate_2
		{
			get
			{
				return synenexPostedDate2;
			}
			set
			{
				synenexPostedDate2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ObjectsFK")]
		[GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ObjectsFK_2
		{
			get
			{
				return objectsFk2;
			}
			set
			{
				objectsFk2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "Eid")]
		[GenericCompare(CompareToPropertyName = "Eid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Eid_2
		{
			get
			{
				return eid2;
			}
			set
			{
				eid2 = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "AdditionalStatus")]
		[System.ComponentModel.DataAnnotations.MaxLength(500)]
		public string AdditionalStatus_2
		{
			get
			{
				return additionalStatus2;
			}
			set
			{
				additionalStatus2 = value;
			}
		}

		public string SysDataSP
		{
			private get
			{
				return sysDataSp;
			}
			set
			{
				sysDataSp = value;
			}
		}

		#if REPEAT // built in WsSynenexUploadPmtSchIn_Search.cs
		public string Search()
		{
			return Span_106 + SysDataSP + Span_107 + Utils.GetSessionValue(Sessions.UserEntryID, Span_109) + Span_110 + Utils.GetSessionValue(Sessions.SessionID, Span_109) + (!EntryID_1.HasValue ? "" : Span_111 + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : Span_112 + Utils.valNull(EntryID_2.ToString(), true)) + (!WsSynenexUploadPmtSchHdrFK_1.HasValue ? "" : Span_113 + Utils.valNull(WsSynenexUploadPmtSchHdrFK_1.ToString(), true)) + (!WsSynenexUploadPmtSchHdrFK_2.HasValue ? "" : Span_114 + Utils.valNull(WsSynenexUploadPmtSchHdrFK_2.ToString(), true)) + ((Beneficiary_1 != null) ? (Span_115 + Utils.valNull(Beneficiary_1, false)) : "") + (!Amount_1.HasValue ? "" : Span_116 + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!Amount_2.HasValue ? "" : Span_117 + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((AccountNumber_1 != null) ? (Span_46 + Utils.valNull(AccountNumber_1, false)) : "") + ((SortCode_1 != null) ? (Span_118 + Utils.valNull(SortCode_1, false)) : "") + ((Narration_1 != null) ? (Span_33 + Utils.valNull(Narration_1, false)) : "") + ((Status_1 != null) ? (Span_119 + Utils.valNull(Status_1, false)) : "") + ((ErrorReason_1 != null) ? (Span_22 + Utils.valNull(ErrorReason_1, false)) : "") + ((TransactionId_1 != null) ? (Span_16 + Utils.valNull(TransactionId_1, false)) : "") + (!BeneficiaryFK_1.HasValue ? "" : Span_120 + Utils.valNull(BeneficiaryFK_1.ToString(), true)) + (!BeneficiaryFK_2.HasValue ? "" : Span_121 + Utils.valNull(BeneficiaryFK_2.ToString(), true)) + (!PayHistoryFK_1.HasValue ? "" : Span_122 + Utils.valNull(PayHistoryFK_1.ToString(), true)) + (!PayHistoryFK_2.HasValue ? "" : Span_123 + Utils.valNull(PayHistoryFK_2.ToString(), true)) + (!EmployeeNetPayFK_1.HasValue ? "" : Span_124 + Utils.valNull(EmployeeNetPayFK_1.ToString(), true)) + (!EmployeeNetPayFK_2.HasValue ? "" : Span_125 + Utils.valNull(EmployeeNetPayFK_2.ToString(), true)) + (!SelectionRowsFK_1.HasValue ? "" : Span_126 + Utils.valNull(SelectionRowsFK_1.ToString(), true)) + (!SelectionRowsFK_2.HasValue ? "" : Span_127 + Utils.valNull(SelectionRowsFK_2.ToString(), true)) + (!IcePaymentFK_1.HasValue ? "" : Span_128 + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (!IcePaymentFK_2.HasValue ? "" : Span_129 + Utils.valNull(IcePaymentFK_2.ToString(), true)) + ((Allatia_1 != null) ? (Span_130 + Utils.valNull(Allatia_1, false)) : "") + (!SynenexPostedDate_1.HasValue ? "" : Span_131 + Utils.valNull(Utils.ToDateString(SynenexPostedDate_1))) + (!SynenexPostedDate_2.HasValue ? "" : Span_132 + Utils.valNull(Utils.ToDateString(SynenexPostedDate_2))) + (!ObjectsFK_1.HasValue ? "" : Span_133 + Utils.valNull(ObjectsFK_1.ToString(), true)) + (!ObjectsFK_2.HasValue ? "" : Span_134 + Utils.valNull(ObjectsFK_2.ToString(), true)) + (!Eid_1.HasValue ? "" : Span_135 + Utils.valNull(Eid_1.ToString(), true)) + (!Eid_2.HasValue ? "" : Span_136 + Utils.valNull(Eid_2.ToString(), true)) + ((AdditionalStatus_1 != null) ? (Span_137 + Utils.valNull(AdditionalStatus_1, false)) : "");
		}
		#endif
	}
}
