/*
 * Two plain classes map the dbo appointment-type table and build SQL text for it. AppointmentType
 * holds one row, formats it as key=value text, loads the appointment requests whose
 * AppointmentTypeFK points at it, and returns EXEC strings for paging and stepping between rows.
 * AppointmentType_Search carries optional filters and emits only the ones that are set as named
 * procedure arguments. Each EXEC string begins with the session's user ID and session ID from
 * Utils.GetSessionValue, and running it is left to the caller.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

    [System.ComponentModel.DataAnnotations.Schema.Table("tbAppointmentType", Schema = "dbo")]
    public partial class AppointmentType
    {
        public string _ModelName => "AppointmentType";
        public string _TableName => "tbAppointmentType";
        public string _SelectSQL => "SELECT * FROM tbAppointmentType";


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AppointmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        /// <summary>
        /// Shared by ALL and the four Row methods, so this one value picks the procedure all of
        /// them call.
        /// </summary>
        private static string SysDataSP = "UPR_SysData";


        /// <summary>
        /// Built from ToStringUrlParameters: "&amp;" becomes " - ", "=" becomes a space, and the
        /// leading "?" is removed.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", " - ").Replace("?", "").Replace("=", " ");
        }
        /// <summary>
        /// Turns double quotes into single quotes and braces into brackets; only the type name can
        /// contain them.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", " - ")
                .Replace("?", "")
                .Replace("\"", "'")
                .Replace("{", "[")
                .Replace("}", "]");
        }
        /// <summary>
        /// IsDeleted and SysRowVersion are always present; EntryID appears only when at least 1,
        /// the name only when non-empty, and the audit fields only when not null. With EntryID 2
        /// and name "Visit", the output is
        /// "?EntryID=2&amp;AppointmentTypeName=Visit&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
 + ((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "")
 + (!string.IsNullOrEmpty(AppointmentTypeName) ? ("AppointmentTypeName=" + AppointmentTypeName + "&") : "")
 + (CreatedBy != null ? ("CreatedBy=" + CreatedBy.ToString() + "&") : "")
 + (CreatedOn != null ? ("CreatedOn=" + CreatedOn.ToString() + "&") : "")
 + (UpdatedBy != null ? ("UpdatedBy=" + UpdatedBy.ToString() + "&") : "")
 + (UpdatedOn != null ? ("UpdatedOn=" + UpdatedOn.ToString() + "&") : "")
 + "IsDeleted=" + IsDeleted.ToString() + "&"
 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
;
        }
        /// <summary>
        /// Removes "?" and "&amp;" but keeps "=", so "?EntryID=2&amp;IsDeleted=False&amp;" turns
        /// into "EntryID=2IsDeleted=False".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
  
        /// <summary>
        /// Load AppointmentRequest through tbAppointmentRequest
            /// </summary>
        public virtual async Task<ICollection<AppointmentRequest>> AppointmentRequestAppointmentTypeFKs(string sqlFilter = "")
        {
            // Reuses AppointmentRequest's base SELECT and binds this row's EntryID as
            // @AppointmentTypeFK. sqlFilter is appended right after the WHERE clause with no added
            // space or AND, so it must carry its own leading text. The awaited Utils.V result goes
            // to DTO.AppointmentRequest.
            return DTO.AppointmentRequest(await Utils.V(new AppointmentRequest()._SelectSQL + " WHERE AppointmentTypeFK=@AppointmentTypeFK" + sqlFilter, new System.Data.SqlClient.SqlParameter("@AppointmentTypeFK", EntryID)));
        }

        /// <summary>
        /// Page number and size are formatted with the invariant culture; by default page 1 with 25
        /// rows is requested, and the search text passes through Utils.valNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', 'tbAppointmentType_Select', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Each Row method sends the same select procedure a direction word and the current id, so
        /// the procedure returns the first, last, previous or next row for that search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', 'tbAppointmentType_Select', {Utils.valNull(search)}, 'first', {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', 'tbAppointmentType_Select', {Utils.valNull(search)}, 'last', {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', 'tbAppointmentType_Select', {Utils.valNull(search)}, 'previous', {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', 'tbAppointmentType_Select', {Utils.valNull(search)}, 'next', {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public string AppointmentTypeName { get { return _AppointmentTypeName; } set { _AppointmentTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AppointmentType_Search
    {
        /// <summary>
        /// Because of the Bind attribute, SysDataSP is never filled from request data during model
        /// binding.
        /// </summary>
        public AppointmentType_Search() { }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AppointmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_2;
        /// <summary>
        /// It can be set from code but has a private getter, so only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "UPR_SysData";


        public string Search()
        {
            // Null filters are left out entirely, so with EntryID_1 set to 7 and the rest null
            // only "@EntryID" follows the session values; EntryID_2 is sent as @EntryID_2, and a
            // non-null name, even an empty one, is sent as @AppointmentTypeName.
            return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}'" + (EntryID_1 == null ? "" : $", @EntryID = {Utils.valNull(EntryID_1.ToString(), true)}") + (EntryID_2 == null ? "" : $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}") + (AppointmentTypeName_1 == null ? "" : $", @AppointmentTypeName = {Utils.valNull(AppointmentTypeName_1)}");
        }

        public string AppointmentTypeName_1 { get { return _AppointmentTypeName_1; } set { _AppointmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    }




}
