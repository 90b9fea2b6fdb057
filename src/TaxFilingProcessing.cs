using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxFilingProcessing", Schema = "dbo")]
    public partial class TaxFilingProcessing
    {
        int sysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int SysRowVersion
        {
            get => this.sysRowVersion;
            set => this.sysRowVersion = value;
        }

        int entryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int EntryID
        {
            get => this.entryID;
            set => this.entryID = value;
        }

        int taxFilingFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int TaxFilingFK
        {
            get => this.taxFilingFK;
            set => this.taxFilingFK = value;
        }

        int taxFilingProcessingActionFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int TaxFilingProcessingActionFK
        {
            get => this.taxFilingProcessingActionFK;
            set => this.taxFilingProcessingActionFK = value;
        }

        DateTime dateStarted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime DateStarted
        {
            get => this.dateStarted;
            set => this.dateStarted = value;
        }

        DateTime? dateCompleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateCompleted
        {
            get => this.dateCompleted;
            set => this.dateCompleted = value;
        }

        string notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string Notes
        {
            get => this.notes;
            set => this.notes = value;
        }

        int? createdBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? CreatedBy
        {
            get => this.createdBy;
            set => this.createdBy = value;
        }

        DateTime? createdOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? CreatedOn
        {
            get => this.createdOn;
            set => this.createdOn = value;
        }

        int? updatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? UpdatedBy
        {
            get => this.updatedBy;
            set => this.updatedBy = value;
        }

        DateTime? updatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? UpdatedOn
        {
            get => this.updatedOn;
            set => this.updatedOn = value;
        }

        bool isDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDeleted
        {
            get => this.isDeleted;
            set => this.isDeleted = value;
        }

        long sysRowID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public long SysRowID
        {
            get => this.sysRowID;
            set => this.sysRowID = value;
        }

        string sysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SysRef
        {
            get => this.sysRef;
            set => this.sysRef = value;
        }

        public string _ModelName { get => "TaxFilingProcessing"; }

        public string _TableName { get => "tbTaxFilingProcessing"; }

        public string _SelectSQL { get => "SELECT SysRowVersion,EntryID,TaxFilingFK,TaxFilingProcessingActionFK,DateStarted,DateCompleted,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowID,SysRowID As SysRef FROM tbTaxFilingProcessing "; }

        public override string ToString()
            => this.ToStringUrlParameters().Replace("=", ": ").Replace(" ", "?").Replace("&", "");

        public string ToStringJson(bool withParents = true)
            => this.ToStringUrlParameters(withParents).Replace("=", ": ").Replace(" ", "?").Replace(": ", ":'").Replace(" ", "':").Replace("'-", "-");

        public string ToStringUrlParameters(bool withParents = false)
            => new string[] {
                          "?"+ "EntryID=" + (EntryID <1 ? " ": EntryID.ToString()) + "&" +(this.TaxFilingFK > 0 ? (withParents == false ?  "TaxFilingFK=" + this.TaxFilingFK + "&" : this.TaxFilingTaxFilingFK.ToStringUrlParameters(withParents) + "&") :  "")+
(this.TaxFilingProcessingActionFK > 0 ? (withParents == false ?  "TaxFilingProcessingActionFK=" + this.TaxFilingProcessingActionFK + "&" : this.TaxFilingProcessingActionTaxFilingProcessingActionFK.ToStringUrlParameters(withParents) + "&") :  "")+
(this.ActionBy > 0 ? (withParents == false ?  "ActionBy=" + this.ActionBy + "&" : this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&") :  "")+
 "DateStarted="+ this.DateStarted + "&" +(this.DateCompleted == null ? "" :  "DateCompleted="+ this.DateCompleted + "&")+
(string.IsNullOrEmpty(this.Notes) ? "" : "Notes="+ this.Notes + "&")+
(this.CreatedBy == null ? "" : "CreatedBy="+ this.CreatedBy + "&")+
(this.CreatedOn == null ? "" : "CreatedOn="+ this.CreatedOn + "&")+
(this.UpdatedBy == null ? "" : "UpdatedBy="+ this.UpdatedBy + "&")+
(this.UpdatedOn == null ? "" : "UpdatedOn="+ this.UpdatedOn + "&")+
 "IsDeleted="+ this.IsDeleted + "&" + "SysRowVersion="+ this.SysRowVersion + "&" +(string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+ this.SysRef + "&")+"&"}.Aggregate(String.Concat);

        public string ToStringUrl()
            => this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");

        TaxFiling taxFilingTaxFilingFK;
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingProcessingTaxFilingFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxFilingFK")]
        public virtual TaxFiling TaxFilingTaxFilingFK
        {
            get
            {
                if (this.TaxFilingFK >= 1)
                    return taxFilingTaxFilingFK ?? (taxFilingTaxFilingFK = DTO.TaxFiling_X("SELECT * FROM tbTaxFiling WHERE EntryID = " + this.TaxFilingFK).FirstOrDefault());
                else
                    return null;
            }
        }

        public virtual async Task<ICollection<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessmentTaxFilingProcessingFKs(string sqlFilter = "") => await DTO.TaxFilingProcessingAssessment("SELECT * FROM tbTaxFilingProcessingAssessment WHERE TaxFilingProcessingFK = " + this.EntryID + " " + sqlFilter);

        public virtual async Task<ICollection<TaxFilingProcessingPayments>> TaxFilingProcessingPaymentsTaxFilingProcessingFKs(string sqlFilter = "") => await DTO.TaxFilingProcessingPayments("SELECT * FROM tbTaxFilingProcessingPayments WHERE TaxFilingProcessingFK = " + this.EntryID + " " + sqlFilter);

        TaxFilingProcessingAction taxFilingProcessingActionTaxFilingProcessingActionFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TaxFilingProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingProcessingTaxFilingProcessingActionFKs")]
        public virtual TaxFilingProcessingAction TaxFilingProcessingActionTaxFilingProcessingActionFK
        {
            get
            {
                if (this.TaxFilingProcessingActionFK >= 1)
                    return taxFilingProcessingActionTaxFilingProcessingActionFK ?? (taxFilingProcessingActionTaxFilingProcessingActionFK = DTO.TaxFilingProcessingAction_X("SELECT * FROM tbTaxFilingProcessingAction WHERE EntryID = " + this.TaxFilingProcessingActionFK).FirstOrDefault());
                else
                    return null;
            }
        }

        Employee employeeActionBy;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ActionBy")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxFilingProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                if (this.ActionBy >= 1)
                    return employeeActionBy ?? (employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.ActionBy).FirstOrDefault());
                else
                    return null;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => "exec " + SysDataSP + "sp_GridTaxFilingProcessing_GD '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + " , " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "")
            => "exec " + SysDataSP + "sp_GridTaxFilingProcessing_GD '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + " , -1 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "")
            => "exec " + SysDataSP + "sp_GridTaxFilingProcessing_GD '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + " , -2 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "")
            => "exec " + SysDataSP + "sp_GridTaxFilingProcessing_GD '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + " , -3 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "")
            => "exec " + SysDataSP + "sp_GridTaxFilingProcessing_GD '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + " , -4 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    public partial class TaxFilingProcessing_Search
    {
        int? entryID_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? EntryID_1
        {
            get => this.entryID_1;
            set => this.entryID_1 = value;
        }
        #endif

        int? entryID_2;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? EntryID_2
        {
            get => this.entryID_2;
            set => this.entryID_2 = value;
        }
        #endif

        int? taxFilingFK_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? TaxFilingFK_1
        {
            get => this.taxFilingFK_1;
            set => this.taxFilingFK_1 = value;
        }
        #endif

        int? taxFilingFK_2;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? TaxFilingFK_2
        {
            get => this.taxFilingFK_2;
            set => this.taxFilingFK_2 = value;
        }
        #endif

        int? taxFilingProcessingActionFK_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? TaxFilingProcessingActionFK_1
        {
            get => this.taxFilingProcessingActionFK_1;
            set => this.taxFilingProcessingActionFK_1 = value;
        }
        #endif

        int? taxFilingProcessingActionFK_2;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? TaxFilingProcessingActionFK_2
        {
            get => this.taxFilingProcessingActionFK_2;
            set => this.taxFilingProcessingActionFK_2 = value;
        }
        #endif

        int? actionBy_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? ActionBy_1
        {
            get => this.actionBy_1;
            set => this.actionBy_1 = value;
        }
        #endif

        int? actionBy_2;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? ActionBy_2
        {
            get => this.actionBy_2;
            set => this.actionBy_2 = value;
        }
        #endif

        DateTime? dateStarted_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateStarted_1
        {
            get => this.dateStarted_1;
            set => this.dateStarted_1 = value;
        }
        #endif

        DateTime? dateStarted_2;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateStarted_2
        {
            get => this.dateStarted_2;
            set => this.dateStarted_2 = value;
        }
        #endif

        DateTime? dateCompleted_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateCompleted_1
        {
            get => this.dateCompleted_1;
            set => this.dateCompleted_1 = value;
        }
        #endif

        DateTime? dateCompleted_2;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateCompleted_2
        {
            get => this.dateCompleted_2;
            set => this.dateCompleted_2 = value;
        }
        #endif

        string notes_1;
        #if REPEAT // built in TaxFilingProcessing_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string Notes_1
        {
            get => this.notes_1;
            set => this.notes_1 = value;
        }
        #endif

        public string ModelName { get; set; } = "TaxFilingProcessing";

        #if REPEAT // built in TaxFilingProcessing_Search.cs
        public string Search()
            => new string[] {
                           "exec " + SysDataSP + "sp_GridTaxFilingProcessing_GD '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"','"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"',"+ ErpWeb.Services.MyCode.Utils.valNull( (this.EntryID_1.HasValue == false ? "" : " and [EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
(this.EntryID_2.HasValue == false ? "" : " and [EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
(this.TaxFilingFK_1.HasValue == false ? "" : " and [TaxFilingFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxFilingFK_1.ToString(), true)) +
(this.TaxFilingFK_2.HasValue == false ? "" : " and [TaxFilingFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxFilingFK_2.ToString(), true)) +
(this.TaxFilingProcessingActionFK_1.HasValue == false ? "" : " and [TaxFilingProcessingActionFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxFilingProcessingActionFK_1.ToString(), true)) +
(this.TaxFilingProcessingActionFK_2.HasValue == false ? "" : " and [TaxFilingProcessingActionFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxFilingProcessingActionFK_2.ToString(), true)) +
(this.ActionBy_1.HasValue == false ? "" : " and [ActionBy] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_1.ToString(), true)) +
(this.ActionBy_2.HasValue == false ? "" : " and [ActionBy] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_2.ToString(), true)) +
(this.DateStarted_1.HasValue == false ? "" : " and [DateStarted] >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_1))) +
(this.DateStarted_2.HasValue == false ? "" : " and [DateStarted] <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_2))) +
(this.DateCompleted_1.HasValue == false ? "" : " and [DateCompleted] >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateCompleted_1))) +
(this.DateCompleted_2.HasValue == false ? "" : " and [DateCompleted] <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateCompleted_2))) +
(this.Notes_1 == null ?  "" : " and [Notes] like '%' + " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) + " + '%'")) }.Aggregate(String.Concat);
        #endif
    }
}
