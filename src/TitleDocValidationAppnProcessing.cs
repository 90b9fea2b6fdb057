using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbTitleDocValidationAppnProcessing", Schema = "dbo")]
    public partial class TitleDocValidationAppnProcessing
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string TitleDocValidationAppnFK = "TitleDocValidationAppnFK";
            public const string TitleDocValidationAppnProcessingActionFK = "TitleDocValidationAppnProcessingActionFK";
            public const string ActionBy = "ActionBy";
            public const string DateStarted = "DateStarted";
            public const string DateCompleted = "DateCompleted";
            public const string Notes = "Notes";
        }
        private TitleDocValidationAppn TitleDocValidationAppnFK__ONDEMAND;
        private TitleDocValidationAppnProcessingAction TitleDocValidationAppnProcessingActionFK__ONDEMAND;
        private Employee ActionBy__ONDEMAND;

        public TitleDocValidationAppnProcessing() { }

        private static string sysDataSP = "spSysData";

        public string _ModelName { get { return "TitleDocValidationAppnProcessing"; } }
        public string _TableName { get { return "tbTitleDocValidationAppnProcessing"; } }
        public string _SelectSQL { get { return "Select * from dbo.TitleDocValidationAppnProcessing"; } }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "{").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "").Replace("}", "{").Replace("\"", "'")
                .Replace("\\/Date", "DateJSON").Replace("Date(-62135571600000)\\/", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
            + (EntryID < 1
                ? ""
                : "\"EntryID\":" + EntryID + ",")
            + (TitleDocValidationAppnFK < 1
                ? ""
                : withParents
                    ? "\"TitleDocValidationAppnFK\":" + TitleDocValidationAppnTitleDocValidationAppnFK.ToStringUrlParameters(withParents) + ","
                    : "\"TitleDocValidationAppnFK\":" + TitleDocValidationAppnFK + ",")
            + (TitleDocValidationAppnProcessingActionFK < 1
                ? ""
                : withParents
                    ? "\"TitleDocValidationAppnProcessingActionFK\":" + TitleDocValidationAppnProcessingActionTitleDocValidationAppnProcessingActionFK.ToStringUrlParameters(withParents) + ","
                    : "\"TitleDocValidationAppnProcessingActionFK\":" + TitleDocValidationAppnProcessingActionFK + ",")
            + (ActionBy < 1
                ? ""
                : withParents
                    ? "\"ActionBy\":" + EmployeeActionBy.ToStringUrlParameters(withParents) + ","
                    : "\"ActionBy\":" + ActionBy + ",")
            +"\"DateStarted\":"+DateStarted+","
            + (!DateCompleted.HasValue
                ? ""
                : "\"DateCompleted\":" + DateCompleted + ",")
            + (String.IsNullOrEmpty(Notes)
                ? ""
                : "\"Notes\":\"" + Notes + "\",")
            + (!CreatedBy.HasValue
                ? ""
                : "\"CreatedBy\":" + CreatedBy + ",")
            + (!CreatedOn.HasValue
                ? ""
                : "\"CreatedOn\":" + CreatedOn + ",")
            + (!UpdatedBy.HasValue
                ? ""
                : "\"UpdatedBy\":" + UpdatedBy + ",")
            + (!UpdatedOn.HasValue
                ? ""
                : "\"UpdatedOn\":" + UpdatedOn + ",")
            + "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + ","
            + "\"SysRowVersion\":" + SysRowVersion + ","
            + (String.IsNullOrEmpty(SysRef)
                ? ""
                : "\"SysRef\":\"" + SysRef + "\",")
            + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }

        [ForeignKey("TitleDocValidationAppnFK")]
        [InverseProperty("TitleDocValidationAppnProcessingTitleDocValidationAppnFKs")]
        public virtual TitleDocValidationAppn TitleDocValidationAppnTitleDocValidationAppnFK
        {
            get
            {
                return TitleDocValidationAppnFK >= 1
                ? TitleDocValidationAppnFK__ONDEMAND
                     ?? (TitleDocValidationAppnFK__ONDEMAND = DTO.TitleDocValidationAppn_X("SELECT * FROM tbTitleDocValidationAppn WHERE EntryID=" + TitleDocValidationAppnFK).FirstOrDefault())
                : null;
            }
        }

        [ForeignKey("TitleDocValidationAppnProcessingActionFK")]
        [InverseProperty("TitleDocValidationAppnProcessingTitleDocValidationAppnProcessingActionFKs")]
        public virtual TitleDocValidationAppnProcessingAction TitleDocValidationAppnProcessingActionTitleDocValidationAppnProcessingActionFK
        {
            get
            {
                return TitleDocValidationAppnProcessingActionFK >= 1
                ? TitleDocValidationAppnProcessingActionFK__ONDEMAND
                     ?? (TitleDocValidationAppnProcessingActionFK__ONDEMAND = DTO.TitleDocValidationAppnProcessingAction_X("SELECT * FROM tbTitleDocValidationAppnProcessingAction WHERE EntryID=" + TitleDocValidationAppnProcessingActionFK).FirstOrDefault())
                : null;
            }
        }

        [ForeignKey("ActionBy")]
        [InverseProperty("TitleDocValidationAppnProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                return ActionBy >= 1
                ? ActionBy__ONDEMAND
                     ?? (ActionBy__ONDEMAND = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault())
                : null;
            }
        }

        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #region "sp"
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + ' ' + Utils.GetSessionValue(Sessions.UserEntryID, null) + ", '" + Utils.GetSessionValue(Sessions.SessionID, null) + "'"
                + ", 'Model.TitleDocValidationAppnProcessing', 'ALL', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + ' ' + Utils.GetSessionValue(Sessions.UserEntryID, null) + ", '" + Utils.GetSessionValue(Sessions.SessionID, null) + "'"
                + ", 'Model.TitleDocValidationAppnProcessing', 'First', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + ' ' + Utils.GetSessionValue(Sessions.UserEntryID, null) + ", '" + Utils.GetSessionValue(Sessions.SessionID, null) + "'"
                + ", 'Model.TitleDocValidationAppnProcessing', 'Last', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + ' ' + Utils.GetSessionValue(Sessions.UserEntryID, null) + ", '" + Utils.GetSessionValue(Sessions.SessionID, null) + "'"
                + ", 'Model.TitleDocValidationAppnProcessing', 'Prev', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + ' ' + Utils.GetSessionValue(Sessions.UserEntryID, null) + ", '" + Utils.GetSessionValue(Sessions.SessionID, null) + "'"
                + ", 'Model.TitleDocValidationAppnProcessing', 'Next', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime DateStarted { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int TitleDocValidationAppnFK { get; set; }
        public int TitleDocValidationAppnProcessingActionFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class TitleDocValidationAppnProcessing_Search
    {
        public TitleDocValidationAppnProcessing_Search() { }

        private string sysDataSP = "spSysData";

        #if REPEAT // built in TitleDocValidationAppnProcessing_Search.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        public string Search()
        {
            TitleDocValidationAppnProcessing_Search d = this;
            return "Exec " + SysDataSP + ' ' + Utils.GetSessionValue(Sessions.UserEntryID, null) + ", '" + Utils.GetSessionValue(Sessions.SessionID, null) + "'"
            + ", 'Model.TitleDocValidationAppnProcessing', 'Search'"
            + ", " + Utils.valNull(d.EntryID_1?.ToString(), true)
            + ", " + Utils.valNull(d.EntryID_2?.ToString(), true)
            + ", " + Utils.valNull(d.TitleDocValidationAppnFK_1?.ToString(), true)
            + ", " + Utils.valNull(d.TitleDocValidationAppnFK_2?.ToString(), true)
            + ", " + Utils.valNull(d.TitleDocValidationAppnProcessingActionFK_1?.ToString(), true)
            + ", " + Utils.valNull(d.TitleDocValidationAppnProcessingActionFK_2?.ToString(), true)
            + ", " + Utils.valNull(d.ActionBy_1?.ToString(), true)
            + ", " + Utils.valNull(d.ActionBy_2?.ToString(), true)
            + ", " + Utils.valNull(Utils.ToDateString(d.DateStarted_1))
            + ", " + Utils.valNull(Utils.ToDateString(d.DateStarted_2))
            + ", " + Utils.valNull(Utils.ToDateString(d.DateCompleted_1))
            + ", " + Utils.valNull(Utils.ToDateString(d.DateCompleted_2))
            + ", " + Utils.valNull(d.Notes_1, false)
            ;
        }
    }
}
