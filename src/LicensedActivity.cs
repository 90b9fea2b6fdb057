using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{

	/// <summary>
	/// Contextual Base Model for LicensedActivity
	/// </summary>
    #if REPEAT // built in LicensedActivity.Mapped.cs
    [Table("tbLicensedActivity", Schema = "dbo")]
    #endif
	public partial class LicensedActivity
	{
		#if REPEAT // built in LicensedActivity.Mapped.cs
		private LicensedActivityType _LicensedActivityTypeLicensedActivityTypeFK;
		private LicensedCustomer _LicensedCustomerLicensedCustomerFK;
		#endif

		#if REPEAT // built in LicensedActivity.Mapped.cs
		public  String _ModelName    { get {   return "LicensedActivity" ;}}
		public  String _TableName    { get {   return "tbLicensedActivity";} }
		public  String _SelectSQL    { get {   return "SELECT * FROM tbLicensedActivity";}}
		#endif

		#if REPEAT // built in LicensedActivity.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(", ", "&").Replace(" = ", "=").Replace(";", "");
		}
		#endif
		
		#if REPEAT // built in LicensedActivity.Mapped.cs
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace(", ", "&").Replace(" = ", "=").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "");
		}	
		#endif
		
		/// <summary>
		/// Create a URL-like string of parameters and values, not including the table name
		/// </summary>
		/// <param name="withParents">Include the values of Parents if true. false by default.</param>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return  ""
			+ (EntryID ==null || EntryID < 1 ? "EntryID = NULL;" : "EntryID = " + EntryID.ToString() + ";")
			+ (LicensedActivityTypeFK < 1
			? ""
			:(withParents == false
                ? "LicensedActivityTypeFK = " + LicensedActivityTypeFK.ToString() + ";"
                : "LicensedActivityTypeLicensedActivityTypeFK = " + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + ";" 
                  ))
  				
			+ (LicensedCustomerFK.HasValue
			? (withParents
                ? "LicensedCustomerLicensedCustomerFK = " + LicensedCustomerLicensedCustomerFK.ToStringUrlParameters(withParents) + ";" 
                : "LicensedCustomerFK = " + LicensedCustomerFK.ToString() + ";" )
			: "" )
            
			+(string.IsNullOrEmpty(ActivitySummary) ? "ActivitySummary = NULL;" : "ActivitySummary = " + ActivitySummary + ";")
			+(string.IsNullOrEmpty(ActivityDetails) ? "ActivityDetails = NULL;" : "ActivityDetails = " + ActivityDetails + ";")
			+(CreatedBy == null ? "CreatedBy = NULL;" : "CreatedBy = " + CreatedBy.ToString() + ";")
			+(CreatedOn == null ? "CreatedOn = NULL;" : "CreatedOn = " + CreatedOn.ToString() + ";")
			+(UpdatedBy == null ? "UpdatedBy = NULL;" : "UpdatedBy = " + UpdatedBy.ToString() + ";")
			+(UpdatedOn == null ? "UpdatedOn = NULL;" : "UpdatedOn = " + UpdatedOn.ToString() + ";")

			+(IsDeleted == null ? "" : "IsDeleted = " + IsDeleted.ToString() + ";")

			+ "SysRowVersion = " + SysRowVersion.ToString() + ";"
			+(string.IsNullOrEmpty(SysRef) ? "SysRef = NULL" : "SysRef = " + SysRef + ";")
            + "";
		}	
		
		/// <summary>
		/// Create a URL from a Comma-separated list of column=predicate pairs
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
			.Replace(";", "")
            + "";
		}			
		
		/// <summary>
		/// Navigational properties to children entities
		/// </summary>
		#if REPEAT // built in LicensedActivity.Mapped.cs
		public virtual async Task<ICollection<LicensedActivityAttachment>> LicensedActivityAttachmentLicensedActivityFKs(string sqlFilter = "")
		{
		    if (string.IsNullOrEmpty(sqlFilter)) 
		    	sqlFilter = "LicensedActivityFK = " + EntryID.ToString();
			return await DTO.LicensedActivityAttachment_List(sqlFilter);
		}
		#endif

		/// <summary>
		/// Navigational properties to parent entities
		/// </summary>
		[InverseProperty("LicensedActivityLicensedActivityTypeFKs")]
		[ForeignKey("LicensedActivityTypeFK")]
		public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK
		{
			get  {
				return LicensedActivityTypeFK < 1
				? null
				: _LicensedActivityTypeLicensedActivityTypeFK
                    ?? (_LicensedActivityTypeLicensedActivityTypeFK = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID = " + LicensedActivityTypeFK.ToString()).FirstOrDefault());
			}
		}

		[InverseProperty("LicensedActivityLicensedCustomerFKs")]
		[ForeignKey("LicensedCustomerFK")]
		public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK
		{
			get  {
				return LicensedCustomerFK != null
				? _LicensedCustomerLicensedCustomerFK
                    ?? (_LicensedCustomerLicensedCustomerFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + LicensedCustomerFK.ToString()).FirstOrDefault())
				:null;
			}
		}
		
        #region SP Helpers

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			// Note that sessionID and UserEntryID are dynamically passed into the procedure call for each user
            return " EXEC " + SysDataSP + " @Command = 'ALL', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = "
                + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowFirst', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowLast', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowPrevious', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowNext', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }
		
        #endregion

	}

}
