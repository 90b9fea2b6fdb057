/*
 * Represents a verification mode record mapped to a database table, with the same string-building
 * helpers as the other models here and two async methods that return the employee and pensioner
 * verifications pointing at this mode. The helpers all reformat ToStringUrlParameters. The static
 * members build EXEC statements for the procedure named in the shared SysDataSP field, adding the
 * current session's user and session id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVerificationMode", Schema = "dbo")]
    public class VerificationMode
    {
        
        #region Model
        
        public int EntryID { get; set; } // EntryID (Primary key)
		
		public string VerificationModeName { get; set; } // VerificationModeName (length: 30)
		
		public int? CreatedBy { get; set; } // CreatedBy
		
		public DateTime? CreatedOn { get; set; } // CreatedOn
		
		public int? UpdatedBy { get; set; } // UpdatedBy
		
		public DateTime? UpdatedOn { get; set; } // UpdatedOn
		
		public bool IsDeleted { get; set; } // IsDeleted
		
		public long SysRowVersion { get; set; } // SysRowVersion

        public VerificationMode()
        {
            
        }

        public string _ModelName { get { return "VerificationMode"; } }
        public string _TableName { get { return "tbVerificationMode"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbVerificationMode]"; } }

        public override string ToString()
        {
            // Spaces become "+", "&" becomes "$" and commas are dropped, so a name "Face, Card"
            // appears as "Face+Card".
            return ToStringUrlParameters().Replace(" ","+").Replace("&","$").Replace(",","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here but changes nothing, because ToStringUrlParameters
            // ignores it in this class; ">", "<" and "/" become "GT", "LT" and "_".
            return ToStringUrlParameters(withParents).Replace(" ","+").Replace("&","$").Replace(">","GT").Replace("<","LT").Replace("/","_");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string pk = "$";
            // A zero or negative EntryID is written as "0".
            pk += "EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString()) + "&";
            // A null or empty name is written as nothing, giving "VerificationModeName=&".
            pk += "VerificationModeName=" + (!String.IsNullOrEmpty(VerificationModeName) ? VerificationModeName : "") + "&";
            pk += "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&";
            pk += "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&";
            pk += "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&";
            pk += "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&";
            pk += "IsDeleted=" + IsDeleted.ToString() + "&";
            pk += "SysRowVersion=" + SysRowVersion.ToString() + "&";
            // The string ends in a single "&", unlike models that add a final extra "&".
            return pk;
        }

        public string ToStringUrl()
        {
            // Every "&" becomes "?" at the first Replace, so "$EntryID=2&" becomes "$EntryID=2?".
            return ToStringUrlParameters().Replace("&", "?").Replace("&", "?").Replace("&", "?");
        }
        
        #endregion
        
		
        public virtual async Task<ICollection<EmployeeVerification>> EmployeeVerificationVerificationModeFKs(string sqlFilter = "")
        {
            // Nothing is cached; every call passes the current EntryID as a string and the
            // optional sqlFilter to EmployeeVerification, so an unsaved mode with EntryID 0 passes
            // "0".
            return await EmployeeVerification.EmployeeVerificationVerificationModeFKsAsync(this.EntryID.ToString(), sqlFilter);
        }
        
        public virtual async Task<ICollection<PensionerVerification>> PensionerVerificationVerificationModeFKs(string sqlFilter = "")
        {
            // Same delegation as the employee list, sent to PensionerVerification's static lookup.
            return await PensionerVerification.PensionerVerificationVerificationModeFKsAsync(this.EntryID.ToString(), sqlFilter);
        }
        
		
		#region SysDataProvider
		
        private static string _SysDataSP = "VerificationMode_X";

        /// <summary>
        /// Static with a private getter: any code can replace the procedure name for all instances,
        /// but only this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		#endregion
		
        #region AllReportsURLs

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // UserEntryID goes in unquoted, SessionID in single quotes, search through
            // Utils.valNull, and page numbers with InvariantCulture; the defaults end in "@PageNo
            // = 1, @PageSize = 25".
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            // The Row* methods keep ALL's prefix and search but end with a @RowNo argument made of
            // a fixed literal followed by the id.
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
