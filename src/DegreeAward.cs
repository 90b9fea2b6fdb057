/*
 * Maps one degree award row of dbo.tbDegreeAward, which links a degree class, a student
 * registration and an academic period by their integer keys. Each of the three parent objects is
 * fetched on first access through a DTO lookup and kept in a private field. ToStringUrlParameters
 * builds the single field-by-field text that ToString, ToStringJson and ToStringUrl each rewrite
 * with Replace chains. The static methods build paging and row-navigation strings from the shared
 * SysDataSP and the current session values.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Mvc;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbDegreeAward", Schema = "dbo")]public class DegreeAward 
    {
        public DegreeAward()
        {
        }

		/// <summary>
		/// Identity key assigned by the database. A new object still holds 0 here, and
		/// ToStringUrlParameters writes OTWB.B(15109) for any value below 1.
		/// </summary>
		[Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
		public Int32 EntryID { get; set; }


		/// <summary>
		/// The ForeignKey attribute names the DegreeClassDegreeClassFK navigation property. A value
		/// below 1 makes that property return null and drops this field from ToStringUrlParameters.
		/// </summary>
		[ForeignKey("DegreeClassDegreeClassFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Degree Class"), Required]
		public Int32 DegreeClassFK { get; set; }
		
		[Display(Name = "Student"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 StudentFK { get; set; }
		
		[Display(Name = "Academic Period"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 AcademicPeriodFK { get; set; }
		

		[Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy { get; set; }


		[Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }


		[Display(Name = "Deleted?"), Required]
		public Boolean IsDeleted { get; set; }


		[Display(Name = "Sys Row Version"), HiddenInput]
		public Int64 SysRowVersion { get; set; }


		[Display(Name = "Sys Ref"), MaxLength(150)]
		public String SysRef { get; set; }


		[Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy { get; set; }


		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On"), DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }



	
		public string _ModelName { get { return OTWB.B(805434); } }
		public string _TableName { get { return OTWB.B(805457); } }
		public string _SelectSQL { get { return OTWB.B(805484); } }
	
		/// <summary>
		/// Uses the flat form with withParents false, so no parent is loaded. The last Replace
		/// turns OTWB.B(6461), which closes every field piece, into OTWB.B(1178).
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(1178));
		}	

		/// <summary>
		/// Defaults to withParents true, so each parent key of 1 or more is replaced by the
		/// parent's own nested text, and that loads the parent through its navigation property. The
		/// Replace calls run left to right, so a later call also sees text produced by an earlier
		/// one; reordering them changes the output.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
		}

		/// <summary>
		/// Every field piece ends with OTWB.B(6461), and the whole text is framed by OTWB.B(8419)
		/// and OTWB.B(16224); the rewriting callers depend on these markers. Keys below 1 are left
		/// out entirely, whereas null nullable fields and an empty SysRef write their own fallback
		/// piece. With withParents true, a parent is nested between its prefix and OTWB.B(3607) by
		/// recursing into that parent's ToStringUrlParameters.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + OTWB.B(8419) + (this.EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461))
				+ (this.DegreeClassFK < 1 ? "" : (withParents ? OTWB.B(805586) + this.DegreeClassDegreeClassFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(805549) + this.DegreeClassFK.ToString() + OTWB.B(6461)))
				+ (this.StudentFK < 1 ? "" : (withParents ? OTWB.B(801308) + this.StudentRegistrationStudentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(801279) + this.StudentFK.ToString() + OTWB.B(6461)))
				+ (this.AcademicPeriodFK < 1 ? "" : (withParents ? OTWB.B(801454) + this.AcademicPeriodAcademicPeriodFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(801411) + this.AcademicPeriodFK.ToString() + OTWB.B(6461)))
				+ (this.CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461))
				+ (this.CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461))
				+ (this.UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461))
				+ (this.UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461))
				+ OTWB.B(16108) + this.IsDeleted
				+ OTWB.B(16137) + this.SysRowVersion + OTWB.B(6461)
				+ (String.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : OTWB.B(16176) + this.SysRef + OTWB.B(6461)) + OTWB.B(16224);
		}

		/// <summary>
		/// Replaces the frame and the closing piece of each field with OTWB.B(1178), leaving only
		/// the field pieces of the flat form.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace(OTWB.B(8419), OTWB.B(1178)).Replace(OTWB.B(16224), OTWB.B(1178)).Replace(OTWB.B(6461), OTWB.B(1178));
		}
	
		private DegreeClass _DegreeClassDegreeClassFK = null;
		[ForeignKey("DegreeClassFK"), InverseProperty("DegreeAwardDegreeClassFKs")]
		public virtual DegreeClass DegreeClassDegreeClassFK
		{
			get
			{
				// Returns null without a lookup when DegreeClassFK is below 1. Otherwise the ??
				// keeps any cached object, and only while the field is still null does it call
				// DTO.DegreeClass_X and store FirstOrDefault. A lookup that finds nothing leaves
				// the field null, so the next access queries again. The other two parent
				// properties follow the same pattern.
				return this.DegreeClassFK < 1 ? null : (this._DegreeClassDegreeClassFK = this._DegreeClassDegreeClassFK ?? DTO.DegreeClass_X(OTWB.B(805623) + this.DegreeClassFK).FirstOrDefault());
			}
		}
		
		private StudentRegistration _StudentRegistrationStudentFK = null;
		[InverseProperty("DegreeAwardStudentFKs"), ForeignKey("StudentFK")]
		public virtual StudentRegistration StudentRegistrationStudentFK
		{
			get
			{
				return this.StudentFK < 1 ? null : (this._StudentRegistrationStudentFK = this._StudentRegistrationStudentFK ?? DTO.StudentRegistration_X(OTWB.B(801497) + this.StudentFK).FirstOrDefault());
			}
		}
		
		private AcademicPeriod _AcademicPeriodAcademicPeriodFK = null;
		[ForeignKey("AcademicPeriodFK"), InverseProperty("DegreeAwardAcademicPeriodFKs")]
		public virtual AcademicPeriod AcademicPeriodAcademicPeriodFK
		{
			get
			{
				return this.AcademicPeriodFK < 1 ? null : (this._AcademicPeriodAcademicPeriodFK = this._AcademicPeriodAcademicPeriodFK ?? DTO.AcademicPeriod_X(OTWB.B(801715) + this.AcademicPeriodFK).FirstOrDefault());
			}
		}
		

		/// <summary>
		/// Static, so one value is shared by all DegreeAward instances. The getter is private, so
		/// only the static builders below read it, and setting it affects every later call.
		/// </summary>
		public static string SysDataSP { private get; set; } = OTWB.B(805724);

		/// <summary>
		/// Joins the fixed head, the search text passed through Utils.valNull, and the page number
		/// and size. For example, ALL("x", 2, 25) ends with OTWB.B(16452) + "2" + OTWB.B(16477) +
		/// "25". InvariantCulture keeps the digits free of culture-specific formatting.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			return OTWB.B(5722) + DegreeAward.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share the same head and search piece. They
		/// differ only in the piece placed before the id: OTWB.B(16506), 16535, 16562 and 16597 in
		/// that order.
		/// </summary>
		public static string RowFirst(int id, string search = "") 
		{
			return OTWB.B(5722) + DegreeAward.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") 
		{
			return OTWB.B(5722) + DegreeAward.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") 
		{
			return OTWB.B(5722) + DegreeAward.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") 
		{
			return OTWB.B(5722) + DegreeAward.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public int DegreeAwardID { get; set; }
        public string DegreeAwardName { get; set; }
    }
}
