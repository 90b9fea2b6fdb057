using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBackupCall", Schema = "dbo")]
    public class BackupCall
    {

        #region GetSet

        public int EntryID { get; set; } //*

        public int GarvaliaDeviceFK { get; set; } //0 *

        public string CallerName { get; set; } //0 *

        public decimal? CalledNumber { get; set; } //0 *

        public int? CalledContactFK { get; set; } //0 *

        public int? CallTypeFK { get; set; } //0 *

        public DateTime CallTime { get; set; } //*

        public int? CreatedBy { get; set; } //0 *

        public DateTime? CreatedOn { get; set; } //0 *

        public int? UpdatedBy { get; set; } //0 *

        public DateTime? UpdatedOn { get; set; } //0 *

        public bool IsDeleted { get; set; } = false; //f0 *

        public long SysRowVersion { get; set; } //*

        public string SysRef { get; set; } //0 *

        public int? CallDurationSeconds { get; set; } //0 *

        #endregion

        #region META
        public string _ModelName { get { return "BackupCall"; } }
        public string _TableName { get { return "tbBackupCall"; } }
        public string _SelectSQL { get { return "SELECT * FROM viBackupCall "; } }
        #endregion
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&amp;", "&")
                .Replace("ą", "ą")
                .Replace("&", "");

        }
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&amp;", "&")
                .Replace("ą", "ą")
                .Replace("&nbsp;", "{AnpBs}")
                .Replace("&lt;", "{LiTs}")
                .Replace("&gt;", "{Gimmr}");

        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "&" +
            "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "") +
            (GarvaliaDeviceFK < 1 ? "" : withParents ? "&GarvaliaDeviceFK=" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) + "" : "&GarvaliaDeviceFK=" + GarvaliaDeviceFK.ToString() + "") +
            "&CallerName=" + (string.IsNullOrEmpty(CallerName) ? "" : CallerName + "") +
            "&CalledNumber=" + (CalledNumber == null ? "" : CalledNumber.ToString() + "") +
            (CalledContactFK == null ? "" : withParents ? "&CalledContactFK=" + BackupContactCalledContactFK.ToStringUrlParameters(withParents) + "" : "&CalledContactFK=" + CalledContactFK.ToString() + "") +
            (CallTypeFK == null ? "" : withParents ? "&CallTypeFK=" + CallTypeCallTypeFK.ToStringUrlParameters(withParents) + "" : "&CallTypeFK=" + CallTypeFK.ToString() + "") +
            "&CallTime=" + CallTime.ToString() + "" +
            "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "") +
            "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "") +
            "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "") +
            "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "") +
            "&IsDeleted=" + IsDeleted.ToString() + "" +
            "&SysRowVersion=" + SysRowVersion.ToString() + "" +
            "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "") +
            "&CallDurationSeconds=" + (CallDurationSeconds == null ? "" : CallDurationSeconds.ToString() + "") +
            ""
            ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("ą", "")
                .Replace("&", "");

        }
        #region ForeignKeys

        private GarvaliaDevice _garvaliaDevice;

        [InverseProperty("BackupCallGarvaliaDeviceFKs")]
        [ForeignKey("GarvaliaDeviceFK")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
        { get{ if (GarvaliaDeviceFK >= 1) { return _garvaliaDevice == null ? _garvaliaDevice = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID = " + GarvaliaDeviceFK.ToString()).FirstOrDefault() : _garvaliaDevice; }else{ return null; } }        }


        private BackupContact _backupContact;

        [InverseProperty("BackupCallCalledContactFKs")]
        [ForeignKey("CalledContactFK")]
        public virtual BackupContact BackupContactCalledContactFK
        { get{ if (CalledContactFK!=null) { return _backupContact == null ? _backupContact = DTO.BackupContact_X("SELECT * FROM tbBackupContact WHERE EntryID = " + CalledContactFK.ToString()).FirstOrDefault() : _backupContact; }else{ return null; } }        }


        private CallType _callType;

        [InverseProperty("BackupCallCallTypeFKs")]
        [ForeignKey("CallTypeFK")]
        public virtual CallType CallTypeCallTypeFK
        { get{ if (CallTypeFK!=null) { return _callType == null ? _callType = DTO.CallType_X("SELECT * FROM tbCallType WHERE EntryID = " + CallTypeFK.ToString()).FirstOrDefault() : _callType; }else{ return null; } }        }

        #endregion

        #region DataSource
        private static string _sysDataSP = "sp_Backup_Call_X";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                " EXECUTE " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                " @search = N" + Utils.valNull(search) + "," +
                " @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  + "," +
                " @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                " EXECUTE " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                " @search = N" + Utils.valNull(search) + "," +
                " @idFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowLast(int id, string search = "")
        {
            return
                " EXECUTE " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                " @search = N" + Utils.valNull(search) + "," +
                 " @idLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  +
                "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                " EXECUTE " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                " @search = N" + Utils.valNull(search) + "," +
                " @idPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowNext(int id, string search = "")
        {
            return
                " EXECUTE " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                " @search = N" + Utils.valNull(search) + "," +
                 " @idNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        #endregion

    }

    public partial class BackupCall_Search
    {
        #region GetSet

        #if REPEAT // built in BackupCall_Search.cs
        public int? EntryID_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? EntryID_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? GarvaliaDeviceFK_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? GarvaliaDeviceFK_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public string CallerName_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public string CallerName_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public decimal? CalledNumber_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public decimal? CalledNumber_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? CalledContactFK_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? CalledContactFK_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? CallTypeFK_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? CallTypeFK_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public DateTime? CallTime_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public DateTime? CallTime_2 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? CallDurationSeconds_1 { get; set; } //0
        #endif

        #if REPEAT // built in BackupCall_Search.cs
        public int? CallDurationSeconds_2 { get; set; } //0
        #endif

        #endregion


        private string _sysDataSP = "sp_Backup_Call_X";
        #if REPEAT // built in BackupCall_Search.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
            return
                " EXECUTE " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (GarvaliaDeviceFK_1 == null ? "" : ", @GarvaliaDeviceFK_1 = " + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true)) +
                (GarvaliaDeviceFK_2 == null ? "" : ", @GarvaliaDeviceFK_2 = " + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true)) +
                (CallerName_1 == null ? "" : ", @CallerName_1 = " + Utils.valNull(CallerName_1)) +
                (CalledNumber_1 == null ? "" : ", @CalledNumber_1 = " + Utils.valNull(CalledNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (CalledNumber_2 == null ? "" : ", @CalledNumber_2 = " + Utils.valNull(CalledNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (CalledContactFK_1 == null ? "" : ", @CalledContactFK_1 = " + Utils.valNull(CalledContactFK_1.ToString(), true)) +
                (CalledContactFK_2 == null ? "" : ", @CalledContactFK_2 = " + Utils.valNull(CalledContactFK_2.ToString(), true)) +
                (CallTypeFK_1 == null ? "" : ", @CallTypeFK_1 = " + Utils.valNull(CallTypeFK_1.ToString(), true)) +
                (CallTypeFK_2 == null ? "" : ", @CallTypeFK_2 = " + Utils.valNull(CallTypeFK_2.ToString(), true)) +
                (CallTime_1 == null ? "" : ", @CallTime_1 = " + Utils.valNull(Utils.ToDateString(CallTime_1))) +
                (CallTime_2 == null ? "" : ", @CallTime_2 = " + Utils.valNull(Utils.ToDateString(CallTime_2))) +
                (CallDurationSeconds_1 == null ? "" : ", @CallDurationSeconds_1 = " + Utils.valNull(CallDurationSeconds_1.ToString(), true)) +
                (CallDurationSeconds_2 == null ? "" : ", @CallDurationSeconds_2 = " + Utils.valNull(CallDurationSeconds_2.ToString(), true));
        }
    }
}
