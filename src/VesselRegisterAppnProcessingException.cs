using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // * * Original Name:  VesselRegisterAppnProcessingException * * 

    // * * This class represents the model for the VesselRegisterAppnProcessingException table * *

    #region Entity Data Class

    [Table("tbVesselRegisterAppnProcessingException", Schema = "dbo")]
    public partial class VesselRegisterAppnProcessingException
    {
        // * * * * * * * * * * * * * 
        public VesselRegisterAppnProcessingException()
        {

        }

        private static string _SysDataSP = "[reportingzwv].[usrVesselRegisterAppnProcessingException]";
        // * * * * * * * * * * * * * 
        public string _ModelName { get { return "VesselRegisterAppnProcessingException"; } }
        public string _TableName { get { return "tbVesselRegisterAppnProcessingException"; } }
        public string _SelectSQL { get { return "exec [reportingzwv].[usrVesselRegisterAppnProcessingException] "; } }

        // * * * * * * * * * * * * * 
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("'", "''").Replace(" ", "%20").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "''").Replace(" ", "%20").Replace("\"", "").Replace(@"\", @"\\").Replace(", ", ",");
        }
        // * * * * * * * * * * * * * 
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                     (EntryID < 1 ? "EntryID=0&" : "EntryID=" + EntryID.ToString() + "&") +
                     (VesselRegisterAppnFK < 1 ? "" : 
                                        withParents  
                                          ?   "VesselRegisterAppnVesselRegisterAppnFK.VesselRegisterAppnFK=" + VesselRegisterAppnVesselRegisterAppnFK.ToStringUrlParameters(withParents) + "&"
                                          :   "VesselRegisterAppnFK=" + VesselRegisterAppnFK.ToString() + "&"
                     ) +
                     (ExceptionTypeFK < 1 ? "" : 
                                        withParents  
                                          ?   "ExceptionTypeExceptionTypeFK.ExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&"
                                          :   "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&"
                     ) +
                         "DateRaised=" + DateRaised.ToString() + "&" +
                     (DateResolved == null ? "" : "DateResolved=" + DateResolved.ToString() + "&") +
                     (string.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&") +
                     (string.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&") +
                     (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                     (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                     (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                     (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                         "IsDeleted=" + IsDeleted.ToString() + "&" +
                         "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                     (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                         "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
        }

        // * * * * * * * * * * * * * // * * *   Parent Tables  * * * * * * * * * * * * * // * * *

        [ForeignKey("VesselRegisterAppnFK")]
        [InverseProperty("VesselRegisterAppnProcessingExceptionVesselRegisterAppnFKs")]
        public virtual VesselRegisterAppn VesselRegisterAppnVesselRegisterAppnFK { get {  if (VesselRegisterAppnFK < 1) { return null; } if (_VesselRegisterAppn == null)  _VesselRegisterAppn = DTO.VesselRegisterAppn_X("SELECT * FROM tbVesselRegisterAppn WHERE EntryID=" + VesselRegisterAppnFK.ToString()).FirstOrDefault(); return _VesselRegisterAppn; } }
        private VesselRegisterAppn _VesselRegisterAppn;

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("VesselRegisterAppnProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK { get {  if (ExceptionTypeFK < 1) { return null; } if (_ExceptionType == null)  _ExceptionType = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK.ToString()).FirstOrDefault(); return _ExceptionType; } }
        private ExceptionType _ExceptionType;

        // * * * * * * * * * * * * * // * * *   Stored Procedure Parameters   * * * * * * * * * * * * * // * * *

        public static string SysDataSP {
            private get { return _SysDataSP;  }
            set { _SysDataSP = value;  }  // WARNING: OVERWRITES DEFAULT SP NAME !!!
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
            return "exec " + SysDataSP + " @FilterIsDeleted = -1"
                         + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                         + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
                         + ",@Search = " + Utils.valNull(search)
                         + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                         + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); 
            }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterFirstEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterLastEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterPreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterNextEntryID = " + id.ToString(CultureInfo.InvariantCulture); }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        public int EntryID { get; set; }
        public string ExceptionNotes { get; set; }
        public int ExceptionTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public string ResolutionNotes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VesselRegisterAppnFK { get; set; }
    }

    // * * This class holds the search criteria for the VesselRegisterAppnProcessingException table * *

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselRegisterAppnProcessingException_Search
    {
        private string _SysDataSP = "[reportingzwv].[usrVesselRegisterAppnProcessingException]";

        // * * * * * * * * * * * * * 
        public VesselRegisterAppnProcessingException_Search()
        {

        }

        public string SysDataSP {
            private get { return _SysDataSP;  }
            set { _SysDataSP = value;  }  // WARNING: OVERWRITES DEFAULT SP NAME !!!
        }

        #if REPEAT // built in VesselRegisterAppnProcessingException_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @FilterIsDeleted = -1"
                         + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                         + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
                         + (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                         + (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                         + (VesselRegisterAppnFK_1 == null ? "" : ",@VesselRegisterAppnFK_1 = " + Utils.valNull(VesselRegisterAppnFK_1.ToString(), true))
                         + (VesselRegisterAppnFK_2 == null ? "" : ",@VesselRegisterAppnFK_2 = " + Utils.valNull(VesselRegisterAppnFK_2.ToString(), true))
                         + (ExceptionTypeFK_1 == null ? "" : ",@ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true))
                         + (ExceptionTypeFK_2 == null ? "" : ",@ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true))
                         + (DateRaised_1 == null ? "" : ",@DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1)))
                         + (DateRaised_2 == null ? "" : ",@DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2)))
                         + (DateResolved_1 == null ? "" : ",@DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                         + (DateResolved_2 == null ? "" : ",@DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2)))
                         + (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false))
                         + (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false));
        }
        #endif
    }
    #endregion

}
