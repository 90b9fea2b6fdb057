using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A processing action undertaken in proccessing vessel ownership representation(transfer) application.
    /// </summary>
    public partial class VesselOwnershipAppnProcessingAction_Search
    {
        string _sysDataSP = global::A.OTWB.B(971847);
        /// <summary>
        /// Name of SP to use for Select, List & Search 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppnProcessingAction_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessingAction_Search.Criteria.cs
        public string Search()
        {
            return
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(),true))+ (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(),true))+ (ProcessingActionFK_1 == null ? "" : global::A.OTWB.B(258966) + MyCode.Utils.valNull(ProcessingActionFK_1.ToString(),true))+ (ProcessingActionFK_2 == null ? "" : global::A.OTWB.B(259019) + MyCode.Utils.valNull(ProcessingActionFK_2.ToString(),true))+ (ParentFK_1 == null ? "" : global::A.OTWB.B(197817) + MyCode.Utils.valNull(ParentFK_1.ToString(),true))+ (ParentFK_2 == null ? "" : global::A.OTWB.B(197850) + MyCode.Utils.valNull(ParentFK_2.ToString(),true))+ (ActionBy_1 == null ? "" : global::A.OTWB.B(210667) + MyCode.Utils.valNull(ActionBy_1.ToString(),true))+ (ActionBy_2 == null ? "" : global::A.OTWB.B(210700) + MyCode.Utils.valNull(ActionBy_2.ToString(),true))+ (ActionRequired_1 == null ? "" : global::A.OTWB.B(259072) + MyCode.Utils.valNull(ActionRequired_1))+ (ExpectedDuration_1 == null ? "" : global::A.OTWB.B(259117) + MyCode.Utils.valNull(ExpectedDuration_1.ToString(),true))+ (ExpectedDuration_2 == null ? "" : global::A.OTWB.B(259166) + MyCode.Utils.valNull(ExpectedDuration_2.ToString(),true))+ (DurationUnit_1 == null ? "" : global::A.OTWB.B(259215) + MyCode.Utils.valNull(DurationUnit_1.ToString(),true))+ (DurationUnit_2 == null ? "" : global::A.OTWB.B(259256) + MyCode.Utils.valNull(DurationUnit_2.ToString(),true))+ (SortOrder_1 == null ? "" : global::A.OTWB.B(259297) + MyCode.Utils.valNull(SortOrder_1))+ (IsRequired_1 == null ? "" : global::A.OTWB.B(25044) + MyCode.Utils.valNull(IsRequired_1.ToString(),true));
        }
        #endif
    }
}
