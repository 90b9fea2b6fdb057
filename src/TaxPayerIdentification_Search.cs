using System;
using System.ComponentModel.DataAnnotations;
using A;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common; 

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxPayerIdentification_Search
	{
		private int? _EntryID_1;

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

		private int? _TaxPayerFK_1;

		[Display(Name = "TaxPayerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxPayerFK_1 { get => _TaxPayerFK_1; set => _TaxPayerFK_1 = value; }

		private int? _IdentificationTypeFK_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "IdentificationTypeFK")]
		public int? IdentificationTypeFK_1 { get => _IdentificationTypeFK_1; set => _IdentificationTypeFK_1 = value; }

		private int? _IssuedBy_1;

		[Display(Name = "IssuedBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IssuedBy_1 { get => _IssuedBy_1; set => _IssuedBy_1 = value; }

		private string _RefCode_1;

		[MaxLength(50)]
		[Display(Name = "RefCode")]
		public string RefCode_1 { get => _RefCode_1; set => _RefCode_1 = value;
		}

		private DateTime? _IssuedDate_1;

		[Display(Name = "IssuedDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? IssuedDate_1 { get => _IssuedDate_1; set => _IssuedDate_1 = value; }

		private DateTime? _ExpiryDate_1;

		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpiryDate_1 { get => _ExpiryDate_1; set => _ExpiryDate_1 = value; }

		private int? _StateOfIssue_1;

		[Display(Name = "StateOfIssue")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? StateOfIssue_1 { get => _StateOfIssue_1; set => _StateOfIssue_1 = value; }

		private int? _EntryID_2;

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

		private int? _TaxPayerFK_2;

		[Display(Name = "TaxPayerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TaxPayerFK_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? TaxPayerFK_2 { get => _TaxPayerFK_2; set => _TaxPayerFK_2 = value; }

		private int? _IdentificationTypeFK_2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IdentificationTypeFK_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "IdentificationTypeFK")]
		public int? IdentificationTypeFK_2 { get => _IdentificationTypeFK_2; set => _IdentificationTypeFK_2 = value; }

		private int? _IssuedBy_2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "IssuedBy")]
		[GenericCompare(CompareToPropertyName = "IssuedBy_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? IssuedBy_2 { get => _IssuedBy_2; set => _IssuedBy_2 = value; }

		private string _RefCode_2;

		[MaxLength(50)]
		[Display(Name = "RefCode")]
		public string RefCode_2 { get => _RefCode_2; set => _RefCode_2 = value;
		}

		private DateTime? _IssuedDate_2;

		[Display(Name = "IssuedDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "IssuedDate_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? IssuedDate_2 { get => _IssuedDate_2; set => _IssuedDate_2 = value; }

		private DateTime? _ExpiryDate_2;

		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExpiryDate_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ExpiryDate_2 { get => _ExpiryDate_2; set => _ExpiryDate_2 = value; }

		private int? _StateOfIssue_2;

		[GenericCompare(CompareToPropertyName = "StateOfIssue_1",
   ErrorMessage = "End value must be greater than or equal to start value",
   OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "StateOfIssue")]
		public int? StateOfIssue_2 { get => _StateOfIssue_2; set => _StateOfIssue_2 = value; }

		private string _SysDataSP = global::A.OTWB.B(634857);
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		#if REPEAT // built in TaxPayerIdentification.cs
		public string Search()
		{
			return global::A.OTWB.B(5722) + this.SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true) + global::A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true) + global::A.OTWB.B(634914) + Utils.valNull(this.TaxPayerFK_1.ToString(), true) + global::A.OTWB.B(634951) + Utils.valNull(this.TaxPayerFK_2.ToString(), true) + global::A.OTWB.B(343156) + Utils.valNull(this.IdentificationTypeFK_1.ToString(), true) + global::A.OTWB.B(343213) + Utils.valNull(this.IdentificationTypeFK_2.ToString(), true) + global::A.OTWB.B(343270) + Utils.valNull(this.IssuedBy_1.ToString(), true) + global::A.OTWB.B(343303) + Utils.valNull(this.IssuedBy_2.ToString(), true) + global::A.OTWB.B(343336) + Utils.valNull(this.RefCode_1, false) + global::A.OTWB.B(343367) + Utils.valNull(Utils.ToDateString(this.IssuedDate_1)) + global::A.OTWB.B(343404) + Utils.valNull(Utils.ToDateString(this.IssuedDate_2)) + global::A.OTWB.B(343441) + Utils.valNull(Utils.ToDateString(this.ExpiryDate_1)) + global::A.OTWB.B(343478) + Utils.valNull(Utils.ToDateString(this.ExpiryDate_2)) + global::A.OTWB.B(343515) + Utils.valNull(this.StateOfIssue_1.ToString(), true) + global::A.OTWB.B(343556) + Utils.valNull(this.StateOfIssue_2.ToString(), true);
		}
		#endif
	}

}
