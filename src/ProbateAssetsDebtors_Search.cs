using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProbateAssetsDebtors_Search
	{
		#if REPEAT // built in ProbateAssetsDebtors.cs
		private string _SysDataSP = ">>systing";
		#endif

		#region Private Properties

		private int? _EntryID1;
		private int? _ProbateFK1;
		private int? _CustomerFK1;
		private decimal? _AmountReceivable1;
		private DateTime? _DateDue1;
		private string _Notes1;
		private int? _ProbateAttachmentFK1;
		private int? _EntryID2;
		private int? _ProbateFK2;
		private int? _CustomerFK2;
		private decimal? _AmountReceivable2;
		private DateTime? _DateDue2;
		private string _Notes2;
		private int? _ProbateAttachmentFK2;

		#endregion

		#region --- Properties ---

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID1; }
			set { _EntryID1 = value; }
		}

		[Display(Name = "ProbateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProbateFK_1
		{
			get { return _ProbateFK1; }
			set { _ProbateFK1 = value; }
		}

		[Display(Name = "CustomerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerFK_1
		{
			get { return _CustomerFK1; }
			set { _CustomerFK1 = value; }
		}

		[Display(Name = "AmountReceivable")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? AmountReceivable_1
		{
			get { return _AmountReceivable1; }
			set { _AmountReceivable1 = value; }
		}

		[Display(Name = "DateDue")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateDue_1
		{
			get { return _DateDue1; }
			set { _DateDue1 = value; }
		}

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1
		{
			get { return _Notes1; }
			set { _Notes1 = value; }
		}

		[Display(Name = "ProbateAttachmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProbateAttachmentFK_1
		{
			get { return _ProbateAttachmentFK1; }
			set { _ProbateAttachmentFK1 = value; }
		}

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID2; }
			set { _EntryID2 = value; }
		}

		[Display(Name = "ProbateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ProbateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ProbateFK_2
		{
			get { return _ProbateFK2; }
			set { _ProbateFK2 = value; }
		}

		[Display(Name = "CustomerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerFK_2
		{
			get { return _CustomerFK2; }
			set { _CustomerFK2 = value; }
		}

		[Display(Name = "AmountReceivable")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "AmountReceivable_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? AmountReceivable_2
		{
			get { return _AmountReceivable2; }
			set { _AmountReceivable2 = value; }
		}

		[Display(Name = "DateDue")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateDue_2
		{
			get { return _DateDue2; }
			set { _DateDue2 = value; }
		}

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2
		{
			get { return _Notes2; }
			set { _Notes2 = value; }
		}

		[Display(Name = "ProbateAttachmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ProbateAttachmentFK_2
		{
			get { return _ProbateAttachmentFK2; }
			set { _ProbateAttachmentFK2 = value; }
		}

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion

		public string Search()
		{
			return string.Format("{0} '{1}','{2}"
				+ "{3}"
				+ "{4}"
				+ "{5}"
				+ "{6}"
				+ "{7}"
				+ "{8}"
				+ "{9}"
				+ "{10}"
				+ "{11}"
				+ "{12}"
				+ "{13}"
				+ "{14}"
				+ "{15}"
			, SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID), (EntryID_1.HasValue ? "\n , [EntryID_1]=[EntryID_1]=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
				, EntryID_2 == null ? "" : "\n , [EntryID_2]=[EntryID_2]=" + Utils.valNull(EntryID_2.ToString(), true) + ""
				, (ProbateFK_1 == null ? "" : "\n , [ProbateFK_1]=[ProbateFK_1]=" + Utils.valNull(ProbateFK_1.ToString(), true) + "")
				, ProbateFK_2 == null ? "" : "\n , [ProbateFK_2]=[ProbateFK_2]=" + Utils.valNull(ProbateFK_2.ToString(), true) + ""
				, (CustomerFK_1 == null ? "" : "\n , [CustomerFK_1]=[CustomerFK_1]=" + Utils.valNull(CustomerFK_1.ToString(), true) + "")
				, CustomerFK_2 == null ? "" : "\n , [CustomerFK_2]=[CustomerFK_2]=" + Utils.valNull(CustomerFK_2.ToString(), true) + ""
				, (AmountReceivable_1 == null ? "" : "\n , [AmountReceivable_1]=[AmountReceivable_1]=" + Utils.valNull(AmountReceivable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				, AmountReceivable_2 == null ? "" : "\n , [AmountReceivable_2]=[AmountReceivable_2]=" + Utils.valNull(AmountReceivable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ""
				, (DateDue_1 == null ? "" : "\n , [DateDue_1]=[DateDue_1]=" + Utils.valNull(Utils.ToDateString(DateDue_1)) + "")
				, DateDue_2 == null ? "" : "\n , [DateDue_2]=[DateDue_2]=" + Utils.valNull(Utils.ToDateString(DateDue_2)) + ""
				, (Notes_1 == null ? "" : "\n , [Notes_1]=[Notes_1]=" + Utils.valNull(Notes_1, false) + "")
				, (ProbateAttachmentFK_1 == null ? "" : "\n , [ProbateAttachmentFK_1]=[ProbateAttachmentFK_1]=" + Utils.valNull(ProbateAttachmentFK_1.ToString(), true) + "")
				, ProbateAttachmentFK_2 == null ? "" : "\n , [ProbateAttachmentFK_2]=[ProbateAttachmentFK_2]=" + Utils.valNull(ProbateAttachmentFK_2.ToString(), true) + ""
				);
		}
	}
}
