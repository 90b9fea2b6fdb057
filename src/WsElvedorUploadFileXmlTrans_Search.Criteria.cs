using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsElvedorUploadFileXmlTrans_Search
	{
		public WsElvedorUploadFileXmlTrans_Search() { }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsElvedorUploadFileXmlFK")]
		public int? WsElvedorUploadFileXmlFK_1 { get; set; }
		[Display(Name = "Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }
		[Display(Name = "PaymentDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PaymentDate_1 { get; set; }
		[Display(Name = "Reference"), MaxLength(150)]
		public string Reference_1 { get; set; }
		[Display(Name = "Remarks"), MaxLength(150)]
		public string Remarks_1 { get; set; }
		[Display(Name = "VendorCode"), MaxLength(50)]
		public string VendorCode_1 { get; set; }
		[Display(Name = "VendorName"), MaxLength(250)]
		public string VendorName_1 { get; set; }
		[Display(Name = "VendorAcctNumber"), MaxLength(50)]
		public string VendorAcctNumber_1 { get; set; }
		[Display(Name = "VendorBankCode"), MaxLength(50)]
		public string VendorBankCode_1 { get; set; }
		[Display(Name = "Hash"), MaxLength(250)]
		public string Hash_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VendorFK")]
		public int? VendorFK_1 { get; set; }
		[Display(Name = "Responsecode"), MaxLength(10)]
		public string Responsecode_1 { get; set; }
		[Display(Name = "Responsedesc"), MaxLength(250)]
		public string Responsedesc_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsElvedorUploadFileXmlFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "WsElvedorUploadFileXmlFK")]
		public int? WsElvedorUploadFileXmlFK_2 { get; set; }
		[Display(Name = "Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Amount_2 { get; set; }
		[Display(Name = "PaymentDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? PaymentDate_2 { get; set; }
		[Display(Name = "Reference"), MaxLength(150)]
		public string Reference_2 { get; set; }
		[Display(Name = "Remarks"), MaxLength(150)]
		public string Remarks_2 { get; set; }
		[Display(Name = "VendorCode"), MaxLength(50)]
		public string VendorCode_2 { get; set; }
		[Display(Name = "VendorName"), MaxLength(250)]
		public string VendorName_2 { get; set; }
		[Display(Name = "VendorAcctNumber"), MaxLength(50)]
		public string VendorAcctNumber_2 { get; set; }
		[Display(Name = "VendorBankCode"), MaxLength(50)]
		public string VendorBankCode_2 { get; set; }
		[Display(Name = "Hash"), MaxLength(250)]
		public string Hash_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VendorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "VendorFK")]
		public int? VendorFK_2 { get; set; }
		[Display(Name = "Responsecode"), MaxLength(10)]
		public string Responsecode_2 { get; set; }
		[Display(Name = "Responsedesc"), MaxLength(250)]
		public string Responsedesc_2 { get; set; }

		string _SysDataSP = "WsElvedorUploadFileXmlTrans_List";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		#if REPEAT // built in WsElvedorUploadFileXmlTrans_Search.cs
		public string Search()
		{
			return "execute " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(),true)) + (WsElvedorUploadFileXmlFK_1 == null ? "" : ", " + Utils.valNull(WsElvedorUploadFileXmlFK_1.ToString(),true)) + (WsElvedorUploadFileXmlFK_2 == null ? "" : ", " + Utils.valNull(WsElvedorUploadFileXmlFK_2.ToString(),true)) + (Amount_1 == null ? "" : ", " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + (Amount_2 == null ? "" : ", " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + (PaymentDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(PaymentDate_1))) + (PaymentDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(PaymentDate_2))) + (Reference_1 == null ? "" : ", " + Utils.valNull(Reference_1)) + (Remarks_1 == null ? "" : ", " + Utils.valNull(Remarks_1)) + (VendorCode_1 == null ? "" : ", " + Utils.valNull(VendorCode_1)) + (VendorName_1 == null ? "" : ", " + Utils.valNull(VendorName_1)) + (VendorAcctNumber_1 == null ? "" : ", " + Utils.valNull(VendorAcctNumber_1)) + (VendorBankCode_1 == null ? "" : ", " + Utils.valNull(VendorBankCode_1)) + (Hash_1 == null ? "" : ", " + Utils.valNull(Hash_1)) + (VendorFK_1 == null ? "" : ", " + Utils.valNull(VendorFK_1.ToString(),true)) + (VendorFK_2 == null ? "" : ", " + Utils.valNull(VendorFK_2.ToString(),true)) + (Responsecode_1 == null ? "" : ", " + Utils.valNull(Responsecode_1)) + (Responsedesc_1 == null ? "" : ", " + Utils.valNull(Responsedesc_1));
		}
		#endif
	}
}
