/*
 * Represents one assessment row that ties a class registration, a class teacher, an appraisal
 * period and a criteria record together, and carries numeric and alphabetic scores. Every text
 * form comes from ToStringUrlParameters. That method writes each foreign key as a number, or, when
 * withParents is true, embeds the parent's own parameter string, loaded through the lazy
 * navigation properties. Each navigation property queries DTO on first read and caches a found row
 * in a private field. The static command builders share the static SysDataSP, as in
 * StudentAppraisalPeriod.
 */
using System.Linq;
using System;
using Strings = global::A.OTWB;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Collections.Concurrent;

namespace ErpWeb.Services.Models
{
	[Table("tbStudentAssessment", Schema = "dbo")]
	public partial class StudentAssessment
	{
		public String _ModelName
		{
			get{ return Strings.B(1229249);}
		}
		public String _TableName
		{
			get{ return Strings.B(1229284);}
		}
		public String _SelectSQL
		{
			get{ return Strings.B(1229323);}
		}
		/// <summary>
		/// Shared by all instances and by every static builder in this class.
		/// </summary>
		static String _SysDataSP = Strings.B(1229860);

		public StudentAssessment()
		{
			
		}
		public override String ToString()
		{
			return ToStringUrlParameters().Replace(Strings.B(10112),Strings.B(4394))
				.Replace(Strings.B(15062),Strings.B(8419)).Replace(Strings.B(6461),"");			
		}
		
		/// <summary>
		/// withParents defaults to true, so this form reads every navigation property whose key is
		/// 1 or more. That can trigger up to four DTO lookups on first call.
		/// </summary>
		public String ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace(Strings.B(10112),Strings.B(4394))
				.Replace(Strings.B(15062),Strings.B(8419)).Replace(Strings.B(3788),Strings.B(11900))
				.Replace(Strings.B(15067),Strings.B(3604)).Replace(Strings.B(15074),Strings.B(15079));
		}
		
		public String ToStringUrlParameters(bool withParents=false)
		{
			// A foreign key below 1 adds nothing, whereas a missing scalar column adds a
			// placeholder. With withParents true, PeriodFK 4, for example, makes
			// StudentAppraisalPeriodPeriodFK load period 4, and that period's parameter string is
			// nested between a prefix and a closing string. With withParents false, only the
			// number 4 is written. NumericScore below 1 writes the placeholder, the same as a
			// missing value. SysRef comes last, followed by a closing string.
			return (
			Strings.B(8419) + (EntryID<1?Strings.B(15109):Strings.B(15084) + EntryID.ToString() + Strings.B(6461)) 
 + (StudentFK<1?"":withParents? Strings.B(801308) + ClassRegistrationStudentFK.ToStringUrlParameters(withParents) + Strings.B(3607):Strings.B(801279) + StudentFK.ToString() + Strings.B(6461))
 +(ClassTeacherFK<1?"":withParents? Strings.B(1212883) + ClassTeacherClassTeacherFK.ToStringUrlParameters(withParents) + Strings.B(3607):Strings.B(1212844) + ClassTeacherFK.ToString() + Strings.B(6461))
 +(PeriodFK<1?"":withParents? Strings.B(1229427) + StudentAppraisalPeriodPeriodFK.ToStringUrlParameters(withParents) + Strings.B(3607):Strings.B(1229400) + PeriodFK.ToString() + Strings.B(6461))
 +(CriteriaFK<1?"":withParents? Strings.B(611686) + StudentAppraisalCriteriaCriteriaFK.ToStringUrlParameters(withParents) + Strings.B(3607):Strings.B(611655) + CriteriaFK.ToString() + Strings.B(6461)) + (NumericScore<1 ?Strings.B(1229489):Strings.B(1229454)+ NumericScore.ToString() + Strings.B(6461))
 + (String.IsNullOrEmpty(AlphabeticScore)?Strings.B(1229567):Strings.B(1229526)+ AlphabeticScore + Strings.B(6461))
 +(!CreatedBy.HasValue ?Strings.B(15897):Strings.B(15868)+ CreatedBy.ToString() + Strings.B(6461))
 +(!CreatedOn.HasValue? Strings.B(15957):Strings.B(15928)+ CreatedOn.ToString() + Strings.B(6461))
 +(!UpdatedBy.HasValue ?Strings.B(16017):Strings.B(15988)+ UpdatedBy.ToString() + Strings.B(6461))
 +(!UpdatedOn.HasValue ? Strings.B(16077):Strings.B(16048)+ UpdatedOn.ToString() + Strings.B(6461))
 
+Strings.B(16108) + IsDeleted.ToString() +
Strings.B(16137) + SysRowVersion.ToString() +
Strings.B(6461) + (String.IsNullOrEmpty(SysRef)?Strings.B(16199):Strings.B(16176)+ SysRef + Strings.B(6461))+Strings.B(16224));
		}
		
		
		
		/// <summary>
		/// Uses withParents false, so no parent rows are loaded. It deletes every occurrence of
		/// three fixed substrings from that form.
		/// </summary>
		public String ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace(Strings.B(8419),"")
				.Replace(Strings.B(16224),"")
				.Replace(Strings.B(6461),"");			
		}



		/// <summary>
		/// Filled on first read and reused afterwards. Nothing here clears it, not even a later
		/// change to StudentFK.
		/// </summary>
		ClassRegistration _ClassRegistrationStudentFK;
		[InverseProperty(nameof(ClassRegistration.StudentAssessmentStudentFKs))]
		[ForeignKey(nameof(StudentFK))]
		public virtual ClassRegistration ClassRegistrationStudentFK
		{
			// A key below 1 returns null without any query. Otherwise DTO.ClassRegistration_X runs
			// with a fixed prefix plus the key, and FirstOrDefault picks the first row. A null
			// result is not cached, so each read repeats the query until a row comes back.
			get
			{
				if (StudentFK<1)
					return null;
				if (_ClassRegistrationStudentFK==null)
					_ClassRegistrationStudentFK = DTO.ClassRegistration_X(Strings.B(823319) + StudentFK.ToString()).FirstOrDefault();
				return _ClassRegistrationStudentFK;
			}
		}



		ClassTeacher _ClassTeacherClassTeacherFK;
		[InverseProperty(nameof(ClassTeacher.StudentAssessmentClassTeacherFKs))]
		[ForeignKey(nameof(ClassTeacherFK))]
		public virtual ClassTeacher ClassTeacherClassTeacherFK
		{
			// Same lazy lookup and caching as ClassRegistrationStudentFK, keyed by ClassTeacherFK
			// through DTO.ClassTeacher_X.
			get
			{
				if (ClassTeacherFK<1)
					return null;
				if (_ClassTeacherClassTeacherFK==null)
					_ClassTeacherClassTeacherFK = DTO.ClassTeacher_X(Strings.B(1212922) + ClassTeacherFK.ToString()).FirstOrDefault();
				return _ClassTeacherClassTeacherFK;
			}
		}



		StudentAppraisalPeriod _StudentAppraisalPeriodPeriodFK;
		[InverseProperty(nameof(StudentAppraisalPeriod.StudentAssessmentPeriodFKs))]
		[ForeignKey(nameof(PeriodFK))]
		public virtual StudentAppraisalPeriod StudentAppraisalPeriodPeriodFK
		{
			// Same pattern, keyed by PeriodFK through DTO.StudentAppraisalPeriod_X. The loaded
			// period's own parameter form is what withParents embeds.
			get
			{
				if (PeriodFK<1)
					return null;
				if (_StudentAppraisalPeriodPeriodFK==null)
					_StudentAppraisalPeriodPeriodFK = DTO.StudentAppraisalPeriod_X(Strings.B(1229610) + PeriodFK.ToString()).FirstOrDefault();
				return _StudentAppraisalPeriodPeriodFK;
			}
		}



		StudentAppraisalCriteria _StudentAppraisalCriteriaCriteriaFK;
		[InverseProperty(nameof(StudentAppraisalCriteria.StudentAssessmentCriteriaFKs))]
		[ForeignKey(nameof(CriteriaFK))]
		public virtual StudentAppraisalCriteria StudentAppraisalCriteriaCriteriaFK
		{
			// Same pattern, keyed by CriteriaFK through DTO.StudentAppraisalCriteria_X.
			get
			{
				if (CriteriaFK<1)
					return null;
				if (_StudentAppraisalCriteriaCriteriaFK==null)
					_StudentAppraisalCriteriaCriteriaFK = DTO.StudentAppraisalCriteria_X(Strings.B(1229733) + CriteriaFK.ToString()).FirstOrDefault();
				return _StudentAppraisalCriteriaCriteriaFK;
			}
		}

		/// <summary>
		/// Only this class can read it. Setting it changes the prefix for every later command built
		/// by the static methods.
		/// </summary>
		static public String SysDataSP
		{
			private get{return _SysDataSP;}
			 set
			{
				_SysDataSP=value;
			}
		}
		/// <summary>
		/// Same layout as StudentAppraisalPeriod.ALL, but the prefix comes from this class's own
		/// static SysDataSP.
		/// </summary>
		static public String ALL(String search="",int pageNo=1 ,int pageSize = 25)
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16452) + 
			pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + Strings.B(16477) +
			 pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Ends with a navigation marker and the invariant-culture id in place of paging. The four
		/// Row methods differ only in that marker.
		/// </summary>
		static public String RowFirst(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16506) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public String RowLast(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16535) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public String RowPrevious(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16562) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public String RowNext(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16597) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AlphabeticScore { get; set; }
		public int ClassTeacherFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int CriteriaFK { get; set; }
		public int? AppraisalPeriodentryID { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// A value below 1 is written as the placeholder by ToStringUrlParameters, not as a number.
		/// </summary>
		public int NumericScore { get; set; }
		/// <summary>
		/// Read by StudentAppraisalPeriodPeriodFK. A value below 1 means no period and no lookup.
		/// </summary>
		public int PeriodFK { get; set; }
		public int StudentFK { get; set; }
		/// <summary>
		/// An empty or null value writes a placeholder in the parameter form.
		/// </summary>
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
