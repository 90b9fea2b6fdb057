/*
 * Maps a SocialPreference row with its audit and row-version fields, and builds SQL text that is
 * run elsewhere. The entity turns itself into parameter, plain and JSON-like strings, and
 * ToStringJson and ToStringUrlParameters(true) pull in the parent type through a lookup that is
 * loaded once and cached. The child NoncorporateSocialPreference rows are fetched again on each
 * call. Static builders write EXEC calls to one listing procedure, and the search class writes an
 * EXEC call to a search procedure. Every builder reads SysDataSP when it runs, so a changed prefix
 * only affects strings built after the change.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbSocialPreference", Schema = "dbo")]
    public partial class SocialPreference
    {
		public SocialPreference(){}
		

		#region "Internal stuff"
		/// <summary>
		/// Static, so one prefix is shared by every instance and every static builder in the
		/// process; the public setter changes it for all of them.
		/// </summary>
		private static string _SysDataSP = DTO.SysDataSP;
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string _ModelName { get { return "SocialPreference"; } }
		public string _TableName { get { return "tbSocialPreference"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.vwSocialPreference "; } }
		
		/// <summary>
		/// Removes every "&amp;", so the fields run together with no separator.
		/// </summary>
		public override string ToString(){ return this.ToStringUrlParameters().Replace("[SocialPreferenceTypeFK]", "SocialPreferenceTypeFK").Replace("[EntryID]","EntryID").Replace("&",""); }
		/// <summary>
		/// Braces mark only EntryID, so EntryID 5 gives "EntryID={5}&amp;", which becomes
		/// "EntryID={\"5\"}&amp;". Any "{}" is turned into null before the quoting.
		/// </summary>
		public string ToStringJson(bool withParents=true){ return this.ToStringUrlParameters(withParents).Replace("[SocialPreferenceTypeFK]", "SocialPreferenceTypeFK").Replace("[EntryID]","EntryID").Replace("{}","null").Replace("{","{\"").Replace("}","\"}"); }
		public string ToStringUrlParameters(bool withParents=false){
			// Values are not encoded, so an "&" or "=" inside Notes or SysRef cannot be told apart
			// from a separator. An EntryID below 1 is written as null, and a type FK below 1
			// leaves that key out entirely. With withParents the FK number is replaced by the
			// parent's own parameter string, which can trigger a lookup query.
			return "EntryID=" + (EntryID >= 1 ? ("{" + EntryID + "}&") : "null&")
					+ (SocialPreferenceTypeFK < 1 ? "" : (!withParents ? ("SocialPreferenceTypeFK=" + SocialPreferenceTypeFK + "&") : ("SocialPreferenceTypeFKNavigation=" + SocialPreferenceTypeSocialPreferenceTypeFK.ToStringUrlParameters(withParents) + "&")))
					+ (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&")
					+ (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&")
					+ (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&")
					+ (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&")
					+ (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&")
					 
					+ "IsDeleted=" + IsDeleted					
					+ "&" + "SysRowVersion=" + SysRowVersion
					+ "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
					  
					+ "&";
		}
		/// <summary>
		/// Drops the "EntryID=" key and every "&amp;", so the result starts with the braced id, for
		/// example "{5}".
		/// </summary>
		public string ToStringUrl(){
			return ToStringUrlParameters().Replace("EntryID=","").Replace("&", "").Replace("[EntryID]","");
		}
		#endregion


		#region "Detail INFO" 
		#region "Models"

		#region "One to Many: {ForeignKey: ""[SocialPreferenceFK]"", InversePropertyName: ""[NoncorporateSocialPreferenceSocialPreferenceFKs]"", AssociationName: ""[SocialPreferenceSocialPreferenceFK]"", SourceEndProperty: ""SocialPreferenceSocialPreferenceFK"", TargetEndProperty: ""NoncorporateSocialPreferenceSocialPreferenceFKs"" }"
		/// <summary>
		/// Filters on SocialPreferenceFK equal to this EntryID, plus the optional sqlFilter.
		/// Nothing is cached, so each call runs a new query.
		/// </summary>
		public virtual async Task<ICollection<NoncorporateSocialPreference>> NoncorporateSocialPreferenceSocialPreferenceFKs(string sqlFilter=""/*Ex: "[Notes]=1"*/){
			return await DataHelper.ObjectListAsync<NoncorporateSocialPreference>(null, "SocialPreferenceFK", EntryID, sqlFilter);
		}
		#endregion


		#region "Lookup tables: "
		#region "One to Many: Lookup table {SocialPreferenceType}"
		[ForeignKey("SocialPreferenceTypeFK")]
		[InverseProperty("SocialPreferenceSocialPreferenceTypeFKs")]
		public virtual SocialPreferenceType SocialPreferenceTypeSocialPreferenceTypeFK {
			// An FK below 1 returns null without a query. A found row is cached in
			// SocialPreferenceTypeFK2, but a missing row leaves the cache null, so the next read
			// queries again.
			get {
				if (SocialPreferenceTypeFK < 1) {
					return null;
				}
				if (SocialPreferenceTypeFK2 == null) {
					SocialPreferenceTypeFK2 = DTO.SocialPreferenceType_X("SELECT * FROM tbSocialPreferenceType WHERE [EntryID] = " + SocialPreferenceTypeFK).FirstOrDefault();
				}
				return SocialPreferenceTypeFK2;
			}
		} private SocialPreferenceType SocialPreferenceTypeFK2;
		#endregion
		#endregion

		#endregion
		#endregion




		#region "DTO Link"
		/// <summary>
		/// Page number and size use invariant culture so the SQL text does not depend on the server
		/// locale. The user id and session id come from the current session on every call.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25){
			return "EXEC " + SysDataSP + ".dtoSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) +
						", @PageNo="            	+ pageNo.ToString(CultureInfo.InvariantCulture) +
						", @PageSize="          	+ pageSize.ToString(CultureInfo.InvariantCulture) +
						"";
		}

		public static string RowFirst(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowFirst="          	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}

		public static string RowLast(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowLast="           	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}

		public static string RowPrevious(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowPrevious="       	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}

		public static string RowNext(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowNext="           	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}
		#endregion
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int SocialPreferenceTypeFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}



	// Advanced search parameters
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SocialPreference_Search
	{
		#region "Internal stuff"
		/// <summary>
		/// Per instance here, unlike the static prefix on the entity. The Bind attribute keeps MVC
		/// model binding from setting it from request data.
		/// </summary>
		private string _SysDataSP = DTO.SysDataSP;
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// Each criterion is added only when it has a value, so an empty search passes just the
		/// user and session. Numbers go through valNull with true and Notes with false. A Notes_1
		/// of "" is still sent, because only null is skipped.
		/// </summary>
		public string Search(){
			return "EXEC " + SysDataSP + ".schSocialPreference"+
								" @UserEntryID_=" 	+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
								", @SessionID="		+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
								""+ (!EntryID_1.HasValue ? "" : ", @EntryID_1="+ MyCode.Utils.valNull(EntryID_1.ToString(), true) +"")
								  + (!EntryID_2.HasValue ? "" : ", @EntryID_2="+ MyCode.Utils.valNull(EntryID_2.ToString(), true) +"")
								  + (!SocialPreferenceTypeFK_1.HasValue ? "" : ", @SocialPreferenceTypeFK_1="+ MyCode.Utils.valNull(SocialPreferenceTypeFK_1.ToString(), true) +"")
								  + (!SocialPreferenceTypeFK_2.HasValue ? "" : ", @SocialPreferenceTypeFK_2="+ MyCode.Utils.valNull(SocialPreferenceTypeFK_2.ToString(), true) +"")
								  + (Notes_1 == null ? "" : ", @Notes_1="+ MyCode.Utils.valNull(Notes_1, false) +"")
								 
								+ ""
								;
		}
		#endregion
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string Notes_1 { get; set; }
		public int? SocialPreferenceTypeFK_1 { get; set; }
		public int? SocialPreferenceTypeFK_2 { get; set; }
	}
}
