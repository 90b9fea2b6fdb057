/*
 * Represents one row of tbQualificationVerification. ToString, ToStringJson and ToStringUrl all
 * start from ToStringUrlParameters and then apply string replacements to its output. The parent
 * Qualification and Customer are loaded lazily through DTO readers and cached in private fields.
 * Static builders compose stored-procedure call text that carries the session's user and session
 * IDs, a search filter, and either paging values or a row id.
 */
using System.Linq;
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
	[Table("tbQualificationVerification", Schema = "dbo")]
	public class QualificationVerification
	{
		public int EntryID { get; set; }
		public int QualificationFK { get; set; }
		public int VerifiedByFK { get; set; }
		public DateTime VerifiedOn { get; set; }
		public bool IsVerifiedOk { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		private Qualification _Qualification;
		private static string schemaName = _G1.x;
		public string _ModelName => _G2.x;
		public string _TableName => _G3.x;
		public string _SelectSQL => _G4.x;

		/// <summary>
		/// Overridden ToString to print the table entry
		/// </summary>

		public override string ToString() 
		{
		  // Uses the form without parents, so no parent lookups happen here.
		  return ToStringUrlParameters().Replace(_G5.x, _G6.x).Replace(_G7.x, _G8.x).Replace(_G9.x, ""); 
		}

		public string ToStringJson(bool withParents = true) 
		{
		  // withParents defaults to true here, so the parent Qualification and Customer are
		  // embedded through their own ToStringUrlParameters, which can fetch each parent from the
		  // database on first use.
		  return ToStringUrlParameters(withParents).Replace(_G11.x, _G12.x).Replace(_G13.x, _G14.x).Replace(_G15.x, _G16.x).Replace(_G17.x, _G18.x).Replace(_G19.x, _G20.x); 
		}

		/// <summary>
		/// URL friendly representation of field values
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) 
		{
		  // Optional text, nullable and date fields each add either a placeholder fragment or a
		  // wrapped value. Foreign keys below 1 add nothing at all. An EntryID of 0, for example,
		  // writes the _G22 fragment instead of a number. For each foreign key, withParents
		  // chooses between writing the bare key and rendering the loaded parent object.
		  return	 _G21.x
					+ (this.EntryID < 1 ? _G22.x : _G23.x + this.EntryID + _G24.x)
					+ (this.QualificationFK < 1 ? ""
					: (!withParents?_G26.x+this.QualificationFK+_G27.x: _G28.x+this.QualificationQualificationFK .ToStringUrlParameters(withParents)+_G29.x))
				+ (this.VerifiedByFK < 1 ? ""
					: (withParents?_G31.x+this.CustomerVerifiedByFK .ToStringUrlParameters(withParents)+_G32.x: _G33.x+this.VerifiedByFK+_G34.x))
				+ _G35.x + $"{this.VerifiedOn}"
				+ _G36.x + $"{this.IsVerifiedOk}"
				+ _G37.x
				+ ( string.IsNullOrEmpty(this.Notes) ? _G38.x : $"{_G39.x}{this.Notes}{_G40.x}" )
				+ ( !this.CreatedBy.HasValue ? _G41.x : $"{_G42.x}{this.CreatedBy}{_G43.x}" )
				+ ( !this.CreatedOn.HasValue ? _G44.x : $"{_G45.x}{this.CreatedOn}{_G46.x}" )
				+ ( !this.UpdatedBy.HasValue ? _G47.x : $"{_G48.x}{this.UpdatedBy}{_G49.x}" )
				+ ( !this.UpdatedOn.HasValue ? _G50.x : $"{_G51.x}{this.UpdatedOn}{_G52.x}" )
				+ _G53.x + $"{this.IsDeleted}"
				+ _G55.x + $"{this.SysRowVersion}"
			+ _G58.x
			+ (string.IsNullOrEmpty(this.SysRef) ? _G59.x : $"{_G60.x}{this.SysRef}{_G61.x}")
			+ _G62.x
		   ;
		}

		/// <summary>
		/// URL friendly representation of field values
		/// </summary>
		public string ToStringUrl()
		{
			// Starts from the form without parents and removes three fragments from the output.
			return	ToStringUrlParameters().Replace(_G63.x,"").Replace(_G65.x,"").Replace(_G67.x,"")
				;
		}

		public virtual async Task<ICollection<QualificationVerificationAttachment>> QualificationVerificationAttachmentQualificationVerificationFKs(string sqlFilter = "")
		{
			// Task.Run moves the synchronous DTO query off the caller's thread. sqlFilter is
			// appended directly after the EntryID, so callers can add further clauses.
			return await Task.Run(() => DTO.QualificationVerificationAttachment_X(_G70.x+this.EntryID+ sqlFilter));
		}
		#region FK


		[ForeignKey("QualificationFK")]
		[InverseProperty("QualificationVerificationQualificationFKs")]
		public virtual Qualification QualificationQualificationFK
        {
		    get
            {

		      // A key below 1 returns null without querying. The first successful load is kept in
		      // _Qualification. If no row is found, FirstOrDefault yields null, nothing is cached,
		      // and each later read queries again.
		      return QualificationFK < 1 ? null
			  	 : _Qualification ?? (_Qualification=DTO.Qualification_X("SELECT * FROM tbQualification WHERE EntryID = "+QualificationFK).FirstOrDefault());
		    }
       }
		private Customer _Customer;
		[ForeignKey("VerifiedByFK")]
		[InverseProperty("QualificationVerificationVerifiedByFKs")]
		public virtual Customer CustomerVerifiedByFK
        {
		    get
            {

		      // Follows the same rule as QualificationQualificationFK: a key below 1 gives null, a
		      // found row is cached in _Customer, and a missing row is looked up again on every
		      // read.
		      return VerifiedByFK < 1 ? null
			  	 : _Customer ?? (_Customer=DTO.Customer_X(_G71.x+VerifiedByFK).FirstOrDefault());
		    }
       }

		#endregion	FK

		#region SqlProcedures

		/// <summary>
		/// Page number and size are formatted with the invariant culture, so the digits in the call
		/// text never depend on the server locale. The defaults ask for page 1 with 25 rows.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25 ) =>
			  _G103.x + SysDataSP + _G72.x+GetSessionValue(UserEntryID,_G73.x)+_G74.x+GetSessionValue(SessionID,_G75.x)+_G76.x+valNull(search)
			+ _G77.x + pageNo.ToString(CultureInfo.InvariantCulture)+ _G78.x + pageSize.ToString(CultureInfo.InvariantCulture);
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share ALL's layout but end with the current
		/// row id instead of paging values.
		/// </summary>
		public static string RowFirst(int id,string search="") =>
			  _G103.x + SysDataSP + _G79.x+GetSessionValue(UserEntryID,_G80.x)+_G81.x+GetSessionValue(SessionID,_G82.x)+_G83.x+valNull(search)
			+ _G84.x + id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id,string search="") =>
			  _G103.x + SysDataSP + _G85.x+GetSessionValue(UserEntryID,_G86.x)+_G87.x+GetSessionValue(SessionID,_G88.x)+_G89.x+valNull(search)
			+ _G90.x + id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id,string search="") =>
			  _G103.x + SysDataSP + _G91.x+GetSessionValue(UserEntryID,_G92.x)+_G93.x+GetSessionValue(SessionID,_G94.x)+_G95.x+valNull(search)
			+ _G96.x + id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id,string search="") =>
			  _G103.x + SysDataSP + _G97.x+GetSessionValue(UserEntryID,_G98.x)+_G99.x+GetSessionValue(SessionID,_G100.x)+_G101.x+valNull(search)
			+ _G102.x + id.ToString(CultureInfo.InvariantCulture);

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
