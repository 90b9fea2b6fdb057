using System.Linq;
using System;
using Newtonsoft.Json;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

//C# classes scaffolding

namespace ErpWeb.Services.Models
{
    [Table("tbCacRegistrationAppnProcessingException", Schema = "dbo")]
    public partial class CacRegistrationAppnProcessingException
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CacRegistrationAppnFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ExceptionTypeFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateRaised;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateResolved;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ExceptionNotes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResolutionNotes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		private CacRegistrationAppn _CacRegistrationAppnCacRegistrationAppnFK;
		private ExceptionType _ExceptionTypeExceptionTypeFK;

		public CacRegistrationAppnProcessingException() { }

		private static string _SysDataSP = "dbo.pCacRegistrationAppnProcessingException";
		/// <summary>
		/// The stored procedure that returns CRUD data. Format "Schema.SP". Example dbo.pMyCRUD
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Returns the class name
		/// </summary>
		public string _ModelName { get { return "CacRegistrationAppnProcessingException"; } }

		/// <summary>
		/// Returns the database table source
		/// </summary>
		public string _TableName { get { return "tbCacRegistrationAppnProcessingException"; } }

		/// <summary>
		/// Returns the SQL select list
		/// </summary>
		public string _SelectSQL { get { return "SELECT EntryID, CacRegistrationAppnFK, ExceptionTypeFK, DateRaised, DateResolved, ExceptionNotes, ResolutionNotes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef"; } }

		/// <summary>
		/// Returns the MVC format variables, delimited by a comma. To parse the output, use JavaScriptSerializer.DeserializeObject({returned string})
		/// </summary>
		public override string ToString()
		{
			
					  return ToStringUrlParameters(false).Replace("&","{").Replace("=","@Qubc#").Replace("?","");
		}

		/// <summary>
		/// Returns the JavaScript Object Notation. Use JSON.parse({returned string}) to create the JavaScript object
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
					  return ToStringUrlParameters(withParents).Replace("&","{").Replace("=","@Qubc#").Replace("\"","'").Replace("None","").Replace("%2F","/") ;
		}

		/// <summary>
		/// Used for querystring and form submission data. For passing into JavaScript, consider using the ToStringJson method
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return				  "?" + 
				  (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") + 
				  (this.CacRegistrationAppnFK < 1 ? "" : withParents ? "CacRegistrationAppnFK=" + this.CacRegistrationAppnCacRegistrationAppnFK.ToStringUrlParameters(withParents) + "&": "CacRegistrationAppnFK=" + this.CacRegistrationAppnFK+ "&") + 
				  (this.ExceptionTypeFK < 1 ? "" : withParents ? "ExceptionTypeFK=" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&": "ExceptionTypeFK=" + this.ExceptionTypeFK+ "&") + 
				 "DateRaised=" + this.DateRaised+ "&" +
				 (this.DateResolved == null ? "DateResolved=None&" : "DateResolved=" + this.DateResolved + "&") +  
				 (String.IsNullOrEmpty(this.ExceptionNotes) ? "ExceptionNotes=None&" : "ExceptionNotes=" + this.ExceptionNotes + "&") +  
				 (String.IsNullOrEmpty(this.ResolutionNotes) ? "ResolutionNotes=None&" : "ResolutionNotes=" + this.ResolutionNotes + "&") + 
				 (this.CreatedBy == null ? "CreatedBy=None&" : "CreatedBy=" + this.CreatedBy + "&") +  
				 (this.CreatedOn == null ? "CreatedOn=None&" : "CreatedOn=" + this.CreatedOn + "&") +  
				 (this.UpdatedBy == null ? "UpdatedBy=None&" : "UpdatedBy=" + this.UpdatedBy + "&") +  
				 (this.UpdatedOn == null ? "UpdatedOn=None&" : "UpdatedOn=" + this.UpdatedOn + "&") + 
				 "IsDeleted=" + this.IsDeleted+ "&" + 
				 "SysRowVersion=" + this.SysRowVersion+ "&" + 
				  (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") + 
				 "";
		}
		
		/// <summary>
		/// Used in LINQpad html output. Outputs the string in querystring format
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?","").Replace("&","");
		}

		
				[InverseProperty("CacRegistrationAppnProcessingExceptionCacRegistrationAppnFKs")]
				[ForeignKey("CacRegistrationAppnFK")]
				public virtual CacRegistrationAppn CacRegistrationAppnCacRegistrationAppnFK { 
		  get
		  {
		     if (this.CacRegistrationAppnFK >= 1)
		     {
					return _CacRegistrationAppnCacRegistrationAppnFK ?? (_CacRegistrationAppnCacRegistrationAppnFK = DTO.CacRegistrationAppn_X("SELECT * FROM tbCacRegistrationAppn WHERE EntryID=" + this.CacRegistrationAppnFK).FirstOrDefault());
		     }
		     else
		     {
					return null;
			 }
		  }
		 }
				[InverseProperty("CacRegistrationAppnProcessingExceptionExceptionTypeFKs")]
				[ForeignKey("ExceptionTypeFK")]
				public virtual ExceptionType ExceptionTypeExceptionTypeFK { 
		  get
		  {
		     if (this.ExceptionTypeFK >= 1)
		     {
					return _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + this.ExceptionTypeFK).FirstOrDefault());
		     }
		     else
		     {
					return null;
			 }
		  }
		 }

 
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			
					  return "SELECT * FROM "+SysDataSP+"(" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
			ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + 
				pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
				pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
;
		}
		
				  public static string RowFirst(int id, string search = "")
				  {
			  		return "SELECT * FROM "+SysDataSP+"(" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
			ErpWeb.Services.MyCode.Utils.valNull(search) + ", 0, 0, " +id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
;
			  	}
				  	
				  public static string RowLast(int id, string search = "")
				  {
			  		return "SELECT * FROM "+SysDataSP+"(" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
			ErpWeb.Services.MyCode.Utils.valNull(search) + ", 0, 0, " +id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
;
			  	}
				  	
				  public static string RowPrevious(int id, string search = "")
				  {
			  		return "SELECT * FROM "+SysDataSP+"(" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
			ErpWeb.Services.MyCode.Utils.valNull(search) + ", 0, 0, " +id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
;
			  	}

				  public static string RowNext(int id, string search = "")
				  {
			  		return "SELECT * FROM "+SysDataSP+"(" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
			ErpWeb.Services.MyCode.Utils.valNull(search) + ", 0, 0, " +id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
;
			  	}
			
		public int CacRegistrationAppnFK { get { return _CacRegistrationAppnFK; } set { _CacRegistrationAppnFK = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime DateRaised { get { return _DateRaised; } set { _DateRaised = value; } }
		public DateTime? DateResolved { get { return _DateResolved; } set { _DateResolved = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string ExceptionNotes { get { return _ExceptionNotes; } set { _ExceptionNotes = value; } }
		public int ExceptionTypeFK { get { return _ExceptionTypeFK; } set { _ExceptionTypeFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string ResolutionNotes { get { return _ResolutionNotes; } set { _ResolutionNotes = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
	public partial class CacRegistrationAppnProcessingException_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CacRegistrationAppnFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CacRegistrationAppnFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ExceptionTypeFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ExceptionTypeFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateRaised_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateRaised_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateResolved_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateResolved_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ExceptionNotes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResolutionNotes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ExceptionNotes_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResolutionNotes_2;

		private string _SysDataSP = "dbo.pCacRegistrationAppnProcessingException";
		public CacRegistrationAppnProcessingException_Search() { }
		#if REPEAT // built in CacRegistrationAppnProcessingException_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		#if REPEAT // built in CacRegistrationAppnProcessingException_Search.cs
		public string Search()
		{
					  return "SELECT * FROM "+SysDataSP+"(" +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
						  (EntryID_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + 
						  (EntryID_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + 
						  (CacRegistrationAppnFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(CacRegistrationAppnFK_1.ToString(), true) : "") + 
						  (CacRegistrationAppnFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(CacRegistrationAppnFK_2.ToString(), true) : "") + 
						  (ExceptionTypeFK_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "") + 
						  (ExceptionTypeFK_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "") + 
						  (DateRaised_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1)) : "") + 
						  (DateRaised_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2)) : "") + 
						  (DateResolved_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1)) : "") + 
						  (DateResolved_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2)) : "") + 
						  (ExceptionNotes_1 != null ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false) : "") + 
						  (ResolutionNotes_1 != null ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false) : "") +
			")";
		}
		#endif
	}
}
