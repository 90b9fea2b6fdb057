/*
 * Creates, updates, deletes and reads VesselNameAppnAttachmentType rows by assembling SQL text in
 * strings and passing it to Utils.I, Utils.K, Utils.M or Utils.V. DTO.VesselNameAppnAttachmentType
 * maps the readers back to lists. Every write first calls BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. Update and delete also load the stored row through the single-record
 * VesselNameAppnAttachmentType(pcolumn) method, whose row-version and ownership checks throw
 * before any write is attempted.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Builds four parallel strings field by field. Only the name contributes to whereClause,
		/// so it is the only value in the match condition handed to Utils.I.
		/// </summary>
		public async static Task<List<VesselNameAppnAttachmentType>> PostVesselNameAppnAttachmentType(VesselNameAppnAttachmentType pcolumn)
		{
			await BusinessLogic.ValidateBeforePost(pcolumn, Utils.CrudAction.Create);
			string str = "";
			string whereClause = "";
			string str2 = "";
			string duplicateWhere = "";
			string sortKey = "";

			str2 = Utils.valNull(pcolumn.VesselNameAppnAttachmentTypeName);
			// Each fragment starts with " AND " (five characters), which whereClause.Substring(5)
			// removes at the end, leaving "A = " followed by the name value.
			whereClause = whereClause + " AND A = " + str2;
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1903462}";
			sortKey = sortKey + ", U_T.VesselNameAppnAttachmentTypeName = @A" + str2;

			str2 = Utils.valNull(pcolumn.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1511118}";
			sortKey = sortKey + "{1511143}" + str2;

			str2 = Utils.valNull(pcolumn.CreatedBy.ToString(), true);
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1492285}";
			sortKey = sortKey + "{1492308}" + str2;

			str2 = Utils.valNull(Utils.ToDateString(pcolumn.CreatedOn));
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1492337}";
			sortKey = sortKey + "{1492360}" + str2;

			str2 = "{1525}";
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1492389}";
			sortKey = sortKey + "{1492412}" + str2;

			str2 = "{1525}";
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1492441}";
			sortKey = sortKey + "{1492464}" + str2;

			str2 = "{1534}";
			duplicateWhere = duplicateWhere + ", p_A" + str2;
			str = str + "{1492493}";
			sortKey = sortKey + "{1492516}" + str2;
			// Substring(2) drops the leading separator from each list, and doubled single quotes
			// in the where text are collapsed to one.
			var rdr =await Utils.I("VesselNameAppnAttachmentType", str.Substring(2), duplicateWhere.Substring(2), sortKey.Substring(2), whereClause.Substring(5).Replace("''", "'"));
			return DTO.VesselNameAppnAttachmentType(rdr);
		}
		public async static Task<List<VesselNameAppnAttachmentType>> PutVesselNameAppnAttachmentType(VesselNameAppnAttachmentType pcolumn)
		{
			await BusinessLogic.ValidateBeforePost(pcolumn, Utils.CrudAction.Edit);
			string str = "";
			string whereClause = "";
			string str2 = "";
			string str3 = "";
			// Loading the current row first enforces the concurrency and ownership checks and also
			// supplies the stored values that each field is compared against.
			var v0 = await VesselNameAppnAttachmentType(pcolumn);
			var currentvalue = v0;
			
			str2 = Utils.valNull(pcolumn.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			whereClause = whereClause + "{1492638}" + str2;

			str2 = Utils.valNull(pcolumn.VesselNameAppnAttachmentTypeName);
			str3 = Utils.valNull(currentvalue.VesselNameAppnAttachmentTypeName);
			// A field is added to the update only when its formatted new value differs from the
			// formatted stored value. An unchanged IsRequired, for example, adds nothing.
			if (str2 != str3) str = str + ", U_T.VesselNameAppnAttachmentTypeName = @A" + str2;

			str2 = Utils.valNull(pcolumn.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			str3 = Utils.valNull(currentvalue.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (str2 != str3) str = str + "{1511143}" + str2;

			str2 = Utils.valNull(pcolumn.UpdatedBy.ToString(), true);
			str3 = Utils.valNull(currentvalue.UpdatedBy.ToString(), true);
			if (str2 != str3) str = str + "{1492412}" + str2;

			str2 = Utils.valNull(Utils.ToDateString(pcolumn.UpdatedOn));
			str3 = Utils.valNull(Utils.ToDateString(currentvalue.UpdatedOn));
			if (str2 != str3) str = str + "{1492464}" + str2;

			str2 = Utils.valNull(pcolumn.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			str3 = Utils.valNull(currentvalue.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (str2 != str3) str = str + "{1492516}" + str2;
			// When no field changed, nothing is sent and null is returned instead of a list, so
			// callers must handle null.
			if (str == "")
			{
				return null;
			}
			var rdr =await Utils.K("VesselNameAppnAttachmentType", str.Substring(2), whereClause.Substring(5).Replace("''", "'"));
			return DTO.VesselNameAppnAttachmentType(rdr);
		}
		public async static Task<int> DeleteVesselNameAppnAttachmentType(VesselNameAppnAttachmentType pcolumn)
		{
			await BusinessLogic.ValidateBeforePost(pcolumn, Utils.CrudAction.Delete);
			string whereClause = "";
			// The stored row is loaded so that a stale row version, or a missing right to change
			// another user's row, throws before Utils.M is reached.
			var v0 = await VesselNameAppnAttachmentType(pcolumn);
			var currentvalue = v0;
			
			string str2 = pcolumn.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(str2))
				str2 = "{1525}";
			whereClause = whereClause + "{1492638}" + str2;
			return await Utils.M("VesselNameAppnAttachmentType", whereClause.Substring(5).Replace("''", "'"));
		}
		public async static Task<VesselNameAppnAttachmentType> VesselNameAppnAttachmentType(VesselNameAppnAttachmentType pcolumn)
		{
			var v0 = await VesselNameAppnAttachmentType(pcolumn.EntryID);
			var crudlist = v0;
			
			// Zero rows and several rows for EntryID both throw.
			if (crudlist == null || crudlist.Count != 1)
				throw new Exception("{1492669}");
			var row = crudlist[0];
			if (row.SysRowVersion != pcolumn.SysRowVersion)
				throw new Exception("{1492740}");
			if (pcolumn.UpdatedBy.HasValue &&
				row.CreatedBy.HasValue &&
				row.CreatedBy.Value != pcolumn.UpdatedBy.Value)
			{
				var v1 = await DTO.Config("{14533}" + pcolumn.UpdatedBy.Value.ToString() + "{14705}");
				var architectConfig = v1;
				
				// A Config hit for the updater returns the row at once and skips the user and
				// relation checks.
				if (architectConfig != null && architectConfig.Count > 0)
					return row;
				var v2 = await DTO.UserData("{393123}" + Utils.GetSessionValue(Sessions.UserEntryID, "{1525}") + "{16392}" + Utils.GetSessionValue(Sessions.SessionID, "{1525}") + "{393186}" + row.CreatedBy.Value.ToString() + "{16452}" + 1.ToString() + "{16477}" + 1.ToString());
				var users = v2;
				
				// The relation lookup runs only for a session user that is found, active and not
				// deleted. Otherwise the row is returned without further checks.
				if (users != null
					&& (users.Count > 0)
					&& (users[0].IsActive)
					&& !(users[0].IsDeleted))
				{
						
						var v3 = await Utils.GetDTAsync("{1492892}" + pcolumn.UpdatedBy.Value.ToString() + ", p_A" + row.CreatedBy.Value.ToString() + "{1492969}", false, "", "");
						var isChild = v3;
						
						// No table, no rows, or a first cell equal to the comparison literal all
						// throw.
						if (isChild == null
							|| (isChild.Rows.Count == 0)
							|| (isChild.Rows[0][0].ToString() == "{1534}"))
						{
							throw new Exception("{1492988}");
						}
				}
			}
			return row;
		}
		public async static Task<List<VesselNameAppnAttachmentType>> VesselNameAppnAttachmentType()
		{
			var rdr =await Utils.V(ErpWeb.Services.Models.VesselNameAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.VesselNameAppnAttachmentType(rdr);
		}
		/// <summary>
		/// The id is formatted with the invariant culture, so the digits do not depend on the
		/// server locale.
		/// </summary>
		public async static Task<List<VesselNameAppnAttachmentType>> VesselNameAppnAttachmentType(int pEntryID)
		{
			var rdr =await Utils.V("{1903675}" + pEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.VesselNameAppnAttachmentType(rdr);
		}
		public async static Task<List<VesselNameAppnAttachmentType>> VesselNameAppnAttachmentType(string vesselNameAppnAttachmentTypeName)
		{
			// Names longer than 150 characters are rejected before any lookup, except the one
			// literal value exempted by the first test, which is compared in lower case.
			if (vesselNameAppnAttachmentTypeName.ToLower() != "{1525}" && vesselNameAppnAttachmentTypeName.Length > 150)
				throw new Exception("{1903772}");
			var rdr =await Utils.V("{1903932}" + Utils.SingleQuotesExceptNull(vesselNameAppnAttachmentTypeName));
			return DTO.VesselNameAppnAttachmentType(rdr);
		}
	}
}
