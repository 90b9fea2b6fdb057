using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Contextual Base Model for LicenseRevocation
	/// </summary>
    [Table("tbLicenseRevocation", Schema = "dbo")]
	public partial class LicenseRevocation
	{
		private LicenseApplication _LicenseApplicationLicenseApplicationFK;

		public  String _ModelName    { get {   return "LicenseRevocation" ;}}
		public  String _TableName    { get {   return "tbLicenseRevocation";} }
		public  String _SelectSQL    { get {   return "SELECT * FROM tbLicenseRevocation";}}

		#if REPEAT // built in LicenseRevocation.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(", ", "&").Replace(" = ", "=").Replace(";", "");
		}
		#endif
		
		#if REPEAT // built in LicenseRevocation.cs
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
			+ (LicenseApplicationFK < 1
			? ""
			:(withParents == false
                ? "LicenseApplicationFK = " + LicenseApplicationFK.ToString() + ";"
                : "LicenseApplicationLicenseApplicationFK = " + LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + ";" 
                  ))
			+ "DateRevoked = " + DateRevoked.ToString() + ";"

			+(DateReinstated == null ? "DateReinstated = NULL;" : "DateReinstated = " + DateReinstated.ToString() + ";")
			+(string.IsNullOrEmpty(RevocationReason) ? "RevocationReason = NULL;" : "RevocationReason = " + RevocationReason + ";")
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
		/// Navigational properties to parent entities
		/// </summary>
		[InverseProperty("LicenseRevocationLicenseApplicationFKs")]
		[ForeignKey("LicenseApplicationFK")]
		public virtual LicenseApplication LicenseApplicationLicenseApplicationFK
		{
			get  {
				return LicenseApplicationFK < 1
				? null
				: _LicenseApplicationLicenseApplicationFK
                    ?? (_LicenseApplicationLicenseApplicationFK = DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE EntryID = " + LicenseApplicationFK.ToString()).FirstOrDefault());
			}
		}

        #region SP Helpers

        #if REPEAT // built in LicenseRevocation.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			// Note that sessionID and UserEntryID are dynamically passed into the procedure call for each user
            return " EXEC " + SysDataSP + " @Command = 'ALL', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = "
                + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseRevocation.cs
        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowFirst', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseRevocation.cs
        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowLast', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseRevocation.cs
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowPrevious', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseRevocation.cs
        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @Command = 'RowNext', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @Search = "
                + Utils.valNull(search) + ", @OldKeyValue = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
		
        #endregion

	}

	/// <summary>
	/// Model for Searching/Filtering LicenseRevocation
	/// </summary>
	public partial class LicenseRevocation_Search
    {
		public LicenseRevocation_Search()
		{}

		#if REPEAT // built in LicenseRevocation_Search.cs
		public string Search()
		{
			return " EXEC " + SysDataSP + " @Command = 'ALL', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
               + (EntryID_1 == null ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
               + (EntryID_2 == null ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
               + (LicenseApplicationFK_1 == null ? "" : " AND LicenseApplicationFK >= " + Utils.valNull(LicenseApplicationFK_1.ToString(), true) )
               + (LicenseApplicationFK_2 == null ? "" : " AND LicenseApplicationFK <= " + Utils.valNull(LicenseApplicationFK_2.ToString(), true) )
               + (DateRevoked_1 == null ? "" : " AND DateRevoked >= " + Utils.valNull(Utils.ToDateString(DateRevoked_1)))
               + (DateRevoked_2 == null ? "" : " AND DateRevoked <= " + Utils.valNull(Utils.ToDateString(DateRevoked_2)))
               + (DateReinstated_1 == null ? "" : " AND DateReinstated >= " + Utils.valNull(Utils.ToDateString(DateReinstated_1)))
               + (DateReinstated_2 == null ? "" : " AND DateReinstated <= " + Utils.valNull(Utils.ToDateString(DateReinstated_2)))
               + (RevocationReason_1 == null ? "" : " AND RevocationReason LIKE '%' + " + Utils.valNull(RevocationReason_1, false) + " + '%'" )
               ;
		}
		#endif

    }

}
