using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
	{
        #region SERVICES - CourierTeam
        public static async Task<List<CourierTeam>> CourierTeam(string sql)
        {
            // The call that produces the reader runs on a thread-pool thread via Task.Run, keeping
            // the caller's thread free while the query executes. The rows are then read after the
            // await, on whatever thread resumes, so the reader is consumed once and only here.
            return CourierTeam(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        /// <summary>
        /// This is the blocking counterpart of CourierTeam(string). It uses the same reader source
        /// and the same mapping, so both paths return identical lists for the same sql.
        /// </summary>
        public static List<CourierTeam> CourierTeam_X(string sql)
        {
            return CourierTeam(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps every remaining row of rdr into a CourierTeam and takes ownership of rdr, which is
        /// disposed before returning.
        /// </summary>
        public static List<CourierTeam> CourierTeam(System.Data.SqlClient.SqlDataReader rdr)
        {
            // A using block accepts a null reference and simply skips Dispose, so the null check
            // can sit inside it. Every exit path, including an exception thrown while a row is
            // mapped, closes the reader, and callers must not reuse it afterwards.
            using (rdr)
            {
                // A null reader yields null rather than an empty list. Callers can tell "no
                // reader" (null) from "query ran, no rows" (empty list) and must handle both.
                if (rdr == null) return null;
                var items = new List<CourierTeam>();
                // Read advances one row at a time and returns false after the last row. A result
                // with zero rows never enters the loop and returns an empty list.
                while (rdr.Read())
                {
                    // Columns are looked up by the names held in Header, not by position, so
                    // reordering the SELECT is harmless. A column missing from the result makes
                    // the SqlDataReader indexer throw IndexOutOfRangeException, so every query
                    // passed here must return every listed column.
                    var item = new CourierTeam() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        TeamName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT2], ""),
                        CorporateFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT3]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT10], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - CourierTeamMembers
        public static async Task<List<CourierTeamMembers>> CourierTeamMembers(string sql)
        {
            // The query runs on the thread pool and the rows are mapped after the await. The
            // result has the same null and empty rules as the reader overload.
            return CourierTeamMembers(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        public static List<CourierTeamMembers> CourierTeamMembers_X(string sql)
        {
            return CourierTeamMembers(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into CourierTeamMembers. The audit columns (Header.TEXT4 through TEXT10) use
        /// the same Header names as the other types, so a shared change to them affects every
        /// mapper here.
        /// </summary>
        public static List<CourierTeamMembers> CourierTeamMembers(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<CourierTeamMembers>();
                while (rdr.Read())
                {
                    // CourierTeamFK uses the non-nullable getter with fallback 0, so a database
                    // NULL becomes 0 rather than null. The other two foreign keys stay nullable.
                    var item = new CourierTeamMembers() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        CourierTeamFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT11], 0),
                        CourierCustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT12]),
                        ChatUserFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT13]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT10], ""),
                        SendEarlyNotice = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT14], false),
                        SendLateNotice = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT15], false),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - EmailSendingTemplate
        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplate(string sql)
        {
            // The blocking query is offloaded with Task.Run. The template list is built after the
            // await.
            return EmailSendingTemplate(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        public static List<EmailSendingTemplate> EmailSendingTemplate_X(string sql)
        {
            return EmailSendingTemplate(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into EmailSendingTemplate. Unlike the team types, no SysRef column is read, so
        /// a query for this type need not return one.
        /// </summary>
        public static List<EmailSendingTemplate> EmailSendingTemplate(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<EmailSendingTemplate>();
                while (rdr.Read())
                {
                    // The string getters fall back to an empty string, so TemplateName, EmailFrom
                    // and EmailHtml are never null after mapping even when the column holds NULL.
                    var item = new EmailSendingTemplate() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        TemplateName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT16], ""),
                        EmailFrom = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT17], ""),
                        EmailHtml = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT18], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - EmploymentApplicationAttachment
        #if REPEAT // built in DTO.EmploymentApplicationAttachment.cs
        public static async Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(string sql)
        {
            // The query runs on the thread pool, and the attachments are mapped after the await.
            return EmploymentApplicationAttachment(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        #endif
        public static List<EmploymentApplicationAttachment> EmploymentApplicationAttachment_X(string sql)
        {
            return EmploymentApplicationAttachment(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        public static List<EmploymentApplicationAttachment> EmploymentApplicationAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<EmploymentApplicationAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType keep NULL as null, while EmploymentApplicationFK
                    // turns NULL into 0. A 0 key therefore means either a real 0 or a missing
                    // value.
                    var item = new EmploymentApplicationAttachment() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        EmploymentApplicationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT19], 0),
                        Filename = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT20], ""),
                        FileSize = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT21]),
                        MimeType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT22], ""),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT23], ""),
                        AttachmentType = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT24]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT10], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - EmploymentApplicationAttachmentType
        #if REPEAT // built in DTO.EmploymentApplicationAttachmentType.cs
        public static async Task<List<EmploymentApplicationAttachmentType>> EmploymentApplicationAttachmentType(string sql)
        {
            return EmploymentApplicationAttachmentType(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        #endif
        public static List<EmploymentApplicationAttachmentType> EmploymentApplicationAttachmentType_X(string sql)
        {
            return EmploymentApplicationAttachmentType(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into EmploymentApplicationAttachmentType. A NULL IsRequired is read as false.
        /// </summary>
        public static List<EmploymentApplicationAttachmentType> EmploymentApplicationAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<EmploymentApplicationAttachmentType>();
                while (rdr.Read())
                {
                    var item = new EmploymentApplicationAttachmentType() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        EmploymentApplicationAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT25], ""),
                        IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT26], false),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - WebServiceLogging
        public static async Task<List<WebServiceLogging>> WebServiceLogging(string sql)
        {
            // The query runs on the thread pool before the log rows are mapped.
            return WebServiceLogging(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        public static List<WebServiceLogging> WebServiceLogging_X(string sql)
        {
            return WebServiceLogging(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        public static List<WebServiceLogging> WebServiceLogging(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<WebServiceLogging>();
                while (rdr.Read())
                {
                    // TimeSent uses the non-nullable date getter with no fallback argument, unlike
                    // the audit dates. Its handling of NULL is decided inside that getter, not
                    // here.
                    var item = new WebServiceLogging() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        SourceUrl = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT27], ""),
                        DestinationUrl = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT28], ""),
                        TimeSent = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[Header.TEXT29]),
                        Username = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT30], ""),
                        RequestDump = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT31], ""),
                        ResponseDump = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT32], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - EmailReportHistory
        #if REPEAT // built in DTO.EmailReportHistory-InsuranceCompanyAttachmentType.cs
        public static async Task<List<EmailReportHistory>> EmailReportHistory(string sql)
        {
            // The query runs on the thread pool before the history rows are mapped.
            return EmailReportHistory(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        #endif
        public static List<EmailReportHistory> EmailReportHistory_X(string sql)
        {
            return EmailReportHistory(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        public static List<EmailReportHistory> EmailReportHistory(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<EmailReportHistory>();
                while (rdr.Read())
                {
                    // LastRunTime uses the non-nullable date getter, while EmailReportScheduleFK
                    // stays nullable. A history row can thus exist with no schedule key.
                    var item = new EmailReportHistory() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        EmailReportScheduleFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT33]),
                        LastRunTime = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[Header.TEXT34]),
                        ErrorMessage = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT35], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT10], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - EmailReportSchedule
        public static async Task<List<EmailReportSchedule>> EmailReportSchedule(string sql)
        {
            // The query runs on the thread pool before the schedules are mapped.
            return EmailReportSchedule(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        public static List<EmailReportSchedule> EmailReportSchedule_X(string sql)
        {
            return EmailReportSchedule(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        public static List<EmailReportSchedule> EmailReportSchedule(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<EmailReportSchedule>();
                while (rdr.Read())
                {
                    // All five frequency keys are read as nullable, so a schedule can have any
                    // combination of them set. EmailReportFK turns NULL into 0.
                    var item = new EmailReportSchedule() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        EmailReportFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT36], 0),
                        FrequencyPerMonthFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT37]),
                        FrequencyPerWeekFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT38]),
                        FrequencyPerDayFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT39]),
                        FrequencyPerHourFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT40]),
                        FrequencyPerMinuteFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT41]),
                        StartDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[Header.TEXT42]),
                        OnlyOnceAtStartDate = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT43], false),
                        IsSuspended = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT44], false),
                        IsTesting = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT45], false),
                        TestEmails = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT46], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT10], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - FrequencyPerDay
        #if REPEAT // built in DTO.EmailReportHistory-InsuranceCompanyAttachmentType.cs
        public static async Task<List<FrequencyPerDay>> FrequencyPerDay(string sql)
        {
            return FrequencyPerDay(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        #endif
        public static List<FrequencyPerDay> FrequencyPerDay_X(string sql)
        {
            return FrequencyPerDay(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        public static List<FrequencyPerDay> FrequencyPerDay(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<FrequencyPerDay>();
                while (rdr.Read())
                {
                    // Every interval and time-of-day field falls back to 0 on NULL. For example, a
                    // row with HourOfDay NULL and MinuteOfHour 30 maps to 0 and 30. No range check
                    // is applied, so values outside 0–23 or 0–59 pass through unchanged.
                    var item = new FrequencyPerDay() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        FrequencyName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT47], ""),
                        DaysInterval = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT48], 0),
                        HourOfDay = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT49], 0),
                        MinuteOfHour = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT50], 0),
                        SecondOfMinute = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT51], 0),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - FrequencyPerHour
        #if REPEAT // built in DTO.EmailReportHistory-InsuranceCompanyAttachmentType.cs
        public static async Task<List<FrequencyPerHour>> FrequencyPerHour(string sql)
        {
            return FrequencyPerHour(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        #endif
        public static List<FrequencyPerHour> FrequencyPerHour_X(string sql)
        {
            return FrequencyPerHour(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        public static List<FrequencyPerHour> FrequencyPerHour(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<FrequencyPerHour>();
                while (rdr.Read())
                {
                    // HoursInterval, MinuteOfHour and SecondOfMinute fall back to 0 on NULL.
                    // FrequencyName reuses the Header.TEXT47 column name shared with
                    // FrequencyPerDay.
                    var item = new FrequencyPerHour() {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT1], 0),
                        FrequencyName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[Header.TEXT47], ""),
                        HoursInterval = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT52], 0),
                        MinuteOfHour = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT50], 0),
                        SecondOfMinute = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[Header.TEXT51], 0),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT4]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT5]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[Header.TEXT6]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[Header.TEXT7]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[Header.TEXT8], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[Header.TEXT9], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        #endregion
        #region SERVICES - FrequencyPerMinute
        public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute(string sql)
        {
            // The query runs on the thread pool, and the reader is then handed to the
            // FrequencyPerMinute overload that takes a SqlDataReader.
            return FrequencyPerMinute(await Task.Run(() => ErpWeb.Services.MyCode.Utils.W(sql)));
        }
        public static List<FrequencyPerMinute> FrequencyPerMinute_X(string sql)
        {
            // This is the blocking counterpart of FrequencyPerMinute(string). It passes the reader
            // to the same overload.
            return FrequencyPerMinute(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        #endregion
    }
}
