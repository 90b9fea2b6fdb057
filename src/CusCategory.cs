using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnerShipProcessing", Schema = "dbo")]
    public class PlotOwnerShipProcessing
    {
        private static string SysDataSP = "select * from tbPlotOwnerShipProcessing where IsDeleted = 0";

        public string _ModelName { get { return "PlotOwnerShipProcessing"; } }
        public string _TableName { get { return "tbPlotOwnerShipProcessing"; } }
        public string _SelectSQL { get { return "select * from tbPlotOwnerShipProcessing"; } }

        #region properties from database

        // PlotOwnerShipProcessingPK
        public int EntryID { get; set; }

        // PlotOwnerShipFK
        public int PlotOwnerShipFK { get; set; }

        // PlotOwnerShipProcessingActionFK
        public int PlotOwnerShipProcessingActionFK { get; set; }

        // ActionBy
        public int ActionBy { get; set; }

        // DateStarted
        public DateTime DateStarted { get; set; }

        // DateCompleted
        public DateTime? DateCompleted { get; set; }

        // Notes
        public string Notes { get; set; }

        // CreatedBy
        public int? CreatedBy { get; set; }

        // CreatedOn
        public DateTime? CreatedOn { get; set; }

        // UpdatedBy
        public int? UpdatedBy { get; set; }

        // UpdatedOn
        public DateTime? UpdatedOn { get; set; }

        // IsDeleted
        public bool IsDeleted { get; set; }

        // SysRowVersion
        public long SysRowVersion { get; set; }

        // SysRef
        public string SysRef { get; set; }

        #endregion

        #region print

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("PlotOwnerShipProcessing?", "").Replace(" onmouseover=", "").Replace(" &", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("PlotOwnerShipProcessing?", "").Replace(" onmouseover=", "&onmouseover=").Replace(" ", "%20").Replace("\"", "%22").Replace("\'", "%27");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "PlotOwnerShipProcessing?"
                // PlotOwnerShipProcessingPK
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                // PlotOwnerShipFK
                + (PlotOwnerShipFK < 1 ? "" : withParents ? "PlotOwnerShip=" + PlotOwnerShipPlotOwnerShipFK.ToStringUrlParameters(withParents) + "&" : "PlotOwnerShipFK=" + PlotOwnerShipFK.ToString() + "&")
                // PlotOwnerShipProcessingActionFK
                + (PlotOwnerShipProcessingActionFK < 1 ? "" : withParents ? "PlotOwnerShipProcessingAction=" + PlotOwnerShipProcessingActionPlotOwnerShipProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "PlotOwnerShipProcessingActionFK=" + PlotOwnerShipProcessingActionFK.ToString() + "&")
                // ActionBy
                + (ActionBy < 1 ? "" : withParents ? "Employee=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "&")
                // DateStarted
                + "DateStarted=" + DateStarted.ToString() + "&"
                // DateCompleted
                + (DateCompleted == null ? "" : "DateCompleted=" + DateCompleted.ToString() + "&")
                // Notes
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                // CreatedBy
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                // CreatedOn
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                // UpdatedBy
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                // UpdatedOn
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                // IsDeleted
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                // SysRowVersion
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                // SysRef
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("PlotOwnerShipProcessing?", "").Replace("&", "").Replace("\"", "");
        }

        #endregion


        #region functions model

        [InverseProperty("PlotOwnerShipProcessingPlotOwnerShipFKs")]
        [ForeignKey("PlotOwnerShipFK")]
        public virtual PlotOwnerShip PlotOwnerShipPlotOwnerShipFK
        {
            get
            {
                if (PlotOwnerShipFK < 1) return null; else return _PlotOwnerShipFK = _PlotOwnerShipFK ?? DTO.PlotOwnerShip_X("SELECT * FROM tbPlotOwnerShip WHERE EntryID=" + PlotOwnerShipFK.ToString()).FirstOrDefault();
            }
        }private PlotOwnerShip _PlotOwnerShipFK;

        [ForeignKey("PlotOwnerShipProcessingActionFK")]
        [InverseProperty("PlotOwnerShipProcessingPlotOwnerShipProcessingActionFKs")]
        public virtual PlotOwnerShipProcessingAction PlotOwnerShipProcessingActionPlotOwnerShipProcessingActionFK
        {
            get
            {
                if (PlotOwnerShipProcessingActionFK < 1) return null; else return _PlotOwnerShipProcessingActionFK = _PlotOwnerShipProcessingActionFK ?? DTO.PlotOwnerShipProcessingAction_X("SELECT * FROM tbPlotOwnerShipProcessingAction WHERE EntryID=" + PlotOwnerShipProcessingActionFK.ToString()).FirstOrDefault();
            }
        }private PlotOwnerShipProcessingAction _PlotOwnerShipProcessingActionFK;

        [InverseProperty("PlotOwnerShipProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                if (ActionBy < 1) return null; else return _ActionBy = _ActionBy ?? DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault();
            }
        }private Employee _ActionBy;

        #endregion


        #region functions SQL

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionEntryID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + ",@Search=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionEntryID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + ",@Search=" + Utils.valNull(search)
                + ",@First=" + id.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionEntryID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + ",@Search=" + Utils.valNull(search)
                + ",@Last=" + id.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionEntryID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + ",@Search=" + Utils.valNull(search)
                + ",@Previous=" + id.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionEntryID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + ",@Search=" + Utils.valNull(search)
                + ",@Next=" + id.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        #endregion

    }

    #region Search class 

    public partial class PlotOwnerShipProcessing_Search
    {
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public PlotOwnerShipProcessing_Search()
        {
        }
        #endif
        string SysDataSP = "select * from tbPlotOwnerShipProcessing where IsDeleted = 0";

        #region properties Search

        // PlotOwnerShipProcessingPK
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        // PlotOwnerShipFK
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public int? PlotOwnerShipFK_1 { get; set; }
        public int? PlotOwnerShipFK_2 { get; set; }
        #endif

        // PlotOwnerShipProcessingActionFK
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public int? PlotOwnerShipProcessingActionFK_1 { get; set; }
        public int? PlotOwnerShipProcessingActionFK_2 { get; set; }
        #endif

        // ActionBy
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        #endif

        // DateStarted
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        #endif

        // DateCompleted
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        #endif

        // Notes
        #if REPEAT // built in PlotOwnerShipProcessing_Search.cs
        public string Notes_1 { get; set; }
        #endif

        #endregion


        #region functions Search 

        public string Search()
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionEntryID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                // PlotOwnerShipProcessingPK
                + (EntryID_1 == null ? "" : ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_2.ToString(), true))
                // PlotOwnerShipFK
                + (PlotOwnerShipFK_1 == null ? "" : ",@PlotOwnerShipFK=" + Utils.valNull(PlotOwnerShipFK_1.ToString(), true))
                + (PlotOwnerShipFK_2 == null ? "" : ",@PlotOwnerShipFK_1=" + Utils.valNull(PlotOwnerShipFK_2.ToString(), true))
                // PlotOwnerShipProcessingActionFK
                + (PlotOwnerShipProcessingActionFK_1 == null ? "" : ",@PlotOwnerShipProcessingActionFK=" + Utils.valNull(PlotOwnerShipProcessingActionFK_1.ToString(), true))
                + (PlotOwnerShipProcessingActionFK_2 == null ? "" : ",@PlotOwnerShipProcessingActionFK_1=" + Utils.valNull(PlotOwnerShipProcessingActionFK_2.ToString(), true))
                // ActionBy
                + (ActionBy_1 == null ? "" : ",@ActionBy=" + Utils.valNull(ActionBy_1.ToString(), true))
                + (ActionBy_2 == null ? "" : ",@ActionBy_1=" + Utils.valNull(ActionBy_2.ToString(), true))
                // DateStarted
                + (DateStarted_1 == null ? "" : ",@DateStarted=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                // DateCompleted
                + (DateCompleted_1 == null ? "" : ",@DateCompleted=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (DateCompleted_2 == null ? "" : ",@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                // Notes
                + (Notes_1 == null ? "" : ",@Notes=" + Utils.valNull(Notes_1, false))
                + "";
        }
        #endregion

    }
    #endregion

}
