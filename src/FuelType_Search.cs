namespace ErpWeb.Services.Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class FuelType_Search {
    public string SysDataSP { private get; set; } = $"dbo.[spFuelTypeSearch]";

    #if REPEAT // built in FuelType.Mapped.cs
    public int? EntryID_1 { get; set; } = null;
    public int? EntryID_2 { get; set; } = null;
    public string FuelTypeName_1 { get; set; } = null;
    public string FuelTypeName_2 { get; set; } = null;
    #endif

    public string Search() {
        var returnValue = $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'" +
            ((!EntryID_1.HasValue) ? "" : $", @EntryID_1 = {MyCode.Utils.valNull(EntryID_1.ToString(), true)}") +
            ((!EntryID_2.HasValue) ? "" : $", @EntryID_2 = {MyCode.Utils.valNull(EntryID_2.ToString(), true)}") +
            ((FuelTypeName_1 == null) ? "" : $", @FuelTypeName_1 = {MyCode.Utils.valNull(FuelTypeName_1, false)}");
        return returnValue;
    }
}
