/*
 * Maps one row of the dbo table of vehicle plate-number application processing exceptions to an
 * object, and adds text forms, lazily loaded parent records and builders for stored-procedure
 * command text. SearchAsync joins the fixed SELECT with a required where condition and an optional
 * filter, then passes the SQL to DTO. ToStringUrlParameters produces a query-string-like text, and
 * ToString, ToStringJson and ToStringUrl reshape it by swapping characters. The two navigation
 * properties query their parent tables by foreign key on first read and keep the result in private
 * fields. The static EXEC builders share one settable procedure name and read the user and session
 * values each time they run.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbVehiclePlateNumberAppnProcessingException",Schema="dbo")]
	public class VehiclePlateNumberAppnProcessingException 
	{ 
		//Properties
		public string _ModelName{get{return("VehiclePlateNumberAppnProcessingException_");}}
		public string _TableName{get{return("tbVehiclePlateNumberAppnProcessingException");}}
		/// <summary>
		/// SearchAsync appends " WHERE " straight after this text, so it must not carry a WHERE of
		/// its own.
		/// </summary>
		public string _SelectSQL {get{return("Select * from dbo.[tbVehiclePlateNumberAppnProcessingException]");}}

		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehiclePlateNumberAppnProcessingException>> SearchAsync(string sqlFilter, string where)
		{
			// A false result throws before any SQL is built or sent.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
			// A throwaway instance is created only to read _SelectSQL. sqlFilter is wrapped in
			// brackets so its ORs stay grouped, e.g. where "IsDeleted=0" and filter "A=1 OR B=2"
			// give "... WHERE IsDeleted=0 AND (A=1 OR B=2)". A null or empty filter adds nothing.
			return await DTO.VehiclePlateNumberAppnProcessingException(new VehiclePlateNumberAppnProcessingException()._SelectSQL + " WHERE " + where + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}


		//Methods
		public override  string ToString()
		{
			// For example "?EntryID=5&IsDeleted=False&NoIndent=1" becomes
			// "{EntryID5}IsDeletedFalse}NoIndent1".
			return this.ToStringUrlParameters(false).Replace("?","{").Replace("&","}").Replace("=","");
		}
		public string ToStringJson(bool withParents = true)
		{
			// When withParents is true, which is the default here, each parent's own string is
			// nested inside this one, so reading the navigation properties may query the database.
			// The nested "?" and "&" are swapped the same way.
			return this.ToStringUrlParameters(withParents).Replace("?","{").Replace("&","}").Replace("=",":").Replace("%2C",",").Replace("%2F","/");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// EntryID is always written, with an empty value below 1 (0 gives "EntryID=&"). A
			// foreign key appears only when it is 1 or more. Null values and empty strings are
			// left out, while DateRaised, IsDeleted and SysRowVersion always appear. Values are
			// added through plain ToString, so dates follow the current culture. The text ends
			// with "NoIndent=1" and has no trailing "&".
			return ("?" 
			+ "EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "&" : "&")
			+ ((VehiclePlateNumberAppnFK >= 1) ? (withParents ? "VehiclePlateNumberAppnVehiclePlateNumberAppnFK=" + this.VehiclePlateNumberAppnVehiclePlateNumberAppnFK.ToStringUrlParameters(withParents) + "&": "VehiclePlateNumberAppnFK=" + VehiclePlateNumberAppnFK.ToString() + "&"): "")
			+ ((ExceptionTypeFK >= 1) ? (withParents ? "ExceptionTypeExceptionTypeFK=" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&": "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&"): "")
			+ "DateRaised=" + DateRaised.ToString() + "&"
			+ (DateResolved == null ? "" : "DateResolved=" + DateResolved.ToString() + "&")
			+ (string.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&")
			+ (string.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&")
			+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
			+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
			+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + IsDeleted.ToString() + "&"
			+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
			+ "NoIndent=1");
		}
		/// <summary>
		/// Stripping every "&amp;" runs the pairs together, e.g.
		/// "?EntryID=5&amp;ExceptionTypeFK=2&amp;NoIndent=1" becomes "EntryID=5ExceptionTypeFK=2".
		/// </summary>
		public string ToStringUrl(){return(this.ToStringUrlParameters(false).Replace("?","").Replace("NoIndent=1","").Replace("&","")); }

		//Private storage fields for lazy loading child objects
		private VehiclePlateNumberAppn __VehiclePlateNumberAppnVehiclePlateNumberAppnFK;
		/// <summary>
		/// A null cache field means not loaded yet. A lookup that finds no row leaves it null, so
		/// the next read queries again.
		/// </summary>
		private ExceptionType __ExceptionTypeExceptionTypeFK;
		
		//Properties: Database Columns
		//Mapped to 'EntryID'
		//primary key
		public System.Int32 EntryID {get; set;}
		
		//Mapped to 'VehiclePlateNumberAppnFK'
		public System.Int32 VehiclePlateNumberAppnFK {get; set;}
		
		//Mapped to 'ExceptionTypeFK'
		public System.Int32 ExceptionTypeFK {get; set;}
		
		//Mapped to 'DateRaised'
		public System.DateTime DateRaised {get; set;}
		
		//Mapped to 'DateResolved'
		public System.Nullable<System.DateTime> DateResolved {get; set;}  
		
		//Mapped to 'ExceptionNotes'
		public System.String ExceptionNotes {get; set;}  
		
		//Mapped to 'ResolutionNotes'
		public System.String ResolutionNotes {get; set;}  
		
		//Mapped to 'CreatedBy'
		public System.Nullable<System.Int32> CreatedBy {get; set;}  
		
		//Mapped to 'CreatedOn'
		public System.Nullable<System.DateTime> CreatedOn {get; set;}  
		
		//Mapped to 'UpdatedBy'
		public System.Nullable<System.Int32> UpdatedBy {get; set;}  
		
		//Mapped to 'UpdatedOn'
		public System.Nullable<System.DateTime> UpdatedOn {get; set;}  
		
		//Mapped to 'IsDeleted'
		public System.Boolean IsDeleted {get; set;}
		
		//Mapped to 'SysRowVersion'
		public System.Int64 SysRowVersion {get; set;}  
		
		//Mapped to 'SysRef'
		public System.String SysRef {get; set;}  
		

		//Properties: Lazyloading Objects: These objects are instanciated on the fly only when requested and are then cached
		[ForeignKey("VehiclePlateNumberAppnFK"),InverseProperty("VehiclePlateNumberAppnProcessingExceptionVehiclePlateNumberAppnFKs")]public virtual VehiclePlateNumberAppn VehiclePlateNumberAppnVehiclePlateNumberAppnFK
		{ 
		  // A key below 1 returns null without a query. After the first successful load the cached
		  // parent is returned even if VehiclePlateNumberAppnFK is later changed.
		  get{ if(VehiclePlateNumberAppnFK<1){return null;}if(__VehiclePlateNumberAppnVehiclePlateNumberAppnFK==null){__VehiclePlateNumberAppnVehiclePlateNumberAppnFK=DTO.VehiclePlateNumberAppn_X("SELECT * FROM tbVehiclePlateNumberAppn WHERE EntryID=" + VehiclePlateNumberAppnFK.ToString()).FirstOrDefault();}return __VehiclePlateNumberAppnVehiclePlateNumberAppnFK;}
		}  
		[ForeignKey("ExceptionTypeFK"),InverseProperty("VehiclePlateNumberAppnProcessingExceptionExceptionTypeFKs")]public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{ 
		  // Works like the VehiclePlateNumberAppn property: no query for a key below 1, and the
		  // first row found by EntryID is cached.
		  get{ if(ExceptionTypeFK<1){return null;}if(__ExceptionTypeExceptionTypeFK==null){__ExceptionTypeExceptionTypeFK=DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK.ToString()).FirstOrDefault();}return __ExceptionTypeExceptionTypeFK;}
		}  


        //EXEC functions
        private static string __SysDataSP = "[cmd].[cm_SysData]";
        /// <summary>
        /// The getter is private and the setter public, so callers can point every builder below at
        /// another procedure. The value is static and shared by all callers in the process.
        /// </summary>
        public static string SysDataSP {private get{return __SysDataSP;} set{__SysDataSP = value;}}
        public static string ALL(string search = "",int pageNo = 1,int pageSize = 25){return("EXEC " + SysDataSP + " @userEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ); }
        public static string RowFirst(int id,string search = ""){return("EXEC " + SysDataSP + " @userEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static string RowLast(int id, string search = ""){return("EXEC " + SysDataSP + " @userEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static string RowPrevious(int id, string search = ""){return("EXEC " + SysDataSP + " @userEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowPrevious="  + id.ToString(System.Globalization.CultureInfo.InvariantCulture));}
        public static string RowNext(int id, string search = ""){return("EXEC " + SysDataSP + " @userEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
	}
}
