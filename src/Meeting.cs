using System.Linq;
using System;
using System.Data.Common;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class harvests data from db tablename: &quot;dbo.tbMeeting&quot; to be access as typed class &quot;Meeting&quot;.&lt;br/&gt;
    /// With referential navigation to :&lt;br/&gt;
    ///     - &quot;(optional) &quot;Corporate&quot; MeetingCorporateFK&quot; via property: CorporateCorporateFK/CorporateFK/EntryID&quot;&lt;br/&gt;
    ///     - &quot;(optional) &quot;Meeting&quot; MeetingParentFK&quot; via property: MeetingParentFK/ParentFK/EntryID&quot;&lt;br/&gt;
    ///     - &quot;(required) &quot;CourseVenue&quot; MeetingMeetingVenueFK&quot; via property: CourseVenueMeetingVenueFK/MeetingVenueFK/EntryID&quot;&lt;br/&gt;
    ///     - &quot;(optional) &quot;Noncorporate&quot; MeetingConvenedByFK&quot; via property: NoncorporateConvenedBy/ConvenedBy/EntryID&quot;&lt;br/&gt;
    ///     - &quot;(optional) &quot;Noncorporate&quot; MeetingAuthorisedByFK&quot; via property: NoncorporateAuthorisedBy/AuthorisedBy/EntryID&quot;&lt;br/&gt;
    ///     - &quot;(optional) &quot;Frequency&quot; MeetingFrequencyFK&quot; via property: FrequencyFrequencyFK/FrequencyFK/EntryID&quot;
    /// </summary>
    #if REPEAT // built in Meeting.Mapped.cs
    [Table("tbMeeting", Schema = "dbo")]
    #endif
    public partial class Meeting {

        private Corporate _cCorporateFK;
        private Meeting _cMeetingParentFK;
        private CourseVenue _cMeetingVenueFK;
        private Noncorporate _cConvenedBy;
        private Noncorporate _cAuthorisedBy;
        private Frequency _cFrequencyFK;

        #if REPEAT // built in Meeting.Mapped.cs
        public string _ModelName => "Meeting";
        public string _TableName => "tbMeeting";
        #endif
        public string _SelectSQL {
            get {
                return "" +
                "SELECT CorporateFK,EntryID,ParentFK,MeetingVenueFK,MeetingObjective,MeetingDate,ConvenedBy,AuthorisedBy,ExpectedDurationMinutes,RemindParticipants,PriorReminderHours,PriorVenueReservationHours,FrequencyFK,ActualCommencement,ActualDurationMinutes,Cancellation,CancellationReason,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef " +
                "FROM tbMeeting ";
            }
        }

        #region Schema (* generated class - not to be modified *)

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("CorporateFK"), Required]

        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int CorporateFK { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("EntryID"), Required]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]

        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int EntryID { get; set; }
        #endif
        // Read by BusinessLogic.Meeting.cs; not columns of this table
        public int BilledPropertyFK { get; set; }
        public string Venue { get; set; }
        public int? Nos { get; set; }
        public int? Attendees { get; set; }
        public int? Proxies { get; set; }
        public bool? Valid { get; set; }

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("ParentFK")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int? ParentFK { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("MeetingVenueFK"), Required]

        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int MeetingVenueFK { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("MeetingObjective"), StringLength(255)]

        public string MeetingObjective { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("MeetingDate", TypeName = "date"), Required]

        [JsonConverter(typeof(JsonConverterDateTime))]
        public DateTime MeetingDate { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("ConvenedBy"), Required]

        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int ConvenedBy { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("AuthorisedBy")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int? AuthorisedBy { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("ExpectedDurationMinutes"), Required]

        [JsonConverter(typeof(JsonConverterNUMBER))]
        public short? ExpectedDurationMinutes { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("RemindParticipants"), Required]

        [JsonConverter(typeof(JsonConverterBOOL))]
        public bool RemindParticipants { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("PriorReminderHours")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public byte? PriorReminderHours { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("PriorVenueReservationHours")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public byte? PriorVenueReservationHours { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("FrequencyFK")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int? FrequencyFK { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("ActualCommencement", TypeName = "datetime")]

        [JsonConverter(typeof(JsonConverterDateTime))]
        public DateTime? ActualCommencement { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("ActualDurationMinutes")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public short? ActualDurationMinutes { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("Cancellation", TypeName = "datetime")]

        [JsonConverter(typeof(JsonConverterDateTime))]
        public DateTime? Cancellation { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("CancellationReason"), StringLength(255)]

        public string CancellationReason { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("CreatedBy")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("CreatedOn", TypeName = "datetime")]

        [JsonConverter(typeof(JsonConverterDateTime))]
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("UpdatedBy")]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("UpdatedOn", TypeName = "datetime")]

        [JsonConverter(typeof(JsonConverterDateTime))]
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("IsDeleted"), Required]

        [JsonConverter(typeof(JsonConverterBOOL))]
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("SysRowVersion"), Required]
        [Timestamp]
        [JsonConverter(typeof(JsonConverterNUMBER))]
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        [Column("SysRef"), StringLength(25)]

        public string SysRef { get; set; }
        #endif
        #endregion

        #region Parent Referential Integrity

        #if REPEAT // built in Meeting.Mapped.cs
        [ForeignKey("CorporateFK"), InverseProperty("MeetingCorporateFKs")]
        public virtual Corporate CorporateCorporateFK => ((CorporateFK < 1)
            ? null
            : _cCorporateFK ?? (_cCorporateFK = DTO.Corporate_X("" + Corporate.SelectSQLSearch + " AND EntryID = " + CorporateFK.ToString()).FirstOrDefault()));
        #endif


        #if REPEAT // built in Meeting.Mapped.cs
        [ForeignKey("ParentFK"), InverseProperty("MeetingParentFKs")]
        public virtual Meeting MeetingParentFK => ((ParentFK == null)
            ? null
            : _cMeetingParentFK ?? (_cMeetingParentFK = DTO.Meeting_X("" + Meeting.SelectSQLSearch + " AND EntryID = " + ParentFK.ToString()).FirstOrDefault()));
        #endif


        #if REPEAT // built in Meeting.Mapped.cs
        [ForeignKey("MeetingVenueFK"), InverseProperty("MeetingMeetingVenueFKs")]
        public virtual CourseVenue CourseVenueMeetingVenueFK => ((MeetingVenueFK < 1)
            ? null
            : _cMeetingVenueFK ?? (_cMeetingVenueFK = DTO.CourseVenue_X("" + CourseVenue.SelectSQLSearch + " AND EntryID = " + MeetingVenueFK.ToString()).FirstOrDefault()));
        #endif


        #if REPEAT // built in Meeting.Mapped.cs
        [ForeignKey("ConvenedBy"), InverseProperty("MeetingConvenedBys")]
        public virtual Noncorporate NoncorporateConvenedBy => ((ConvenedBy < 1)
            ? null
            : _cConvenedBy ?? (_cConvenedBy = DTO.Noncorporate_X("" + Noncorporate.SelectSQLSearch + " AND EntryID = " + ConvenedBy.ToString()).FirstOrDefault()));
        #endif


        #if REPEAT // built in Meeting.Mapped.cs
        [ForeignKey("AuthorisedBy"), InverseProperty("MeetingAuthorisedBys")]
        public virtual Noncorporate NoncorporateAuthorisedBy => ((AuthorisedBy == null)
            ? null
            : _cAuthorisedBy ?? (_cAuthorisedBy = DTO.Noncorporate_X("" + Noncorporate.SelectSQLSearch + " AND EntryID = " + AuthorisedBy.ToString()).FirstOrDefault()));
        #endif


        #if REPEAT // built in Meeting.Mapped.cs
        [ForeignKey("FrequencyFK"), InverseProperty("MeetingFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK => ((FrequencyFK == null)
            ? null
            : _cFrequencyFK ?? (_cFrequencyFK = DTO.Frequency_X("" + Frequency.SelectSQLSearch + " AND EntryID = " + FrequencyFK.ToString()).FirstOrDefault()));
        #endif

        #endregion

        #region Child Referential Integrity

        #if REPEAT // built in Meeting.Mapped.cs
        public virtual async Task<ICollection<Meeting>> MeetingParentFKs(string sqlFilter = "") {

            return (SysRowVersion < 0) ? new List<Meeting>() : (await DTO.Meeting_X(Meeting.SelectSQLSearch + " AND ParentFK IN(" + EntryID + ") " + sqlFilter, true));
        }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        public virtual async Task<ICollection<MeetingAgenda>> MeetingAgendaMeetingFKs(string sqlFilter = "") {

            return (SysRowVersion < 0) ? new List<MeetingAgenda>() : (await DTO.MeetingAgenda_X(MeetingAgenda.SelectSQLSearch + " AND MeetingFK IN(" + EntryID + ") " + sqlFilter, true));
        }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        public virtual async Task<ICollection<MeetingAttachment>> MeetingAttachmentMeetingFKs(string sqlFilter = "") {

            return (SysRowVersion < 0) ? new List<MeetingAttachment>() : (await DTO.MeetingAttachment_X(MeetingAttachment.SelectSQLSearch + " AND MeetingFK IN(" + EntryID + ") " + sqlFilter, true));
        }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        public virtual async Task<ICollection<MeetingParticipant>> MeetingParticipantMeetingFKs(string sqlFilter = "") {

            return (SysRowVersion < 0) ? new List<MeetingParticipant>() : (await DTO.MeetingParticipant_X(MeetingParticipant.SelectSQLSearch + " AND MeetingFK IN(" + EntryID + ") " + sqlFilter, true));
        }
        #endif

        #if REPEAT // built in Meeting.Mapped.cs
        public virtual async Task<ICollection<MeetingResource>> MeetingResourceMeetingFKs(string sqlFilter = "") {

            return (SysRowVersion < 0) ? new List<MeetingResource>() : (await DTO.MeetingResource_X(MeetingResource.SelectSQLSearch + " AND MeetingFK IN(" + EntryID + ") " + sqlFilter, true));
        }
        #endif
        #endregion

        /// <summary>
        ///  Æ Table &quot;Meeting&quot; Primary Key Compound Url Parameters
        /// </summary>
        /// <returns>Compound Key Url query parameters</returns>
        public override string ToString() {

            string rtn = ToStringUrlParameters(false);
            return rtn.Replace("?EntryID=", "Keys.ID=").Replace("EntryID=", "Keys.ID=").Replace("&", "");
        }
        /// <summary>
        ///  Æ Table &quot;Meeting&quot; Entire row fields Url Parameter serialization
        /// </summary>
        /// <returns>All fields Url query parameters</returns>
        public string ToStringJson(bool withParents = true) {
            string rtn = ToStringUrlParameters(withParents);
            return rtn
                .Replace("?EntryID=", "Keys.ID=")
                .Replace("EntryID=", "Keys.ID=")
                .Replace("&amp;", "\"")
                .Replace("&", ", ")
                .Replace("=", ": ");
        }
        #if REPEAT // built in Meeting.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {

            return "" +
                "?" +
                "EntryID=" + ((EntryID < 1) ? "" : (EntryID.ToString())) + "" +
                "&" + ((CorporateFK < 1) ? "" : (withParents ? "CorporateCorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "" : "CorporateFK=" + (CorporateFK.ToString()) + "")) +
                "&" + ((ParentFK == null) ? "" : (withParents ? "MeetingParentFK=" + MeetingParentFK.ToStringUrlParameters(withParents) + "" : "ParentFK=" + (ParentFK.ToString()) + "")) +
                "&" + ((MeetingVenueFK < 1) ? "" : (withParents ? "CourseVenueMeetingVenueFK=" + CourseVenueMeetingVenueFK.ToStringUrlParameters(withParents) + "" : "MeetingVenueFK=" + (MeetingVenueFK.ToString()) + "")) +
                "&" + ((string.IsNullOrEmpty(MeetingObjective)) ? ("") : ("MeetingObjective=" + MeetingObjective + "")) +
                "&" + ("MeetingDate=" + MeetingDate.ToString() + "") +
                "&" + ((ConvenedBy < 1) ? "" : (withParents ? "NoncorporateConvenedBy=" + NoncorporateConvenedBy.ToStringUrlParameters(withParents) + "" : "ConvenedBy=" + (ConvenedBy.ToString()) + "")) +
                "&" + ((AuthorisedBy == null) ? "" : (withParents ? "NoncorporateAuthorisedBy=" + NoncorporateAuthorisedBy.ToStringUrlParameters(withParents) + "" : "AuthorisedBy=" + (AuthorisedBy.ToString()) + "")) +
                "&" + ((ExpectedDurationMinutes == null) ? ("") : ("ExpectedDurationMinutes=" + ExpectedDurationMinutes.ToString() + "")) +
                "&" + ("RemindParticipants=" + RemindParticipants.ToString() + "") +
                "&" + ((PriorReminderHours == null) ? ("") : ("PriorReminderHours=" + PriorReminderHours.ToString() + "")) +
                "&" + ((PriorVenueReservationHours == null) ? ("") : ("PriorVenueReservationHours=" + PriorVenueReservationHours.ToString() + "")) +
                "&" + ((FrequencyFK == null) ? "" : (withParents ? "FrequencyFrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "" : "FrequencyFK=" + (FrequencyFK.ToString()) + "")) +
                "&" + ((ActualCommencement == null) ? ("") : ("ActualCommencement=" + ActualCommencement.ToString() + "")) +
                "&" + ((ActualDurationMinutes == null) ? ("") : ("ActualDurationMinutes=" + ActualDurationMinutes.ToString() + "")) +
                "&" + ((Cancellation == null) ? ("") : ("Cancellation=" + Cancellation.ToString() + "")) +
                "&" + ((string.IsNullOrEmpty(CancellationReason)) ? ("") : ("CancellationReason=" + CancellationReason + "")) +
                "&" + ((CreatedBy == null) ? ("CreatedBy=") : ("CreatedBy=" + CreatedBy.ToString() + "")) +
                "&" + ((CreatedOn == null) ? ("CreatedOn=") : ("CreatedOn=" + CreatedOn.ToString() + "")) +
                "&" + ((UpdatedBy == null) ? ("UpdatedBy=") : ("UpdatedBy=" + UpdatedBy.ToString() + "")) +
                "&" + ((UpdatedOn == null) ? ("UpdatedOn=") : ("UpdatedOn=" + UpdatedOn.ToString() + "")) +
                "&" + ("IsDeleted=" + IsDeleted.ToString() + "") +
                "&" + ("SysRowVersion=" + SysRowVersion.ToString() + "") +
                "&" + ((string.IsNullOrEmpty(SysRef)) ? ("") : ("SysRef=" + SysRef + "")) +
                "";
        }
        #endif
        /// <summary>
        ///  Æ Table &quot;Meeting&quot; Entire row fields Url Parameter serialization without the class name, nor row id
        /// </summary>
        /// <returns>All fields Parameters without name or id</returns>
        #if REPEAT // built in Meeting.Mapped.cs
        public string ToStringUrl() {

            return ToStringUrlParameters(false).Replace("?EntryID=", "").Replace("&", "");
        }
        #endif

        /// <summary>
        ///  Æ Get all  of EntryID (1..n)
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {

            return ""
                + "EXEC " + SysDataSP + " @Provider = 'sqlite',@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = 'Meeting', @Mode = 'ALL', @Search = " + Utils.valNull(search) + ", @FirstRow = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @LastRow = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        ///  Æ Get the first of EntryID (1..n)
        /// </summary>
        public static string RowFirst(int id, string search = "") {

            return ""
                + "EXEC " + SysDataSP + " @Provider = 'sqlite',@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = 'Meeting', @Mode = 'FIRST', @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        ///  Æ Get the last of EntryID (1..n)
        /// </summary>
        public static string RowLast(int id, string search = "") {

            return ""
                + "EXEC " + SysDataSP + " @Provider = 'sqlite',@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = 'Meeting', @Mode = 'LAST', @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        ///  Æ Get previous versus EntryID (1..n)
        /// </summary>
        public static string RowPrevious(int id, string search = "") {

            return ""
                + "EXEC " + SysDataSP + " @Provider = 'sqlite',@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = 'Meeting', @Mode = 'PREVIOUS', @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        ///  Æ Get next versus EntryID (1..n)
        /// </summary>
        public static string RowNext(int id, string search = "") {

            return ""
                + "EXEC " + SysDataSP + " @Provider = 'sqlite',@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = 'Meeting', @Mode = 'NEXT', @Search = " + Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
