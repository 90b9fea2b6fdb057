/*
 * Reads, creates, edits and deletes BankAccountGroup rows, and reads related
 * PayRollProcessProcessingException rows. Reads pass a built text to Utils.V and convert the
 * reader with DTO. Writes run BusinessLogic.ValidateBeforePost, then build delimited texts from
 * the Models.BankAccountGroup field constants and hand them to Utils.I, K or M. Edit and Delete
 * first call RetrieveForUpdate, which reloads the row, compares SysRowVersion and may check the
 * creator's edit rights, so a stale or forbidden row throws before any write.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        #region METHODS

        public static async System.Threading.Tasks.Task<List<BankAccountGroup>> RetrieveAll()
        {
            // This reads the first page at the default size with an empty search text.
            SqlDataReader o = await Utils.V(Models.BankAccountGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankAccountGroup(o);
        }
        public static async System.Threading.Tasks.Task<List<BankAccountGroup>> BankAccountGroup(int nEntryID)
        {
            // The id is appended to the single-row prefix in invariant format.
            SqlDataReader o = await Utils.V(Models.BankAccountGroup.ONE_BankAccountGroup + nEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BankAccountGroup(o);
        }
        public static async System.Threading.Tasks.Task<List<BankAccountGroup>> BankAccountGroup(string KeyWord1, string KeyWord2)
        {
            int nKeyWord1;
            // KeyWord1 must equal Utils.Null once lower-cased, or parse as an int. The parsed
            // number is discarded and the original text is appended.
            if (KeyWord1.ToLower() != Utils.Null && !int.TryParse(KeyWord1, out nKeyWord1)) throw new Exception(Models.BankAccountGroup.CMsgInvalidKeyWord1);
            // KeyWord2 may be at most 250 characters, so a 251-character name throws before V is
            // reached.
            if (KeyWord2.ToLower() != Utils.Null && KeyWord2.Length > 250) throw new Exception(Models.BankAccountGroup.CMsgKeyWord2TooLong);
            // KeyWord1 is appended bare, while KeyWord2 goes through SingleQuotesExceptNull.
            SqlDataReader o = await Utils.V(Models.BankAccountGroup.UNIQUE_BankAccountGroup_KeyWord1 + KeyWord1 + Models.BankAccountGroup.UNIQUE_BankAccountGroup_KeyWord2 + Utils.SingleQuotesExceptNull(KeyWord2));
            return DTO.BankAccountGroup(o);
        }
        public static async System.Threading.Tasks.Task<List<PayRollProcessProcessingException>> RetrieveRelational(string IDName, int IDValue, int nTop, string OrderBy)
        {
            // OrderBy is appended directly after the ALL text, so it is checked by
            // IsFilterCondition first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader o = await Utils.V(Models.PayRollProcessProcessingException.ALL(IDName, IDValue, nTop) + OrderBy);
            return DTO.PayRollProcessProcessingException(o);
        }

        public static async System.Threading.Tasks.Task<List<BankAccountGroup>> Create(BankAccountGroup oBankAccountGroup)
        {
            #region VALIDATION

            // Creation is validated before any text is built.
            await BusinessLogic.ValidateBeforePost(oBankAccountGroup, Utils.CrudAction.Create);
            #endregion

            // FieldNames collects column names, FieldContents the values, and FieldParameters
            // "name = value" pairs, each led by Utils.Delimiter. FieldVariables collects "@parM"
            // name:value entries.
            string FieldVariables=""; string FieldNames="";
            string FieldContents=""; string FieldParameters=""; string sValue="";
            sValue=Utils.valNull(oBankAccountGroup.ParentFK.ToString(),true);FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldParentFK;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldParentFK + Utils.Eq + sValue;
			// Only ParentFK and BankAccountGroupName are added to FieldVariables. The remaining
			// columns appear only in the three other texts.
			FieldVariables=FieldVariables + "@parM" + Models.BankAccountGroup.CFieldParentFK + ":" + sValue;
			sValue=Utils.valNull(oBankAccountGroup.BankAccountGroupName);FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldBankAccountGroupName;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldBankAccountGroupName + Utils.Eq + sValue;
			FieldVariables=FieldVariables + "@parM" + Models.BankAccountGroup.CFieldBankAccountGroupName + ":" + sValue;
			sValue=Utils.valNull(oBankAccountGroup.Notes);FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldNotes;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldNotes + Utils.Eq + sValue;
			sValue=Utils.valNull(oBankAccountGroup.CreatedBy.ToString(),true);FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldCreatedBy;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldCreatedBy + Utils.Eq + sValue;
			sValue=Utils.valNull(Utils.ToDateString(oBankAccountGroup.CreatedOn));FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldCreatedOn;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldCreatedOn + Utils.Eq + sValue;
			// UpdatedBy and UpdatedOn are always stored as Utils.Null and IsDeleted as Utils.Zero,
			// whatever the object holds.
			sValue=Utils.Null;FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldUpdatedBy;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldUpdatedBy + Utils.Eq + sValue;
			sValue=Utils.Null;FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldUpdatedOn;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldUpdatedOn + Utils.Eq + sValue;
			sValue=Utils.Zero;FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldIsDeleted;
			FieldContents=FieldContents+ Utils.Delimiter + sValue;
			FieldParameters=FieldParameters + Utils.Delimiter + Models.BankAccountGroup.CFieldIsDeleted + Utils.Eq + sValue;
			// TwoChars strips the leading delimiter of the first three texts. FiveChars removes
			// the first five characters of FieldVariables, the length of "@parM". For example,
			// "@parMA:1@parMB:2" becomes "A:1@parMB:2". Every remaining Utils.TellTale is then
			// removed.
			SqlDataReader o= await Utils.I(
				Models.BankAccountGroup.CTableName
				,FieldNames.Substring(Utils.TwoChars)
            	,FieldContents.Substring(Utils.TwoChars)
            	,FieldParameters.Substring(Utils.TwoChars)
				,FieldVariables.Substring(Utils.FiveChars).Replace(Utils.TellTale,string.Empty));

            return DTO.BankAccountGroup(o);
        }

        public static async System.Threading.Tasks.Task<List<BankAccountGroup>> Edit(BankAccountGroup oBankAccountGroup)
        {
            #region VALIDATION

            await BusinessLogic.ValidateBeforePost(oBankAccountGroup, Utils.CrudAction.Edit);

            #endregion

            string FieldNames = ""; string FieldContents = "";
            string sValue = ""; string sValueOld=""; 
            // This throws when the row is missing, its SysRowVersion differs, or the rights check
            // fails.
            BankAccountGroup oBankAccountGroupOld = await RetrieveForUpdate(oBankAccountGroup);

            sValue = Utils.valNull(oBankAccountGroup.EntryID.ToString(CultureInfo.InvariantCulture),true);
			// FieldContents holds only the key condition and gets no delimiter. Its first
			// FiveChars characters are cut before the call, so the cut depends on how
			// CFieldEntryID begins.
			FieldContents=FieldContents + Models.BankAccountGroup.CFieldEntryID + Utils.Eq + sValue;
			sValue=Utils.valNull(oBankAccountGroup.ParentFK.ToString(),true);
            sValueOld = Utils.valNull(oBankAccountGroupOld.ParentFK.ToString(),true);
            // Each column is sent only if its formatted new value differs from the stored one.
            if (sValue != sValueOld) FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldParentFK + Utils.Eq + sValue;

            sValue = Utils.valNull(oBankAccountGroup.BankAccountGroupName);
            sValueOld = Utils.valNull(oBankAccountGroupOld.BankAccountGroupName);
            if (sValue != sValueOld) FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldBankAccountGroupName + Utils.Eq + sValue;

            sValue = Utils.valNull(oBankAccountGroup.Notes);
            sValueOld = Utils.valNull(oBankAccountGroupOld.Notes);
            if (sValue != sValueOld) FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldNotes + Utils.Eq + sValue;

            // A nullable id with no value formats as an empty string, so two nulls compare equal.
            sValue=Utils.valNull(oBankAccountGroup.UpdatedBy.ToString(),true);
            sValueOld = Utils.valNull(oBankAccountGroupOld.UpdatedBy.ToString(),true);
            if (sValue != sValueOld) FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldUpdatedBy + Utils.Eq + sValue;
			sValue=Utils.valNull(Utils.ToDateString(oBankAccountGroup.UpdatedOn));
            sValueOld = Utils.valNull(Utils.ToDateString(oBankAccountGroupOld.UpdatedOn));
            if (sValue != sValueOld) FieldNames=FieldNames+Utils.Delimiter + Models.BankAccountGroup.CFieldUpdatedOn + Utils.Eq + sValue;

            sValue = Utils.valNull(oBankAccountGroup.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(oBankAccountGroupOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (sValue != sValueOld) FieldNames = FieldNames + Utils.Delimiter + Models.BankAccountGroup.CFieldIsDeleted + Utils.Eq + sValue;
            
            // When no column changed, the method returns null without calling K.
            if (FieldNames=="") return null;

            // K receives the table name, the changes without their leading delimiter, and the
            // trimmed key condition.
            SqlDataReader o = await Utils.K(
                Models.BankAccountGroup.CTableName
                ,FieldNames.Substring(Utils.TwoChars)
                , FieldContents.Substring(Utils.FiveChars).Replace(Utils.TellTale,string.Empty));

            return DTO.BankAccountGroup(o);
        }
        
        public static async System.Threading.Tasks.Task<int> Delete(BankAccountGroup oBankAccountGroup)
        {
            #region VALIDATION

            await BusinessLogic.ValidateBeforePost(oBankAccountGroup, Utils.CrudAction.Delete);

            #endregion

            string FieldContents=""; string sEntryID="";

            // This runs the same existence, version and rights checks as Edit, before the delete.
            BankAccountGroup oBankAccountGroupOld = await RetrieveForUpdate(oBankAccountGroup);
            sEntryID = oBankAccountGroup.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = Utils.Null;
            FieldContents += Models.BankAccountGroup.CFieldEntryID + Utils.Eq + sEntryID;
            // The key condition is trimmed as in Edit, and the int from M is returned.
            return await Utils.M(Models.BankAccountGroup.CTableName, FieldContents.Substring(Utils.FiveChars).Replace(Utils.TellTale,string.Empty));
        }

        private static async System.Threading.Tasks.Task<BankAccountGroup> RetrieveForUpdate(BankAccountGroup oBankAccountGroup)
        {
            List<BankAccountGroup> oBankAccountGroups = await BankAccountGroup(oBankAccountGroup.EntryID);
            // Anything but exactly one stored row throws CMsgRecordNotFound.
            if (oBankAccountGroups == null || oBankAccountGroups.Count != 1) throw new Exception(Models.BankAccountGroup.CMsgRecordNotFound);
            BankAccountGroup oBankAccountGroupOld = oBankAccountGroups[0];
            // A different SysRowVersion means the row changed after the caller read it.
            if (oBankAccountGroupOld.SysRowVersion != oBankAccountGroup.SysRowVersion) throw new Exception(Models.BankAccountGroup.CMsgRecordChanged);

            // Rights are checked only when the editor and the creator are both known and differ.
            if (oBankAccountGroup.UpdatedBy.HasValue && oBankAccountGroupOld.CreatedBy.HasValue && oBankAccountGroupOld.CreatedBy.Value != oBankAccountGroup.UpdatedBy.Value)
            {
                List<Config> oConfigs = await DTO.Config(Utils.SqlConfigByUserPrefix + oBankAccountGroup.UpdatedBy.Value.ToString() + Utils.SqlConfigByUserSuffix);
                // A Config entry for the editing user allows the change without further checks.
                if (oConfigs != null && oConfigs.Count > 0) return oBankAccountGroupOld;

                // Missing session values fall back to Utils.Null, and the query asks for one row
                // on the first page of the creator's data.
                List<UserData> oUsers = await DTO.UserData(Utils.SqlUserDataSelect + Utils.GetSessionValue(Sessions.UserEntryID, Utils.Null)
                    + Utils.SqlUserDataSessionID + Utils.GetSessionValue(Sessions.SessionID, Utils.Null)
                    + Utils.SqlUserDataEntryID + oBankAccountGroupOld.CreatedBy.Value.ToString()
                    + Utils.SqlUserDataCurrentPage + Utils.One.ToString()
                    + Utils.SqlUserDataItemsPerPage + Utils.One.ToString());
                // The branch-rights query runs only for an existing, active, non-deleted creator.
                // Otherwise the change is allowed.
                if (oUsers != null && oUsers.Count > 0 && oUsers[0].IsActive && !oUsers[0].IsDeleted)
                {
                    DataTable dtRights = await Utils.GetDTAsync(Models.BankAccountGroup.CSqlCheckEditRightsPrefix + oBankAccountGroup.UpdatedBy.Value.ToString() + Utils.Delimiter + oBankAccountGroupOld.CreatedBy.Value.ToString() + Models.BankAccountGroup.CSqlCheckEditRightsSuffix, false, "", "");
                    // No rows, or a first cell equal to Utils.Zero, denies the change with
                    // CMsgNoEditRights.
                    if (dtRights == null || dtRights.Rows.Count == 0 || dtRights.Rows[0][0].ToString() == Utils.Zero) throw new Exception(Models.BankAccountGroup.CMsgNoEditRights);
                }
            }
            return oBankAccountGroupOld;
        }
        #endregion
    }
}
