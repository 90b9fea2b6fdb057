#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
	/// <summary>Column search properties used by the generated code</summary>
	public partial class VesselRegisterAppnAttachment_Search
	{
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		public string SysDataSP { private get; set; } = @global::A.OTWB.B(974787);
		public string Search()
		{
			return $"exec {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{(!EntryID_1.HasValue ? "" : @global::A.OTWB.B(16669) + $"{MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}{(!EntryID_2.HasValue ? "" : @global::A.OTWB.B(16700) + $"{MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(!VesselRegisterAppnFK_1.HasValue ? "" : @global::A.OTWB.B(974159) + $"{MyCode.Utils.valNull(VesselRegisterAppnFK_1.ToString(), true)}")}{(!VesselRegisterAppnFK_2.HasValue ? "" : @global::A.OTWB.B(974216) + $"{MyCode.Utils.valNull(VesselRegisterAppnFK_2.ToString(), true)}")}{(Filename_1 == null ? "" : @global::A.OTWB.B(24225) + $"{MyCode.Utils.valNull(Filename_1, false)}")}{(!FileSize_1.HasValue ? "" : @global::A.OTWB.B(24258) + $"{MyCode.Utils.valNull(FileSize_1.ToString(), true)}")}{(!FileSize_2.HasValue ? "" : @global::A.OTWB.B(24291) + $"{MyCode.Utils.valNull(FileSize_2.ToString(), true)}")}{(MimeType_1 == null ? "" : @global::A.OTWB.B(24324) + $"{MyCode.Utils.valNull(MimeType_1, false)}")}{(Notes_1 == null ? "" : @global::A.OTWB.B(17503) + $"{MyCode.Utils.valNull(Notes_1, false)}")}{(!AttachmentType_1.HasValue ? "" : @global::A.OTWB.B(24357) + $"{MyCode.Utils.valNull(AttachmentType_1.ToString(), true)}")}{(!AttachmentType_2.HasValue ? "" : @global::A.OTWB.B(24402) + $"{MyCode.Utils.valNull(AttachmentType_2.ToString(), true)}")}";
		}
		#endif
		
		
		/// <summary>Column search property for the EntryID_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		#endif
		/// <summary>Column search property for the VesselRegisterAppnFK_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "VesselRegisterAppnFK")]
		public int? VesselRegisterAppnFK_1 { get; set; }
		#endif
		/// <summary>Column search property for the Filename_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.MaxLength(250)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
		public string Filename_1 { get; set; }
		#endif
		/// <summary>Column search property for the FileSize_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }
		#endif
		/// <summary>Column search property for the MimeType_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }
		#endif
		/// <summary>Column search property for the Notes_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		#endif
		/// <summary>Column search property for the AttachmentType_1 column</summary>
		#if REPEAT // built in VesselRegisterAppnAttachment_DTO.cs
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }
		#endif
		/// <summary>Column search property for the EntryID_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
             ErrorMessage = @"End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		/// <summary>Column search property for the VesselRegisterAppnFK_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "VesselRegisterAppnFK")]
		[GenericCompare(CompareToPropertyName = "VesselRegisterAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
             ErrorMessage = @"End value must be greater than or equal to start value")]
		public int? VesselRegisterAppnFK_2 { get; set; }
		/// <summary>Column search property for the Filename_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.MaxLength(250)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
		public string Filename_2 { get; set; }
		/// <summary>Column search property for the FileSize_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
         ErrorMessage = @"End value must be greater than or equal to start value")]
		public int? FileSize_2 { get; set; }
		/// <summary>Column search property for the MimeType_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }
		/// <summary>Column search property for the Notes_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.MaxLength(150)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		/// <summary>Column search property for the AttachmentType_2 column</summary>
		[global::System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
         ErrorMessage = @"End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { get; set; }
	}
}
#pragma warning restore 1591
