/*
 * Reads deactivate-merchant header rows, creates deactivate-merchant In rows and deletes header
 * rows. Most query text is built by joining results of A.OTWB.B calls with caller values, then
 * passed to Utils.V, Utils.I or Utils.M. Readers are mapped through the DTO method for the same
 * type. Delete first runs the private overload, which loads the stored row by EntryID, rejects a
 * stale SysRowVersion and applies the creator authorization checks. Only then does Delete send the
 * EntryID condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtDeactivateMerchantHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.WsRmtDeactivateMerchantHdr(dr);
		}

		public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(int EntryID)
		{
			// EntryID is appended in invariant culture after the A.OTWB.B(1930623) piece. The
			// private check below uses this overload to load the stored row.
			SqlDataReader dr = await Utils.V(global::A.OTWB.B(1930623) + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.WsRmtDeactivateMerchantHdr(dr);
		}

		public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string strKeyword, int pgIdx, int pgSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtDeactivateMerchantHdr.ALL(strKeyword, pgIdx, pgSize));
			return DTO.WsRmtDeactivateMerchantHdr(dr);
		}

		public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string strKeyword, int pgIdx, int pgSize, string strSuffix)
		{
			// strSuffix is appended verbatim after the ALL text, so it must first pass
			// IsFilterCondition.
			if (!IsFilterCondition(strSuffix)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtDeactivateMerchantHdr.ALL(strKeyword, pgIdx, pgSize) + strSuffix);
			return DTO.WsRmtDeactivateMerchantHdr(dr);
		}

		public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string strKeyword, string strColumn, int intValue, int pgIdx, int pgSize)
		{
			// If strColumn fails IsColumnName, an ArgumentException naming the parameter is
			// thrown. intValue follows in invariant culture.
			if (!IsColumnName(strColumn)) throw new ArgumentException("Invalid column name.", nameof(strColumn));
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtDeactivateMerchantHdr.ALL(strKeyword, pgIdx, pgSize) + global::A.OTWB.B(1493668) + strColumn + global::A.OTWB.B(1493675) + intValue.ToString(CultureInfo.InvariantCulture));
			return DTO.WsRmtDeactivateMerchantHdr(dr);
		}

		public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string strEntryID, string OrgGroupType)
		{
			// Each argument either equals the A.OTWB.B(1525) piece, compared lowercased, or must
			// pass its own check: strEntryID must be an integer and OrgGroupType at most 500
			// characters. Any other value throws.
			if ((strEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(strEntryID, out int result)))
			{
				throw new Exception(global::A.OTWB.B(1918228));
			}

            if ((OrgGroupType.ToLower() != global::A.OTWB.B(1525) && OrgGroupType.Length > 500))
            {
                throw new Exception(global::A.OTWB.B(1918335));
            }
            // A validated strEntryID is appended as given, while OrgGroupType goes through
            // Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1930763) + strEntryID + global::A.OTWB.B(1917709) + Utils.SingleQuotesExceptNull(OrgGroupType));
			return DTO.WsRmtDeactivateMerchantHdr(dr);		
		}

		public async static Task<List<WsRmtDeactivateMerchantIn>> Create(WsRmtDeactivateMerchantIn o)
		{

			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
			string strColumns = "";
			string strCommand = "";
			string val = "";
			string strValues = "";
			string strUpdateValues = "";
			// Only the header key and merchantId are added to strCommand, the duplicate condition.
			// The other fields go only into the column, value and update lists.
			val = Utils.valNull(o.WsRmtDeactivateMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true);
			strCommand += global::A.OTWB.B(1930935) + val;
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1931008);
			strUpdateValues += global::A.OTWB.B(1931069) + val;
			val = Utils.valNull(o.merchantId);
			strCommand += global::A.OTWB.B(1920731) + val;
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1920768);
			strUpdateValues += global::A.OTWB.B(1920793) + val;
			val = Utils.valNull(Utils.ToDateString(o.DatePosted));
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1887260);
			strUpdateValues += global::A.OTWB.B(1887285) + val;
			val = Utils.valNull(o.TransactionId);
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1918959);
			strUpdateValues += global::A.OTWB.B(1918990) + val;
			val = Utils.valNull(o.MerchantFK.ToString(CultureInfo.InvariantCulture), true);
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1920948);
			strUpdateValues += global::A.OTWB.B(1920973) + val;
			val = Utils.valNull(o.CreatedBy.ToString(), true);
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1492285);
			strUpdateValues += global::A.OTWB.B(1492308) + val;
			val = Utils.valNull(Utils.ToDateString(o.CreatedOn));
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1492337);
			strUpdateValues += global::A.OTWB.B(1492360) + val;
			// The last three columns get fixed A.OTWB.B values rather than anything taken from o.
			val = global::A.OTWB.B(1525);
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1492389);
			strUpdateValues += global::A.OTWB.B(1492412) + val;
			val = global::A.OTWB.B(1525);
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1492441);
			strUpdateValues += global::A.OTWB.B(1492464) + val;
			val = global::A.OTWB.B(1534);
			strValues += global::A.OTWB.B(2226) + val;
			strColumns += global::A.OTWB.B(1492493);
			strUpdateValues += global::A.OTWB.B(1492516) + val;
			// Substring(2) and Substring(5) cut the leading text added with the first field of
			// each string. A replacement is applied to the condition before Utils.I receives it.
			SqlDataReader dr = await Utils.I(global::A.OTWB.B(1931136), strColumns.Substring(2), strValues.Substring(2), strUpdateValues.Substring(2), strCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.WsRmtDeactivateMerchantIn(dr);
		}

		public async static Task<int> Delete(WsRmtDeactivateMerchantHdr o)
		{
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

			string strCommand = "";
			string updated = "";
			// The private overload throws when the row is missing, changed since loading, or not
			// editable by o.UpdatedBy, so reaching the next step means those checks passed.
			WsRmtDeactivateMerchantHdr utilDetails = await CRUD.WsRmtDeactivateMerchantHdr(o);
			WsRmtDeactivateMerchantHdr oldRow = utilDetails;
			utilDetails = null;

            updated = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (updated == string.Empty) updated = global::A.OTWB.B(1525);
            strCommand += global::A.OTWB.B(1492638) + updated;

            // Returns the result of Utils.M for the EntryID condition as is.
            return await Utils.M(global::A.OTWB.B(1930558), strCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Returns the single stored row for o.EntryID after a concurrency and authorization flow
		/// shaped like the details PUT, built here from A.OTWB.B pieces.
		/// </summary>
		private async static Task<WsRmtDeactivateMerchantHdr> WsRmtDeactivateMerchantHdr(WsRmtDeactivateMerchantHdr o)
		{
			List<WsRmtDeactivateMerchantHdr> dList = await CRUD.WsRmtDeactivateMerchantHdr(o.EntryID);

			if (dList != null && dList.Count == 1)
			{
				WsRmtDeactivateMerchantHdr dtl = dList[0];

				if (dtl.SysRowVersion != o.SysRowVersion)
					throw new Exception(global::A.OTWB.B(1492740));

					// The authorization steps run only when the editor id and the creator id are
					// both present and differ.
					if (o.UpdatedBy != null && dtl.CreatedBy != null && dtl.CreatedBy.Value != o.UpdatedBy.Value)
					{
						List<Config> confList = await DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
						// Any config row for the editor ends the check early and returns the
						// stored row.
						if (confList != null && confList.Count > 0)
							return dtl;

						List<UserData> ud = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + dtl.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

						// Rights are consulted only for an active, non-deleted creator; otherwise
						// the stored row is returned without them.
						if(ud != null && ud.Count >0 && ud[0].IsActive && !ud[0].IsDeleted)
						{
							DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + dtl.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
							// A missing table, no rows, or a first cell equal to the
							// A.OTWB.B(1534) piece throws.
							if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
							{
								throw new Exception(global::A.OTWB.B(1492988));
							}
							dt = null;

						}
						confList = null;
						ud = null;
					}	
					
				return dtl;
			}

			// Reached when the lookup returns null or anything other than exactly one row.
			throw new Exception(global::A.OTWB.B(1492669));
		}
	}
}
