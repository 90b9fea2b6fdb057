/*
 * Maps one row of the dbo.tbLinkBook table and turns it into text in several forms.
 * ToStringUrlParameters builds one "*Name=value" line per column between "&" markers, and
 * ToString, ToStringJson and ToStringUrl each rewrite that one string for their own use. The
 * parent properties fetch the linked UserData, LinkType and Noncorporate rows through the DTO
 * readers on first read and keep them in private fields. ToStringUrlParameters reads those parents
 * when it nests them. The static builders only return EXEC text for spLinkBook_SELECT, prefixed by
 * SysDataSP and carrying the session's user and session IDs, for a caller to run.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using Newtonsoft.Json; 
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbLinkBook", Schema = "dbo")]
	public partial class LinkBook
	{
		/// <summary>
		/// These names describe the model at run time, but the static builders below write the
		/// procedure name out themselves, so renaming it means changing both places.
		/// </summary>
		public string _ModelName { get { return "LinkBook"; } }
		public string _TableName { get { return "tbLinkBook"; } }
		public string _SelectSQL { get { return "spLinkBook_SELECT"; } } 
		/// <summary>
		/// Caches for the three parent properties; each stays null until its getter finds a row.
		/// </summary>
		private UserData _UserDataUserDataFK;
		private LinkType _LinkTypeLinkTypeFK;
		private Noncorporate _NoncorporateCodeVerifiedBy;

		public int EntryID { get; set; }
		public int UserDataFK { get; set; }
		public int LinkTypeFK { get; set; }
		public string LinkAddress { get; set; }
		public string Notes { get; set; }
		public bool IsActive { get; set; }
		public bool IsPrimary { get; set; }
		public string VerificationCode { get; set; }
		public DateTime? DateVerificationCodeSent { get; set; }
		public DateTime? DateCodeVerified { get; set; }
		public int? CodeVerifiedBy { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		public override string ToString()
		{
		    // Uses the flat form without parents, turns each "*" marker into "&" and drops the
		    // newlines, so EntryID 5 with UserDataFK 12 starts "&&EntryID=5&UserDataFK=12". Every
		    // "|" in the values becomes the literal text "u0027".
		    return ToStringUrlParameters().Replace("|", "u0027").Replace("*", "&").Replace("\n", "");
		}
		public string ToStringJson(bool withParents = true)
		{
		    // Nests parents by default and keeps the line structure by writing \r, \n and \t as
		    // %0D, %0A and %09 instead of removing them; "|" and "*" are handled as in ToString.
		    return ToStringUrlParameters(withParents).Replace("|", "u0027").Replace("*", "&").Replace("\r", "%0D").Replace("\n", "%0A").Replace("\t", "%09");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
		    // Null or empty values still give "Name=" with nothing after it, but the three keys
		    // are left out entirely when UserDataFK or LinkTypeFK is below 1 or CodeVerifiedBy is
		    // null. With withParents true, a key is written as "{ PropertyName:" followed by the
		    // parent's own output, and withParents is passed on, so nesting follows the whole
		    // chain of parents. Dates and nullable numbers use ToString with the current culture.
		    return "&" +
		    "*EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "\n" +
		    (UserDataFK < 1 ? "" : withParents ? "*UserDataFK={ UserDataUserDataFK:" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "}\n" : "*UserDataFK=" + UserDataFK.ToString() + "\n") +
		    (LinkTypeFK < 1 ? "" : withParents ? "*LinkTypeFK={ LinkTypeLinkTypeFK:" + LinkTypeLinkTypeFK.ToStringUrlParameters(withParents) + "}\n" : "*LinkTypeFK=" + LinkTypeFK.ToString() + "\n") +
		    "*LinkAddress=" + (string.IsNullOrEmpty(LinkAddress) ? "" : LinkAddress) + "\n" +
		    "*Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "\n" +
		    "*IsActive=" + IsActive.ToString() + "\n" +
		    "*IsPrimary=" + IsPrimary.ToString() + "\n" +
		    "*VerificationCode=" + (string.IsNullOrEmpty(VerificationCode) ? "" : VerificationCode) + "\n" +
		    "*DateVerificationCodeSent=" + (DateVerificationCodeSent == null ? "" : DateVerificationCodeSent.ToString()) + "\n" +
		    "*DateCodeVerified=" + (DateCodeVerified == null ? "" : DateCodeVerified.ToString()) + "\n" +
		    (CodeVerifiedBy == null ? "" : withParents ? "*CodeVerifiedBy={ NoncorporateCodeVerifiedBy:" + NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + "}\n" : "*CodeVerifiedBy=" + CodeVerifiedBy.ToString() + "\n") +
		    "*CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "\n" +
		    "*CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "\n" +
		    "*UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "\n" +
		    "*UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "\n" +
		    "*IsDeleted=" + IsDeleted.ToString() + "\n" +
		    "*SysRowVersion=" + SysRowVersion.ToString() + "\n" +
		    "*SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "\n" + 
		    "&";
		}
		/// <summary>
		/// Flat form with every "&amp;" and newline stripped and the "*" markers kept, e.g.
		/// "*EntryID=5*UserDataFK=12*LinkAddress=...".
		/// </summary>
		public string ToStringUrl()
		{
		    return ToStringUrlParameters(false).Replace("&", "").Replace("&", "").Replace("\n", "");
		}

		#region Parents

		[InverseProperty("LinkBookUserDataFKs")]
		[ForeignKey("UserDataFK")]
		public virtual UserData UserDataUserDataFK
		{
		    get
		    {
		        // A key below 1 counts as no parent and skips the query.
		        if (UserDataFK < 1) return null;

		        // Only a found row is kept. When the lookup returns null, the field stays null and
		        // the next read queries again.
		        if (_UserDataUserDataFK == null)
		        {
		            // Takes the first row, if any, from a query whose only variable part is the
		            // key's digits.
		            UserData _oTmp = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK.ToString()).FirstOrDefault();
		            _UserDataUserDataFK = _oTmp;
		            return _oTmp;
		        }
		        else
		        {
		            return _UserDataUserDataFK;
		        }
		    }
		}

		[InverseProperty("LinkBookLinkTypeFKs")]
		[ForeignKey("LinkTypeFK")]
		public virtual LinkType LinkTypeLinkTypeFK
		{
		    get
		    {
		        // Same rule as UserDataUserDataFK: a key below 1 means no parent, and only a found
		        // row is cached.
		        if (LinkTypeFK < 1) return null;

		        if (_LinkTypeLinkTypeFK == null)
		        {
		            LinkType _oTmp = DTO.LinkType_X("SELECT * FROM tbLinkType WHERE EntryID=" + LinkTypeFK.ToString()).FirstOrDefault();
		            _LinkTypeLinkTypeFK = _oTmp;
		            return _oTmp;
		        }
		        else
		        {
		            return _LinkTypeLinkTypeFK;
		        }
		    }
		}

		[InverseProperty("LinkBookCodeVerifiedBys")]
		[ForeignKey("CodeVerifiedBy")]
		public virtual Noncorporate NoncorporateCodeVerifiedBy
		{
		    get
		    {
		        // CodeVerifiedBy is nullable, so only null means no parent; a value of 0 would
		        // still be looked up.
		        if (CodeVerifiedBy == null) return null;

		        if (_NoncorporateCodeVerifiedBy == null)
		        {
		            Noncorporate _oTmp = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + CodeVerifiedBy.ToString()).FirstOrDefault();
		            _NoncorporateCodeVerifiedBy = _oTmp;
		            return _oTmp;
		        }
		        else
		        {
		            return _NoncorporateCodeVerifiedBy;
		        }
		    }
		}

		#endregion

		#region SPs

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "spLinkBook_SELECT @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
					", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					", @Search = " + Utils.valNull(search) + 
					", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + 
					", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "spLinkBook_SELECT @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
					", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					", @Search = " + Utils.valNull(search) + 
					", @PageNo = 1, @PageSize = 1, @OrderByCol = EntryID, @OrderByDesc = 0, @IsDeleted = 0" +
					", @FilterCol1 = EntryID, @FilterVal1 = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "spLinkBook_SELECT @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
					", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					", @Search = " + Utils.valNull(search) + 
					", @PageNo = 1, @PageSize = 1, @OrderByCol = EntryID, @OrderByDesc = 1, @IsDeleted = 0" +
					", @FilterCol1 = EntryID, @FilterVal1 = " + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Descending order with EntryID below id and a page of one gives the nearest lower entry.
		/// With rows 3, 7 and 9 and id 7, RowPrevious yields 3, and RowNext, ascending with greater
		/// than, yields 9.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "spLinkBook_SELECT @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
					", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					", @Search = " + Utils.valNull(search) + 
					", @PageNo = 1, @PageSize = 1, @OrderByCol = EntryID, @OrderByDesc = 1, @IsDeleted = 0" +
					", @FilterCol1 = EntryID, @FilterOp1 = ComparisonLESSTHAN, @FilterVal1 = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "spLinkBook_SELECT @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
					", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
					", @Search = " + Utils.valNull(search) + 
					", @PageNo = 1, @PageSize = 1, @OrderByCol = EntryID, @OrderByDesc = 0, @IsDeleted = 0" +
					", @FilterCol1 = EntryID, @FilterOp1 = ComparisonGREATERTHAN, @FilterVal1 = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
