/*
 * Updates, deletes and looks up WsRmtGetMerchantsHdr rows. Update and delete first validate
 * through BusinessLogic.ValidateBeforePost and then call GetCheckedWsRmtGetMerchantsHdr. That
 * method reloads the row through the stored-procedure lookup and applies version and ownership
 * checks before any write text is sent. The read overloads build EXEC or paged query text and map
 * the reader through DTO.WsRmtGetMerchantsHdr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Updatep holds the key condition. Updatec gathers ", column = value" pieces only for
		/// fields whose formatted submitted and stored values differ, so an unchanged SenderId adds
		/// nothing. CreatedBy and CreatedOn are never compared, so this method never rewrites them.
		/// </summary>
		public static async Task<List<WsRmtGetMerchantsHdr>> UpdateWsRmtGetMerchantsHdr(WsRmtGetMerchantsHdr d)
		{
			string Updatec = "", Updatep = "", s = "", s2 = "";
			await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);
			var objSaved = await GetCheckedWsRmtGetMerchantsHdr(d);
			s = Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
			Updatep = Updatep + " AND EntryID = " + s;
			s = Utils.valNull(d.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true);
			s2 = Utils.valNull(objSaved.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true);
			if (s != s2) { Updatec = Updatec + ", WsRmtGatewayFunctionsFK = "+ s; }
			s = Utils.valNull(d.REQUEST_ID);
			s2 = Utils.valNull(objSaved.REQUEST_ID);
			if (s != s2) { Updatec = Updatec + ", REQUEST_ID = " + s; }
			s = Utils.valNull(d.REQUEST_TS);
			s2 = Utils.valNull(objSaved.REQUEST_TS);
			if (s != s2) { Updatec = Updatec + ", REQUEST_TS = " + s; }
			s = Utils.valNull(d.REQUEST_HASH);
			s2 = Utils.valNull(objSaved.REQUEST_HASH);
			if (s != s2) { Updatec = Updatec + ", REQUEST_HASH = " + s; }
			s = Utils.valNull(d.SenderName);
			s2 = Utils.valNull(objSaved.SenderName);
			if (s != s2) { Updatec = Updatec + ", SenderName = " + s; }
			s = Utils.valNull(d.SenderId);
			s2 = Utils.valNull(objSaved.SenderId);
			if (s != s2) { Updatec = Updatec + ", SenderId = " + s; }
			s = Utils.valNull(d.SenderFK.ToString(CultureInfo.InvariantCulture), true);
			s2 = Utils.valNull(objSaved.SenderFK.ToString(CultureInfo.InvariantCulture), true);
			if (s != s2) { Updatec = Updatec + ", SenderFK = " + s; }
			s = Utils.valNull(d.UpdatedBy.ToString(), true);
			s2 = Utils.valNull(objSaved.UpdatedBy.ToString(), true);
			if (s != s2) { Updatec = Updatec + ", UpdatedBy = " + s; }
			s = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
			s2 = Utils.valNull(Utils.ToDateString(objSaved.UpdatedOn));
			if (s != s2) { Updatec = Updatec + ", UpdatedOn = " + s; }
			s = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			s2 = Utils.valNull(objSaved.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (s != s2) { Updatec = Updatec + ", IsDeleted = " + s; }

			// A null result means no field changed and no statement was sent.
			if (Updatec == "") { return null; }
			else
			{
				 // Substring(2) and Substring(5) strip the leading ", " and " AND ". In the key
				 // condition, the quoted text 'NULL' becomes a bare NULL.
				 return DTO.WsRmtGetMerchantsHdr(await Utils.K("WsRmtGetMerchantsHdr", Updatec.Substring(2), Updatep.Substring(5).Replace("'NULL'", "NULL")));
			}
		}

		/// <summary>
		/// The stored-row check is called only for its exceptions. The key condition then goes to
		/// Utils.M, and its int result is returned.
		/// </summary>
		public static async Task<int> DeleteWsRmtGetMerchantsHdr(WsRmtGetMerchantsHdr d)
		{
			string Updatec = "", s = "";
			await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);
			var currentStoredRow = await GetCheckedWsRmtGetMerchantsHdr(d);
			s = d.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(s)) { s = "null"; }
			Updatec = Updatec + " AND EntryID = " + s;
			return await Utils.M("WsRmtGetMerchantsHdr", Updatec.Substring(5).Replace("'NULL'","NULL"));
		}

		/// <summary>
		/// Throws unless the lookup returns exactly one row with the submitted SysRowVersion. When
		/// the editor is not the creator, an EditOthersRecords config row for the editor allows the
		/// edit at once. Otherwise, if the creator is an active, non-deleted user,
		/// UserCanEditOthers must return a first cell other than "0", or the method throws.
		/// </summary>
		public static async Task<WsRmtGetMerchantsHdr> GetCheckedWsRmtGetMerchantsHdr(WsRmtGetMerchantsHdr d)
		{
			var storedRows = await WsRmtGetMerchantsHdr(d.EntryID);
			if (storedRows == null || storedRows.Count != 1) { throw new Exception("Record not found at WsRmtGetMerchantsHdr"); }
			var stored = storedRows[0];
			if (!(stored.SysRowVersion == d.SysRowVersion)) { throw new Exception("Record was changed by another user at WsRmtGetMerchantsHdr"); }
			if (d.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != d.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config("EXEC ConfigGet @UserFK=" + d.UpdatedBy.Value.ToString() + ", @ConfigKey='EditOthersRecords'");
				if (config != null && config.Count > 0) { return stored; }
				// @PageNo and @Rows are both 1, so only the first returned user row is examined.
				List<UserData> users = await DTO.UserData("EXEC UserDataGet @CurrentUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + stored.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @Rows=" + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable allowed = await Utils.GetDTAsync("EXEC UserCanEditOthers @UserFK=" + d.UpdatedBy.Value.ToString() + ", @OwnerFK=" + stored.CreatedBy.Value.ToString() + ", @Table='WsRmtGetMerchantsHdr'", false, "", "");
					if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0")
					{
						throw new Exception("Not allowed to edit a record of another user at WsRmtGetMerchantsHdr");
					}
				}
			}
			return stored;
		}

		public static async Task<List<WsRmtGetMerchantsHdr>>  WsRmtGetMerchantsHdr(int i)
		{
            return DTO.WsRmtGetMerchantsHdr(await Utils.V("EXEC WsRmtGetMerchantsHdrGet @EntryID=" + i.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<WsRmtGetMerchantsHdr>>  WsRmtGetMerchantsHdr()
		{
			return DTO.WsRmtGetMerchantsHdr(await Utils.V(Models.WsRmtGetMerchantsHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<WsRmtGetMerchantsHdr>>  WsRmtGetMerchantsHdr(string EntryID, string Updatedby)
		{
            // EntryID goes into the EXEC text unquoted, so it must be "null" in any case or parse
            // as an int. Updatedby may be at most 500 characters unless it is "null". Neither may
            // be null, because ToLower is called on both.
            if ((EntryID.ToLower() != "null") && (!int.TryParse(EntryID, out _))) { throw new Exception("Wrong param format. EntryID at WsRmtGetMerchantsHdr"); }
            if ((Updatedby.ToLower() != "null") && (Updatedby.Length > 500)) { throw new Exception("Wrong param length Updatedby at WsRmtGetMerchantsHdr"); }
			return DTO.WsRmtGetMerchantsHdr(await Utils.V("EXEC WsRmtGetMerchantsHdrGet @EntryID=" + EntryID + ", @Updatedby=" + Utils.SingleQuotesExceptNull(Updatedby)));
		}

		public static async Task<List<WsRmtGetMerchantsHdr>>  WsRmtGetMerchantsHdr(string OrderBy, int PageNo, int Rows)
		{
			return DTO.WsRmtGetMerchantsHdr(await Utils.V(Models.WsRmtGetMerchantsHdr.ALL(OrderBy, PageNo, Rows)));
		}

		public static async Task<List<WsRmtGetMerchantsHdr>>  WsRmtGetMerchantsHdr(string OrderBy, string Filter, int Value, int PageNo, int Rows)
		{
			// Filter becomes a column name in the text, so it may hold only letters, digits and
			// underscores. A null or empty Filter passes the check and yields " WHERE =" followed
			// by the value.
			if (!string.IsNullOrEmpty(Filter) && !Filter.All(ch => char.IsLetterOrDigit(ch) || ch == '_')) { throw new Exception("Wrong param format. Filter at WsRmtGetMerchantsHdr"); }
			return DTO.WsRmtGetMerchantsHdr(await Utils.V(Models.WsRmtGetMerchantsHdr.ALL(OrderBy, PageNo, Rows) + " WHERE " + Filter + "=" + Value.ToString(CultureInfo.InvariantCulture)));
		}

    }
}
