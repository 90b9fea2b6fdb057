/*
 * Builds the named-parameter text for a search on driving-licence attachment types. It starts with
 * three fixed pairs: the data stored-procedure name, the session user ID and the session ID. It
 * then adds one pair for each search property that is not null, so callers get only the filters
 * they actually set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateDrivingLicenseAttachmentType_Search
    {
        // species the sysDataSP for the table
        private string sysDataSP = ErpDAL.eTb.Utils.sysDataSP;
        public string SysDataSP
        {
            // Bind excludes SysDataSP from MVC model binding, and the getter is private. Code can
            // assign SysDataSP, or leave the ErpDAL default, but only Search reads it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()//with identity keys
        {
            // Each optional pair carries its own leading comma, so the three fixed pairs must stay
            // first. For example, with only EntryID_1 = 5 set, the text ends with ", @EntryID_1 =
            // " plus valNull("5", true).
            return " @SysDataSP = '" + SysDataSP + "'" +
                    ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (NoncorporateDrivingLicenseAttachmentTypeName_1 == null ? "" : ", @NoncorporateDrivingLicenseAttachmentTypeName_1 = " + Utils.valNull(NoncorporateDrivingLicenseAttachmentTypeName_1)) +
                    (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true)) +
                    "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string NoncorporateDrivingLicenseAttachmentTypeName_1 { get; set; }
    }
}
