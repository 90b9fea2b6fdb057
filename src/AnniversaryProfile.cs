/*
 * Maps one row of tbAnniversaryProfile and turns it into text in three ways: query-string style
 * dumps of its fields, SQL text that loads each parent row on demand, and calls to the sysdata
 * stored procedure for paging and record-to-record navigation. The parent getters read their
 * foreign-key property, query once through DTO and keep the row in a private field for later
 * reads. AnniversaryProfile_Search carries filter values bound from a request, and Search() turns
 * them into one positional procedure call, so its argument order must match the procedure's
 * parameter list.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	[Table("tbAnniversaryProfile", Schema="dbo")]
	public class AnniversaryProfile 
	{
		/// <summary>
		/// A value below 1 counts as unset, and ToStringUrlParameters leaves the pair out.
		/// </summary>
		public int EntryID {get;set;}
		/// <summary>
		/// A value below 1 makes NoncorporateNoncorporateFK return null without running a query.
		/// </summary>
		public int NoncorporateFK {get;set;}
		public int AnniversaryTypeFK {get;set;}
		public DateTime EffectiveDate {get;set;}
		public int? FrequencyFK {get;set;}
		public string Notes {get;set;}
		public int? CreatedBy {get;set;}
		public DateTime? CreatedOn {get;set;}
		public int? UpdatedBy {get;set;}
		public DateTime? UpdatedOn {get;set;}
		public bool IsDeleted {get;set;}
		public long SysRowVersion {get;set;}
		public string SysRef {get;set;}

		public string _ModelName {get {return "AnniversaryProfile";}}
		public string _TableName {get {return "tbAnniversaryProfile";}}
		public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }
		/// <summary>
		/// Procedure name shared by ALL and the Row* builders; the search class keeps its own
		/// settable copy.
		/// </summary>
		static string SysDataSP = "spAnniversaryProfileSysData";
		
		public override string ToString(){ return ToStringUrlParameters().Replace("&","&amp;").Replace("=","?").Replace("&","");}
		public string ToStringJson(bool withParents = true){ return ToStringUrlParameters(withParents).Replace("&","&amp;").Replace("=","?").Replace("?","&quot;&gt;&lt;br/&quot;/&quot;").Replace("&amp;","%26").Replace("&quot;","%22");}		
		/// <summary>
		/// Starts with ? and appends name=value&amp; for each set field, so a non-empty result ends
		/// with &amp;. Int keys below 1, null nullables and empty strings are dropped, while
		/// EffectiveDate, IsDeleted and SysRowVersion are always written, using the current
		/// culture. With withParents, each set key is replaced by its parent's own parameter
		/// string, which loads that parent. Example: EntryID 5, other keys 0, FrequencyFK null and
		/// no strings gives
		/// ?EntryID=5&amp;EffectiveDate=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			+(EntryID < 1?"":"EntryID=" + EntryID.ToString() + "&")
			+(NoncorporateFK < 1?"":(withParents? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&": "NoncorporateFK=" + NoncorporateFK.ToString() + "&"))
			+(AnniversaryTypeFK < 1?"":(withParents? "AnniversaryTypeAnniversaryTypeFK=" + AnniversaryTypeAnniversaryTypeFK.ToStringUrlParameters(withParents) + "&": "AnniversaryTypeFK=" + AnniversaryTypeFK.ToString() + "&"))
			+"EffectiveDate=" + EffectiveDate.ToString() + "&"
			+(FrequencyFK == null?"":(withParents? "FrequencyFrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&": "FrequencyFK=" + FrequencyFK.ToString() + "&"))
			+(string.IsNullOrEmpty(Notes)?"":"Notes=" + Notes + "&")
			+(CreatedBy == null?"":"CreatedBy=" + CreatedBy.ToString() + "&")
			+(CreatedOn == null?"":"CreatedOn=" + CreatedOn.ToString() + "&")
			+(UpdatedBy == null?"":"UpdatedBy=" + UpdatedBy.ToString() + "&")
			+(UpdatedOn == null?"":"UpdatedOn=" + UpdatedOn.ToString() + "&")
			+"IsDeleted=" + IsDeleted.ToString() + "&"
			+"SysRowVersion=" + SysRowVersion.ToString() + "&"
			+(string.IsNullOrEmpty(SysRef)?"":"SysRef=" + SysRef + "&")
			+ "";
		}
		public string ToStringUrl(){ return ToStringUrlParameters().Replace("?","").Replace("&","");}		
		
		#region NoncorporateFK parents ******************************************************************************************************************************************************


		/// <summary>
		/// Pairs this navigation with the NoncorporateFK column and with the
		/// AnniversaryProfileNoncorporateFKs collection on the other side.
		/// </summary>
		[InverseProperty("AnniversaryProfileNoncorporateFKs")]
		[ForeignKey("NoncorporateFK")]		
		public virtual Noncorporate NoncorporateNoncorporateFK 
		{
			// The first read loads the row with this EntryID through DTO.Noncorporate_X and stores
			// it. FirstOrDefault yields null when no row matches, and a null is not stored, so the
			// next read queries again.
			get 
			{
				if (NoncorporateFK < 1) return null;
				return _noncorporateFK ?? ( _noncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Set only by the getter above and never reset, so it stays tied to the key value at first
		/// load.
		/// </summary>
		private Noncorporate _noncorporateFK;
		#endregion
		#region AnniversaryTypeFK parents ******************************************************************************************************************************************************


		[InverseProperty("AnniversaryProfileAnniversaryTypeFKs")]
		[ForeignKey("AnniversaryTypeFK")]		
		public virtual AnniversaryType AnniversaryTypeAnniversaryTypeFK 
		{
			get 
			{
				if (AnniversaryTypeFK < 1) return null;
				// Same load-once pattern as the Noncorporate parent, against tbAnniversaryType.
				return _anniversaryTypeFK ?? ( _anniversaryTypeFK = DTO.AnniversaryType_X("SELECT * FROM tbAnniversaryType WHERE EntryID = " + AnniversaryTypeFK.ToString()).FirstOrDefault());
			}
		}
		private AnniversaryType _anniversaryTypeFK;
		#endregion
		#region FrequencyFK parents ******************************************************************************************************************************************************


		[InverseProperty("AnniversaryProfileFrequencyFKs")]
		[ForeignKey("FrequencyFK")]		
		public virtual Frequency FrequencyFrequencyFK 
		{
			get 
			{
				// This nullable key counts as unset only when null, so a value of 0 still runs the
				// query, unlike the two int keys.
				if (FrequencyFK == null) return null;
				return _frequencyFK ?? ( _frequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault());
			}
		}
		private Frequency _frequencyFK;
		#endregion
		
		#region Sys *************************************************************************************************************************************
		/// <summary>
		/// Builds a procedure call with positional arguments: user entry id and session id from the
		/// session, then search, page number and page size. For example, pageNo 2 and pageSize 25
		/// end the text with , 2, 25. Invariant culture keeps the numbers the same under any server
		/// culture.
		/// </summary>
		public static string ALL(string search = "",  int pageNo = 1, int pageSize = 25) { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", " +pageNo.ToString(CultureInfo.InvariantCulture)+ ", " +pageSize.ToString(CultureInfo.InvariantCulture)+ "";}
		/// <summary>
		/// Same first three arguments as ALL, then a quoted direction word and the current id in
		/// place of paging. RowFirst(42) ends with , 'FIRST', 42, and the three builders below
		/// differ only in that word.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'FIRST', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		public static string RowLast(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'LAST', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		public static string RowPrevious(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'PREVIOUS', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		public static string RowNext(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'NEXT', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		#endregion
	}
	
	/// <summary>
	/// Exclude keeps MVC model binding from filling SysDataSP from request data, so it keeps its
	/// default unless code sets it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class AnniversaryProfile_Search 
	{
		public int? EntryID_1 				{get;set;} // IDENTITY (1,1)
		public int? EntryID_2 				{get;set;} // IDENTITY (1,1)
		public int? NoncorporateFK_1 				{get;set;} // int (4)
		public int? NoncorporateFK_2 				{get;set;} // int (4)
		public int? AnniversaryTypeFK_1 				{get;set;} // int (4)
		public int? AnniversaryTypeFK_2 				{get;set;} // int (4)
		public DateTime? EffectiveDate_1 				{get;set;} // datetime (8)
		public DateTime? EffectiveDate_2 				{get;set;} // datetime (8)
		public int? FrequencyFK_1 				{get;set;} // int (4)
		public int? FrequencyFK_2 				{get;set;} // int (4)
		public string Notes_1 				{get;set;} // nvarchar (510)
		public string Notes_2 				{get;set;}
		private string _sysDataSP = "spAnniversaryProfileSysData";
		/// <summary>
		/// The getter is private, so only Search reads it; other code can only replace the name.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		#region Search ******************************************************************************************************************************************************	
		/// <summary>
		/// Writes the procedure name in brackets with each ] doubled, so a]b becomes [a]]b] and a
		/// null name becomes []. User and session follow, then one argument per filter in
		/// declaration order. That is each _1/_2 pair, dates through Utils.ToDateString, and only
		/// Notes_1 for the text filter, since Notes_2 is bound but not sent. Adding or reordering a
		/// filter must follow the procedure's parameter list.
		/// </summary>
		public string Search()
		{
			return "[" + (SysDataSP ?? "").Replace("]", "]]") + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ""
			 + ", " + Utils.valNull(EntryID_1?.ToString(), true) 
			 + ", " + Utils.valNull(EntryID_2?.ToString(), true) 
			 + ", " + Utils.valNull(NoncorporateFK_1?.ToString(), true) 
			 + ", " + Utils.valNull(NoncorporateFK_2?.ToString(), true) 
			 + ", " + Utils.valNull(AnniversaryTypeFK_1?.ToString(), true) 
			 + ", " + Utils.valNull(AnniversaryTypeFK_2?.ToString(), true) 
			 + ", " + Utils.valNull(Utils.ToDateString(EffectiveDate_1)) 
			 + ", " + Utils.valNull(Utils.ToDateString(EffectiveDate_2)) 
			 + ", " + Utils.valNull(FrequencyFK_1?.ToString(), true) 
			 + ", " + Utils.valNull(FrequencyFK_2?.ToString(), true) 
			 + ", " + Utils.valNull(Notes_1, false) 
			 + "";
		}
		#endregion

	}
}
