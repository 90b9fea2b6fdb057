/*
 * Reads and deletes DetentionRequestProcessing records, building SQL from
 * DetentionRequestProcessing.ALL or from fragments supplied by global::A.OTWB.B. Each read maps
 * the Utils.V reader through DTO.DetentionRequestProcessing. APIDelete validates the record, runs
 * CheckRecord for existence, row version and permission, and then hands a key condition to
 * Utils.M, returning its integer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing()
        {
            return DTO.DetentionRequestProcessing(await Utils.V(ErpWeb.Services.Models.DetentionRequestProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
		public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(int EntryID)
        {
            // EntryID is appended as invariant-culture digits after a fixed fragment.
            return DTO.DetentionRequestProcessing(await Utils.V(global::A.OTWB.B(1753731) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }    
		public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(string CommitteeNo, string StudentNo, string DetentionRequestTypesID, string InceptionDate)
        {
			// Each argument may equal, lowercased, the fragment OTWB.B(1525); otherwise the first
			// three must parse as int and InceptionDate as DateTime, each failure throwing its own
			// message. A null argument throws at ToLower.
			if(CommitteeNo.ToLower() != global::A.OTWB.B(1525))
			{
				if(!int.TryParse(CommitteeNo, out int p))
				{
					throw new Exception(global::A.OTWB.B(1753871));
				}
			}
			if(StudentNo.ToLower() != global::A.OTWB.B(1525))
			{
				if(!int.TryParse(StudentNo, out int p))
				{
					throw new Exception(global::A.OTWB.B(1753968));
				}
			}
			if(DetentionRequestTypesID.ToLower() != global::A.OTWB.B(1525))
			{
				if(!int.TryParse(DetentionRequestTypesID, out int p))
				{
					throw new Exception(global::A.OTWB.B(1588935));
				}
			}	    
			if(InceptionDate.ToLower() != global::A.OTWB.B(1525))
			{
				if(!DateTime.TryParse(InceptionDate, out DateTime p))
				{
					throw new Exception(global::A.OTWB.B(1495405));
				}
			}		
            // The original strings, not parsed values, are appended between fixed fragments in the
            // order CommitteeNo, StudentNo, DetentionRequestTypesID, InceptionDate.
            return DTO.DetentionRequestProcessing(await Utils.V(global::A.OTWB.B(1754098) + CommitteeNo + global::A.OTWB.B(1753429) + StudentNo + global::A.OTWB.B(1588574) + DetentionRequestTypesID + global::A.OTWB.B(1494544) + InceptionDate));
        }
		public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(string NotNullColumns, int PageIndex, int PageSize)
        {
            return DTO.DetentionRequestProcessing(await Utils.V(ErpWeb.Services.Models.DetentionRequestProcessing.ALL(NotNullColumns, PageIndex, PageSize)));
        }
		public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(string NotNullColumns, int PageIndex, int PageSize, string WhereClause)
        {
            // WhereClause is appended only when IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            return DTO.DetentionRequestProcessing(await Utils.V(ErpWeb.Services.Models.DetentionRequestProcessing.ALL(NotNullColumns, PageIndex, PageSize) + WhereClause));
        }
		public static async Task<List<DetentionRequestProcessing>> DetentionRequestProcessing(string NotNullColumns, string WhereClause, int OrderByColumn, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            // The filter and OrderByColumn, as invariant-culture digits, each follow their own
            // fixed fragment.
            return DTO.DetentionRequestProcessing(await Utils.V(ErpWeb.Services.Models.DetentionRequestProcessing.ALL(NotNullColumns, PageIndex, PageSize) + global::A.OTWB.B(1493668) + WhereClause + global::A.OTWB.B(1493675) + OrderByColumn.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<int> APIDelete(DetentionRequestProcessing R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Delete);

            string s = "";
            string sEntryID = "";

            // Runs before the key is built, so if it throws nothing reaches Utils.M.
            DetentionRequestProcessing Old = await CheckRecord(R);

            sEntryID = R.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(sEntryID))
            {
                sEntryID = global::A.OTWB.B(1525);
            }
            s = s + global::A.OTWB.B(1492638) + sEntryID;

            // Substring(5) trims the fixed-width leading separator, and each OTWB.B(1492606) is
            // replaced by OTWB.B(1492621).
            return await Utils.M(global::A.OTWB.B(1753666), s.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        private static async Task<DetentionRequestProcessing> CheckRecord(DetentionRequestProcessing R)
        {
            List<DetentionRequestProcessing> L = await DetentionRequestProcessing(R.EntryID);

            // Exactly one stored row must match EntryID.
            if(L == null || L.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
			
			DetentionRequestProcessing Old = L[0];

            // A SysRowVersion differing from the stored one means the record changed since it was
            // read, so the save is rejected.
            if(Old.SysRowVersion != R.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
			
            List<Config> lConfig;
            List<UserData> lUserData;
			
            // Permission checks run only when UpdatedBy and CreatedBy are both set and differ.
            if(R.UpdatedBy != null && Old.CreatedBy != null && Old.CreatedBy != R.UpdatedBy)
            {
                lConfig = await DTO.Config(global::A.OTWB.B(14533) + R.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A Config row for the updating user skips the rest; only without one are user and
                // permission rows consulted.
                if(lConfig == null || lConfig.Count == 0)
                {
                    lUserData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Old.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // Only the first user row matters; if none comes back or it is inactive or
                    // deleted, the permission query is skipped and the record passes.
                    if(lUserData != null && lUserData.Count > 0 && (lUserData[0].IsActive && !lUserData[0].IsDeleted))
                    {
						DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + R.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Old.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
						
						// No row, or a first cell whose text equals OTWB.B(1534), throws.
						if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						{
							throw new Exception(global::A.OTWB.B(1492988));
						}
						
						dt = null;
                    }
                }
            }
			
            return Old;
        }
    }
}
