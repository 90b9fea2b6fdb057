using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbPropertyOwnershipChangeProcessingAction", Schema = "dbo")]
    public partial class PropertyOwnershipChangeProcessingAction
    {

        #region Variables

        private int _EntryID;

        private int _ProcessingActionFK;

        private int? _ParentFK;

        private int _ActionBy;

        private string _ActionRequired;

        private int _ExpectedDuration;

        private int _DurationUnit;

        private string _SortOrder;

        private bool _IsRequired;

        private int? _CreatedBy;

        private DateTime? _CreatedOn;

        private int? _UpdatedBy;

        private DateTime? _UpdatedOn;

        private bool _IsDeleted;

        private long _SysRowVersion;

        private string _SysRef;

        private ProcessingAction _ProcessingActionProcessingActionFK;

        private PropertyOwnershipChangeProcessingAction _PropertyOwnershipChangeProcessingActionParentFK;

        private Department _DepartmentActionBy;

        private Frequency _FrequencyDurationUnit;

        #endregion

        #region Constructors

        public PropertyOwnershipChangeProcessingAction()
        {
        }

        #endregion

        #region Primitive Properties

        [Editable(false)]
        [StringLength(30)]
        public string _ModelName => GetType().Name.ToString(CultureInfo.InvariantCulture);

        [Editable(false)]
        [StringLength(30)]
        public string _TableName => this.GetTableAttribute().Name.ToString(CultureInfo.InvariantCulture);

        [Editable(false)]
        [StringLength(130)]
        public string _SelectSQL => $"{this.GetTableAttribute().Schema}.{this.GetTableAttribute().Name}";

        /// <summary>  Unique identifier</summary>
        [Key]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>  Unique identifier of the  process action.</summary>
        public int ProcessingActionFK
        {
            get { return _ProcessingActionFK; }
            set { _ProcessingActionFK = value; }
        }

        public int? ParentFK
        {
            get { return _ParentFK; }
            set { _ParentFK = value; }
        }

        public int ActionBy
        {
            get { return _ActionBy; }
            set { _ActionBy = value; }
        }

        public string ActionRequired
        {
            get { return _ActionRequired; }

            set { _ActionRequired = value; }
        }

        public int ExpectedDuration
        {
            get { return _ExpectedDuration; }
            set { _ExpectedDuration = value; }
        }

        public int DurationUnit
        {
            get { return _DurationUnit; }
            set { _DurationUnit = value; }
        }

        public string SortOrder
        {
            get { return _SortOrder; }

            set { _SortOrder = value; }
        }

        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }

        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        #endregion

        #region Text

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(":", ": ").Replace(",", ", ").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(":\"True\"", ":true").Replace(":\"False\"", ":false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            var sb = new StringBuilder("{");
            sb.Append(EntryID >= 1 ? $"\"EntryID\":\"{EntryID}\"" : "\"EntryID\":null");
            if (ProcessingActionFK >= 1)
            {
                sb.Append(withParents
                    ? $",\"ProcessingActionProcessingActionFK\":{ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents)}"
                    : $",\"ProcessingActionFK\":\"{ProcessingActionFK}\"");
            }
            if (ParentFK.HasValue)
            {
                sb.Append(withParents
                    ? $",\"PropertyOwnershipChangeProcessingActionParentFK\":{PropertyOwnershipChangeProcessingActionParentFK.ToStringUrlParameters(withParents)}"
                    : $",\"ParentFK\":\"{ParentFK}\"");
            }
            if (ActionBy >= 1)
            {
                sb.Append(withParents
                    ? $",\"DepartmentActionBy\":{DepartmentActionBy.ToStringUrlParameters(withParents)}"
                    : $",\"ActionBy\":\"{ActionBy}\"");
            }
            sb.Append(string.IsNullOrEmpty(ActionRequired) ? ",\"ActionRequired\":null" : $",\"ActionRequired\":\"{JsonText(ActionRequired)}\"");
            sb.Append(ExpectedDuration < 1 ? ",\"ExpectedDuration\":null" : $",\"ExpectedDuration\":\"{ExpectedDuration}\"");
            if (DurationUnit >= 1)
            {
                sb.Append(withParents
                    ? $",\"FrequencyDurationUnit\":{FrequencyDurationUnit.ToStringUrlParameters(withParents)}"
                    : $",\"DurationUnit\":\"{DurationUnit}\"");
            }
            sb.Append(string.IsNullOrEmpty(SortOrder) ? ",\"SortOrder\":null" : $",\"SortOrder\":\"{JsonText(SortOrder)}\"");
            sb.Append($",\"IsRequired\":\"{IsRequired}\"");
            sb.Append(CreatedBy.HasValue ? $",\"CreatedBy\":\"{CreatedBy}\"" : ",\"CreatedBy\":null");
            sb.Append(CreatedOn.HasValue ? $",\"CreatedOn\":\"{CreatedOn}\"" : ",\"CreatedOn\":null");
            sb.Append(UpdatedBy.HasValue ? $",\"UpdatedBy\":\"{UpdatedBy}\"" : ",\"UpdatedBy\":null");
            sb.Append(UpdatedOn.HasValue ? $",\"UpdatedOn\":\"{UpdatedOn}\"" : ",\"UpdatedOn\":null");
            sb.Append($",\"IsDeleted\":\"{IsDeleted}\"");
            sb.Append($",\"SysRowVersion\":\"{SysRowVersion}\"");
            sb.Append(string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : $",\"SysRef\":\"{JsonText(SysRef)}\"");
            sb.Append("}");
            return sb.ToString();
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        private static string JsonText(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        #endregion

        #region Navigation Properties

        [InverseProperty("PropertyOwnershipChangeProcessingActionProcessingActionFKs")]
        [ForeignKey(nameof(ProcessingActionFK))]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                return ProcessingActionFK < 1 ? null : (_ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X($"SELECT * FROM tbProcessingAction WHERE EntryID = {ProcessingActionFK.ToString()}").FirstOrDefault()));
            } }

        [InverseProperty("PropertyOwnershipChangeProcessingActionParentFKs")]
        [ForeignKey(nameof(ParentFK))]
        public virtual PropertyOwnershipChangeProcessingAction PropertyOwnershipChangeProcessingActionParentFK
        {
            get
            {
                return ParentFK == null ? null : (_PropertyOwnershipChangeProcessingActionParentFK ?? (_PropertyOwnershipChangeProcessingActionParentFK = DTO.PropertyOwnershipChangeProcessingAction_X($"SELECT * FROM tbPropertyOwnershipChangeProcessingAction WHERE EntryID = {ParentFK.ToString()}").FirstOrDefault()));
            } }

        [InverseProperty("PropertyOwnershipChangeProcessingActionActionBys")]
        [ForeignKey(nameof(ActionBy))]
        public virtual Department DepartmentActionBy
        {
            get
            {
                return ActionBy < 1 ? null : (_DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X($"SELECT * FROM tbDepartment WHERE EntryID = {ActionBy.ToString()}").FirstOrDefault()));
            } }

        [InverseProperty("PropertyOwnershipChangeProcessingActionDurationUnits")]
        [ForeignKey(nameof(DurationUnit))]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                return DurationUnit < 1 ? null : (_FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X($"SELECT * FROM tbFrequency WHERE EntryID = {DurationUnit.ToString()}").FirstOrDefault()));
            } }

        #endregion

        #region Static methods

        #region All
        private static string _SysDataSP = "asPropertyOwnershipChangeProcessingAction_All_JSON";
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"DECLARE @RC int EXECUTE @RC = {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @UserLoginGUID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @pageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion

        #region RowFirst
        public static string RowFirst(int id, string search = "")
        {
            return $"DECLARE @RC int EXECUTE @RC = {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @UserLoginGUID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @load_at_row = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion

        #region RowLast
        public static string RowLast(int id, string search = "")
        {
            return $"DECLARE @RC int EXECUTE @RC = {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @UserLoginGUID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @go_last_row = 1, @load_at_row = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion



        #region RowPrevious
        public static string RowPrevious(int id, string search = "")
        {
            return $"DECLARE @RC int EXECUTE @RC = {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @UserLoginGUID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @go_previous_row = 1, @load_at_row = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion

        #region RowNext
        public static string RowNext(int id, string search = "")
        {
            return $"DECLARE @RC int EXECUTE @RC = {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @UserLoginGUID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', @search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @go_next_row = 1, @load_at_row = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion



        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyOwnershipChangeProcessingAction_Search
    {
        #region Primitive Properties

        private int? _EntryID_1;

        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private int? _EntryID_2;

        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private int? _ProcessingActionFK_1;

        public int? ProcessingActionFK_1
        {
            get { return _ProcessingActionFK_1; }
            set { _ProcessingActionFK_1 = value; }
        }

        private int? _ProcessingActionFK_2;

        public int? ProcessingActionFK_2
        {
            get { return _ProcessingActionFK_2; }
            set { _ProcessingActionFK_2 = value; }
        }

        private int? _ParentFK_1;

        public int? ParentFK_1
        {
            get { return _ParentFK_1; }
            set { _ParentFK_1 = value; }
        }

        private int? _ParentFK_2;

        public int? ParentFK_2
        {
            get { return _ParentFK_2; }
            set { _ParentFK_2 = value; }
        }

        private int? _ActionBy_1;

        public int? ActionBy_1
        {
            get { return _ActionBy_1; }
            set { _ActionBy_1 = value; }
        }

        private int? _ActionBy_2;

        public int? ActionBy_2
        {
            get { return _ActionBy_2; }
            set { _ActionBy_2 = value; }
        }

        private string _ActionRequired_1;

        public string ActionRequired_1
        {
            get { return _ActionRequired_1; }
            set { _ActionRequired_1 = value; }
        }

        private int? _ExpectedDuration_1;

        public int? ExpectedDuration_1
        {
            get { return _ExpectedDuration_1; }
            set { _ExpectedDuration_1 = value; }
        }

        private int? _ExpectedDuration_2;

        public int? ExpectedDuration_2
        {
            get { return _ExpectedDuration_2; }
            set { _ExpectedDuration_2 = value; }
        }

        private int? _DurationUnit_1;

        public int? DurationUnit_1
        {
            get { return _DurationUnit_1; }
            set { _DurationUnit_1 = value; }
        }

        private int? _DurationUnit_2;

        public int? DurationUnit_2
        {
            get { return _DurationUnit_2; }
            set { _DurationUnit_2 = value; }
        }

        private string _SortOrder_1;

        public string SortOrder_1
        {
            get { return _SortOrder_1; }
            set { _SortOrder_1 = value; }
        }

        private bool? _IsRequired_1;

        public bool? IsRequired_1
        {
            get { return _IsRequired_1; }
            set { _IsRequired_1 = value; }
        }

        #endregion


        #region  Search
        private string _SysDataSP = "asPropertyOwnershipChangeProcessingAction_All_JSON";

        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }
        #if REPEAT // built in PropertyOwnershipChangeProcessingAction_Search.cs
        public string Search()
        {
            return $"DECLARE @RC int EXECUTE @RC = {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @UserLoginGUID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}'{(EntryID_1 == null ? "" : $",@EntryID_1 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}{(EntryID_2 == null ? "" : $",@EntryID_2 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(ProcessingActionFK_1 == null ? "" : $",@ProcessingActionFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)}")}{(ProcessingActionFK_2 == null ? "" : $",@ProcessingActionFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)}")}{(ParentFK_1 == null ? "" : $",@ParentFK_1 = {ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)}")}{(ParentFK_2 == null ? "" : $",@ParentFK_2 = {ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)}")}{(ActionBy_1 == null ? "" : $",@ActionBy_1 = {ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)}")}{(ActionBy_2 == null ? "" : $",@ActionBy_2 = {ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)}")}{(ActionRequired_1 == null ? "" : $",@ActionRequired_1 = {ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)}")}{(ExpectedDuration_1 == null ? "" : $",@ExpectedDuration_1 = {ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)}")}{(ExpectedDuration_2 == null ? "" : $",@ExpectedDuration_2 = {ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)}")}{(DurationUnit_1 == null ? "" : $",@DurationUnit_1 = {ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)}")}{(DurationUnit_2 == null ? "" : $",@DurationUnit_2 = {ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)}")}{(SortOrder_1 == null ? "" : $",@SortOrder_1 = {ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)}")}{(IsRequired_1 == null ? "" : $",@IsRequired_1 = {ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)}")}";
        }
        #endif

        #endregion
    }

}
