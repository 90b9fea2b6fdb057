/*
 * Maps rows of the dbo table tbStaffReportIssuesAttachmentType to an entity and builds the text
 * that the rest of the program hands to the data layer for it. Instance members turn one row into
 * string forms by joining OTWB.B lookup pieces around the property values, and ToString,
 * ToStringJson and ToStringUrl all derive from ToStringUrlParameters by replacing pieces in its
 * output. The static methods and the search class build command text around SysDataSP, each
 * prefixed with the current session's user id and session id. Child rows come from DTO through a
 * filter built from EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

using A;using ErpWeb.Services.MyCode;namespace ErpWeb.Services.Models
{

    /// <summary>
    /// StaffReportIssuesAttachmentType : tbStaffReportIssuesAttachmentType
    /// </summary>
    [Table("tbStaffReportIssuesAttachmentType", Schema = "dbo")]
    public partial class StaffReportIssuesAttachmentType
    {
        #region Declarations
        int _entryID;
        string _staffReportIssuesAttachmentTypeName;
        bool _isRequired;
        int? _createdBy;
        DateTime? _createdOn;
        int? _updatedBy;
        DateTime? _updatedOn;
        bool _isDeleted;
        long _sysRowVersion;

        #endregion

        #region Constructors
        public StaffReportIssuesAttachmentType()
        {

        }

        #endregion

        #region 
        public string _ModelName => OTWB.B(1004579);


        public string _TableName => OTWB.B(1004642);


        public string _SelectSQL => OTWB.B(1004709);


        public override string ToString()
        {
            // Starts from ToStringUrlParameters with withParents=false. The replacements run in
            // order, so each Replace sees the output of the earlier ones, and the last one removes
            // a piece entirely.
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Applies five replacements in sequence. The first two match ToString, so both forms
            // start from the same substitutions.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each optional column chooses between two pieces. EntryID is written only when it is
            // 1 or more, so 0 or a negative value gives the alternative piece. The name is written
            // only when it is neither null nor empty, and the audit columns only when they have a
            // value. IsRequired, IsDeleted and SysRowVersion are always written. Dates use
            // DateTime.ToString with the current culture, so this text changes with the thread
            // culture, unlike the paging numbers below, which are formatted invariantly.
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) +
            (string.IsNullOrEmpty(StaffReportIssuesAttachmentTypeName) ? OTWB.B(1004895) : OTWB.B(1004814) + StaffReportIssuesAttachmentTypeName + OTWB.B(6461)) +
            OTWB.B(24846) + (IsRequired) + OTWB.B(6461) +
            (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) +
            (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString()+ OTWB.B(6461)) +
            (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) +
            (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString()+ OTWB.B(6461)) +
            OTWB.B(16108)+IsDeleted + OTWB.B(6461) +
            OTWB.B(16137)+SysRowVersion + OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            // Removes three pieces by replacing them with empty text rather than substituting
            // them.
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #endregion

        #region Navigation (Mother+Parent)

        #endregion

        #region Navigation (Childs)
        public virtual async Task<ICollection<StaffReportIssuesAttachment>> StaffReportIssuesAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter repeats EntryID twice and appends sqlFilter unchanged after it. With no
            // await, the body runs synchronously.
            return DTO.StaffReportIssuesAttachment_X(OTWB.B(16255) + EntryID + OTWB.B(16288) + EntryID + OTWB.B(16327) + sqlFilter);
        }
        #endregion



        #region Statics

        /// <summary>
        /// Being static, this value is shared by every instance and thread. Assigning it through
        /// the setter changes the target for all later ALL and Row* calls in the process.
        /// </summary>
        private static string _sysDataSP = OTWB.B(1004978);

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the value but cannot read it
            // back.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page number and size are formatted with InvariantCulture, so the digits don't depend
            // on the thread culture. The search text goes through Utils.valNull before it is
            // joined. ALL("", 2, 50) ends with the page piece, 2, the size piece and 50.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL and differ only
        /// in the piece placed before id. RowFirst(7) ends in that piece followed by 7.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) +id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) +id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// An EntryID below 1 makes ToStringUrlParameters write its alternative piece instead of
        /// the value.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string StaffReportIssuesAttachmentTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }




    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffReportIssuesAttachmentType_Search
    {
        #region Declarations
        int? _entryID;
        string _staffReportIssuesAttachmentTypeName;
        bool? _isRequired;
        int? _entryID_2;
        string _staffReportIssuesAttachmentTypeName_2;
        bool? _isRequired_2;
        #endregion

        #region Constructors
        public StaffReportIssuesAttachmentType_Search()
        {
        }
        #endregion

        #region Functions
        /// <summary>
        /// Each filter is appended only when set, always in this order after the session prefix:
        /// the two EntryID values when HasValue, the name when not null, then IsRequired_1 when
        /// HasValue. An empty name is still appended, unlike in ToStringUrlParameters, which treats
        /// empty as absent. The name goes to valNull with false, while the other values use its
        /// default.
        /// </summary>
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString())) + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString())) +
                (StaffReportIssuesAttachmentTypeName_1 == null ? "" : OTWB.B(1005053) + Utils.valNull(StaffReportIssuesAttachmentTypeName_1, false)) +
                (!IsRequired_1.HasValue ? "" : OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString()));
        }
        #endregion

        #region Statics

        /// <summary>
        /// Unlike the static field on the entity, each search object holds its own copy, so
        /// changing one object's target leaves the others untouched. The MVC Bind Exclude on the
        /// class keeps request values from binding to SysDataSP.
        /// </summary>
        private string _sysDataSP = OTWB.B(1004978);

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Search reads EntryID_2 beside EntryID_1 as a second value for the same column.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string StaffReportIssuesAttachmentTypeName_1 { get; set; }
    }
}
