using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeAttachment_Search
	{
		string _SysDataSP = "Employee_SY";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#region ctor
		public EmployeeAttachment_Search()
		{
		}
		#endregion

		#region member

		int? _EntryID_1;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		int? _EmployeeFK_1;
		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1
		{
			get { return _EmployeeFK_1; }
			set { _EmployeeFK_1 = value; }
		}

		string _Filename_1;
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1
		{
			get { return _Filename_1; }
			set { _Filename_1 = value; }
		}

		int? _FileSize_1;
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1
		{
			get { return _FileSize_1; }
			set { _FileSize_1 = value; }
		}

		string _MimeType_1;
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1
		{
			get { return _MimeType_1; }
			set { _MimeType_1 = value; }
		}

		string _Notes_1;
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}

		int? _AttachmentType_1;
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1
		{
			get { return _AttachmentType_1; }
			set { _AttachmentType_1 = value; }
		}

		int? _EntryID_2;
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		int? _EmployeeFK_2;
		[Display(Name = "EmployeeFK")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_2
		{
			get { return _EmployeeFK_2; }
			set { _EmployeeFK_2 = value; }
		}

		string _Filename_2;
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2
		{
			get { return _Filename_2; }
			set { _Filename_2 = value; }
		}

		int? _FileSize_2;
		[Display(Name = "FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_2
		{
			get { return _FileSize_2; }
			set { _FileSize_2 = value; }
		}

		string _MimeType_2;
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2
		{
			get { return _MimeType_2; }
			set { _MimeType_2 = value; }
		}

		string _Notes_2;
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}

		int? _AttachmentType_2;
		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2
		{
			get { return _AttachmentType_2; }
			set { _AttachmentType_2 = value; }
		}

		#endregion

		#region search
		#if REPEAT // built in EmployeeAttachment.cs
		public string Search()
		{
			return "exec "+ SysDataSP + " @Procedure=2, @UserEntryID=" + Sessions.UserEntryID.GetSessionValue() + ", @SessionID=" + Sessions.SessionID.GetSessionValue()
						 + (EntryID_1 == null    ? "" : ", @EntryID_1="   + EntryID_1.ToString().valNull(true))
						 + (EntryID_2 == null    ? "" : ", @EntryID_2="   + EntryID_2.ToString().valNull(true))
						 + (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1="+ EmployeeFK_1.ToString().valNull(true))
						 + (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2="+ EmployeeFK_2.ToString().valNull(true))
						 + (Filename_1 == null   ? "" : ", @Filename_1=" + Filename_1.valNull(false))
						 + (FileSize_1 == null   ? "" : ", @FileSize_1=" + FileSize_1.ToString().valNull(true))
						 + (FileSize_2 == null   ? "" : ", @FileSize_2=" + FileSize_2.ToString().valNull(true))
						 + (MimeType_1 == null   ? "" : ", @MimeType_1=" + MimeType_1.valNull(false))
						 + (Notes_1 == null ? "" : ", @Notes_1=" + Notes_1.valNull(false))
						 + (AttachmentType_1 == null   ? "" : ", @AttachmentType_1=" + AttachmentType_1.ToString().valNull(true))
						 + (AttachmentType_2 == null   ? "" : ", @AttachmentType_2=" + AttachmentType_2.ToString().valNull(true))
						;
		}
		#endif
		#endregion
	}
}
