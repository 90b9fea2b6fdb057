/*
 * Maps one row of tbVacancyProcessingException, which records an exception raised against a
 * vacancy and its later resolution, through Entity Framework and MVC attributes that drive keys,
 * validation and display. Reading the two parent properties loads the linked Vacancy and
 * ExceptionType records through DTO queries and keeps them on the instance. The static builders
 * produce command text for one shared data procedure, scoped by the current session, for paging
 * rows and stepping between them. The instance methods turn the record into ;-wrapped key=value
 * strings, and ToString, ToStringJson and ToStringUrl escape or strip delimiters from that text.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
	//Model class for Vacancy_Processing_Exception
	[Table("tbVacancyProcessingException", Schema = "dbo")]
	public class VacancyProcessingException
	{
		/// <summary>
		/// These three members return fixed text that names the entity, its table and a select of
		/// every column, whatever the instance's state.
		/// </summary>
		public string _ModelName { get { return("Vacancy Processing Exception"); } }
		public string _TableName { get { return("tbVacancyProcessingException"); } }
		public string _SelectSQL { get { return("SELECT * FROM tbVacancyProcessingException"); } }
		/// <summary>
		/// The database assigns this value on insert, and it stays 0 until then, so
		/// ToStringUrlParameters leaves out EntryID for unsaved records.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// 0 marks an unset vacancy; the navigation property returns null and the URL builders
		/// leave out the field for any value below 1.
		/// </summary>
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("VacancyVacancyFK")]
		[Display(Name = "Vacancy")]
		public int VacancyFK { get; set; } = 0;

		[Display(Name = "Exception Type")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ExceptionTypeFK { get; set; } = 0;

		/// <summary>
		/// The only date that is never nullable, so the URL builders always emit it, formatted by
		/// DateTime.ToString in the current culture.
		/// </summary>
		[Required]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Raised")]
		public DateTime DateRaised { get; set; }

		/// <summary>
		/// Stays null while the exception is open, and the URL builders leave it out until it is
		/// set.
		/// </summary>
		[Display(Name = "Date Resolved")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateResolved { get; set; }

		/// <summary>
		/// Capped at 800 characters, the same as ResolutionNotes, and required only here.
		/// </summary>
		[DataType(DataType.MultilineText)]
		[MaxLength(800)]
		[Display(Name = "Exception Notes")]
		[Required]
		public string ExceptionNotes { get; set; }

		[MaxLength(800)]
		[Display(Name = "Resolution Notes")]
		[DataType(DataType.MultilineText)]
		public string ResolutionNotes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Always emitted by ToStringUrlParameters as True or False, since it has no null state.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; } = false;

		/// <summary>
		/// Rendered as a hidden form field and always emitted in the URL strings, even when it is
		/// 0.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; } = 0;

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		private Vacancy vacancyVacancyFK;
		private ExceptionType exceptionTypeExceptionTypeFK;

		//Virtual declarations for FKs
		[ForeignKey("VacancyFK")]
		[InverseProperty("VacancyProcessingExceptionVacancyFKs")]
		public virtual Vacancy VacancyVacancyFK
		{
			// Returns null when VacancyFK is below 1; otherwise the first query result is stored
			// in vacancyVacancyFK and reused, even if VacancyFK is later reassigned.
			get
			{
				return VacancyFK >= 1 ? (vacancyVacancyFK ?? (vacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID=" + VacancyFK.ToString()).FirstOrDefault())) : null;
			}
		}

		[InverseProperty("VacancyProcessingExceptionExceptionTypeFKs")]
		[ForeignKey("ExceptionTypeFK")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			// Works the same way as the vacancy property: it queries tbExceptionType by
			// ExceptionTypeFK once and keeps the first result in exceptionTypeExceptionTypeFK.
			get
			{
				return ExceptionTypeFK >= 1 ? (exceptionTypeExceptionTypeFK ?? (exceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault())) : null;
			}
		}

		/// <summary>
		/// This value is static, so a change through the setter applies to every later command
		/// built by this class, in all instances.
		/// </summary>
		private static string sysDataSP = "dbo.System_Data";

		/// <summary>
		/// Write-only from outside; only this class reads it back when it builds commands.
		/// </summary>
		public static string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		/// <summary>
		/// Builds the procedure call as text: the view name, user and session values, a fixed
		/// column list, the search term, then page number and size as quoted invariant strings. For
		/// example, pageNo 2 and pageSize 25 end the text with ,'2','25'.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return VacancyProcessingException.SysDataSP + " 'vTBVacancyProcessingException'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','EntryID,VacancyFK,ExceptionTypeFK,DateRaised,ExceptionNotes,SysRef'," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "','" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>
		/// The four Row methods share ALL's prefix and differ only in the mode word. RowFirst(42)
		/// ends with ,'First','42', and the procedure receives the current id alongside the mode.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return VacancyProcessingException.SysDataSP + " 'vTBVacancyProcessingException'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','EntryID,VacancyFK,ExceptionTypeFK,DateRaised,ExceptionNotes,SysRef'," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'First','" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}

		public static string RowLast(int id, string search = "")
		{
			return VacancyProcessingException.SysDataSP + " 'vTBVacancyProcessingException'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','EntryID,VacancyFK,ExceptionTypeFK,DateRaised,ExceptionNotes,SysRef'," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'Last','" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return VacancyProcessingException.SysDataSP + " 'vTBVacancyProcessingException'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','EntryID,VacancyFK,ExceptionTypeFK,DateRaised,ExceptionNotes,SysRef'," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'Previous','" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}

		public static string RowNext(int id, string search = "")
		{
			return VacancyProcessingException.SysDataSP + " 'vTBVacancyProcessingException'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','EntryID,VacancyFK,ExceptionTypeFK,DateRaised,ExceptionNotes,SysRef'," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'Next','" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}

		public override string ToString()
		{
			// Uses the flat form with no parents. ';' and '?' are escaped and every '&' is
			// removed, so pairs run together, for example %3BEntryID=5VacancyFK=3.
			return this.ToStringUrlParameters().Replace(";", "%3B").Replace("?", "%3F").Replace("&", "");
		}

		public string ToStringJson(bool withParents=true)
		{
			// Includes parent records by default and escapes ; ? : { and , while leaving & in
			// place. The ':' in the time part of a DateTime becomes %3A.
			return this.ToStringUrlParameters(withParents).Replace(";", "%3B").Replace("?", "%3F").Replace(":","%3A").Replace("{","%7B").Replace(",","%2C");
		}

		/// <summary>
		/// The output opens and closes with ';' and each pair ends with '&amp;'. When withParents
		/// is true, each parent key is replaced by the parent's own nested string followed by ';'.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ";" + (this.EntryID < 1 ? "" : "EntryID="+this.EntryID.ToString()+"&")
			+ (this.VacancyFK < 1 ? "" : (!withParents ? "VacancyFK=" + this.VacancyFK.ToString() + "&" : this.VacancyVacancyFK.ToStringUrlParameters(withParents)+";"))
			+ (this.ExceptionTypeFK < 1 ? "" : (withParents ? this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents)+";" : "ExceptionTypeFK=" + this.ExceptionTypeFK.ToString() + "&"))
			+ "DateRaised="+this.DateRaised.ToString()+"&"
			+ ((this.DateResolved == null) ? "" : "DateResolved="+this.DateResolved.ToString()+"&")
			+ (string.IsNullOrEmpty(this.ExceptionNotes) ? "" : "ExceptionNotes="+this.ExceptionNotes+"&")
			+ (string.IsNullOrEmpty(this.ResolutionNotes) ? "" : "ResolutionNotes="+this.ResolutionNotes+"&")
			+ ((this.CreatedBy == null) ? "" : "CreatedBy="+this.CreatedBy.ToString()+"&")
			+ ((this.CreatedOn == null) ? "" : "CreatedOn="+this.CreatedOn.ToString()+"&")
			+ ((this.UpdatedBy == null) ? "" : "UpdatedBy="+this.UpdatedBy.ToString()+"&")
			+ ((this.UpdatedOn == null) ? "" : "UpdatedOn="+this.UpdatedOn.ToString()+"&")
			+ "IsDeleted="+this.IsDeleted.ToString()+"&"
			+ "SysRowVersion="+this.SysRowVersion.ToString()+"&"
			+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef="+this.SysRef+"&")
			+ ";";
		}

		public string ToStringUrl()
		{
			// Removes every ';' and '&' from the flat form, which leaves the pairs joined without
			// separators.
			return this.ToStringUrlParameters().Replace(";", "").Replace(";", "").Replace("&", "");
		}
	}
}
