using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using A;


namespace ErpWeb.Services.Models
{
	public partial class WsElvedorApiUploadFile_Search
	{

		string SP = OTWB.B(1017185);
		#if REPEAT // built in WsElvedorApiUploadFile.cs
		public string SysDataSP { private get { return SP; } set { SP = value; } }
		#endif


		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "WsElvedorApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsElvedorApiFK_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[Display(Name = "IsBinary")]
		public bool? IsBinary_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "CustomerId")]
		public string CustomerId_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Username")]
		public string Username_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Password")]
		public string Password_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "UploadFileResult")]
		public int? UploadFileResult_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SenderFK")]
		public int? SenderFK_1 { get; set; }

		[Display(Name = "CustomerMandateFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerMandateFK_1 { get; set; }

		[Display(Name = "IppFundingAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IppFundingAccountFK_1 { get; set; }

		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK_1 { get; set; }

		[Display(Name = "DateConfirmed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateConfirmed_1 { get; set; }

		[Display(Name = "IcePaymentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "WsElvedorApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsElvedorApiFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsElvedorApiFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[Display(Name = "IsBinary")]
		public bool? IsBinary_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "CustomerId")]
		public string CustomerId_2 { get; set; }

		[Display(Name = "Username")]
		[MaxLength(50)]
		public string Username_2 { get; set; }

		[Display(Name = "Password")]
		[MaxLength(50)]
		public string Password_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "UploadFileResult")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UploadFileResult_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? UploadFileResult_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SenderFK")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SenderFK_2 { get; set; }

		[Display(Name = "CustomerMandateFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerMandateFK_2 { get; set; }

		[Display(Name = "IppFundingAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IppFundingAccountFK_2 { get; set; }

		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IceCheckFK_2 { get; set; }

		[Display(Name = "DateConfirmed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateConfirmed_2 { get; set; }

		[Display(Name = "IcePaymentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IcePaymentFK_2 { get; set; }



		public string Search()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(OTWB.B(5722));
			sb.Append(SysDataSP);
			sb.Append(OTWB.B(16373));
			sb.Append(Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)));
			sb.Append(OTWB.B(16392));
			sb.Append(Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)));
			sb.Append(EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(),/*isMoneyOrNumber*/true) : "");
			sb.Append(EntryID_2.HasValue ? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(),/*isMoneyOrNumber*/true) : "");
			sb.Append(WsElvedorApiFK_1.HasValue ? OTWB.B(1017234) + Utils.valNull(WsElvedorApiFK_1.ToString(),/*isMoneyOrNumber*/true) : "");
			sb.Append(WsElvedorApiFK_2.HasValue ? OTWB.B(1017271) + Utils.valNull(WsElvedorApiFK_2.ToString(),/*isMoneyOrNumber*/true) : "");
			sb.Append(Filename_1 != null ? OTWB.B(24225) + Utils.valNull(Filename_1,/*isMoneyOrNumber*/false) : "");
			sb.Append(IsBinary_1.HasValue ? OTWB.B(1017308) + Utils.valNull(IsBinary_1.ToString(),/*isMoneyOrNumber*/true) : "");
			sb.Append(CustomerId_1 != null ? OTWB.B(313368) + Utils.valNull(CustomerId_1,/*isMoneyOrNumber*/false) : "");
			sb.Append(Username_1 != null ? OTWB.B(1017341) + Utils.valNull(Username_1,/*isMoneyOrNumber*/false) : "");
			sb.Append(Password_1 != null ? OTWB.B(190829) + Utils.valNull(Password_1,/*isMoneyOrNumber*/false) : "");
			sb.Append(UploadFileResult_1.HasValue ? OTWB.B(1017374) + Utils.valNull(UploadFileResult_1.ToString(), true) : "");
			sb.Append(UploadFileResult_2.HasValue ? OTWB.B(1017423) + Utils.valNull(UploadFileResult_2.ToString(), true) : "");
			sb.Append(SenderFK_1.HasValue ? OTWB.B(190321) + Utils.valNull(SenderFK_1.ToString(), true) : "");
			sb.Append(SenderFK_2.HasValue ? OTWB.B(190354) + Utils.valNull(SenderFK_2.ToString(), true) : "");
			sb.Append(CustomerMandateFK_1.HasValue ? OTWB.B(224711) + Utils.valNull(CustomerMandateFK_1.ToString(), true) : "");
			sb.Append(CustomerMandateFK_2.HasValue ? OTWB.B(224762) + Utils.valNull(CustomerMandateFK_2.ToString(), true) : "");
			sb.Append(IppFundingAccountFK_1.HasValue ? OTWB.B(230384) + Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "");
			sb.Append(IppFundingAccountFK_2.HasValue ? OTWB.B(230439) + Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "");
			sb.Append(IceCheckFK_1.HasValue ? OTWB.B(230188) + Utils.valNull(IceCheckFK_1.ToString(), true) : "");
			sb.Append(IceCheckFK_2.HasValue ? OTWB.B(230225) + Utils.valNull(IceCheckFK_2.ToString(), true) : "");
			sb.Append(DateConfirmed_1.HasValue ? OTWB.B(191217) + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "");
			sb.Append(DateConfirmed_2.HasValue ? OTWB.B(191260) + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "");
			sb.Append(IcePaymentFK_1.HasValue ? OTWB.B(213422) + Utils.valNull(IcePaymentFK_1.ToString(), true) : "");
			sb.Append(IcePaymentFK_2.HasValue ? OTWB.B(213463) + Utils.valNull(IcePaymentFK_2.ToString(), true) : "");

			return sb.ToString();
		}

	}

}
