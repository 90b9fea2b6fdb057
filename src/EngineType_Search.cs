using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EngineType_Search
    {

        #if REPEAT // built in MessagesModel.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public string EngineTypeName_1 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public int? BuiltBy_1 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public short? YearBuilt_1 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public int? CapacityKwh_1 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public byte? CylinderCount_1 { get; set; }
        #endif
        
        #if REPEAT // built in MessagesModel.cs
        public int? StrokeLength_1 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public string EngineTypeName_2 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public int? BuiltBy_2 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public short? YearBuilt_2 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public int? CapacityKwh_2 { get; set; }
        #endif

        #if REPEAT // built in MessagesModel.cs
        public byte? CylinderCount_2 { get; set; }
        #endif
        
        #if REPEAT // built in MessagesModel.cs
        public int? StrokeLength_2 { get; set; }
        #endif
        
        private string _SPName = "SPNAME";
        public string SysDataSP { private get { return _SPName; } set { _SPName = value; } }
        public string Search()
        {
            string search = "";
            search +=
@"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
@ActionType = 'ALL'
,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
@"  ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
(EngineTypeName_1 != null ? ",@EngineTypeName_1=" + Utils.valNull(EngineTypeName_1) : "") +
(BuiltBy_1.HasValue ? ",@BuiltBy_1=" + Utils.valNull(BuiltBy_1.ToString(), true) : "") +
(BuiltBy_2.HasValue ? ",@BuiltBy_2=" + Utils.valNull(BuiltBy_2.ToString(), true) : "") +
(YearBuilt_1.HasValue ? ",@YearBuilt_1=" + Utils.valNull(YearBuilt_1.ToString(), true) : "") +
(YearBuilt_2.HasValue ? ",@YearBuilt_2=" + Utils.valNull(YearBuilt_2.ToString(), true) : "") +
(CapacityKwh_1.HasValue ? ",@CapacityKwh_1=" + Utils.valNull(CapacityKwh_1.ToString(), true) : "") +
(CapacityKwh_2.HasValue ? ",@CapacityKwh_2=" + Utils.valNull(CapacityKwh_2.ToString(), true) : "") +
(CylinderCount_1.HasValue ? ",@CylinderCount_1=" + Utils.valNull(CylinderCount_1.ToString(), true) : "") +
(CylinderCount_2.HasValue ? ",@CylinderCount_2=" + Utils.valNull(CylinderCount_2.ToString(), true) : "") +
(StrokeLength_1.HasValue ? ",@StrokeLength_1=" + Utils.valNull(StrokeLength_1.ToString(), true) : "") +
(StrokeLength_2.HasValue ? ",@StrokeLength_2=" + Utils.valNull(StrokeLength_2.ToString(), true) : "");
            return search;
        }
    }

}
