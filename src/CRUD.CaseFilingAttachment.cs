/*
 * Looks up case filing attachments and creates, edits and deletes case filing attachment types. It
 * assembles SQL text, hands it to Utils helpers and maps each returned reader through DTO. Lookups
 * check their arguments first: integer or ALL keyword, a length limit, or IsFilterCondition. Each
 * write awaits BusinessLogic.ValidateBeforePost. Edit and delete then call
 * CheckCaseFilingAttachmentTypeAsync, which reloads the stored row and throws on a missing row, a
 * SysRowVersion mismatch or a denied change to another user's record.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The entry id must be the ALL keyword or parse as an int, because it is placed in the
        /// EXEC text without quotes. The case entry id may be ALL or any string up to 250
        /// characters and is quoted through SingleQuotesExceptNull. Example: ("all", "C-1") and
        /// ("42", "ALL") pass, while ("4x", "C-1") throws Invalid_entry_id_. Both sides are
        /// lowercased, so "ALL" and "all" match alike.
        /// </summary>
        public static async Task<List<CaseFilingAttachment>> ALLAsync(string CaseFilingAttachmentEntryID, string CaseFilingAttachmentCaseEntryID)
        {
            if (CaseFilingAttachmentEntryID.ToLower() != EntryID.Static.ALL.ToLower() && !int.TryParse(CaseFilingAttachmentEntryID, out int intTemp))
            {
                throw (new Exception(AlertMessages.Invalid_entry_id_));
            }

            // The length rule is skipped for the ALL keyword, so only real ids are held to 250
            // characters; 251 characters throws.
            if (CaseFilingAttachmentCaseEntryID.ToLower() != EntryID.Static.ALL.ToLower() && CaseFilingAttachmentCaseEntryID.Length > 250)
            {
                throw (new Exception(AlertMessages.Case_EntryId_have_a_default_size_of_250_characters_in_this_database));
            }

            SqlDataReader drTemp = (await Utils.V(@"EXEC p_casefilingattachment " + CaseFilingAttachmentEntryID + @", " + Utils.SingleQuotesExceptNull(CaseFilingAttachmentCaseEntryID)));
            return(DTO.CaseFilingAttachment(drTemp));
        }

        /// <summary>
        /// Sends the text from Models.CaseFilingAttachment.ALL unchanged; the overload below adds
        /// conditions to the same text.
        /// </summary>
        public static async Task<List<CaseFilingAttachment>> CaseFilingAttachment(string CaseFilingAttachmentCaseEntryID, int EntryID, int CaseTypeEntryID)
        {
            SqlDataReader dtTrailingZeroTemp = (await Utils.V(Models.CaseFilingAttachment.ALL(CaseFilingAttachmentCaseEntryID, EntryID, CaseTypeEntryID)));
            
            return (DTO.CaseFilingAttachment(dtTrailingZeroTemp));
        }

        /// <summary>
        /// Appends two " and" terms to ALL's text, so that text must end where more conditions can
        /// follow. CaseEntryID is inserted as given, without quotes, and FilingCaseTypeEntryID is
        /// formatted with the invariant culture. Example: CaseEntryID "17" and
        /// FilingCaseTypeEntryID 3 add " and FilingAttachment.CaseEntryID = 17 and
        /// ctft.casetypeentryid = 3".
        /// </summary>
        public static async Task<List<CaseFilingAttachment>> CaseFilingAttachment(string CaseFilingAttachmentCaseEntryID, string CaseEntryID, int FilingCaseTypeEntryID, int EntryID, int CaseTypeEntryID)
        {
            SqlDataReader dtTrailingZeroTemp = (await Utils.V(Models.CaseFilingAttachment.ALL(CaseFilingAttachmentCaseEntryID, EntryID, CaseTypeEntryID) + " and FilingAttachment.CaseEntryID = " + CaseEntryID + " and ctft.casetypeentryid = " + FilingCaseTypeEntryID.ToString(CultureInfo.InvariantCulture)));

            return(DTO.CaseFilingAttachment(dtTrailingZeroTemp));
        }

        public static async Task<List<CaseFilingAttachment>> ALLAsync(string CaseFilingAttachmentCaseEntryID, int EntryID, int CaseTypeEntryID, string CaseFilingWhere)
        {
            // The caller's condition is appended verbatim, so IsFilterCondition checks it first
            // and "Invalid filter" is thrown before any query is sent.
            if (!IsFilterCondition(CaseFilingWhere)) throw new Exception("Invalid filter");
            SqlDataReader dtTrailingZeroTemp = (await Utils.V(Models.CaseFilingAttachment.ALL(CaseFilingAttachmentCaseEntryID, EntryID, CaseTypeEntryID) + CaseFilingWhere));

            return (DTO.CaseFilingAttachment(dtTrailingZeroTemp));
        }

        /// <summary>
        /// Builds four parallel strings, one piece per column: the column list, the value list, a
        /// "column = value" list and a condition list holding only the name. Each piece starts with
        /// ", " or " and ", which Substring(2) and Substring(5) strip before the call. UpdatedBy
        /// and UpdatedOn take EntryID.Static.SingleQuotes and IsDeleted takes Static.Zero whatever
        /// the object holds.
        /// </summary>
        public static async Task<List<CaseFilingAttachmentType>> CaseFilingAttachmentType(CaseFilingAttachmentType Temp)
        {
            await BusinessLogic.ValidateBeforePost(Temp, Utils.CrudAction.Create);

            #region neglect_these_loops
            string strColumns = "", strValues = "", strColumn = "", strVALUE = "", strComma = "";
            #endregion

            strColumn = Utils.valNull(Temp.CaseFilingAttachmentTypeName);
            // Only the name enters the condition list; Substring(5) later removes the leading "
            // and ", so " and CaseFilingAttachmentTypeName = X" becomes
            // "CaseFilingAttachmentTypeName = X".
            strValues = strValues + @" and CaseFilingAttachmentTypeName = " + strColumn;
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", CaseFilingAttachmentTypeName";
            strComma = strComma + @", CaseFilingAttachmentTypeName = " + strColumn;
            strColumn = Utils.valNull(Temp.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", IsRequired";
            strComma = strComma + @", IsRequired = " + strColumn;
            strColumn = Utils.valNull(Temp.CreatedBy.ToString(), true);
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", CreatedBy";
            strComma = strComma + @", CreatedBy = " + strColumn;
            strColumn = Utils.valNull(Utils.ToDateString(Temp.CreatedOn));
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", CreatedOn";
            strComma = strComma + @", CreatedOn = " + strColumn;
            strColumn = EntryID.Static.SingleQuotes;
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", UpdatedBy";
            strComma = strComma + @", UpdatedBy = " + strColumn;
            strColumn = EntryID.Static.SingleQuotes;
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", UpdatedOn";
            strComma = strComma + @", UpdatedOn = " + strColumn;
            strColumn = Static.Zero;
            strVALUE = strVALUE + @", " + strColumn;
            strColumns += @", IsDeleted";
            strComma = strComma + @", IsDeleted = " + strColumn;

            SqlDataReader dtTrailingZeroTemp = (await Utils.I(AlertMessages.CaseFilingAttachmentType_Created_Successfully, strColumns.Substring(2), strVALUE.Substring(2), strComma.Substring(2), strValues.Substring(5).Replace(@"`,`", @"`,``")));
            return(DTO.CaseFilingAttachmentType(dtTrailingZeroTemp));
        }

        /// <summary>
        /// Takes the stored row from CheckCaseFilingAttachmentTypeAsync and formats each editable
        /// field of the new and stored objects the same way through valNull. Only unequal pairs are
        /// added to strDifferences. CreatedBy and CreatedOn are not compared, so they cannot change
        /// here. Example: if only IsRequired moves from False to True, strDifferences is ",
        /// IsRequired = &lt;new value&gt;" and Substring(2) drops the leading ", ".
        /// </summary>
        public static async Task<List<CaseFilingAttachmentType>> CaseFilingAttachmentTypeAsync(CaseFilingAttachmentType Temp)
        {
            await BusinessLogic.ValidateBeforePost(Temp, Utils.CrudAction.Edit);

            #region neglect_these_loops
            string strDifferences = "", strWhereKey = "", strValueTemp1 = "", strValueTemp0 = "";
            #endregion

            CaseFilingAttachmentType Old = await CheckCaseFilingAttachmentTypeAsync(Temp);
            strValueTemp1 = Utils.valNull(Temp.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhereKey = strWhereKey + @" and ifnull(EntryID,0) = " + strValueTemp1;
            strValueTemp1 = Utils.valNull(Temp.CaseFilingAttachmentTypeName);
            strValueTemp0 = Utils.valNull(Old.CaseFilingAttachmentTypeName);
            if (strValueTemp1 != strValueTemp0) strDifferences = strDifferences + @", CaseFilingAttachmentTypeName = " + strValueTemp1;
            strValueTemp1 = Utils.valNull(Temp.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strValueTemp0 = Utils.valNull(Old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (strValueTemp1 != strValueTemp0) strDifferences = strDifferences + @", IsRequired = " + strValueTemp1;
            strValueTemp1 = Utils.valNull(Temp.UpdatedBy.ToString(), true);
            strValueTemp0 = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (strValueTemp1 != strValueTemp0) strDifferences = strDifferences + @", UpdatedBy = " + strValueTemp1;
            strValueTemp1 = Utils.valNull(Utils.ToDateString(Temp.UpdatedOn));
            strValueTemp0 = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (strValueTemp1 != strValueTemp0) strDifferences = strDifferences + @", UpdatedOn = " + strValueTemp1;
            strValueTemp1 = Utils.valNull(Temp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValueTemp0 = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValueTemp1 != strValueTemp0) strDifferences = strDifferences + @", IsDeleted = " + strValueTemp1;
            // Returns null, not an empty list, when nothing differs, and no update is sent;
            // callers must treat null as "no change".
            if (strDifferences == "") return (null);

            SqlDataReader dtTrailingZeroTemp = await Utils.K(AlertMessages.CaseFilingAttachmentType_Created_Successfully, strDifferences.Substring(2), strWhereKey.Substring(5).Replace(@"`,`", @"`,``"));
            return (DTO.CaseFilingAttachmentType(dtTrailingZeroTemp));
        }

        /// <summary>
        /// Runs validation, then CheckCaseFilingAttachmentTypeAsync, then passes a key condition on
        /// EntryID to Utils.M and returns its int as is.
        /// </summary>
        public static async Task<int> DeleteCaseFilingAttachmentTypeAsync(CaseFilingAttachmentType Temp)
        {
            await BusinessLogic.ValidateBeforePost(Temp, Utils.CrudAction.Delete);

            #region neglect_these_loops
            string strWhereKey = "", strElementTemp = "";
            #endregion

            // Old is not read afterwards; the call is made for its checks, which throw on a
            // missing row, a changed SysRowVersion or denied access.
            CaseFilingAttachmentType Old = await CheckCaseFilingAttachmentTypeAsync(Temp);
            strElementTemp = Temp.EntryID.ToString(CultureInfo.InvariantCulture);
            if(String.IsNullOrEmpty(strElementTemp)) strElementTemp = "NULL";
            strWhereKey = strWhereKey + @" and ifnull(EntryID,0) = " + strElementTemp;

            int intTemp = await Utils.M(AlertMessages.CaseFilingAttachmentType_Created_Successfully, strWhereKey.Substring(5).Replace(@"`,`", @"`,``"));
            return(intTemp);
        }

        /// <summary>
        /// Reloads the row through the int overload of CaseFilingAttachmentType and requires
        /// exactly one match and an equal SysRowVersion. When UpdatedBy and the stored CreatedBy
        /// are both set and differ, any Config rows for the updater allow the change. Otherwise, if
        /// the creator's UserData record is active and not deleted, the first cell of the
        /// GetDTAsync result must differ from Static.Zero. Example: creator 5, updater 7, no Config
        /// rows, user 5 active, cell "0" → throws. A missing, inactive or deleted creator lets the
        /// change through.
        /// </summary>
        private static async Task<CaseFilingAttachmentType> CheckCaseFilingAttachmentTypeAsync(CaseFilingAttachmentType Temp)
        {
            List<CaseFilingAttachmentType> lOld = await CaseFilingAttachmentType(Temp.EntryID);
            if (lOld == null || lOld.Count != 1) throw new Exception(@"Record not found.");
            CaseFilingAttachmentType Old = lOld[0];
            if (Old.SysRowVersion != Temp.SysRowVersion) throw new Exception(AlertMessages.Data_has_changed_please_refresh_and_try_again);
            if (Temp.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != Temp.UpdatedBy.Value)
            {
                List<Config> lTemp = await DTO.Config(Models.Config.ALL(Temp.UpdatedBy.Value.ToString()));
                if (lTemp != null && lTemp.Count > 0)
                    return (Old);

                List<UserData> udTemp = await DTO.UserData(Models.UserData.ALL(Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), Utils.GetSessionValue(Sessions.SessionID, "NULL"), Old.CreatedBy.Value.ToString(), 1, 1));
                if (udTemp != null && udTemp.Count > 0 && udTemp[0].IsActive && !udTemp[0].IsDeleted)
                {
                    System.Data.DataTable dtTemp = await Utils.GetDTAsync("c_TieuserXUsers xUser on xUser.TieUserEntryid = (select tieuserentryid from admuser where entryid = " + Temp.UpdatedBy.Value.ToString() + ", " + Old.CreatedBy.Value.ToString() + "));", false, "", "");

                    if (dtTemp == null || dtTemp.Rows.Count == 0 || dtTemp.Rows[0][0].ToString() == Static.Zero)
                        throw new Exception(@"Access denied to backdated data.");

                    dtTemp = null;
                }

                lTemp = null;
                udTemp = null;
            }

            return (Old);
        }
    }
}
