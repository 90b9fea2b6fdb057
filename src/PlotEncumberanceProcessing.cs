using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Globalization;
#nullable enable

namespace ErpWeb.Services.Models
{
    [Table("tbPlotEncumberanceProcessing", Schema = "dbo")]
    public partial class PlotEncumberanceProcessing
    {
        public string _ModelName { get { return "PlotEncumberanceProcessing"; } }
        public string _TableName { get { return "tbPlotEncumberanceProcessing"; } }
        public string _SelectSQL { get { return "select * from PlotEncumberanceProcessingQV1"; } }
        public override string ToString() { return this.ToStringUrlParameters(false).Replace("~$i~", "").Replace("~$a~", "").Replace("&", ""); }
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("~$i~", "").Replace("~$a~", "").Replace("\"", "\\\"").Replace("'", "\"").Replace("''", "'"); }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int A_entryID;
        public int EntryID
        {
            get { return this.A_entryID; }
            set { A_entryID = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int A_plotEncumberanceFK;
        public int PlotEncumberanceFK
        {
            get { return A_plotEncumberanceFK; }
            set { A_plotEncumberanceFK = value; }
        }

        PlotEncumberance A_PlotEncumberancePlotEncumberanceFK = null;
        [ForeignKey("PlotEncumberanceFK")]
        [InverseProperty("PlotEncumberanceProcessingPlotEncumberanceFKs")]
        public virtual PlotEncumberance? PlotEncumberancePlotEncumberanceFK
        {
            get
            {
                if (this.PlotEncumberanceFK > 0)
                {
                    PlotEncumberance? val = this.A_PlotEncumberancePlotEncumberanceFK;
                    if (val == null)
                    {
                        this.A_PlotEncumberancePlotEncumberanceFK = DTO.PlotEncumberance_X("SELECT * FROM tbPlotEncumberance WHERE EntryID=" + this.PlotEncumberanceFK.ToString()).FirstOrDefault();
                        val = this.A_PlotEncumberancePlotEncumberanceFK;
                    }
                    return val;
                }
                return null;
            }
            set { this.A_PlotEncumberancePlotEncumberanceFK = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int A_plotEncumberanceProcessingActionFK;
        public int PlotEncumberanceProcessingActionFK
        {
            get { return A_plotEncumberanceProcessingActionFK; }
            set { A_plotEncumberanceProcessingActionFK = value; }
        }

        PlotEncumberanceProcessingAction A_PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK = null;
        [ForeignKey("PlotEncumberanceProcessingActionFK")]
        [InverseProperty("PlotEncumberanceProcessingPlotEncumberanceProcessingActionFKs")]
        public virtual PlotEncumberanceProcessingAction? PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK
        {
            get
            {
                if (this.PlotEncumberanceProcessingActionFK > 0)
                {
                    PlotEncumberanceProcessingAction? val = this.A_PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK;
                    if (val == null)
                    {
                        this.A_PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK = DTO.PlotEncumberanceProcessingAction_X("SELECT * FROM tbPlotEncumberanceProcessingAction WHERE EntryID=" + this.PlotEncumberanceProcessingActionFK.ToString()).FirstOrDefault();
                        val = this.A_PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK;
                    }
                    return val;
                }
                return null;
            }
            set { this.A_PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int A_actionBy;
        public int ActionBy
        {
            get { return A_actionBy; }
            set { A_actionBy = value; }
        }

        Employee A_EmployeeActionBy = null;
        [ForeignKey("ActionBy")]
        [InverseProperty("PlotEncumberanceProcessingActionBys")]
        public virtual Employee? EmployeeActionBy
        {
            get
            {
                if (this.ActionBy > 0)
                {
                    Employee? val = this.A_EmployeeActionBy;
                    if (val == null)
                    {
                        this.A_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.ActionBy.ToString()).FirstOrDefault();
                        val = this.A_EmployeeActionBy;
                    }
                    return val;
                }
                return null;
            }
            set { this.A_EmployeeActionBy = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime A_dateStarted;
        public DateTime DateStarted
        {
            get { return this.A_dateStarted; }
            set { A_dateStarted = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? A_dateCompleted;
        public DateTime? DateCompleted
        {
            get { return this.A_dateCompleted; }
            set { A_dateCompleted = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string? A_notes;
        public string? Notes
        {
            get { return this.A_notes; }
            set { A_notes = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? A_createdBy;
        public int? CreatedBy
        {
            get { return this.A_createdBy; }
            set { A_createdBy = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? A_createdOn;
        public DateTime? CreatedOn
        {
            get { return this.A_createdOn; }
            set { A_createdOn = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? A_updatedBy;
        public int? UpdatedBy
        {
            get { return this.A_updatedBy; }
            set { A_updatedBy = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? A_updatedOn;
        public DateTime? UpdatedOn
        {
            get { return this.A_updatedOn; }
            set { A_updatedOn = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool A_isDeleted;
        public bool IsDeleted
        {
            get { return this.A_isDeleted; }
            set { A_isDeleted = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long A_sysRowVersion;
        public long SysRowVersion
        {
            get { return this.A_sysRowVersion; }
            set { A_sysRowVersion = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string? A_sysRef;
        public string? SysRef
        {
            get { return this.A_sysRef; }
            set { A_sysRef = value; }
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?~$i~=" + (this.EntryID < 1 ? "" : "" + this.EntryID + "") + "" +
            (this.PlotEncumberanceFK < 1 ? "" : (withParents ? "&~$f.PlotEncumberancePlotEncumberanceFK~=" + this.PlotEncumberancePlotEncumberanceFK.ToStringUrlParameters(withParents) + "" : "&~$f.PlotEncumberanceFK~=" + this.PlotEncumberanceFK.ToString() + "")) + 
            (this.PlotEncumberanceProcessingActionFK < 1 ? "" : (withParents ? "&~$f.PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK~=" + this.PlotEncumberanceProcessingActionPlotEncumberanceProcessingActionFK.ToStringUrlParameters(withParents) + "" : "&~$f.PlotEncumberanceProcessingActionFK~=" + this.PlotEncumberanceProcessingActionFK.ToString() + "")) + 
            (this.ActionBy < 1 ? "" : (withParents ? "&~$f.EmployeeActionBy~=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "" : "&~$f.ActionBy~=" + this.ActionBy.ToString() + "")) + 
            "&~$f.DateStarted~=" + this.A_dateStarted.ToString() + "" + 
            (this.A_dateCompleted == null ? "" : "&~$f.DateCompleted~=" + this.A_dateCompleted.ToString() + "") + 
            (string.IsNullOrEmpty(this.Notes) ? "" : "&~$f.Notes~=" + this.Notes + "") + 
            (this.A_createdBy == null ? "" : "&~$f.CreatedBy~=" + this.A_createdBy.ToString() + "") + 
            (this.A_createdOn == null ? "" : "&~$f.CreatedOn~=" + this.A_createdOn.ToString() + "") + 
            (this.A_updatedBy == null ? "" : "&~$f.UpdatedBy~=" + this.A_updatedBy.ToString() + "") + 
            (this.A_updatedOn == null ? "" : "&~$f.UpdatedOn~=" + this.A_updatedOn.ToString() + "") + 
            "&~$f.IsDeleted~=" + this.A_isDeleted.ToString() + "" + 
            "&~$f.SysRowVersion~=" + this.A_sysRowVersion.ToString() + "" + 
            (string.IsNullOrEmpty(this.SysRef) ? "" : "&~$f.SysRef~=" + this.SysRef + "") + 
            "&~$a~=";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("~$i~", "").Replace("~$a~", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "select row_number() over(ORDER BY a.Created_On desc) as ROW_NUMBER, * from " + SysDataSP+".ErpWeb.PlotEncumberanceProcessing_X('for json path','" +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")) + "', " +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," +
            (ErpWeb.Services.MyCode.Utils.valNull(search)) + ",'1'," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "select row_number() over(ORDER BY a.Created_On desc) as ROW_NUMBER, * from "+SysDataSP+".ErpWeb.PlotEncumberanceProcessing_X('for json path','" +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")) +"', " +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +","+
            (ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
            "'first',"+(id).ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "select row_number() over(ORDER BY a.Created_On desc) as ROW_NUMBER, * from "+SysDataSP+".ErpWeb.PlotEncumberanceProcessing_X('for json path','" +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")) + "', " +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," +
            (ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
            "'last'," + (id).ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "select row_number() over(ORDER BY a.Created_On desc) as ROW_NUMBER, * from "+SysDataSP+".ErpWeb.PlotEncumberanceProcessing_X('for json path','" +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")) + "', " +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," +
            (ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
            "'previous'," + (id).ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "select row_number() over(ORDER BY a.Created_On desc) as ROW_NUMBER, * from "+SysDataSP+".ErpWeb.PlotEncumberanceProcessing_X('for json path','" +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")) + "', " +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," +
            (ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
            "'next'," + (id).ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    public partial class PlotEncumberanceProcessing_Search
    {
        #if REPEAT // built in PlotEncumberanceProcessing_Search.cs
        public string Search()
        { 
            return "select row_number() over(ORDER BY a.Created_On desc) as ROW_NUMBER, * from "+SysDataSP+".ErpWeb.PlotEncumberanceProcessing_X('for json path','" +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")) + "', " +
            (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" +
            (EntryID_1==null?"":",a.EntryID="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
            (EntryID_2==null?"":",a.EntryID="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
            (PlotEncumberanceFK_1==null?"":",a.PlotEncumberanceFK="+ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceFK_1.ToString(), true)) + 
            (PlotEncumberanceFK_2==null?"":",a.PlotEncumberanceFK="+ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceFK_2.ToString(), true)) + 
            (PlotEncumberanceProcessingActionFK_1==null?"":",a.PlotEncumberanceProcessingActionFK="+ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceProcessingActionFK_1.ToString(), true)) + 
            (PlotEncumberanceProcessingActionFK_2==null?"":",a.PlotEncumberanceProcessingActionFK="+ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceProcessingActionFK_2.ToString(), true)) + 
            (ActionBy_1==null?"":",a.ActionBy="+ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) + 
            (ActionBy_2==null?"":",a.ActionBy="+ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) + 
            (DateStarted_1==null?"":",a.DateStarted="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) + 
            (DateStarted_2==null?"":",a.DateStarted="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) + 
            (DateCompleted_1==null?"":",a.DateCompleted="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))) + 
            (DateCompleted_2==null?"":",a.DateCompleted="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))) + 
            (Notes_1==null?"":",a.Notes="+ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + ")";
        }
        #endif
    }
}
