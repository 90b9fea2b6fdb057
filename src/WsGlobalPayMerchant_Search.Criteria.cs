using CV = System.ComponentModel.DataAnnotations.CustomValidationAttribute;
using DT = System.ComponentModel.DataAnnotations.DataType;
using DR = System.ComponentModel.DataAnnotations.DisplayAttribute;
using DF = System.ComponentModel.DataAnnotations.DisplayFormatAttribute;
using FK = System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute;
using Max = System.ComponentModel.DataAnnotations.MaxLengthAttribute;
using NN = System.ComponentModel.DataAnnotations.RequiredAttribute;
using RV = System.ComponentModel.DataAnnotations.RangeAttribute;
using RE = System.ComponentModel.DataAnnotations.RegularExpressionAttribute;
using SK = System.Diagnostics.DebuggerBrowsableState;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ST = System.Threading.Tasks;

namespace ErpWeb.Services.Models {
	[Bind(Exclude = "SysDataSP")]
	public partial class WsGlobalPayMerchant_Search {
		[DebuggerBrowsable(SK.Never)]
		private int? z1_EntryID;
		[RE(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
		public int? EntryID_1 {
			get { return this.z1_EntryID; }
			set { this.z1_EntryID = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z1_WsGlobalPayApiFK;
		[Display(Name = "WsGlobalPayApiFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsGlobalPayApiFK_1 {
			get { return this.z1_WsGlobalPayApiFK; }
			set { this.z1_WsGlobalPayApiFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z1_MerchantName;
		[Max(250)]
		[Display(Name = "MerchantName")]
		public string MerchantName_1 {
			get { return this.z1_MerchantName; }
			set { this.z1_MerchantName = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z1_BatchId;
		[Max(50), Display(Name = "BatchId")]
		public string BatchId_1 {
			get { return this.z1_BatchId; }
			set { this.z1_BatchId = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z1_MerchantID;
		[Max(50)]
		[Display(Name = "MerchantID")]
		public string MerchantID_1 {
			get { return this.z1_MerchantID; }
			set { this.z1_MerchantID = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z1_MerchantPassword;
		[Max(50)]
		[Display(Name = "MerchantPassword")]
		public string MerchantPassword_1 {
			get { return this.z1_MerchantPassword; }
			set { this.z1_MerchantPassword = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z1_SenderFK;
		[Display(Name = "SenderFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_1 {
			get { return this.z1_SenderFK; }
			set { this.z1_SenderFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z1_IcePaymentFK;
		[Display(Name = "IcePaymentFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1 {
			get { return this.z1_IcePaymentFK; }
			set { this.z1_IcePaymentFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private DateTime? z1_DateConfirmed;
		[Display(Name = "DateConfirmed"), DataType(DT.Date), DF(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateConfirmed_1 {
			get { return this.z1_DateConfirmed; }
			set { this.z1_DateConfirmed = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z1_CustomerMandateFK;
		[Display(Name = "CustomerMandateFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerMandateFK_1 {
			get { return this.z1_CustomerMandateFK; }
			set { this.z1_CustomerMandateFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z2_EntryID;
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "EntryID"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 {
			get { return this.z2_EntryID; }
			set { this.z2_EntryID = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z2_WsGlobalPayApiFK;
		[GenericCompare(CompareToPropertyName = "WsGlobalPayApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "WsGlobalPayApiFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsGlobalPayApiFK_2 {
			get { return this.z2_WsGlobalPayApiFK; }
			set { this.z2_WsGlobalPayApiFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z2_MerchantName;
		[Display(Name = "MerchantName"), Max(250)]
		public string MerchantName_2 {
			get { return this.z2_MerchantName; }
			set { this.z2_MerchantName = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z2_BatchId;
		[Max(50), Display(Name = "BatchId")]
		public string BatchId_2 {
			get { return this.z2_BatchId; }
			set { this.z2_BatchId = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z2_MerchantID;
		[Max(50), Display(Name = "MerchantID")]
		public string MerchantID_2 {
			get { return this.z2_MerchantID; }
			set { this.z2_MerchantID = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private string z2_MerchantPassword;
		[Max(50)]
		[Display(Name = "MerchantPassword")]
		public string MerchantPassword_2 {
			get { return this.z2_MerchantPassword; }
			set { this.z2_MerchantPassword = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z2_SenderFK;
		[GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "SenderFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_2 {
			get { return this.z2_SenderFK; }
			set { this.z2_SenderFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z2_IcePaymentFK;
		[Display(Name = "IcePaymentFK")]
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_2 {
			get { return this.z2_IcePaymentFK; }
			set { this.z2_IcePaymentFK = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private DateTime? z2_DateConfirmed;
		[Display(Name = "DateConfirmed"), DataType(DT.Date), DF(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateConfirmed_2 {
			get { return this.z2_DateConfirmed; }
			set { this.z2_DateConfirmed = value; }
		}

		[DebuggerBrowsable(SK.Never)]
		private int? z2_CustomerMandateFK;
		[Display(Name = "CustomerMandateFK"), RE(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerMandateFK_2 {
			get { return this.z2_CustomerMandateFK; }
			set { this.z2_CustomerMandateFK = value; }
		}

		private string z__SysDataSP = "[Ws].[WsGlobalPayMerchant_Search]";
		[JsonIgnore]
		public string SysDataSP {
			private get {
				return this.z__SysDataSP;
			} set {
				this.z__SysDataSP = value;
			}
		}

		#if REPEAT // built in WsGlobalPayMerchant_Search.cs
		public string Search() {
			return "exec " + this.SysDataSP + " @SessionUserID='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) + "'"
			  + (EntryID_1 == null ? "" : ",@EntryID_1=" + valNull(EntryID_1.ToString(), true))
			  + (EntryID_2 == null ? "" : ",@EntryID_2=" + valNull(EntryID_2.ToString(), true))
			  + (WsGlobalPayApiFK_1 == null ? "" : ",@WsGlobalPayApiFK_1=" + valNull(WsGlobalPayApiFK_1.ToString(), true))
			  + (WsGlobalPayApiFK_2 == null ? "" : ",@WsGlobalPayApiFK_2=" + valNull(WsGlobalPayApiFK_2.ToString(), true))
			  + (MerchantName_1 == null ? "" : ",@MerchantName_1=" + valNull(MerchantName_1, false))
			  + (BatchId_1 == null ? "" : ",@BatchId_1=" + valNull(BatchId_1, false))
			  + (MerchantID_1 == null ? "" : ",@MerchantID_1=" + valNull(MerchantID_1, false))
			  + (MerchantPassword_1 == null ? "" : ",@MerchantPassword_1=" + valNull(MerchantPassword_1, false))
			  + (SenderFK_1 == null ? "" : ",@SenderFK_1=" + valNull(SenderFK_1.ToString(), true))
			  + (SenderFK_2 == null ? "" : ",@SenderFK_2=" + valNull(SenderFK_2.ToString(), true))
			  + (IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + valNull(IcePaymentFK_1.ToString(), true))
			  + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + valNull(IcePaymentFK_2.ToString(), true))
			  + (DateConfirmed_1 == null ? "" : ",@DateConfirmed_1=" + valNull(ToDateString(DateConfirmed_1)))
			  + (DateConfirmed_2 == null ? "" : ",@DateConfirmed_2=" + valNull(ToDateString(DateConfirmed_2)))
			  + (CustomerMandateFK_1 == null ? "" : ",@CustomerMandateFK_1=" + valNull(CustomerMandateFK_1.ToString(), true))
			  + (CustomerMandateFK_2 == null ? "" : ",@CustomerMandateFK_2=" + valNull(CustomerMandateFK_2.ToString(), true))
			  ;
		}
		#endif
	}
}
