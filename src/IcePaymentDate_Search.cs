namespace ErpWeb.Services.Models
{
	using System;
	using System.Web;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class IcePaymentDate_Search
	{
		#if REPEAT // built in IcePaymentDate.cs
		public IcePaymentDate_Search()
		{
		}
		#endif
		private int? _entryID_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _entryID_1; }
			set { _entryID_1 = value; }
		}
		private int? _icePaymentFK_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1
		{
			get { return _icePaymentFK_1; }
			set { _icePaymentFK_1 = value; }
		}
		private DateTime? _currentPaymentDate_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "CurrentPaymentDate")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CurrentPaymentDate_1
		{
			get { return _currentPaymentDate_1; }
			set { _currentPaymentDate_1 = value; }
		}
		private DateTime? _newPaymentDate_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "NewPaymentDate")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? NewPaymentDate_1
		{
			get { return _newPaymentDate_1; }
			set { _newPaymentDate_1 = value; }
		}
		private int? _notes_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Notes_1
		{
			get { return _notes_1; }
			set { _notes_1 = value; }
		}
		private int? _reviewedBy_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "ReviewedBy")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReviewedBy_1
		{
			get { return _reviewedBy_1; }
			set { _reviewedBy_1 = value; }
		}
		private DateTime? _reviewedOn_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "ReviewedOn")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ReviewedOn_1
		{
			get { return _reviewedOn_1; }
			set { _reviewedOn_1 = value; }
		}
		private int? _approvedBy_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "ApprovedBy")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ApprovedBy_1
		{
			get { return _approvedBy_1; }
			set { _approvedBy_1 = value; }
		}
		private DateTime? _approvedOn_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "ApprovedOn")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ApprovedOn_1
		{
			get { return _approvedOn_1; }
			set { _approvedOn_1 = value; }
		}
		private int? _entryID_2;
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get { return _entryID_2; }
			set { _entryID_2 = value; }
		}
		private int? _icePaymentFK_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? IcePaymentFK_2
		{
			get { return _icePaymentFK_2; }
			set { _icePaymentFK_2 = value; }
		}
		private DateTime? _currentPaymentDate_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "CurrentPaymentDate")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "CurrentPaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CurrentPaymentDate_2
		{
			get { return _currentPaymentDate_2; }
			set { _currentPaymentDate_2 = value; }
		}
		private DateTime? _newPaymentDate_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "NewPaymentDate")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "NewPaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? NewPaymentDate_2
		{
			get { return _newPaymentDate_2; }
			set { _newPaymentDate_2 = value; }
		}
		private int? _notes_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "Notes_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? Notes_2
		{
			get { return _notes_2; }
			set { _notes_2 = value; }
		}
		private int? _reviewedBy_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "ReviewedBy")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ReviewedBy_2
		{
			get { return _reviewedBy_2; }
			set { _reviewedBy_2 = value; }
		}
		private DateTime? _reviewedOn_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "ReviewedOn")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ReviewedOn_2
		{
			get { return _reviewedOn_2; }
			set { _reviewedOn_2 = value; }
		}
		private int? _approvedBy_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "ApprovedBy")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ApprovedBy_2
		{
			get { return _approvedBy_2; }
			set { _approvedBy_2 = value; }
		}
		private DateTime? _approvedOn_2;
		[System.ComponentModel.DataAnnotations.Display(Name = "ApprovedOn")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ApprovedOn_2
		{
			get { return _approvedOn_2; }
			set { _approvedOn_2 = value; }
		}
		#if REPEAT // built in IcePaymentDate.cs
		private string _sysDataSP = "usp_IcePaymentDate_SysData";
		#endif

		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		#if REPEAT // built in IcePaymentDate.cs
		public string Search()
		{
			string where = SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + (!(this.EntryID_1.HasValue) ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + (!(this.EntryID_2.HasValue) ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (!(this.IcePaymentFK_1.HasValue) ? "" : ", @IcePaymentFK_1=" + MyCode.Utils.valNull(this.IcePaymentFK_1.ToString(), true)) + (!(this.IcePaymentFK_2.HasValue) ? "" : ", @IcePaymentFK_2=" + MyCode.Utils.valNull(this.IcePaymentFK_2.ToString(), true)) + (!(this.CurrentPaymentDate_1.HasValue) ? "" : ", @CurrentPaymentDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.CurrentPaymentDate_1))) + (!(this.CurrentPaymentDate_2.HasValue) ? "" : ", @CurrentPaymentDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.CurrentPaymentDate_2))) + (!(this.NewPaymentDate_1.HasValue) ? "" : ", @NewPaymentDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.NewPaymentDate_1))) + (!(this.NewPaymentDate_2.HasValue) ? "" : ", @NewPaymentDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.NewPaymentDate_2))) + (!(this.Notes_1.HasValue) ? "" : ", @Notes_1=" + MyCode.Utils.valNull(this.Notes_1.ToString(), true)) + (!(this.Notes_2.HasValue) ? "" : ", @Notes_2=" + MyCode.Utils.valNull(this.Notes_2.ToString(), true)) + (!(this.ReviewedBy_1.HasValue) ? "" : ", @ReviewedBy_1=" + MyCode.Utils.valNull(this.ReviewedBy_1.ToString(), true)) + (!(this.ReviewedBy_2.HasValue) ? "" : ", @ReviewedBy_2=" + MyCode.Utils.valNull(this.ReviewedBy_2.ToString(), true)) + (!(this.ReviewedOn_1.HasValue) ? "" : ", @ReviewedOn_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ReviewedOn_1))) + (!(this.ReviewedOn_2.HasValue) ? "" : ", @ReviewedOn_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ReviewedOn_2))) + (!(this.ApprovedBy_1.HasValue) ? "" : ", @ApprovedBy_1=" + MyCode.Utils.valNull(this.ApprovedBy_1.ToString(), true)) + (!(this.ApprovedBy_2.HasValue) ? "" : ", @ApprovedBy_2=" + MyCode.Utils.valNull(this.ApprovedBy_2.ToString(), true)) + (!(this.ApprovedOn_1.HasValue) ? "" : ", @ApprovedOn_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ApprovedOn_1))) + (!(this.ApprovedOn_2.HasValue) ? "" : ", @ApprovedOn_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ApprovedOn_2)));
			return where;
		}
		#endif

	}

}
