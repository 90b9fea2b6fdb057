/*
 * Maps one schedule row, via the Table attribute on tbEmailReportSchedule, to an entity whose
 * scalar values sit in private backing fields, plus a search class that turns filter values into
 * one command string. The entity renders itself in a parameter form built by
 * ToStringUrlParameters; ToString, ToStringJson and ToStringUrl each derive their output from that
 * form through chained Replace calls. Parent records are loaded on first access through DTO
 * lookups keyed by the foreign key values and kept in per-parent cache fields. Listing and
 * row-navigation strings are built from the static SysDataSP value and the current session's user
 * and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbEmailReportSchedule", Schema = "dbo")]
    public partial class EmailReportSchedule
    {
        /// <summary>
        /// Does nothing, so every field starts at its default: ints 0, nullables null, bools false,
        /// strings null, DateTime MinValue. A new instance therefore has EntryID 0 and
        /// EmailReportFK 0, which ToStringUrlParameters and the EmailReport getter both treat as
        /// "not set".
        /// </summary>
        public EmailReportSchedule()
        {
        }

        /// <summary>
        /// Row key; ToStringUrlParameters emits it only when it is 1 or more. The
        /// DebuggerBrowsable(Never) attribute on this and the other backing fields hides them in
        /// the debugger, so only the public property shows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;


        /// <summary>
        /// Non-nullable key, so "no parent" is 0 rather than null; the parent getter and the
        /// rendering both test for values below 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmailReportFK;


        /// <summary>
        /// The frequency keys are nullable and are tested with HasValue, so a stored 0 still counts
        /// as set and still triggers a lookup, unlike EmailReportFK.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerMonthFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerWeekFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerDayFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerHourFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerMinuteFK;


        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes it, using DateTime.MinValue when it
        /// was never set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _StartDate;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsSuspended;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsTesting;


        /// <summary>
        /// ToStringUrlParameters treats null and empty the same way here, writing the CL.B(1437701)
        /// piece instead of the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TestEmails;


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


        /// <summary>
        /// Always written by ToStringUrlParameters, as a long in current-culture format.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;


        /// <summary>
        /// Always written as the last value in ToStringUrlParameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _OnlyOnceAtStartDate;

        /// <summary>
        /// Read-only; the getter has no setter and calls CL.B(1436998) on every read instead of
        /// storing the value.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return CL.B(1436998);
            }
        }

        /// <summary>
        /// Same pattern as _ModelName, with CL.B(1437037).
        /// </summary>
        public string _TableName
        {
            get
            {
                return CL.B(1437037);
            }
        }

        /// <summary>
        /// Same pattern, with CL.B(1437080); nothing in this file reads it.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return CL.B(1437080);
            }
        }

        /// <summary>
        /// Filled on the first read of EmailReportEmailReportFK. The EmailReportFK setter does not
        /// reset it, so after the key changes the getter keeps returning the parent loaded for the
        /// earlier key. A null lookup result is not kept, because ?? retries whenever the field is
        /// still null.
        /// </summary>
        private EmailReport _mEmailReportEmailReportFK; //cache


        /// <summary>
        /// Each cache below follows the same rule as the EmailReport cache: set on first successful
        /// read of its navigation property and not reset when the matching key property changes.
        /// </summary>
        private FrequencyPerMonth _mFrequencyPerMonthFrequencyPerMonthFK; //cache

        private FrequencyPerWeek _mFrequencyPerWeekFrequencyPerWeekFK; //cache

        private FrequencyPerDay _mFrequencyPerDayFrequencyPerDayFK; //cache

        private FrequencyPerHour _mFrequencyPerHourFrequencyPerHourFK; //cache

        private FrequencyPerMinute _mFrequencyPerMinuteFrequencyPerMinuteFK; //cache

        /// <summary>
        /// Uses ToStringUrlParameters with withParents false, so no parent lookups run. The three
        /// Replace calls apply in order, each on the previous result, so reordering them can change
        /// the output; the last one drops every CL.B(6461) piece.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(CL.B(10112), CL.B(4394))
                .Replace(CL.B(15062), CL.B(8419))
                .Replace(CL.B(6461), Constants.EmptyString);
        }

        /// <summary>
        /// Defaults to withParents true, so each set key pulls its parent through the navigation
        /// getter, which may run a DTO lookup, and nests that parent's own rendering. The first two
        /// replacements match ToString; the other three are applied only here.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(CL.B(10112), CL.B(4394))
                .Replace(CL.B(15062), CL.B(8419))
                .Replace(CL.B(3788), CL.B(11900))
                .Replace(CL.B(15067), CL.B(3604))
                .Replace(CL.B(15074), CL.B(15079));
        }

        /// <summary>
        /// Concatenates every column in a fixed order. A nullable or key column that is unset takes
        /// a fallback branch: EntryID below 1 writes CL.B(15109), EmailReportFK below 1 and null
        /// frequency keys write nothing, null audit fields write their own fallback piece. Example
        /// with withParents false, EntryID 0, EmailReportFK 5, FrequencyPerWeekFK 2 and the other
        /// keys null: the id part is CL.B(15109), then CL.B(1433089)+"5"+CL.B(6461), then
        /// CL.B(1437259)+"2"+CL.B(6461). Dates and bools go through current-culture ToString, bools
        /// as True or False. Active, EmailReportScheduleReportsPaperFK and IntervalDays are not
        /// written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return CL.B(8419)
                + (EntryID >= 1 ? CL.B(15084) + EntryID.ToString() + CL.B(6461) : CL.B(15109))
                    + (EmailReportFK < 1 ? Constants.EmptyString : withParents ? CL.B(1433126) + EmailReportEmailReportFK.ToStringUrlParameters(withParents) + CL.B(3607) : CL.B(1433089) + EmailReportFK + CL.B(6461))
                    + (!FrequencyPerMonthFK.HasValue ? Constants.EmptyString : withParents ? CL.B(1437210) + FrequencyPerMonthFrequencyPerMonthFK.ToStringUrlParameters(withParents) + CL.B(3607) : CL.B(1437161) + FrequencyPerMonthFK + CL.B(6461))
                    + (!FrequencyPerWeekFK.HasValue ? Constants.EmptyString : withParents ? CL.B(1437306) + FrequencyPerWeekFrequencyPerWeekFK.ToStringUrlParameters(withParents) + CL.B(3607) : CL.B(1437259) + FrequencyPerWeekFK + CL.B(6461))
                    + (!FrequencyPerDayFK.HasValue ? Constants.EmptyString : withParents ? CL.B(1437398) + FrequencyPerDayFrequencyPerDayFK.ToStringUrlParameters(withParents) + CL.B(3607) : CL.B(1437353) + FrequencyPerDayFK + CL.B(6461))
                    + (!FrequencyPerHourFK.HasValue ? Constants.EmptyString : withParents ? CL.B(1437490) + FrequencyPerHourFrequencyPerHourFK.ToStringUrlParameters(withParents) + CL.B(3607) : CL.B(1437443) + FrequencyPerHourFK + CL.B(6461))
                    + (!FrequencyPerMinuteFK.HasValue ? Constants.EmptyString : withParents ? CL.B(1437588) + FrequencyPerMinuteFrequencyPerMinuteFK.ToStringUrlParameters(withParents) + CL.B(3607) : CL.B(1437537) + FrequencyPerMinuteFK + CL.B(6461))
                    + CL.B(194863) + StartDate
                    + CL.B(430683) + IsSuspended
                    + CL.B(1437639) + IsTesting + CL.B(6461)
                    + (string.IsNullOrEmpty(TestEmails) ? CL.B(1437701) : CL.B(1437670) + TestEmails + CL.B(6461))
                    + (!CreatedBy.HasValue ? CL.B(15897) : CL.B(15868) + CreatedBy + CL.B(6461))
                    + (!CreatedOn.HasValue ? CL.B(15957) : CL.B(15928) + CreatedOn + CL.B(6461))
                    + (!UpdatedBy.HasValue ? CL.B(16017) : CL.B(15988) + UpdatedBy + CL.B(6461))
                    + (!UpdatedOn.HasValue ? CL.B(16077) : CL.B(16048) + UpdatedOn + CL.B(6461))
                    + CL.B(16108) + IsDeleted
                    + CL.B(16137) + SysRowVersion + CL.B(6461)
                    + (string.IsNullOrEmpty(SysRef) ? CL.B(16199) : CL.B(16176) + SysRef + CL.B(6461))
                    + CL.B(1437734) + OnlyOnceAtStartDate
                    + CL.B(24877)
            ;
        }

        /// <summary>
        /// Calls ToStringUrlParameters with withParents false, so it never loads parents, then
        /// removes three pieces from the result in order.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(CL.B(8419), Constants.EmptyString)
                .Replace(CL.B(16224), Constants.EmptyString)
                .Replace(CL.B(6461), Constants.EmptyString);
        }

        /// <summary>
        /// Task.Yield returns control to the caller before the DTO call runs on the continuation;
        /// the DTO call itself is synchronous. The argument is CL.B(1437878), the EntryID,
        /// CL.B(2919) and then sqlFilter appended as given, empty by default, and the collection
        /// from DTO.EmailReportHistory_X is returned as is.
        /// </summary>
        public virtual async Task<ICollection<EmailReportHistory>> EmailReportHistoryEmailReportScheduleFKs(
            string sqlFilter = Constants.EmptyString)
        {
            await Task.Yield();
            return DTO.EmailReportHistory_X(CL.B(1437878) + EntryID + CL.B(2919) + sqlFilter);
        }

        /// <summary>
        /// The ForeignKey and InverseProperty attributes tie this property to EmailReportFK and to
        /// the EmailReportScheduleEmailReportFKs collection on EmailReport. The getter runs its own
        /// lookup: no query for keys below 1, otherwise the first match of DTO.EmailReport_X for
        /// CL.B(1433229) plus the key, or null when there is none.
        /// </summary>
        [InverseProperty("EmailReportScheduleEmailReportFKs")]
        [ForeignKey("EmailReportFK")]
        public virtual EmailReport EmailReportEmailReportFK
        {
            get
            {
                if (EmailReportFK >= 1)
                    return _mEmailReportEmailReportFK ?? (_mEmailReportEmailReportFK =
                        DTO.EmailReport_X(CL.B(1433229) +
                                          EmailReportFK).FirstOrDefault());
                else
                    return null;
            }
        }

        /// <summary>
        /// Looks up only when the key HasValue, so a key of 0 still runs DTO.FrequencyPerMonth_X;
        /// the first result or null comes back and a non-null result is cached.
        /// </summary>
        [InverseProperty("EmailReportScheduleFrequencyPerMonthFKs")]
        [ForeignKey("FrequencyPerMonthFK")]
        public virtual FrequencyPerMonth FrequencyPerMonthFrequencyPerMonthFK
        {
            get
            {
                if (FrequencyPerMonthFK.HasValue)
                    return _mFrequencyPerMonthFrequencyPerMonthFK ?? (_mFrequencyPerMonthFrequencyPerMonthFK =
                        DTO.FrequencyPerMonth_X(CL.B(1437783) +
                                                FrequencyPerMonthFK).FirstOrDefault());
                else
                    return null;
            }
        }

        /// <summary>
        /// Same lookup and caching rule as the month parent, using DTO.FrequencyPerWeek_X and
        /// CL.B(1437896).
        /// </summary>
        [InverseProperty("EmailReportScheduleFrequencyPerWeekFKs")]
        [ForeignKey("FrequencyPerWeekFK")]
        public virtual FrequencyPerWeek FrequencyPerWeekFrequencyPerWeekFK
        {
            get
            {
                if (FrequencyPerWeekFK.HasValue)
                    return _mFrequencyPerWeekFrequencyPerWeekFK ?? (_mFrequencyPerWeekFrequencyPerWeekFK =
                        DTO.FrequencyPerWeek_X(CL.B(1437896) +
                                               FrequencyPerWeekFK).FirstOrDefault());
                else
                    return null;
            }
        }

        /// <summary>
        /// Same rule, using DTO.FrequencyPerDay_X and CL.B(1438007).
        /// </summary>
        [InverseProperty("EmailReportScheduleFrequencyPerDayFKs")]
        [ForeignKey("FrequencyPerDayFK")]
        public virtual FrequencyPerDay FrequencyPerDayFrequencyPerDayFK
        {
            get
            {
                if (FrequencyPerDayFK.HasValue)
                    return _mFrequencyPerDayFrequencyPerDayFK ?? (_mFrequencyPerDayFrequencyPerDayFK =
                        DTO.FrequencyPerDay_X(CL.B(1438007) +
                                              FrequencyPerDayFK).FirstOrDefault());
                else
                    return null;
            }
        }

        /// <summary>
        /// Same rule, using DTO.FrequencyPerHour_X and CL.B(1438116).
        /// </summary>
        [InverseProperty("EmailReportScheduleFrequencyPerHourFKs")]
        [ForeignKey("FrequencyPerHourFK")]
        public virtual FrequencyPerHour FrequencyPerHourFrequencyPerHourFK
        {
            get
            {
                if (FrequencyPerHourFK.HasValue)
                    return _mFrequencyPerHourFrequencyPerHourFK ?? (_mFrequencyPerHourFrequencyPerHourFK =
                        DTO.FrequencyPerHour_X(CL.B(1438116) +
                                               FrequencyPerHourFK).FirstOrDefault());
                else
                    return null;
            }
        }

        /// <summary>
        /// Same rule, using DTO.FrequencyPerMinute_X and CL.B(1438227).
        /// </summary>
        [InverseProperty("EmailReportScheduleFrequencyPerMinuteFKs")]
        [ForeignKey("FrequencyPerMinuteFK")]
        public virtual FrequencyPerMinute FrequencyPerMinuteFrequencyPerMinuteFK
        {
            get
            {
                if (FrequencyPerMinuteFK.HasValue)
                    return _mFrequencyPerMinuteFrequencyPerMinuteFK ?? (_mFrequencyPerMinuteFrequencyPerMinuteFK =
                        DTO.FrequencyPerMinute_X(CL.B(1438227) +
                                                 FrequencyPerMinuteFK).FirstOrDefault());
                else
                    return null;
            }
        }

        /// <summary>
        /// Static, so one value is shared by every instance and thread; assigning SysDataSP changes
        /// the string every later ALL and Row call builds, across the whole application domain.
        /// </summary>
        private static string _sysDataSP = CL.B(1438342);

        /// <summary>
        /// The getter is private and the setter public, so outside code can replace the value but
        /// only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get => _sysDataSP;
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Builds CL.B(5722), SysDataSP, the session user and session values (each with CL.B(1525)
        /// as the second argument to GetSessionValue), the search text through Utils.valNull, then
        /// page number and size. Numbers use InvariantCulture so the digits do not change with the
        /// thread culture. Defaults are page 1 of 25; no range check runs, so 0 or negative values
        /// are written as they are.
        /// </summary>
        public static string ALL(string search = Constants.EmptyString, int pageNo = 1, int pageSize = 25)
        {
            return CL.B(5722) + SysDataSP + CL.B(16373)
                                                      + Utils.GetSessionValue(Sessions.UserEntryID, CL.B(1525)) +
                                                      CL.B(16392)
                                                      + Utils.GetSessionValue(Sessions.SessionID, CL.B(1525)) +
                                                      CL.B(16427)
                                                      + Utils.valNull(search) + CL.B(16452) +
                                                      pageNo.ToString(CultureInfo.InvariantCulture) + CL.B(16477)
                                                      + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix and search part as ALL, but with no paging: CL.B(16506) and the id follow
        /// instead. The four Row methods differ only in that one piece.
        /// </summary>
        public static string RowFirst(int id, string search = Constants.EmptyString)
        {
            return CL.B(5722) + SysDataSP + CL.B(16373)
                                                      + Utils.GetSessionValue(Sessions.UserEntryID, CL.B(1525)) +
                                                      CL.B(16392)
                                                      + Utils.GetSessionValue(Sessions.SessionID, CL.B(1525)) +
                                                      CL.B(16427)
                                                      + Utils.valNull(search) + CL.B(16506) + id
                                                          .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As RowFirst, with CL.B(16535) before the id.
        /// </summary>
        public static string RowLast(int id, string search = Constants.EmptyString)
        {
            return CL.B(5722) + SysDataSP + CL.B(16373)
                                                      + Utils.GetSessionValue(Sessions.UserEntryID, CL.B(1525)) +
                                                      CL.B(16392)
                                                      + Utils.GetSessionValue(Sessions.SessionID, CL.B(1525)) +
                                                      CL.B(16427)
                                                      + Utils.valNull(search) + CL.B(16535) + id
                                                          .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As RowFirst, with CL.B(16562) before the id.
        /// </summary>
        public static string RowPrevious(int id, string search = Constants.EmptyString)
        {
            return CL.B(5722) + SysDataSP + CL.B(16373)
                                                      + Utils.GetSessionValue(Sessions.UserEntryID, CL.B(1525)) +
                                                      CL.B(16392)
                                                      + Utils.GetSessionValue(Sessions.SessionID, CL.B(1525)) +
                                                      CL.B(16427)
                                                      + Utils.valNull(search) + CL.B(16562) + id
                                                          .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As RowFirst, with CL.B(16597) before the id.
        /// </summary>
        public static string RowNext(int id, string search = Constants.EmptyString)
        {
            return CL.B(5722) + SysDataSP + CL.B(16373)
                                                      + Utils.GetSessionValue(Sessions.UserEntryID, CL.B(1525)) +
                                                      CL.B(16392)
                                                      + Utils.GetSessionValue(Sessions.SessionID, CL.B(1525)) +
                                                      CL.B(16427)
                                                      + Utils.valNull(search) + CL.B(16597) +
                                                      id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Auto-property with no backing field here; not written by ToStringUrlParameters.
        /// </summary>
        public bool? Active { get; set; }
        /// <summary>
        /// This and the following properties wrap the backing fields above with no checks, so any
        /// value, including 0, negative or null, is stored as given.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EmailReportFK { get { return _EmailReportFK; } set { _EmailReportFK = value; } }
        /// <summary>
        /// Auto-property like Active; not part of any rendering or lookup in this class.
        /// </summary>
        public int? EmailReportScheduleReportsPaperFK { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? FrequencyPerDayFK { get { return _FrequencyPerDayFK; } set { _FrequencyPerDayFK = value; } }
        public int? FrequencyPerHourFK { get { return _FrequencyPerHourFK; } set { _FrequencyPerHourFK = value; } }
        public int? FrequencyPerMinuteFK { get { return _FrequencyPerMinuteFK; } set { _FrequencyPerMinuteFK = value; } }
        public int? FrequencyPerMonthFK { get { return _FrequencyPerMonthFK; } set { _FrequencyPerMonthFK = value; } }
        public int? FrequencyPerWeekFK { get { return _FrequencyPerWeekFK; } set { _FrequencyPerWeekFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsSuspended { get { return _IsSuspended; } set { _IsSuspended = value; } }
        public bool IsTesting { get { return _IsTesting; } set { _IsTesting = value; } }
        public bool OnlyOnceAtStartDate { get { return _OnlyOnceAtStartDate; } set { _OnlyOnceAtStartDate = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string TestEmails { get { return _TestEmails; } set { _TestEmails = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Another auto-property that no method in this class reads.
        /// </summary>
        public int? IntervalDays { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailReportSchedule_Search
    {
        /// <summary>
        /// Each filter column has fields with suffix 1 and 2. Search reads the numeric and date
        /// filters in pairs; for the bool and TestEmails filters it reads only the suffix 1 value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailReportFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailReportFK_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerMonthFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerMonthFK_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerWeekFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerWeekFK_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerDayFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerDayFK_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerHourFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerHourFK_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerMinuteFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyPerMinuteFK_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _StartDate_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsSuspended_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsSuspended_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsTesting_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsTesting_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TestEmails_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TestEmails_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _OnlyOnceAtStartDate_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _OnlyOnceAtStartDate_2;

        /// <summary>
        /// An instance field, unlike the entity's static one, so each search object carries its own
        /// value, starting from the same CL.B(1438342). The class's Bind(Exclude) attribute stops
        /// MVC model binding from filling SysDataSP from request data, so only code can change it.
        /// </summary>
        private string _sysDataSP = CL.B(1438342);

        public string SysDataSP
        {
            private get => _sysDataSP;
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Starts with the same prefix as the entity's ALL and adds no search text or paging. Each
        /// filter is appended only when set: numbers through Utils.valNull with true, dates first
        /// through Utils.ToDateString, TestEmails_1 with false. Example: EntryID_1 = 10 and all
        /// else null gives the prefix plus CL.B(16669) plus valNull("10", true). TestEmails_1 is
        /// checked with == null, so an empty string is still appended; nullable bools render as
        /// True or False.
        /// </summary>
        public string Search()
        {
            return CL.B(5722) + SysDataSP + CL.B(16373)
                                                      + Utils.GetSessionValue(Sessions.UserEntryID, CL.B(1525)) +
                                                      CL.B(16392)
                                                      + Utils.GetSessionValue(Sessions.SessionID, CL.B(1525))
                                                      + (EntryID_1.HasValue
                                                          ? CL.B(16669) +
                                                            Utils.valNull(EntryID_1.ToString(), true)
                                                          : Constants.EmptyString)
                                                      + (!EntryID_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(16700) +
                                                            Utils.valNull(EntryID_2.ToString(), true))
                                                      + (!EmailReportFK_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1433470) +
                                                            Utils.valNull(EmailReportFK_1.ToString(),
                                                                true))
                                                      + (!EmailReportFK_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1433513) +
                                                            Utils.valNull(EmailReportFK_2.ToString(),
                                                                true))
                                                      + (!FrequencyPerMonthFK_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438393) +
                                                            Utils.valNull(FrequencyPerMonthFK_1.ToString(),
                                                                true))
                                                      + (!FrequencyPerMonthFK_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438448) +
                                                            Utils.valNull(FrequencyPerMonthFK_2.ToString(),
                                                                true))
                                                      + (!FrequencyPerWeekFK_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438503) +
                                                            Utils.valNull(FrequencyPerWeekFK_1.ToString(),
                                                                true))
                                                      + (!FrequencyPerWeekFK_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438556) +
                                                            Utils.valNull(FrequencyPerWeekFK_2.ToString(),
                                                                true))
                                                      + (!FrequencyPerDayFK_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438609) +
                                                            Utils.valNull(FrequencyPerDayFK_1.ToString(),
                                                                true))
                                                      + (!FrequencyPerDayFK_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438660) +
                                                            Utils.valNull(FrequencyPerDayFK_2.ToString(),
                                                                true))
                                                      + (!FrequencyPerHourFK_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438711) +
                                                            Utils.valNull(FrequencyPerHourFK_1.ToString(),
                                                                true))
                                                      + (!FrequencyPerHourFK_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438764) +
                                                            Utils.valNull(FrequencyPerHourFK_2.ToString(),
                                                                true))
                                                      + (!FrequencyPerMinuteFK_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438817) +
                                                            Utils.valNull(FrequencyPerMinuteFK_1.ToString(),
                                                                true))
                                                      + (!FrequencyPerMinuteFK_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438874) +
                                                            Utils.valNull(FrequencyPerMinuteFK_2.ToString(),
                                                                true))
                                                      + (!StartDate_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(195106) +
                                                            Utils.valNull(Utils.ToDateString(StartDate_1)))
                                                      + (!StartDate_2.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(195141) +
                                                            Utils.valNull(Utils.ToDateString(StartDate_2)))
                                                      + (!IsSuspended_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(430913) +
                                                            Utils.valNull(IsSuspended_1.ToString(), true)
                                                      )
                                                      + (!IsTesting_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1438931) +
                                                            Utils.valNull(IsTesting_1.ToString(), true))
                                                      + (TestEmails_1 == null
                                                          ? Constants.EmptyString
                                                          : CL.B(1438966) +
                                                            Utils.valNull(TestEmails_1, false))
                                                      + (!OnlyOnceAtStartDate_1.HasValue
                                                          ? Constants.EmptyString
                                                          : CL.B(1439003) +
                                                            Utils.valNull(OnlyOnceAtStartDate_1.ToString(),
                                                                true));
        }
    }
}
