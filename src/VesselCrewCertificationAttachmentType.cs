using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
    [Table("tbVesselCrewCertificationAttachmentType", Schema = "dbo")]
    #endif
    public partial class VesselCrewCertificationAttachmentType // table: tbVesselCrewCertificationAttachmentType
    {

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public static string SysDataSP { private get; set; } = "pgVesselCrewCertificationAttachmentTypeRows";
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VesselCrewCertificationAttachmentTypeName;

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




        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public VesselCrewCertificationAttachmentType()
        {
        }
        #endif





        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public string _ModelName { get { return "VesselCrewCertificationAttachmentType"; } }
        public string _TableName { get { return "tbVesselCrewCertificationAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVesselCrewCertificationAttachmentType"; } }
        #endif

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", String.Empty).Replace("EntryID=", "Id=").Replace("?", String.Empty);
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("EntryID=", "Id=").Replace("?", "{ ").Replace("=", " : ").Replace($"CreatedBy_User", "UserCreatedBy");
        }
        #endif

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (string.IsNullOrEmpty(VesselCrewCertificationAttachmentTypeName) ? "" : $"VesselCrewCertificationAttachmentTypeName={VesselCrewCertificationAttachmentTypeName}&") +
                ("IsRequired=" + IsRequired + "&") +
                (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&") +
                (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&") +
                (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&") +
                (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&") +
                ("IsDeleted=" + IsDeleted + "&") +
                ("SysRowVersion=" + SysRowVersion + "&") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("null", "");
        }
        #endif

        public virtual async Task<ICollection<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.VesselCrewCertificationAttachment_X(
                $"SELECT * " +
                $"FROM pgVesselCrewCertificationAttachmentRows(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"'{EntryID}'," +
                $"'AttachmentType=' + {nameof(EntryID)}" +
                $")" +
                $"{sqlFilter}"));
        }

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, " +
                $"{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        #endif

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}')";
        }
        #endif

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}')";
        }
        #endif

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = (SELECT TOP 1 {nameof(EntryID)} FROM tbVesselCrewCertificationAttachmentType WHERE {nameof(EntryID)} < {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})')";
        }
        #endif

        #if REPEAT // built in VesselCrewCertificationAttachmentType.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = (SELECT TOP 1 {nameof(EntryID)} FROM tbVesselCrewCertificationAttachmentType WHERE {nameof(EntryID)} > {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})')";
        }
        #endif

    }
}
