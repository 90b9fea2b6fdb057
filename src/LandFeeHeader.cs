using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Mail;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbLandFeeHeader", Schema = "dbo")]
    public class LandFeeHeader
    {
        #region Properties 

        public virtual int EntryID { get; set; }
        public virtual string LandFeeRef { get; set; }
        public virtual DateTime BillDate { get; set; }
        public virtual int PlotFK { get; set; }
        public virtual int CustomerFK { get; set; }
        public virtual int? BillDetailsFK { get; set; }
        public virtual int? CreatedBy { get; set; }
        public virtual DateTime? CreatedOn { get; set; }
        public virtual int? UpdatedBy { get; set; }
        public virtual DateTime? UpdatedOn { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual long SysRowVersion { get; set; }
        public virtual string SysRef { get; set; }
        public string _ModelName => "LandFeeHeader";
        public string _TableName => "tbLandFeeHeader";
        public string _SelectSQL => "LandFeeHeader_Load";
        public static string SysDataSP = "SysData_Tables";
        public override string ToString() => ToStringUrlParameters().Replace("{{root}}", "?").Replace("{{q}}", "").Replace("{", "");

        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("{{root}}", "?").Replace("{{q}}", "").Replace("\'", "\"").Replace("False", "false").Replace("True", "true");

        public string ToStringUrlParameters(bool withParents = false) => "{{root}}" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "{{q}}" + "") + (string.IsNullOrEmpty(LandFeeRef) ? "" : "LandFeeRef=" + LandFeeRef + "{{q}}") + "" + "BillDate=" + BillDate.ToString() + "{{q}}" + (PlotFK >= 1 ? withParents ? "Plot=" + PlotPlotFK.ToStringUrlParameters(withParents) + "{{end}}" + "" : "PlotFK=" + PlotFK + "{{q}}" + "" : "") + (CustomerFK < 1 ? "" : withParents ? "Customer=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "{{end}}" + "" : "CustomerFK=" + CustomerFK + "{{q}}" + "") + (BillDetailsFK == null ? "" : withParents ? "BillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "{{end}}" + "" : "BillDetailsFK=" + BillDetailsFK + "{{q}}" + "") + (CreatedBy == null ? "CreatedBy={{q}}" : "CreatedBy=" + CreatedBy + "{{q}}") + (CreatedOn == null ? "CreatedOn={{q}}" : "CreatedOn=" + CreatedOn + "{{q}}") + (UpdatedBy == null ? "UpdatedBy={{q}}" : "UpdatedBy=" + UpdatedBy + "{{q}}") + (UpdatedOn == null ? "UpdatedOn={{q}}" : "UpdatedOn=" + UpdatedOn + "{{q}}") + "" + "IsDeleted=" + IsDeleted + "{{q}}" + "" + "SysRowVersion=" + SysRowVersion + "{{q}}" + (string.IsNullOrEmpty(SysRef) ? "SysRef={{q}}" : "SysRef=" + SysRef + "{{q}}") + "{{end}}";
        public string ToStringUrl() => ToStringUrlParameters().Replace("{{root}}", "").Replace("{{end}}", "").Replace("{{q}}", "");

        #endregion 

        private Plot _PlotPlotFK;
        private Customer _CustomerCustomerFK;
        private BillDetails _BillDetailsBillDetailsFK;

        #region Virtual

        [ForeignKey("PlotFK")]
        [InverseProperty("LandFeeHeaderPlotFKs")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                if (PlotFK < 1)
                    return null;
                else
                    return _PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID = " + PlotFK).FirstOrDefault());
            }
        }

        [ForeignKey("CustomerFK")]
        [InverseProperty("LandFeeHeaderCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (CustomerFK < 1)
                    return null;
                else
                    return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).FirstOrDefault());
            }
        }

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("LandFeeHeaderBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (BillDetailsFK == null)
                    return null;
                else
                    return _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
            }
        }

        public virtual async System.Threading.Tasks.Task<ICollection<LandFeeDetails>> LandFeeDetailsLandFeeHeaderFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.LandFeeDetails_X("SELECT * FROM tbLandFeeDetails WHERE LandFeeHeaderFK = " + this.EntryID + " " + sqlFilter)
            );
        }


        public virtual async System.Threading.Tasks.Task<ICollection<PlotOwnerShip>> PlotOwnerShipLandFeeHeaderFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.PlotOwnerShip_X("SELECT * FROM tbPlotOwnerShip WHERE LandFeeHeaderFK = " + this.EntryID + " " + sqlFilter)
            );
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " 'tbLandFeeHeader" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  " + pageNo.ToString(CultureInfo.InvariantCulture) + ",  " + pageSize.ToString(CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " 'tbLandFeeHeader" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'first', " + id.ToString(CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " 'tbLandFeeHeader" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'last', " + id.ToString(CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " 'tbLandFeeHeader" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'prev', " + id.ToString(CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " 'tbLandFeeHeader" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'next', " + id.ToString(CultureInfo.InvariantCulture);

        #endregion
    }

    public partial class LandFeeHeader_Search
    {
        public LandFeeHeader_Search()
        {
        }

        #region search props 

        #if REPEAT // built in LandFeeHeader_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string LandFeeRef_1 { get; set; }
        public DateTime? BillDate_1 { get; set; }
        public DateTime? BillDate_2 { get; set; }
        public int? PlotFK_1 { get; set; }
        public int? PlotFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif
        public string SearchSQLProcName { get; set; }
        #if REPEAT // built in LandFeeHeader_Search.cs
        public string SysDataSP { get; set; } = "SysData_Tables";
        public string Search()
        {
            string output = "exec " + SysDataSP + " 'tbLandFeeHeader" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "") + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") + (LandFeeRef_1 == null ? "" : ", @LandFeeRef_1 = " + Utils.valNull(LandFeeRef_1, false)) + (BillDate_1 == null ? "" : ", @BillDate_1 = " + Utils.valNull(Utils.ToDateString(BillDate_1))) + (BillDate_2 == null ? "" : ", @BillDate_2 = " + Utils.valNull(Utils.ToDateString(BillDate_2))) + (PlotFK_1 == null ? "" : ", @PlotFK_1 = " + Utils.valNull(PlotFK_1.ToString(), true)) + (PlotFK_2 == null ? "" : ", @PlotFK_2 = " + Utils.valNull(PlotFK_2.ToString(), true)) + (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) + (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)) + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true));
            return output;
        }
        #endif

        #endregion 

    }
}
