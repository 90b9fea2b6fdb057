/*
 * Models one employee query sanction row and turns it into three kinds of text: delimited strings
 * for URLs and JSON, EXEC statements for the EmployeeQuerySanction_SP procedure, and SQL lookups
 * for parent records. The ToString methods all start from ToStringUrlParameters and only swap its
 * markers, so a change to that format reaches all of them. The EXEC builders are static and share
 * one procedure name through SysDataSP. The parent properties load and keep their record on first
 * read, and ToStringUrlParameters reads them when asked to include parents.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute maps the class to dbo.tbEmployeeQuerySanction, the same name that
    /// _TableName and the column list in _SelectSQL spell out, so a rename must touch all three.
    /// </summary>
    [Table("tbEmployeeQuerySanction", Schema = "dbo")]
    public class EmployeeQuerySanction
    {
        #region Search Parameters
        /// <summary>
        /// Static, so one value serves every instance and every static statement builder; a change
        /// made through SysDataSP is seen by all later calls.
        /// </summary>
        private static string _sysDataSP = "EmployeeQuerySanction_SP";
        #endregion

        #region Declaration Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmployeeQueriesFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeTerminatedFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeSuspendedFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayDeductionPercent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayBalancePercent;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Cache fields for the parent properties below; each stays null until its getter first
        /// finds a row.
        /// </summary>
        private EmployeeQueries _EmployeeQueriesEmployeeQueriesFK;
        private EmployeeTerminated _EmployeeTerminatedEmployeeTerminatedFK;
        private EmployeeSuspended _EmployeeSuspendedEmployeeSuspendedFK;
        #endregion

        #region Public Properties
        public string _ModelName { get { return "EmployeeQuerySanction"; } }
        public string _TableName { get { return "tbEmployeeQuerySanction"; } }
        public string _SelectSQL { get { return @"tbEmployeeQuerySanction.EntryID
, tbEmployeeQuerySanction.EmployeeQueriesFK
, tbEmployeeQuerySanction.EmployeeTerminatedFK
, tbEmployeeQuerySanction.EmployeeSuspendedFK
, tbEmployeeQuerySanction.PayDeductionPercent
, tbEmployeeQuerySanction.PayBalancePercent
, tbEmployeeQuerySanction.CreatedBy
, tbEmployeeQuerySanction.CreatedOn
, tbEmployeeQuerySanction.UpdatedBy
, tbEmployeeQuerySanction.UpdatedOn
, tbEmployeeQuerySanction.IsDeleted
, tbEmployeeQuerySanction.SysRowVersion
, tbEmployeeQuerySanction.SysRef"; } }
        #endregion

        #region Model Properties
        public int EntryID { get => _EntryID; set => _EntryID = value; }
        public int EmployeeQueriesFK { get => _EmployeeQueriesFK; set => _EmployeeQueriesFK = value; }
        public int? EmployeeTerminatedFK { get => _EmployeeTerminatedFK; set => _EmployeeTerminatedFK = value; }
        public int? EmployeeSuspendedFK { get => _EmployeeSuspendedFK; set => _EmployeeSuspendedFK = value; }
        public decimal? PayDeductionPercent { get => _PayDeductionPercent; set => _PayDeductionPercent = value; }
        public decimal? PayBalancePercent { get => _PayBalancePercent; set => _PayBalancePercent = value; }
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }
        public string SysRef { get => _SysRef; set => _SysRef = value; }
        #endregion

        #region To String Methods
        public override string ToString()
        {
            // Maps the raw markers to query-string syntax: "|" becomes "&", "@@" becomes "=", and
            // "``" is dropped, so "|EntryID@@5``" becomes "&EntryID=5".
            return ToStringUrlParameters().Replace("|", "&").Replace("@@", "=").Replace("``", "");
        }
        /// <summary>
        /// Defaults withParents to true, so a plain call reads every set parent property, which may
        /// run a database lookup for each one.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The order of the replaces matters: "|" and "@@" first become "&" and "$", and these
            // then become "," and a quoted colon. "|EntryID@@5``" turns into ,EntryID":"5`` and an
            // empty pair of quotes becomes null; the backtick markers are left in place.
            return ToStringUrlParameters(withParents).Replace("|", "&").Replace("@@", "$")
                .Replace("&", ",").Replace("$", @""":""").Replace(@"""""", "null");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as |Name@@value``, and the whole string ends in "```". EntryID
            // below 1 and null nullable fields without a parent still write the name with an empty
            // value. EmployeeQueriesFK below 1 and a null foreign key leave the field out
            // entirely. With withParents, a parent's own marked-up string is nested and closed by
            // a single backtick.
            return "="
            + (EntryID < 1 ? "|EntryID@@``" : "|EntryID@@" + EntryID.ToString() + "``")
            + (EmployeeQueriesFK < 1 ? "" : withParents ? "|EmployeeQueriesEmployeeQueriesFK@@" + EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) + "`" : "|EmployeeQueriesFK@@" + EmployeeQueriesFK.ToString() + "``")
            + (!EmployeeTerminatedFK.HasValue ? "" : withParents ? "|EmployeeTerminatedEmployeeTerminatedFK@@" + EmployeeTerminatedEmployeeTerminatedFK.ToStringUrlParameters(withParents) + "`" : "|EmployeeTerminatedFK@@" + EmployeeTerminatedFK.ToString() + "``")
            + (!EmployeeSuspendedFK.HasValue ? "" : withParents ? "|EmployeeSuspendedEmployeeSuspendedFK@@" + EmployeeSuspendedEmployeeSuspendedFK.ToStringUrlParameters(withParents) + "`" : "|EmployeeSuspendedFK@@" + EmployeeSuspendedFK.ToString() + "``")
            + (!PayDeductionPercent.HasValue ? "|PayDeductionPercent@@``" : "|PayDeductionPercent@@" + PayDeductionPercent.ToString() + "``")
            + (!PayBalancePercent.HasValue ? "|PayBalancePercent@@``" : "|PayBalancePercent@@" + PayBalancePercent.ToString() + "``")
            + (!CreatedBy.HasValue ? "|CreatedBy@@``" : "|CreatedBy@@" + CreatedBy.ToString() + "``")
            + (!CreatedOn.HasValue ? "|CreatedOn@@``" : "|CreatedOn@@" + CreatedOn.ToString() + "``")
            + (!UpdatedBy.HasValue ? "|UpdatedBy@@``" : "|UpdatedBy@@" + UpdatedBy.ToString() + "``")
            + (!UpdatedOn.HasValue ? "|UpdatedOn@@``" : "|UpdatedOn@@" + UpdatedOn.ToString() + "``")
            + "|IsDeleted@@" + IsDeleted.ToString() + "``"
            + "|SysRowVersion@@" + SysRowVersion.ToString() + "``"
            + (string.IsNullOrEmpty(SysRef) ? "|SysRef@@``" : "|SysRef@@" + SysRef + "``")
            + "```"
                ;
        }
        /// <summary>
        /// Always passes false, so no parent is loaded and only the "``" and "```" markers need
        /// stripping.
        /// </summary>
        public string ToStringUrl()
        {
            // "```" has to be removed before "``". The string ends with "``" followed by "```",
            // and that run of five backticks becomes "``" and then nothing. EntryID 5 gives
            // "=|EntryID@@5|..." with "|" left between the fields.
            return ToStringUrlParameters(false)
                .Replace("```", "")
                .Replace("``", "")
                ;
        }
        #endregion

        #region SQL Statements
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ", @Search = " + Utils.valNull(search)
                + ", @Action = 'ALL', @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ", @Search = " + Utils.valNull(search)
                + ", @Action = 'RowFirst', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ", @Search = " + Utils.valNull(search)
                + ", @Action = 'RowLast', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ", @Search = " + Utils.valNull(search)
                + ", @Action = 'RowPrevious', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ", @Search = " + Utils.valNull(search)
                + ", @Action = 'RowNext', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }
        #endregion

        #region Model_Parents
        /// <summary>
        /// The attributes tie this navigation property to the EmployeeQueriesFK column and to the
        /// collection named in InverseProperty on EmployeeQueries.
        /// </summary>
        [InverseProperty("EmployeeQuerySanctionEmployeeQueriesFKs")]
        [ForeignKey("EmployeeQueriesFK")]
        public virtual EmployeeQueries EmployeeQueriesEmployeeQueriesFK
        {
            get
            {
                // EmployeeQueriesFK is a non-nullable int, so any value below 1 counts as "no
                // parent" and no query is run.
                if (EmployeeQueriesFK < 1) return null;
                // A loaded parent is returned from the cache. A lookup that found no row leaves
                // the cache null, so the next read queries again.
                if (_EmployeeQueriesEmployeeQueriesFK != null) return _EmployeeQueriesEmployeeQueriesFK;
                // Uses the first matching row, so duplicate EntryIDs would yield one arbitrary row
                // and no error. The cache is not cleared when EmployeeQueriesFK changes later.
                _EmployeeQueriesEmployeeQueriesFK = DTO.EmployeeQueries_X("SELECT * FROM tbEmployeeQueries WHERE EntryID = " + EmployeeQueriesFK.ToString()).FirstOrDefault();
                return _EmployeeQueriesEmployeeQueriesFK;
            }
        }
        [InverseProperty("EmployeeQuerySanctionEmployeeTerminatedFKs")]
        [ForeignKey("EmployeeTerminatedFK")]
        public virtual EmployeeTerminated EmployeeTerminatedEmployeeTerminatedFK
        {
            get
            {
                // This foreign key is nullable, so null rather than a value below 1 means there is
                // no termination record.
                if (!EmployeeTerminatedFK.HasValue) return null;
                // As with the query parent, only a found row is cached, and setting
                // EmployeeTerminatedFK afterwards still returns the earlier row.
                if (_EmployeeTerminatedEmployeeTerminatedFK != null) return _EmployeeTerminatedEmployeeTerminatedFK;
                _EmployeeTerminatedEmployeeTerminatedFK = DTO.EmployeeTerminated_X("SELECT * FROM tbEmployeeTerminated WHERE EntryID = " + EmployeeTerminatedFK.ToString()).FirstOrDefault();
                return _EmployeeTerminatedEmployeeTerminatedFK;
            }
        }
        [InverseProperty("EmployeeQuerySanctionEmployeeSuspendedFKs")]
        [ForeignKey("EmployeeSuspendedFK")]
        public virtual EmployeeSuspended EmployeeSuspendedEmployeeSuspendedFK
        {
            get
            {
                // Null means no suspension record, and no lookup is made.
                if (!EmployeeSuspendedFK.HasValue) return null;
                if (_EmployeeSuspendedEmployeeSuspendedFK != null) return _EmployeeSuspendedEmployeeSuspendedFK;
                _EmployeeSuspendedEmployeeSuspendedFK = DTO.EmployeeSuspended_X("SELECT * FROM tbEmployeeSuspended WHERE EntryID = " + EmployeeSuspendedFK.ToString()).FirstOrDefault();
                return _EmployeeSuspendedEmployeeSuspendedFK;
            }
        }
        #endregion

        #region Model_Actions
        /// <summary>
        /// The getter is private, so code outside the class can replace the procedure name but
        /// cannot read it. Because it is static, the new name applies to every later statement
        /// built by ALL and the Row methods.
        /// </summary>
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endregion

    }
}
