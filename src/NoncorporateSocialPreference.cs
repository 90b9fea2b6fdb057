/*
 * Maps one row of the dbo link table between a Noncorporate record and a SocialPreference record,
 * with two lazily loaded parent records, several text forms of the row, and builders for
 * stored-procedure calls. The ALL and Row* builders only return EXEC strings for the
 * dtoNoncorporateSocialPreference_ALL procedure; the caller runs them. Every builder puts the
 * static SysDataSP schema prefix and the current session's user and session ids in front of its
 * own parameters. The companion _Search class holds optional criteria and turns the ones that are
 * set into an EXEC string for the schNoncorporateSocialPreference procedure.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateSocialPreference", Schema = "dbo")]
    public partial class NoncorporateSocialPreference
    {
		public NoncorporateSocialPreference(){}
		

		#region "Internal stuff"
		/// <summary>
		/// Static, so it is read once from DTO.SysDataSP when the type is first used. Assigning
		/// SysDataSP changes the schema for every instance and for every later ALL or Row* string,
		/// and the private getter means outside code can only write it.
		/// </summary>
		private static string _SysDataSP = DTO.SysDataSP;
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string _ModelName { get { return "NoncorporateSocialPreference"; } }
		public string _TableName { get { return "tbNoncorporateSocialPreference"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.vwNoncorporateSocialPreference "; } }
		
		/// <summary>
		/// Uses the parent-free form, then removes every '&amp;', so the pairs run together with no
		/// separator, for example "EntryID={7}NoncorporateFK=3SocialPreferenceFK=4Top5=null...".
		/// </summary>
		public override string ToString(){ return this.ToStringUrlParameters().Replace("[NoncorporateFK]", "NoncorporateFK").Replace("[EntryID]","EntryID").Replace("&",""); }
		/// <summary>
		/// Defaults to withParents=true, so building this string reads both navigation properties
		/// and can trigger parent queries. It then rewrites "{}" as null and braces as quoted
		/// braces, so "EntryID={7}&amp;" becomes "EntryID={\"7\"}&amp;".
		/// </summary>
		public string ToStringJson(bool withParents=true){ return this.ToStringUrlParameters(withParents).Replace("[NoncorporateFK]", "NoncorporateFK").Replace("[EntryID]","EntryID").Replace("{}","null").Replace("{","{\"").Replace("}","\"}"); }
		public string ToStringUrlParameters(bool withParents=false){
			// An EntryID below 1 prints as "null". A foreign key below 1 drops its pair entirely,
			// and with withParents the pair carries the parent's own nested text instead of the
			// id. IsDeleted and SysRowVersion are always written, and dates and numbers are
			// concatenated in the current culture.
			return "EntryID=" + (EntryID >= 1 ? ("{" + EntryID + "}&") : "null&")
					+ (NoncorporateFK < 1 ? "" : (!withParents ? ("NoncorporateFK=" + NoncorporateFK + "&") : ("NoncorporateFKNavigation=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&")))
					+ (SocialPreferenceFK < 1 ? "" : (!withParents ? ("SocialPreferenceFK=" + SocialPreferenceFK + "&") : ("SocialPreferenceFKNavigation=" + SocialPreferenceSocialPreferenceFK.ToStringUrlParameters(withParents) + "&")))
					+ (!Top5.HasValue ? "Top5=null&" : "Top5=" + Top5 + "&")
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
		public string ToStringUrl(){
			// Strips the "EntryID=" label and all '&', so EntryID 7 yields text starting
			// "{7}NoncorporateFK=3".
			return ToStringUrlParameters().Replace("EntryID=","").Replace("&", "").Replace("[EntryID]","");
		}
		#endregion


		#region "Detail INFO" 
		#region "Models"

		#region "One to Many: {ForeignKey: ""[NoncorporateFK]"", InversePropertyName: ""[NoncorporateSocialPreferenceNoncorporateFKs]"", AssociationName: ""[NoncorporateNoncorporateFK]"", SourceEndProperty: ""NoncorporateNoncorporateFK"", TargetEndProperty: ""NoncorporateSocialPreferenceNoncorporateFKs"" }"
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("NoncorporateSocialPreferenceNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK {
			get {
				// An id below 1 counts as no parent, so no query runs and the result is null.
				if (NoncorporateFK < 1) {
					return null;
				}
				// The first row found is kept in NoncorporateFK2 for later reads. If no row
				// matches, FirstOrDefault leaves the field null, so each later read queries again.
				if (NoncorporateFK2 == null) {
					NoncorporateFK2 = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE [EntryID] = " + NoncorporateFK).FirstOrDefault();
				}
				return NoncorporateFK2;
			}
		} private Noncorporate NoncorporateFK2;
		#endregion


		#region "One to Many: {ForeignKey: ""[SocialPreferenceFK]"", InversePropertyName: ""[NoncorporateSocialPreferenceSocialPreferenceFKs]"", AssociationName: ""[SocialPreferenceSocialPreferenceFK]"", SourceEndProperty: ""SocialPreferenceSocialPreferenceFK"", TargetEndProperty: ""NoncorporateSocialPreferenceSocialPreferenceFKs"" }"
		[ForeignKey("SocialPreferenceFK")]
		[InverseProperty("NoncorporateSocialPreferenceSocialPreferenceFKs")]
		public virtual SocialPreference SocialPreferenceSocialPreferenceFK {
			get {
				// Same rule as the Noncorporate parent: an id below 1 gives null without a query.
				if (SocialPreferenceFK < 1) {
					return null;
				}
				// Caches the first SocialPreference row in SocialPreferenceFK2; an empty result
				// stays null and is fetched again on the next read.
				if (SocialPreferenceFK2 == null) {
					SocialPreferenceFK2 = DTO.SocialPreference_X("SELECT * FROM tbSocialPreference WHERE [EntryID] = " + SocialPreferenceFK).FirstOrDefault();
				}
				return SocialPreferenceFK2;
			}
		} private SocialPreference SocialPreferenceFK2;
		#endregion

		#endregion
		#endregion




		#region "DTO Link"
		public static string ALL(string search="", int pageNo=1, int pageSize=25){
			return "EXEC " + SysDataSP + ".dtoNoncorporateSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) +
						", @PageNo="            	+ pageNo.ToString(CultureInfo.InvariantCulture) +
						", @PageSize="          	+ pageSize.ToString(CultureInfo.InvariantCulture) +
						"";
		}

		public static string RowFirst(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoNoncorporateSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowFirst="          	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}

		public static string RowLast(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoNoncorporateSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowLast="           	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}

		public static string RowPrevious(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoNoncorporateSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowPrevious="       	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}

		public static string RowNext(int id, string search=""){
			return "EXEC " + SysDataSP + ".dtoNoncorporateSocialPreference_ALL"+
						" @UserEntryID_=" 			+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
						", @SessionID="				+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
						", @Search="            	+ MyCode.Utils.valNull(search) + 
						", @RowNext="           	+ id.ToString(CultureInfo.InvariantCulture) + 
						"";
		}
		#endregion
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// The text builders treat any value below 1 as "no key yet".
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Zero or a negative value means no linked Noncorporate, and both the navigation property
		/// and the text forms rely on that.
		/// </summary>
		public int NoncorporateFK { get; set; }
		public string Notes { get; set; }
		public int SocialPreferenceFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always included in the text forms, unlike the nullable columns, which print "null" when
		/// empty.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Nullable, so an unset value is written as "Top5=null" rather than omitted.
		/// </summary>
		public int? Top5 { get; set; }
	}



	// Advanced search parameters
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NoncorporateSocialPreference_Search
	{
		#region "Internal stuff"
		/// <summary>
		/// Per instance, unlike the entity's static field: each search object copies DTO.SysDataSP
		/// when it is created. The Bind exclusion keeps MVC model binding from setting it from
		/// request data.
		/// </summary>
		private string _SysDataSP = DTO.SysDataSP;
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search(){
			return "EXEC " + SysDataSP + ".schNoncorporateSocialPreference"+
								" @UserEntryID_=" 	+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
								", @SessionID="		+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+
								""+ (!EntryID_1.HasValue ? "" : ", @EntryID_1="+ MyCode.Utils.valNull(EntryID_1.ToString(), true) +"")
								  + (!EntryID_2.HasValue ? "" : ", @EntryID_2="+ MyCode.Utils.valNull(EntryID_2.ToString(), true) +"")
								  + (!NoncorporateFK_1.HasValue ? "" : ", @NoncorporateFK_1="+ MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) +"")
								  + (!NoncorporateFK_2.HasValue ? "" : ", @NoncorporateFK_2="+ MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) +"")
								  + (!SocialPreferenceFK_1.HasValue ? "" : ", @SocialPreferenceFK_1="+ MyCode.Utils.valNull(SocialPreferenceFK_1.ToString(), true) +"")
								  + (!SocialPreferenceFK_2.HasValue ? "" : ", @SocialPreferenceFK_2="+ MyCode.Utils.valNull(SocialPreferenceFK_2.ToString(), true) +"")
								  + (!Top5_1.HasValue ? "" : ", @Top5_1="+ MyCode.Utils.valNull(Top5_1.ToString(), true) +"")
								  + (!Top5_2.HasValue ? "" : ", @Top5_2="+ MyCode.Utils.valNull(Top5_2.ToString(), true) +"")
								  + (Notes_1 == null ? "" : ", @Notes_1="+ MyCode.Utils.valNull(Notes_1, false) +"")
								 
								+ ""
								;
		}
		#endregion
		/// <summary>
		/// Each numeric criterion is sent under the parameter of the same name and is left out when
		/// null.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? NoncorporateFK_1 { get; set; }
		public int? NoncorporateFK_2 { get; set; }
		/// <summary>
		/// Only a single Notes criterion exists. The check is against null rather than empty, so an
		/// empty string is still sent.
		/// </summary>
		public string Notes_1 { get; set; }
		public int? SocialPreferenceFK_1 { get; set; }
		public int? SocialPreferenceFK_2 { get; set; }
		public int? Top5_1 { get; set; }
		public int? Top5_2 { get; set; }
	}
}
