using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Collections;
using System.Globalization;
using static ErpWeb.Services.Models.Sessions;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class QualificationType_Search
    {
		#if REPEAT // built in QualificationType_Search.cs
		public int? EntryID_1 { get; set; }
		public string QualificationTypeName_1 { get; set; }
		public string CompanyEquivalent_1 { get; set; }
		public bool? IsPrimary_1 { get; set; }
		public bool? IsSecondary_1 { get; set; }
		public bool? IsTertiary_1 { get; set; }
		public bool? IsProfessional_1 { get; set; }
		public bool? IsVocational_1 { get; set; }
		public bool? IsPostGraduate_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string QualificationTypeName_2 { get; set; }
		public string CompanyEquivalent_2 { get; set; }
		public bool? IsPrimary_2 { get; set; }
		public bool? IsSecondary_2 { get; set; }
		public bool? IsTertiary_2 { get; set; }
		public bool? IsProfessional_2 { get; set; }
		public bool? IsVocational_2 { get; set; }
		public bool? IsPostGraduate_2 { get; set; }
		#endif
		private string schemaName = _G1.x;

        public string Search() => _G99.x + SysDataSP
                + " @UserEntryID=" + GetSessionValue(UserEntryID, "null")
                + ",@SessionID=" +   GetSessionValue(SessionID, "null")
                + (!EntryID_1.HasValue ? ""
                    : (                ", @EntryID_1 = " + valNull( EntryID_1.ToString(),true) ))
                + (!EntryID_2.HasValue ? ""
                    : (                ", @EntryID_2 = " + valNull( EntryID_2.ToString(),true) ))
                + (QualificationTypeName_1 == null ? ""
                    : (            ",@QualificationTypeName_1=   " + valNull(QualificationTypeName_1,false) ))
                + (CompanyEquivalent_1 == null ? ""
                    : (            ",@CompanyEquivalent_1=   " + valNull(CompanyEquivalent_1,false) ))
                + (!IsPrimary_1.HasValue ? ""
                    : (                ", @IsPrimary_1 = " + valNull( IsPrimary_1.ToString(),true) ))
                + (!IsSecondary_1.HasValue ? ""
                    : (                ", @IsSecondary_1 = " + valNull( IsSecondary_1.ToString(),true) ))
                + (!IsTertiary_1.HasValue ? ""
                    : (                ", @IsTertiary_1 = " + valNull( IsTertiary_1.ToString(),true) ))
                + (!IsProfessional_1.HasValue ? ""
                    : (                ", @IsProfessional_1 = " + valNull( IsProfessional_1.ToString(),true) ))
                + (!IsVocational_1.HasValue ? ""
                    : (                ", @IsVocational_1 = " + valNull( IsVocational_1.ToString(),true) ))
                + (!IsPostGraduate_1.HasValue ? ""
                    : (                ", @IsPostGraduate_1 = " + valNull( IsPostGraduate_1.ToString(),true) ))
                ;
	}


	[Table("tbQualificationType", Schema = "dbo")]
	public class QualificationType
	{
		public int EntryID { get; set; }
		public string QualificationTypeName { get; set; }
		public string CompanyEquivalent { get; set; }
		public bool IsPrimary { get; set; }
		public bool IsSecondary { get; set; }
		public bool IsTertiary { get; set; }
		public bool IsProfessional { get; set; }
		public bool IsVocational { get; set; }
		public bool IsPostGraduate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		private static string schemaName = _G1.x;
		public string _ModelName => _G2.x;
		public string _TableName => _G3.x;
		public string _SelectSQL => _G4.x;

		/// <summary>
		/// Overridden ToString to print the table entry
		/// </summary>

		public override string ToString() 
		{
		  return ToStringUrlParameters().Replace(_G5.x, _G6.x).Replace(_G7.x, _G8.x).Replace(_G9.x, ""); 
		}

		public string ToStringJson(bool withParents = true) 
		{
		  return ToStringUrlParameters(withParents).Replace(_G11.x, _G12.x).Replace(_G13.x, _G14.x).Replace(_G15.x, _G16.x).Replace(_G17.x, _G18.x).Replace(_G19.x, _G20.x); 
		}

		/// <summary>
		/// URL friendly representation of field values
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) 
		{
		  return	 _G21.x	+ (this.EntryID < 1 ? _G22.x : _G23.x + this.EntryID + _G24.x)
			+ ( string.IsNullOrEmpty(this.QualificationTypeName) ? _G102.x : $"{_G100.x}{this.QualificationTypeName}{_G101.x}" )
			+ ( string.IsNullOrEmpty(this.CompanyEquivalent) ? _G103.x : $"{_G104.x}{this.CompanyEquivalent}{_G105.x}" )
			+ _G25.x + $"{this.IsPrimary}"
			+ _G27.x + $"{this.IsSecondary}"
			+ _G29.x + $"{this.IsTertiary}"
			+ _G31.x + $"{this.IsProfessional}"
			+ _G33.x + $"{this.IsVocational}"
			+ _G35.x + $"{this.IsPostGraduate}"
			+ _G37.x
			+ ( !this.CreatedBy.HasValue ? _G38.x : $"{_G39.x}{this.CreatedBy}{_G40.x}" )
			+ ( !this.CreatedOn.HasValue ? _G41.x : $"{_G42.x}{this.CreatedOn}{_G43.x}" )
			+ ( !this.UpdatedBy.HasValue ? _G44.x : $"{_G45.x}{this.UpdatedBy}{_G46.x}" )
			+ ( !this.UpdatedOn.HasValue ? _G47.x : $"{_G48.x}{this.UpdatedOn}{_G49.x}" )
			+ _G51.x + $"{this.IsDeleted}"
			+ _G52.x + $"{this.SysRowVersion}"
			+ _G55.x
		   ;
		}

		/// <summary>
		/// URL friendly representation of field values
		/// </summary>
		public string ToStringUrl()
		{
			return	ToStringUrlParameters().Replace(_G56.x,"").Replace(_G58.x,"").Replace(_G60.x,"")
				;
		}

		public virtual async Task<ICollection<NoncorporateQualification>> NoncorporateQualificationQualificationTypeFKs(string sqlFilter = "")
		{
			return await Task.Run(() => DTO.NoncorporateQualification_X(_G63.x+this.EntryID+ sqlFilter));
		}
		public virtual async Task<ICollection<Qualification>> QualificationQualificationTypeFKs(string sqlFilter = "")
		{
			return await Task.Run(() => DTO.Qualification_X(_G65.x+this.EntryID+ sqlFilter));
		}

		public virtual async Task<ICollection<VacancyQualification>> VacancyQualificationQualificationTypeFKs(string sqlFilter = "")
		{
			return await Task.Run(() => DTO.VacancyQualification_X(_G67.x+this.EntryID+ sqlFilter));
		}

		#region SqlProcedures

		public static string ALL(string search="", int pageNo=1, int pageSize=25 ) =>
			  _G99.x + SysDataSP + _G68.x+GetSessionValue(UserEntryID,_G69.x)+_G70.x+GetSessionValue(SessionID,_G71.x)+_G72.x+valNull(search)
			+ _G73.x + pageNo.ToString(CultureInfo.InvariantCulture)+ _G74.x + pageSize.ToString(CultureInfo.InvariantCulture);
		public static string RowFirst(int id,string search="") =>
			  _G99.x + SysDataSP + _G75.x+GetSessionValue(UserEntryID,_G76.x)+_G77.x+GetSessionValue(SessionID,_G78.x)+_G79.x+valNull(search)
			+ _G80.x + id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id,string search="") =>
			  _G99.x + SysDataSP + _G81.x+GetSessionValue(UserEntryID,_G82.x)+_G83.x+GetSessionValue(SessionID,_G84.x)+_G85.x+valNull(search)
			+ _G86.x + id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id,string search="") =>
			  _G99.x + SysDataSP + _G87.x+GetSessionValue(UserEntryID,_G88.x)+_G89.x+GetSessionValue(SessionID,_G90.x)+_G91.x+valNull(search)
			+ _G92.x + id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id,string search="") =>
			  _G99.x + SysDataSP + _G93.x+GetSessionValue(UserEntryID,_G94.x)+_G95.x+GetSessionValue(SessionID,_G96.x)+_G97.x+valNull(search)
			+ _G98.x + id.ToString(CultureInfo.InvariantCulture);

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
