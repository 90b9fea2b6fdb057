/*
 * Represents a row of tbDepartmentKpi and turns it into the strings the rest of the app sends
 * around: key=value parameter text for the row and, when asked, its parent rows, raw SELECT text
 * for lazily loaded parents and children, and Exec statements for a stored procedure family whose
 * name prefix lives in the static SysDataSP. Parents are fetched through DTO on first access and
 * then cached per instance, so serializing with parents can trigger up to three queries, and more
 * through the parents' own serialization. SysDataSP must be assigned before ALL or the Row*
 * builders are called, because every instance and every call shares it.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region Model

    [Table("tbDepartmentKpi", Schema = "dbo")]
    public partial class DepartmentKpi
    {
        #region Generated Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int departmentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int keyPerformanceIndicatorFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int targetQuantity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? targetDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int assessmentFrequencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String sysRef;
        /// <summary>
        /// Per-instance caches for the three parent lookups, filled by the relationship getters on
        /// first successful read.
        /// </summary>
        private Department _DepartmentDepartmentFK;
        private KeyPerformanceIndicator _KeyPerformanceIndicatorKeyPerformanceIndicatorFK;
        private Frequency _FrequencyAssessmentFrequencyFK;
        private static string modelName = "DepartmentKpi";
        #endregion
        public string _ModelName
        {
            get
            {
                return "DepartmentKpi";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbDepartmentKpi";
            }
        }
        /// <summary>
        /// The unfiltered SELECT returns every column and every row, including rows whose IsDeleted
        /// is true.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select * from tbDepartmentKpi";
            }
        }
        public override String ToString()
        {
            // Uses the flat form, where foreign keys appear as plain ids and no parent rows are
            // loaded.
            return ToStringUrlParameters().ToStringConvert().ToStringNoQuotes().ToStringParams();
        }

        /// <summary>
        /// Unlike ToString, this defaults to expanding parents, so calling it without arguments can
        /// query the database for each parent that has not been cached yet.
        /// </summary>
        public String ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).ToStringConvert().ToStringNoQuotes().ToStringParams().ToStringForwardSlash().ToStringCleanParams();
        }
        public String ToStringUrlParameters(bool withParents = false)
        {
            // A non-nullable key or quantity below 1 is treated as unset and left out, as is a
            // null nullable value or an empty string, while IsDeleted and SysRowVersion are always
            // written. For example, EntryID 5, KeyPerformanceIndicatorFK 3 and TargetQuantity 0
            // with withParents false give "EntryID=5", then c, then "KeyPerformanceIndicatorFK=3",
            // then c, with no TargetQuantity entry. With withParents true, each key is replaced by
            // the parent's own parameters, closed with iend instead of c, and the flag is passed
            // down so grandparents expand too. Dates use the current culture's default DateTime
            // formatting.
            return "" + ""
                    + (this.EntryID < 1 ? "" : "EntryID=" + EntryID + ToStringUrlParams.c)
                    + (this.DepartmentFK < 1 ? "" : withParents ? ("DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ToStringUrlParams.iend) : ("DepartmentFK=" + DepartmentFK + ToStringUrlParams.c))
                    + (this.KeyPerformanceIndicatorFK < 1 ? "" : withParents ? ("KeyPerformanceIndicatorKeyPerformanceIndicatorFK=" + KeyPerformanceIndicatorKeyPerformanceIndicatorFK.ToStringUrlParameters(withParents) + ToStringUrlParams.iend) : ("KeyPerformanceIndicatorFK=" + KeyPerformanceIndicatorFK + ToStringUrlParams.c))
                    + (this.TargetQuantity < 1 ? "" : "TargetQuantity=" + TargetQuantity + ToStringUrlParams.c)
                    + (this.TargetDate == null ? "" : "TargetDate=" + TargetDate + ToStringUrlParams.c)
                    + (this.AssessmentFrequencyFK < 1 ? "" : withParents ? ("FrequencyAssessmentFrequencyFK=" + FrequencyAssessmentFrequencyFK.ToStringUrlParameters(withParents) + ToStringUrlParams.iend) : ("AssessmentFrequencyFK=" + AssessmentFrequencyFK + ToStringUrlParams.c))
                    + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + ToStringUrlParams.c)
                    + (this.CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + ToStringUrlParams.c)
                    + (this.CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + ToStringUrlParams.c)
                    + (this.UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + ToStringUrlParams.c)
                    + (this.UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + ToStringUrlParams.c)
                    + "IsDeleted="+ IsDeleted + ToStringUrlParams.c
                    + "SysRowVersion="+ SysRowVersion + ToStringUrlParams.c
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ToStringUrlParams.c)
                    + "" + "";
        }
        public String ToStringUrl()
        {
            // Starts from the flat, parent-free form before the two stripping steps.
            return ToStringUrlParameters().RemoveParameterInitilization().RemoveParameterSeperator();
        }

        #region Generated Relationships

        [ForeignKey("DepartmentFK"), InverseProperty("DepartmentKpiDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK 
        { 
            get
            {
                
                // The lookup only runs for a key of 1 or more and stores whatever FirstOrDefault
                // returns. Because the ?? test sees a null cache as empty, a key with no matching
                // row queries again on every read. The cached parent is kept even if DepartmentFK
                // changes later.
                return DepartmentFK >= 1 ? _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryId=" + DepartmentFK).FirstOrDefault()) : null;  
            }
        }

        [ForeignKey("KeyPerformanceIndicatorFK"), InverseProperty("DepartmentKpiKeyPerformanceIndicatorFKs")]
        public virtual KeyPerformanceIndicator KeyPerformanceIndicatorKeyPerformanceIndicatorFK 
        { 
            get
            {
                
                // Uses the same lazy, cached lookup as the department parent, keyed by
                // KeyPerformanceIndicatorFK.
                return KeyPerformanceIndicatorFK >= 1 ? _KeyPerformanceIndicatorKeyPerformanceIndicatorFK ?? (_KeyPerformanceIndicatorKeyPerformanceIndicatorFK = DTO.KeyPerformanceIndicator_X("SELECT * FROM tbKeyPerformanceIndicator WHERE EntryId=" + KeyPerformanceIndicatorFK).FirstOrDefault()) : null;  
            }
        }

        [ForeignKey("AssessmentFrequencyFK"), InverseProperty("DepartmentKpiAssessmentFrequencyFKs")]
        public virtual Frequency FrequencyAssessmentFrequencyFK 
        { 
            get
            {
                
                // Uses the same lazy, cached lookup, keyed by AssessmentFrequencyFK against
                // tbFrequency.
                return AssessmentFrequencyFK >= 1 ? _FrequencyAssessmentFrequencyFK ?? (_FrequencyAssessmentFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryId=" + AssessmentFrequencyFK).FirstOrDefault()) : null;  
            }
        }
        /// <summary>
        /// Children are not cached, so each call runs a new query. A non-empty sqlFilter is ANDed
        /// in brackets: EntryID 7 with filter "IsDeleted=0" gives "... WHERE DepartmentKpiFK=7 and
        /// (IsDeleted=0)", and the default "" adds nothing.
        /// </summary>
        public async virtual Task<ICollection< DepartmentKpiActual>> DepartmentKpiActualDepartmentKpiFKs(string sqlFilter = "")
{
    return await DTO.DepartmentKpiActual("SELECT * FROM tbDepartmentKpiActual WHERE DepartmentKpiFK=" + EntryID + (sqlFilter=="" ? "" : (" and (" + sqlFilter + ")")) );
}
#endregion
/// <summary>
/// Builds "Exec &lt;SysDataSP&gt;_ALL user,session,search,pageNo,pageSize". The user and session
/// come from the current session and fall back to "0" when absent. Page numbers use the invariant
/// culture, so pageNo 2 with the default size ends in ",2,25" on any server locale.
/// </summary>
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
            + pageNo.ToString(CultureInfo.InvariantCulture) + ","
            + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }
        /// <summary>
        /// Calls the same _ALL procedure but sends 0 for both paging arguments, then the literal
        /// mode 'RowFirst' and the reference id. The four Row* builders differ only in that
        /// literal.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowFirst'," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as RowFirst, with mode 'RowLast'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowLast'," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as RowFirst, with mode 'RowPrevious' relative to id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowPrevious'," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as RowFirst, with mode 'RowNext' relative to id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowNext'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public int AssessmentFrequencyFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Unlike the other two foreign keys, this key is nullable, and the department getter
        /// returns null while it has no value.
        /// </summary>
        public int? DepartmentFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int KeyPerformanceIndicatorFK { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// A static shared across all instances and threads; if it is left null, concatenation
        /// yields "Exec _ALL ...".
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public DateTime? TargetDate { get; set; }
        public int TargetQuantity { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    #endregion
}
