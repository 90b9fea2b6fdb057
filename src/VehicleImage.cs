namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Globalization;
    using System.Threading.Tasks;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

   [Table("tbVehicleImage", Schema="dbo")]
    public partial class VehicleImage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int capturedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime dateCaptured;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? processedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateProcessed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? fileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String mimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String googleStreetName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? lat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? lng;
        private Noncorporate tbNoncorporate;
        private Noncorporate tbNoncorporate1;

        private static string sysDataSP = "SP_VehicleImage_SEL_";

        public string _ModelName         { get { return "VehicleImage" ; } } 
        public string _TableName         { get { return "tbVehicleImage"                                     ; } }
        public string _SelectSQL         { get { return "SELECT * FROM [dbo].[vwVehicleImage]"                ; } }


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("/\\s\\s/g", "{").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("/\\s\\s/g", "{").Replace("/,/g", ", ").Replace("/{\"/g", "{ \"").Replace("/\":/g", "\": ").Replace("/\"}/g", "\" }");
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                            + "" + (EntryID >= 1 ? "\"entryID\":" + EntryID + "" : "NULL")
                            + ((CapturedBy < 1) ? "" : withParents ? ",\"noncorporateCapturedBy\":" + NoncorporateCapturedBy.ToStringUrlParameters(withParents) + "" : ",\"capturedBy\":" + CapturedBy + "")
                                        + ",\"dateCaptured\":\"" + DateCaptured + "\"" + ((!ProcessedBy.HasValue) ? "" : withParents ? ",\"noncorporateProcessedBy\":" + NoncorporateProcessedBy.ToStringUrlParameters(withParents) + "" : ",\"processedBy\":" + ProcessedBy + "")
                            + ""                + (!DateProcessed.HasValue ? ",\"dateProcessed\":NULL" : ",\"dateProcessed\":\"" + DateProcessed + "\"") + (string.IsNullOrEmpty(Filename) ? ",\"filename\":NULL" : ",\"filename\":\"" + Filename + "\"")
                            + ""                + (!FileSize.HasValue ? ",\"fileSize\":NULL" : ",\"fileSize\":" + FileSize + "") + (string.IsNullOrEmpty(MimeType) ? ",\"mimeType\":NULL" : ",\"mimeType\":\"" + MimeType + "\"")
                            + ""                + (string.IsNullOrEmpty(Notes) ? ",\"notes\":NULL" : ",\"notes\":\"" + Notes + "\"") + (!CreatedBy.HasValue ? ",\"createdBy\":NULL" : ",\"createdBy\":" + CreatedBy + "")
                            + ""                + (!CreatedOn.HasValue ? ",\"createdOn\":NULL" : ",\"createdOn\":\"" + CreatedOn + "\"") + (!UpdatedBy.HasValue ? ",\"updatedBy\":NULL" : ",\"updatedBy\":" + UpdatedBy + "")
                            + ""                + (!UpdatedOn.HasValue ? ",\"updatedOn\":NULL" : ",\"updatedOn\":\"" + UpdatedOn + "\"") + "" + ",\"isDeleted\":" + (IsDeleted ? "true" : "false") + ""
                            + ",\"sysRowVersion\":" + SysRowVersion + ""                             + (string.IsNullOrEmpty(SysRef) ? ",\"sysRef\":NULL" : ",\"sysRef\":\"" + SysRef + "\"") + (string.IsNullOrEmpty(GoogleStreetName) ? ",\"googleStreetName\":NULL" : ",\"googleStreetName\":\"" + GoogleStreetName + "\"")
                            + ""                + (!Lat.HasValue ? ",\"lat\":NULL" : ",\"lat\":" + Lat + "") + (!Lng.HasValue ? ",\"lng\":NULL" : ",\"lng\":" + Lng + "")
                            + "}"
                        ;
        } // ./ function _toStringUrlParameters

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }


        [DebuggerStepThrough]
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationVehicleImageFKs(String sqlFilter = "")
        {
            return await DTO.TrafficViolation("SELECT * FROM tbTrafficViolation WHERE VehicleImageFK = " + entryID + sqlFilter);
        }

        [InverseProperty("VehicleImageCapturedBys")]
        [ForeignKey("CapturedBy")]
        public virtual Noncorporate NoncorporateCapturedBy { get { return CapturedBy >= 1 ? tbNoncorporate ?? (tbNoncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + CapturedBy).FirstOrDefault()) : null; } }

        [InverseProperty("VehicleImageProcessedBys")]
        [ForeignKey("ProcessedBy")]
        public virtual Noncorporate NoncorporateProcessedBy { get { return ProcessedBy.HasValue ? tbNoncorporate1 ?? (tbNoncorporate1 = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ProcessedBy).FirstOrDefault()) : null; } }

        // all selects in a single function
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){ 
           return  "EXEC " + SysDataSP 
                +" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))  
                +" ,@Search = " + Utils.valNull(search) + "," + "@PageNo = "+ pageNo.ToString(CultureInfo.InvariantCulture) +", @PageSize = "+ pageSize.ToString(CultureInfo.InvariantCulture)
               ;
        }
        

        public static string RowFirst( int id, string search = "" ) { return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + " ,@Search = " + Utils.valNull(search) +  ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast( int id, string search = "" ) { return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + " ,@Search = " + Utils.valNull(search) +  ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious( int id, string search = "" ) { return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + " ,@Search = " + Utils.valNull(search) +  ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext( int id, string search = "" ) { return "EXEC " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                +" ,@Search = " + Utils.valNull(search) +  ",@RowNext = "  + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CapturedBy { get; set; }
        public DateTime DateCaptured { get; set; }
        public DateTime? DateProcessed { get; set; }
        public int? FileSize { get; set; }
        public string Filename { get; set; }
        public string GoogleStreetName { get; set; }
        public decimal? Lat { get; set; }
        public decimal? Lng { get; set; }
        public string MimeType { get; set; }
        public int? ProcessedBy { get; set; }
        public string VehicleImageName { get; set; }
        public string VehicleImageDescription { get; set; }
    } // ./ class VehicleImage
}// ./ namespace ErpWeb.Services.Models

namespace ErpWeb.Services.Models
{
    using System;
    using System.Diagnostics;
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleImage_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? capturedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? capturedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateCaptured_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateCaptured_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? processedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? processedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateProcessed_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateProcessed_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? fileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? fileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string mimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string mimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string googleStreetName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string googleStreetName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? lat_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? lat_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? lng_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? lng_2;
        private string sysDataSP = "SP_VehicleImage_SEL_";

        #region Setters Getters
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endregion

        #if REPEAT // built in VehicleImage_Search.cs
        public string Search()
        {
            return "EXEC " + this.SysDataSP 
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @UserSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ((EntryID_1.HasValue) ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), dbNull: true) + "" : "")
        + ((EntryID_2.HasValue) ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), dbNull: true) + "" : "")
        + ((CapturedBy_1.HasValue) ? ", @CapturedBy_1 = " + MyCode.Utils.valNull(CapturedBy_1.ToString(), dbNull: true) + "" : "")
        + ((CapturedBy_2.HasValue) ? ", @CapturedBy_2 = " + MyCode.Utils.valNull(CapturedBy_2.ToString(), dbNull: true) + "" : "")
        + ((DateCaptured_1.HasValue) ? ", @DateCaptured_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime?)DateCaptured_1)) + "" : "")
        + ((DateCaptured_2.HasValue) ? ", @DateCaptured_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime?)DateCaptured_2)) + "" : "")
        + ((ProcessedBy_1.HasValue) ? ", @ProcessedBy_1 = " + MyCode.Utils.valNull(ProcessedBy_1.ToString(), dbNull: true) + "" : "")
        + ((ProcessedBy_2.HasValue) ? ", @ProcessedBy_2 = " + MyCode.Utils.valNull(ProcessedBy_2.ToString(), dbNull: true) + "" : "")
        + ((DateProcessed_1.HasValue) ? ", @DateProcessed_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime?)DateProcessed_1)) + "" : "")
        + ((DateProcessed_2.HasValue) ? ", @DateProcessed_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime?)DateProcessed_2)) + "" : "")
        + ((Filename_1 != null) ? ", @Filename_1 = " + MyCode.Utils.valNull((string)Filename_1 , dbNull: false) + "" : "")
        + ((FileSize_1.HasValue) ? ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), dbNull: true) + "" : "")
        + ((FileSize_2.HasValue) ? ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), dbNull: true) + "" : "")
        + ((MimeType_1 != null) ? ", @MimeType_1 = " + MyCode.Utils.valNull((string)MimeType_1 , dbNull: false) + "" : "")
        + ((Notes_1 != null) ? ", @Notes_1 = " + MyCode.Utils.valNull((string)Notes_1 , dbNull: false) + "" : "")
        + ((GoogleStreetName_1 != null) ? ", @GoogleStreetName_1 = " + MyCode.Utils.valNull((string)GoogleStreetName_1 , dbNull: false) + "" : "")
        + ((Lat_1.HasValue) ? ", @Lat_1 = " + MyCode.Utils.valNull(Lat_1.ToString(), dbNull: true) + "" : "")
        + ((Lat_2.HasValue) ? ", @Lat_2 = " + MyCode.Utils.valNull(Lat_2.ToString(), dbNull: true) + "" : "")
        + ((Lng_1.HasValue) ? ", @Lng_1 = " + MyCode.Utils.valNull(Lng_1.ToString(), dbNull: true) + "" : "")
        + ((Lng_2.HasValue) ? ", @Lng_2 = " + MyCode.Utils.valNull(Lng_2.ToString(), dbNull: true) + "" : "")
        +""; // ./ sql values
        } // ./ function Search
        #endif
    } // ./ class VehicleImage.Search
} // ./ namespace ErpWeb.Services.Models
