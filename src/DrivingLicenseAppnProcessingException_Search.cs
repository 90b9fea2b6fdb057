/*
 * Builds the text of a SQL exec command that searches driving licence application processing
 * exceptions. Search names the procedure held in SysDataSP, passes processing 0 and the current
 * session's user and ID, then adds one named parameter for each filter property that is not null.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DrivingLicenseAppnProcessingException_Search
    {
        public DrivingLicenseAppnProcessingException_Search() { }
        /// <summary>
        /// Defaults to sysDTO_CRUD. The Bind attribute excludes SysDataSP, so MVC model binding
        /// cannot set it from request data.
        /// </summary>
        private string _SysDataSP = "sysDTO_CRUD";
        public string SysDataSP
        {
            // The private getter means only code in this class, here Search, can read the
            // procedure name.
            private get => _SysDataSP;
            set { _SysDataSP = value; }
        }
        public string Search() 
        { 
            // With no filters set, the command carries only processing, SessionUser and SessionID.
            // Ids go through valNull with true and notes with false, while dates are first
            // formatted by ToDateString.
            return "exec " + SysDataSP + " @processing=0"
                + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1==null ? "" : ",  @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2==null ? "" : ",  @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (DrivingLicenseAppnFK_1==null ? "" : ",  @DrivingLicenseAppnFK_1=" + Utils.valNull(DrivingLicenseAppnFK_1.ToString(), true))
                + (DrivingLicenseAppnFK_2==null ? "" : ",  @DrivingLicenseAppnFK_2=" + Utils.valNull(DrivingLicenseAppnFK_2.ToString(), true))
                + (ExceptionTypeFK_1==null ? "" : ",  @ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true))
                + (ExceptionTypeFK_2==null ? "" : ",  @ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true))
                + (DateRaised_1==null ? "" : ",  @DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1)))
                + (DateRaised_2==null ? "" : ",  @DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2)))
                + (DateResolved_1==null ? "" : ",  @DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                + (DateResolved_2==null ? "" : ",  @DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)))
                + (ExceptionNotes_1==null ? "" : ",  @ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false))
                + (ResolutionNotes_1==null ? "" : ",  @ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false))
                ; 
        }
    }
}
