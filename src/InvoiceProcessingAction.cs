/*
 * Maps one row of dbo.tbInvoiceProcessingAction and builds text from it: every serialiser derives
 * from ToStringUrlParameters, which writes "Name=value&" pairs. When withParents is true it
 * recurses into the related records. Those come from getters that query through DTO on first read
 * and keep the result in private fields. Child lists are fetched through DTO with a filter that
 * names this entry's EntryID. The static DataSource methods only build EXEC command text for
 * SysDataSP from session values; the caller runs it.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceProcessingAction",Schema="dbo")]
    public class InvoiceProcessingAction
    {
        public int EntryID { get; set; }
        public int ProcessingActionFK { get; set; }
        public int? ParentFK { get; set; }
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int ExpectedDuration { get; set; }
        public int DurationUnit { get; set; }
        public string SortOrder { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Static, so every instance and every DataSource builder share it; assigning it changes
        /// the procedure that ALL and the Row methods call.
        /// </summary>
        public static string SysDataSP { get; set; } = "tbInvoiceProcessingActionDropdown";

        public string _ModelName { get { return "InvoiceProcessingAction"; } }
        public string _TableName { get { return "tbInvoiceProcessingAction"; } }
        public string _SelectSQL { get { return "tbInvoiceProcessingActionSelect"; } }
		
        /// <summary>
        /// Strips "?", turns "&amp;" into "/" and drops "=", so
        /// "?EntryID=5&amp;ActionRequired=Check&amp;" becomes "EntryID5/ActionRequiredCheck/". Any
        /// "=" or "&amp;" inside a value is changed the same way.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?","")
                                          .Replace("&","/")
                                          .Replace("=","");
        }
		
        /// <summary>
        /// withParents defaults to true here, so the call reads every related getter and can run
        /// one query per related record. "=" becomes "/", giving
        /// "EntryID/5/ProcessingActionFK/...".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","")
                                                      .Replace("&","/")
                                                      .Replace("=","/")
                                                      .Replace("true","true")
                                                      .Replace("false","false");
        }

        /// <summary>
        /// EntryID and ExpectedDuration below 1, empty strings and null nullables are written as
        /// "null". ProcessingActionFK, ActionBy and DurationUnit below 1, and a null ParentFK,
        /// leave their pair out entirely. For example, EntryID 0 with ProcessingActionFK 3 and
        /// withParents false starts "?EntryID=null&amp;ProcessingActionFK=3&amp;". With withParents
        /// true, the related record's own "?..." string is embedded in place of the number. If that
        /// lookup finds no row, the getter returns null and the nested call throws. Dates use the
        /// current culture's DateTime.ToString format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (EntryID >= 1? EntryID.ToString() + "&": "null&") +
                   (ProcessingActionFK >= 1? (withParents? "ProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&": "ProcessingActionFK=" + ProcessingActionFK.ToString() + "&") : "") +
                   (ParentFK != null? (withParents? "ParentFK=" + InvoiceProcessingActionParentFK.ToStringUrlParameters(withParents) + "&": "ParentFK=" + ParentFK.ToString() + "&") : "") +
                   (ActionBy >= 1? (withParents? "ActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "&": "ActionBy=" + ActionBy.ToString() + "&") : "") +
                   "ActionRequired=" + (String.IsNullOrEmpty(ActionRequired)? "null&" : ActionRequired + "&") +
                   "ExpectedDuration=" + (this.ExpectedDuration >= 1? this.ExpectedDuration.ToString() + "&": "null&") +
                   (DurationUnit >= 1? (withParents? "DurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&": "DurationUnit=" + DurationUnit.ToString() + "&") : "") +
                   "SortOrder=" + (String.IsNullOrEmpty(SortOrder)? "null&" : SortOrder + "&") +
                   "IsRequired=" + IsRequired.ToString() + "&" +
                   "CreatedBy=" + (CreatedBy == null? "null&": CreatedBy.ToString() + "&") +
                   "CreatedOn=" + (CreatedOn == null? "null&": CreatedOn.ToString() + "&") +
                   "UpdatedBy=" + (UpdatedBy == null? "null&": UpdatedBy.ToString() + "&") +
                   "UpdatedOn=" + (UpdatedOn == null? "null&": UpdatedOn.ToString() + "&") +
                   "IsDeleted=" + IsDeleted.ToString() + "&" +
                   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                   "SysRef=" + (String.IsNullOrEmpty(SysRef)? "null": SysRef) + "&" +
                   "";
			
        }

        /// <summary>
        /// Removes "?" and "&amp;" but keeps "=", so the pairs run together as
        /// "EntryID=5ProcessingActionFK=3...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","");
        }
		
        #region "Related data"

        /// <summary>
        /// Each cache is filled by the matching getter on its first successful read and is never
        /// cleared, so changing the key afterwards still returns the record loaded earlier.
        /// </summary>
        private ProcessingAction _processingActionProcessingActionFK;
        private InvoiceProcessingAction _invoiceProcessingActionParentFK;
        private Department _departmentActionBy;
        private Frequency _frequencyDurationUnit;

        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("InvoiceProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {               
                // A key below 1 returns null without a query. Otherwise the `??` assignment
                // queries only while the cache is empty. FirstOrDefault gives null when no row
                // matches, and that null is not cached, so the next read queries again.
                return ProcessingActionFK >= 1? (_processingActionProcessingActionFK ?? (_processingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault())): null;
            }
        }
        [ForeignKey("ParentFK")]
        [InverseProperty("InvoiceProcessingActionParentFKs")]
        public virtual InvoiceProcessingAction InvoiceProcessingActionParentFK
        {
            get
            {               
                // Self-reference: the parent is another InvoiceProcessingAction, looked up by the
                // nullable ParentFK rather than by a ">= 1" test.
                return ParentFK != null? (_invoiceProcessingActionParentFK ?? (_invoiceProcessingActionParentFK = DTO.InvoiceProcessingAction_X("SELECT * FROM tbInvoiceProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault())): null;
            }
        }
        [ForeignKey("ActionBy")]
        [InverseProperty("InvoiceProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get
            {               
                // Same caching pattern, resolving ActionBy against tbDepartment.
                return ActionBy >= 1? (_departmentActionBy ?? (_departmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault())): null;
            }
        }
        [ForeignKey("DurationUnit")]
        [InverseProperty("InvoiceProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {               
                // Same caching pattern, resolving DurationUnit against tbFrequency.
                return DurationUnit >= 1? (_frequencyDurationUnit ?? (_frequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault())): null;
            }
        }
        /// <summary>
        /// The body has no await, so the DTO call runs synchronously and the task is already
        /// complete when returned. With the default filter and EntryID 7, the argument is
        /// ",iProcessingActionFK=7".
        /// </summary>
        public virtual async Task<ICollection<InvoiceProcessing>> InvoiceProcessingInvoiceProcessingActionFKs(string sqlFilter = "")
        {
            return DTO.InvoiceProcessing_X(sqlFilter + ",iProcessingActionFK=" + this.EntryID.ToString());
        }

        public virtual async Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionParentFKs(string sqlFilter = "")
        {
            // Fetches the entries whose ParentFK points at this one, the reverse of
            // InvoiceProcessingActionParentFK, with the filter ",iParentFK=" plus this EntryID
            // appended.
            return DTO.InvoiceProcessingAction_X(sqlFilter + ",iParentFK=" + this.EntryID.ToString());
        }

        #endregion

        #region "DataSource"

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + InvoiceProcessingAction.SysDataSP + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
                    ",@p_Search = " + Utils.valNull(search) + 
                    ",@p_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ",@p_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

		public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + InvoiceProcessingAction.SysDataSP + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
                    ",@p_Search = " + Utils.valNull(search) + 
                    ",@p_PageFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

		public static string RowLast(int id, string search = "")
        {
            return "EXEC " + InvoiceProcessingAction.SysDataSP + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
                    ",@p_Search = " + Utils.valNull(search) + 
                    ",@p_PageLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

		public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + InvoiceProcessingAction.SysDataSP + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
                    ",@p_Search = " + Utils.valNull(search) + 
                    ",@p_PagePrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

		public static string RowNext(int id, string search = "")
        {
            return "EXEC " + InvoiceProcessingAction.SysDataSP + 
                    " @p_UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    ",@p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
                    ",@p_Search = " + Utils.valNull(search) + 
                    ",@p_PageNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion      
        /// <summary>
        /// Notes, FromStatus, ProcessedBy and ToStatus are not written by ToStringUrlParameters, so
        /// none of the string forms include them.
        /// </summary>
        public string Notes { get; set; }
        public string FromStatus { get; set; }
        public string ProcessedBy { get; set; }
        public string ToStatus { get; set; }
    }
}
