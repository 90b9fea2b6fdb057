namespace ErpWeb.Services.Models
{
using ErpWeb.Services.MyCode;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleParkingAttachment_Search
    {
        private string _SysDataSP = "tbVehicleParkingAttachment_SearchAll";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> EntryID_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="VehicleParkingFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> VehicleParkingFK_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="Filename")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Filename_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="FileSize")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> FileSize_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="MimeType")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string MimeType_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="Notes")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Notes_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="AttachmentType")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> AttachmentType_1 { get; set; }
    	[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> EntryID_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="VehicleParkingFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleParkingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> VehicleParkingFK_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="Filename")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Filename_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="FileSize")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> FileSize_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="MimeType")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string MimeType_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="Notes")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Notes_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name="AttachmentType")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> AttachmentType_2 { get; set; }

        #if REPEAT // built in VehicleParkingAttachment.Search.cs
        public string Search()
        {
        return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1")) +
            (!EntryID_1.HasValue ? "" : ("," + Utils.valNull(EntryID_1.ToString(),true))) +
            (!EntryID_2.HasValue ? "" : ("," + Utils.valNull(EntryID_2.ToString(),true))) +
            (!VehicleParkingFK_1.HasValue ? "" : ("," + Utils.valNull(VehicleParkingFK_1.ToString(),true))) +
            (!VehicleParkingFK_2.HasValue ? "" : ("," + Utils.valNull(VehicleParkingFK_2.ToString(),true))) +
            (Filename_1 == null ? "" : ("," + Utils.valNull(Filename_1, false))) +
            (!FileSize_1.HasValue ? "" : ("," + Utils.valNull(FileSize_1.ToString(),true))) +
            (!FileSize_2.HasValue ? "" : ("," + Utils.valNull(FileSize_2.ToString(),true))) +
            (MimeType_1 == null ? "" : ("," + Utils.valNull(MimeType_1, false))) +
            (Notes_1 == null ? "" : ("," + Utils.valNull(Notes_1, false))) +
            (!AttachmentType_1.HasValue ? "" : ("," + Utils.valNull(AttachmentType_1.ToString(),true))) +
            (!AttachmentType_2.HasValue ? "" : ("," + Utils.valNull(AttachmentType_2.ToString(),true))) +
            "";
        }
        #endif

    }
}
