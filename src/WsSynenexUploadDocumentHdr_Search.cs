namespace ErpWeb.Services.Models
{
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.Mvc;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsSynenexUploadDocumentHdr_Search {

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "WsNibssppApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsNibssppApiFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "HashValue")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string HashValue_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "ScheduleId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string ScheduleId_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "ClientId")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string ClientId_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Status")]
		[System.ComponentModel.DataAnnotations.MaxLength(3)]
		public string Status_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string SenderName_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string SenderId_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateConfirmed_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerMandateFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IppFundingAccountFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "WsNibssppApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsNibssppApiFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "HashValue")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string HashValue_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "ScheduleId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string ScheduleId_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "ClientId")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string ClientId_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Status")]
		[System.ComponentModel.DataAnnotations.MaxLength(3)]
		public string Status_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string SenderName_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderId")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string SenderId_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? SenderFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? IcePaymentFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateConfirmed_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerMandateFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? IppFundingAccountFK_2 { get; set; }

		private string _sysDataSP = "WsSynenexUploadDocumentHdr";
		public string SysDataSP {
			private get {
				return _sysDataSP;
			}
			set {
				_sysDataSP = value;
			}
		}
		#if REPEAT // built in WsSynenexUploadDocumentHdr.cs
		public string Search() {
			return " param_sp= " + this.SysDataSP + " ，param_schema= " + Utils.GetSessionValue(Sessions.UserEntryID, "6") + " ，param_ver= " + Utils.GetSessionValue(Sessions.SessionID, "6") + " " + (EntryID_1 == null ? "" : " AND EntryID>=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : " AND EntryID<=" + Utils.valNull(EntryID_2.ToString(), true)) + (WsNibssppApiFK_1 == null ? "" : " AND WsNibssppApiFK>=" + Utils.valNull(WsNibssppApiFK_1.ToString(), true)) + (WsNibssppApiFK_2 == null ? "" : " AND WsNibssppApiFK<=" + Utils.valNull(WsNibssppApiFK_2.ToString(), true)) + (HashValue_1 == null ? "" : " AND HashValue>=" + Utils.valNull(HashValue_1, false)) + (ScheduleId_1 == null ? "" : " AND ScheduleId>=" + Utils.valNull(ScheduleId_1, false)) + (ClientId_1 == null ? "" : " AND ClientId>=" + Utils.valNull(ClientId_1, false)) + (Status_1 == null ? "" : " AND Status>=" + Utils.valNull(Status_1, false)) + (SenderName_1 == null ? "" : " AND SenderName>=" + Utils.valNull(SenderName_1, false)) + (SenderId_1 == null ? "" : " AND SenderId>=" + Utils.valNull(SenderId_1, false)) + (SenderFK_1 == null ? "" : " AND SenderFK>=" + Utils.valNull(SenderFK_1.ToString(), true)) + (SenderFK_2 == null ? "" : " AND SenderFK<=" + Utils.valNull(SenderFK_2.ToString(), true)) + (IcePaymentFK_1 == null ? "" : " AND IcePaymentFK>=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ? "" : " AND IcePaymentFK<=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) + (DateConfirmed_1 == null ? "" : " AND DateConfirmed>=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (DateConfirmed_2 == null ? "" : " AND DateConfirmed<=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + (CustomerMandateFK_1 == null ? "" : " AND CustomerMandateFK>=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (CustomerMandateFK_2 == null ? "" : " AND CustomerMandateFK<=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + (IppFundingAccountFK_1 == null ? "" : " AND IppFundingAccountFK>=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (IppFundingAccountFK_2 == null ? "" : " AND IppFundingAccountFK<=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true)) + "";
		}
		#endif
	}
}
