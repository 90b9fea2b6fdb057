/*
 * Holds one row of dbo.tbProjectBilling, which pairs a project with a bill header through two
 * required integer keys. Because the keys are not nullable, the code treats any value below 1 as
 * having no parent. The parent getters load the Project and BillHeader on first read and cache
 * them. The URL and JSON exporters read these getters only when parents are included. Static
 * methods compose positional EXEC text for the procedure set in SysDataSP, which must be assigned
 * before any of them is called.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    [Table("tbProjectBilling", Schema = "dbo")]
	public class ProjectBilling  
	{
		#region Properties

		public int EntryID { get; set; }

		/// <summary>
		/// Non-nullable, so an unset value reads as 0. The getters and exporters test for a value
		/// below 1, not for null.
		/// </summary>
		public int ProjectFK { get; set; }

		public int BillHeaderFK { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		public string SysRef { get; set; }

		/// <summary>
		/// Parent caches filled on the first read that finds a row. They are not cleared when
		/// ProjectFK or BillHeaderFK changes.
		/// </summary>
		private Project _Project;

		private BillHeader _BillHeader;

		#endregion


		#region Model & DB UI Declarations

			public string _ModelName => "ProjectBilling";

		public string _TableName => "tbProjectBilling";


		/// <summary>
		/// Lists the columns with each FK followed by its parent's SysRef under a _dv alias. The
		/// LEFT OUTER JOINs keep rows whose key matches no parent, with null _dv values.
		/// </summary>
		public string _SelectSQL => "SELECT idx=CONVERT(BIGINT, ROW_NUMBER() OVER(ORDER BY T0.EntryID)), T0.EntryID, T0.ProjectFK, F1.SysRef AS _dvProjectFK, T0.BillHeaderFK, F2.SysRef AS _dvBillHeaderFK, T0.CreatedBy, T0.CreatedOn, T0.UpdatedBy, T0.UpdatedOn, T0.IsDeleted, T0.SysRowVersion, T0.SysRef FROM tbProjectBilling T0 LEFT OUTER JOIN tbProject F1 ON F1.EntryID = T0.ProjectFK LEFT OUTER JOIN tbBillHeader F2 ON F2.EntryID = T0.BillHeaderFK";

		#endregion 








		#region Helpers to Export Objects to String
		/// <summary>
		/// Overrides the default ToString method for the ProjectBilling object exports the object's attributes in Url Parameter format
		/// </summary>
		/// <returns>Returns the ProjectBilling's attributes in Url Parameter format</returns>
		public override string ToString()
		{
			// Deletes the separators from the URL form built without parents, so no parent query
			// runs and the fields run together.
			return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("|", "");
		}

		/// <summary>
		/// Returns the ProjectBilling's attributes in JSON format 
		/// </summary>
		/// <returns>Returns the ProjectBilling's attributes in JSON format</returns>
		public string ToStringJson(bool withParents = true)
		{
			// Includes parents by default, removes & and ?, keeps the | group marks, and decodes
			// only %20, %3C and %3E.
			return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("%20", " ").Replace("%3C", "<").Replace("%3E", ">");
		}

		/// <summary>
		/// Returns the ProjectBilling's attributes in Url Parameter format
		/// </summary>
		/// <returns>Returns the ProjectBilling's  attributes in Url Parameter format</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// A key below 1 leaves its whole field out. Null audit fields write their bare name,
			// and an EntryID below 1 is written as -1. Example with EntryID 4, ProjectFK 0,
			// BillHeaderFK 7 and withParents false: the text starts
			// "?EntryID=4&BillHeaderFK=7&CreatedBy=".
			return   "?"
				     + "EntryID=" + ((this.EntryID >= 1)?EntryID.ToString() + "&":"-1&")
				     + (ProjectFK < 1 ?"":(withParents?"ProjectFK=" + ProjectProjectFK.ToStringUrlParameters(withParents) + "&":"ProjectFK=" + this.ProjectFK.ToString() + "&")) 
				     + (BillHeaderFK < 1 ?"":(withParents?"BillHeaderFK=" + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + "&":"BillHeaderFK=" + this.BillHeaderFK.ToString() + "&")) 
				     + "CreatedBy=" + (!this.CreatedBy.HasValue?"":this.CreatedBy.ToString() + "&")
				     + "CreatedOn=" + (!this.CreatedOn.HasValue?"":this.CreatedOn.ToString() + "&")
				     + "UpdatedBy=" + (!this.UpdatedBy.HasValue?"":this.UpdatedBy.ToString() + "&")
				     + "UpdatedOn=" + (!this.UpdatedOn.HasValue?"":this.UpdatedOn.ToString() + "&")
				     + "|"
				     + "IsDeleted=" + this.IsDeleted + "&"
				     + "|"
				     + "SysRowVersion=" + this.SysRowVersion + "&"
				     + "SysRef=" + (string.IsNullOrEmpty(this.SysRef)?"":this.SysRef + "&") 
				     + "|";
		}


		/// <summary>
		/// Returns the ProjectBilling's attributes in Url format
		/// </summary>
		/// <returns>Returns the ProjectBilling's attributes in Url format</returns>
		public string ToStringUrl()
		{
			// Gives the same text as ToString, since the three characters are removed
			// independently.
			return ToStringUrlParameters(false).Replace("?", "").Replace("|", "").Replace("&", "");
		}
		#endregion







		#region Parent Objects




        /// <summary>
        /// Get ProjectFK Project object
        /// </summary>
        /// <returns>Single Parent Project object via the ProjectFK key field on ProjectBilling table</returns> 
        /// 
        [ForeignKey("ProjectFK")]
        [InverseProperty("ProjectBillingProjectFKs")]
        virtual public Project ProjectProjectFK
        {
            get
            {
                // Returns null for keys below 1, and otherwise returns the cache or loads by
                // EntryID. A missing row yields null and is not cached, so the query repeats on
                // the next read.
                return (ProjectFK < 1) ? null : _Project == null
                    ? _Project = DTO.Project_X("SELECT * FROM tbProject WHERE EntryID = " + this.ProjectFK.ToString() + "").FirstOrDefault()
                    : _Project
                    ;
            }
        }


        /// <summary>
        /// Get BillHeaderFK BillHeader object
        /// </summary>
        /// <returns>Single Parent BillHeader object via the BillHeaderFK key field on ProjectBilling table</returns> 
        /// 
        [ForeignKey("BillHeaderFK")]
        [InverseProperty("ProjectBillingBillHeaderFKs")]
        virtual public BillHeader BillHeaderBillHeaderFK
        {
            get
            {
                // Same rules as ProjectProjectFK, keyed on BillHeaderFK against tbBillHeader.
                return (BillHeaderFK < 1) ? null : _BillHeader == null
                    ? _BillHeader = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID = " + this.BillHeaderFK.ToString() + "").FirstOrDefault()
                    : _BillHeader
                    ;
            }
        }


        #endregion

		#region Setter / Getter Properties
		//a setter property for stored procedures, public to be accessed from SitePages DataSources
        /// <summary>
        /// Connects to Database Source of Model - tbProjectBilling
        /// </summary>
	    public static string SysDataSP { private get; set; } = "";

        #endregion

		#region CRUD Stored Procedures
		/// <summary>
		/// Mode 'ALL', then the user ID unquoted, the session ID through SingleQuotesExceptNull,
		/// the search value through valNull, and the page number and size in invariant-culture
		/// digits.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + ProjectBilling.SysDataSP + " 'ALL', " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ",  " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				   Utils.valNull(search) + ", " +
				   pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
				   pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Each navigation builder sends its mode word, user, session, search and the current row
		/// id. Only the mode word differs among FIRST, LAST, PREVIOUS and NEXT.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + ProjectBilling.SysDataSP + " 'FIRST' ," +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				   Utils.valNull(search) + ", " +
				   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + ProjectBilling.SysDataSP + " 'LAST'," +
				  Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				  Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				   Utils.valNull(search) + ", " +
				  id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + ProjectBilling.SysDataSP + " 'PREVIOUS', " +
				    Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				     Utils.valNull(search) + ", " +
				    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Mode 'NEXT', with the same arguments as the other navigation builders.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + ProjectBilling.SysDataSP + " 'NEXT', " +
				    Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " +
				     Utils.valNull(search) + ", " +
				    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

}
}
