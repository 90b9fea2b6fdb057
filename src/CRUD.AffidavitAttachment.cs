/*
 * Reads and checks affidavit attachment records, and writes attachment type records, by building
 * SQL text. Reads go through Utils.V and writes through Utils.I, and DTO maps each result into
 * model lists. The read overloads differ only in the query text: either the output of
 * Models.AffidavitAttachment.ALL plus a WHERE clause or filter, or a direct query by EntryID. The
 * update method reloads the stored row by EntryID, compares SysRowVersion, and may run config and
 * privilege lookups before returning that stored row. The two type methods build column, value,
 * SET and match strings field by field, then trim the leading separators before calling Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty search option with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<AffidavitAttachment>> AffidavitAttachment()
        {
            return DTO.AffidavitAttachment(await Utils.V(Models.AffidavitAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<AffidavitAttachment>> AffidavitAttachment(int iEntryID)
        {
            // Queries dbo.tbAffidavitAttachment directly instead of the ALL query, and returns
            // every row with a matching EntryID; AffidavitAttachmentUpdate expects exactly one.
            return DTO.AffidavitAttachment(await Utils.V("SELECT * FROM dbo.tbAffidavitAttachment WHERE EntryID = " + iEntryID.ToString()));
        }

        public static async Task<List<AffidavitAttachment>> AffidavitAttachment(string sSearchOption, string sSearchValue)
        {
            int n;

            // The word "empty" in any letter case skips the numeric parse. A null option or value
            // throws from ToLower before either check.
            if (sSearchOption.ToLower() != "empty" && !int.TryParse(sSearchOption, out n))
            {
                throw new Exception("Search option should be numeric");
            }
            // The length check applies only to values other than "empty": 250 characters pass and
            // 251 throw.
            if (sSearchValue.ToLower() != "empty" && sSearchValue.Length > 250)
            {
                throw new Exception("Search value max length should be 250");
            }

            // The option text goes into the query unquoted. The value is wrapped by
            // Utils.SingleQuotesExceptNull with no wildcards added, so LIKE matches only what the
            // value itself contains.
            return DTO.AffidavitAttachment(await Utils.V("SELECT * FROM ErpGateway.AffidavitAttachment WHERE SearchOptions = " + sSearchOption
                + " AND FileName LIKE " + Utils.SingleQuotesExceptNull(sSearchValue)));
        }

        public static async Task<List<AffidavitAttachment>> AffidavitAttachment(string sSearchOption, int iPageIndex, int iPageSize)
        {
            return DTO.AffidavitAttachment(await Utils.V(Models.AffidavitAttachment.ALL(sSearchOption, iPageIndex, iPageSize)));
        }

        public static async Task<List<AffidavitAttachment>> AffidavitAttachment(string sSearchOption, string sSearchField, int iSearchValue, int iPageIndex, int iPageSize)
        {
            // Removes every non-word character, so "Entry-ID; x" becomes "EntryIDx", and a null
            // field becomes an empty string.
            string sField = Regex.Replace(sSearchField ?? "", @"[^\w]", "");
            // The invariant culture keeps the integer as plain digits, so -5 is written as -5.
            return DTO.AffidavitAttachment(await Utils.V(Models.AffidavitAttachment.ALL(sSearchOption, iPageIndex, iPageSize) + " WHERE " + sField + " = " + iSearchValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<AffidavitAttachment>> AffidavitAttachment(string sSearchOption, int iPageIndex, int iPageSize, string sFilter)
        {
            // IsFilterCondition must accept the filter first. The filter is appended with no
            // separator, so it must supply its own leading space and keyword.
            if (!IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            return DTO.AffidavitAttachment(await Utils.V(Models.AffidavitAttachment.ALL(sSearchOption, iPageIndex, iPageSize) + sFilter));
        }

        public static async Task<AffidavitAttachment> AffidavitAttachmentUpdate(AffidavitAttachment C)
        {
            // Uses the EntryID overload, so an id that matches zero rows or several rows throws.
            var AffidavitAttachmentList = await AffidavitAttachment(C.EntryID);
            if (AffidavitAttachmentList == null || AffidavitAttachmentList.Count != 1) throw new Exception("Invalid AffidavitAttachmentID or Unauthorized");
            var PE = AffidavitAttachmentList[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, or
            // nothing else runs.
            if (PE.SysRowVersion != C.SysRowVersion) throw new Exception("Update stopped. You are trying to update a stale data. Please reload the data and retry again.");

            #region SELF APPROVAL RESTRICTION START
            // The checks run only when both users are set and they differ, so a creator editing
            // their own record skips this whole block.
            if (C.UpdatedBy != null && PE.CreatedBy != null && PE.CreatedBy != C.UpdatedBy)
            {
                // Any matching config row for the updating user ends the method early and returns
                // the stored row.
                var SelfApprovalRestriction = await DTO.Config("AND Service='HRIS' AND Refference='SelfApprovalRestriction' AND ParentID=" + C.UpdatedBy + "   ");
                if (SelfApprovalRestriction != null && SelfApprovalRestriction.Count > 0)
                {
                    return PE; // Returning oldData
                }
                else
                {
                    // Self-joins PRIVILEGE_FOLDERGROUP_EMPLOYEE using the session user entry id,
                    // the session id and the creator; each session value falls back to "0" when it
                    // is absent.
                    var CRUDUser = await DTO.UserData("INNER JOIN (" +
                        " PRIVILEGE_FOLDERGROUP_EMPLOYEE AS PFAU" +
                        " INNER JOIN PRIVILEGE_FOLDERGROUP_EMPLOYEE AS PFAH " +
                        " ON PFAU.IssueName = PFAH.IssueName AND PFAU.GroupId1 = PFAH.GroupId1 AND PFAU.GroupId2 = PFAH.GroupId2" +
                        " AND PFAU.IssueName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
                        " AND PFAU.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND PFAU.EntryID = " + PE.CreatedBy + " " +
                        " AND PFAH.HRMSBasePayid = " + 1 + " AND PFAU.IsActive = " + 1);
                    // The second lookup runs only when the first returned record is active and not
                    // deleted; otherwise control falls through to return the stored row.
                    if (CRUDUser != null && CRUDUser.Count > 0 && CRUDUser[0].IsActive && !CRUDUser[0].IsDeleted)
                    {
                        var MY = await Utils.GetDTAsync("SELECT PFH.UserId FROM PRIVILEGE_FOLDERGROUP_EMPLOYEE AS PFU " +
                                "INNER JOIN PRIVILEGE_FOLDERGROUP_EMPLOYEE AS PFH ON " +
                                "PFU.GroupId1 = PFH.GroupId1 AND PFU.GroupId2 = PFH.GroupId2 AND PFU.IssueName = PFH.IssueName " +
                                "WHERE PFU.IssueName = 'HRMSEmployee' AND PFH.HRMSBasePayId = 1 AND PFU.UserID = " + C.UpdatedBy + " AND PFH.UserID = " + PE.CreatedBy + " " +
                                "AND PFU.IsActive = 1 AND PFH.IsActive = 1", false, "", "");
                        // Throws when no row comes back, or when the first column of the first row
                        // reads "1".
                        if (MY == null || MY.Rows.Count == 0 || MY.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Self-Approval blocked. Please update this data directly from Main PERSEC Folder.");
                        }
                    }
                }
            }
            #endregion SELF APPROVAL RESTRICTION END

            // Returns the stored row, not C; this method itself writes nothing.
            return PE; // Returning oldData
        }

        public static async Task<List<AffidavitAttachmentType>> AffidavitAttachmentType(AffidavitAttachmentType C)
        {
            // A null argument or an id below 1 throws before validation runs.
            if (C == null || C.AffidavitAttachmentTypeID < 1) throw new Exception("Invalid AffidavitAttachmentType or Unauthorized");
            // QSC collects the match condition, s_c the column list, s_v the values, and _1_ the
            // value currently being formatted.
            string QSC, s_c, s_v, _1_;
            QSC = s_c = s_v = "";
            _1_ = "";
            // Validation runs with the Create action even though the write targets an existing id.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // START: SS Update
            string strSS = "";
            #region SS UPDATE TABLE START
            // INTENTIONALLY NO LENGTH VALIDATION CHECK

            _1_ = Utils.valNull(C.DivorceAttachmentTypeName);
            // Only this field adds to QSC, so the match condition is a single equality.
            QSC = QSC + " AND DivorceAttachmentTypeName = " + _1_;
            strSS = strSS + "	,DivorceAttachmentTypeName	=" + _1_;
            s_c = s_c + ",DivorceAttachmentTypeName";
            s_v = s_v + "," + _1_;

            _1_ = Utils.valNull(C.IsRequired.ToString());
            strSS = strSS + "	,IsRequired						=" + _1_;
            s_c = s_c + ",IsRequired";
            s_v = s_v + "," + _1_;

            _1_ = Utils.valNull(C.CreatedBy.ToString());
            strSS = strSS + "	,CreatedBy						=" + _1_;
            s_c = s_c + ",CreatedBy";
            s_v = s_v + "," + _1_;

            _1_ = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            strSS = strSS + "	,CreatedOn						=" + _1_;
            s_c = s_c + ",CreatedOn";
            s_v = s_v + "," + _1_;

            // UpdatedBy is written as a literal null, while UpdatedOn and Remarks are written as
            // empty quoted strings below.
            _1_ = "null";
            strSS = strSS + "	,UpdatedBy						=" + _1_;
            s_c = s_c + ",UpdatedBy";
            s_v = s_v + "," + _1_;

            _1_ = "";
            strSS = strSS + "	,UpdatedOn						='" + _1_ + "'";
            s_c = s_c + ",UpdatedOn";
            s_v = s_v + ",'" + _1_ + "'";

            _1_ = "";
            strSS = strSS + "	,Remarks						=N'" + _1_ + "'";
            s_c = s_c + ",Remarks";
            s_v = s_v + ",N'" + _1_ + "'";


            #endregion SS UPDATE TABLE END
            // Each strSS entry starts with a tab and a comma, and removing two characters drops
            // the leading pair.
            strSS = strSS.Substring(2);

            // s_c and s_v lose their leading comma, and QSC.Substring(5) removes the leading " AND
            // ".
            var x = DTO.AffidavitAttachmentType(await Utils.I(Models.AffidavitAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " WHERE AffidavitAttachmentTypeID = " + C.AffidavitAttachmentTypeID.ToString(),
                s_c.Substring(1), s_v.Substring(1), strSS, QSC.Substring(5).Replace("entryId", "AffidavitAttachmentTypeID")));

            return x;
        }

        /// <summary>
        /// Follows the same steps as the previous method, but skips the id check, passes the target
        /// name "awAffidavitAttachmentType", and joins entries with ", ".
        /// </summary>
        public static async Task<List<AffidavitAttachmentType>> AffidavitAttachmentTypeC(AffidavitAttachmentType C)
        {
            string QSC, s_c, s_v, strSS, _1_;
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            s_c = QSC = _1_ = s_v = strSS = "";

            // START: SS Update
            #region SS UPDATE TABLE START

            _1_ = Utils.valNull(C.DivorceAttachmentTypeName);
            QSC = QSC + " AND DivorceAttachmentTypeName = " + _1_;
            s_c = s_c + ", DivorceAttachmentTypeName";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,DivorceAttachmentTypeName	=" + _1_;

            _1_ = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            s_c = s_c + ", IsRequired";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,IsRequired						=" + _1_;

            _1_ = Utils.valNull(C.CreatedBy.ToString(), true);
            s_c = s_c + ", CreatedBy";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,CreatedBy						=" + _1_;

            _1_ = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            s_c = s_c + ", CreatedOn";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,CreatedOn						=" + _1_;

            _1_ = "null";
            s_c = s_c + ", UpdatedBy";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,UpdatedBy						=" + _1_;

            // Unlike the previous method, UpdatedOn is a literal null here and Remarks is an empty
            // value with no quotes.
            _1_ = "null";
            s_c = s_c + ", UpdatedOn";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,UpdatedOn						=" + _1_;

            _1_ = "";
            s_c = s_c + ", Remarks";
            s_v = s_v + ", " + _1_;
            strSS = strSS + "	,Remarks						=" + _1_;


            #endregion SS UPDATE TABLE END

            // Substring(2) removes ", " from s_c and s_v and the tab-comma pair from strSS.
            var x = DTO.AffidavitAttachmentType(await Utils.I("awAffidavitAttachmentType",
                s_c.Substring(2), s_v.Substring(2), strSS.Substring(2), QSC.Substring(5).Replace("entryId", "AffidavitAttachmentTypeID")));

            return x;
        }
   }
}
