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
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private static string _ModelKey = AC.Q(681265);
		public string _ModelName { get { return AC.Q(680966); } }
		public string _TableName { get { return AC.Q(681009); } }


		public string _SelectSQL { get { return AC.Q(681056); } }
				
		public override string ToString() 
		{ 
 			return ToStringUrlParameters().Replace(AC.Q(10112),AC.Q(4394)).Replace(AC.Q(15062),AC.Q(8419)).Replace(AC.Q(6461),""); 
		} 
		
		/// <summary>
		/// Get all the parameters encoded for a POST. This object might be in JSON format for embedded objects
		/// </summary> 
		/// <param name="withParents">Include Parent class parameters, true or false</param>
		/// <returns>a coded url parameter string</returns>
		public string ToStringJson(bool withParents = true) 
		{
 			return ToStringUrlParameters(withParents).Replace(AC.Q(10112),AC.Q(4394)).Replace(AC.Q(15062),AC.Q(8419)).Replace(AC.Q(3788),AC.Q(11900)).Replace(AC.Q(15067),AC.Q(3604)).Replace(AC.Q(15074),AC.Q(15079)); 
		} 
			
		/// <summary>
		/// Get all the parameters encoded for a POST.
		/// </summary> 
		/// <returns>a coded url parameter string</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return AC.Q(8419) +(EntryID >= 1 ? 
			AC.Q(15084) + EntryID.ToString() + AC.Q(6461) 
			: AC.Q(15109)) +(string.IsNullOrEmpty(VisitorAttachmentTypeName) ? AC.Q(681202) : AC.Q(681141) + VisitorAttachmentTypeName + AC.Q(6461)) + AC.Q(24846) + IsRequired.ToString() + AC.Q(6461) +(CreatedBy == null ? AC.Q(15897) : AC.Q(15868) + CreatedBy.ToString() + AC.Q(6461)) +(CreatedOn == null ? AC.Q(15957) : AC.Q(15928) + CreatedOn.ToString() + AC.Q(6461)) +(UpdatedBy == null ? AC.Q(16017) : AC.Q(15988) + UpdatedBy.ToString() + AC.Q(6461)) +(UpdatedOn == null ? AC.Q(16077) : AC.Q(16048) + UpdatedOn.ToString() + AC.Q(6461)) + AC.Q(16108) + IsDeleted.ToString() + AC.Q(16137) + SysRowVersion.ToString() + AC.Q(24877); 
		} 		
	
		/// <summary>
		/// Get the parameters in Url encoded format.
		/// </summary> 
		/// <returns>Url encoded parameter string</returns>
		public string ToStringUrl() 
		{
			return ToStringUrlParameters().Replace(AC.Q(8419),"")
			.Replace(AC.Q(16224),"").Replace(AC.Q(6461),"");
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
            return AC.Q(5722) + SysDataSP + AC.Q(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + AC.Q(16392) + Utils.GetSessionValue(Sessions.SessionID) + AC.Q(16427) + Utils.valNull(search) + AC.Q(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + AC.Q(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Build the stored procedure command for the First Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowFirst(int id, string search = "")
        {
            return AC.Q(5722) + SysDataSP + AC.Q(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + AC.Q(16392) + Utils.GetSessionValue(Sessions.SessionID) + AC.Q(16427) + Utils.valNull(search) + AC.Q(16506) + id.ToString(CultureInfo.InvariantCulture);            
        }
        /// <summary>
        /// Build the stored procedure command for the Last Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowLast(int id, string search = "")
        {
            return AC.Q(5722) + SysDataSP + AC.Q(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + AC.Q(16392) + Utils.GetSessionValue(Sessions.SessionID) + AC.Q(16427) + Utils.valNull(search) + AC.Q(16535) + id.ToString(CultureInfo.InvariantCulture);            
        }
        /// <summary>
        /// Build the stored procedure command for the Previous Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return AC.Q(5722) + SysDataSP + AC.Q(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + AC.Q(16392) + Utils.GetSessionValue(Sessions.SessionID) + AC.Q(16427) + Utils.valNull(search) + AC.Q(16562) + id.ToString(CultureInfo.InvariantCulture);            
        }
        /// <summary>
        /// Build the stored procedure command for the Next Row.
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        /// <param name="search">Search parameters</param>        
        /// <returns>Returns the stored procedure command syntax as a string</returns>
        public static string RowNext(int id, string search = "")
        {
            return AC.Q(5722) + SysDataSP + AC.Q(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + AC.Q(16392) + Utils.GetSessionValue(Sessions.SessionID) + AC.Q(16427) + Utils.valNull(search) + AC.Q(16597) + id.ToString(CultureInfo.InvariantCulture);            
        }
		#endregion Stored procedure code
	}
}
