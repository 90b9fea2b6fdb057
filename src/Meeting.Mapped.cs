using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    [Table("tbMeeting", Schema = "dbo")]
    public partial class Meeting { public Meeting() { }

        private static string _SysDataSP = "erpWeb_SysDatas";

        #region "properties"
        /// <summary>
        /// Id
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get;
            set;
        }// EntryID

        /// <summary>
        /// Corporate: CorporateFK
        /// </summary>
        [Display(Name = "Corporate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("CorporateCorporateFK")]
        public int CorporateFK
        {
	        get;
	        set;
        }// CorporateFK

        /// <summary>
        /// Parent: ParentFK
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK
        {
	        get;
	        set;
        }// ParentFK

        /// <summary>
        /// Meeting Venue: MeetingVenueFK
        /// </summary>
        [Display(Name = "Meeting Venue")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int MeetingVenueFK
        {
	        get;
	        set;
        }// MeetingVenueFK

        /// <summary>
        /// Meeting Objective: MeetingObjective
        /// </summary>
        [Display(Name = "Meeting Objective")]
        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string MeetingObjective
        {
	        get;
	        set;
        }// MeetingObjective

        /// <summary>
        /// Meeting Date: MeetingDate
        /// </summary>
        [Display(Name = "Meeting Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime MeetingDate
        {
	        get;
	        set;
        }// MeetingDate

        /// <summary>
        /// Convened By: ConvenedBy
        /// </summary>
        [Display(Name = "Convened By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ConvenedBy
        {
	        get;
	        set;
        }// ConvenedBy

        /// <summary>
        /// Authorised By: AuthorisedBy
        /// </summary>
        [Display(Name = "Authorised By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuthorisedBy
        {
	        get;
	        set;
        }// AuthorisedBy

        /// <summary>
        /// Expected Duration Minutes: ExpectedDurationMinutes
        /// </summary>
        [Display(Name = "Expected Duration Minutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? ExpectedDurationMinutes
        {
	        get;
	        set;
        }// ExpectedDurationMinutes

        /// <summary>
        /// Remind Participants: RemindParticipants
        /// </summary>
        [Display(Name = "Remind Participants")]
        [Required]
        public Boolean RemindParticipants
        {
	        get;
	        set;
        }// RemindParticipants

        /// <summary>
        /// Prior Reminder Hours: PriorReminderHours
        /// </summary>
        [Display(Name = "Prior Reminder Hours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? PriorReminderHours
        {
	        get;
	        set;
        }// PriorReminderHours

        /// <summary>
        /// Prior Venue Reservation Hours: PriorVenueReservationHours
        /// </summary>
        [Display(Name = "Prior Venue Reservation Hours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? PriorVenueReservationHours
        {
	        get;
	        set;
        }// PriorVenueReservationHours

        /// <summary>
        /// Frequency: FrequencyFK
        /// </summary>
        [Display(Name = "Frequency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK
        {
	        get;
	        set;
        }// FrequencyFK

        /// <summary>
        /// Actual Commencement: ActualCommencement
        /// </summary>
        [Display(Name = "Actual Commencement")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualCommencement
        {
	        get;
	        set;
        }// ActualCommencement

        /// <summary>
        /// Actual Duration Minutes: ActualDurationMinutes
        /// </summary>
        [Display(Name = "Actual Duration Minutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? ActualDurationMinutes
        {
	        get;
	        set;
        }// ActualDurationMinutes

        /// <summary>
        /// Cancellation: Cancellation
        /// </summary>
        [Display(Name = "Cancellation")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Cancellation
        {
	        get;
	        set;
        }// Cancellation

        /// <summary>
        /// Cancellation Reason: CancellationReason
        /// </summary>
        [Display(Name = "Cancellation Reason")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string CancellationReason
        {
	        get;
	        set;
        }// CancellationReason

        /// <summary>
        /// Created By: CreatedBy
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
	        get;
	        set;
        }// CreatedBy

        /// <summary>
        /// Created On: CreatedOn
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
	        get;
	        set;
        }// CreatedOn

        /// <summary>
        /// Updated By: UpdatedBy
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
	        get;
	        set;
        }// UpdatedBy

        /// <summary>
        /// Updated On: UpdatedOn
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
	        get;
	        set;
        }// UpdatedOn

        /// <summary>
        /// Deleted?: IsDeleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted
        {
	        get;
	        set;
        }// IsDeleted

        /// <summary>
        /// Sys Row Version: SysRowVersion
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public Int64 SysRowVersion
        {
	        get;
	        set;
        }// SysRowVersion

        /// <summary>
        /// Sys Ref: SysRef
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
	        get;
	        set;
        }// SysRef


        public string _ModelName { get { return "Meeting"; } }

        public string _TableName { get { return "tbMeeting"; } }

        #if REPEAT // built in Meeting.cs
        public string _SelectSQL { get { return "SELECT [EntryID],[CorporateFK],[ParentFK],[MeetingVenueFK],[MeetingObjective],[MeetingDate],[ConvenedBy],[AuthorisedBy],[ExpectedDurationMinutes],[RemindParticipants],[PriorReminderHours],[PriorVenueReservationHours],[FrequencyFK],[ActualCommencement],[ActualDurationMinutes],[Cancellation],[CancellationReason],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbMeeting]"; } }
        #endif
        #endregion


        /// <summary>
        /// Convert Model To String.
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in Meeting.cs
        public override string ToString()
        {
             return ToStringUrlParameters().Replace("'","&apos;").Replace("\"","&quot;").Replace("&","");
        }
        #endif


        /// <summary>
        /// Convert Model To StringJson, field '&' & '"' equal apos & quot.
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in Meeting.cs
        public string ToStringJson(bool withParents = true)
        {
             return ToStringUrlParameters(withParents).Replace("&", "and").Replace("'", "&apos;").Replace("\"", "&quot;").Replace(" ", "&nbsp;").Replace("\r\n", "<br>");
        }
        #endif


        /// <summary>
        /// Convert Model To String In Url parameters format.
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            (this.EntryID < 1 ? "EntryID=" + "&" : "EntryID=" + this.EntryID.ToString() + "&") +
            (this.CorporateFK < 1 ? "" : !withParents ? "CorporateFK=" + this.CorporateFK.ToString() + "&" : this.CorporateCorporateFK.ToStringUrlParameters(withParents) + "&") +
            (!this.ParentFK.HasValue ? "" : !withParents ? "ParentFK=" + this.ParentFK.ToString() + "&" : this.MeetingParentFK.ToStringUrlParameters(withParents) + "&") +
            (this.MeetingVenueFK < 1 ? "" : !withParents ? "MeetingVenueFK=" + this.MeetingVenueFK.ToString() + "&" : this.CourseVenueMeetingVenueFK.ToStringUrlParameters(withParents) + "&") +
            (String.IsNullOrEmpty(this.MeetingObjective) ? "MeetingObjective=" + "&" : "MeetingObjective=" + this.MeetingObjective + "&") +
            "MeetingDate=" +
            this.MeetingDate +
            "&" +
            (this.ConvenedBy < 1 ? "" : !withParents ? "ConvenedBy=" + this.ConvenedBy.ToString() + "&" : this.NoncorporateConvenedBy.ToStringUrlParameters(withParents) + "&") +
            (!this.AuthorisedBy.HasValue ? "" : !withParents ? "AuthorisedBy=" + this.AuthorisedBy.ToString() + "&" : this.NoncorporateAuthorisedBy.ToStringUrlParameters(withParents) + "&") +
            (!this.ExpectedDurationMinutes.HasValue ? "ExpectedDurationMinutes=" + "&" : "ExpectedDurationMinutes=" + this.ExpectedDurationMinutes.ToString() + "&") +
            "RemindParticipants=" +
            this.RemindParticipants +
            "&" +
            (!this.PriorReminderHours.HasValue ? "PriorReminderHours=" + "&" : "PriorReminderHours=" + this.PriorReminderHours.ToString() + "&") +
            (!this.PriorVenueReservationHours.HasValue ? "PriorVenueReservationHours=" + "&" : "PriorVenueReservationHours=" + this.PriorVenueReservationHours.ToString() + "&") +
            (!this.FrequencyFK.HasValue ? "" : !withParents ? "FrequencyFK=" + this.FrequencyFK.ToString() + "&" : this.FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&") +
            (!this.ActualCommencement.HasValue ? "ActualCommencement=" + "&" : "ActualCommencement=" + this.ActualCommencement.ToString() + "&") +
            (!this.ActualDurationMinutes.HasValue ? "ActualDurationMinutes=" + "&" : "ActualDurationMinutes=" + this.ActualDurationMinutes.ToString() + "&") +
            (!this.Cancellation.HasValue ? "Cancellation=" + "&" : "Cancellation=" + this.Cancellation.ToString() + "&") +
            (String.IsNullOrEmpty(this.CancellationReason) ? "CancellationReason=" + "&" : "CancellationReason=" + this.CancellationReason + "&") +
            (!this.CreatedBy.HasValue ? "CreatedBy=" + "&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
            (!this.CreatedOn.HasValue ? "CreatedOn=" + "&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
            (!this.UpdatedBy.HasValue ? "UpdatedBy=" + "&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
            (!this.UpdatedOn.HasValue ? "UpdatedOn=" + "&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
            "IsDeleted=" +
            this.IsDeleted +
            "&" +
            "SysRowVersion=" +
            this.SysRowVersion +
            "&" +
            (String.IsNullOrEmpty(this.SysRef) ? "SysRef=" + "" : "SysRef=" + this.SysRef + "&") +
            "";
        }


        /// <summary>
        /// Convert Model To String In Url format.
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(" ", "").Replace("&","");
        }
        #region "ParentFK's for: [tbMeeting]"

        /// <summary>
        /// Return the Meeting for ParentFK as MeetingParentFK
        /// </summary>
        [InverseProperty("MeetingParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual Meeting MeetingParentFK
        {
            get
            {
                if (this.ParentFK == null) return null;
                if (_MeetingParentFK == null) _MeetingParentFK = DTO.Meeting_X("SELECT * FROM tbMeeting WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault();
                return _MeetingParentFK;
            }
        }
        private Meeting _MeetingParentFK;



        /// <summary>
        /// Asynch Return a List of Meeting for ParentFK as MeetingParentFK
        /// </summary>
	    public async virtual System.Threading.Tasks.Task<ICollection<Meeting>> MeetingParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith(""))) { sqlFilter = " AND " + sqlFilter; }

            List<Meeting> MeetingParentFKs = await DTO.Meeting("SELECT * FROM tbMeeting WHERE [ParentFK]=" + this.EntryID.ToString() + sqlFilter + "");
            return MeetingParentFKs;
        }

        #endregion



        #region "[tbMeetingAgenda]"
        /// <summary>
        /// Asynch Return a List of MeetingAgenda for MeetingFK
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<MeetingAgenda>> MeetingAgendaMeetingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith(""))) { sqlFilter = " AND " + sqlFilter; }

            List<MeetingAgenda> MeetingAgendaMeetingFKs = await DTO.MeetingAgenda("SELECT * FROM tbMeetingAgenda WHERE [MeetingFK]=" + this.EntryID.ToString() + sqlFilter + "");
            return MeetingAgendaMeetingFKs;
        }

        #endregion



        #region "[tbMeetingAttachment]"
        /// <summary>
        /// Asynch Return a List of MeetingAttachment for MeetingFK
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<MeetingAttachment>> MeetingAttachmentMeetingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith(""))) { sqlFilter = " AND " + sqlFilter; }

            List<MeetingAttachment> MeetingAttachmentMeetingFKs = await DTO.MeetingAttachment("SELECT * FROM tbMeetingAttachment WHERE [MeetingFK]=" + this.EntryID.ToString() + sqlFilter + "");
            return MeetingAttachmentMeetingFKs;
        }

        #endregion



        #region "[tbMeetingParticipant]"
        /// <summary>
        /// Asynch Return a List of MeetingParticipant for MeetingFK
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<MeetingParticipant>> MeetingParticipantMeetingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith(""))) { sqlFilter = " AND " + sqlFilter; }

            List<MeetingParticipant> MeetingParticipantMeetingFKs = await DTO.MeetingParticipant("SELECT * FROM tbMeetingParticipant WHERE [MeetingFK]=" + this.EntryID.ToString() + sqlFilter + "");
            return MeetingParticipantMeetingFKs;
        }

        #endregion



        #region "[tbMeetingResource]"
        /// <summary>
        /// Asynch Return a List of MeetingResource for MeetingFK
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<MeetingResource>> MeetingResourceMeetingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith(""))) { sqlFilter = " AND " + sqlFilter; }

            List<MeetingResource> MeetingResourceMeetingFKs = await DTO.MeetingResource("SELECT * FROM tbMeetingResource WHERE [MeetingFK]=" + this.EntryID.ToString() + sqlFilter + "");
            return MeetingResourceMeetingFKs;
        }

        #endregion

        #region "FK's for: [tbMeeting]"
        /// <summary>
        /// Return the Corporate for CorporateFK as CorporateCorporateFK
        /// </summary>
        [InverseProperty("MeetingCorporateFKs")]
        [ForeignKey("CorporateFK")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                if (this.CorporateFK < 1) return null;
                if (_CorporateCorporateFK == null) _CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.CorporateFK.ToString()).FirstOrDefault();
                return _CorporateCorporateFK;
            }
        }
        private Corporate _CorporateCorporateFK;

        /// <summary>
        /// Return the CourseVenue for MeetingVenueFK as CourseVenueMeetingVenueFK
        /// </summary>
        [InverseProperty("MeetingMeetingVenueFKs")]
        [ForeignKey("MeetingVenueFK")]
        public virtual CourseVenue CourseVenueMeetingVenueFK
        {
            get
            {
                if (this.MeetingVenueFK < 1) return null;
                if (_CourseVenueMeetingVenueFK == null) _CourseVenueMeetingVenueFK = DTO.CourseVenue_X("SELECT * FROM tbCourseVenue WHERE EntryID=" + this.MeetingVenueFK.ToString()).FirstOrDefault();
                return _CourseVenueMeetingVenueFK;
            }
        }
        private CourseVenue _CourseVenueMeetingVenueFK;

        /// <summary>
        /// Return the Noncorporate for ConvenedBy as NoncorporateConvenedBy
        /// </summary>
        [InverseProperty("MeetingConvenedBys")]
        [ForeignKey("ConvenedBy")]
        public virtual Noncorporate NoncorporateConvenedBy
        {
            get
            {
                if (this.ConvenedBy < 1) return null;
                if (_NoncorporateConvenedBy == null) _NoncorporateConvenedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.ConvenedBy.ToString()).FirstOrDefault();
                return _NoncorporateConvenedBy;
            }
        }
        private Noncorporate _NoncorporateConvenedBy;

        /// <summary>
        /// Return the Noncorporate for AuthorisedBy as NoncorporateAuthorisedBy
        /// </summary>
        [InverseProperty("MeetingAuthorisedBys")]
        [ForeignKey("AuthorisedBy")]
        public virtual Noncorporate NoncorporateAuthorisedBy
        {
            get
            {
                if (this.AuthorisedBy == null) return null;
                if (_NoncorporateAuthorisedBy == null) _NoncorporateAuthorisedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.AuthorisedBy.ToString()).FirstOrDefault();
                return _NoncorporateAuthorisedBy;
            }
        }
        private Noncorporate _NoncorporateAuthorisedBy;

        /// <summary>
        /// Return the Frequency for FrequencyFK as FrequencyFrequencyFK
        /// </summary>
        [InverseProperty("MeetingFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
                if (this.FrequencyFK == null) return null;
                if (_FrequencyFrequencyFK == null) _FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + this.FrequencyFK.ToString()).FirstOrDefault();
                return _FrequencyFrequencyFK;
            }
        }
        private Frequency _FrequencyFrequencyFK;
        #endregion

        #region STATIC
       /// <summary>
       /// Default = erpWeb_SysDatas : it can also be set by calling ErpWeb.Services.Models.Meeting.SysDataSP = "YOUR_SP_NAME"; 
       /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Select paged listing of: [tbMeeting]
        /// </summary>
        /// <param name="search">WHERE format eg: EntryID=1</param>
        /// <param name="pageNo">Pagination : page to return</param>
        /// <param name="pageSize">Pagination : how many entries to return per page</param>
        #if REPEAT // built in Meeting.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + "('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + MyCode.Utils.valNull(search) + ", '" + pageNo.ToString(CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(CultureInfo.InvariantCulture) + "')";
        }
        #endif

        /// <summary>
        /// First Id for: [tbMeeting]
        /// </summary>
        /// <param name="id">EntryId of the current result</param>
        /// <param name="search">WHERE format eg: EntryID=1</param>
        #if REPEAT // built in Meeting.cs
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + MyCode.Utils.valNull(search) + ", 'FIRST', '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        #endif

        /// <summary>
        /// Last Id for: [tbMeeting]
        /// </summary>
        /// <param name="id">EntryId of the current result</param>
        /// <param name="search">WHERE format eg: EntryID=1</param>
        #if REPEAT // built in Meeting.cs
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + MyCode.Utils.valNull(search) + ", 'LAST', '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        #endif

        /// <summary>
        /// Previous Id for: [tbMeeting]
        /// </summary>
        /// <param name="id">EntryId of the current result</param>
        /// <param name="search">WHERE format eg: EntryID=1</param>
        #if REPEAT // built in Meeting.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + MyCode.Utils.valNull(search) + ", 'PREVIOUS', '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        #endif

        /// <summary>
        /// Next Id for: [tbMeeting]
        /// </summary>
        /// <param name="id">EntryId of the current result</param>
        /// <param name="search">WHERE format eg: EntryID=1</param>
        #if REPEAT // built in Meeting.cs
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + MyCode.Utils.valNull(search) + ", 'NEXT', '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
        #endif
        #endregion
        // Columns BusinessLogic.BoreHoleUsageType-Meeting.cs reads on Meeting.
        public int? AttendantUserFK { get; set; }
        public virtual UserData AttendantUserUserFK => AttendantUserFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.UserData(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new UserData()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", AttendantUserFK)).GetAwaiter().GetResult()));
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public string Details { get; set; }
        public string Location { get; set; }
        public DateTime? OrganizeDate { get; set; }
        public string Subject { get; set; }
        public string ToEmaiList { get; set; }
        public string ToMobileList { get; set; }
        public UserData OrganizerUser { get; set; }
    }
}
