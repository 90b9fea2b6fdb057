/*
 * Maps one row of the broadcast-objects table named in the Table attribute. Each row links a
 * broadcast to an Objects record, can also link to one or more kinds of group, and carries email
 * and SMS notification flags. Scalar columns live in backing fields or auto-properties, and parent
 * records are loaded on demand through DTO lookups, then cached per instance.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl each
 * rewrite its output with fixed replacements. The static members build data-request strings from
 * SysDataSP, the current session's user and session IDs, a search text and either paging or
 * row-navigation arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Globalization;using A;using ErpWeb.Services.MyCode;namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Broadcasts can be to objects and or group.[br/]
    /// users w/ objectFK = 0
    /// BroadcastObjects : tbBroadcastObjects
    /// </summary>
    [Table("tbBroadcastObjects", Schema = "dbo")]
    public partial class BroadcastObjects
    {
        #region Declarations
        int _entryID;
        int _objectsFK;
        int? _noncorporateGroupFK;
        int? _corporateGroupFK;
        int? _customerGroupFK;
        int? _employeeGroupFK;
        int? _userGroupFK;
        int? _createdBy;
        DateTime? _createdOn;
        int? _updatedBy;
        DateTime? _updatedOn;
        bool _isDeleted;
        long _sysRowVersion;
        string _sysRef;
        bool _notify_Email;
        bool _notify_Sms;
        /// <summary>
        /// Caches for the parents loaded on demand; each stays null until its navigation property
        /// finds a record.
        /// </summary>
        Objects _objectsObjectsFK;
        NoncorporateGroup _noncorporateGroupNoncorporateGroupFK;
        CorporateGroup _corporateGroupCorporateGroupFK;
        CustomerGroup _customerGroupCustomerGroupFK;
        EmployeeGroup _employeeGroupEmployeeGroupFK;
        UserGroup _userGroupUserGroupFK;
        #endregion

        #region Constructors
        public BroadcastObjects()
        {

        }
        #endregion

        #region 
        /// <summary>
        /// Metadata strings, resolved through OTWB.B on every access rather than stored.
        /// </summary>
        public string _ModelName => OTWB.B(1005140);


        public string _TableName => OTWB.B(1005173);


        public string _SelectSQL => OTWB.B(1005210);


        /// <summary>
        /// Derived from the parent-free form of ToStringUrlParameters by three fixed replacements,
        /// so changing any fragment that method emits also changes this text.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        /// <summary>
        /// Unlike the other serializers, withParents defaults to true here. Each set parent key is
        /// then replaced by the parent's own serialized form, which loads that parent through its
        /// navigation property. Five replacements follow in order, so text produced by an earlier
        /// one can be matched by a later one.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        /// <summary>
        /// With withParents false a set key is written as its number. With true, the parent's
        /// ToStringUrlParameters(true) is nested in its place, so the call recurses up the whole
        /// parent chain and may query for each level.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Columns are emitted in a fixed order. EntryID gets its segment when at least 1 and
            // an alternate segment otherwise, and ObjectsFK appears only when at least 1. Each
            // nullable group key appears only when it has a value, while the audit columns always
            // appear, with a separate fragment when null. IsDeleted, SysRowVersion and both notify
            // flags are always written, and SysRef treats null and empty alike.
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) +
            (ObjectsFK < 1 ? "" : withParents ? OTWB.B(257306) + ObjectsObjectsFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(257277) + ObjectsFK.ToString() + OTWB.B(6461)) +
            (!NoncorporateGroupFK.HasValue ? "" : withParents ? OTWB.B(784279) + NoncorporateGroupNoncorporateGroupFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(784230) + NoncorporateGroupFK.ToString() + OTWB.B(6461)) +
            (!CorporateGroupFK.HasValue ? "" : withParents ? OTWB.B(907723) + CorporateGroupCorporateGroupFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(907680) + CorporateGroupFK.ToString() + OTWB.B(6461)) +
            (!CustomerGroupFK.HasValue ? "" : withParents ? OTWB.B(907807) + CustomerGroupCustomerGroupFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(907766) + CustomerGroupFK.ToString() + OTWB.B(6461)) +
            (!EmployeeGroupFK.HasValue ? "" : withParents ? OTWB.B(907889) + EmployeeGroupEmployeeGroupFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(907848) + EmployeeGroupFK.ToString() + OTWB.B(6461)) +
            (!UserGroupFK.HasValue ? "" : withParents ? OTWB.B(427970) + UserGroupUserGroupFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(427937) + UserGroupFK.ToString() + OTWB.B(6461)) +
            (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) +
            (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) +
            (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) +
            (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) +
            OTWB.B(16108)+IsDeleted + OTWB.B(6461) +
            OTWB.B(16137)+SysRowVersion + OTWB.B(6461) +
            (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) +
            OTWB.B(1005285)+NotifyEmail + OTWB.B(1005318)+NotifySms + OTWB.B(24877);
        }

        /// <summary>
        /// Deletes three fragments outright from the parent-free form; like ToString, it depends on
        /// the exact fragments ToStringUrlParameters emits.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #endregion

        #region Navigation (Mother+Parent)

        /// <summary>
        /// Returns null without a query when ObjectsFK is below 1. Otherwise it fetches once and
        /// caches the first Objects row matched by a fixed fragment plus the key. The cache is not
        /// reset when ObjectsFK changes, so the earlier parent keeps being returned. A lookup that
        /// finds nothing stores nothing, so it is repeated on every access.
        /// </summary>
        [InverseProperty("BroadcastObjectsObjectsFKs")]
        [ForeignKey("ObjectsFK")]
        public virtual Objects ObjectsObjectsFK => ObjectsFK >= 1 ? _objectsObjectsFK ?? (_objectsObjectsFK = DTO.Objects_X(OTWB.B(257451) + ObjectsFK.ToString()).FirstOrDefault()) : null;
        /// <summary>
        /// Same on-demand pattern, but gated on NoncorporateGroupFK having a value rather than
        /// being at least 1, so a key of 0 still triggers a lookup.
        /// </summary>
        [InverseProperty("BroadcastObjectsNoncorporateGroupFKs")]
        [ForeignKey("NoncorporateGroupFK")]
        public virtual NoncorporateGroup NoncorporateGroupNoncorporateGroupFK => NoncorporateGroupFK.HasValue ? _noncorporateGroupNoncorporateGroupFK ?? (_noncorporateGroupNoncorporateGroupFK = DTO.NoncorporateGroup_X(OTWB.B(783870) + NoncorporateGroupFK.ToString()).FirstOrDefault()) : null;
        /// <summary>
        /// Same pattern for CorporateGroupFK; the fetched record stays cached for the life of this
        /// instance.
        /// </summary>
        [InverseProperty("BroadcastObjectsCorporateGroupFKs")]
        [ForeignKey("CorporateGroupFK")]
        public virtual CorporateGroup CorporateGroupCorporateGroupFK => CorporateGroupFK.HasValue ? _corporateGroupCorporateGroupFK ?? (_corporateGroupCorporateGroupFK = DTO.CorporateGroup_X(OTWB.B(908469) + CorporateGroupFK.ToString()).FirstOrDefault()) : null;
        /// <summary>
        /// Same pattern for CustomerGroupFK, with its own filter fragment.
        /// </summary>
        [InverseProperty("BroadcastObjectsCustomerGroupFKs")]
        [ForeignKey("CustomerGroupFK")]
        public virtual CustomerGroup CustomerGroupCustomerGroupFK => CustomerGroupFK.HasValue ? _customerGroupCustomerGroupFK ?? (_customerGroupCustomerGroupFK = DTO.CustomerGroup_X(OTWB.B(355359) + CustomerGroupFK.ToString()).FirstOrDefault()) : null;
        /// <summary>
        /// Same pattern for EmployeeGroupFK, with its own filter fragment.
        /// </summary>
        [ForeignKey("EmployeeGroupFK")]
        [InverseProperty("BroadcastObjectsEmployeeGroupFKs")]
        public virtual EmployeeGroup EmployeeGroupEmployeeGroupFK => EmployeeGroupFK.HasValue ? _employeeGroupEmployeeGroupFK ?? (_employeeGroupEmployeeGroupFK = DTO.EmployeeGroup_X(OTWB.B(908524) + EmployeeGroupFK.ToString()).FirstOrDefault()) : null;
        /// <summary>
        /// Same pattern for UserGroupFK, with its own filter fragment.
        /// </summary>
        [ForeignKey("UserGroupFK")]
        [InverseProperty("BroadcastObjectsUserGroupFKs")]
        public virtual UserGroup UserGroupUserGroupFK => UserGroupFK.HasValue ? _userGroupUserGroupFK ?? (_userGroupUserGroupFK = DTO.UserGroup_X(OTWB.B(428034) + UserGroupFK.ToString()).FirstOrDefault()) : null;


        #endregion

        #region Navigation (Childs)

        #endregion



        #region Statics

        /// <summary>
        /// Static, so the value is shared by every BroadcastObjects in the process; setting
        /// SysDataSP changes what all later ALL and Row calls build.
        /// </summary>
        private static string _sysDataSP = OTWB.B(1005349);

        /// <summary>
        /// Public to set but private to read, so callers can redirect the static builders but
        /// cannot read the current name back directly.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Concatenates a fixed prefix, SysDataSP, the session's user entry ID and session ID, and
        /// the search text through Utils.valNull. Page number and page size follow. The numbers use
        /// the invariant culture so they render the same on any server locale; the defaults send 1
        /// and 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix, session and search parts as ALL, but it ends with a row-navigation fragment
        /// and the given id instead of paging; RowLast, RowPrevious and RowNext differ only in that
        /// fragment.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// Properties over the backing fields; Subject, Message, the notify flags and the other
        /// auto-properties hold their own values.
        /// </summary>
        public int? CorporateGroupFK { get { return _corporateGroupFK; } set { _corporateGroupFK = value; } }
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public string Currency { get; set; }
        public int? CustomerGroupFK { get { return _customerGroupFK; } set { _customerGroupFK = value; } }
        public DateTime? DateModified { get; set; }
        public DateTime? DatePublished { get; set; }
        public int? EmployeeGroupFK { get { return _employeeGroupFK; } set { _employeeGroupFK = value; } }
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        public string Frequency { get; set; }
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        public string Message { get; set; }
        public int? NoncorporateGroupFK { get { return _noncorporateGroupFK; } set { _noncorporateGroupFK = value; } }
        public bool NotifyEmail { get; set; }
        public bool NotifySms { get; set; }
        /// <summary>
        /// Non-nullable, so "no parent" is a value below 1, which both ToStringUrlParameters and
        /// ObjectsObjectsFK test for.
        /// </summary>
        public int ObjectsFK { get { return _objectsFK; } set { _objectsFK = value; } }
        public DateTime? SavedDateTime { get; set; }
        public string Subject { get; set; }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
        public int? UserGroupFK { get { return _userGroupFK; } set { _userGroupFK = value; } }
        public decimal? AmountRangeFrom { get; set; }
        public decimal? AmountRangeTo { get; set; }
        public string BroadcastStatus { get; set; }
        public string BroadcastType { get; set; }
        public int? Max_Batch_Count { get; set; }
        public string RoleType { get; set; }
        public string SavedBy { get; set; }
        public string SendStatus { get; set; }
        public string BCCList { get; set; }
        public string BroadcastItem { get; set; }
        public string CarbonCopy { get; set; }
        public string MailProvider { get; set; }
        public string No_Of_Items_Per_Batch { get; set; }
        public string Receipient { get; set; }
        public string RecipientList { get; set; }
        public string TemplateScope { get; set; }
        public string Unit { get; set; }
    }
}
