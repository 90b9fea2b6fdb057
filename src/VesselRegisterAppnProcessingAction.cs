using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselRegisterAppnProcessingAction", Schema="dbo")]
    public partial class VesselRegisterAppnProcessingAction 
    {
        public VesselRegisterAppnProcessingAction()
        {
        }

		public string _ModelName { get { return OTWB.B(976209); } }
		public string _TableName { get { return OTWB.B(976278); } }
		public string _SelectSQL { get { return OTWB.B(976351); } }

        public override string ToString() { return ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079)); }
		public string ToStringUrlParameters(bool withParents = false)
		{
            return OTWB.B(8419)
                + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
                + (ProcessingActionFK < 1 ? "" : (!withParents ? OTWB.B(258029) + ProcessingActionFK.ToString() + OTWB.B(6461) : OTWB.B(258076) + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + OTWB.B(3607)))
                + (!ParentFK.HasValue ? "" : (withParents ? OTWB.B(196864) + VesselRegisterAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) 
                    : OTWB.B(196837) + ParentFK.ToString() + OTWB.B(6461)))
                + (ActionBy < 1 ? "" : (withParents ? OTWB.B(258123) + DepartmentActionBy.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(209861) + ActionBy.ToString() + OTWB.B(6461)))
                + (string.IsNullOrEmpty(ActionRequired) ? OTWB.B(258189) : OTWB.B(258150) + ActionRequired + OTWB.B(6461))
                + (this.ExpectedDuration < 1 ? OTWB.B(258273) : OTWB.B(258230) + this.ExpectedDuration.ToString() + OTWB.B(6461))
                + (DurationUnit < 1 ? "" : (withParents ? OTWB.B(258353) + FrequencyDurationUnit.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(258318) + DurationUnit.ToString() + OTWB.B(6461)))
                + (string.IsNullOrEmpty(SortOrder) ? OTWB.B(258417) : OTWB.B(258388) + SortOrder + OTWB.B(6461))
                + OTWB.B(24846) + IsRequired.ToString() + OTWB.B(6461)
                + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))
                + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))
                + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))
                + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))
                + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(6461)
                + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461)
                + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
		}

		public string ToStringUrl()
		{
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
		}

        #region Virtual ForeignKey Caches (LazyLoading)

		    /// <summary>Invoke using Task.GetAwaiter().GetResult() if used in a non-async method.</summary>
            public virtual async Task<ICollection<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessingVesselRegisterAppnProcessingActionFKs(string sqlFilter = "") { 
		        return DTO.VesselRegisterAppnProcessing_X(OTWB.B(258448) + EntryID.ToString() + sqlFilter);
		    }

		    /// <summary>Invoke using Task.GetAwaiter().GetResult() if used in a non-async method.</summary>
            public virtual async Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionParentFKs(string sqlFilter = "") { 
		        return DTO.VesselRegisterAppnProcessingAction_X(OTWB.B(976634) + EntryID.ToString() + sqlFilter);
		    }

		    private ProcessingAction processingActionProcessingActionFK;
            [InverseProperty("VesselRegisterAppnProcessingActionProcessingActionFKs")]
            [ForeignKey("ProcessingActionFK")]
    		public virtual ProcessingAction ProcessingActionProcessingActionFK { get { return ProcessingActionFK < 1 ? null : processingActionProcessingActionFK != null ? processingActionProcessingActionFK : processingActionProcessingActionFK = DTO.ProcessingAction_X(OTWB.B(258505) + ProcessingActionFK.ToString()).FirstOrDefault(); } }

		    private VesselRegisterAppnProcessingAction vesselRegisterAppnProcessingActionParentFK;
            [InverseProperty("VesselRegisterAppnProcessingActionParentFKs")]
            [ForeignKey("ParentFK")]
    		public virtual VesselRegisterAppnProcessingAction VesselRegisterAppnProcessingActionParentFK { get { return !ParentFK.HasValue ? null : vesselRegisterAppnProcessingActionParentFK != null ? vesselRegisterAppnProcessingActionParentFK : vesselRegisterAppnProcessingActionParentFK = DTO.VesselRegisterAppnProcessingAction_X(OTWB.B(975814) + ParentFK.ToString()).FirstOrDefault(); } }

		    private Department departmentActionBy;
            [InverseProperty("VesselRegisterAppnProcessingActionActionBys")]
            [ForeignKey("ActionBy")]
    		public virtual Department DepartmentActionBy { get { return ActionBy < 1 ? null : departmentActionBy != null ? departmentActionBy : departmentActionBy = DTO.Department_X(OTWB.B(258698) + ActionBy.ToString()).FirstOrDefault(); } }

		    private Frequency frequencyDurationUnit;
            [InverseProperty("VesselRegisterAppnProcessingActionDurationUnits")]
            [ForeignKey("DurationUnit")]
            public virtual Frequency FrequencyDurationUnit { get { return DurationUnit < 1 ? null : frequencyDurationUnit != null ? frequencyDurationUnit : frequencyDurationUnit = DTO.Frequency_X(OTWB.B(194944) + DurationUnit.ToString()).FirstOrDefault(); } }

		   #endregion

        #region SQL

		private static string sysDataSP = OTWB.B(976462);
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		#region Paging

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#endregion

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int ActionBy { get; set; }
    	public string ActionRequired { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int DurationUnit { get; set; }
    	public int EntryID { get; set; }
    	public string ApplicationActionofflist_ComputedActionFK { get; set; }
    	public string ApplicationActionofflist_ActionbyListAppn { get; set; }
    	public string CommentsShort { get; set; }
    	public int ExpectedDuration { get; set; }
    	public bool IsDeleted { get; set; }
    	public bool IsRequired { get; set; }
    	public int? ParentFK { get; set; }
    	public int ProcessingActionFK { get; set; }
    	public string SortOrder { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	// Names of the users who created and last updated the row (set before a save; not columns).
    	public string CreatedByName { get; set; }
    	public string UpdatedByName { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    } 
    public partial class VesselRegisterAppnProcessingAction_Search
    {
		private string sysDataSP = OTWB.B(976462);
        public VesselRegisterAppnProcessingAction_Search()
        {
        }
		#if REPEAT // built in VesselRegisterAppnProcessingAction_Search.cs
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		public string Search()
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                + (!ProcessingActionFK_1.HasValue ? "" : OTWB.B(258966) + Utils.valNull(ProcessingActionFK_1.ToString(), true))
                + (!ProcessingActionFK_2.HasValue ? "" : OTWB.B(259019) + Utils.valNull(ProcessingActionFK_2.ToString(), true))
                + (!ParentFK_1.HasValue ? "" : OTWB.B(197817) + Utils.valNull(ParentFK_1.ToString(), true))
                + (!ParentFK_2.HasValue ? "" : OTWB.B(197850) + Utils.valNull(ParentFK_2.ToString(), true))
                + (!ActionBy_1.HasValue ? "" : OTWB.B(210667) + Utils.valNull(ActionBy_1.ToString(), true))
                + (!ActionBy_2.HasValue ? "" : OTWB.B(210700) + Utils.valNull(ActionBy_2.ToString(), true))
                + (ActionRequired_1 == null ? "" : OTWB.B(259072) + Utils.valNull(ActionRequired_1, false))
                + (!ExpectedDuration_1.HasValue ? "" : OTWB.B(259117) + Utils.valNull(ExpectedDuration_1.ToString(), true))
                + (!ExpectedDuration_2.HasValue ? "" : OTWB.B(259166) + Utils.valNull(ExpectedDuration_2.ToString(), true))
                + (!DurationUnit_1.HasValue ? "" : OTWB.B(259215) + Utils.valNull(DurationUnit_1.ToString(), true))
                + (!DurationUnit_2.HasValue ? "" : OTWB.B(259256) + Utils.valNull(DurationUnit_2.ToString(), true))
                + (SortOrder_1 == null ? "" : OTWB.B(259297) + Utils.valNull(SortOrder_1, false))
                + (!IsRequired_1.HasValue ? "" : OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true))
                ;
		}
		#endif

		#region Properties

		#if REPEAT // built in VesselRegisterAppnProcessingAction_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ProcessingActionFK_1 { get; set; }
		public int? ProcessingActionFK_2 { get; set; }
		public int? ParentFK_1 { get; set; }
		public int? ParentFK_2 { get; set; }
		public int? ActionBy_1 { get; set; }
		public int? ActionBy_2 { get; set; }
		public string ActionRequired_1 { get; set; }
		public int? ExpectedDuration_1 { get; set; }
		public int? ExpectedDuration_2 { get; set; }
		public int? DurationUnit_1 { get; set; }
		public int? DurationUnit_2 { get; set; }
		public string SortOrder_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
		#endif
		#endregion

    } 
}
