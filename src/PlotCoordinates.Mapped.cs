using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema; using System.Diagnostics; using System.Globalization; using System.Linq; using System.Web.Mvc; using ErpWeb.Services.MyCode; using Newtonsoft.Json; using Newtonsoft.Json.Serialization; using Newtonsoft.Json.Linq; using ErpWeb.Services.Models;
    
    [Table("tbPlotCoordinates", Schema = "dbo")]     public partial class PlotCoordinates
    {
        public PlotCoordinates()
        {
            
        }
        static string _SysDataSP = "sysDataSP_PlotCoordinates";
        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int EntryID { get; set; }
        
        [Required]
        [ForeignKey("PlotSurveyPlotSurveyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "Plot Survey")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int PlotSurveyFK { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Coord Number")] [Required] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int CoordNumber { get; set; }
        
        [DataTypeAttribute(DataType.MultilineText)]
        [MaxLength(850)]
        [Display(Name = "Google Street Name")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string GoogleStreetName { get; set; }
        
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.000000000000}", ApplyFormatInEditMode = true)]
        	[Display(Name = "Lat")] [Required] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public decimal Lat { get; set; }
        
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.000000000000}", ApplyFormatInEditMode = true)]
        	[Display(Name = "Lng")] [Required] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public decimal Lng { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Nullable<int> CreatedBy { get; set; }
        
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        	[Display(Name = "Created On")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Nullable<System.DateTime> CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Nullable<int> UpdatedBy { get; set; }
        
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        	[Display(Name = "Updated On")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public Nullable<System.DateTime> UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
[Required] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
		[HiddenInput] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
[MaxLength(150)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string SysRef { get; set; }
        

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string _ModelName { get { return "PlotCoordinates"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string _TableName { get { return "tbPlotCoordinates"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string _SelectSQL { get { return "select *, '~/PlotCoordinates/PlotCoordinates_ajaxEdit?EntryID=' + convert(nvarchar(255),EntryID) + '' as _AjaxEditURL from dbo.tbPlotCoordinates"; } }

        #if REPEAT // built in PlotCoordinates.cs
        public override string ToString() { return this.ToStringUrlParameters(false).Replace("delete=&", "").Replace("insert=&", "").Replace("&", ""); }
        #endif

        #if REPEAT // built in PlotCoordinates.cs
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("delete=&", "").Replace("insert=&", "").Replace("'", "''").Replace("=", "':'").Replace("&", "','"); }
        #endif
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                 + "&"
                 + (EntryID < 1 ? "" : "id=" + EntryID.ToString() + "&")
                 + (PlotSurveyFK < 1 ? "" : (!withParents ? "PlotSurveyFK=" + PlotSurveyFK.ToString() + "&" : PlotSurveyPlotSurveyFK.ToStringUrlParameters(withParents) + "&"))
                 + (CoordNumber < 1 ? "" : "CoordNumber=" + CoordNumber.ToString() + "&")
                 + (string.IsNullOrEmpty(GoogleStreetName) ? "" : "GoogleStreetName=" + GoogleStreetName + "&")
                 + (Lat == 0 ? "" : "Lat=" + Lat.ToString() + "&")
                 + (Lng == 0 ? "" : "Lng=" + Lng.ToString() + "&")
                 + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "IsDeleted="
                 + IsDeleted.ToString()
                 + "&"
                 + "SysRowVersion="
                 + SysRowVersion.ToString()
                 + "&"
                 + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                 + ""
            ;
        }
        #if REPEAT // built in PlotCoordinates.cs
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("id=", "").Replace("&", ""); }
        #endif

        #if REPEAT // built in PlotCoordinates.cs
        [ForeignKey("PlotSurveyFK")] [InverseProperty("PlotCoordinatesPlotSurveyFKs")] public virtual PlotSurvey PlotSurveyPlotSurveyFK { get { return PlotSurveyFK < 1 ? null : _PlotSurveyPlotSurveyFK ?? (_PlotSurveyPlotSurveyFK = DTO.PlotSurvey_X("SELECT * FROM tbPlotSurvey WHERE EntryID = " + PlotSurveyFK.ToString()).FirstOrDefault()); } }
        #endif
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PlotSurvey _PlotSurveyPlotSurveyFK { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] public static string SysDataSP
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


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                             + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                             + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + ", @Search = " + MyCode.Utils.valNull(search)
                             + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                             + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
                             + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                             + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                             + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + ", @Search = " + MyCode.Utils.valNull(search)
                             + ", @FirstRowID = " + id.ToString(CultureInfo.InvariantCulture)
                             + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                             + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                             + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + ", @Search = " + MyCode.Utils.valNull(search)
                             + ", @LastRowID = " + id.ToString(CultureInfo.InvariantCulture)
                             + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                             + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                             + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + ", @Search = " + MyCode.Utils.valNull(search)
                             + ", @PreviousRowID = " + id.ToString(CultureInfo.InvariantCulture)
                             + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                             + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                             + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + ", @Search = " + MyCode.Utils.valNull(search)
                             + ", @NextRowID = " + id.ToString(CultureInfo.InvariantCulture)
                             + "";
        }

    }     [Bind(Exclude = "SysDataSP")] public partial class PlotCoordinates_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "EntryID")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "PlotSurveyFK")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? PlotSurveyFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [Display(Name = "CoordNumber")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? CoordNumber_1 { get; set; }

        [MaxLength(850)] [Display(Name = "GoogleStreetName")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string GoogleStreetName_1 { get; set; }

        [DataTypeAttribute(DataType.Currency)] [DisplayFormat(DataFormatString="{0:0.000000000000}", ApplyFormatInEditMode = true)]
	[Display(Name = "Lat")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public decimal? Lat_1 { get; set; }

        [DataTypeAttribute(DataType.Currency)] [DisplayFormat(DataFormatString="{0:0.000000000000}", ApplyFormatInEditMode = true)]
	[Display(Name = "Lng")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public decimal? Lng_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "EntryID")] [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "PlotSurveyFK")] [GenericCompare(CompareToPropertyName = "PlotSurveyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? PlotSurveyFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "CoordNumber")] [GenericCompare(CompareToPropertyName = "CoordNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? CoordNumber_2 { get; set; }
        [MaxLength(850)] [Display(Name = "GoogleStreetName")] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string GoogleStreetName_2 { get; set; }
        [DataTypeAttribute(DataType.Currency)] [DisplayFormat(DataFormatString="{0:0.000000000000}", ApplyFormatInEditMode = true)]
	[Display(Name = "Lat")] [GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public decimal? Lat_2 { get; set; }
        [DataTypeAttribute(DataType.Currency)] [DisplayFormat(DataFormatString="{0:0.000000000000}", ApplyFormatInEditMode = true)]
	[Display(Name = "Lng")] [GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] public decimal? Lng_2 { get; set; }


        private string _SysDataSP = "sysDataSP_PlotCoordinates";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] public string SysDataSP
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
        public string Search()
        {
            return "exec " + SysDataSP
                             + " @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                             + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + (!EntryID_1.HasValue ? "" : ", @SearchEntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                             + (!EntryID_2.HasValue ? "" : ", @SearchEntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                             + (!PlotSurveyFK_1.HasValue ? "" : ", @SearchPlotSurveyFK_1 = " + MyCode.Utils.valNull(PlotSurveyFK_1.ToString(), true))
                             + (!PlotSurveyFK_2.HasValue ? "" : ", @SearchPlotSurveyFK_2 = " + MyCode.Utils.valNull(PlotSurveyFK_2.ToString(), true))
                             + (!CoordNumber_1.HasValue ? "" : ", @SearchCoordNumber_1 = " + MyCode.Utils.valNull(CoordNumber_1.ToString(), true))
                             + (!CoordNumber_2.HasValue ? "" : ", @SearchCoordNumber_2 = " + MyCode.Utils.valNull(CoordNumber_2.ToString(), true))
                             + (GoogleStreetName_1 == null ? "" : ", @SearchGoogleStreetName_1 = " + MyCode.Utils.valNull(GoogleStreetName_1))
                             + (!Lat_1.HasValue ? "" : ", @SearchLat_1 = " + MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                             + (!Lat_2.HasValue ? "" : ", @SearchLat_2 = " + MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                             + (!Lng_1.HasValue ? "" : ", @SearchLng_1 = " + MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                             + (!Lng_2.HasValue ? "" : ", @SearchLng_2 = " + MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                             + "";
        }
    }
}
