/*
 * Maps one row of tbExpertise, with annotations that drive validation, display and key mapping.
 * ToStringUrlParameters builds the shared text form, and the other ToString methods rework its
 * braces and quotes. The navigation getters load each parent row on first access and cache it in a
 * private field. The static methods only build exec strings for the stored procedure held in
 * SysDataSP, which a caller can change before building them.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Threading.Tasks;
	using System.Web.Mvc;
	using ErpWeb.Services.MyCode;
	
	[Table("tbExpertise", Schema="dbo")]
	public class Expertise 
	{
		#region attributes
		
		/// <summary>
		/// A value below 1 counts as unsaved. ToStringUrlParameters leaves it out for that reason.
		/// </summary>
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key()]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { set ; get ;}
		
		
		/// <summary>
		/// ForeignKey names the navigation property NoncorporateNoncorporateFK. A value below 1
		/// makes that getter return null without querying.
		/// </summary>
		[Required]
		[Display(Name = "Noncorporate")]
		[ForeignKey("NoncorporateNoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int NoncorporateFK { set ; get ;}
		
		
		[Required]
		[Display(Name = "Expertise Area")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ExpertiseAreaFK { set ; get ;}
		
		
		[MaxLength(150)]
		[Display(Name = "Expertise Type")]
		public string ExpertiseType { set ; get ;}
		[Required]
		[Display(Name = "Expertise Level")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ExpertiseLevelFK { set ; get ;}
		
		
		/// <summary>
		/// As a byte?, this holds 0 to 255 or null.
		/// </summary>
		[Display(Name = "Equivalent Years")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? EquivalentYears { set ; get ;}
		
		
		[Display(Name = "Certification")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Certification { set ; get ;}
		
		
		[MaxLength(500)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Notes")]
		public string Notes { set ; get ;}
		
		
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { set ; get ;}
		
		
		/// <summary>
		/// Shows the day, abbreviated month and four-digit year, in edit mode as well as in
		/// display.
		/// </summary>
		[Display(Name = "Created On")]
		[DisplayFormat( DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode=true )]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { set ; get ;}
		
		
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { set ; get ;}
		
		
		[Display(Name = "Updated On")]
		[DisplayFormat( DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode=true )]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { set ; get ;}
		
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { set ; get ;}
		
		
		/// <summary>
		/// Hidden in forms so it is posted back unchanged. The text forms always include it, even
		/// when it is 0.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { set ; get ;}
		
		
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { set ; get ;}
		
		#endregion
		
		#region table and model names

		public string _ModelName 
		{
			get { return "Expertise" ; }
		}

		public string _TableName 
		{
			get { return "tbExpertise" ; }
		}

		/// <summary>
		/// The inner joins drop any row whose Noncorporate, ExpertiseArea or ExpertiseLevel parent
		/// is missing. The left join keeps rows with a null or unmatched Certification. Only
		/// tbExpertise columns are returned.
		/// </summary>
		public string _SelectSQL 
		{
			get { 
				return 
				"SELECT "+
				"tbExpertise.* "+
 				"FROM "+
 				"tbExpertise "+
 				"INNER JOIN tbNoncorporate as tbNoncorporateNoncorporateFK ON tbNoncorporateNoncorporateFK.EntryID = tbExpertise.NoncorporateFK "+
 				"INNER JOIN tbExpertiseArea as tbExpertiseAreaExpertiseAreaFK ON tbExpertiseAreaExpertiseAreaFK.EntryID = tbExpertise.ExpertiseAreaFK "+
 				"INNER JOIN tbExpertiseLevel as tbExpertiseLevelExpertiseLevelFK ON tbExpertiseLevelExpertiseLevelFK.EntryID = tbExpertise.ExpertiseLevelFK "+
 				"LEFT JOIN tbQualificationAttachment as tbQualificationAttachmentCertification ON tbQualificationAttachmentCertification.EntryID = tbExpertise.Certification "+
 				"";
 			}
		}

		#endregion

		#region ToString

		/// <summary>
		/// Builds from the form without parents, so parents appear as key values rather than nested
		/// objects.
		/// </summary>
		public override string ToString()
		{
			var res = ToStringUrlParameters() ;
			res = res.Replace("{", "").Replace("}", "{").Replace("'", "") ;
			return res ;
		}

		/// <summary>
		/// Parents are included by default. Removing every brace flattens the nested parent text
		/// into one list, and single quotes become double quotes. For example, "{, EntryID: '5'}"
		/// becomes ", EntryID:\"5\"".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			var res = ToStringUrlParameters(withParents) ;
			res = res.Replace("{", "").Replace("}", "").Replace(",]", "]").Replace(": ",":").Replace("'", "\"") ;
			return res ;
		}

		/// <summary>
		/// Every field starts with ", ", so any output begins "{, ". Key fields below 1, null
		/// nullables and empty strings are skipped. IsDeleted and SysRowVersion are always written.
		/// With withParents, each key is replaced by its parent's own text, which reads the
		/// navigation property and may query the database. For example, EntryID 7 and
		/// NoncorporateFK 3 with other values at their defaults give "{, EntryID: '7',
		/// NoncorporateFK: '3', IsDeleted: 'False', SysRowVersion: '0'}".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			var res = "{"+ 
			((EntryID < 1) ? "" : ", EntryID: '"+ EntryID +"'")+ 
			((NoncorporateFK < 1) ? "" : (withParents) ? ", NoncorporateNoncorporateFK: "+ NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) +"" : ", NoncorporateFK: '"+ NoncorporateFK +"'")+ 
			((ExpertiseAreaFK < 1) ? "" : (withParents) ? ", ExpertiseAreaExpertiseAreaFK: "+ ExpertiseAreaExpertiseAreaFK.ToStringUrlParameters(withParents) +"" : ", ExpertiseAreaFK: '"+ ExpertiseAreaFK +"'")+ 
			((string.IsNullOrEmpty(ExpertiseType)) ? "" : ", ExpertiseType: '"+ ExpertiseType +"'")+ 
			((ExpertiseLevelFK < 1) ? "" : (withParents) ? ", ExpertiseLevelExpertiseLevelFK: "+ ExpertiseLevelExpertiseLevelFK.ToStringUrlParameters(withParents) +"" : ", ExpertiseLevelFK: '"+ ExpertiseLevelFK +"'")+ 
			((EquivalentYears == null) ? "" : ", EquivalentYears: '"+ EquivalentYears +"'")+ 
			((Certification == null) ? "" : (withParents) ? ", QualificationAttachmentCertification: "+ QualificationAttachmentCertification.ToStringUrlParameters(withParents) +"" : ", Certification: '"+ Certification +"'")+ 
			((string.IsNullOrEmpty(Notes)) ? "" : ", Notes: '"+ Notes +"'")+ 
			((CreatedBy == null) ? "" : ", CreatedBy: '"+ CreatedBy +"'")+ 
			((CreatedOn == null) ? "" : ", CreatedOn: '"+ CreatedOn +"'")+ 
			((UpdatedBy == null) ? "" : ", UpdatedBy: '"+ UpdatedBy +"'")+ 
			((UpdatedOn == null) ? "" : ", UpdatedOn: '"+ UpdatedOn +"'")+ 
			", IsDeleted: '"+ IsDeleted +"'"+ 
			", SysRowVersion: '"+ SysRowVersion +"'"+ 
			((string.IsNullOrEmpty(SysRef)) ? "" : ", SysRef: '"+ SysRef +"'")+ 
				"}";
			return res ;
		}

		/// <summary>
		/// Strips braces and quotes from the parameter form. The example above becomes ", EntryID:
		/// 7, NoncorporateFK: 3, IsDeleted: False, SysRowVersion: 0".
		/// </summary>
		public string ToStringUrl()
		{
			var res = ToStringUrlParameters() ;
			res = res.Replace("{", "").Replace("}", "").Replace("'", "") ;
			return res ;
		}

		#endregion
		#region tail

		/// <summary>
		/// sqlFilter must not be null, since Trim is called on it. A non-blank filter is appended
		/// after " and ". A leading "where" in any case is cut by dropping the first five
		/// characters of the trimmed text, so "WHERE Score &gt; 2" becomes " and  Score &gt; 2".
		/// </summary>
		public virtual async Task<ICollection<ExpertiseAssessment>> ExpertiseAssessmentExpertiseFKs(string sqlFilter = "") {
			if(sqlFilter.Trim() != "") sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			var res = await DTO.ExpertiseAssessment( "SELECT * FROM tbExpertiseAssessment WHERE tbExpertiseAssessment.ExpertiseFK = "+ EntryID + sqlFilter+ "  " ) ;
			return res ;
		}

		/// <summary>
		/// The getters below fill these caches on first access. Nothing here clears them, so after
		/// a key property changes, its getter keeps returning the parent loaded for the old key.
		/// </summary>
		private Noncorporate _noncorporateNoncorporateFK;
		private ExpertiseArea _expertiseAreaExpertiseAreaFK;
		private ExpertiseLevel _expertiseLevelExpertiseLevelFK;
		private QualificationAttachment _qualificationAttachmentCertification;
		
		/// <summary>
		/// The first access with a key of 1 or more runs the query synchronously and keeps the
		/// first match. If no row matches, null is stored, so the ?? runs the query again on every
		/// access.
		/// </summary>
		[InverseProperty("ExpertiseNoncorporateFKs")]
		[ForeignKey("NoncorporateFK")]
		public virtual Noncorporate NoncorporateNoncorporateFK { 
				get {
					return (NoncorporateFK < 1) ? null : _noncorporateNoncorporateFK ?? (_noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault());
				}
			}

		/// <summary>
		/// Same pattern as NoncorporateNoncorporateFK, keyed on ExpertiseAreaFK.
		/// </summary>
		[InverseProperty("ExpertiseExpertiseAreaFKs")]
		[ForeignKey("ExpertiseAreaFK")]
		public virtual ExpertiseArea ExpertiseAreaExpertiseAreaFK { 
				get {
					return (ExpertiseAreaFK < 1) ? null : _expertiseAreaExpertiseAreaFK ?? (_expertiseAreaExpertiseAreaFK = DTO.ExpertiseArea_X("SELECT * FROM tbExpertiseArea WHERE EntryID = " + ExpertiseAreaFK).FirstOrDefault());
				}
			}

		/// <summary>
		/// Same pattern, keyed on ExpertiseLevelFK.
		/// </summary>
		[InverseProperty("ExpertiseExpertiseLevelFKs")]
		[ForeignKey("ExpertiseLevelFK")]
		public virtual ExpertiseLevel ExpertiseLevelExpertiseLevelFK { 
				get {
					return (ExpertiseLevelFK < 1) ? null : _expertiseLevelExpertiseLevelFK ?? (_expertiseLevelExpertiseLevelFK = DTO.ExpertiseLevel_X("SELECT * FROM tbExpertiseLevel WHERE EntryID = " + ExpertiseLevelFK).FirstOrDefault());
				}
			}

		/// <summary>
		/// Checks for null rather than below 1, so a Certification of 0 still runs the query.
		/// </summary>
		[InverseProperty("ExpertiseCertifications")]
		[ForeignKey("Certification")]
		public virtual QualificationAttachment QualificationAttachmentCertification { 
				get {
					return (Certification == null) ? null : _qualificationAttachmentCertification ?? (_qualificationAttachmentCertification = DTO.QualificationAttachment_X("SELECT * FROM tbQualificationAttachment WHERE EntryID = " + Certification).FirstOrDefault());
				}
			}

		/// <summary>
		/// Static, so one value is shared by every instance in the process. The getter is private,
		/// so only this class reads it. Setting it changes the procedure named in every exec string
		/// built afterward.
		/// </summary>
		private static string _SysDataSP = "sys.Expertise";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
			}



		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @AccessCode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @wherevalues=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}

		/// <summary>
		/// Uses the same prefix as ALL. The row-navigation builders differ only in the final
		/// parameter that carries id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @AccessCode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @wherevalues=" + Utils.valNull(search) + ", @RowFirst="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @AccessCode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @wherevalues=" + Utils.valNull(search) + ", @RowLast="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @AccessCode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @wherevalues=" + Utils.valNull(search) + ", @RowPrevious="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @AccessCode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @wherevalues=" + Utils.valNull(search) + ", @RowNext="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}

		#endregion

		/// <summary>Column names of tbExpertise that queries name.</summary>
		public static class Columns
		{
			/// <summary>
			/// Matches the name of the key property and column, EntryID.
			/// </summary>
			public const string Id = "EntryID";
		}
	}
}
