using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [Table("tbScheduledReport", Schema = "dbo")]
    public partial class ScheduledReport {
        private int _EntryID;
        private string _ReportName;
        private int _FrequencyFK;
        private string _ReportSQL;
        private string _RowRecipient;
        private string _SummaryRecipient;
        private int? _GroupRecipientFK;
        private bool _IsColumnarFormat;
        private string _FileFormat;
        private string _RowReportTemplate;
        private string _SummaryReportTemplate;
        private string _Notes;
        private bool _IsEnabled;
        private bool _IsStopOnError;
        private DateTime? _LastStartDate;
        private DateTime? _LastEndDate;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private static string _SysDataSP = Sec._ScheduledReport_SysDataSP;

        public string _ModelName => nameof(ScheduledReport);
        public string _TableName => Sec._ScheduledReport;
        public string _SelectSQL => DTO.DefaultSELECT;

        public override string ToString() => ToStringUrlParameters().Replace(Sec._QuoteEscaped, Sec._DoubleQuote).Replace(Sec._AmpsersandEnconded, Sec._Ampersand).Replace(Sec._Start, Sec._BlankString);

        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(Sec._QuoteEscaped, Sec._DoubleQuote).Replace(Sec._AmpsersandEnconded, Sec._Ampersand).Replace(Sec._BackSlash, Sec._BackSlashOnly).Replace(Sec._Linefeed, Sec._EscapedSpaceTag).Replace(Sec._Return, Sec._TwoSpace);

		public string ToStringUrlParameters(bool withParents = false) => Sec._Ampersand
			+ (EntryID >= 1 ? _ResourcesFilter.ScheduledReportEntryID_QP() + EntryID + Sec._Start : _ResourcesFilter.ScheduledReportEntryID_QP(1) + Sec._Blank)
			+ (string.IsNullOrEmpty(ReportName) ? _ResourcesFilter.ScheduledReportReportName_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportReportName_QP() + ReportName + Sec._Start)
			+ (FrequencyFK < 1 ? Sec._BlankString : withParents ? _ResourcesFilter.ScheduledReportFrequencyFK_QP(2) + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + Sec._Parenthesis : _ResourcesFilter.ScheduledReportFrequencyFK_QP() + FrequencyFK + Sec._Start)
			+ (string.IsNullOrEmpty(ReportSQL) ? _ResourcesFilter.ScheduledReportReportSQL_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportReportSQL_QP() + ReportSQL + Sec._Start)
			+ (string.IsNullOrEmpty(RowRecipient) ? _ResourcesFilter.ScheduledReportRowRecipient_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportRowRecipient_QP() + RowRecipient + Sec._Start)
			+ (string.IsNullOrEmpty(SummaryRecipient) ? _ResourcesFilter.ScheduledReportSummaryRecipient_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportSummaryRecipient_QP() + SummaryRecipient + Sec._Start)
			+ (!GroupRecipientFK.HasValue ? Sec._BlankString : withParents ? _ResourcesFilter.ScheduledReportGroupRecipientFK_QP(2) + UserGroupGroupRecipientFK.ToStringUrlParameters(withParents) + Sec._Parenthesis : _ResourcesFilter.ScheduledReportGroupRecipientFK_QP() + GroupRecipientFK + Sec._Start)
			+ _ResourcesFilter.ScheduledReportIsColumnarFormat_QP() + IsColumnarFormat + Sec._Start
			+ (string.IsNullOrEmpty(FileFormat) ? _ResourcesFilter.ScheduledReportFileFormat_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportFileFormat_QP() + FileFormat + Sec._Start)
			+ (string.IsNullOrEmpty(RowReportTemplate) ? _ResourcesFilter.ScheduledReportRowReportTemplate_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportRowReportTemplate_QP() + RowReportTemplate + Sec._Start)
			+ (string.IsNullOrEmpty(SummaryReportTemplate) ? _ResourcesFilter.ScheduledReportSummaryReportTemplate_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportSummaryReportTemplate_QP() + SummaryReportTemplate + Sec._Start)
			+ (string.IsNullOrEmpty(Notes) ? _ResourcesFilter.ScheduledReportNotes_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportNotes_QP() + Notes + Sec._Start)
			+ _ResourcesFilter.ScheduledReportIsEnabled_QP() + IsEnabled
			+ _ResourcesFilter.ScheduledReportIsStopOnError_QP() + IsStopOnError + Sec._Start
			+ (!LastStartDate.HasValue ? _ResourcesFilter.ScheduledReportLastStartDate_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportLastStartDate_QP() + LastStartDate + Sec._Start)
			+ (!LastEndDate.HasValue ? _ResourcesFilter.ScheduledReportLastEndDate_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportLastEndDate_QP() + LastEndDate + Sec._Start)
			+ (!CreatedBy.HasValue ? _ResourcesFilter.ScheduledReportCreatedBy_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportCreatedBy_QP() + CreatedBy + Sec._Start)
			+ (!CreatedOn.HasValue ? _ResourcesFilter.ScheduledReportCreatedOn_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportCreatedOn_QP() + CreatedOn + Sec._Start)
			+ (!UpdatedBy.HasValue ? _ResourcesFilter.ScheduledReportUpdatedBy_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportUpdatedBy_QP() + UpdatedBy + Sec._Start)
			+ (!UpdatedOn.HasValue ? _ResourcesFilter.ScheduledReportUpdatedOn_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportUpdatedOn_QP() + UpdatedOn + Sec._Start)
			+ _ResourcesFilter.ScheduledReportIsDeleted_QP() + IsDeleted
			+ _ResourcesFilter.ScheduledReportSysRowVersion_QP() + SysRowVersion + Sec._Start
			+ (string.IsNullOrEmpty(SysRef) ? _ResourcesFilter.ScheduledReportSysRef_QP(1) + Sec._Blank : _ResourcesFilter.ScheduledReportSysRef_QP() + SysRef + Sec._Start)
			+ _ResourcesFilter.IncludeChildrenEndsWithAnd();

		public string ToStringUrl() => ToStringUrlParameters().Replace(Sec._Ampersand, Sec._BlankString).Replace(_ResourcesFilter.IncludeChildrenEndsWithAnd(), Sec._BlankString).Replace(Sec._Start, Sec._BlankString);
        public async virtual Task<ICollection<ScheduledReportHistory>> ScheduledReportHistoryScheduledReportFKs(string sqlFilter = null) => await DTO.ScheduledReportHistory(Sec._And_ScheduledReportFK_Equals + EntryID);

		private Frequency FrequencyFrequencyFKPrivate;
		[ForeignKey(nameof(FrequencyFK))]
		[InverseProperty("ScheduledReportFrequencyFKs")]
		public virtual Frequency FrequencyFrequencyFK => FrequencyFK < 1 ? null : FrequencyFrequencyFKPrivate ?? (FrequencyFrequencyFKPrivate = DTO.Frequency_X(Sec._And_EntryID_Equals + FrequencyFK).FirstOrDefault());

		private UserGroup UserGroupGroupRecipientFKPrivate;
		[ForeignKey(nameof(GroupRecipientFK))]
		[InverseProperty("ScheduledReportGroupRecipientFKs")]
		public virtual UserGroup UserGroupGroupRecipientFK => GroupRecipientFK.HasValue ? UserGroupGroupRecipientFKPrivate ?? (UserGroupGroupRecipientFKPrivate = DTO.UserGroup_X(Sec._And_UserGroupEntryID_Equals + GroupRecipientFK).FirstOrDefault()) : null;

		public static string ALL(string search = null, int pageNo = 1, int pageSize = 25) => Sec._Exec_Blank + Sec._Sec_SchemaDot + SysDataSP
			+ Sec._Param_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID) + Sec._Param_SessionID + Utils.GetSessionValue(Sessions.SessionID) + Sec._Param_Search + Utils.valNull(search ?? Sec._BlankString) + Sec._Param_PageNo + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + Sec._Param_PageSize + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = null) => Sec._Exec_Blank + Sec._Sec_SchemaDot + SysDataSP
			+ Sec._Param_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID) + Sec._Param_SessionID + Utils.GetSessionValue(Sessions.SessionID) + Sec._Param_Search + Utils.valNull(search ?? Sec._BlankString) + Sec._ResourcesFilter_ScheduledReport_EntryID + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = null) => Sec._Exec_Blank + Sec._Sec_SchemaDot + SysDataSP
			+ Sec._Param_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID) + Sec._Param_SessionID + Utils.GetSessionValue(Sessions.SessionID) + Sec._Param_Search + Utils.valNull(search ?? Sec._BlankString) + Sec._ResourcesFilter__X_Equals + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = null) => Sec._Exec_Blank + Sec._Sec_SchemaDot + SysDataSP
			+ Sec._Param_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID) + Sec._Param_SessionID + Utils.GetSessionValue(Sessions.SessionID) + Sec._Param_Search + Utils.valNull(search ?? Sec._BlankString) + Sec._ResourcesFilter_ScheduledReport__LT_Equals + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = null) => Sec._Exec_Blank + Sec._Sec_SchemaDot + SysDataSP
			+ Sec._Param_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID) + Sec._Param_SessionID + Utils.GetSessionValue(Sessions.SessionID) + Sec._Param_Search + Utils.valNull(search ?? Sec._BlankString) + Sec._ResourcesFilter_GT_Equals + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public string JsonFilters { get; set; }
    	public int? ReminderFrequencyFK { get; set; }
    	public string FileFormat { get { return _FileFormat; } set { _FileFormat = value; } }
    	public int FrequencyFK { get { return _FrequencyFK; } set { _FrequencyFK = value; } }
    	public int? GroupRecipientFK { get { return _GroupRecipientFK; } set { _GroupRecipientFK = value; } }
    	public bool IsColumnarFormat { get { return _IsColumnarFormat; } set { _IsColumnarFormat = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public bool IsEnabled { get { return _IsEnabled; } set { _IsEnabled = value; } }
    	public bool IsStopOnError { get { return _IsStopOnError; } set { _IsStopOnError = value; } }
    	public DateTime? LastEndDate { get { return _LastEndDate; } set { _LastEndDate = value; } }
    	public DateTime? LastStartDate { get { return _LastStartDate; } set { _LastStartDate = value; } }
    	public string Notes { get { return _Notes; } set { _Notes = value; } }
    	public string ReportName { get { return _ReportName; } set { _ReportName = value; } }
    	public string ReportSQL { get { return _ReportSQL; } set { _ReportSQL = value; } }
    	public string RowRecipient { get { return _RowRecipient; } set { _RowRecipient = value; } }
    	public string RowReportTemplate { get { return _RowReportTemplate; } set { _RowReportTemplate = value; } }
    	public string SummaryRecipient { get { return _SummaryRecipient; } set { _SummaryRecipient = value; } }
    	public string SummaryReportTemplate { get { return _SummaryReportTemplate; } set { _SummaryReportTemplate = value; } }
    	public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

	public partial class ScheduledReport_Search {
		private int? _EntryID_1, _EntryID_2;
		private string _ReportName_1, _ReportName_2;
		private int? _FrequencyFK_1, _FrequencyFK_2;
		private string _ReportSQL_1, _ReportSQL_2;
		private string _RowRecipient_1, _RowRecipient_2;
		private string _SummaryRecipient_1, _SummaryRecipient_2;
		private int? _GroupRecipientFK_1, _GroupRecipientFK_2;
		private bool? _IsColumnarFormat_1, _IsColumnarFormat_2;
		private string _FileFormat_1, _FileFormat_2;
		private string _RowReportTemplate_1, _RowReportTemplate_2;
		private string _SummaryReportTemplate_1, _SummaryReportTemplate_2;
		private string _Notes_1, _Notes_2;
		private bool? _IsEnabled_1, _IsEnabled_2;
		private bool? _IsStopOnError_1, _IsStopOnError_2;
		private DateTime? _LastStartDate_1, _LastStartDate_2;
		private DateTime? _LastEndDate_1, _LastEndDate_2;
		private string _SysDataSP = Sec._ScheduledReport_SysDataSP;

		public ScheduledReport_Search() { }

		#if REPEAT // built in ScheduledReport_Search.cs
		public string Search() => Sec._Exec_Blank + Sec._Sec_SchemaDot + SysDataSP
			+ Sec._Param_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID) + Sec._Param_SessionID + Utils.GetSessionValue(Sessions.SessionID)
			+ (!EntryID_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_EntryID_HasValue_1 + Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_EntryID_HasValue_2 + Utils.valNull(EntryID_2.ToString(), true))
			+ (ReportName_1 is null ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_ReportName_1 + Utils.valNull(ReportName_1))
			+ (!FrequencyFK_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_FrequencyFK_HasValue_1 + Utils.valNull(FrequencyFK_1.ToString(), true))
			+ (!FrequencyFK_2.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_FrequencyFK_HasValue_2 + Utils.valNull(FrequencyFK_2.ToString(), true))
			+ (ReportSQL_1 is null ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_ReportSQL_1 + Utils.valNull(ReportSQL_1))
			+ (RowRecipient_1 is null ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_RowRecipient_1 + Utils.valNull(RowRecipient_1))
			+ (SummaryRecipient_1 is null ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_SummaryRecipient_1 + Utils.valNull(SummaryRecipient_1))
			+ (!GroupRecipientFK_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_GroupRecipientFK_HasValue_1 + Utils.valNull(GroupRecipientFK_1.ToString(), true))
			+ (!GroupRecipientFK_2.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_GroupRecipientFK_HasValue_2 + Utils.valNull(GroupRecipientFK_2.ToString(), true))
			+ (!IsColumnarFormat_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_IsColumnarFormat_HasValue_1 + Utils.valNull(IsColumnarFormat_1.ToString(), true))
			+ (FileFormat_1 is null ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_FileFormat_1 + Utils.valNull(FileFormat_1))
			+ (Notes_1 is null ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_Notes_1 + Utils.valNull(Notes_1))
			+ (!IsEnabled_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_IsEnabled_HasValue_1 + Utils.valNull(IsEnabled_1.ToString(), true))
			+ (!IsStopOnError_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_IsStopOnError_HasValue_1 + Utils.valNull(IsStopOnError_1.ToString(), true))
			+ (!LastStartDate_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_LastStartDate_HasValue_1 + Utils.valNull(Utils.ToDateString(LastStartDate_1)))
			+ (!LastStartDate_2.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_LastStartDate_HasValue_2 + Utils.valNull(Utils.ToDateString(LastStartDate_2)))
			+ (!LastEndDate_1.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_LastEndDate_HasValue_1 + Utils.valNull(Utils.ToDateString(LastEndDate_1)))
			+ (!LastEndDate_2.HasValue ? Sec._BlankString : Sec._ResourcesFilter_ScheduledReport_LastEndDate_HasValue_2 + Utils.valNull(Utils.ToDateString(LastEndDate_2)))
			;
		#endif
	}

}
