using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in FrequencyPerHour.Mapped.cs
    [Table("tbFrequencyPerHour", Schema = "dbo")]
    #endif
    public partial class FrequencyPerHour
    {
        /// <summary>
        /// 
        /// ModelName: FrequencyPerHour
        /// Table Name: tbFrequencyPerHour,  Description:  
        /// List of Primary Keys ===============: 
        /// List of Unique Keys ================:  
        /// List of Foreign Keys ===============:  
        /// List of Forginers(FKTable: FKColumn)=: EmailReportSchedule: FrequencyPerHourEntryID 
        /// List of SelectSQL ==================: SELECT [EntryID], [FrequencyName], [HoursInterval], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbFrequencyPerHour] 
        /// List of SelectByColumnSQL ==========:  
        /// List of InsertSQL ==================: INSERT INTO [tbFrequencyPerHour] ([FrequencyName], [HoursInterval], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted]) VALUES (@FrequencyName, @HoursInterval, @MinuteOfHour, @SecondOfMinute, @CreatedBy, @CreatedOn, @UpdatedBy, @UpdatedOn, @IsDeleted) 
        /// List of UpdateSQL ==================: UPDATE [tbFrequencyPerHour] SET [FrequencyName]=@FrequencyName, [HoursInterval]=@HoursInterval, [MinuteOfHour]=@MinuteOfHour, [SecondOfMinute]=@SecondOfMinute, [CreatedBy]=@CreatedBy, [CreatedOn]=@CreatedOn, [UpdatedBy]=@UpdatedBy, [UpdatedOn]=@UpdatedOn, [IsDeleted]=@IsDeleted WHERE ([EntryID]=@EntryID) AND ([SysRowVersion]=@SysRowVersion) 
        /// List of DeleteSQL ==================: DELETE FROM [tbFrequencyPerHour] WHERE ([EntryID]=@EntryID) AND ([SysRowVersion]=@SysRowVersion) 
        /// List of UniqueSQL ==================: SELECT [EntryID], [FrequencyName], [HoursInterval], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbFrequencyPerHour] 
        /// </summary>
        public FrequencyPerHour() { }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _FrequencyName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _HoursInterval;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _MinuteOfHour = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _SecondOfMinute = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;


        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public string _ModelName { get { return "FrequencyPerHour"; } }
        public string _TableName { get { return "tbFrequencyPerHour"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [FrequencyName], [HoursInterval], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbFrequencyPerHour] "; } }
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "''").Replace("&", "").Replace("&amp;", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "''").Replace("&", "").Replace("%", "*").Replace("+", "-").Replace("_", "="); }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : null) + ""
                + "&FrequencyName=" + (String.IsNullOrEmpty(FrequencyName) ? null : FrequencyName + "")
                + "&HoursInterval=" + (HoursInterval < 1 ? null : HoursInterval.ToString() + "")
                + "&MinuteOfHour=" + (MinuteOfHour < 1 ? null : MinuteOfHour.ToString() + "")
                + "&SecondOfMinute=" + (SecondOfMinute < 1 ? null : SecondOfMinute.ToString() + "")
                + "&CreatedBy=" + (CreatedBy == null ? null : CreatedBy.ToString() + "")
                + "&CreatedOn=" + (CreatedOn == null ? null : CreatedOn.ToString() + "")
                + "&UpdatedBy=" + (UpdatedBy == null ? null : UpdatedBy.ToString() + "")
                + "&UpdatedOn=" + (UpdatedOn == null ? null : UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                ;
        }
        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("&amp;", ""); }
        #endif


        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerHourFKs(string sqlFilter = "")
        {
            return await Task.Run(() => EmailReportSchedule.SelectWhere(sqlFilter, "ORDER BY tbFrequencyPerHour.[EntryID] OFFSET " + 0 + " ROWS FETCH NEXT " + (25) + " ROWS ONLY", this.EntryID));
        }
        #endif
        // CUSTOM CODE GOES BELOW THIS LINE ---------------------------------------------------------------------

        /// <summary>
        /// Name of Stored Procedure to Get data.
        /// </summary>

        private static string sSysDataSP = "spFrequencyPerHour";
        public static string SysDataSP
        {
            private get { return sSysDataSP; }
            set { sSysDataSP = value; }
        }

        /// <summary>
        /// Retrives all records in database between two FROM and TO record number (pages)
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                            + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                            + ",@sFilter=" + Utils.valNull(search) + ""
                                            + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ""
                                            + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""
                                        ;
        }

        /// <summary>
        /// Retrives First record in database by sorting it by Sort Order Decending.
        /// </summary>
        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public static string RowFirst(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowFirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Retrives Last record in database by sorting it by Sort Order Decending.
        /// </summary>
        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public static string RowLast(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowLastID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Retrives Previoud record from database by sorting it by Sort Order Decending, and retriving the record before specified id (sID).
        /// </summary>
        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public static string RowPrevious(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowPreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Retrives Next record from database by sorting it by Sort Order Decending, and retriving the record after specified id (sID).
        /// </summary>
        #if REPEAT // built in FrequencyPerHour.Mapped.cs
        public static string RowNext(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowNextID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public DateTime? DeletedOn { get; set; }
        public bool IsActive { get; set; }
    }
}
