/*
 * Maps one row of tbMeetingParticipant to an object and builds the text and SQL that move that row
 * around. ToStringUrlParameters produces the base key='value' text, and ToString, ToStringJson and
 * ToStringUrl each post-process that same text. The parent properties lazily load the referenced
 * rows by building a SELECT keyed on the foreign-key column, then cache them per instance. The
 * static ALL and Row* methods build Exec strings for the procedure held in SysDataSP, each
 * carrying the session user and session IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Security.Claims;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Common;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table : tbMeetingParticipant
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbMeetingParticipant", Schema = "dbo")]
    public partial class MeetingParticipant
    {

        public MeetingParticipant() { }

        
        public string _ModelName
        {
            get
            {
                return "MeetingParticipant";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbMeetingParticipant";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Yields "tbMeetingParticipant.*", every column of this table only, for use in a
                // select list.
                return "tbMeetingParticipant" + ".*";
            }
        }

        /// <summary>The columns of the rows (as the DTO reader reads them).</summary>
        public static string Fields { get { return "EntryID, MeetingFK, ParticipantFK, EmployerFK, DesignationFK, PriorConfirmationHours, Confirmation, ReceptionistFK, ArrivalTime, TagId, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, ExitTime"; } }


        /// <summary>
        /// Builds the base text and then escapes it: 'NULL' becomes a bare null, each apostrophe
        /// becomes \' and double quotes are removed, so EntryID='5' ends up as EntryID=\'5\'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'NULL'", "null").Replace("'", "\\'").Replace("\"", "");
        }

        /// <summary>
        /// Defaults to withParents=true, so the parent text is nested in. It removes the
        /// two-character sequences backslash-r and backslash-n, not real line breaks, so the \r\n
        /// separators written by the base method stay.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'NULL'", "null").Replace("'", "\\'").Replace("\\r", "").Replace("\\n", "").Replace("\\/", "/");
        }


        /// <summary>
        /// url
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Wraps the pairs in 🐱 and 🐶 markers, and each pair ends with ",\r\n". An EntryID
            // below 1 and a null optional column are written as a bare null. A foreign key that is
            // unset (below 1 or null) is left out entirely. With withParents, a set key is
            // replaced by the parent's own text, loaded through the properties below, so the
            // parent row must exist. IsDeleted and SysRowVersion are always written.
            return "" +
                "🐱" +

                ((EntryID >= 1 ? "EntryID='" + EntryID.ToString() + "',\r\n" : "EntryID=null,\r\n")) + "" +
                ((MeetingFK < 1 ? "" : withParents ? "MeetingMeetingFK='" + MeetingMeetingFK.ToStringUrlParameters(withParents) + "',\r\n" : "MeetingFK='" + MeetingFK.ToString() + "',\r\n")) +
                ((ParticipantFK < 1 ? "" : withParents ? "NoncorporateParticipantFK='" + NoncorporateParticipantFK.ToStringUrlParameters(withParents) + "',\r\n" : "ParticipantFK='" + ParticipantFK.ToString() + "',\r\n")) +
                ((EmployerFK == null ? "" : withParents ? "CorporateEmployerFK='" + CorporateEmployerFK.ToStringUrlParameters(withParents) + "',\r\n" : "EmployerFK='" + EmployerFK.ToString() + "',\r\n")) +
                ((DesignationFK == null ? "" : withParents ? "OfficerDesignationDesignationFK='" + OfficerDesignationDesignationFK.ToStringUrlParameters(withParents) + "',\r\n" : "DesignationFK='" + DesignationFK.ToString() + "',\r\n")) +
                ((PriorConfirmationHours == null ? "PriorConfirmationHours=null,\r\n" : "PriorConfirmationHours='" + PriorConfirmationHours.ToString() + "',\r\n")) +
                ((Confirmation == null ? "Confirmation=null,\r\n" : "Confirmation='" + Confirmation.ToString() + "',\r\n")) +
                ((ReceptionistFK == null ? "" : withParents ? "MeetingRolesReceptionistFK='" + MeetingRolesReceptionistFK.ToStringUrlParameters(withParents) + "',\r\n" : "ReceptionistFK='" + ReceptionistFK.ToString() + "',\r\n")) +
                ((ArrivalTime == null ? "ArrivalTime=null,\r\n" : "ArrivalTime='" + ArrivalTime.ToString() + "',\r\n")) +
                ((string.IsNullOrEmpty(TagId) ? "TagId=null,\r\n" : "TagId='" + TagId + "',\r\n")) +
                ((CreatedBy == null ? "CreatedBy=null,\r\n" : "CreatedBy='" + CreatedBy.ToString() + "',\r\n")) +
                ((CreatedOn == null ? "CreatedOn=null,\r\n" : "CreatedOn='" + CreatedOn.ToString() + "',\r\n")) +
                ((UpdatedBy == null ? "UpdatedBy=null,\r\n" : "UpdatedBy='" + UpdatedBy.ToString() + "',\r\n")) +
                ((UpdatedOn == null ? "UpdatedOn=null,\r\n" : "UpdatedOn='" + UpdatedOn.ToString() + "',\r\n")) +
                "IsDeleted='" + IsDeleted.ToString() + "',\r\n" +
                "SysRowVersion='" + SysRowVersion.ToString() + "',\r\n" +
                ((string.IsNullOrEmpty(SysRef) ? "SysRef=null,\r\n" : "SysRef='" + SysRef + "',\r\n")) +
                ((ExitTime == null ? "ExitTime=null,\r\n" : "ExitTime='" + ExitTime.ToString() + "',\r\n")) +
                "🐶" +
                "";

        }

        /// <summary>
        /// Strips the markers and every apostrophe from the base text, so EntryID='5' becomes
        /// EntryID=5; values that contain an apostrophe lose it too.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("🐱", "").Replace("🐶", "").Replace("'", "");
        }



        /// <summary>
        /// Returns the vehicle passes whose MeetingParticipantFK equals this row's EntryID, as a
        /// materialised list.
        /// </summary>
        public virtual async Task<ICollection<MeetingVehiclePass>> MeetingVehiclePassMeetingParticipantFKs(string sqlFilter = "") {
            // The filter has to pass CRUD.IsFilterCondition, otherwise an "Invalid filter"
            // exception is thrown before any query is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The filter is joined with "and" after the key match, so it must be a condition
            // expression and not a full clause.
            return (await DTO.MeetingVehiclePass("SELECT * FROM  tbMeetingVehiclePass WHERE MeetingParticipantFK=" + EntryID + " and " + sqlFilter)).ToList();
        }

        /// <summary>
        /// Cache for the meeting loaded by MeetingMeetingFK; it stays null until the first read
        /// with a valid key.
        /// </summary>
        private Meeting _MeetingMeetingFK;
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MeetingParticipantMeetingFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("MeetingFK")]
        public virtual Meeting MeetingMeetingFK
        {
            get
            {
                // MeetingFK is a non-nullable int, so a value below 1 counts as unset and no query
                // runs.
                if (MeetingFK >= 1)
                {
                    // Loaded once: later reads return the cached object even if MeetingFK has
                    // since changed. If no row matches, FirstOrDefault leaves null, and the next
                    // read queries again.
                    if (_MeetingMeetingFK == null) { _MeetingMeetingFK = DTO.Meeting_X("SELECT * FROM tbMeeting WHERE EntryID = " + MeetingFK.ToString()).FirstOrDefault(); }
                    return _MeetingMeetingFK;
                }
                return null;
            }
        }

        private Noncorporate _NoncorporateParticipantFK;
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MeetingParticipantParticipantFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParticipantFK")]
        public virtual Noncorporate NoncorporateParticipantFK
        {
            get
            {
                // ParticipantFK follows the same rule: values below 1 mean no participant, and the
                // first match found is cached.
                if (ParticipantFK >= 1)
                {
                    if (_NoncorporateParticipantFK == null) { _NoncorporateParticipantFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ParticipantFK.ToString()).FirstOrDefault(); }
                    return _NoncorporateParticipantFK;
                }
                return null;
            }
        }

        private Corporate _CorporateEmployerFK;
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MeetingParticipantEmployerFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployerFK")]
        public virtual Corporate CorporateEmployerFK
        {
            get
            {
                // EmployerFK is an int?, so only null counts as unset here; any value, even 0,
                // triggers the lookup.
                if (EmployerFK != null)
                {
                    if (_CorporateEmployerFK == null) { _CorporateEmployerFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + EmployerFK.ToString()).FirstOrDefault(); }
                    return _CorporateEmployerFK;
                }
                return null;
            }
        }

        private OfficerDesignation _OfficerDesignationDesignationFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DesignationFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MeetingParticipantDesignationFKs")]
        public virtual OfficerDesignation OfficerDesignationDesignationFK
        {
            get
            {
                // DesignationFK is nullable, so a null key returns null, and any value is looked
                // up once and then cached.
                if (DesignationFK != null)
                {
                    if (_OfficerDesignationDesignationFK == null) { _OfficerDesignationDesignationFK = DTO.OfficerDesignation_X("SELECT * FROM tbOfficerDesignation WHERE EntryID = " + DesignationFK.ToString()).FirstOrDefault(); }
                    return _OfficerDesignationDesignationFK;
                }
                return null;
            }
        }

        private MeetingRoles _MeetingRolesReceptionistFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ReceptionistFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MeetingParticipantReceptionistFKs")]
        public virtual MeetingRoles MeetingRolesReceptionistFK
        {
            get
            {
                // ReceptionistFK is nullable as well; the role row is fetched on first read and
                // reused after that.
                if (ReceptionistFK != null)
                {
                    if (_MeetingRolesReceptionistFK == null) { _MeetingRolesReceptionistFK = DTO.MeetingRoles_X("SELECT * FROM tbMeetingRoles WHERE EntryID = " + ReceptionistFK.ToString()).FirstOrDefault(); }
                    return _MeetingRolesReceptionistFK;
                }
                return null;
            }
        }




        /// <summary>
        /// Holds the procedure name that every Exec string below starts with. It is static and
        /// shared by all instances, and its getter is private, so it can be replaced from outside
        /// but read only inside the class.
        /// </summary>
        private static string _SysDataSP = "a2488a81e31bb6e09ee23b49751e532b24b8eb73";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => "Exec " + SysDataSP +
            " @EntryID=0" +
            ",@UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "") +
            ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) +
            ",@ActionID=6,@Search=" + valNull(search) +
            ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "")
            => "Exec " + SysDataSP +
            " @EntryID=0" +
            ",@UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "") +
            ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) +
            ",@ActionID=6,@Search=" + valNull(search) +
            ",@First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "")
            => "Exec " + SysDataSP +
            " @EntryID=0" +
            ",@UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "") +
            ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) +
            ",@ActionID=6,@Search=" + valNull(search) +
            ",@Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "")
            => "Exec " + SysDataSP +
            " @EntryID=0" +
            ",@UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "") +
            ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) +
            ",@ActionID=6,@Search=" + valNull(search) +
            ",@Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "")
            => "Exec " + SysDataSP +
            " @EntryID=0" +
            ",@UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "") +
            ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) +
            ",@ActionID=6,@Search=" + valNull(search) +
            ",@Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? ArrivalTime { get; set; }
        public DateTime? Confirmation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DesignationFK { get; set; }
        public int? EmployerFK { get; set; }
        /// <summary>
        /// EntryID is non-nullable, so an unsaved row keeps its default 0, which the text output
        /// writes as EntryID=null.
        /// </summary>
        public int EntryID { get; set; }
        public DateTime? ExitTime { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// MeetingFK and ParticipantFK are non-nullable ints, which is why their checks test for
        /// values below 1 rather than null.
        /// </summary>
        public int MeetingFK { get; set; }
        public int ParticipantFK { get; set; }
        /// <summary>
        /// PriorConfirmationHours is a byte?, so it holds 0 to 255 or null.
        /// </summary>
        public byte? PriorConfirmationHours { get; set; }
        public int? ReceptionistFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// SysRowVersion is always written to the text output, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TagId { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on MeetingParticipant.
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }
}
