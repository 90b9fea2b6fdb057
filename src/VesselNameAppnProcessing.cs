/*
 * Maps one row of tbVesselNameAppnProcessing to an object, renders its fields as strings, lazily
 * loads its three parent rows by key, and builds EXEC strings for the stored procedure named in
 * SysDataSP. ToString, ToStringJson and ToStringUrl are all character substitutions over the
 * output of ToStringUrlParameters, so changing that one method changes all of them. Each parent
 * property runs its query at most once per instance and keeps the row in a private backing
 * property. The static builders share SysDataSP across all instances and read the user and session
 * IDs from session values each time they are called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	[Table("tbVesselNameAppnProcessing", Schema="dbo")]
    public partial class VesselNameAppnProcessing
    {
        public VesselNameAppnProcessing()
		{
		}

        public string _ModelName { get { return "VesselNameAppnProcessing"; } }
        public string _TableName { get { return "tbVesselNameAppnProcessing"; } }

        /// <summary>
        /// Static, so one value serves every caller; the private getter means only the builders in
        /// this class read it, and setting it sends all of them to another procedure.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SPahVesselNameAppnProcessing";

        /// <summary>
        /// Unlike the static builders, this names the default procedure directly and passes no
        /// user, session or paging parameters.
        /// </summary>
        public string _SelectSQL { get { return "EXEC SPahVesselNameAppnProcessing"; } }

        public override string ToString()
        {
            // Example: "?EntryID=5&IsDeleted=False&SysRowVersion=0&" becomes
            // "EntryID~5'IsDeleted~False'SysRowVersion~0'"; any ?, & or = inside a value such as
            // Notes is rewritten the same way.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "'").Replace("=", "~");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order: backslashes and double quotes are escaped first, then
            // the single quotes that replaced & become double quotes, so "EntryID=5&" ends as
            // "EntryID=5\"". A single quote already in Notes also becomes a double quote. The
            // withParents default is true here but false in ToStringUrlParameters.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "'").Replace(@"\", @"\\").Replace("\"", "\\\"").Replace("'", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1 and null or empty optional values are left out, while DateStarted,
            // IsDeleted and SysRowVersion are always written. Every pair ends with "&", including
            // the last one. With withParents true, a set key is replaced by the parent's own
            // parameter string, which loads the parent from the database and nests a second "?"
            // inside the result.
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                + (VesselNameAppnFK < 1 ? "" : withParents ? "VesselNameAppnVesselNameAppnFK=" + VesselNameAppnVesselNameAppnFK.ToStringUrlParameters(withParents) + "&" : "VesselNameAppnFK=" + VesselNameAppnFK + "&")
                + (VesselNameAppnProcessingActionFK < 1 ? "" : withParents ? "VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK=" + VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "VesselNameAppnProcessingActionFK=" + VesselNameAppnProcessingActionFK + "&")
                + (ActionBy < 1 ? "" : withParents ? "EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy + "&")
                + "DateStarted=" + DateStarted + "&"
                + (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted + "&")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + ""
            ;
        }

        public string ToStringUrl()
        {
            // Only "?" and "&" are removed, so the pairs run together with no separator, as in
            // "EntryID=5IsDeleted=False".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region ParentKeyField

        /// <summary>
        /// Stays null until the getter first runs with a key of 1 or more.
        /// </summary>
        private VesselNameAppn _VesselNameAppnVesselNameAppnFK { get; set; }

        [ForeignKey("VesselNameAppnFK")]
        [InverseProperty("VesselNameAppnProcessingVesselNameAppnFKs")]
        public virtual VesselNameAppn VesselNameAppnVesselNameAppnFK
        {
            get {
                // A key below 1 means there is no parent, so no query runs.
                if (VesselNameAppnFK >= 1)
                {
                    // The row is loaded only once. If no row matches, the cache stays null and the
                    // next read queries again. Changing VesselNameAppnFK after a load still
                    // returns the earlier parent, because the cache is never cleared.
                    if(_VesselNameAppnVesselNameAppnFK == null) { _VesselNameAppnVesselNameAppnFK = DTO.VesselNameAppn_X("SELECT * FROM tbVesselNameAppn WHERE EntryID=" + VesselNameAppnFK).FirstOrDefault(); }
                    return _VesselNameAppnVesselNameAppnFK;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region ParentKeyField

        private VesselNameAppnProcessingAction _VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK { get; set; }

        [ForeignKey("VesselNameAppnProcessingActionFK")]
        [InverseProperty("VesselNameAppnProcessingVesselNameAppnProcessingActionFKs")]
        public virtual VesselNameAppnProcessingAction VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK
        {
            get {
                if (VesselNameAppnProcessingActionFK >= 1)
                {
                    // Same load-once rule as the application parent: a miss is retried on the next
                    // read, and a key changed after loading is ignored.
                    if(_VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK == null) { _VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK = DTO.VesselNameAppnProcessingAction_X("SELECT * FROM tbVesselNameAppnProcessingAction WHERE EntryID=" + VesselNameAppnProcessingActionFK).FirstOrDefault(); }
                    return _VesselNameAppnProcessingActionVesselNameAppnProcessingActionFK;
                }
                else
                {
                    return null;
                }
            }
        }

		#endregion
        
		#region ParentKeyField

        private Employee _EmployeeActionBy { get; set; }

        [ForeignKey("ActionBy")]
        [InverseProperty("VesselNameAppnProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get {
                if (ActionBy >= 1)
                {
                    // ActionBy is looked up by EntryID in tbEmployee and cached under the same
                    // rules as the other parents.
                    if(_EmployeeActionBy == null) { _EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault(); }
                    return _EmployeeActionBy;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @uid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @uid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + ",@GoFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @uid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@GoLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @uid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@GoPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @uid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@GoNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// Not nullable, so it is always written into the parameter strings, even when it holds
        /// DateTime's default value.
        /// </summary>
        public DateTime DateStarted { get; set; }
        /// <summary>
        /// A value below 1 is treated as unsaved and left out of the parameter strings.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the parameter strings, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// The application parent's getter and the string methods treat values below 1 as no
        /// parent.
        /// </summary>
        public int VesselNameAppnFK { get; set; }
        /// <summary>
        /// Values below 1 mean no processing action, so there is nothing to load or render for it.
        /// </summary>
        public int VesselNameAppnProcessingActionFK { get; set; }
    }
}
