/*
 * Maps one meeting-resource row of table tbMeetingResource and turns it into strings. Static
 * builders assemble a parameter string for the stored procedure named by SysDataSP: the session
 * user and session IDs come first, then a search text and either paging values or a row-navigation
 * marker with an id. Instance methods write the row's columns into one URL-parameter string, and
 * ToString, ToStringJson and ToStringUrl derive their forms from it by string replacement.
 * Foreign-key properties load their parent row through DTO on first read and cache it in private
 * fields. With withParents set, serialization recurses into those parents.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbMeetingResource", Schema = "dbo")]
    public partial class MeetingResource
    {
        #region Constructors
        /// <summary>
        /// Fields keep their defaults here: ints are 0, nullables are null, IsDeleted is false and
        /// SysRef is null. EntryID 0 is below 1, so the serializer writes its key with an empty
        /// value.
        /// </summary>
        public MeetingResource() { }
        #endregion

        #region _extras
        /// <summary>
        /// Static, so one value is shared by every instance and every thread in the process.
        /// </summary>
        private static string _SysDataSP = Constants.SP_KEYWORD_PREFIX + "SysData";
        /// <summary>
        /// The getter is private, so only this class reads the value. Setting it changes the
        /// procedure name for every later ALL and Row* call from any caller, not just for one
        /// instance.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// These three are recomputed from Constants prefixes on every read and are never stored.
        /// </summary>
        public string _ModelName => Constants.MODEL_PREFIX + "MeetingResource";
        public string _TableName => Constants.TABLE_PREFIX + "MeetingResource";
        public string _SelectSQL => Constants.SP_KEYWORD_PREFIX + "MeetingResource_Select";

        /// <summary>
        /// Pieces are joined in a fixed order: head, procedure, user id, session id, search, page
        /// number, page size, with SP_PARAMETER_SEPARATOR before each piece after the user id. Both
        /// session reads pass Constants.ONE as the second argument, and search goes through
        /// Utils.valNull. Numbers use the invariant culture, so pageNo 2 and pageSize 25 always
        /// render as "2" and "25". Ranges are not checked, so 0 or negative values are passed on
        /// unchanged.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Constants.JSON_HEADVARIABLE
                + SysDataSP
                + Constants.SP_WHERE_USERID
                + Utils.GetSessionValue(Sessions.UserEntryID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SESSIONID
                + Utils.GetSessionValue(Sessions.SessionID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SEARCH
                + Utils.valNull(search)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PAGENO
                + pageNo.ToString(CultureInfo.InvariantCulture)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PAGESIZE
                + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shares ALL's prefix up to the search value, then ends with the SP_WHERE_ROWFIRST marker
        /// and the invariant-culture id in place of paging. RowLast, RowPrevious and RowNext differ
        /// only in that marker, so any change to the shared prefix must be made in all five
        /// builders.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Constants.JSON_HEADVARIABLE
                + SysDataSP
                + Constants.SP_WHERE_USERID
                + Utils.GetSessionValue(Sessions.UserEntryID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SESSIONID
                + Utils.GetSessionValue(Sessions.SessionID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SEARCH
                + Utils.valNull(search)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_ROWFIRST
                + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, but with the SP_WHERE_ROWLAST marker.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return Constants.JSON_HEADVARIABLE
                + SysDataSP
                + Constants.SP_WHERE_USERID
                + Utils.GetSessionValue(Sessions.UserEntryID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SESSIONID
                + Utils.GetSessionValue(Sessions.SessionID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SEARCH
                + Utils.valNull(search)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_ROWLAST
                + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, but with the SP_WHERE_ROWPREVIOUS marker.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return Constants.JSON_HEADVARIABLE
                + SysDataSP
                + Constants.SP_WHERE_USERID
                + Utils.GetSessionValue(Sessions.UserEntryID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SESSIONID
                + Utils.GetSessionValue(Sessions.SessionID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SEARCH
                + Utils.valNull(search)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_ROWPREVIOUS
                + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, but with the SP_WHERE_ROWNEXT marker.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return Constants.JSON_HEADVARIABLE
                + SysDataSP
                + Constants.SP_WHERE_USERID
                + Utils.GetSessionValue(Sessions.UserEntryID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SESSIONID
                + Utils.GetSessionValue(Sessions.SessionID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SEARCH
                + Utils.valNull(search)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_ROWNEXT
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region ToString OVERRIDE
        /// <summary>
        /// Uses the withParents=false form, so no parent lookups run. Every COMMA occurrence is
        /// removed at the end, including any inside a SysRef value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(Constants.API_URL_QUERYSTRING_HEAD, Constants.TILDA_URL)
                .Replace(Constants.API_URL_CONTROLLER_NAME, Constants.API_URL_QUERYSTRING_PREFIX)
                .Replace(Constants.COMMA, "");
        }

        /// <summary>
        /// Defaults to withParents true, so reading it can trigger DTO lookups for every set
        /// foreign key. Each Replace works on the previous result, so reordering the replacements
        /// can change the output.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Constants.API_URL_QUERYSTRING_HEAD, Constants.TILDA_URL)
                .Replace(Constants.API_URL_CONTROLLER_NAME, Constants.API_URL_QUERYSTRING_PREFIX)
                .Replace(Constants.API_URL_ENTRYID_PARENT_FOREIGNKEYS, Constants.API_URL_ENTRYID)
                .Replace(Constants.API_URL_QUERYSTRING_SYSREF, Constants.API_URL_SYSREF)
                .Replace(Constants.API_URL_QUERYSTRING_SUFFIX, Constants.API_URL_SUFFIX);
        }

        /// <summary>
        /// Columns are written in a fixed order, and empty values are handled in three ways.
        /// EntryID below 1, and null Quantity, hours, audit columns or SysRef, emit the key with no
        /// value. MeetingFK or ResourceTypeFK below 1, and null UnitsOfMeasureFK or ProvidedBy, are
        /// omitted entirely. With withParents set, each present key's segment becomes the parent's
        /// own serialization followed by API_URL_PARENT_END. For example, EntryID 5, MeetingFK 0
        /// and Quantity null give API_PARM_ENTRYID+"5"+COMMA, nothing for the meeting, then
        /// API_PARM_QUANTITY+COMMA. IsDeleted prints True or False, and dates use the current
        /// culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return Constants.API_URL_QUERYSTRING_PREFIX 
                + (EntryID < 1 ? Constants.API_PARM_ENTRYID + Constants.COMMA : $"{Constants.API_PARM_ENTRYID}{EntryID.ToString()}{Constants.COMMA}")
                + (MeetingFK < 1 ? "" : (!withParents ? $"{Constants.API_PARM_MEETINGFK}{MeetingFK.ToString()}{Constants.COMMA}" : $"{Constants.API_PARM_MEETINGMEETINGFK}{MeetingMeetingFK.ToStringUrlParameters(withParents)}{Constants.API_URL_PARENT_END}"))
                + ((ResourceTypeFK < 1 ? "" : (!withParents ? $"{Constants.API_PARM_RESOURCETYPEFK}{ResourceTypeFK.ToString()}{Constants.COMMA}" : $"{Constants.API_PARM_RESOURCETYPERESOURCETYPEFK}{ResourceTypeResourceTypeFK.ToStringUrlParameters(withParents)}{Constants.API_URL_PARENT_END}")))
                + (!Quantity.HasValue ? Constants.API_PARM_QUANTITY + Constants.COMMA : $"{Constants.API_PARM_QUANTITY}{Quantity.ToString()}{Constants.COMMA}")
                + (!UnitsOfMeasureFK.HasValue ? "" : (!withParents ? $"{Constants.API_PARM_UNITSOFMEASUREFK}{UnitsOfMeasureFK.ToString()}{Constants.COMMA}" : $"{Constants.API_PARM_UNITSOFMEASUREUNITSOFMEASUREFK}{UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents)}{Constants.API_URL_PARENT_END}"))
                + (!PriorReservationHours.HasValue ? Constants.API_PARM_PRIORRESERVATIONHOURS + Constants.COMMA : $"{Constants.API_PARM_PRIORRESERVATIONHOURS}{PriorReservationHours.ToString()}{Constants.COMMA}")
                + (!PriorArrivalHours.HasValue ? Constants.API_PARM_PRIORARRIVALHOURS + Constants.COMMA : $"{Constants.API_PARM_PRIORARRIVALHOURS}{PriorArrivalHours.ToString()}{Constants.COMMA}")
                + (!ProvidedBy.HasValue ? "" : (!withParents ? $"{Constants.API_PARM_PROVIDEDBY}{ProvidedBy.ToString()}{Constants.COMMA}" : $"{Constants.API_PARM_CUSTOMERPROVIDEDBY}{CustomerProvidedBy.ToStringUrlParameters(withParents)}{Constants.API_URL_PARENT_END}"))
                + (!CreatedBy.HasValue ? Constants.API_PARM_CREATEDBY + Constants.COMMA : $"{Constants.API_PARM_CREATEDBY}{CreatedBy.ToString()}{Constants.COMMA}")
                + (!CreatedOn.HasValue ? Constants.API_PARM_CREATEDON + Constants.COMMA : $"{Constants.API_PARM_CREATEDON}{CreatedOn.ToString()}{Constants.COMMA}")
                + (!UpdatedBy.HasValue ? Constants.API_PARM_UPDATEDBY + Constants.COMMA : $"{Constants.API_PARM_UPDATEDBY}{UpdatedBy.ToString()}{Constants.COMMA}")
                + (!UpdatedOn.HasValue ? Constants.API_PARM_UPDATEDON + Constants.COMMA : $"{Constants.API_PARM_UPDATEDON}{UpdatedOn.ToString()}{Constants.COMMA}")
                + Constants.API_PARM_ISDELETED
                + IsDeleted.ToString()
                + Constants.COMMA
                + Constants.API_PARM_SYSROWVERSION
                + SysRowVersion.ToString()
                + Constants.COMMA
                + (string.IsNullOrEmpty(SysRef) ? Constants.API_PARM_SYSREF + Constants.COMMA : $"{Constants.API_PARM_SYSREF}{SysRef}{Constants.COMMA}")
                + Constants.API_URL_FINALPARAMETER;
        }

        /// <summary>
        /// Strips the prefix, the final parameter and every comma, leaving key and value text run
        /// together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(Constants.API_URL_QUERYSTRING_PREFIX, "").Replace(Constants.API_URL_FINALPARAMETER, "").Replace(Constants.COMMA, "");
        }
        #endregion

        #region GettersAndSetters

        /// <summary>
        /// Loads only when MeetingFK is at least 1. The first read calls DTO.Meeting_X with
        /// ENTRYID_PLUS_MEETING plus the id and keeps the first match or null. A null result is not
        /// cached, so the next read queries again. A found object stays cached even if MeetingFK is
        /// changed later, because nothing clears _object_Meeting.
        /// </summary>
        [ForeignKey("MeetingFK")]
        [InverseProperty("MeetingResourceMeetingFKs")]
        public virtual Meeting MeetingMeetingFK => MeetingFK >= 1 
                        ? 
                        _object_Meeting ?? (_object_Meeting = DTO.Meeting_X(Constants.ENTRYID_PLUS_MEETING + MeetingFK.ToString()).FirstOrDefault())
                        :
                        null;
        /// <summary>
        /// Uses the same load-once pattern for ResourceTypeFK through DTO.ResourceType_X. It guards
        /// on a value of at least 1 and caches the result in _object_ResourceType.
        /// </summary>
        [ForeignKey("ResourceTypeFK")]
        [InverseProperty("MeetingResourceResourceTypeFKs")]
        public virtual ResourceType ResourceTypeResourceTypeFK => ResourceTypeFK >= 1 
                        ? 
                        _object_ResourceType ?? (_object_ResourceType = DTO.ResourceType_X(Constants.ENTRYID_PLUS_RESOURCETYPE + ResourceTypeFK.ToString()).FirstOrDefault())
                        :
                        null;
        /// <summary>
        /// This nullable key is tested only against null, so a value of 0 or a negative value still
        /// triggers a lookup. The int keys above skip the lookup in that case.
        /// </summary>
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("MeetingResourceUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK => UnitsOfMeasureFK != null 
                        ? 
                        _object_UnitsOfMeasure ?? (_object_UnitsOfMeasure = DTO.UnitsOfMeasure_X(Constants.ENTRYID_PLUS_UNITSOFMEASURE + UnitsOfMeasureFK.ToString()).FirstOrDefault())
                        :
                        null;
        /// <summary>
        /// Resolves ProvidedBy to a Customer through DTO.Customer_X, with the same null-only guard
        /// and the same caching rule as UnitsOfMeasure.
        /// </summary>
        [ForeignKey("ProvidedBy")]
        [InverseProperty("MeetingResourceProvidedBys")]
        public virtual Customer CustomerProvidedBy => ProvidedBy != null 
                        ? 
                        _object_Customer ?? (_object_Customer = DTO.Customer_X(Constants.ENTRYID_PLUS_CUSTOMER + ProvidedBy.ToString()).FirstOrDefault())
                        :
                        null;

        /// <summary>
        /// Backing fields are hidden from the debugger, so the properties declared below are what
        /// shows in the debugger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MeetingFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ResourceTypeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _Quantity;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UnitsOfMeasureFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _PriorReservationHours;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _PriorArrivalHours;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProvidedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        /// <summary>
        /// Explicit default. The serializer always writes this column, so a new instance reports
        /// False.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = false;

        /// <summary>
        /// Always serialized as a plain number, with no empty-value branch.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        /// <summary>
        /// Starts null, and string.IsNullOrEmpty treats null and empty alike, so both serialize as
        /// an empty key.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef = null;

        
        /// <summary>
        /// A lookup cache for MeetingMeetingFK. Null means either not read yet or not found.
        /// </summary>
        private Meeting _object_Meeting;

        
        /// <summary>
        /// The cache for ResourceTypeResourceTypeFK, with the same null meaning.
        /// </summary>
        private ResourceType _object_ResourceType;

        
        /// <summary>
        /// The cache for UnitsOfMeasureUnitsOfMeasureFK.
        /// </summary>
        private UnitsOfMeasure _object_UnitsOfMeasure;

        
        /// <summary>
        /// The cache for CustomerProvidedBy.
        /// </summary>
        private Customer _object_Customer;

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// The serializer treats values below 1 as "no row id" and writes the key empty.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Setting this does not reset _object_Meeting, so a parent already loaded for the old key
        /// keeps being returned.
        /// </summary>
        public int MeetingFK { get { return _MeetingFK; } set { _MeetingFK = value; } }
        public byte? PriorArrivalHours { get { return _PriorArrivalHours; } set { _PriorArrivalHours = value; } }
        public byte? PriorReservationHours { get { return _PriorReservationHours; } set { _PriorReservationHours = value; } }
        public int? ProvidedBy { get { return _ProvidedBy; } set { _ProvidedBy = value; } }
        public short? Quantity { get { return _Quantity; } set { _Quantity = value; } }
        public int ResourceTypeFK { get { return _ResourceTypeFK; } set { _ResourceTypeFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>
        /// Any non-null value, including 0, counts as set for both serialization and the unit
        /// lookup.
        /// </summary>
        public int? UnitsOfMeasureFK { get { return _UnitsOfMeasureFK; } set { _UnitsOfMeasureFK = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on MeetingResource.
        public int Iid { get; set; }
        /// <summary>
        /// These auto-properties have no backing fields and are not read by ToStringUrlParameters,
        /// so they never appear in any serialized form.
        /// </summary>
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }
}
