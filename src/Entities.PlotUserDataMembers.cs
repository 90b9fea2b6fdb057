// Members that brought-in BusinessLogic files read on entity classes that lacked them, typed as their uses show.
// Each block names the file that reads the members.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // BusinessLogic.Pensioner-Plot.cs (PlotLogEvent: the plot notice)
    public partial class Plot
    {
        public int? CollectedViaFK { get; set; }
        public int? PlotCategoryFK { get; set; }
        public int? OrgMDAFK { get; set; }
        public int? NoncorporateFK { get; set; }
        public int? PlotStatusFK { get; set; }
        public string FileNo { get; set; }
        public decimal Size { get; set; }
    }

    // BusinessLogic.ProbateAssetsVehicles-ProbateLiabilities.cs: the record types of notice hooks whose bodies are empty; no member of them is read.
    public partial class RequestForQuotes { }
    public partial class Requisitions { }
    public partial class Invoices { }
    public partial class Statements { }
    public partial class UserTimesheet { }
    public partial class ClaimInvoice { }
    public partial class LeaveApplications { }
    public partial class ProbateAssetsBank { }
    public partial class ProbateAssetsCompany { }

    // BusinessLogic.TruckRouting-UnitsOfMeasure.cs (the user-data notice)
    public partial class UserData
    {
        public string Name { get; set; }
        public string Role { get; set; }
        public DateTime? RegistryDate { get; set; }
        public bool? Locked { get; set; }
        public string MobileNumber { get; set; }
        public string LanguageCode { get; set; }
        public int? RecordsPage { get; set; }
        public int? GroupRecordsPage { get; set; }
        public decimal? CounterReportRecords { get; set; }
        public decimal? IntervalCounterReport { get; set; }
    }

    // BusinessLogic.TruckRouting-UnitsOfMeasure.cs: an attachment's stored path under the data repository, and its file name by the name the
    // notice reads it (Filename).
    public partial class UserDataAttachment
    {
        public string Path { get; set; }
        [JsonIgnore, NotMapped] public string FileName => Filename;
    }

    /// <summary>
    /// The host's settings (BusinessLogic.TruckRouting-UnitsOfMeasure.cs): DataRepository, the folder that attachments' stored paths are under,
    /// from the appSettings key Host.DataRepository, as the notice reads Host.Url.
    /// </summary>
    public static class Host
    {
        public static string DataRepository => MyCode.Utils.GetConfigValue("Host.DataRepository");
    }
}
