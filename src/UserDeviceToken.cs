/*
 * Maps rows of dbo.tbUserDeviceToken and builds text and SQL from them. ToStringUrlParameters
 * writes every column as a key=value pair wrapped in marker tokens, and the other ToString
 * variants post-process that text. The parent UserDevice and MobileApp rows are loaded through DTO
 * queries on first access and cached on the instance. Related notices are queried on each call.
 * The static methods build EXEC statements for the stored procedure in SysDataSP, passing the
 * session's user and session ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Linq;
using ErpWeb.Services.MyCode;

#pragma warning disable
namespace ErpWeb.Services.Models
{
	[Table("tbUserDeviceToken", Schema="dbo")]
	public partial class UserDeviceToken
	{
		public UserDeviceToken() { }
		public string _ModelName { get { return "UserDeviceToken"; } }
		public string _TableName { get { return "tbUserDeviceToken"; } }
		/// <summary>
		/// The query skips soft-deleted rows (IsDeleted=0) and aliases the table as
		/// [UserDeviceToken], so callers can append further conditions to it.
		/// </summary>
		public string _SelectSQL { get { return "SELECT [EntryID], [UserDeviceFK], [MobileAppFK], [TokenID], [TokenDate], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbUserDeviceToken]  [UserDeviceToken] WHERE [UserDeviceToken].[IsDeleted]=0 "; } }
		public override string ToString()
		{
			// Every "&" is stripped after the replacements, so pairs run together with no
			// separator, e.g. "apos;EntryID= 5TokenID=x...end;".
			return ToStringUrlParameters().Replace("&qt;", "&quot;").Replace("&ap;", "&apos;").Replace("&", "");
			
		}
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so non-zero foreign keys embed the parent's own
			// string, which loads the parent from the database. Ampersands are kept as separators,
			// "&cq;" becomes two double quotes, "&ad;" becomes "&" and "&nl;" becomes a newline.
			return ToStringUrlParameters(withParents).Replace("&qt;", "&quot;").Replace("&ap;", "&apos;").Replace("&cq;", "\"\"").Replace("&ad;", "&").Replace("&nl;", "\n");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
            // An EntryID below 1 and null or empty strings and nullables are written as "null". A
            // foreign key below 1 is left out entirely. The text is wrapped in "&apos;" and
            // "&end;" markers for the callers to rewrite.
            return $@"&apos;{(EntryID < 1 ? "EntryID=null&" : ("EntryID= " + EntryID.ToString() + "&"))}{(UserDeviceFK < 1 ? "" : (withParents ? "UserDeviceFK=" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "&" : "UserDeviceFK= " + UserDeviceFK.ToString() + "&"))}{(MobileAppFK < 1 ? "" : (withParents ? "MobileAppFK=" + MobileAppMobileAppFK.ToStringUrlParameters(withParents) + "&" : "MobileAppFK= " + MobileAppFK.ToString() + "&"))}{(string.IsNullOrEmpty(TokenID) ? "TokenID=null&" : "TokenID=" + TokenID + "&")}TokenDate={TokenDate.ToString()}&{(!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy= " + CreatedBy.ToString() + "&")}{(!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn= " + CreatedOn.ToString() + "&")}{(!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy= " + UpdatedBy.ToString() + "&")}{(!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn= " + UpdatedOn.ToString() + "&")}IsDeleted={IsDeleted.ToString()}&SysRowVersion={SysRowVersion.ToString()}&{(string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")}&end;";
		}
		public string ToStringUrl()
		{
			// Drops both markers and all ampersands, giving the same run-together text as ToString
			// but without the "apos;" and "end;" remnants.
			return ToStringUrlParameters().Replace("&apos;", "").Replace("&end;", "").Replace("&", "");
		}
		#region Relationships  
        [InverseProperty("UserDeviceTokenUserDeviceFKs")]
        [ForeignKey("UserDeviceFK")]
        public virtual UserDevice UserDeviceUserDeviceFK 
		{

			get
			{
				// A key below 1 returns null and caches nothing. Otherwise the first read queries
				// the row and keeps it, so a later change to UserDeviceFK still returns the old
				// parent. First() throws if no row matches.
				return UserDeviceFK < 1 ? null : _userDeviceUserDeviceFK = _userDeviceUserDeviceFK ?? DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE [EntryID]=" + UserDeviceFK.ToString()).First();
			}
		}
        UserDevice _userDeviceUserDeviceFK;
        [InverseProperty("UserDeviceTokenMobileAppFKs")]
        [ForeignKey("MobileAppFK")]
        public virtual MobileApp MobileAppMobileAppFK 
		{

			get
			{
				// Same lazy load and caching as UserDeviceUserDeviceFK, keyed on MobileAppFK.
				return MobileAppFK < 1 ? null : _mobileAppMobileAppFK = _mobileAppMobileAppFK ?? DTO.MobileApp_X("SELECT * FROM tbMobileApp WHERE [EntryID]=" + MobileAppFK.ToString()).First();
			}
		}
        MobileApp _mobileAppMobileAppFK;
        public virtual async Task<ICollection<UserDeviceNotice>> UserDeviceNoticeUserDeviceTokenFKs(string sqlFilter="")
		{
			// Only notices in the three listed queue statuses are returned, newest QueueDate
			// first. sqlFilter is inserted right after the token condition, so it must begin with
			// " AND" or be empty.
			return await DTO.UserDeviceNotice("WHERE [IsDeleted]=0 AND [QueueStatusFK] IN(" + (int)UserDeviceNoticeQueueStatus.ProcessingIsSuccessful + "," + (int)UserDeviceNoticeQueueStatus.Pending + "," + (int)UserDeviceNoticeQueueStatus.ProcessingIsDelayed + ") AND [UserDeviceTokenFK]=" + EntryID.ToString() + sqlFilter + " ORDER BY [QueueDate] DESC, [NoticeTypeFK] DESC ");
		}
		#endregion
		
		/// <summary>
		/// The property is static, so setting it changes the procedure for every instance. Its
		/// getter is private, so only this class reads it.
		/// </summary>
		public static string SysDataSP { private get; set; } = Sessions.DefaultSysDataSP;
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Missing session values fall back to "0". Page numbers use the invariant culture, so
			// the digits don't depend on the server locale.
			return $"EXEC {SysDataSP}" + $" @pFormIndex={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $", @pSysSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" + $", @pSearchText={Utils.valNull(search)}" + $", @PageNumber={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}" + $", @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
            // The four Row methods differ only in @pRowNum: -1 here, then -2, -3 and -4 for last,
            // previous and next. Each passes id as @pkEntryID_1.
            return $"EXEC {SysDataSP}" + $" @pFormIndex={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $", @pSysSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" + $", @pSearchText={Utils.valNull(search)}" + $", @pRowNum=-1, @pkEntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
            return $"EXEC {SysDataSP}" + $" @pFormIndex={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $", @pSysSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" + $", @pSearchText={Utils.valNull(search)}" + $", @pRowNum=-2, @pkEntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
            return $"EXEC {SysDataSP}" + $" @pFormIndex={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $", @pSysSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" + $", @pSearchText={Utils.valNull(search)}" + $", @pRowNum=-3, @pkEntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
            return $"EXEC {SysDataSP}" + $" @pFormIndex={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $", @pSysSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" + $", @pSearchText={Utils.valNull(search)}" + $", @pRowNum=-4, @pkEntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 is rendered as "null" in the text output and is also the key used by the
		/// notice query.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int MobileAppFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public DateTime TokenDate { get; set; }
		public string TokenID { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Zero or a negative value means no parent, so the related property returns null and the
		/// key is left out of the text output.
		/// </summary>
		public int UserDeviceFK { get; set; }
	}
}
