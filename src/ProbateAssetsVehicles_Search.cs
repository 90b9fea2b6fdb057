using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsVehicles_Search
    {
        // Constructors

        public ProbateAssetsVehicles_Search()
        {
        }

        // Properties

        public string SysDataSP { private get; set; } = "spViewTableRecords @MyUserID='1',@MySession='5999999'";

        /// <summary>
        /// Each _1/_2 pair is added only when its value is non-null, so any criterion left unset is
        /// simply not sent. Numbers go through valNull with true and Notes_1 with false, which
        /// suggests the two are formatted differently.
        /// </summary>
        public string Search()
        {
            // This instance-level SysDataSP has the same default text as the static one on the
            // model but is set separately for each search object.
            return
                "&QuerySP=" + SysDataSP +
                "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
                (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
                (ProbateFK_1 == null ? "" : "&ProbateFK_1=" + Utils.valNull(ProbateFK_1.ToString(), true) + "") +
                (ProbateFK_2 == null ? "" : "&ProbateFK_2=" + Utils.valNull(ProbateFK_2.ToString(), true) + "") +
                (VehicleFK_1 == null ? "" : "&VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) + "") +
                (VehicleFK_2 == null ? "" : "&VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) + "") +
                (CurrentValuation_1 == null
                    ? ""
                    : "&CurrentValuation_1=" + Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
                (CurrentValuation_2 == null
                    ? ""
                    : "&CurrentValuation_2=" + Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
                (Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false)) + "") +
                (ProbateAttachmentFK_1 == null
                    ? ""
                    : "&ProbateAttachmentFK_1=" + Utils.valNull(ProbateAttachmentFK_1.ToString(), true) + "") +
                (ProbateAttachmentFK_2 == null
                    ? ""
                    : "&ProbateAttachmentFK_2=" + Utils.valNull(ProbateAttachmentFK_2.ToString(), true) + "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? CurrentValuation_1 { get; set; }
        public decimal? CurrentValuation_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? ProbateAttachmentFK_1 { get; set; }
        public int? ProbateAttachmentFK_2 { get; set; }
        public int? ProbateFK_1 { get; set; }
        public int? ProbateFK_2 { get; set; }
        public int? VehicleFK_1 { get; set; }
        public int? VehicleFK_2 { get; set; }
    }

    public partial class ProbateAssetsVehiclesDistribution_Search
    {
        // Constructors

        public ProbateAssetsVehiclesDistribution_Search()
        {
        }

        // Properties

        #if REPEAT // built in ProbateAssetsVehiclesDistribution_Search.cs
        public string SysDataSP { private get; set; } = "spViewTableRecords @MyUserID='1',@MySession='5999999'";
        #endif

        /// <summary>
        /// The same rules apply as for the vehicle search: only non-null criteria are emitted, and
        /// with no criteria set the output holds only QuerySP and the two session values.
        /// </summary>
        public string Search()
        {
            return
                "&QuerySP=" + SysDataSP +
                "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
                (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
                (ProbateAssetsVehiclesFK_1 == null
                    ? ""
                    : "&ProbateAssetsVehiclesFK_1=" + Utils.valNull(ProbateAssetsVehiclesFK_1.ToString(), true) + "") +
                (ProbateAssetsVehiclesFK_2 == null
                    ? ""
                    : "&ProbateAssetsVehiclesFK_2=" + Utils.valNull(ProbateAssetsVehiclesFK_2.ToString(), true) + "") +
                (ProbateRelativesFK_1 == null
                    ? ""
                    : "&ProbateRelativesFK_1=" + Utils.valNull(ProbateRelativesFK_1.ToString(), true) + "") +
                (ProbateRelativesFK_2 == null
                    ? ""
                    : "&ProbateRelativesFK_2=" + Utils.valNull(ProbateRelativesFK_2.ToString(), true) + "") +
                (AmountDue_1 == null ? "" : "&AmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
                (AmountDue_2 == null ? "" : "&AmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "");
        }
    }
}
