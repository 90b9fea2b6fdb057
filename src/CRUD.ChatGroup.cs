/*
 * Reads, creates, edits and deletes ChatGroup rows through overloads of one name, told apart only
 * by their parameters. An int reads one row, three strings run a paged search, a ChatGroup alone
 * creates, a ChatGroup with an int edits, a ChatGroup with a bool deletes, and a single string
 * lists. SQL is built from OTWB.B text pieces and run through Utils.V, I, K or M, with
 * DTO.ChatGroup turning each reader into a list. Edit and delete call ChatGroupCheck after
 * BusinessLogic.ValidateBeforePost, so a missing, stale or unpermitted row throws before any SQL
 * runs.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Adds iID in invariant format to a fixed query and maps the rows. ChatGroupCheck expects
        /// exactly one row back.
        /// </summary>
        public static async Task<List<ChatGroup>> ChatGroup(int iID)
        {
            SqlDataReader rdr = await Utils.V(OTWB.B(1845380) + iID.ToString(CultureInfo.InvariantCulture));
            return DTO.ChatGroup(rdr);
        }
        public static async Task<List<ChatGroup>> ChatGroup(string strSearch, string iPage, string iShow)
        {
            // strSearch over 250 characters is rejected unless it equals the OTWB.B(1525) text,
            // ignoring case. iPage must parse as an integer unless it equals that same text.
            if (strSearch.ToLower() != OTWB.B(1525) && strSearch.Length > 250) { throw new Exception(OTWB.B(1845439)); }
            else if (iPage.ToLower() != OTWB.B(1525) && !int.TryParse(iPage, out int pageBuffer)) { throw new Exception(OTWB.B(1651742)); }
            // strSearch is quoted through SingleQuotesExceptNull, while iPage is added as passed
            // once it has passed the check above.
            SqlDataReader rdr = await Utils.V(OTWB.B(1845560) + Utils.SingleQuotesExceptNull(strSearch) + OTWB.B(1652070) + iPage + OTWB.B(1508159));
            return DTO.ChatGroup(rdr);
        }
        /// <summary>
        /// Builds four lists in one pass, whatever their names suggest: strCols holds column names,
        /// strOut the values, readableResult the assignments and readableRes the key clause.
        /// </summary>
        public static async Task<List<ChatGroup>> ChatGroup(ChatGroup objMain)
        {
            await BusinessLogic.ValidateBeforePost(objMain, Utils.CrudAction.Create);
            string strCols = "", readableResult = "", strOut = "", readableRes = "";
            // ChatGroupName is the first key field and BelongsTo the second, so both also go into
            // readableRes.
            string bufferString = Utils.valNull(objMain.ChatGroupName);
            readableRes = readableRes + OTWB.B(1845166) + bufferString;
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1845209);
            readableResult = readableResult + OTWB.B(1845240) + bufferString;
            bufferString = Utils.valNull(objMain.CreatedBy.ToString(), true);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1492285);
            readableResult = readableResult + OTWB.B(1492308) + bufferString;
            bufferString = Utils.valNull(Utils.ToDateString(objMain.CreatedOn));
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1492337);
            readableResult = readableResult + OTWB.B(1492360) + bufferString;
            // The next three columns take fixed OTWB.B texts rather than fields of objMain. Their
            // assignment pieces match the ones the edit overload uses for UpdatedBy, UpdatedOn and
            // IsDeleted, so those properties are ignored on create.
            bufferString = OTWB.B(1525);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1492389);
            readableResult = readableResult + OTWB.B(1492412) + bufferString;
            bufferString = OTWB.B(1525);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1492441);
            readableResult = readableResult + OTWB.B(1492464) + bufferString;
            bufferString = OTWB.B(1534);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1492493);
            readableResult = readableResult + OTWB.B(1492516) + bufferString;
            bufferString = Utils.valNull(objMain.DepartmentFK.ToString(), true);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1596464);
            readableResult = readableResult + OTWB.B(1596493) + bufferString;
            bufferString = Utils.valNull(objMain.BelongsTo.ToString(), true);
            readableRes = readableRes + OTWB.B(1524608) + bufferString;
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1524643);
            readableResult = readableResult + OTWB.B(1524666) + bufferString;
            bufferString = Utils.valNull(objMain.ParentFK.ToString(), true);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1515435);
            readableResult = readableResult + OTWB.B(1515456) + bufferString;
            bufferString = Utils.valNull(objMain.IsEmployeeOnly.ToString(CultureInfo.InvariantCulture), true);
            strOut += OTWB.B(2226) + bufferString;
            strCols += OTWB.B(1845277);
            readableResult = readableResult + OTWB.B(1845310) + bufferString;
            // Two leading characters are cut from the column, value and assignment lists and five
            // from the key clause, matching the separators each starts with. The key clause also
            // gets the substitution that every key clause here receives.
            SqlDataReader rdr = await Utils.I(OTWB.B(1845349), strCols.Substring(2), strOut.Substring(2), readableResult.Substring(2), readableRes.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.ChatGroup(rdr);
        }
        public static async Task<List<ChatGroup>> ChatGroup(ChatGroup objMain, int id)
        {
            await BusinessLogic.ValidateBeforePost(objMain, Utils.CrudAction.Edit);
            string strCols = "", strOut = "";
            // currentData is only a second reference to the same row; serverData holds the stored
            // values compared below.
            ChatGroup currentData = await ChatGroupCheck(objMain);
            ChatGroup serverData = currentData;
            currentData = null;

            // In this overload strOut is the key clause, holding EntryID only, and strCols
            // collects the changed assignments.
            string bufferString = Utils.valNull(objMain.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strOut += OTWB.B(1492638) + bufferString;

            // A field is written only when its formatted new value differs from the stored one.
            // CreatedBy and CreatedOn are not compared, so an edit never changes them.
            bufferString = Utils.valNull(objMain.ChatGroupName);
            string bufferString2 = Utils.valNull(serverData.ChatGroupName);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1845240) + bufferString;

            bufferString = Utils.valNull(objMain.UpdatedBy.ToString(), true);
            bufferString2 = Utils.valNull(serverData.UpdatedBy.ToString(), true);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1492412) + bufferString;

            bufferString = Utils.valNull(Utils.ToDateString(objMain.UpdatedOn));
            bufferString2 = Utils.valNull(Utils.ToDateString(serverData.UpdatedOn));
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1492464) + bufferString;

            bufferString = Utils.valNull(objMain.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            bufferString2 = Utils.valNull(serverData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1492516) + bufferString;

            bufferString = Utils.valNull(objMain.DepartmentFK.ToString(), true);
            bufferString2 = Utils.valNull(serverData.DepartmentFK.ToString(), true);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1596493) + bufferString;

            bufferString = Utils.valNull(objMain.BelongsTo.ToString(), true);
            bufferString2 = Utils.valNull(serverData.BelongsTo.ToString(), true);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1524666) + bufferString;

            bufferString = Utils.valNull(objMain.ParentFK.ToString(), true);
            bufferString2 = Utils.valNull(serverData.ParentFK.ToString(), true);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1515456) + bufferString;

            bufferString = Utils.valNull(objMain.IsEmployeeOnly.ToString(CultureInfo.InvariantCulture), true);
            bufferString2 = Utils.valNull(serverData.IsEmployeeOnly.ToString(CultureInfo.InvariantCulture), true);
            if (bufferString != bufferString2) strCols = strCols + OTWB.B(1845310) + bufferString;

            // Returns null, with no SQL sent, when no field changed.
            if (strCols == "")
            {
                return null;
            }
            else
            {
                SqlDataReader rdr = await Utils.K(OTWB.B(1845349), strCols.Substring(2), strOut.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.ChatGroup(rdr);
            }
        }
        public static async Task<int> ChatGroup(ChatGroup objMain, bool isPhysicalDelete)
        {
            await BusinessLogic.ValidateBeforePost(objMain, Utils.CrudAction.Delete);
            string strOut = "";
            // The stored row is not used afterwards; ChatGroupCheck is called so that its
            // exceptions stop the delete.
            ChatGroup currentData = await ChatGroupCheck(objMain);
            ChatGroup serverData = currentData;
            currentData = null;
            // Despite its name, this variable holds the EntryID text, which becomes the only
            // delete condition.
            string sessionRowVersion = objMain.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(sessionRowVersion)) { sessionRowVersion = OTWB.B(1525); }
            strOut += OTWB.B(1492638) + sessionRowVersion;
            // Returns the number Utils.M reports for the delete.
            int z = await Utils.M(OTWB.B(1845349), strOut.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return z;
        }
        /// <summary>
        /// Reloads the row by EntryID and returns it only after the checks below pass; callers rely
        /// on it throwing otherwise.
        /// </summary>
        public static async Task<ChatGroup> ChatGroupCheck(ChatGroup objMain)
        {
            List<ChatGroup> serverList = await ChatGroup(objMain.EntryID);
            // Zero matching rows and several matching rows both throw the same exception.
            if (serverList == null || serverList.Count != 1) throw new Exception(OTWB.B(1492669));
            ChatGroup serverData = serverList[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if (!(serverData.SysRowVersion == objMain.SysRowVersion)) throw new Exception(OTWB.B(1492740));

            // The permission checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (objMain.UpdatedBy.HasValue && serverData.CreatedBy.HasValue && serverData.CreatedBy.Value != objMain.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + objMain.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row returned for the updater's id ends the check and allows the
                // change.
                if (configs != null && configs.Count > 0) return serverData;

                // Looks up the creator's UserData row within the current session's UserEntryID and
                // SessionID.
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + serverData.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // If no active, non-deleted creator row comes back, the organisation check is
                // skipped and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Puts the updater id and creator id into one query. The check fails on a null
                    // or empty table, or when the first cell equals the OTWB.B(1534) text, the
                    // same text Create writes as a fixed value.
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + objMain.UpdatedBy.Value.ToString() + OTWB.B(2226) + serverData.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return serverData;
        }

        /// <summary>
        /// Lists groups through ChatGroup.ALL, with an empty filter and Utils' default page number
        /// and size.
        /// </summary>
        public static async Task<List<ChatGroup>> ChatGroup(string iMemberEntryID)
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ChatGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatGroup(rdr);
        }
    }
}
