using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	public partial class AllatiaBankTrans_Search
	{

	
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Id_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "AllatiaBankReportId"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AllatiaBankReportId_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "AllatiaBankReportFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AllatiaBankReportFK_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "UniqueTransactionID"), MaxLength(50)]
		public string UniqueTransactionID_1 { get; set; } 
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "PayerNuban"), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode=true), DataType(DataType.Currency)]
		public decimal? PayerNuban_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "PayeeNuban"), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode=true), DataType(DataType.Currency)]
		public decimal? PayeeNuban_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "TransactionCurrency"), MaxLength(3)]
		public string TransactionCurrency_1 { get; set; } 
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "TransactionAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true), DataType(DataType.Currency)]
		public decimal? TransactionAmount_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "TransactionDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date)]
		public DateTime? TransactionDate_1 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "Id_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Id_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "AllatiaBankReportId"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "AllatiaBankReportId_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AllatiaBankReportId_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "AllatiaBankReportFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "AllatiaBankReportFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AllatiaBankReportFK_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "UniqueTransactionID"), MaxLength(50)]
		public string UniqueTransactionID_2 { get; set; } 
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "PayerNuban"), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode=true), DataType(DataType.Currency), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "PayerNuban_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PayerNuban_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "PayeeNuban"), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode=true), DataType(DataType.Currency), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "PayeeNuban_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PayeeNuban_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "TransactionCurrency"), MaxLength(3)]
		public string TransactionCurrency_2 { get; set; } 
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "TransactionAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true), DataType(DataType.Currency), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "TransactionAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? TransactionAmount_2 { get; set; }
		#endif
		
		
		#if REPEAT // built in AllatiaBankTrans_Search.cs
		[Display(Name = "TransactionDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date), GenericCompare(OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransactionDate_2 { get; set; }
		#endif
		
		
		
		string _SysDataSP = "dbo.spSysDataSelect";
		public string SysDataSP 
		{ 
			private get { return _SysDataSP; } 
			set { _SysDataSP = value; } 
		}
		
		public string Search()
		{

			string ret = $"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, '{Utils.GetSessionValue(Sessions.SessionID)}'" +
			$"{(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))}" +
			$"{(EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))}" +
			$"{(Id_1 == null ? "" : ", @Id_1 = " + Utils.valNull(Id_1.ToString(), true))}" +
			$"{(Id_2 == null ? "" : ", @Id_2 = " + Utils.valNull(Id_2.ToString(), true))}" +
			$"{(AllatiaBankReportId_1 == null ? "" : ", @AllatiaBankReportId_1 = " + Utils.valNull(AllatiaBankReportId_1.ToString(), true))}" +
			$"{(AllatiaBankReportId_2 == null ? "" : ", @AllatiaBankReportId_2 = " + Utils.valNull(AllatiaBankReportId_2.ToString(), true))}" +
			$"{(AllatiaBankReportFK_1 == null ? "" : ", @AllatiaBankReportFK_1 = " + Utils.valNull(AllatiaBankReportFK_1.ToString(), true))}" +
			$"{(AllatiaBankReportFK_2 == null ? "" : ", @AllatiaBankReportFK_2 = " + Utils.valNull(AllatiaBankReportFK_2.ToString(), true))}" +
			$"{(UniqueTransactionID_1 == null ? "" : ", @UniqueTransactionID_1 = " + Utils.valNull(UniqueTransactionID_1, false))}" +
			$"{(PayerNuban_1 == null ? "" : ", @PayerNuban_1 = " + Utils.valNull(PayerNuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
			$"{(PayerNuban_2 == null ? "" : ", @PayerNuban_2 = " + Utils.valNull(PayerNuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
			$"{(PayeeNuban_1 == null ? "" : ", @PayeeNuban_1 = " + Utils.valNull(PayeeNuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
			$"{(PayeeNuban_2 == null ? "" : ", @PayeeNuban_2 = " + Utils.valNull(PayeeNuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
			$"{(TransactionCurrency_1 == null ? "" : ", @TransactionCurrency_1 = " + Utils.valNull(TransactionCurrency_1, false))}" +
			$"{(TransactionAmount_1 == null ? "" : ", @TransactionAmount_1 = " + Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
			$"{(TransactionAmount_2 == null ? "" : ", @TransactionAmount_2 = " + Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
			$"{(TransactionDate_1 == null ? "" : ", @TransactionDate_1 = " + Utils.valNull(Utils.ToDateString(TransactionDate_1)))}" +
			$"{(TransactionDate_2 == null ? "" : ", @TransactionDate_2 = " + Utils.valNull(Utils.ToDateString(TransactionDate_2)))}";
			
			return ret;
			
		}
		
	}
}
