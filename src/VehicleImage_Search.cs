using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    public partial class VehicleImage_Search 
    {
        private int? _EntryID_1;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        
        private int? _CapturedBy_1;

        [Display(Name = "CapturedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CapturedBy_1 { get { return _CapturedBy_1; } set { _CapturedBy_1 = value; } }
        
        private DateTime? _DateCaptured_1;

        [Display(Name = "DateCaptured")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCaptured_1 { get { return _DateCaptured_1; } set { _DateCaptured_1 = value; } }
        
        private int? _ProcessedBy_1;

        [Display(Name = "ProcessedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessedBy_1 { get { return _ProcessedBy_1; } set { _ProcessedBy_1 = value; } }
        
        private DateTime? _DateProcessed_1;

        [Display(Name = "DateProcessed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateProcessed_1 { get { return _DateProcessed_1; } set { _DateProcessed_1 = value; } }
        
        private string _Filename_1;

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get { return _Filename_1; } set { _Filename_1 = value; } }
        
        private int? _FileSize_1;

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get { return _FileSize_1; } set { _FileSize_1 = value; } }
        
        private string _MimeType_1;

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get { return _MimeType_1; } set { _MimeType_1 = value; } }
        
        private string _Notes_1;

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        
        private string _GoogleStreetName_1;

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get { return _GoogleStreetName_1; } set { _GoogleStreetName_1 = value; } }
        
        private decimal? _Lat_1;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Lat")]
        public decimal? Lat_1 { get { return _Lat_1; } set { _Lat_1 = value; } }
        
        private decimal? _Lng_1;

        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_1 { get { return _Lng_1; } set { _Lng_1 = value; } }
        
        private int? _EntryID_2;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        
        private int? _CapturedBy_2;

        [Display(Name = "CapturedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "CapturedBy_1")]
        public int? CapturedBy_2 { get { return _CapturedBy_2; } set { _CapturedBy_2 = value; } }
        
        private DateTime? _DateCaptured_2;

        [Display(Name = "DateCaptured")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "DateCaptured_1")]
        public DateTime? DateCaptured_2 { get { return _DateCaptured_2; } set { _DateCaptured_2 = value; } }
        
        private int? _ProcessedBy_2;

        [Display(Name = "ProcessedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "ProcessedBy_1")]
        public int? ProcessedBy_2 { get { return _ProcessedBy_2; } set { _ProcessedBy_2 = value; } }
        
        private DateTime? _DateProcessed_2;

        [Display(Name = "DateProcessed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "DateProcessed_1")]
        public DateTime? DateProcessed_2 { get { return _DateProcessed_2; } set { _DateProcessed_2 = value; } }
        
        private string _Filename_2;

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get { return _Filename_2; } set { _Filename_2 = value; } }
        
        private int? _FileSize_2;

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "FileSize_1")]
        public int? FileSize_2 { get { return _FileSize_2; } set { _FileSize_2 = value; } }
        
        private string _MimeType_2;

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get { return _MimeType_2; } set { _MimeType_2 = value; } }
        
        private string _Notes_2;

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
        
        private string _GoogleStreetName_2;

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get { return _GoogleStreetName_2; } set { _GoogleStreetName_2 = value; } }
        
        private decimal? _Lat_2;

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Lat")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "Lat_1")]
        public decimal? Lat_2 { get { return _Lat_2; } set { _Lat_2 = value; } }
        
        private decimal? _Lng_2;

        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value",
                       CompareToPropertyName = "Lng_1")]
        public decimal? Lng_2 { get { return _Lng_2; } set { _Lng_2 = value; } }

        private string _sysDataSP = "ERP.VehicleImagesGetJSON";
        #if REPEAT // built in VehicleImage.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif


        public string Search()
        {
            string strCriteria = "EXECUTE AS LOGIN =" + SysDataSP +  
                                                " WITH NO REVERT; EXEC ERP.VehicleImagesGet " +
                                                        " @EntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")  +
                                                        " ,@SessionID =" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) ;
   	strCriteria += (EntryID_1 == null ? "" : " AND tblVehicleImages.EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true));
 	strCriteria += (EntryID_2 == null ? "" : " AND tblVehicleImages.EntryID <= "  + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true));
 	strCriteria += (CapturedBy_1 == null ? "" : " AND tblVehicleImages.CapturedBy >= " + ErpWeb.Services.MyCode.Utils.valNull(CapturedBy_1.ToString(), true));
 	strCriteria += (CapturedBy_2 == null ? "" : " AND tblVehicleImages.CapturedBy <= "  + ErpWeb.Services.MyCode.Utils.valNull(CapturedBy_2.ToString(), true));
 	strCriteria += (DateCaptured_1 == null ? "" : " AND tblVehicleImages.DateCaptured >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCaptured_1)));
 	strCriteria += (DateCaptured_2 == null ? "" : " AND tblVehicleImages.DateCaptured <= "  + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCaptured_2)));
 	strCriteria += (ProcessedBy_1 == null ? "" : " AND tblVehicleImages.ProcessedBy >= " + ErpWeb.Services.MyCode.Utils.valNull(ProcessedBy_1.ToString(), true));
 	strCriteria += (ProcessedBy_2 == null ? "" : " AND tblVehicleImages.ProcessedBy <= "  + ErpWeb.Services.MyCode.Utils.valNull(ProcessedBy_2.ToString(), true));
 	strCriteria += (DateProcessed_1 == null ? "" : " AND tblVehicleImages.DateProcessed >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateProcessed_1)));
 	strCriteria += (DateProcessed_2 == null ? "" : " AND tblVehicleImages.DateProcessed <= "  + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateProcessed_2)));
 	strCriteria += (Filename_1 == null ? "" : " AND tblVehicleImages.Filename >= " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false));
 	strCriteria += (FileSize_1 == null ? "" : " AND tblVehicleImages.FileSize >= " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true));
 	strCriteria += (FileSize_2 == null ? "" : " AND tblVehicleImages.FileSize <= "  + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true));
 	strCriteria += (MimeType_1 == null ? "" : " AND tblVehicleImages.MimeType >= " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false));
 	strCriteria += (Notes_1 == null ? "" : " AND tblVehicleImages.Notes >= " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
 	strCriteria += (GoogleStreetName_1 == null ? "" : " AND tblVehicleImages.GoogleStreetName >= " + ErpWeb.Services.MyCode.Utils.valNull(GoogleStreetName_1, false));
 	strCriteria += (Lat_1 == null ? "" : " AND tblVehicleImages.Lat >= " + ErpWeb.Services.MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
 	strCriteria += (Lat_2 == null ? "" : " AND tblVehicleImages.Lat <= "  + ErpWeb.Services.MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
 	strCriteria += (Lng_1 == null ? "" : " AND tblVehicleImages.Lng >= " + ErpWeb.Services.MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
 	strCriteria += (Lng_2 == null ? "" : " AND tblVehicleImages.Lng <= "  + ErpWeb.Services.MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
  
            return strCriteria;
        }

    }
}
