/*
 * An entity mapped to a database table that records exceptions raised against a vehicle ownership
 * change, with dates, notes and audit fields. Two navigation properties load their parent rows
 * through DTO queries on first access and cache them in private fields. ToStringUrlParameters
 * builds an ampersand-delimited string of the filled fields, and ToString, ToStringJson and
 * ToStringUrl reshape that string by text replacement. Static methods build EXEC statements for a
 * stored procedure whose name is held in a static field shared by every instance.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleOwnershipChangeProcessingException", Schema = "dbo")]
	public class VehicleOwnershipChangeProcessingException
	{

		public VehicleOwnershipChangeProcessingException()
		{
		}


		/// <summary>
		/// Identity key assigned by the database; a value below 1, such as 0 on an unsaved row, is
		/// left out of the parameter string.
		/// </summary>
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// A value below 1 makes VehicleOwnershipChangeVehicleOwnershipChangeFK return null without
		/// querying and drops this key from the parameter string.
		/// </summary>
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vehicle Ownership Change")]
		[ForeignKey("VehicleOwnershipChangeVehicleOwnershipChangeFK")]
		public int VehicleOwnershipChangeFK { get; set; }

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Exception Type")]
		public int ExceptionTypeFK { get; set; }

		/// <summary>
		/// DateRaised cannot be null, so it is always written to the parameter string.
		/// </summary>
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Raised")]
		public DateTime DateRaised { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Resolved")]
		public DateTime? DateResolved { get; set; }

		[Required]
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Exception Notes")]
		public string ExceptionNotes { get; set; }

		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Resolution Notes")]
		public string ResolutionNotes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }


		public string _ModelName
		{
			get { return "VehicleOwnershipChangeProcessingException"; }
		}

		public string _TableName
		{
			get { return "tbVehicleOwnershipChangeProcessingException"; }
		}

		/// <summary>
		/// Selects every row of the table, with no filter on IsDeleted.
		/// </summary>
		public string _SelectSQL
		{
			get { return "SELECT * FROM tbVehicleOwnershipChangeProcessingException"; }
		}

		/// <summary>
		/// Removes every ampersand, so the pairs run together: EntryID=5 and IsDeleted=false give
		/// "EntryID=5...IsDeleted=FalseSysRowVersion=...".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("'null'", "null").Replace("&EntryID=0", "").Replace("&","");
		}

		/// <summary>
		/// withParents defaults to true here, so parent strings are nested in, and each parent may
		/// be fetched from the database. Every '&amp;' becomes a comma and line break and every '='
		/// becomes a quote-colon-quote, including any inside note text.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("&EntryID=0", "").Replace(",\r\n}", "}").Replace("&",",\r\n").Replace("=","\" : \"");
		}

		/// <summary>
		/// Each filled field is wrapped as "&amp;Name=value&amp;", so neighbouring fields are
		/// joined by a double ampersand. Null or empty fields are skipped, and dates use the
		/// current culture's format. With withParents, a key of 1 or more whose row is not found
		/// makes the parent property return null, and the nested call then throws a
		/// NullReferenceException.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
			  + ""
			  +(EntryID < 1 ? "": "&EntryID="+EntryID.ToString()+"&" )
			  +(VehicleOwnershipChangeFK < 1 ? "": withParents ? "&VehicleOwnershipChangeVehicleOwnershipChangeFK="+VehicleOwnershipChangeVehicleOwnershipChangeFK.ToStringUrlParameters(withParents)+"" : "&VehicleOwnershipChangeFK="+VehicleOwnershipChangeFK.ToString()+"&" )
			  +(ExceptionTypeFK < 1 ? "": withParents ? "&ExceptionTypeExceptionTypeFK="+ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents)+"" : "&ExceptionTypeFK="+ExceptionTypeFK.ToString()+"&" )
			  +"&DateRaised="+DateRaised.ToString()+"&"
			  +(DateResolved.HasValue == false ? "" : "&DateResolved="+DateResolved.ToString()+"&" )
			  +(String.IsNullOrEmpty(ExceptionNotes) ? "" : "&ExceptionNotes="+ExceptionNotes+"&" )
			  +(String.IsNullOrEmpty(ResolutionNotes) ? "" : "&ResolutionNotes="+ResolutionNotes+"&" )
			  +(CreatedBy.HasValue == false ? "" : "&CreatedBy="+CreatedBy.ToString()+"&" )
			  +(CreatedOn.HasValue == false ? "" : "&CreatedOn="+CreatedOn.ToString()+"&" )
			  +(UpdatedBy.HasValue == false ? "" : "&UpdatedBy="+UpdatedBy.ToString()+"&" )
			  +(UpdatedOn.HasValue == false ? "" : "&UpdatedOn="+UpdatedOn.ToString()+"&" )
			  +"&IsDeleted="+IsDeleted.ToString()
			  +"&SysRowVersion="+SysRowVersion.ToString()+"&"
			  +(String.IsNullOrEmpty(SysRef) ? "" : "&SysRef="+SysRef+"&" )
			  +"";
		}

		/// <summary>
		/// Same as ToString but without the 'null' and EntryID=0 replacements.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&",""); // without parents
		}

		[ForeignKey("VehicleOwnershipChangeFK")]
		[InverseProperty("VehicleOwnershipChangeProcessingExceptionVehicleOwnershipChangeFKs")]
		public virtual VehicleOwnershipChange VehicleOwnershipChangeVehicleOwnershipChangeFK
		{
			get
			{
				// The cached field is returned when set; otherwise the first row matching EntryID
				// is queried and stored. A miss stores null, so the next access queries again. The
				// cache is not cleared when VehicleOwnershipChangeFK changes, so a later change
				// still returns the row loaded first.
				return VehicleOwnershipChangeFK < 1 ? null : _VehicleOwnershipChangeVehicleOwnershipChangeFK = _VehicleOwnershipChangeVehicleOwnershipChangeFK ?? DTO.VehicleOwnershipChange_X("SELECT * FROM tbVehicleOwnershipChange WHERE EntryID="+VehicleOwnershipChangeFK.ToString()).FirstOrDefault() ;
			}
		}
		private VehicleOwnershipChange _VehicleOwnershipChangeVehicleOwnershipChangeFK;

		[ForeignKey("ExceptionTypeFK")]
		[InverseProperty("VehicleOwnershipChangeProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			get
			{
				// Follows the same lazy load-and-cache rule as the vehicle ownership change
				// parent, keyed by ExceptionTypeFK.
				return ExceptionTypeFK < 1 ? null : _ExceptionTypeExceptionTypeFK = _ExceptionTypeExceptionTypeFK ?? DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID="+ExceptionTypeFK.ToString()).FirstOrDefault() ;
			}
		}
		private ExceptionType _ExceptionTypeExceptionTypeFK;


		/// <summary>
		/// Static, so a value set through SysDataSP changes the procedure name for every instance
		/// and every later call in the process.
		/// </summary>
		private static string _SysDataSP = "Sys_VehicleOwnershipChangeProcessingException";

		public static string SysDataSP
		{
			// The getter is private, so only this class's SQL builders read the name, while any
			// caller may replace it.
			private get { return _SysDataSP;}
			set { _SysDataSP = value;}
		}

		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "EXEC "+SysDataSP+" @UserID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search="+MyCode.Utils.valNull(search)+", @page="+pageNo.ToString(CultureInfo.InvariantCulture)+", @pagesize="+pageSize.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowFirst(int id, string search="")
		{
			return "EXEC "+SysDataSP+" @UserID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search="+MyCode.Utils.valNull(search)+", @op_first="+id.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowLast(int id, string search="")
		{
			return "EXEC "+SysDataSP+" @UserID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search="+MyCode.Utils.valNull(search)+", @op_last="+id.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowPrevious(int id, string search="")
		{
			return "EXEC "+SysDataSP+" @UserID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search="+MyCode.Utils.valNull(search)+", @op_previous="+id.ToString(CultureInfo.InvariantCulture)+"";
		}

		public static string RowNext(int id, string search="")
		{
			return "EXEC "+SysDataSP+" @UserID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search="+MyCode.Utils.valNull(search)+", @op_next="+id.ToString(CultureInfo.InvariantCulture)+"";
		}


	}
}
