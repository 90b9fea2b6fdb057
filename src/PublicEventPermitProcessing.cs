/*
 * Maps one row of tbPublicEventPermitProcessing to an object and renders it as "?key=value&..."
 * text, from which ToString, ToStringJson and ToStringUrl are derived by character replacement.
 * The permit, action and employee navigation properties load their parent on first read through
 * DTO queries keyed by the matching foreign-key field, then cache it in private fields. Static
 * helpers build EXEC command text for a stored procedure, for paging and for
 * first/last/previous/next row navigation. The procedure name is one static value shared by every
 * instance and every helper.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using ErpWeb;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPublicEventPermitProcessing", Schema = "dbo")]
    public class PublicEventPermitProcessing
    {

        #region Private Members
        /// <summary>
        /// Cache for the parent permit, filled on the first read of
        /// PublicEventPermitPublicEventPermitFK and never reset here, so changing
        /// PublicEventPermitFK afterwards still returns the earlier permit.
        /// </summary>
        private PublicEventPermit _publicEventPermit = null;
        /// <summary>
        /// Cache for the parent action, with the same fill-once behaviour as _publicEventPermit.
        /// </summary>
        private PublicEventPermitProcessingAction _publicEventPermitProcessingAction = null;
        /// <summary>
        /// Cache for the employee named by ActionBy, with the same fill-once behaviour.
        /// </summary>
        private Employee _employeeActionBy = null;
        #endregion
        #region Public Members
        /// <summary>
        /// A value below 1 leaves EntryID out of ToStringUrlParameters, so the text then starts
        /// "?&amp;".
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 mean no parent: the navigation property returns null and the key is
        /// omitted from the text.
        /// </summary>
        public int PublicEventPermitFK { get; set; }
        public int PublicEventPermitProcessingActionFK { get; set; }
        public int ActionBy { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string _ModelName { get { return "PublicEventPermitProcessing"; } }
        public string _TableName { get { return "tbPublicEventPermitProcessing"; } }
        public string _SelectSQL { get { return "SELECT EntryID, PublicEventPermitFK, PublicEventPermitProcessingActionFK, ActionBy, DateStarted, DateCompleted, Notes, SelectPublicEventPermitProcessingsForPITestBy, SelectPublicEventPermitProcessingsForPITestOn, SelectPublicEventPermitProcessingsForPIReportXML, BillingBy, BillingOn, ContractorABN, ContractorApprovedBy, ContractorApprovedOn, SimilarToExisting, JobFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [dbo].[tbPublicEventPermitProcessing]";} }
        #endregion
        #region ToString

        public override string ToString()
        {
            // Replacements act on the whole text, values included; e.g.
            // "?EntryID=5&IsDeleted=False" becomes "{EntryID5, IsDeletedFalse".
            return ToStringUrlParameters(false).Replace("?", "{").Replace("&", ", ").Replace("=", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set foreign key triggers a parent load and
        /// that parent's own text is nested inline.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            // With withParents false, "?EntryID=5&PublicEventPermitFK=7" becomes "{EntryID:5,
            // PublicEventPermitFK:\"7"; with true the keys read PublicEventPermit= instead, and
            // the nested parent's leading "?" also turns into "{".
            return ToStringUrlParameters(withParents)
                .Replace("?", "{")
                .Replace("&", ", ")
                .Replace("=", ":")
                .Replace("PublicEventPermitFK:", "PublicEventPermitFK:\"")
                .Replace("PublicEventPermitProcessingActionFK:", "PublicEventPermitProcessingActionFK:\"");
        }
       
        /// <summary>
        /// Appends fields in a fixed order; nullable, empty or below-1 fields are skipped, while
        /// DateStarted, IsDeleted and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            string txt = "?";
            txt += (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "") ;
            // With withParents set, this reads the navigation property, which may query the
            // database, and recurses with the same flag.
            txt += PublicEventPermitFK < 1 ? "" : (withParents ? "&PublicEventPermit=" + PublicEventPermitPublicEventPermitFK.ToStringUrlParameters(withParents) + "" : "&PublicEventPermitFK=" + PublicEventPermitFK.ToString() + "");
            txt += PublicEventPermitProcessingActionFK < 1 ? "" : (withParents ? "&PublicEventPermitProcessingAction=" + PublicEventPermitProcessingActionPublicEventPermitProcessingActionFK.ToStringUrlParameters(withParents) + "" : "&PublicEventPermitProcessingActionFK=" + PublicEventPermitProcessingActionFK.ToString() + "");
            txt += ActionBy < 1 ? "" : (withParents ? "&EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "" : "&ActionBy=" + ActionBy.ToString() + "");
            // Dates are concatenated with the current culture's default format, so the text varies
            // by thread culture.
            txt += "&DateStarted=" + DateStarted + "";
            txt += !DateCompleted.HasValue ? "" : "&DateCompleted=" + DateCompleted + "";
            txt += string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "";
            txt += !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "";
            txt += !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "";
            txt += !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "";
            txt += !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "";
            // A bool concatenates as "True" or "False".
            txt += "&IsDeleted=" + IsDeleted;
            txt += "&SysRowVersion=" + SysRowVersion + "";
            txt += string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "";
            return txt + "";
        }
        public string ToStringUrl()
        {
            // Every "?" is removed, including any inside Notes or SysRef, not just the leading
            // one.
            return ToStringUrlParameters(false).Replace("?", "");
        }
        #endregion
        #region Parents

        /// <summary>
        /// The getter returns null for a key below 1, otherwise loads the row whose EntryID matches
        /// PublicEventPermitFK and caches it.
        /// </summary>
        [InverseProperty("PublicEventPermitProcessingPublicEventPermitFKs")]
        [ForeignKey("PublicEventPermitFK")]
        public virtual PublicEventPermit PublicEventPermitPublicEventPermitFK
        {
            get
            {
                // This check runs before the cache, so a key below 1 yields null even if a permit
                // was cached earlier.
                if (PublicEventPermitFK < 1) return null;
                if (_publicEventPermit == null)
                {
                    // FirstOrDefault gives null when no row matches; null is not kept as a cache
                    // hit, so the next read queries again.
                    _publicEventPermit = DTO.PublicEventPermit_X("SELECT * FROM tbPublicEventPermit WHERE EntryID=" + PublicEventPermitFK).FirstOrDefault();
                }
                return _publicEventPermit;
            }
        }
        /// <summary>
        /// Loads the action row by PublicEventPermitProcessingActionFK, with the same null and
        /// caching rules as the permit property.
        /// </summary>
        [InverseProperty("PublicEventPermitProcessingPublicEventPermitProcessingActionFKs")]
        [ForeignKey("PublicEventPermitProcessingActionFK")]
        public virtual PublicEventPermitProcessingAction PublicEventPermitProcessingActionPublicEventPermitProcessingActionFK
        {
            get
            {
                if (PublicEventPermitProcessingActionFK < 1) return null;
                if (_publicEventPermitProcessingAction == null)
                {
                    _publicEventPermitProcessingAction = DTO.PublicEventPermitProcessingAction_X("SELECT * FROM tbPublicEventPermitProcessingAction WHERE EntryID=" + PublicEventPermitProcessingActionFK).FirstOrDefault();
                }
                return _publicEventPermitProcessingAction;
            }
        }
        /// <summary>
        /// Loads the employee row by ActionBy, with the same null and caching rules.
        /// </summary>
        [InverseProperty("PublicEventPermitProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                if (ActionBy < 1) return null;
                if (_employeeActionBy == null)
                {
                    _employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault();
                }
                return _employeeActionBy;
            }
        }
        #endregion
        #region Stored Procedures

        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure named by every later
        /// command from any instance or caller.
        /// </summary>
        private static string _sysDataSP = "sp_PublicEvent";
        public static string SysDataSP
        {
            // The getter is private, so outside code can only set the procedure name.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'All', @xUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'First', @xUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the mode literal 'Last'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'Last', @xUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the mode literal 'Previous'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'Previous', @xUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the mode literal 'Next'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'Next', @xUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
      }
}
