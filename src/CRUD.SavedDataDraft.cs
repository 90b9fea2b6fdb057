/*
 * Reads saved data drafts and updates or deletes them after guarding the write.
 * UpdateSavedDataDraft and DeleteSavedDataDraft each await BusinessLogic.ValidateBeforePost and
 * then GetSavedDataDraftForUpdate. That method reloads the row by EntryID, rejects a changed
 * SysRowVersion, and applies config, user and role checks when the updater is not the creator.
 * Update sends only columns whose formatted value changed and returns null when none did. The
 * SavedDataDraft overloads build SELECT text from the model's ALL output or fixed queries,
 * checking filters with IsFilterCondition and field names with IsColumnName where they accept
 * them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD



    {
        //SaveDraftData

        public static async Task<List<SavedDataDraft>> UpdateSavedDataDraft(SavedDataDraft SavedDataDraftRow)
        {
            await BusinessLogic.ValidateBeforePost(SavedDataDraftRow, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string CustomChanges = "";
            string UpdateStr = "";

            string ValString;
            string ValString2;

            // oldRow is the baseline for every comparison below, so this call must come before
            // them. It also throws on a stale or refused update.
            var oldRow = await CRUD.GetSavedDataDraftForUpdate(SavedDataDraftRow);

            ValString = SavedDataDraftRow.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            // UpdateStr gets the EntryID condition after a ";" that Substring(1) later strips, so
            // the row is picked by EntryID alone.
            UpdateStr = UpdateStr + ";" + "EntryID=" + ValString;

            ValString = SavedDataDraftRow.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            ValString2 = oldRow.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Each column is compared as formatted text and added to CustomChanges, with a leading
            // ", ", only when it differs. CreatedBy and CreatedOn are never compared.
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "NoncorporateFK=" + ValString;

            ValString = SavedDataDraftRow.MenuName.valNull();
            ValString2 = oldRow.MenuName.valNull();
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "MenuName=" + ValString;

            ValString = SavedDataDraftRow.JsonDataDraft.valNull();
            ValString2 = oldRow.JsonDataDraft.valNull();
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "JsonDataDraft=" + ValString;

            ValString = SavedDataDraftRow.Notes.valNull();
            ValString2 = oldRow.Notes.valNull();
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "Notes=" + ValString;

            ValString = SavedDataDraftRow.UpdatedBy.ToString().valNull(true);
            ValString2 = oldRow.UpdatedBy.ToString().valNull(true);
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "UpdatedBy=" + ValString;

            ValString = SavedDataDraftRow.UpdatedOn.ToDateString().valNull();
            ValString2 = oldRow.UpdatedOn.ToDateString().valNull();
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "UpdatedOn=" + ValString;

            ValString = SavedDataDraftRow.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            ValString2 = oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (ValString != ValString2) CustomChanges = CustomChanges + ", " + "IsDeleted=" + ValString;


            // When nothing changed, no update is sent and null is returned, not an empty list.
            if (CustomChanges == "")
            {
                return null;
            }

            // CustomChanges.Substring(2) drops the first ", ", and the result of Utils.K goes
            // straight to DTO.SavedDataDraft.
            return DTO.SavedDataDraft(await ErpWeb.Services.MyCode.Utils.K("SavedDataDraft", CustomChanges.Substring(2), UpdateStr.Substring(1).Replace(", ", "';")));
        }

        public static async Task<int> DeleteSavedDataDraft(SavedDataDraft SavedDataDraftRow)
        {
            await BusinessLogic.ValidateBeforePost(SavedDataDraftRow, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string ValString = "";
            // oldRow is not used afterwards; GetSavedDataDraftForUpdate runs for the exceptions it
            // throws.
            var oldRow = await CRUD.GetSavedDataDraftForUpdate(SavedDataDraftRow);
            ValString = SavedDataDraftRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValString))
            {
                ValString = "null";
            }

            string ToAdd = ";" + "EntryID=" + ValString;

            // The condition is "EntryID=<id>" once the leading ";" is cut, and the count from
            // Utils.M is returned.
            return await ErpWeb.Services.MyCode.Utils.M("SavedDataDraft", ToAdd.Substring(1).Replace(", ", "';"));
        }

        private static async Task<SavedDataDraft> GetSavedDataDraftForUpdate(SavedDataDraft SavedDataDraftRow)
        {
            // Exactly one row must come back for the EntryID, otherwise an exception is thrown. A
            // SysRowVersion mismatch then throws "mod".
            var SavedDataDraftList = await CRUD.SavedDataDraft(SavedDataDraftRow.EntryID);
            if (SavedDataDraftList == null || SavedDataDraftList.Count != 1)
            {
                throw new Exception("");
            }

            var oldRow = SavedDataDraftList[0];
            if (oldRow.SysRowVersion != SavedDataDraftRow.SysRowVersion) throw new Exception("mod");

            // These checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (SavedDataDraftRow.UpdatedBy != null && oldRow.CreatedBy != null && oldRow.CreatedBy.Value != SavedDataDraftRow.UpdatedBy.Value)
            {
                List<Config> LstConfig = await DTO.Config("WHERE UserEntryID_FK=" + SavedDataDraftRow.UpdatedBy.Value.ToString() + " AND ConfigName='SecurityUpgrade123L'");

                // A matching config row for the updater skips the user and role checks; the code
                // goes on only when none is found.
                if (LstConfig == null || LstConfig.Count == 0)
                {
                    List<UserData> LstUserData = await DTO.UserData("WHERE EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID_FK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND LocalRoleEntryID=" + oldRow.CreatedBy.Value.ToString() + " AND ForceNoRole=" + 1.ToString() + " AND IsActive=" + 1.ToString());
                    // The role query runs only for an active, undeleted first user row. With no
                    // such row, the update is allowed.
                    if (LstUserData != null && LstUserData.Count > 0 && LstUserData[0].IsActive && LstUserData[0].IsDeleted == false)
                    {
                        var ds = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT RoleEntryID FROM UserRole WHERE UserEntryID_FK=" + SavedDataDraftRow.UpdatedBy.Value.ToString() + " AND RoleEntryID=" + oldRow.CreatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0", false, "", "");
                        // The update is refused when the query gives no table, no rows, or a first
                        // RoleEntryID of "1".
                        if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You can only perform this action if you have an administrator role in the user who created this record in the first place ERPE1238");
                        }
                        ds = null;
                    }
                    LstConfig = null;
                    LstUserData = null;
                }
            }
            return oldRow;

        }

        public static async Task<List<SavedDataDraft>> SavedDataDraft(string SQLWhere)
        {
            // SQLWhere is appended raw to the default-page ALL text, so it must pass
            // IsFilterCondition or an exception is thrown.
            if (!IsFilterCondition(SQLWhere)) throw new Exception("Invalid filter");
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SavedDataDraft.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + SQLWhere);
            return DTO.SavedDataDraft(R);
        }

        public static async Task<List<SavedDataDraft>> SavedDataDraft(int EntryIDVal)
        {
            // The ID is formatted with the invariant culture and joined into a fixed SELECT on
            // dbo.SavedDataDraft.
            var R = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.SavedDataDraft WHERE EntryID=" + EntryIDVal.ToString(CultureInfo.InvariantCulture));
            return DTO.SavedDataDraft(R);
        }


        public static async Task<List<SavedDataDraft>> SavedDataDraft(string NoncorporateFK, string MenuName)
        {
            int NoncorporateFKVal;
            // Either argument may be the text "null" in any letter case, which becomes an IS NULL
            // test. Otherwise NoncorporateFK must parse as an int. A null string throws at
            // ToLower.
            if (NoncorporateFK.ToLower() != "null" && !int.TryParse(NoncorporateFK, out NoncorporateFKVal))
            {
                throw new Exception("ERPE16784DIR");
            }

            // A MenuName other than "null" that is longer than 250 characters throws.
            if (MenuName.ToLower() != "null" && MenuName.Length > 250)
            {
                throw new Exception("ERPE1238406");
            }

            // For example, ("12", "Sales") gives "WHERE NoncorporateFK=12 AND MenuName=" followed
            // by the SingleQuotesExceptNull text for Sales, while ("NULL", "null") gives
            // "NoncorporateFK IS NULL AND MenuName IS NULL".
            var R = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM SavedDataDraft WHERE NoncorporateFK" + (NoncorporateFK.ToLower() == "null" ? " IS NULL" : "=" + NoncorporateFK) + " AND MenuName" + (MenuName.ToLower() == "null" ? " IS NULL" : "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(MenuName)));
            return DTO.SavedDataDraft(R);
        }


        public static async Task<List<SavedDataDraft>> SavedDataDraft(string Pg, int SysSchemaTable_FK, int SysSchemaTableField_FK)
        {
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SavedDataDraft.ALL(Pg, SysSchemaTable_FK, SysSchemaTableField_FK));
            return DTO.SavedDataDraft(R);
        }

        public static async Task<List<SavedDataDraft>>

        SavedDataDraft(string Pg, int SysSchemaTable_FK, int SysSchemaTableField_FK, string SQLWhere)
        {
            // SQLWhere is checked with IsFilterCondition before it is appended after the ALL text.
            if (!IsFilterCondition(SQLWhere)) throw new Exception("Invalid filter");
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SavedDataDraft.ALL(Pg, SysSchemaTable_FK, SysSchemaTableField_FK) + SQLWhere);
            return DTO.SavedDataDraft(R);
        }

        public static async Task<List<SavedDataDraft>> SavedDataDraft(string Pg, string FieldName, int FieldValue, int SysSchemaTable_FK, int SysSchemaTableField_FK)
        {
            // FieldName must pass IsColumnName, or an ArgumentException naming the parameter is
            // thrown. The value is appended as " AND FieldName=<value>" in the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SavedDataDraft.ALL(Pg, SysSchemaTable_FK, SysSchemaTableField_FK) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SavedDataDraft(R);
        }
    }
}
