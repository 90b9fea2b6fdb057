/*
 * Deletes and reads vehicle license attachment types and creates vehicle makes. Delete first
 * validates through BusinessLogic.ValidateBeforePost and then runs CheckBeforeChange, which
 * reloads the stored row, compares row versions and checks the editor's standing; only then does
 * Delete pass a key condition to Utils.M. The read overloads pass SQL built from OTWB.B fragments
 * or VehicleLicenseAttachmentType.ALL to Utils.V and map the reader through DTO. Create builds
 * column, value, update and match strings for one VehicleMake and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
 	public partial class CRUD
    {
		public static async Task<int> Delete(VehicleLicenseAttachmentType e)
        {
			await BusinessLogic.ValidateBeforePost(e, Utils.CrudAction.Delete);
			string sql = "", KPV = "";
			// CheckBeforeChange runs after business validation. Its returned row is discarded, so
			// only the exceptions it throws can stop the delete.
			await CheckBeforeChange(e);

			KPV = e.EntryID.ToString(CultureInfo.InvariantCulture);
			// A key that renders empty is replaced with an OTWB.B fallback string.
			if (string.IsNullOrEmpty(KPV)) KPV = global::A.OTWB.B(1525);
			sql += global::A.OTWB.B(1492638) + KPV;

			// The first five characters of the key condition are dropped and one OTWB.B fragment
			// is replaced by another. The condition then goes to Utils.M, whose int result is
			// returned.
			return await Utils.M(
				global::A.OTWB.B(1766731), 
				sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        } //Delete

		/// <summary>
		/// Returns the stored copy of e when the change may proceed and throws otherwise.
		/// </summary>
		private static async Task<VehicleLicenseAttachmentType> CheckBeforeChange(VehicleLicenseAttachmentType e)
        {
			var d = await VehicleLicenseAttachmentType(e.EntryID);
			// No row or more than one row throws. The next test refuses a copy whose row version
			// differs from the stored one.
			if (d == null || d.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			var d1 = d[0];
			if (d1.SysRowVersion != e.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
			// The nullable ids are compared directly, so the checks run only when both are set and
			// differ.
			if (e.UpdatedBy != null && d1.CreatedBy != null && d1.CreatedBy != e.UpdatedBy) {
				// Any Config row returned for the updater returns the stored row without the
				// manager test.
				var u = await DTO.Config(global::A.OTWB.B(14533) + e.UpdatedBy + global::A.OTWB.B(14705));
				if (u != null && u.Count > 0) return d1;
				// The lookup combines OTWB.B fragments with the session's user id and session id,
				// the creator id and two literal 1 values.
				var d2 = await DTO.UserData(global::A.OTWB.B(393123) + 
					Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
					global::A.OTWB.B(16392) +
					Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
					global::A.OTWB.B(393186) +
					d1.CreatedBy +
					global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
				// The count query runs only when the first user row is active and not deleted.
				if (d2 != null && d2.Count > 0 && d2[0].IsActive && !d2[0].IsDeleted) {
					var t1 = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + 
						e.UpdatedBy + 
						global::A.OTWB.B(2226) + 
						d1.CreatedBy +
						global::A.OTWB.B(1492969), false);
					// A null or empty table, or a first cell equal to the OTWB.B(1534) string,
					// throws.
					if (t1 == null || t1.Rows.Count == 0 || t1.Rows[0][0].ToString() == global::A.OTWB.B(1534)) {
						throw new Exception(global::A.OTWB.B(1492988));
					} else t1 = null;
				}
				d2 = null;
			}
			return d1;
        } //CheckBeforeChange

		public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentType()
        {
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleLicenseAttachmentType(rdr);
        }
        public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentType(int EntryID)
        {
			// The key follows a fixed OTWB.B prefix and is written with the invariant culture.
			SqlDataReader rdr = await Utils.V(global::A.OTWB.B(1766800) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleLicenseAttachmentType(rdr);
        } //VehicleLicenseAttachmentType


        public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentType(string strSearch)
        {
			 // Unless strSearch equals the OTWB.B(1525) string after lowering, a value longer than
			 // 150 characters throws. A null value fails at ToLower. The text then passes through
			 // Utils.SingleQuotesExceptNull.
			 if (strSearch.ToLower() != global::A.OTWB.B(1525) && strSearch.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(1766897));
            }
			SqlDataReader rdr = await Utils.V(global::A.OTWB.B(1767057)+ 
					Utils.SingleQuotesExceptNull(strSearch));
            return DTO.VehicleLicenseAttachmentType(rdr);
		}


         public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentType(string SortBy, int PageIndex, int PageSize)
         {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachmentType.ALL(SortBy, PageIndex, PageSize));
            return DTO.VehicleLicenseAttachmentType(rdr);
         }

		/// <summary>
		/// parameters must pass IsFilterCondition. It then sits between two OTWB.B fragments after
		/// the ALL text, followed by ForcedKey in the invariant culture.
		/// </summary>
		public static async Task<List<VehicleLicenseAttachmentType>> Forced(string SortBy, string parameters, int ForcedKey, int PageIndex, int PageSize)
		{
			if (!IsFilterCondition(parameters)) throw new Exception("Invalid filter");
			
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachmentType.ALL(SortBy, PageIndex, PageSize) + global::A.OTWB.B(1493668) + parameters + global::A.OTWB.B(1493675) + ForcedKey.ToString(CultureInfo.InvariantCulture));
			return  DTO.VehicleLicenseAttachmentType(rdr);
		} //Forced

		public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentType(string SortBy, int PageIndex, int PageSize, string parameters)
		{
			
			if (!IsFilterCondition(parameters)) throw new Exception("Invalid filter");
			// parameters is appended right after the ALL text once IsFilterCondition accepts it.
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachmentType.ALL(SortBy, PageIndex, PageSize) + parameters);
			return  DTO.VehicleLicenseAttachmentType(rdr);
		} //Filter


		public static async Task<List<VehicleMake>> Create(VehicleMake e)
        {
            // Validation with the Create action runs before any SQL is built, so a failure there
            // stops the insert.
            await BusinessLogic.ValidateBeforePost(e, Utils.CrudAction.Create);
            string sql = "";
			string prmSql = "";
			string KPV = "";
			string prmValues = "";
			string updSql = "";
				
			// Only VehicleMakeName feeds prmSql, so it alone forms the match condition given to
			// Utils.I.
			KPV = Utils.valNull(e.VehicleMakeName);
			prmSql += global::A.OTWB.B(1767251) + KPV;
			prmValues += global::A.OTWB.B(2226) + KPV;
			sql += global::A.OTWB.B(1767298);
			updSql += global::A.OTWB.B(1767333) + KPV;
			
			KPV = Utils.valNull(e.CreatedBy.ToString(), true);
			prmValues += global::A.OTWB.B(2226) + KPV;
			sql += global::A.OTWB.B(1492285);
			updSql += global::A.OTWB.B(1492308) + KPV;
			
			KPV = Utils.valNull(Utils.ToDateString(e.CreatedOn));
			prmValues += global::A.OTWB.B(2226) + KPV;
			sql += global::A.OTWB.B(1492337);
			updSql += global::A.OTWB.B(1492360) + KPV;
			
			// The last three columns always get fixed OTWB.B values, whatever e holds.
			KPV = global::A.OTWB.B(1525);
			prmValues += global::A.OTWB.B(2226) + KPV;
			sql += global::A.OTWB.B(1492389);
			updSql += global::A.OTWB.B(1492412) + KPV;
			
			KPV = global::A.OTWB.B(1525);
			prmValues += global::A.OTWB.B(2226) + KPV;
			sql += global::A.OTWB.B(1492441);
			updSql += global::A.OTWB.B(1492464) + KPV;
			
			KPV = global::A.OTWB.B(1534);
			prmValues += global::A.OTWB.B(2226) + KPV;
			sql += global::A.OTWB.B(1492493);
			updSql += global::A.OTWB.B(1492516) + KPV;

			// Substring(2) drops the leading pieces added to the three lists and Substring(5) does
			// the same for prmSql. A Replace then swaps one OTWB.B fragment for another in the
			// match condition.
			SqlDataReader rdr = await Utils.I(global::A.OTWB.B(1767374), 
				sql.Substring(2), prmValues.Substring(2), updSql.Substring(2),
				prmSql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.VehicleMake(rdr);
        } //Create
		
		
    } //class

} //namespace ErpWeb.Services.Models
