using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehiclePlateNumberAppnProcessing", Schema = "dbo")]

    public partial class VehiclePlateNumberAppnProcessing 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32 entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32 vehiclePlateNumberAppnFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32 vehiclePlateNumberAppnProcessingActionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32 actionBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime dateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? dateCompleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Boolean isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int64 sysRowVersion; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string sysRef;

        public VehiclePlateNumberAppnProcessing()
        {
        } 
        
        #region References
        // References
        
        private VehiclePlateNumberAppn _VehiclePlateNumberAppnVehiclePlateNumberAppnFK;
        private VehiclePlateNumberAppnProcessingAction _VehiclePlateNumberAppnProcessingActionVehiclePlateNumberAppnProcessingActionFK;
        private Employee _EmployeeActionBy;
        #endregion References
        
        #region Generic overrides
        public string _ModelName
        {
            get
            {
                return "VehiclePlateNumberAppnProcessing";
            }
        }
        
        public string _TableName
        {
            get
            {
                return "tbVehiclePlateNumberAppnProcessing";
            }
        }
        
        public string _SelectSQL
        {
            get
            {
                return "select *, " +
                            "'TBL.VehiclePlateNumberAppn' + ErpWeb.Services.Models.Sessions.DefaultDecode + cast([VehiclePlateNumberAppnFK] as varchar(max)) as _VehiclePlateNumberAppnFK_Url , VehiclePlateNumberAppnFK as _VehiclePlateNumberAppnFK_Val, " +
                            "'TBL.VehiclePlateNumberAppnProcessingAction' + ErpWeb.Services.Models.Sessions.DefaultDecode + cast([VehiclePlateNumberAppnProcessingActionFK] as varchar(max)) as _VehiclePlateNumberAppnProcessingActionFK_Url , VehiclePlateNumberAppnProcessingActionFK as _VehiclePlateNumberAppnProcessingActionFK_Val, " +
                            "'TBL.Employee' + ErpWeb.Services.Models.Sessions.DefaultDecode + cast([ActionBy] as varchar(max)) as _ActionBy_Url , ActionBy as _ActionBy_Val " +
                       "from [dbo].[tbVehiclePlateNumberAppnProcessing] as tbVehiclePlateNumberAppnProcessing ";
            }
        }
        
        public override string ToString()
        {
            return ToStringUrlParameters(withParents:false).Replace("tbVehiclePlateNumberAppnProcessing.", "").Replace("[", "").Replace("]", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents:withParents).Replace("tbVehiclePlateNumberAppnProcessing.", "").Replace("[", "").Replace(@"""", @"\""").Replace("x_", @"""").Replace("_x", @"""");
        }
        #endregion Generic overrides

        #region ToStringUrlParameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "tbVehiclePlateNumberAppnProcessing." +
                 "EntryID=" + (this.EntryID < 1 ? "null" : (this.EntryID).ToString()) + "&" +
                 (this.VehiclePlateNumberAppnFK >= 1 ? !withParents ? "tbVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppnFK=" + this.VehiclePlateNumberAppnFK.ToString() + "&" : "tbVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppnFK=" + this.VehiclePlateNumberAppnVehiclePlateNumberAppnFK.ToStringUrlParameters(withParents) + "&" : "") +
                 (this.VehiclePlateNumberAppnProcessingActionFK < 1 ? "" : withParents ? "tbVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppnProcessingActionFK=" + this.VehiclePlateNumberAppnProcessingActionVehiclePlateNumberAppnProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "tbVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppnProcessingActionFK=" + this.VehiclePlateNumberAppnProcessingActionFK.ToString() + "&") +
                 (this.ActionBy < 1 ? "" : withParents ? "tbVehiclePlateNumberAppnProcessing.ActionBy=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "tbVehiclePlateNumberAppnProcessing.ActionBy=" + this.ActionBy.ToString() + "&") +
                 "tbVehiclePlateNumberAppnProcessing.DateStarted=" + this.DateStarted + "&" +
                 "tbVehiclePlateNumberAppnProcessing.DateCompleted=" + (!this.DateCompleted.HasValue ? "null" : this.DateCompleted.ToString()) + "&" +
                 "tbVehiclePlateNumberAppnProcessing.Notes=" + (string.IsNullOrEmpty(this.Notes) ? "null" : this.Notes) + "&" +
                 "tbVehiclePlateNumberAppnProcessing.CreatedBy=" + (!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString()) + "&" +
                 "tbVehiclePlateNumberAppnProcessing.CreatedOn=" + (!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString()) + "&" +
                 "tbVehiclePlateNumberAppnProcessing.UpdatedBy=" + (!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString()) + "&" +
                 "tbVehiclePlateNumberAppnProcessing.UpdatedOn=" + (!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString()) + "&" +
                 "tbVehiclePlateNumberAppnProcessing.IsDeleted=" + this.IsDeleted + "&" +
                 "tbVehiclePlateNumberAppnProcessing.SysRowVersion=" + this.SysRowVersion + "&" +
                 "tbVehiclePlateNumberAppnProcessing.SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef) + "&" +
                 "";
        }
        
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents:false).Replace("tbVehiclePlateNumberAppnProcessing.", "").Replace("&", "").Replace("]", "");
        }
        
        #endregion ToStringUrlParameters
        
        #region Load One by Foreign Key
        [ForeignKey("VehiclePlateNumberAppnFK")]
        [InverseProperty("VehiclePlateNumberAppnProcessingVehiclePlateNumberAppnFKs")]
        public virtual VehiclePlateNumberAppn VehiclePlateNumberAppnVehiclePlateNumberAppnFK
        {
            get
            {
                if(VehiclePlateNumberAppnFK < 1) return null;
                return this._VehiclePlateNumberAppnVehiclePlateNumberAppnFK ?? (this._VehiclePlateNumberAppnVehiclePlateNumberAppnFK = DTO.VehiclePlateNumberAppn_X("SELECT * FROM tbVehiclePlateNumberAppn WHERE tbVehiclePlateNumberAppn.EntryID=" + VehiclePlateNumberAppnFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("VehiclePlateNumberAppnProcessingActionFK")]
        [InverseProperty("VehiclePlateNumberAppnProcessingVehiclePlateNumberAppnProcessingActionFKs")]
        public virtual VehiclePlateNumberAppnProcessingAction VehiclePlateNumberAppnProcessingActionVehiclePlateNumberAppnProcessingActionFK
        {
            get
            {
                if(VehiclePlateNumberAppnProcessingActionFK < 1) return null;
                return this._VehiclePlateNumberAppnProcessingActionVehiclePlateNumberAppnProcessingActionFK ?? (this._VehiclePlateNumberAppnProcessingActionVehiclePlateNumberAppnProcessingActionFK = DTO.VehiclePlateNumberAppnProcessingAction_X("SELECT * FROM tbVehiclePlateNumberAppnProcessingAction WHERE tbVehiclePlateNumberAppnProcessingAction.EntryID=" + VehiclePlateNumberAppnProcessingActionFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("ActionBy")]
        [InverseProperty("VehiclePlateNumberAppnProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                if(ActionBy < 1) return null;
                return this._EmployeeActionBy ?? (this._EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID=" + ActionBy.ToString()).FirstOrDefault());
            }
        }
        #endregion Load One by Foreign Key

        #region SPExec

        private static string _SysDataSP = Sessions.DefaultSysDataSP;
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehiclePlateNumberAppnProcessing>> SearchAsync(string sqlFilter, string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            return await DTO.VehiclePlateNumberAppnProcessing(new VehiclePlateNumberAppnProcessing()._SelectSQL + " WHERE " + where + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        #region ALL
        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + VehiclePlateNumberAppnProcessing.SysDataSP + " @pQueryType = 'ALL', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, ""+1)+ ",  @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "new_session") + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion ALL

        #region RowFirst
        public static String RowFirst(int id, string search = "")
        {
            return "exec " + VehiclePlateNumberAppnProcessing.SysDataSP + " @pQueryType = 'FIRST', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, ""+1)+ ",  @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "new_session") + ", @Search = " + Utils.valNull(search) + ", @SearchKeyValueInt = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowFirst

        #region RowLast
        public static String RowLast(int id, string search = "")
        {
            return "exec " + VehiclePlateNumberAppnProcessing.SysDataSP + " @pQueryType = 'LAST', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, ""+1)+ ",  @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "new_session") + ", @Search = " + Utils.valNull(search) + ", @SearchKeyValueInt = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowLast

        #region RowPrevious
        public static String RowPrevious(int id, string search = "")
        {
            return "exec " + VehiclePlateNumberAppnProcessing.SysDataSP + " @pQueryType = 'PREVIOUS', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, ""+1)+ ",  @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "new_session") + ", @Search = " + Utils.valNull(search) + ", @SearchKeyValueInt = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowPrevious

        #region RowNext
        public static String RowNext(int id, string search = "")
        {
            return "exec " + VehiclePlateNumberAppnProcessing.SysDataSP + " @pQueryType = 'NEXT', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, ""+1)+ ",  @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "new_session") + ", @Search = " + Utils.valNull(search) + ", @SearchKeyValueInt = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowNext
        
        #endregion SPExec
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime DateStarted { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VehiclePlateNumberAppnFK { get; set; }
        public int VehiclePlateNumberAppnProcessingActionFK { get; set; }
        // Columns BusinessLogic.PublicEventPermitProcessing-VehiclePlateNumberAppnProcessing.cs reads on VehiclePlateNumberAppnProcessing.
        public string VehiclePlateNumberAppn { get; set; }
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehiclePlateNumberAppnProcessing_Search 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? vehiclePlateNumberAppnFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? vehiclePlateNumberAppnFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? vehiclePlateNumberAppnProcessingActionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? vehiclePlateNumberAppnProcessingActionFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? actionBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? actionBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? dateStarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? dateStarted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? dateCompleted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? dateCompleted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string notes_2;

        private string _SysDataSP = Sessions.DefaultSysDataSP;
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        #region Search
        #if REPEAT // built in VehiclePlateNumberAppnProcessing_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @pQueryType = 'SEARCH', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, ""+1)+ ",  @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "new_session")
                + ("" +
            (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (!this.VehiclePlateNumberAppnFK_1.HasValue ? "" : ", @VehiclePlateNumberAppnFK_1 = " + Utils.valNull(this.VehiclePlateNumberAppnFK_1.ToString(), true)) +
            (!this.VehiclePlateNumberAppnFK_2.HasValue ? "" : ", @VehiclePlateNumberAppnFK_2 = " + Utils.valNull(this.VehiclePlateNumberAppnFK_2.ToString(), true)) +
            (!this.VehiclePlateNumberAppnProcessingActionFK_1.HasValue ? "" : ", @VehiclePlateNumberAppnProcessingActionFK_1 = " + Utils.valNull(this.VehiclePlateNumberAppnProcessingActionFK_1.ToString(), true)) +
            (!this.VehiclePlateNumberAppnProcessingActionFK_2.HasValue ? "" : ", @VehiclePlateNumberAppnProcessingActionFK_2 = " + Utils.valNull(this.VehiclePlateNumberAppnProcessingActionFK_2.ToString(), true)) +
            (!this.ActionBy_1.HasValue ? "" : ", @ActionBy_1 = " + Utils.valNull(this.ActionBy_1.ToString(), true)) +
            (!this.ActionBy_2.HasValue ? "" : ", @ActionBy_2 = " + Utils.valNull(this.ActionBy_2.ToString(), true)) +
            (!this.DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_1))) +
            (!this.DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_2))) +
            (!this.DateCompleted_1.HasValue ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(this.DateCompleted_1))) +
            (!this.DateCompleted_2.HasValue ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(this.DateCompleted_2))) +
            (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(this.Notes_1, isSearch:false))
            );

        }
        #endif
        #endregion Search
    }

}
