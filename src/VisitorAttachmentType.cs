/*
 * Maps one row of the dbo.tbVisitorAttachmentType table and turns it into text.
 * ToStringUrlParameters builds one string from every column, and ToString, ToStringJson and
 * ToStringUrl reshape that string with chained Replace calls. The static builders ALL, RowFirst,
 * RowLast, RowPrevious and RowNext assemble stored procedure command text. That text is made from
 * the shared static SysDataSP, the current session's user and session IDs, a search string and a
 * page or key number. SysDataSP must be set before any builder runs; a null value is concatenated
 * as an empty string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Table tbVisitorAttachmentType PK is EntryID.
	/// </summary>
	[Table("tbVisitorAttachmentType", Schema = "dbo")]
	public partial class VisitorAttachmentType
	{	
		//Declare data variables
		private int _EntryID;
		private string _VisitorAttachmentTypeName;
		private bool _IsRequired;
		/// <summary>
		/// The nullable audit fields choose which branch ToStringUrlParameters takes: null writes
		/// an alternate fixed piece in place of a value.
		/// </summary>
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private static string _ModelKey = A.OTWB.B(681265);
		/// <summary>
		/// These getters build their value on each read, so they hold no per-instance state.
		/// </summary>
		public string _ModelName { get { return A.OTWB.B(680966); } }
		public string _TableName { get { return A.OTWB.B(681009); } }


		public string _SelectSQL { get { return A.OTWB.B(681056); } }
				
		public override string ToString() 
		{ 
 			// Uses ToStringUrlParameters with its default withParents of false, then applies three
 			// replacements in order; the last one removes its piece entirely.
 			return ToStringUrlParameters().Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace(A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(6461),""); 
		} 
		
		/// <summary>
		/// Get all the parameters encoded for a POST. This object might be in JSON format for embedded objects
		/// </summary> 
		/// <param name="withParents">Include Parent class parameters, true or false</param>
		/// <returns>a coded url parameter string</returns>
		public string ToStringJson(bool withParents = true) 
		{
 			// The five replacements run left to right, and each sees the output of the one before,
 			// so reordering them can change the result. The first two match those in ToString.
 			return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace(A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(3788),A.OTWB.B(11900)).Replace(A.OTWB.B(15067),A.OTWB.B(3604)).Replace(A.OTWB.B(15074),A.OTWB.B(15079)); 
		} 
			
		/// <summary>
		/// Get all the parameters encoded for a POST.
		/// </summary> 
		/// <returns>a coded url parameter string</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each column adds one segment. An EntryID below 1 writes an alternate piece with no
			// number; for example, 5 is written but 0 is not. A null or empty name, and null audit
			// values, also fall back to alternate pieces. The booleans and SysRowVersion are
			// always written with ToString, giving values such as "True". Dates use the current
			// culture's format.
			return A.OTWB.B(8419) +(EntryID >= 1 ? 
			A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) 
			: A.OTWB.B(15109)) +(string.IsNullOrEmpty(VisitorAttachmentTypeName) ? A.OTWB.B(681202) : A.OTWB.B(681141) + VisitorAttachmentTypeName + A.OTWB.B(6461)) + A.OTWB.B(24846) + IsRequired.ToString() + A.OTWB.B(6461) +(CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +(CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +(UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +(UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(24877); 
		} 		
	
		/// <summary>
		/// Get the parameters in Url encoded format.
		/// </summary> 
		/// <returns>Url encoded parameter string</returns>
		public string ToStringUrl() 
		{
			// Removes the leading piece that ToStringUrlParameters starts with, along with two
			// other pieces, leaving the column segments.
			return ToStringUrlParameters().Replace(A.OTWB.B(8419),"")
			.Replace(A.OTWB.B(16224),"").Replace(A.OTWB.B(6461),"");
		}

		#region Stored procedure code
        /// <summary>
        /// Build the stored procedure command for a page of records that meet the search parameters.
        /// </summary>
        /// <param name="search">Search parameters</param>
        /// <param name="pageNo">Optional page number</param>
        /// <param name="pageSize">Optional page size</param>
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session values are read at call time, so the command belongs to the caller's
            // session. Page numbers use invariant formatting so that culture settings cannot
            // change the digits. The defaults request page 1 with 25 rows.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Build the stored procedure command for the First Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Shares the prefix of ALL. Only the piece before the id differs between RowFirst,
            // RowLast, RowPrevious and RowNext.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);            
        }
        /// <summary>
        /// Build the stored procedure command for the Last Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except for the piece placed before the id.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);            
        }
        /// <summary>
        /// Build the stored procedure command for the Previous Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except for the piece placed before the id.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);            
        }
        /// <summary>
        /// Build the stored procedure command for the Next Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except for the piece placed before the id.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);            
        }
		#endregion Stored procedure code
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// An EntryID below 1 makes ToStringUrlParameters leave the number out.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		/// <summary>
		/// Always written by ToStringUrlParameters, even when it is zero.
		/// </summary>
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// A null or empty value is treated the same way in ToStringUrlParameters.
		/// </summary>
		public string VisitorAttachmentTypeName { get { return _VisitorAttachmentTypeName; } set { _VisitorAttachmentTypeName = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
