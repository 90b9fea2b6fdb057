using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class PlotOwnerShip_Search
    {
        #region Search Params
#pragma warning disable 1591
        private string _someRandomValue = "task_id";
        #if REPEAT // built in PlotOwnerShip_Search.Criteria.cs
        public PlotOwnerShip_Search() { }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PlotFK_1 { get; set; }
        public int? PlotFK_2 { get; set; }
        public int? OwnerFK_1 { get; set; }
        public int? OwnerFK_2 { get; set; }
        public decimal? OwnershipInterestPercent_1 { get; set; }
        public decimal? OwnershipInterestPercent_2 { get; set; }
        public DateTime? RegisteredDate_1 { get; set; }
        public DateTime? RegisteredDate_2 { get; set; }
        public DateTime? TransferDate_1 { get; set; }
        public DateTime? TransferDate_2 { get; set; }
        public int? LandFeeHeaderFK_1 { get; set; }
        public int? LandFeeHeaderFK_2 { get; set; }
        public int? FiledByFK_1 { get; set; }
        public int? FiledByFK_2 { get; set; }
        public bool? IsApprovalComplete_1 { get; set; }
        public bool? IsApprovalComplete_2 { get; set; }
        #endif
#pragma warning restore 1591
        #endregion

        #if REPEAT // built in PlotOwnerShip_Search.Criteria.cs
        public string Search()
        {
		    string qry = "Exec " + SysDataSP + " @ModelName = 'PlotOwnerShip'," +
                " @whereClause = " + "'UserID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID= " + Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : " and tbPlotOwnerShip.EntryID >= " + Utils.valNull(EntryID_1.ToString(), isStringSql : true)) +
                (EntryID_2 == null ? "" : " and tbPlotOwnerShip.EntryID <= " + Utils.valNull(EntryID_2.ToString(), isStringSql : true)) +
                (PlotFK_1 == null ? "" : " and tbPlotOwnerShip.PlotFK >= " + Utils.valNull(PlotFK_1.ToString(), isStringSql : true)) +
                (PlotFK_2 == null ? "" : " and tbPlotOwnerShip.PlotFK <= " + Utils.valNull(PlotFK_2.ToString(), isStringSql : true)) +
                (OwnerFK_1 == null ? "" : " and tbPlotOwnerShip.OwnerFK >= " + Utils.valNull(OwnerFK_1.ToString(), isStringSql : true)) +
                (OwnerFK_2 == null ? "" : " and tbPlotOwnerShip.OwnerFK <= " + Utils.valNull(OwnerFK_2.ToString(), isStringSql : true)) +
                (OwnershipInterestPercent_1 == null ? "" : " and tbPlotOwnerShip.OwnershipInterestPercent >= " + Utils.valNull(OwnershipInterestPercent_1.ToString(), isStringSql : true)) +
                (OwnershipInterestPercent_2 == null ? "" : " and tbPlotOwnerShip.OwnershipInterestPercent <= " + Utils.valNull(OwnershipInterestPercent_2.ToString(), isStringSql : true)) +
                (RegisteredDate_1 == null ? "" : " and cast(tbPlotOwnerShip.RegisteredDate as date) >= " + Utils.valNull(Utils.ToDateString(RegisteredDate_1))) +
                (RegisteredDate_2 == null ? "" : " and cast(tbPlotOwnerShip.RegisteredDate as date) <= " + Utils.valNull(Utils.ToDateString(RegisteredDate_2))) +
                (TransferDate_1 == null ? "" : " and cast(tbPlotOwnerShip.TransferDate as date) >= " + Utils.valNull(Utils.ToDateString(TransferDate_1))) +
                (TransferDate_2 == null ? "" : " and cast(tbPlotOwnerShip.TransferDate as date) <= " + Utils.valNull(Utils.ToDateString(TransferDate_2))) +
                (LandFeeHeaderFK_1 == null ? "" : " and tbPlotOwnerShip.LandFeeHeaderFK >= " + Utils.valNull(LandFeeHeaderFK_1.ToString(), isStringSql : true)) +
                (LandFeeHeaderFK_2 == null ? "" : " and tbPlotOwnerShip.LandFeeHeaderFK <= " + Utils.valNull(LandFeeHeaderFK_2.ToString(), isStringSql : true)) +
                (FiledByFK_1 == null ? "" : " and tbPlotOwnerShip.FiledByFK >= " + Utils.valNull(FiledByFK_1.ToString(), isStringSql : true)) +
                (FiledByFK_2 == null ? "" : " and tbPlotOwnerShip.FiledByFK <= " + Utils.valNull(FiledByFK_2.ToString(), isStringSql : true)) +
                (IsApprovalComplete_1 == null ? "" : " and tbPlotOwnerShip.IsApprovalComplete = " + Utils.valNull(IsApprovalComplete_1.ToString(), isStringSql : true)) + "'";
    		return qry;
        }
        #endif
    }
}
