/*
 * Edits, deletes and reads RewardPointRedeemed rows. Edit and Delete validate through
 * BusinessLogic.ValidateBeforePost and then call UpdateStatus, which writes nothing. UpdateStatus
 * loads the stored row, refuses a stale SysRowVersion, enforces the rules for changing another
 * user's record and returns the stored row for Edit to compare against. The read overloads either
 * pass paging values to RewardPointRedeemed.ALL or append a key, a column filter or filter text
 * that is checked first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Changes are gathered field by field: each new value's valNull text is compared with the
        /// stored row's, and only the fields that differ are added to setCausal. CreatedBy and
        /// CreatedOn are not compared, so Edit never changes them.
        /// </summary>
        public async static Task<List<RewardPointRedeemed>> Edit(RewardPointRedeemed item)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string setCausal = "";
            string whereCausal = "";
            string newData = "";
            string oldData = "";

			RewardPointRedeemed original = await CRUD.UpdateStatus(item);

			newData = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			whereCausal += global::A.OTWB.B(1492638) + newData;

			newData = Utils.valNull(item.RewardPointEarnedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			oldData = Utils.valNull(original.RewardPointEarnedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (newData != oldData) setCausal += global::A.OTWB.B(2318263) + newData;

			newData = Utils.valNull(item.IceCheckFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			oldData = Utils.valNull(original.IceCheckFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (newData != oldData) setCausal += global::A.OTWB.B(1547730) + newData;

			newData = Utils.valNull(item.PointsRedeemed.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldData = Utils.valNull(original.PointsRedeemed.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (newData != oldData) setCausal += global::A.OTWB.B(2318345) + newData; //int
            newData = Utils.valNull(item.UpdatedBy.ToString(), true); oldData = Utils.valNull(original.UpdatedBy.ToString(), true); if (newData != oldData) setCausal += global::A.OTWB.B(1492412) + newData;
            newData = Utils.valNull(Utils.ToDateString(item.UpdatedOn)); oldData = Utils.valNull(Utils.ToDateString(original.UpdatedOn)); if (newData != oldData) setCausal += global::A.OTWB.B(1492464) + newData;
            newData = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldData = Utils.valNull(original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (newData != oldData) setCausal += global::A.OTWB.B(1492516) + newData;

            // With no differences, nothing is written and null is returned rather than an empty
            // list.
            if (setCausal == "")
				return null;
			else
			{
                // setCausal loses its first two characters and whereCausal its first five, and
                // whereCausal then goes through Replace before the call.
                SqlDataReader dr = await Utils.K(global::A.OTWB.B(2318384), setCausal.Substring(2), whereCausal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.RewardPointRedeemed(dr);
			}
		}

		public async static Task<int> Delete(RewardPointRedeemed item)
		{
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

			string whereCausal = "", id = "";
			// UpdateStatus runs first, so a missing, stale or inaccessible row throws before the
			// delete. The delete condition uses EntryID only.
			RewardPointRedeemed original = await CRUD.UpdateStatus(item);
			id = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
			if (string.IsNullOrEmpty(id)) { id = global::A.OTWB.B(1525); }
			whereCausal += global::A.OTWB.B(1492638) + id;
			return await Utils.M(global::A.OTWB.B(2318384), whereCausal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Exactly one stored row must exist for item.EntryID, and its SysRowVersion must match
		/// item's. When both the updater and the creator are set and they differ, a non-empty
		/// config result for the updater returns the row at once. Otherwise, if an active,
		/// not-deleted user row is found for the creator in the session, the second query must
		/// return a first cell different from the text of OTWB.B(1534), or an exception is thrown.
		/// If no user row is found, the stored row is returned.
		/// </summary>
		private async static Task<RewardPointRedeemed> UpdateStatus(RewardPointRedeemed item)
		{
			var original = await CRUD.RewardPointRedeemed(item.EntryID);

			if (original == null || !(original.Count == 1)) throw new Exception(global::A.OTWB.B(1492669));
			RewardPointRedeemed currentItem = original[0];

			if (currentItem.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

			if (item.UpdatedBy.HasValue && currentItem.CreatedBy.HasValue && currentItem.CreatedBy.Value != item.UpdatedBy.Value)
			{
				var config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				bool allowEditOtherRequest = config != null && config.Count > 0;

				if (allowEditOtherRequest) return currentItem;

				var k = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + currentItem.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				if (k != null && k.Count > 0 && k[0].IsActive && !k[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + currentItem.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) { throw new Exception(global::A.OTWB.B(1492988)); }
				}
			}

			return currentItem;
		}

		/// <summary>
		/// Reads the first page using Utils.PageNumberDefault and Utils.PageSizeDefault.
		/// </summary>
		public async static Task<List<RewardPointRedeemed>> RewardPointRedeemed()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.RewardPointRedeemed.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.RewardPointRedeemed(dr);
		}
        
		public async static Task<List<RewardPointRedeemed>> RewardPointRedeemed(int FK)
		{
			SqlDataReader dr = await Utils.V(global::A.OTWB.B(2318435) + FK.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.RewardPointRedeemed(dr);
		}
        
		public async static Task<List<RewardPointRedeemed>> RewardPointRedeemed(string ID)
		{
			int intID;
			// ID must either equal the text of OTWB.B(1525) once lowercased or parse as an int.
			// The original string, not the parsed number, is then appended.
			if (ID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ID, out intID)) { throw new Exception(global::A.OTWB.B(2318560)); }
			SqlDataReader dr = await Utils.V(global::A.OTWB.B(2318659) + ID);
			return DTO.RewardPointRedeemed(dr);
		}

		public async static Task<List<RewardPointRedeemed>> RewardPointRedeemed(string Col, int lowerLimit, int upperLimit)
		{
			var a = await Utils.V(ErpWeb.Services.Models.RewardPointRedeemed.ALL(Col, lowerLimit, upperLimit));
			return DTO.RewardPointRedeemed(a);
		}

		public async static Task<List<RewardPointRedeemed>> RewardPointRedeemed(string Col, string WCol, int WVal, int lowerLimit, int upperLimit)
		{
			// A column name is appended only if IsColumnName accepts it, followed by the int value
			// formatted with the invariant culture.
			if (!IsColumnName(WCol)) throw new ArgumentException("Invalid column name.", nameof(WCol));
            var a = await Utils.V(ErpWeb.Services.Models.RewardPointRedeemed.ALL(Col, lowerLimit, upperLimit) + global::A.OTWB.B(1493668) + WCol + global::A.OTWB.B(1493675) + WVal.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.RewardPointRedeemed(a);
		}

		public async static Task<List<RewardPointRedeemed>> RewardPointRedeemed(string Col, int lowerLimit, int upperLimit, string WhereClause)
		{
            // Filter text is appended as it is after the ALL text, but only once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var a = await Utils.V(ErpWeb.Services.Models.RewardPointRedeemed.ALL(Col, lowerLimit, upperLimit) + WhereClause);
			return DTO.RewardPointRedeemed(a);
		}
    }
}
