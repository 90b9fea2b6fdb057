/*
 * Represents one processing step of a payroll process, mapped to a database table, and builds
 * strings from it for display and for stored-procedure calls. ToString, ToStringJson and
 * ToStringUrl all reformat the output of ToStringUrlParameters. The three parent properties load
 * their related rows on first read through DTO queries and keep them in private fields. The static
 * members build EXEC statements for the procedure held in the shared SysDataSP field, adding the
 * current session's user and session id each time.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPayRollProcessProcessing", Schema = "dbo")]
    public class PayRollProcessProcessing
    {
        
        #region Model
        
        public int EntryID { get; set; } // EntryID (Primary key)
		
		public int PayRollProcessFK { get; set; } // PayRollProcessFK
		
		public int PayRollProcessProcessingActionFK { get; set; } // PayRollProcessProcessingActionFK

        public int ActionBy { get; set; } // ActionBy
		
		public DateTime DateStarted { get; set; } // DateStarted
		
		public DateTime? DateCompleted { get; set; } // DateCompleted
		
		public string Notes { get; set; } // Notes (length: 250)
		
		public int? CreatedBy { get; set; } // CreatedBy
		
		public DateTime? CreatedOn { get; set; } // CreatedOn
		
		public int? UpdatedBy { get; set; } // UpdatedBy
		
		public DateTime? UpdatedOn { get; set; } // UpdatedOn
		
		public bool IsDeleted { get; set; } // IsDeleted
		
		public long SysRowVersion { get; set; } // SysRowVersion
		
		public string SysRef { get; set; } // SysRef (length: 100)
		

        public PayRollProcessProcessing()
        {
            
        }

        /// <summary>
        /// These three members return constants; _SelectSQL selects every row of the table with no
        /// filter, so callers must add any WHERE clause themselves.
        /// </summary>
        public string _ModelName { get { return "PayRollProcessProcessing"; } }
        public string _TableName { get { return "tbPayRollProcessProcessing"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbPayRollProcessProcessing]"; } }

        public override string ToString()
        {
            // Reformats the parent-free parameter string: spaces become "+", every "&" becomes "$"
            // and commas are removed, so "$EntryID=5&Notes=a, b&" becomes "$EntryID=5$Notes=a+b$".
            return ToStringUrlParameters().Replace(" ","+").Replace("&","$").Replace(",","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this defaults to withParents = true, so each set foreign key is
            // expanded to its parent's own parameter string, which may start further DTO queries;
            // commas are kept, and ">", "<" and "/" become "GT", "LT" and "_".
            return ToStringUrlParameters(withParents).Replace(" ","+").Replace("&","$").Replace(">","GT").Replace("<","LT").Replace("/","_");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "$" followed by "Name=value&" pairs in a fixed column order; null nullable
            // columns are written as the literal word null, and null or empty strings as nothing.
            string pk = "$";
            // A zero or negative EntryID is written as "0", so an unsaved row with EntryID -3
            // gives "EntryID=0&".
            pk += "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "0") + "&";
            // Foreign keys below 1 are left out entirely, with no name and no "&"; otherwise
            // withParents picks between the bare id ("PayRollProcessFK=7&") and the parent's
            // string in brackets ("PayRollProcessFK=[$EntryID=7&...]&"), and the bracket form
            // requires the parent row to be found.
            pk += (PayRollProcessFK < 1 ? "" : withParents ? "PayRollProcessFK=[" + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + "]&" : "PayRollProcessFK="+PayRollProcessFK.ToString() + "&");
            pk += (PayRollProcessProcessingActionFK < 1 ? "" : withParents ? "PayRollProcessProcessingActionFK=[" + PayRollProcessProcessingActionPayRollProcessProcessingActionFK.ToStringUrlParameters(withParents) + "]&" : "PayRollProcessProcessingActionFK="+PayRollProcessProcessingActionFK.ToString() + "&");
            pk += (ActionBy < 1 ? "" : withParents ? "ActionBy=[" + EmployeeActionBy.ToStringUrlParameters(withParents) + "]&" : "ActionBy="+ActionBy.ToString() + "&");
            // DateStarted is not nullable and is always written; like the other dates it is
            // formatted with the current culture, not InvariantCulture.
            pk += "DateStarted=" + DateStarted.ToString() + "&";
            pk += "DateCompleted=" + (!DateCompleted.HasValue ? "null" : DateCompleted.ToString()) + "&";
            pk += "Notes=" + (!String.IsNullOrEmpty(Notes) ? Notes : "") + "&";
            pk += "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&";
            pk += "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&";
            pk += "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&";
            pk += "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&";
            pk += "IsDeleted=" + IsDeleted.ToString() + "&";
            pk += "SysRowVersion=" + SysRowVersion.ToString() + "&";
            pk += "SysRef=" + (!String.IsNullOrEmpty(SysRef) ? SysRef : "") + "&";
            // This adds a second "&" after SysRef's, so the string always ends in "&&".
            pk += "&";
            return pk;
        }

        public string ToStringUrl()
        {
            // The first Replace already turns every "&" into "?", so "$EntryID=5&" becomes
            // "$EntryID=5?".
            return ToStringUrlParameters().Replace("&", "?").Replace("&", "?").Replace("&", "?");
        }
        
        #endregion
        
		
        /// <summary>
        /// Holds the loaded parent; it is filled only by the getter below and never cleared in this
        /// class, so the first loaded row is reused for the object's lifetime.
        /// </summary>
        private PayRollProcess _PayRollProcessPayRollProcessFK;

        [InverseProperty("PayRollProcessProcessingPayRollProcessFKs")]
        [ForeignKey("PayRollProcessFK")]
        public virtual PayRollProcess PayRollProcessPayRollProcessFK
        {
            get
            {
                // An FK below 1 means no parent, so null is returned without querying.
                if (PayRollProcessFK < 1) return null;
                else if (_PayRollProcessPayRollProcessFK == null)
                {
                    // FirstOrDefault gives null when no row has that EntryID, which leaves the
                    // field null and makes the next read query again.
                    _PayRollProcessPayRollProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID=" + PayRollProcessFK.ToString()).FirstOrDefault();
                }
                return _PayRollProcessPayRollProcessFK;
            }
        }
        private PayRollProcessProcessingAction _PayRollProcessProcessingActionPayRollProcessProcessingActionFK;

        [ForeignKey("PayRollProcessProcessingActionFK")]
        [InverseProperty("PayRollProcessProcessingPayRollProcessProcessingActionFKs")]
        public virtual PayRollProcessProcessingAction PayRollProcessProcessingActionPayRollProcessProcessingActionFK
        {
            get
            {
                if (PayRollProcessProcessingActionFK < 1) return null;
                else if (_PayRollProcessProcessingActionPayRollProcessProcessingActionFK == null)
                {
                    // Same lazy rule as PayRollProcessPayRollProcessFK: no query for an FK below
                    // 1, one query on first read, then the cached row.
                    _PayRollProcessProcessingActionPayRollProcessProcessingActionFK = DTO.PayRollProcessProcessingAction_X("SELECT * FROM tbPayRollProcessProcessingAction WHERE EntryID=" + PayRollProcessProcessingActionFK.ToString()).FirstOrDefault();
                }
                return _PayRollProcessProcessingActionPayRollProcessProcessingActionFK;
            }
        }
        private Employee _EmployeeActionBy;

        [ForeignKey("ActionBy")]
        [InverseProperty("PayRollProcessProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                if (ActionBy < 1) return null;
                else if (_EmployeeActionBy == null)
                {
                    // Same lazy rule for the employee named by ActionBy; a missing employee yields
                    // null and is looked up again on the next read.
                    _EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault();
                }
                return _EmployeeActionBy;
            }
        }
		#region SysDataProvider
		
        /// <summary>
        /// Static, so one procedure name is shared by every instance and every call in the process.
        /// </summary>
        private static string _SysDataSP = "PayRollProcessProcessing_X";

        /// <summary>
        /// The getter is private, so other code can replace the procedure name but cannot read it;
        /// a change affects all later ALL and Row* calls.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		#endregion
		
        #region AllReportsURLs

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the EXEC text by string concatenation: UserEntryID is inserted unquoted,
            // SessionID inside single quotes, the search text through Utils.valNull, and page
            // numbers with InvariantCulture; with the defaults the tail reads "@PageNo = 1,
            // @PageSize = 25".
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and search argument
            // but end with a @RowNo argument built from a fixed literal followed by the id, in
            // place of the paging arguments.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @RowNo = 1" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @RowNo = -1" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @RowNo = -2" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @RowNo = -3" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		#endregion
    }
    
    
    
}
