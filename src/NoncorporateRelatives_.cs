/*
 * Maps one row of tbNoncorporateRelatives, which links a Noncorporate record (NoncorporateFK) to a
 * second Noncorporate record (Relative) through a RelationType and carries dependent and
 * next-of-kin flags. The parent getters run a DTO query the first time they are read and cache the
 * result in private fields. ToStringUrlParameters builds the base key/value text, and ToString,
 * ToStringJson and ToStringUrl reshape that text by string replacement. The static helpers and the
 * companion search class build EXEC text for the stored procedure named in SysDataSP, passing the
 * session's user ID and session ID, so SysDataSP must be set before any of them is called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	#region NoncorporateRelatives
	
	[Table("tbNoncorporateRelatives", Schema = "dbo")]
	public partial class NoncorporateRelatives
	{
		// Inverse navigations named by [InverseProperty] on the child classes.
		public virtual ICollection<TreatmentProgram> TreatmentProgramNextOfKin01s { get; set; }
		public virtual ICollection<TreatmentProgram> TreatmentProgramNextOfKin02s { get; set; }
		public virtual ICollection<TreatmentProgram> TreatmentProgramNextOfKin03s { get; set; }
		public string _ModelName { get { return "DB.Elvarex.NoncorporateRelatives"; } }
		public string _TableName { get { return "tbNoncorporateRelatives"; } }
		/// <summary>
		/// The same table that _TableName names, with no filter.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM tbNoncorporateRelatives"; } }

		/// <summary>
		/// With the default withParents of false, "?EntryID=7&amp;IsDeleted=False&amp;" becomes
		/// "EntryID: 7, IsDeleted: False, ", keeping a trailing separator. Any '&amp;', '=' or '?'
		/// inside a value such as SysRef is rewritten as well.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters()
				.Replace("&", ", ")
				.Replace("=", ": ")
				.Replace("?", "")
				;
		}
		/// <summary>
		/// Passes withParents through, so each set foreign key is replaced by the parent's own
		/// parameter text, which recurses into that parent's parents. The last three replacements
		/// turn ",Key:," into ",Key:{" for the three parent keys.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("&", ", ")
				.Replace("=", ": ")
				.Replace(",NoncorporateNoncorporateFK:,", ",NoncorporateNoncorporateFK:{")
				.Replace(",NoncorporateRelative:,", ",NoncorporateRelative:{")
				.Replace(",RelationTypeRelationTypeFK:,", ",RelationTypeRelationTypeFK:{")
				;
		}
		/// <summary>
		/// Foreign keys below 1 and null nullable columns are left out. The bool flags, IsDeleted
		/// and SysRowVersion are always written, and every pair ends in "&amp;". For EntryID 7,
		/// NoncorporateFK 3, other keys 0, nulls, false flags and SysRowVersion 2, the result is
		/// "?EntryID=7&amp;NoncorporateFK=3&amp;IsDependentRelative=False&amp;IsNextOfKin=False&amp;IsDeleted=False&amp;SysRowVersion=2&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string SQL = ""
				+ "?"
				+ ((EntryID < 1)? "" : ("EntryID=" + EntryID.ToString() + "&"))
				+ ((NoncorporateFK < 1)? "" : (withParents ? ("NoncorporateNoncorporateFK:" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&") : ("NoncorporateFK=" + NoncorporateFK.ToString() + "&")))
				+ ((Relative < 1)? "" : (withParents ? ("NoncorporateRelative:" + NoncorporateRelative.ToStringUrlParameters(withParents) + "&") : ("Relative=" + Relative.ToString() + "&")))
				+ ((RelationTypeFK < 1)? "" : (withParents ? ("RelationTypeRelationTypeFK:" + RelationTypeRelationTypeFK.ToStringUrlParameters(withParents) + "&") : ("RelationTypeFK=" + RelationTypeFK.ToString() + "&")))
				+ ("IsDependentRelative=" + IsDependentRelative.ToString() + "&")
				+ ("IsNextOfKin=" + IsNextOfKin.ToString() + "&")
				+ ((CreatedBy == null)? "" : ("CreatedBy=" + CreatedBy.ToString() + "&"))
				+ ((CreatedOn == null)? "" : ("CreatedOn=" + CreatedOn.ToString() + "&"))
				+ ((UpdatedBy == null)? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&"))
				+ ((UpdatedOn == null)? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&"))
				+ ("IsDeleted=" + IsDeleted.ToString() + "&")
				+ ("SysRowVersion=" + SysRowVersion.ToString() + "&")
				+ (string.IsNullOrEmpty(SysRef)? "" : ("SysRef=" + SysRef + "&"))
				+ ""
				;
			return SQL;
		}
		/// <summary>
		/// Both separators are removed, so the pairs run together, for example
		/// "EntryID=7NoncorporateFK=3IsDependentRelative=False...".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "")
				;
		}
		#region Nav_Properties
		
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("NoncorporateRelativesNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
		{
			// A key below 1 returns null without querying. A found parent is cached with no setter
			// or reset, so changing NoncorporateFK after the first read still returns the old
			// parent. When no row matches, the cache stays null and the query runs again on the
			// next read.
			get
			{
				if (NoncorporateFK < 1) return null; //required foreign key was not set
				if (_NoncorporateNoncorporateFK == null)
				{
					_NoncorporateNoncorporateFK = DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE EntryID={NoncorporateFK.ToString()}").FirstOrDefault();
				}
				return _NoncorporateNoncorporateFK;
			}
		}
		[ForeignKey("Relative")]
		[InverseProperty("NoncorporateRelativesRelatives")]
		public virtual Noncorporate NoncorporateRelative
		{
			// Loads from tbNoncorporate as NoncorporateNoncorporateFK does, but it is keyed by
			// Relative and uses its own cache field.
			get
			{
				if (Relative < 1) return null; //required foreign key was not set
				if (_NoncorporateRelative == null)
				{
					_NoncorporateRelative = DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE EntryID={Relative.ToString()}").FirstOrDefault();
				}
				return _NoncorporateRelative;
			}
		}
		[ForeignKey("RelationTypeFK")]
		[InverseProperty("NoncorporateRelativesRelationTypeFKs")]
		public virtual RelationType RelationTypeRelationTypeFK
		{
			// Uses the same lazy-load and cache rule as the Noncorporate getters, reading from
			// tbRelationType.
			get
			{
				if (RelationTypeFK < 1) return null; //required foreign key was not set
				if (_RelationTypeRelationTypeFK == null)
				{
					_RelationTypeRelationTypeFK = DTO.RelationType_X($"SELECT * FROM tbRelationType WHERE EntryID={RelationTypeFK.ToString()}").FirstOrDefault();
				}
				return _RelationTypeRelationTypeFK;
			}
		}
		/// <summary>
		/// Nothing is cached, so each call runs a new query. sqlFilter is appended after a ";" that
		/// ends the SELECT, so the filter text follows as separate statement text rather than being
		/// added to the WHERE clause.
		/// </summary>
		public virtual async Task<ICollection<PatientAdmission>> PatientAdmissionNextOfKin01s(string sqlFilter = "")
		{
			return await DTO.PatientAdmission("SELECT * FROM tbPatientAdmission WHERE NextOfKin01=" + this.EntryID + ";" + sqlFilter); 
		}
		/// <summary>
		/// Same as PatientAdmissionNextOfKin01s, but it matches the NextOfKin02 column.
		/// </summary>
		public virtual async Task<ICollection<PatientAdmission>> PatientAdmissionNextOfKin02s(string sqlFilter = "")
		{
			return await DTO.PatientAdmission("SELECT * FROM tbPatientAdmission WHERE NextOfKin02=" + this.EntryID + ";" + sqlFilter); 
		}
		/// <summary>
		/// Same as PatientAdmissionNextOfKin01s, but it matches the NextOfKin03 column.
		/// </summary>
		public virtual async Task<ICollection<PatientAdmission>> PatientAdmissionNextOfKin03s(string sqlFilter = "")
		{
			return await DTO.PatientAdmission("SELECT * FROM tbPatientAdmission WHERE NextOfKin03=" + this.EntryID + ";" + sqlFilter); 
		}
		#endregion
		#region Static Functions
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@pageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "") //id is req
		{
			return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@id={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "") //id is req
		{
			return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@id={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "") //id is req
		{
			return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@id={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "") //id is req
		{
			return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@id={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endregion
		#region Attributes
		
		/// <summary>
		/// Values below 1 count as unset in ToStringUrlParameters, and the PatientAdmission queries
		/// match this value against the NextOfKin columns.
		/// </summary>
		[Required]
		public int EntryID { get; set; }
		
		/// <summary>
		/// Both NoncorporateFK and Relative hold EntryID values of tbNoncorporate rows.
		/// </summary>
		[Required]
		public int NoncorporateFK { get; set; }
		
		[Required]
		public int Relative { get; set; }
		
		[Required]
		public int RelationTypeFK { get; set; }
		
		[Required]
		public bool IsDependentRelative { get; set; }
		
		[Required]
		public bool IsNextOfKin { get; set; }
		
		public int? CreatedBy { get; set; }
		
		public DateTime? CreatedOn { get; set; }
		
		public int? UpdatedBy { get; set; }
		
		public DateTime? UpdatedOn { get; set; }
		
		[Required]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// Always written into ToStringUrlParameters, even when it is zero.
		/// </summary>
		[Required]
		public long SysRowVersion { get; set; }
		
		public string SysRef { get; set; }
		
		/// <summary>
		/// Cache for NoncorporateNoncorporateFK, filled only by that getter.
		/// </summary>
		private Noncorporate _NoncorporateNoncorporateFK;
		
		private Noncorporate _NoncorporateRelative;
		
		private RelationType _RelationTypeRelationTypeFK;
		
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	#endregion
	#region NoncorporateRelatives_Search
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NoncorporateRelatives_Search
	{
		public string Search()
		{
			string SQL = ($"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
				(EntryID_1 == null?"":$",@EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}") +
				(EntryID_2 == null?"":$",@EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}") +
				(NoncorporateFK_1 == null?"":$",@NoncorporateFK_1={ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true)}") +
				(NoncorporateFK_2 == null?"":$",@NoncorporateFK_2={ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true)}") +
				(Relative_1 == null?"":$",@Relative_1={ErpWeb.Services.MyCode.Utils.valNull(Relative_1.ToString(), true)}") +
				(Relative_2 == null?"":$",@Relative_2={ErpWeb.Services.MyCode.Utils.valNull(Relative_2.ToString(), true)}") +
				(RelationTypeFK_1 == null?"":$",@RelationTypeFK_1={ErpWeb.Services.MyCode.Utils.valNull(RelationTypeFK_1.ToString(), true)}") +
				(RelationTypeFK_2 == null?"":$",@RelationTypeFK_2={ErpWeb.Services.MyCode.Utils.valNull(RelationTypeFK_2.ToString(), true)}") +
				(IsDependentRelative_1 == null?"":$",@IsDependentRelative_1={ErpWeb.Services.MyCode.Utils.valNull(IsDependentRelative_1.ToString(), true)}") +
				(IsNextOfKin_1 == null?"":$",@IsNextOfKin_1={ErpWeb.Services.MyCode.Utils.valNull(IsNextOfKin_1.ToString(), true)}")
			);
			// If no filter is set, the text ends after @SessionID.
			return SQL;
		}
		#region Attributes
		
		/// <summary>
		/// Each filter left null adds nothing to the text that Search builds.
		/// </summary>
		public int? EntryID_1 { get; set; }
		
		public int? EntryID_2 { get; set; }
		
		public int? NoncorporateFK_1 { get; set; }
		
		public int? NoncorporateFK_2 { get; set; }
		
		public int? Relative_1 { get; set; }
		
		public int? Relative_2 { get; set; }
		
		public int? RelationTypeFK_1 { get; set; }
		
		public int? RelationTypeFK_2 { get; set; }
		
		/// <summary>
		/// A set flag is turned into "True" or "False" by ToString before it reaches valNull.
		/// </summary>
		public bool? IsDependentRelative_1 { get; set; }
		
		public bool? IsDependentRelative_2 { get; set; }
		
		public bool? IsNextOfKin_1 { get; set; }
		
		public bool? IsNextOfKin_2 { get; set; }
		
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
	#endregion
}
