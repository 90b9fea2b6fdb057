/*
 * Maps one row of tbVehiclePlateNumberAppnProcessingAction and turns it into strings and SQL text.
 * ToStringUrlParameters writes the columns into a "~Parms/.../~ParmsEnd" path, and ToString,
 * ToStringJson and ToStringUrl each strip that path into another form. The foreign-key properties
 * fetch their related row on first read and keep it in a private field. Two async methods query
 * the child rows that point back at this EntryID. The static ALL and Row* methods return EXECUTE
 * text for the procedure held in SysDataSP, passing the session user and session ID as its first
 * two arguments.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbVehiclePlateNumberAppnProcessingAction", Schema = "dbo")]
    public partial class VehiclePlateNumberAppnProcessingAction 
    {
        /// <summary>
        /// Caches for the lazy-loaded related rows. Each one is filled by its matching property
        /// getter and returned from then on.
        /// </summary>
        private ProcessingAction _processingActionProcessingActionFK;
        private VehiclePlateNumberAppnProcessingAction _vehiclePlateNumberAppnProcessingActionParentFK;
        private Department _departmentActionBy;
        private Frequency _frequencyDurationUnit;

        public VehiclePlateNumberAppnProcessingAction()
        {
        }
        /// <summary>
        /// This is static, so a value set through SysDataSP changes the procedure for every
        /// instance and for every later ALL or Row* call. Outside code can set it but cannot read
        /// it.
        /// </summary>
        private static string sysDataSP = "api_VehiclePlateNumberAppnProcessingAction";

        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string _ModelName { get { return "VehiclePlateNumberAppnProcessingAction"; } }
        public string _TableName { get { return "tbVehiclePlateNumberAppnProcessingAction"; } }
        public string _SelectSQL { get { return "Select * from view_VehiclePlateNumberAppnProcessingAction "; } }


        /// <summary>
        /// Replace("//","") removes slashes in pairs, so a run of empty slots leaves one slash when
        /// its length is odd and none when it is even. For example, seven slashes in a row shrink
        /// to one.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("parm=","").Replace("~Parms/","").Replace("//","");
        }


        /// <summary>
        /// "://" is parked as "~~~" so that URLs inside text values keep their slashes. The regex
        /// then drops every slash that comes before a quote, brace, slash, tilde or the end.
        /// withParents defaults to true here, so building the string reads the lazy properties and
        /// may run queries.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return System.Text.RegularExpressions.Regex.Replace(
                ToStringUrlParameters(withParents)
                .Replace("parm=", "")
                .Replace("~Parms/", "")
                .Replace("://", "~~~"),
                "/(?=['{/~]|$)", "")
                .Replace("~~~", "://");
        }


        /// <summary>
        /// Each column gets one slot after a "/". An unset value (a key below 1, a null, an empty
        /// string, or an ExpectedDuration of 0) leaves its slot empty, so slot positions stay
        /// fixed. EntryID is written without a name, and text is placed inside single quotes as it
        /// is. IsRequired, IsDeleted and SysRowVersion are always written, the bools as "True" or
        /// "False". Dates use the current culture. With withParents, each key is replaced by the
        /// related object's own output, built recursively. Remarks, ActionDateTime, _RecCount,
        /// DateStarted and Notes are never written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "parm="
                + "~Parms"

                + "/" + (EntryID < 1 ? "" : EntryID.ToString() + "") + ""
                + "/" + (ProcessingActionFK < 1 ? "" : (withParents ? "{'ProcessingActionProcessingActionFK':{" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "}" : "'ProcessingActionFK':" + ProcessingActionFK.ToString() + "")) + ""
                + "/" + (!ParentFK.HasValue ? "" : (withParents ? "{'VehiclePlateNumberAppnProcessingActionParentFK':{" + VehiclePlateNumberAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + "}" : "'ParentFK':" + ParentFK.ToString() + "")) + ""
                + "/" + (ActionBy < 1 ? "" : (withParents ? "{'DepartmentActionBy':{" + DepartmentActionBy.ToStringUrlParameters(withParents) + "}" : "'ActionBy':" + ActionBy.ToString() + "")) + ""
                + "/" + (string.IsNullOrEmpty(ActionRequired) ? "" : "'ActionRequired':'" + ActionRequired + "'") + ""
                + "/" + (this.ExpectedDuration < 1 ? "" : "'ExpectedDuration':" + this.ExpectedDuration.ToString() + "") + ""
                + "/" + (DurationUnit < 1 ? "" : (withParents ? "{'FrequencyDurationUnit':{" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "}" : "'DurationUnit':" + DurationUnit.ToString() + "")) + ""
                + "/" + (string.IsNullOrEmpty(SortOrder) ? "" : "'SortOrder':'" + SortOrder + "'") + ""
                + "/'IsRequired':" + IsRequired + ""
                + "/" + (!CreatedBy.HasValue ? "" : "'CreatedBy':" + CreatedBy.ToString() + "") + ""
                + "/" + (!CreatedOn.HasValue ? "" : "'CreatedOn':" + CreatedOn.ToString() + "") + ""
                + "/" + (!UpdatedBy.HasValue ? "" : "'UpdatedBy':" + UpdatedBy.ToString() + "") + ""
                + "/" + (!UpdatedOn.HasValue ? "" : "'UpdatedOn':" + UpdatedOn.ToString() + "") + ""
                + "/'IsDeleted':" + IsDeleted + ""
                + "/'SysRowVersion':" + SysRowVersion + ""
                + "/" + (string.IsNullOrEmpty(SysRef) ? "" : "'SysRef':'" + SysRef + "'") + ""
                + "/~ParmsEnd";
        }


        /// <summary>
        /// "~ParmsEnd" has to be removed before "~Parms", or "End" would be left behind. With
        /// EntryID 5 the result starts "/5/" and ends with "/", and the empty slots between them
        /// are kept.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("parm=", "").Replace("~ParmsEnd", "").Replace("~Parms", "");
        }


        /// <summary>
        /// ForeignKey names the key property, and InverseProperty names the collection on the
        /// related type. A key below 1 returns null without a query. Otherwise the first read runs
        /// a SELECT by EntryID and keeps the first row. If no row is found the cache stays null, so
        /// the next read queries again.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehiclePlateNumberAppnProcessingActionProcessingActionFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                //lazy load
                return ProcessingActionFK < 1 ? null : _processingActionProcessingActionFK ?? (_processingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// ParentFK points to another row of this same table, which forms a tree. A null ParentFK
        /// means there is no parent, and VehiclePlateNumberAppnProcessingActionParentFKs walks the
        /// tree the other way.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehiclePlateNumberAppnProcessingActionParentFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
        public virtual VehiclePlateNumberAppnProcessingAction VehiclePlateNumberAppnProcessingActionParentFK
        {
            get
            {
                //lazy load
                return !ParentFK.HasValue ? null : _vehiclePlateNumberAppnProcessingActionParentFK ?? (_vehiclePlateNumberAppnProcessingActionParentFK = DTO.VehiclePlateNumberAppnProcessingAction_X("SELECT * FROM tbVehiclePlateNumberAppnProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Same lazy pattern as above, looked up in tbDepartment by ActionBy.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehiclePlateNumberAppnProcessingActionActionBys")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                //lazy load
                return ActionBy < 1 ? null : _departmentActionBy ?? (_departmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Same lazy pattern as above, looked up in tbFrequency by DurationUnit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehiclePlateNumberAppnProcessingActionDurationUnits")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                //lazy load
                return DurationUnit < 1 ? null : _frequencyDurationUnit ?? (_frequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault());
            }
        }

        public virtual async Task<System.Collections.Generic.ICollection<VehiclePlateNumberAppnProcessing>> VehiclePlateNumberAppnProcessingVehiclePlateNumberAppnProcessingActionFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return EntryID <= 0 ? null : DTO.VehiclePlateNumberAppnProcessing(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVehiclePlateNumberAppnProcessing] WHERE [VehiclePlateNumberAppnProcessingActionFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        } // one to many
        
        /// <summary>
        /// Works the same way as the previous method, but returns the rows whose ParentFK equals
        /// this EntryID, that is, the direct children.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return EntryID <= 0 ? null : DTO.VehiclePlateNumberAppnProcessingAction(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVehiclePlateNumberAppnProcessingAction] WHERE [ParentFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        } // one to many


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) //@UserEntryID
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) //@UserSessionID
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the named parameter that
        /// carries id. Which row comes back is left to the procedure.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) //@UserEntryID
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) //@UserSessionID
                + ", @Search=" + Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) //@UserEntryID
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) //@UserSessionID
                + ", @Search=" + Utils.valNull(search)
                + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) //@UserEntryID
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) //@UserSessionID
                + ", @Search=" + Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) //@UserEntryID
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) //@UserSessionID
                + ", @Search=" + Utils.valNull(search)
                + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DurationUnit { get; set; }
        public int EntryID { get; set; }
        // Read by BusinessLogic.PublicEventPermitProcessingException-VehiclePlateNumberAppnAttachment.cs; not columns of this table
        public DateTime? ActionDateTime { get; set; }
        public int _RecCount { get; set; }
        /// <summary>
        /// Not written by ToStringUrlParameters, so it never shows up in the string forms.
        /// </summary>
        public string Remarks { get; set; }
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the string output, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns BusinessLogic.PublicEventPermitProcessing-VehiclePlateNumberAppnProcessing.cs reads on VehiclePlateNumberAppnProcessingAction.
        public DateTime DateStarted { get; set; }
        public string Notes { get; set; }
        // Columns BusinessLogic.PublicEventPermitProcessing-VehiclePlateNumberAppnProcessing.cs reads on VehiclePlateNumberAppnProcessingAction.
        public PublicEventPermitProcessingAction PublicEventPermitProcessingAction { get; set; }
    }

}
