using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models;

public partial class Vessel_Search
{
    #if REPEAT // built in Vessel_Search.Criteria.cs
    [JsonIgnore]
    public string SysDataSP
    {
        private get;
        set;
    } = "select * from dbo.vwVessel";
    #endif


    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? EntryID_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? EntryID_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? VesselTypeFK_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? VesselTypeFK_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public string OriginalName_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public string OriginalName_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public byte? DeckCount_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public byte? DeckCount_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public byte? MastCount_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public byte? MastCount_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? TonnageGross_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? TonnageGross_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? TonnageNet_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? TonnageNet_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? TonnageRegistered_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? TonnageRegistered_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public short? YearBuilt_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public short? YearBuilt_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? BuiltBy_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? BuiltBy_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? Length_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? Length_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? Breadth_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? Breadth_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? MouldedDepth_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? MouldedDepth_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? VesselMaterialFK_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public int? VesselMaterialFK_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public string VesselId_1
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public string VesselId_2
    {
        get;
        set;
    }
    #endif

    #if REPEAT // built in Vessel_Search.Criteria.cs
    public string Search()
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ((!EntryID_1.HasValue) ? "" : (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) + ((!VesselTypeFK_1.HasValue) ? "" : (", @VesselTypeFK_1=" + Utils.valNull(VesselTypeFK_1.ToString(), true))) + ((!VesselTypeFK_2.HasValue) ? "" : (", @VesselTypeFK_2=" + Utils.valNull(VesselTypeFK_2.ToString(), true))) + ((OriginalName_1 == null) ? "" : (", @OriginalName_1=" + Utils.valNull(OriginalName_1, false))) + ((!DeckCount_1.HasValue) ? "" : (", @DeckCount_1=" + Utils.valNull(DeckCount_1.ToString(), true))) + ((!DeckCount_2.HasValue) ? "" : (", @DeckCount_2=" + Utils.valNull(DeckCount_2.ToString(), true))) + ((!MastCount_1.HasValue) ? "" : (", @MastCount_1=" + Utils.valNull(MastCount_1.ToString(), true))) + ((!MastCount_2.HasValue) ? "" : (", @MastCount_2=" + Utils.valNull(MastCount_2.ToString(), true))) + ((!TonnageGross_1.HasValue) ? "" : (", @TonnageGross_1=" + Utils.valNull(TonnageGross_1.ToString(), true))) + ((!TonnageGross_2.HasValue) ? "" : (", @TonnageGross_2=" + Utils.valNull(TonnageGross_2.ToString(), true))) + ((!TonnageNet_1.HasValue) ? "" : (", @TonnageNet_1=" + Utils.valNull(TonnageNet_1.ToString(), true))) + ((!TonnageNet_2.HasValue) ? "" : (", @TonnageNet_2=" + Utils.valNull(TonnageNet_2.ToString(), true))) + ((!TonnageRegistered_1.HasValue) ? "" : (", @TonnageRegistered_1=" + Utils.valNull(TonnageRegistered_1.ToString(), true))) + ((!TonnageRegistered_2.HasValue) ? "" : (", @TonnageRegistered_2=" + Utils.valNull(TonnageRegistered_2.ToString(), true))) + ((!YearBuilt_1.HasValue) ? "" : (", @YearBuilt_1=" + Utils.valNull(YearBuilt_1.ToString(), true))) + ((!YearBuilt_2.HasValue) ? "" : (", @YearBuilt_2=" + Utils.valNull(YearBuilt_2.ToString(), true))) + ((!BuiltBy_1.HasValue) ? "" : (", @BuiltBy_1=" + Utils.valNull(BuiltBy_1.ToString(), true))) + ((!BuiltBy_2.HasValue) ? "" : (", @BuiltBy_2=" + Utils.valNull(BuiltBy_2.ToString(), true))) + ((!Length_1.HasValue) ? "" : (", @Length_1=" + Utils.valNull(Length_1.ToString(), true))) + ((!Length_2.HasValue) ? "" : (", @Length_2=" + Utils.valNull(Length_2.ToString(), true))) + ((!Breadth_1.HasValue) ? "" : (", @Breadth_1=" + Utils.valNull(Breadth_1.ToString(), true))) + ((!Breadth_2.HasValue) ? "" : (", @Breadth_2=" + Utils.valNull(Breadth_2.ToString(), true))) + ((!MouldedDepth_1.HasValue) ? "" : (", @MouldedDepth_1=" + Utils.valNull(MouldedDepth_1.ToString(), true))) + ((!MouldedDepth_2.HasValue) ? "" : (", @MouldedDepth_2=" + Utils.valNull(MouldedDepth_2.ToString(), true))) + ((!VesselMaterialFK_1.HasValue) ? "" : (", @VesselMaterialFK_1=" + Utils.valNull(VesselMaterialFK_1.ToString(), true))) + ((!VesselMaterialFK_2.HasValue) ? "" : (", @VesselMaterialFK_2=" + Utils.valNull(VesselMaterialFK_2.ToString(), true))) + ((VesselId_1 == null) ? "" : (", @VesselId_1=" + Utils.valNull(VesselId_1, false)));
    }
    #endif
}
