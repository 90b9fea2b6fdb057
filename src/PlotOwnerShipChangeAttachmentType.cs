/*
 * Models one row of dbo.tbPlotOwnerShipChangeAttachmentType and turns it into text.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl only
 * post-process its output. The static ALL and Row* methods build, but do not run, EXEC command
 * strings for spPlotOwnerShipChangeAttachmentTypes. They share the class-wide SysDataSP value and
 * the session's user and session IDs.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnerShipChangeAttachmentType", Schema = "dbo")]
    public partial class PlotOwnerShipChangeAttachmentType
    {

        public PlotOwnerShipChangeAttachmentType()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and by every ALL and Row* call in the
        /// process. A write through SysDataSP changes all later command strings, not just one
        /// object's.
        /// </summary>
        private static string _SysDataSP = "spSysData";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlotOwnerShipChangeAttachmentTypeName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;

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

        public string _ModelName { get => "PlotOwnerShipChangeAttachmentType"; }
        public string _TableName { get => "tbPlotOwnerShipChangeAttachmentType"; }
        public string _SelectSQL { get => "spPlotOwnerShipChangeAttachmentTypeGet"; }

        public override string ToString()
        {
            // Uses withParents false and then removes every '?', both the leading one and any
            // inside the name value. For EntryID 5 the result therefore starts
            // "EntryID=5&PlotOwnerShipChangeAttachmentTypeName=".
            return ToStringUrlParameters(false).Replace("spPlotOwnerShipChangeAttachmentTypes", "spPlotOwnerShipChangeAttachmentType").Replace("spPlotOwnerShipChangeAttachmentTypeUpdate", "spPlotOwnerShipChangeAttachmentTypeInsert").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("spPlotOwnerShipChangeAttachmentTypes", "spPlotOwnerShipChangeAttachmentType").Replace("spPlotOwnerShipChangeAttachmentTypeUpdate", "spPlotOwnerShipChangeAttachmentTypeInsert").Replace("&amp;", @"\u0026amp;").Replace("&&", @"\u0026\u0026").Replace("&", @"\u0026");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every column is always written, in fixed order, with each pair ending in '&'.
            // EntryID below 1 and null or empty values give an empty value, bools print as True or
            // False, and dates use the current culture. Example: EntryID 5, name "Deed",
            // IsRequired true, nothing else set and SysRowVersion 3 give
            // "?EntryID=5&PlotOwnerShipChangeAttachmentTypeName=Deed&IsRequired=True&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=3&".
            return "?" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "&") + (string.IsNullOrEmpty(PlotOwnerShipChangeAttachmentTypeName) ? "PlotOwnerShipChangeAttachmentTypeName=" + "&" : "PlotOwnerShipChangeAttachmentTypeName=" + PlotOwnerShipChangeAttachmentTypeName + "&") + "IsRequired=" + IsRequired + "&" + (!CreatedBy.HasValue ? "CreatedBy=" + "&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=" + "&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=" + "&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=" + "&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&";
        }

        public string ToStringUrl()
        {
            // Removing '?', the "SysRowVersion=" key and all '&' runs the pairs together. The
            // example above ends "...IsDeleted=False3", with the row version left as a bare
            // trailing number.
            return ToStringUrlParameters(false).Replace("?", "").Replace("SysRowVersion=", "").Replace("&", "");
        }

        /// <summary>
        /// Callers can replace the shared value but cannot read it; only this class reads it, when
        /// building EXEC strings.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return PlotOwnerShipChangeAttachmentType._SysDataSP;
            }
            set
            {
                PlotOwnerShipChangeAttachmentType._SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [spPlotOwnerShipChangeAttachmentTypes] " + PlotOwnerShipChangeAttachmentType.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [spPlotOwnerShipChangeAttachmentTypes] " + PlotOwnerShipChangeAttachmentType.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowFirstId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC [spPlotOwnerShipChangeAttachmentTypes] " + PlotOwnerShipChangeAttachmentType.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowLastId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [spPlotOwnerShipChangeAttachmentTypes] " + PlotOwnerShipChangeAttachmentType.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowPreviousId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC [spPlotOwnerShipChangeAttachmentTypes] " + PlotOwnerShipChangeAttachmentType.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowNextId = " + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// An EntryID of 0 or less is serialized as "EntryID=&amp;".
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public string PlotOwnerShipChangeAttachmentTypeName { get { return _PlotOwnerShipChangeAttachmentTypeName; } set { _PlotOwnerShipChangeAttachmentTypeName = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // The attachment type's code, which CRUD.PlotOwnerShipChangeAttachmentType.cs inserts.
        public string Code { get; set; }
    }
}
