/*
 * Reads NoncorporateWorkHistory rows, checks a row before update, and inserts
 * NoncorporateWorkHistoryAttachment rows. The read overloads build SQL from ALL with paging, a
 * direct EntryID SELECT, or a search procedure whose string arguments are validated first. The
 * update check loads the live row by EntryID and compares SysRowVersion. When the updater is not
 * the creator, it consults Config OwnerID entries and team membership. The attachment insert runs
 * Create validation, builds four parallel SQL lists, strips their leading separators and passes
 * them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region [Fetching Data]

        #region [All]

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory()
        {
            // Uses an empty filter and the default page constants.
            return DTO.NoncorporateWorkHistory(await Utils.V(ErpWeb.Services.Models.NoncorporateWorkHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        #endregion [All]

        #region [Search]

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(int EntryID)
        {
            // There is no TOP here, so several rows can come back; the update check requires
            // exactly one.
            return DTO.NoncorporateWorkHistory(await Utils.V("SELECT * FROM NoncorporateWorkHistory(NoLock) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(string EntryID, string ParentFK, string AsOfDate)
        {
            int intValue;
            DateTime dtValue;

            // Here "0" rather than "null" is the pass-through value. Other values must parse as
            // int or date. A non-"0" AsOfDate is wrapped by SingleQuotes, while "0" goes in bare.
            // EntryID "0", ParentFK "15", AsOfDate "0" gives "@EntryID = 0, @ParentFK = 15,
            // @AsOfDate = 0".
            if (EntryID.ToLower() != "0" && !int.TryParse(EntryID, out intValue)) throw new Exception("Invalid EntryID.");
            if (ParentFK.ToLower() != "0" && !int.TryParse(ParentFK, out intValue)) throw new Exception("Invalid ParentFK.");
            if (AsOfDate.ToLower() != "0" && !DateTime.TryParse(AsOfDate, out dtValue)) throw new Exception("Invalid date.");

            return DTO.NoncorporateWorkHistory(await Utils.V("EXEC NoncorporateWorkHistory_Search @EntryID = " + EntryID + ", @ParentFK = " + ParentFK + ", @AsOfDate = " + (AsOfDate.ToLower() != "0" ? Utils.SingleQuotes(AsOfDate) : AsOfDate)));
        }

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(string IsActiveFilter, int PageNo, int RowsPerPage)
        {
            // IsActiveFilter is passed to ALL as its filter text.
            return DTO.NoncorporateWorkHistory(await Utils.V(ErpWeb.Services.Models.NoncorporateWorkHistory.ALL(IsActiveFilter, PageNo, RowsPerPage)));
        }

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(string IsActiveFilter, string FK, int PK, int PageNo, int RowsPerPage)
        {
            // FK must pass IsColumnName or an ArgumentException naming FK is thrown. For FK
            // "ParentFK" and PK 9 the query gets " AND ParentFK = 9" appended.
            if (!IsColumnName(FK)) throw new ArgumentException("Invalid column name.", nameof(FK));
            return DTO.NoncorporateWorkHistory(await Utils.V(ErpWeb.Services.Models.NoncorporateWorkHistory.ALL(IsActiveFilter, PageNo, RowsPerPage) + " AND " + FK + " = " + PK.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(string IsActiveFilter, int PageNo, int RowsPerPage, string Filter)
        {
            // Filter must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.NoncorporateWorkHistory(await Utils.V(ErpWeb.Services.Models.NoncorporateWorkHistory.ALL(IsActiveFilter, PageNo, RowsPerPage) + Filter));
        }

        #endregion [Search]

        #endregion [Fetching Data]

        #region [Updating Data]

        #region [Function: NoncorporateWorkHistory]

        /// <summary>
        /// Returns the stored row when it exists once, its version matches, and the ownership rules
        /// allow the edit; otherwise it throws. It has the same name as the read overloads and is
        /// told apart by its parameter type.
        /// </summary>
        public static async Task<NoncorporateWorkHistory> NoncorporateWorkHistory(NoncorporateWorkHistory NoncorporateWorkHistory)
        {
            List<NoncorporateWorkHistory> dtNoncorporateWorkHistory = await CRUD.NoncorporateWorkHistory(NoncorporateWorkHistory.EntryID);

            if (dtNoncorporateWorkHistory == null || dtNoncorporateWorkHistory.Count != 1) throw new Exception("Can't find the NoncorporateWorkHistory.");

            NoncorporateWorkHistory dbNoncorporateWorkHistory = dtNoncorporateWorkHistory[0];

            // A version mismatch means someone else saved first, so the edit is refused.
            if (dbNoncorporateWorkHistory.SysRowVersion != NoncorporateWorkHistory.SysRowVersion) throw new Exception("There are modifications to this NoncorporateWorkHistory. Please refresh, redo or copy the notes, then retry.");

            // Ownership checks run only when UpdatedBy and the stored CreatedBy both have values
            // and differ.
            if (NoncorporateWorkHistory.UpdatedBy.HasValue && dbNoncorporateWorkHistory.CreatedBy.HasValue && dbNoncorporateWorkHistory.CreatedBy.Value != NoncorporateWorkHistory.UpdatedBy.Value)
            {
                // A Config row with Category PageCustomization, Key OwnerID and Number equal to
                // the updater id lets the edit through at once.
                List<Config> OwnerIDs = await DTO.Config("SELECT Number, [Value] FROM Config(NoLock) WHERE Number = " + NoncorporateWorkHistory.UpdatedBy.Value.ToString() + " AND Category = 'PageCustomization' AND [Key] = 'OwnerID'");

                if (OwnerIDs != null && OwnerIDs.Count > 0)
                {
                    return dbNoncorporateWorkHistory;
                }
                else
                {
                    // Session values default to "0". Because EntryID must equal both the session
                    // user id and the creator id, a row comes back only when they are the same
                    // user.
                    List<UserData> U = await DTO.UserData("SELECT * FROM UserData(NoLock) WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " AND EntryID = " + dbNoncorporateWorkHistory.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());

                    // Without an active, undeleted first row, the team check is skipped and the
                    // stored row is returned.
                    if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                    {
                        // Returns 1 for the updater or creator when they belong to a team whose
                        // TeamID is listed as a non-empty OwnerID value in Config.
                        DataTable dtGetUser = await Utils.GetDTAsync("SELECT 1 FROM UserData UpdatedBy(nolock) JOIN UserTeam(NoLock) UDT ON UDT.UserEntryID = UpdatedBy.EntryID JOIN Team(NoLock) T ON T.EntryID = UDT.TeamEntryID WHERE T.TeamID IN (SELECT [Value] FROM Config(NoLock) WHERE Category = 'PageCustomization' AND [Key] = 'OwnerID' AND [Value] <> '') AND UpdatedBy.EntryID IN (" + NoncorporateWorkHistory.UpdatedBy.Value.ToString() + ", " + dbNoncorporateWorkHistory.CreatedBy.Value.ToString() + ")", false, "", "");

                        // No row, or a first value other than "1", rejects the edit.
                        if (dtGetUser == null || dtGetUser.Rows.Count == 0 || dtGetUser.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("You are not authorized to update the status of this record because you are not allowed to view it.");
                        }

                        dtGetUser = null;
                    }

                    U = null;
                }

                OwnerIDs = null;
            }

            return dbNoncorporateWorkHistory;
        }

        #endregion [Function: NoncorporateWorkHistory]

        #region [Function: NoncorporateWorkHistoryAttachment]

        /// <summary>
        /// Runs Create validation, then builds the field list, value list, SET list and match
        /// clause. Only the parent key and Filename take part in matching. The rows from Utils.I
        /// are mapped through DTO.NoncorporateWorkHistoryAttachment and returned.
        /// </summary>
        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(NoncorporateWorkHistoryAttachment NoncorporateWorkHistoryAttachment)
        {
            string strSQLFields = "";
            string strSQLParams = "";
            string strSQLParamsNoAssignments = "";
            string strSQLValidation = "";
            string strValue = "";
            List<NoncorporateWorkHistoryAttachment> tblNoncorporateWorkHistoryAttachment = null;

            await BusinessLogic.ValidateBeforePost(NoncorporateWorkHistoryAttachment, Utils.CrudAction.Create);

            strSQLFields = "";
            strSQLParams = "";
            strSQLParamsNoAssignments = "";
            strSQLValidation = "";

            //[Notes]: NoncorporateWorkHistory is a MasterDetail.
            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.NoncorporateWorkHistoryFK.ToString(CultureInfo.InvariantCulture), true);

            // The parent key is the first entry in all four lists, so every later field lines up
            // behind it.
            strSQLFields += ", NoncorporateWorkHistoryFK";
            strSQLParams += ", " + strValue;
            strSQLValidation += " AND NoncorporateWorkHistoryFK = " + strValue;
            strSQLParamsNoAssignments += ", NoncorporateWorkHistoryFK = " + strValue;

            //[Notes]: All the fields will be included, even if they are null.
            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.Filename);
            strSQLFields += ", Filename";
            strSQLParams += ", " + strValue;
            strSQLValidation += " AND Filename = " + strValue;
            strSQLParamsNoAssignments += ", Filename = " + strValue;

            // FileSize, MimeType, Notes and AttachmentType are stored but not used for matching.
            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.FileSize.ToString(), true);
            strSQLFields += ", FileSize";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", FileSize = " + strValue;

            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.MimeType);
            strSQLFields += ", MimeType";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", MimeType = " + strValue;

            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.Notes);
            strSQLFields += ", Notes";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", Notes = " + strValue;

            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.AttachmentType.ToString(), true);
            strSQLFields += ", AttachmentType";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", AttachmentType = " + strValue;

            strValue = Utils.valNull(NoncorporateWorkHistoryAttachment.CreatedBy.ToString(), true);

            strSQLFields += ", CreatedBy";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", CreatedBy = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(NoncorporateWorkHistoryAttachment.CreatedOn));

            strSQLFields += ", CreatedOn";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", CreatedOn = " + strValue;

            // New attachments get UpdatedBy 0 rather than null, IsDeleted 0 and IsActive 1.
            strValue = "0";
            strSQLFields += ", UpdatedBy";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", UpdatedBy = " + strValue;

            strValue = "0";
            strSQLFields += ", IsDeleted";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", IsDeleted = " + strValue;

            strValue = "1";
            strSQLFields += ", IsActive";
            strSQLParams += ", " + strValue;
            strSQLParamsNoAssignments += ", IsActive = " + strValue;

            // The lists lose ", " and the match clause loses " AND ". " = null" becomes " IS
            // NULL", so an attachment without a Filename still matches on the parent key. For
            // parent 4 the clause starts "NoncorporateWorkHistoryFK = 4 AND Filename = ...".
            tblNoncorporateWorkHistoryAttachment = DTO.NoncorporateWorkHistoryAttachment(await Utils.I("NoncorporateWorkHistoryAttachment", strSQLFields.Substring(2), strSQLParams.Substring(2), strSQLParamsNoAssignments.Substring(2), strSQLValidation.Substring(5).Replace(" = null", " IS NULL")));

            return tblNoncorporateWorkHistoryAttachment;
        }

        #endregion [Function: NoncorporateWorkHistoryAttachment]

        #endregion [Updating Data]
    }
}
