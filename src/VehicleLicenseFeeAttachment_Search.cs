using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleLicenseFeeAttachment_Search {

		#if REPEAT // built in VehicleLicenseFeeAttachment.cs
		public VehicleLicenseFeeAttachment_Search() {

		}
		#endif

		private string _SysDataSP = "spVehicleLicenseFeeAttachment";
		public string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search() {
			return "exec " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +

				", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) +
				", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) +
				", @VehicleLicenseFeeFK_1=" + Utils.valNull(VehicleLicenseFeeFK_1.ToString(), true) +
				", @VehicleLicenseFeeFK_2=" + Utils.valNull(VehicleLicenseFeeFK_2.ToString(), true) +
				", @Filename_1=" + Utils.valNull(Filename_1, false) +
				", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) +
				", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) +
				", @MimeType_1=" + Utils.valNull(MimeType_1, false) +
				", @Notes_1=" + Utils.valNull(Notes_1, false) +
				", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) +
				", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true);
		}

		#region Properties

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }

		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_2 { get; set; }
		[Display(Name = "VehicleLicenseFeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> VehicleLicenseFeeFK_1 { get; set; }

		[Display(Name = "VehicleLicenseFeeFK")]
		[GenericCompare(CompareToPropertyName = "VehicleLicenseFeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> VehicleLicenseFeeFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> FileSize_1 { get; set; }

		[Display(Name = "FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> AttachmentType_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> AttachmentType_2 { get; set; }

		#endregion

	}
}
