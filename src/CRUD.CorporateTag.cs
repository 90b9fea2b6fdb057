/*
 * Reads, edits and deletes corporate tag records by building SQL text fragments, handing them to
 * Utils helpers and mapping the returned readers to CorporateTag lists through DTO.CorporateTag.
 * Edit and delete first validate the posted object with BusinessLogic.ValidateBeforePost, then
 * call CheckCorporateTag. That method reloads the stored row by EntryID and compares
 * SysRowVersion. When the updater is not the creator, it also checks configuration and user links
 * before the change is allowed. Edit sends only the columns whose posted value differs from the
 * stored one, and the read overloads compose a query from CorporateTag.ALL plus paging and
 * optional filter parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.CorporateTagTexts;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without calling the database when no compared column differs. The posted
        /// object must carry the SysRowVersion it was read with, or CheckCorporateTag throws before
        /// any SQL text is built.
        /// </summary>
        public async static Task<List<CorporateTag>> CorporateTag_Edit(CorporateTag aCorporateTag)
        {
            await BusinessLogic.ValidateBeforePost(aCorporateTag, Utils.CrudAction.Edit);

            string lErrorAudit = "";
            string lAudit = "";
            string lNewValue = "";
            string lOldValue = "";

            // Runs after validation so that the concurrency and permission checks come before any
            // change text exists; the row it returns is the stored baseline for every comparison
            // below.
            CorporateTag lCorporateTagOld = await CheckCorporateTag(aCorporateTag);

            lNewValue    = aCorporateTag.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            // The WHERE fragment starts with ' And ' so that Substring(5) can later drop that
            // five-character prefix; for EntryID 7 the text passed on is 'co.EntryID=7'.
            lAudit = lAudit + " And co.EntryID=" + lNewValue;

            // Here lOldValue holds the posted value and lNewValue the stored one. When they
            // differ, the posted value is appended, so lErrorAudit collects the SET list of
            // changed columns, each prefixed by ', '. Example: posted CorporateFK 5 against stored
            // 3 adds ', CorporateFK=5'.
            lOldValue    = aCorporateTag.CorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            lNewValue    = lCorporateTagOld.CorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (lOldValue!=lNewValue) lErrorAudit = lErrorAudit + ", CorporateFK=" + lOldValue;

            lOldValue    = aCorporateTag.CorporateTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            lNewValue    = lCorporateTagOld.CorporateTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (lOldValue!=lNewValue) lErrorAudit = lErrorAudit + ", CorporateTypeFK=" + lOldValue;

            // Dates are compared as their ToDateString text, so two values that format to the same
            // string count as unchanged.
            lOldValue    = aCorporateTag.StartDate.ToDateString().valNull();
            lNewValue    = lCorporateTagOld.StartDate.ToDateString().valNull();
            if (lOldValue!=lNewValue) lErrorAudit = lErrorAudit + ", StartDate=" + lOldValue;

            lOldValue    = aCorporateTag.UpdatedBy.ToString().valNull(true);
            lNewValue    = lCorporateTagOld.UpdatedBy.ToString().valNull(true);
            if (lOldValue!=lNewValue) lErrorAudit = lErrorAudit + ", UpdatedBy=" + lOldValue;

            lOldValue    = aCorporateTag.UpdatedOn.ToDateString().valNull();
            lNewValue    = lCorporateTagOld.UpdatedOn.ToDateString().valNull();
            if (lOldValue!=lNewValue) lErrorAudit = lErrorAudit + ", UpdatedOn=" + lOldValue;

            lOldValue    = aCorporateTag.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            lNewValue    = lCorporateTagOld.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (lOldValue!=lNewValue) lErrorAudit = lErrorAudit + ", IsDeleted=" + lOldValue;

            // Substring(2) strips the leading ', ' of the first changed column, so a change to
            // CorporateFK and IsDeleted reaches Utils.K as 'CorporateFK=..., IsDeleted=...'
            // together with the WHERE text.
            if(!(lErrorAudit=="")) {
                return DTO.CorporateTag(await Utils.K("SP_CorporateTag",
                    lErrorAudit.Substring(2),
                    lAudit.Substring(5).Replace(",",", ")));
            }

            return null;
        }

        /// <summary>
        /// Returns the integer produced by Utils.M for a WHERE text built from EntryID alone.
        /// CheckCorporateTag runs first, so a stale SysRowVersion or a refused permission throws
        /// before that call.
        /// </summary>
        public async static Task<int> CorporateTag_Delete(CorporateTag aCorporateTag)
        {
            await BusinessLogic.ValidateBeforePost(aCorporateTag, Utils.CrudAction.Delete);

            string dbError = ""; string lSQLEntryID = ""; 
            CorporateTag lCorporateTagOld; 

            // The returned row is not read afterwards; the call matters only for the exceptions it
            // can throw.
            lCorporateTagOld = await CheckCorporateTag(aCorporateTag);
            lSQLEntryID = aCorporateTag.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(lSQLEntryID)) { lSQLEntryID = "null"; }
            dbError = dbError + " And co.EntryID=" + lSQLEntryID;

            return await Utils.M("SP_CorporateTag", dbError.Substring(5).Replace(",", ", "));
        }

        /// <summary>
        /// Loads the stored tag by EntryID and throws NOTFOUND unless exactly one row comes back,
        /// so duplicates are rejected as well as a missing row.
        /// </summary>
        private async static Task<CorporateTag> CheckCorporateTag(CorporateTag aCorporateTag)
        {
            List<CorporateTag> lCorporateTags = await CorporateTag(aCorporateTag.EntryID);
            
            if(lCorporateTags == null || lCorporateTags.Count !=1) throw new Exception(NOTFOUND);

            CorporateTag lCorporateTag = lCorporateTags[0];

            // Optimistic concurrency: the posted SysRowVersion must equal the stored one exactly,
            // otherwise CHANGEDBYANOTHER is thrown.
            if (lCorporateTag.SysRowVersion != aCorporateTag.SysRowVersion) throw new Exception(CHANGEDBYANOTHER);

            // The permission checks apply only when UpdatedBy and the stored CreatedBy are both
            // set and differ; if either is null, or the updater is the creator, the stored row is
            // returned directly.
            if (aCorporateTag.UpdatedBy != null && lCorporateTag.CreatedBy != null && lCorporateTag.CreatedBy.Value != aCorporateTag.UpdatedBy.Value)
                {
                List<Config> lHasPermissionToUpdateOthers = await DTO.Config(HAS_PERMISSION_TO_UPDATE_OTHERS_CODE + aCorporateTag.UpdatedBy.Value.ToString() + HAS_PERMISSION_TO_UPDATE_OTHERS_CODE_AFTER);
                // Any returned Config row is enough to allow the change; the creator lookup
                // follows only when there are no rows.
                if (lHasPermissionToUpdateOthers == null || lHasPermissionToUpdateOthers.Count == 0)
                    {
                    List<UserData> lUserDatas = await DTO.UserData
                        (ASSOCIATED_USER_LINK_PART1 
                        + Utils.GetSessionValue(Sessions.UserEntryID, INSTANCEHASNOINFORMATION) 
                        + ASSOCIATED_USER_LINK_PART2 
                        + Utils.GetSessionValue(Sessions.SessionID, INSTANCEHASNOINFORMATION) 
                        + ASSOCIATED_USER_LINK_PART3 
                        + lCorporateTag.CreatedBy.Value.ToString() 
                        + ASSOCIATED_USER_LINK_PART4 
                        + 1.ToString() 
                        + ASSOCIATED_USER_LINK_PART5 
                        + 1.ToString());
                    // If the creator's user record is missing, inactive or deleted, the change is
                    // allowed without the managed-users query.
                    if (lUserDatas != null && lUserDatas.Count > 0 && lUserDatas[0].IsActive && !lUserDatas[0].IsDeleted)
                        {
                        DataTable lUsers = await Utils.GetDTAsync(
                            MANAGED_USERS_LINK_PART1+
                            aCorporateTag.UpdatedBy.Value.ToString()
                            + MANAGED_USERS_LINK_PART2 +
                            lCorporateTag.CreatedBy.Value.ToString() 
                            + MANAGED_USERS_LINK_PART3, false, "", "");
                        // The change is refused when the managed-users query gives no rows or its
                        // first cell equals FALSE_INT_STRING; any other first value lets it
                        // through.
                        if (lUsers == null || lUsers.Rows.Count == 0 || lUsers.Rows[0][0].ToString() == FALSE_INT_STRING) throw new Exception(NO_PERMISSION_TO_UPDATE_OTHERS);
                        lUsers = null;
                        }
                    }
                }

            return lCorporateTag;
        }

        /// <summary>
        /// Unfiltered read that passes an empty first argument and the default page number and size
        /// from Utils.
        /// </summary>
        public async static Task<List<CorporateTag>> CorporateTag()
        {
            return DTO.CorporateTag(await Utils.V(
                       ErpWeb.Services.Models.CorporateTag.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Builds the query from CORPORATETAG_LINK_STATIC_PART2 followed by the invariant-culture
        /// EntryID; CheckCorporateTag relies on this overload for its single-row lookup.
        /// </summary>
        public async static Task<List<CorporateTag>> CorporateTag(int aEntryID)
        {
            return DTO.CorporateTag(await Utils.V(
                       CORPORATETAG_LINK_STATIC_PART2 + 
                       aEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument is either the INSTANCEHASNOINFORMATION marker, compared after ToLower, or
        /// must parse as an int or a DateTime; a failing value throws with the field name appended.
        /// ToLower is called on every argument, so none may be null.
        /// </summary>
        public async static Task<List<CorporateTag>> CorporateTag(string aEntryID, string aUpdatedBy, string aUpdatedOn)
        {
            if (aEntryID.ToLower() != INSTANCEHASNOINFORMATION && !int.TryParse(aEntryID, out int lTryParseResult))
            {
                throw new Exception(NOT_A_INT_ERROR + ENTRYID);
            }

            if (aUpdatedBy.ToLower() != INSTANCEHASNOINFORMATION && !int.TryParse(aUpdatedBy, out lTryParseResult))
            {
                throw new Exception(NOT_A_INT_ERROR + UPDATEDBY);
            }

            if (aUpdatedOn.ToLower() != INSTANCEHASNOINFORMATION && !DateTime.TryParse(aUpdatedOn, out DateTime lDateTimeParseResult))
            {
                throw new Exception(NOT_A_DATETIME_ERROR + UPDATEDON);
            }

            // The raw argument strings, not the parsed values, are placed between the link
            // constants, so a marker passed in reaches the query text as it is.
            return DTO.CorporateTag(await Utils.V(
                   CONTROL_LINK + 
                   ContICorpoTag +
                   ENTRYID_EQUAL + 
                   aEntryID +
                   UPDATEDBY_EQUAL + 
                   aUpdatedBy +
                   UPDATEDON_LINK + 
                   aUpdatedOn + 
                   EQUALEND));
        }

        public async static Task<List<CorporateTag>> CorporateTag(string aIsDeleted, int aStartPage, int aEndPage)
        {
            return DTO.CorporateTag(await Utils.V(
                ErpWeb.Services.Models.CorporateTag.ALL(aIsDeleted, aStartPage, aEndPage)));
        }

        /// <summary>
        /// Appends the field name and its integer value in invariant culture after the paged ALL
        /// text.
        /// </summary>
        public async static Task<List<CorporateTag>> CorporateTag(string aIsDeleted, string aFieldName, int aFieldValue, int aStartPage, int aEndPage)
        {
            return DTO.CorporateTag(await Utils.V(
                ErpWeb.Services.Models.CorporateTag.ALL(aIsDeleted, aStartPage, aEndPage) + 
                FIELD_NAME_LINK + 
                aFieldName + 
                FIELD_VALUE_LINK + 
                aFieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<CorporateTag>> CorporateTag(string aIsDeleted, int aStartPage, int aEndPage, string aFilter)
        {
            // The filter is appended verbatim after the ALL text, so it is used only when
            // IsFilterCondition returns true; otherwise 'Invalid filter' is thrown before any
            // query runs.
            if (!IsFilterCondition(aFilter)) throw new Exception("Invalid filter");
            return DTO.CorporateTag(await Utils.V(
                ErpWeb.Services.Models.CorporateTag.ALL(aIsDeleted, aStartPage, aEndPage) + 
                aFilter));
        }
    }
}
