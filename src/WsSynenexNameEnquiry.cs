/*
 * Defines the entity mapped to the dbo.tbWsSynenexNameEnquiry table and the text forms it can be
 * turned into. ToStringUrlParameters builds one ampersand-separated key=value string, and
 * ToString, ToStringJson and ToStringUrl all post-process that same string. The two navigation
 * properties load their parent rows on first read and keep them in private fields. The static
 * methods only build "Exec" command strings from SysDataSP, the current session values and the
 * arguments; they never run them. SysDataSP is static, so setting it changes the prefix for every
 * instance and every later call.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity.Infrastructure;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
[Table("tbWsSynenexNameEnquiry", Schema = "dbo")]
public class WsSynenexNameEnquiry
{
	public int EntryID { get; set; }

	public int WsNibssppApiFK { get; set; }

	public string RequestID { get; set; }

	public string Username { get; set; }

	/// <summary>
	/// ToStringUrlParameters never writes this value; a non-empty hash always appears as six
	/// asterisks.
	/// </summary>
	public string HashedPassword { get; set; }

	public int InstitutionCode { get; set; }

	public int? WsSynenexChannelCodeFK { get; set; }

	public string AccountNumber { get; set; }

	public string ResponseCode { get; set; }

	public DateTime? ResponseDate { get; set; }

	public string AccountName { get; set; }

	public string BankVerificationNumber { get; set; }

	public string KYCLevel { get; set; }

	public int? CreatedBy { get; set; }

	public DateTime? CreatedOn { get; set; }

	public int? UpdatedBy { get; set; }

	public DateTime? UpdatedOn { get; set; }

	public bool IsDeleted { get; set; }

	public long SysRowVersion { get; set; }

	public string SysRef { get; set; }

	/// <summary>
	/// Caches the parent row loaded by WsNibssppApiWsNibssppApiFK. A null result is not remembered,
	/// so a missing parent is queried again on every read.
	/// </summary>
	private WsNibssppApi wsNibssppApi;

	private WsSynenexChannelCode wsSynenexChannelCode;

	public WsSynenexNameEnquiry()
	{
	}
	
	public string _ModelName { get { return "WsSynenexNameEnquiry"; } }

	public string _TableName { get { return "tbWsSynenexNameEnquiry"; } }

	public string _SelectSQL { get { return "_WsSynenexNameEnquiry_SEL"; } }

	public override string ToString() 
	{
		// Builds on the plain form with withParents false. Commas become spaces, then semicolons
		// become commas, and every ampersand is removed, so the pairs run together with no
		// separator.
		return ToStringUrlParameters().Replace(",", " ").Replace(";", ",").Replace("&", "");
	}

	public string ToStringJson(bool withParents = true)
	{
		// Defaults to withParents true, so parent rows are nested through their own
		// ToStringUrlParameters. Ampersands are kept, while backslash, CR and LF are turned into
		// escaped two-character sequences.
		return ToStringUrlParameters(withParents).Replace(",", " ").Replace(";", ",").Replace("\\", @"\\").Replace("\r", @"\r").Replace("\n", @"\n");
	}
	
	public string ToStringUrlParameters(bool withParents = false)
	{
		// Ids, the foreign key and InstitutionCode below 1 count as unset; for example, EntryID 0
		// gives "&EntryID=&". Unset optional values end without a trailing ampersand, while set
		// ones add one. Null FK values are left out entirely, but when withParents is true a set
		// FK is replaced by the parent's own nested string, which may cause a database read.
		return "" + "&EntryID=" + (this.EntryID < 1 ? "" : EntryID.ToString()) + "&" + 
			(this.WsNibssppApiFK < 1 ? "" : withParents ? "WsNibssppApi=" + this.WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "&" : "WsNibssppApiFK=" + this.WsNibssppApiFK.ToString() + "&") + 
			(string.IsNullOrEmpty(this.RequestID) ? "&RequestID=" : "&RequestID=" + RequestID + "&") + 
			(string.IsNullOrEmpty(this.Username) ? "&Username=" : "&Username=" + Username + "&") + 
			(string.IsNullOrEmpty(this.HashedPassword) ? "&HashedPassword=" : "&HashedPassword=******&") + 
			(this.InstitutionCode < 1 ? "&InstitutionCode=&" : "&InstitutionCode=" + InstitutionCode.ToString() + "&") + 
			(!this.WsSynenexChannelCodeFK.HasValue ? "" : withParents ? "WsSynenexChannelCode=" + this.WsSynenexChannelCodeWsSynenexChannelCodeFK.ToStringUrlParameters(withParents) + "&" : "WsSynenexChannelCodeFK=" + this.WsSynenexChannelCodeFK.ToString() + "&") + 
			(string.IsNullOrEmpty(this.AccountNumber) ? "&AccountNumber=" : "&AccountNumber=" + AccountNumber + "&") + 
			(string.IsNullOrEmpty(this.ResponseCode) ? "&ResponseCode=" : "&ResponseCode=" + ResponseCode + "&") + 
			(!this.ResponseDate.HasValue ? "&ResponseDate=" : "&ResponseDate=" + ResponseDate.ToString() + "&") + 
			(string.IsNullOrEmpty(this.AccountName) ? "&AccountName=" : "&AccountName=" + AccountName + "&") + 
			(string.IsNullOrEmpty(this.BankVerificationNumber) ? "&BankVerificationNumber=" : "&BankVerificationNumber=" + BankVerificationNumber + "&") + 
			(string.IsNullOrEmpty(this.KYCLevel) ? "&KYCLevel=" : "&KYCLevel=" + KYCLevel + "&") + 
			(!this.CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&") + 
			(!this.CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&") + 
			(!this.UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + 
			(!this.UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + 
			"&IsDeleted=" + IsDeleted.ToString() + 
			"&SysRowVersion=" + SysRowVersion.ToString() + "&" + 
			(string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&") + "";
	}
	
	public string ToStringUrl()
	{
		// Removes every ampersand and changes nothing else, so commas and semicolons are kept.
		return ToStringUrlParameters().Replace("&", "").Replace("&", "");
	}
	
	[ForeignKey("WsNibssppApiFK")]
	[InverseProperty("WsSynenexNameEnquiryWsNibssppApiFKs")]
	public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK { get { return (this.WsNibssppApiFK < 1 ? null : wsNibssppApi = wsNibssppApi ?? DTO.WsNibssppApi_X("_WsNibssppApi_SEL " + this.WsNibssppApiFK.ToString()).FirstOrDefault()); } }
	
	[ForeignKey("WsSynenexChannelCodeFK")]
	[InverseProperty("WsSynenexNameEnquiryWsSynenexChannelCodeFKs")]
	public virtual ErpWeb.Services.Models.WsSynenexChannelCode WsSynenexChannelCodeWsSynenexChannelCodeFK { get { return (!this.WsSynenexChannelCodeFK.HasValue ? null : wsSynenexChannelCode = wsSynenexChannelCode ?? DTO.WsSynenexChannelCode_X("_WsSynenexChannelCode_SEL " + this.WsSynenexChannelCodeFK.ToString()).FirstOrDefault()); } }
	
	/// <summary>
	/// The trailing space keeps the quoted procedure name apart from the prefix in the built
	/// command.
	/// </summary>
	private static string sysDataSP = @"_App_Data_X ";
	public static string SysDataSP
	{
		private get { return sysDataSP; }
		set { sysDataSP = value; }
	}
	
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		// Gives "Exec _App_Data_X '_WsSynenexNameEnquiry_SEL_All',..." followed by the quoted user
		// and session ids, the search text via valNull without added quotes, then quoted page
		// values. For example, page 2 of size 25 ends with ",'2','25'". Invariant culture keeps
		// the digits free of locale formatting.
		return "Exec " + SysDataSP + "'_WsSynenexNameEnquiry_SEL_All'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "'" + ",'" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
	}

	public static string RowFirst(int id, string search = "")
	{
		// Same argument order as ALL, except that the single quoted id takes the place of the
		// paging values.
		return "Exec " + SysDataSP + "'_WsSynenexNameEnquiry_SEL_First'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'";
	}
	
	public static string RowLast(int id, string search = "")
	{
		return "Exec " + SysDataSP + "'_WsSynenexNameEnquiry_SEL_Last'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'";
	}
	
	public static string RowPrevious(int id, string search = "")
	{
		// Differs from RowFirst only in the procedure name; RowLast and RowNext follow the same
		// pattern.
		return "Exec " + SysDataSP + "'_WsSynenexNameEnquiry_SEL_Previous'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'";
	}
	
	public static string RowNext(int id, string search = "")
	{
		return "Exec " + SysDataSP + "'_WsSynenexNameEnquiry_SEL_Next'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "'";
	}
}
}
