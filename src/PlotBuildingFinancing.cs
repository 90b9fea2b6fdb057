using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
    //The model class for the generated c# class PlotBuildingFinancing from table tbPlotBuildingFinancing
    #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
    [Table("tbPlotBuildingFinancing", Schema = "dbo")]
    #endif
    public partial class PlotBuildingFinancing
    {
        private PlotBuilding _PlotBuildingFK;
        private Customer _FinancingSourceFK;

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public PlotBuildingFinancing()
        {
        }
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public string _ModelName { get { return nameof(PlotBuildingFinancing); } }
        public string _TableName { get { return "tbPlotBuildingFinancing"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbPlotBuildingFinancing"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                   .Replace("&PlotBuilding.PlotBuildingFK=", "&PlotBuildingFK=")
                   .Replace("&Customer.FinancingSourceFK=", "?")
                   .Replace("&", "");
        }

        //Create a JSON string from the parameters
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                   .Replace("&PlotBuilding.PlotBuildingFK=", "&PlotBuildingFK=")
                   .Replace("&Customer.FinancingSourceFK=", "?")
                   .Replace("EntryID=", "\"EntryID\":").Replace("\\u0026", ",").Replace("\\u003d", ":");
        }

        //Prepare the url parameters
        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string urlParams = "?" +
                "EntryID=" + (EntryID > 0 ? EntryID.ToString() + "&" : "0&") +
                (PlotBuildingFK <= 0 ? "" : withParents ? "PlotBuilding.PlotBuildingFK=" + PlotBuildingPlotBuildingFK.ToStringUrlParameters(withParents) +"&" : "PlotBuilding.PlotBuildingFK=" + PlotBuildingFK.ToString() + "&") +
                (FinancingSourceFK <= 0 ? "" : withParents ? "Customer.FinancingSourceFK=" + CustomerFinancingSourceFK.ToStringUrlParameters(withParents) +"&" : "Customer.FinancingSourceFK=" + FinancingSourceFK.ToString() + "&") +
                "Amount=" + (Amount == 0 ? "0" : Amount.ToString()) + "&" +
                "AvailabilityDate=" + AvailabilityDate.ToString() + "&" +
                "IsFinancingConfirmed=" + IsFinancingConfirmed.ToString() + "&" +
                "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
            return urlParams;
        }
        #endif
        public string ToStringUrl()
        {
            string _u = ToStringUrlParameters(false).Replace("?", "");
            return _u.Replace("&", "");
        }
        //A foreign key field for a table
        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        [ForeignKey("PlotBuildingFK")]
        [InverseProperty("PlotBuildingFinancingPlotBuildingFKs")] //InverseProperty-PK table has access to child table so can be used to change icollection variable names
        public virtual PlotBuilding PlotBuildingPlotBuildingFK
        {
            get { return PlotBuildingFK < 1 ? null : _PlotBuildingFK ?? (_PlotBuildingFK = DTO.PlotBuilding_X("SELECT * FROM tbPlotBuilding WHERE EntryID=" + PlotBuildingFK.ToString()).FirstOrDefault()); }
        }
        [ForeignKey("FinancingSourceFK")]
        [InverseProperty("PlotBuildingFinancingFinancingSourceFKs")] //InverseProperty-PK table has access to child table so can be used to change icollection variable names
        public virtual Customer CustomerFinancingSourceFK
        {
            get { return FinancingSourceFK < 1 ? null : _FinancingSourceFK ?? (_FinancingSourceFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FinancingSourceFK.ToString()).FirstOrDefault()); }
        }
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public static string SysDataSP { private get; set; } = "pPlotBuildingFinancing";
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotBuildingFinancing.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchValue=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }
}
