/*
 * Maps one row of tbQualification to an object: scalar columns as auto properties, parent rows
 * loaded on first read, and child rows fetched by query. It also builds the text forms and
 * stored-procedure calls that the service layer uses. Parent getters run a SELECT through DTO the
 * first time they are read and cache the result in private fields. ToString, ToStringJson and
 * ToStringUrl all reshape the output of ToStringUrlParameters, so renaming a key or separator
 * there changes all three. ALL and the Row methods, like Qualification_Search.Search, build EXEC
 * text that begins with the static SysDataSP, so it must be set first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;

using ErpWeb.Services.MyCode;

using System.Web;

using System.Diagnostics;

using System.Net.Http;


namespace ErpWeb.Services.Models
{
	#region Models

	[Table("tbQualification", Schema="dbo")]
	///<Summary>
	///Qualification
	///</Summary>
	public partial class Qualification
	{
		/// <summary>
		/// Fixed names returned on every read, kept with the model so generic callers can ask a row
		/// for its model, table and select source.
		/// </summary>
		public string _ModelName => "Qualification";
		public string _TableName => "tbQualification";
		public string _SelectSQL => "tbQualification_X";

		#region Fields

		///<Summary>
		///EntryID
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int EntryID_;

		///<Summary>
		///NoncorporateFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int NoncorporateFK_;

		///<Summary>
		///QualificationTypeFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int QualificationTypeFK_;

		///<Summary>
		///FieldOfStudyFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? FieldOfStudyFK_;

		///<Summary>
		///ClassAwardedFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int ClassAwardedFK_;

		///<Summary>
		///Institution
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int Institution_;

		///<Summary>
		///YearObtained
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short YearObtained_;

		///<Summary>
		///StudyStartDate
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime StudyStartDate_;

		///<Summary>
		///StudyEndDate
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime StudyEndDate_;

		///<Summary>
		///CreatedBy
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? CreatedBy_;

		///<Summary>
		///CreatedOn
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? CreatedOn_;

		///<Summary>
		///UpdatedBy
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? UpdatedBy_;

		///<Summary>
		///UpdatedOn
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? UpdatedOn_;

		///<Summary>
		///IsDeleted
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool IsDeleted_;

		///<Summary>
		///SysRowVersion
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long SysRowVersion_;

		///<Summary>
		///SysRef
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string SysRef_;

		#endregion Fields

		#region Members

		/// <summary>
		/// Cache for NoncorporateNoncorporateFK; filled on the first successful lookup and never
		/// cleared by this class.
		/// </summary>
		private Noncorporate Noncorporate_NoncorporateFK;
		private QualificationType QualificationType_QualificationTypeFK;
		private FieldOfStudy FieldOfStudy_FieldOfStudyFK;
		private ClassAwarded ClassAwarded_ClassAwardedFK;
		/// <summary>
		/// Cache for CorporateInstitution, keyed by the Institution column rather than a field
		/// ending in FK.
		/// </summary>
		private Corporate Corporate_Institution;

		#endregion Members

		public override string ToString()
		{
			// Turns the pair string into a quoted, colon-separated form: "Entry_EntryID=5&"
			// becomes "EntryID:5\"", so EntryID 5 and NoncorporateFK 3 give
			// "?EntryID:5\"\"NoncorporateFK:3\"...". Parents are never expanded here.
			return ToStringUrlParameters(false)
	            .Replace("&", "\"")
	            .Replace("Entry_", "")
	            .Replace("=", ":");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents true, so every set parent is loaded (one query each if not
			// cached) and nested as its own string. NUL characters become the two characters \0,
			// commas gain a following space, and "=" becomes " : ".
			return ToStringUrlParameters(withParents)
	            .Replace("&", "\"")
	            .Replace("Entry_", "")
	            .Replace("\0", "\\0")
	            .Replace(",", ", ")
	            .Replace("=", " : ");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Keys are written only for set values: EntryID when at least 1, each int foreign key
			// when at least 1, and FieldOfStudyFK when not null. Each pair is wrapped in "&" on
			// both sides, so neighbours are joined by "&&". With withParents, the id is replaced
			// by that parent's own parameter string, which loads the parent. The dates, IsDeleted
			// and SysRowVersion are always written using their default, culture-dependent
			// ToString. A null YearObtained compares false against 1, so it is written with an
			// empty value.
			return //For HTTP GET requests
			"?" + (EntryID >= 1 ? "Entry_EntryID=" + EntryID.ToString() + "&" : "") +				
			((NoncorporateFK < 1) ? "" : (withParents ? ("&Noncorporate_NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&") : ("&NoncorporateFK=" + (NoncorporateFK) + "&"))) +				
			((QualificationTypeFK < 1) ? "" : (withParents ? ("&QualificationType_QualificationTypeFK=" + QualificationTypeQualificationTypeFK.ToStringUrlParameters(withParents) + "&") : ("&QualificationTypeFK=" + (QualificationTypeFK) + "&"))) +				
			((FieldOfStudyFK == null) ? "" : (withParents ? ("&FieldOfStudy_FieldOfStudyFK=" + FieldOfStudyFieldOfStudyFK.ToStringUrlParameters(withParents) + "&") : ("&FieldOfStudyFK=" + (FieldOfStudyFK) + "&"))) +				
			((ClassAwardedFK < 1) ? "" : (withParents ? ("&ClassAwarded_ClassAwardedFK=" + ClassAwardedClassAwardedFK.ToStringUrlParameters(withParents) + "&") : ("&ClassAwardedFK=" + (ClassAwardedFK) + "&"))) +				
			((Institution < 1) ? "" : (withParents ? ("&Corporate_Institution=" + CorporateInstitution.ToStringUrlParameters(withParents) + "&") : ("&Institution=" + (Institution) + "&"))) +				
			((YearObtained < 1) ? "" : ("&YearObtained=" + (YearObtained) + "&")) +				
			"&StudyStartDate=" + (StudyStartDate) + "&" +				
			"&StudyEndDate=" + (StudyEndDate) + "&" +				
			((!CreatedBy.HasValue) ? "" : ("&CreatedBy=" + CreatedBy + "&")) +				
			((!CreatedOn.HasValue) ? "" : ("&CreatedOn=" + CreatedOn + "&")) +				
			((!UpdatedBy.HasValue) ? "" : ("&UpdatedBy=" + UpdatedBy + "&")) +				
			((!UpdatedOn.HasValue) ? "" : ("&UpdatedOn=" + UpdatedOn + "&")) +				
			"&IsDeleted=" + (IsDeleted) + "&" +				
			"&SysRowVersion=" + (SysRowVersion) + "&" +				
			((String.IsNullOrEmpty(SysRef)) ? "" : ("&SysRef=" + SysRef + "&")) +			
			"";
		}

		public string ToStringUrl()
		{
			// Strips every "&" and NUL, so pairs follow one another directly: EntryID 5 and
			// NoncorporateFK 3 give "?Entry_EntryID=5NoncorporateFK=3...".
			return //For HTTP GET requests
			ToStringUrlParameters(false)
			.Replace("&", "")
			.Replace("\0", "");
		}

		#region Parents
		/// <summary>
		/// ForeignKey names the scalar column holding the parent's EntryID, and InverseProperty
		/// names the matching collection on the parent type. All five parent accessors below follow
		/// the same read, check and cache pattern.
		/// </summary>
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("QualificationNoncorporateFKs")]
		///<Summary>
		///NoncorporateFK
		///</Summary>
		public virtual Noncorporate NoncorporateNoncorporateFK
		{
			get
			{
				// A key below 1 means no parent row: null is returned without a query and the
				// cache is left as it is.
				if (NoncorporateFK < 1) 
				    //No parent for a root node
					return null;

				// Once loaded, the cached object is returned even if NoncorporateFK is changed
				// afterwards. If no row matched, the field stays null, so every later read queries
				// again.
				if (Noncorporate_NoncorporateFK == null)
				{
            // The key is an int, so it is written straight into the statement; FirstOrDefault
            // yields the first matching row or null.
            Noncorporate_NoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault();
				}
				return Noncorporate_NoncorporateFK;
			}
		}

		/// <summary>
		/// Same pattern as the Noncorporate parent, keyed by QualificationTypeFK and cached in
		/// QualificationType_QualificationTypeFK.
		/// </summary>
		[InverseProperty("QualificationQualificationTypeFKs")]
		[ForeignKey("QualificationTypeFK")]
		///<Summary>
		///QualificationTypeFK
		///</Summary>
		public virtual QualificationType QualificationTypeQualificationTypeFK
		{
			get
			{
				if (QualificationTypeFK < 1) 
				    //No parent for a root node
					return null;

				// Lookup happens only while the cache is empty; a changed QualificationTypeFK does
				// not reload it.
				if (QualificationType_QualificationTypeFK == null)
				{
            QualificationType_QualificationTypeFK = DTO.QualificationType_X("SELECT * FROM tbQualificationType WHERE EntryID = " + QualificationTypeFK).FirstOrDefault();
				}
				return QualificationType_QualificationTypeFK;
			}
		}

		/// <summary>
		/// FieldOfStudyFK is the only nullable key, so its test is for null rather than for a value
		/// below 1.
		/// </summary>
		[ForeignKey("FieldOfStudyFK")]
		[InverseProperty("QualificationFieldOfStudyFKs")]
		///<Summary>
		///FieldOfStudyFK
		///</Summary>
		public virtual FieldOfStudy FieldOfStudyFieldOfStudyFK
		{
			get
			{
				// Only null skips the query; a value of 0 or below still runs the SELECT and
				// normally finds no row.
				if (FieldOfStudyFK == null) 
					return null;

				if (FieldOfStudy_FieldOfStudyFK == null)
				{
            FieldOfStudy_FieldOfStudyFK = DTO.FieldOfStudy_X("SELECT * FROM tbFieldOfStudy WHERE EntryID = " + FieldOfStudyFK).FirstOrDefault();
				}
				return FieldOfStudy_FieldOfStudyFK;
			}
		}

		/// <summary>
		/// Same pattern, keyed by ClassAwardedFK and cached in ClassAwarded_ClassAwardedFK.
		/// </summary>
		[ForeignKey("ClassAwardedFK")]
		[InverseProperty("QualificationClassAwardedFKs")]
		///<Summary>
		///ClassAwardedFK
		///</Summary>
		public virtual ClassAwarded ClassAwardedClassAwardedFK
		{
			get
			{
				if (ClassAwardedFK < 1) 
				    //No parent for a root node
					return null;

				if (ClassAwarded_ClassAwardedFK == null)
				{
            ClassAwarded_ClassAwardedFK = DTO.ClassAwarded_X("SELECT * FROM tbClassAwarded WHERE EntryID = " + ClassAwardedFK).FirstOrDefault();
				}
				return ClassAwarded_ClassAwardedFK;
			}
		}

		/// <summary>
		/// The Institution column points at a tbCorporate row, so this parent is a Corporate.
		/// </summary>
		[ForeignKey("Institution")]
		[InverseProperty("QualificationInstitutions")]
		///<Summary>
		///Institution
		///</Summary>
		public virtual Corporate CorporateInstitution
		{
			get
			{
				if (Institution < 1) 
				    //No parent for a root node
					return null;

				if (Corporate_Institution == null)
				{
            // Fills the cache only when a tbCorporate row with EntryID equal to Institution
            // exists; otherwise the next read queries again.
            Corporate_Institution = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + Institution).FirstOrDefault();
				}
				return Corporate_Institution;
			}
		}

		#endregion Parents

		#region proceduresAndFunctions
		/// <summary>
		/// Produces a paged list call with six arguments in this order: 0, the session user id, the
		/// session id (both quoted), the search through Utils.valNull, pageNo and pageSize. For
		/// example, page 2 of 25 ends in " , 2 , 25". InvariantCulture keeps the numbers as plain
		/// digits whatever the thread culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return
				"EXEC " + SysDataSP +
				" 0" +
				",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID)  + "'" +
				" , " + Utils.valNull(search) +
				" , " + pageNo.ToString(CultureInfo.InvariantCulture) +
				" , " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
      
		/// <summary>
		/// Same argument layout as ALL, but the id replaces the paging pair. For equal arguments,
		/// RowFirst, RowLast, RowPrevious and RowNext produce identical text.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return
				"EXEC " + SysDataSP +
				" 0" +
				",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID)  + "'" +
				" , " + Utils.valNull(search) +
				" , " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return
				"EXEC " + SysDataSP +
				" 0" +
				",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID)  + "'" +
				" , " + Utils.valNull(search) +
				" , " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The id is written with invariant digits; the search is passed through Utils.valNull just
		/// as in ALL.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return
				"EXEC " + SysDataSP +
				" 0" +
				",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID)  + "'" +
				" , " + Utils.valNull(search) +
				" , " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return
				"EXEC " + SysDataSP +
				" 0" +
				",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID)  + "'" +
				" , " + Utils.valNull(search) +
				" , " + id.ToString(CultureInfo.InvariantCulture);
		}

		#region Children

		///<summary>QualificationAttachmentQualificationFKs</summary>
		public virtual async Task<ICollection<QualificationAttachment>> QualificationAttachmentQualificationFKs(string sqlFilter = "")
		{
			// The extra condition is checked before any query runs; a rejected filter raises a
			// plain Exception.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// An empty filter adds nothing; otherwise it is appended after the key match with AND.
			// This row's EntryID is sent as the @EntryID parameter, so an unsaved row with EntryID
			// 0 matches only children whose QualificationFK is 0.
			return DTO.QualificationAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbQualificationAttachment] WHERE [QualificationFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		///<summary>QualificationVerificationQualificationFKs</summary>
		public virtual async Task<ICollection<QualificationVerification>> QualificationVerificationQualificationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Same shape for verifications: the filter is checked first, the key is bound as
			// @EntryID, and the rows come back through DTO.QualificationVerification.
			return DTO.QualificationVerification(await MyCode.Utils.V("SELECT * FROM [dbo].[tbQualificationVerification] WHERE [QualificationFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		#endregion Children

		#endregion proceduresAndFunctions
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Values of 1 and above are treated as a stored row by ToStringUrlParameters; 0 leaves the
		/// Entry_EntryID key out.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int ClassAwardedFK { get; set; }
		/// <summary>
		/// Null means no field of study, and both the parent getter and the string builders skip it
		/// on null only.
		/// </summary>
		public int? FieldOfStudyFK { get; set; }
		/// <summary>
		/// Holds the EntryID of a tbCorporate row; below 1 means none.
		/// </summary>
		public int Institution { get; set; }
		public int NoncorporateFK { get; set; }
		public int QualificationTypeFK { get; set; }
		public DateTime StudyEndDate { get; set; }
		public DateTime StudyStartDate { get; set; }
		/// <summary>
		/// Static, so a single procedure name is shared by every instance and thread. ALL and the
		/// four Row methods write it directly after "EXEC ".
		/// </summary>
		public static string SysDataSP { get; set; }
		/// <summary>
		/// Nullable here, unlike the short backing field above, which is why null reaches the
		/// YearObtained comparison in ToStringUrlParameters.
		/// </summary>
		public Int16? YearObtained { get; set; }
		// SQL pieces of the parents' child queries (FieldOfStudy, FilingRole): the joins and conditions of the search
		// fields (none) and the columns read.
		public static string SearchFieldJoin { get; set; } = "";
		/// <summary>
		/// Lists all sixteen tbQualification columns, qualified with the table name, in the same
		/// order as the fields.
		/// </summary>
		public static string ColumnList { get; set; } = "tbQualification.EntryID, tbQualification.NoncorporateFK, tbQualification.QualificationTypeFK, tbQualification.FieldOfStudyFK, tbQualification.ClassAwardedFK, tbQualification.Institution, tbQualification.YearObtained, tbQualification.StudyStartDate, tbQualification.StudyEndDate, tbQualification.CreatedBy, tbQualification.CreatedOn, tbQualification.UpdatedBy, tbQualification.UpdatedOn, tbQualification.IsDeleted, tbQualification.SysRowVersion, tbQualification.SysRef";
		/// <summary>
		/// Empty, so no search condition is added for this model; SearchFieldJoin likewise adds no
		/// join.
		/// </summary>
		public static string SearchFieldWhere { get; set; } = "";
	}

	#endregion Models

	#region SearchModels

	public partial class Qualification_Search
	{
		#region Fields

		///<Summary>
		///EntryID
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? EntryID_1_;

		///<Summary>
		///EntryID
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? EntryID_2_;

		///<Summary>
		///NoncorporateFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? NoncorporateFK_1_;

		///<Summary>
		///NoncorporateFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? NoncorporateFK_2_;

		///<Summary>
		///QualificationTypeFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? QualificationTypeFK_1_;

		///<Summary>
		///QualificationTypeFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? QualificationTypeFK_2_;

		///<Summary>
		///FieldOfStudyFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? FieldOfStudyFK_1_;

		///<Summary>
		///FieldOfStudyFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? FieldOfStudyFK_2_;

		///<Summary>
		///ClassAwardedFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? ClassAwardedFK_1_;

		///<Summary>
		///ClassAwardedFK
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? ClassAwardedFK_2_;

		///<Summary>
		///Institution
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? Institution_1_;

		///<Summary>
		///Institution
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? Institution_2_;

		///<Summary>
		///YearObtained
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short? YearObtained_1_;

		///<Summary>
		///YearObtained
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short? YearObtained_2_;

		///<Summary>
		///StudyStartDate
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? StudyStartDate_1_;

		///<Summary>
		///StudyStartDate
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? StudyStartDate_2_;

		///<Summary>
		///StudyEndDate
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? StudyEndDate_1_;

		///<Summary>
		///StudyEndDate
		///</Summary>		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? StudyEndDate_2_;

		#endregion Fields

		/// <summary>
		/// Builds one EXEC whose fourth argument packs every non-null bound into an
		/// ampersand-joined string in a fixed order. Null bounds are simply left out, so with none
		/// set the argument is Utils.valNull of an empty string. Number bounds are passed as
		/// Utils.valNull(text, true) and dates as Utils.valNull(Utils.ToDateString(date)). For
		/// example, EntryID_1 of 10 alone gives "&amp;EntryID_1=" followed by Utils.valNull("10",
		/// true), and that whole string is passed through Utils.valNull once more.
		/// </summary>
		public string Search()
		{
			return //For search, partial query strings are used
			//StoredProcedure call from MsSQL
			"EXEC " + SysDataSP +
			" 0" +
			",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
			",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
			" , " + Utils.valNull(
			((EntryID_1 == null) ? "" : ("&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) +
			((EntryID_2 == null) ? "" : ("&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) +
			((NoncorporateFK_1 == null) ? "" : ("&NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))) +
			((NoncorporateFK_2 == null) ? "" : ("&NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))) +
			((QualificationTypeFK_1 == null) ? "" : ("&QualificationTypeFK_1=" + Utils.valNull(QualificationTypeFK_1.ToString(), true))) +
			((QualificationTypeFK_2 == null) ? "" : ("&QualificationTypeFK_2=" + Utils.valNull(QualificationTypeFK_2.ToString(), true))) +
			((FieldOfStudyFK_1 == null) ? "" : ("&FieldOfStudyFK_1=" + Utils.valNull(FieldOfStudyFK_1.ToString(), true))) +
			((FieldOfStudyFK_2 == null) ? "" : ("&FieldOfStudyFK_2=" + Utils.valNull(FieldOfStudyFK_2.ToString(), true))) +
			((ClassAwardedFK_1 == null) ? "" : ("&ClassAwardedFK_1=" + Utils.valNull(ClassAwardedFK_1.ToString(), true))) +
			((ClassAwardedFK_2 == null) ? "" : ("&ClassAwardedFK_2=" + Utils.valNull(ClassAwardedFK_2.ToString(), true))) +
			((Institution_1 == null) ? "" : ("&Institution_1=" + Utils.valNull(Institution_1.ToString(), true))) +
			((Institution_2 == null) ? "" : ("&Institution_2=" + Utils.valNull(Institution_2.ToString(), true))) +
			((YearObtained_1 == null) ? "" : ("&YearObtained_1=" + Utils.valNull(YearObtained_1.ToString(), true))) +
			((YearObtained_2 == null) ? "" : ("&YearObtained_2=" + Utils.valNull(YearObtained_2.ToString(), true))) +
			((StudyStartDate_1 == null) ? "" : ("&StudyStartDate_1=" + Utils.valNull(Utils.ToDateString(StudyStartDate_1)))) +
			((StudyStartDate_2 == null) ? "" : ("&StudyStartDate_2=" + Utils.valNull(Utils.ToDateString(StudyStartDate_2)))) +
			((StudyEndDate_1 == null) ? "" : ("&StudyEndDate_1=" + Utils.valNull(Utils.ToDateString(StudyEndDate_1)))) +
			((StudyEndDate_2 == null) ? "" : ("&StudyEndDate_2=" + Utils.valNull(Utils.ToDateString(StudyEndDate_2)))));
		}
	}

	#endregion SearchModels
}
