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
    [Table("tbFrequencyPerDay", Schema = "dbo")]
    public partial class FrequencyPerDay
    {
        /// <summary>
        /// 
        /// ModelName: FrequencyPerDay
        /// Table Name: tbFrequencyPerDay,  Description:  
        /// List of Primary Keys ===============: 
        /// List of Unique Keys ================:  
        /// List of Foreign Keys ===============:  
        /// List of Forginers(FKTable: FKColumn)=: EmailReportSchedule: FrequencyPerDayEntryID 
        /// List of SelectSQL ==================: SELECT [EntryID], [FrequencyName], [DaysInterval], [HourOfDay], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbFrequencyPerDay] 
        /// List of SelectByColumnSQL ==========:  
        /// List of InsertSQL ==================: INSERT INTO [tbFrequencyPerDay] ([FrequencyName], [DaysInterval], [HourOfDay], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted]) VALUES (@FrequencyName, @DaysInterval, @HourOfDay, @MinuteOfHour, @SecondOfMinute, @CreatedBy, @CreatedOn, @UpdatedBy, @UpdatedOn, @IsDeleted) 
        /// List of UpdateSQL ==================: UPDATE [tbFrequencyPerDay] SET [FrequencyName]=@FrequencyName, [DaysInterval]=@DaysInterval, [HourOfDay]=@HourOfDay, [MinuteOfHour]=@MinuteOfHour, [SecondOfMinute]=@SecondOfMinute, [CreatedBy]=@CreatedBy, [CreatedOn]=@CreatedOn, [UpdatedBy]=@UpdatedBy, [UpdatedOn]=@UpdatedOn, [IsDeleted]=@IsDeleted WHERE ([EntryID]=@EntryID) AND ([SysRowVersion]=@SysRowVersion) 
        /// List of DeleteSQL ==================: DELETE FROM [tbFrequencyPerDay] WHERE ([EntryID]=@EntryID) AND ([SysRowVersion]=@SysRowVersion) 
        /// List of UniqueSQL ==================: SELECT [EntryID], [FrequencyName], [DaysInterval], [HourOfDay], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbFrequencyPerDay] 
        /// </summary>
        public FrequencyPerDay() { }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _FrequencyName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DaysInterval;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _HourOfDay = 0;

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


        public string _ModelName { get { return "FrequencyPerDay"; } }
        public string _TableName { get { return "tbFrequencyPerDay"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [FrequencyName], [DaysInterval], [HourOfDay], [MinuteOfHour], [SecondOfMinute], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbFrequencyPerDay] "; } }
        #if REPEAT // built in Web_FrequencyPerDay.cs
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "''").Replace("&", "").Replace("&amp;", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "''").Replace("&", "").Replace("%", "*").Replace("+", "-").Replace("_", "="); }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : null) + ""
                + "&FrequencyName=" + (String.IsNullOrEmpty(FrequencyName) ? null : FrequencyName + "")
                + "&DaysInterval=" + (DaysInterval < 1 ? null : DaysInterval.ToString() + "")
                + "&HourOfDay=" + (HourOfDay < 1 ? null : HourOfDay.ToString() + "")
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
        #if REPEAT // built in Web_FrequencyPerDay.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("&amp;", ""); }
        #endif


        public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerDayFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<EmailReportSchedule>(null, "FrequencyPerDayFK", this.EntryID, sqlFilter);
        }
        // CUSTOM CODE GOES BELOW THIS LINE ---------------------------------------------------------------------

        /// <summary>
        /// Name of Stored Procedure to Get data.
        /// </summary>

        private static string sSysDataSP = "spFrequencyPerDay";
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
        public static string RowFirst(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowFirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrives Last record in database by sorting it by Sort Order Decending.
        /// </summary>
        public static string RowLast(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowLastID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrives Previoud record from database by sorting it by Sort Order Decending, and retriving the record before specified id (sID).
        /// </summary>
        public static string RowPrevious(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowPreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrives Next record from database by sorting it by Sort Order Decending, and retriving the record after specified id (sID).
        /// </summary>
        public static string RowNext(Int32 id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@sFilter=" + Utils.valNull(search) + ",@RowNextID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
