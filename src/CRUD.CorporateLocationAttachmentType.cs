/*
 * Lists, creates, updates and deletes CorporateLocationAttachmentType rows. It assembles SQL text
 * from Defaults, Const and SQLField pieces, passes it to Utils.V, Utils.I, Utils.K or Utils.M, and
 * maps results with DTO.CorporateLocationAttachmentType. Edit and Delete both call
 * BusinessLogic.ValidateBeforePost and then CorporateLocationAttachmentType_Validate. That
 * validator re-reads the row by EntryID and throws on a missing row, a changed SysRowVersion or an
 * updater without rights over the creator's record. Create fills fixed audit values rather than
 * taking them from the input, and Edit sends only the columns that differ from the stored row.
 */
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
        /// Get all records CorporateLocationAttachmentType
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CorporateLocationAttachmentType>> CorporateLocationAttachmentType()
        {
            // Unfiltered listing through the model's paged ALL query, with an empty keyword and
            // the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CorporateLocationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateLocationAttachmentType(dr);
        }

        /// <summary>
        /// Get CorporateLocationAttachmentType
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<CorporateLocationAttachmentType>> CorporateLocationAttachmentType(int EntryID)
        {
            // The table is named without a schema prefix here, and the invariant-culture id keeps
            // the text to digits and a sign. The validator below treats anything but exactly one
            // row as not found.
            SqlDataReader dr = await Utils.V("select * from CorporateLocationAttachmentType where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateLocationAttachmentType(dr);
        }

        /// <summary>
        /// Get CorporateLocationAttachmentType by filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static async Task<List<CorporateLocationAttachmentType>> CorporateLocationAttachmentType_By_Filter(string filter)
        {
            // The 150-character limit is skipped when the lower-case filter equals Const.SqlNull,
            // and a null filter throws at ToLower. Because the value follows LIKE, % and _ in it
            // act as wildcards, so "Inv%" matches every name starting with Inv.
            if (filter.ToLower() != Const.SqlNull && filter.Length > 150) throw new Exception("Filter is too long");

            SqlDataReader dr = await Utils.V("select * from CorporateLocationAttachmentType where CorporateLocationAttachmentTypeName like " + Utils.SingleQuotesExceptNull(filter));
            return DTO.CorporateLocationAttachmentType(dr);
        }

        /// <summary>
        /// Check apakah data boleh didelete
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private static async Task<CorporateLocationAttachmentType> CorporateLocationAttachmentType_Validate(CorporateLocationAttachmentType Row)
        {
            // Called by Edit and Delete before they build any SQL; the row it returns is what Edit
            // compares against.
            List<CorporateLocationAttachmentType> OldRows = await CRUD.CorporateLocationAttachmentType(Row.EntryID);
            // Zero rows and several rows both end in Messages.Data_not_found.
            if (OldRows == null || OldRows.Count != 1) throw new Exception(Messages.Data_not_found);
            var OldRow = OldRows[0];

            // A differing SysRowVersion means the row changed after the caller read it, so the
            // write is refused.
            if (OldRow.SysRowVersion != Row.SysRowVersion) throw new Exception(Messages.Data_has_been_updated_by_other_user);

            // Permission checks apply only when both user ids are known and the updater is not the
            // creator.
            if (Row.UpdatedBy.HasValue && OldRow.CreatedBy.HasValue && OldRow.CreatedBy.Value != Row.UpdatedBy.Value)
            {
                // Any Config row matching the updater's EntryID together with
                // Const.isAllowedToUpdateOtherUserDepartment grants the update without further
                // checks.
                List<Config> Configs = await DTO.Config("EntryID=" + Row.UpdatedBy.Value.ToString() + Defaults.SqlAnd + Const.isAllowedToUpdateOtherUserDepartment);
                if (Configs == null || Configs.Count == 0)
                {
                    // Looks up the responsible user linked to the current session's user and
                    // session ids, with Const.SqlNull when absent, and to the record's creator.
                    List<UserData> UserDatas = await DTO.UserData("UserData.EntryID IN (SELECT Responsible FROM UserProfile WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Const.SqlNull) + Defaults.SqlAnd + "SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Const.SqlNull) + " AND CreatedBy = " + OldRow.CreatedBy.Value.ToString() + Defaults.SqlAnd + "IsResponsible = " + 1.ToString() + Defaults.SqlAnd + "IsActive = " + 1.ToString());
                    // When no active, non-deleted user comes back, the level check is skipped and
                    // the stored row is returned.
                    if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                    {
                        // Level is 1 for the 'Manager' level and 2 otherwise, and a row exists
                        // only when the updater is listed in UserResponsible as responsible for
                        // the creator. A manager passes; a non-manager, or an updater not
                        // responsible for the creator, gets Messages.User_not_allowed_to_update.
                        DataTable dtLevel = await Utils.GetDTAsync("SELECT CASE WHEN level='Manager' THEN 1 ELSE 2 END as Level FROM [UserData] " +
                           "INNER JOIN [UserLevel] ON UserData.Role = UserLevel.EntryID " +
                           "where UserData.EntryID = " + Row.UpdatedBy.Value + Defaults.SqlAnd +
                           "UserData.EntryID IN(SELECT Responsible FROM UserResponsible WHERE UserEntryID = " + OldRow.CreatedBy.Value + ")");
                        if (dtLevel == null || dtLevel.Rows.Count == 0 || dtLevel.Rows[0][0].ToString() == 2.ToString(CultureInfo.InvariantCulture)) throw new Exception(Messages.User_not_allowed_to_update);
                        dtLevel = null;
                    }
                    UserDatas = null;
                }
                Configs = null;
            }

            // Reached only after every check passed or was skipped as described above.
            return OldRow;
        }

        /// <summary>
        /// Insert CorporateLocationAttachmentType
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static async Task<List<CorporateLocationAttachmentType>> Create(CorporateLocationAttachmentType x)
        {
            // Validation for CrudAction.Create runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

            // Four strings grow together, each piece starting with a separator. Fields lists the
            // columns, Values holds the values in the same order, Data holds the column = value
            // pairs, and Conditions holds only the type name. Before Utils.I, two characters are
            // cut from the front of Fields, Values and Data and five from Conditions, so those
            // leading separators must be exactly that long.
            string Fields = "";
            string Conditions = "";
            string Values = "";
            string Data = "";
            string CorporateLocationAttachmentTypeName = "";
            string IsRequired = "";
            string CreatedBy = "";
            string CreatedOn = "";
            string UpdatedBy = "";
            string UpdatedOn = "";
            string IsDeleted = "";
                        
            // Data                        
            CorporateLocationAttachmentTypeName = Utils.valNull(x.CorporateLocationAttachmentTypeName);
            // The type name is the only column placed in Conditions.
            Conditions = Conditions + Defaults.SqlAnd + SQLField.CorporateLocationAttachmentTypeName + Const.Equal + CorporateLocationAttachmentTypeName;
            Values = Values + Defaults.sqlComa + CorporateLocationAttachmentTypeName;
            Fields = Fields + Defaults.sqlComa + SQLField.CorporateLocationAttachmentTypeName;
            Data = Data + ", " + SQLField.CorporateLocationAttachmentTypeName + Const.Equal + CorporateLocationAttachmentTypeName;

            // IsRequired is passed to valNull with true, like the numeric and flag columns; the
            // text and date columns are not.
            IsRequired = Utils.valNull(x.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + Defaults.sqlComa + IsRequired;
            Fields = Fields + Defaults.sqlComa + SQLField.IsRequired;
            Data = Data + ", " + SQLField.IsRequired + Const.Equal + IsRequired;

            CreatedBy = Utils.valNull(x.CreatedBy.ToString(), true);
            Values = Values + Defaults.sqlComa + CreatedBy;
            Fields = Fields + Defaults.sqlComa + SQLField.CreatedBy;
            Data = Data + ", " + SQLField.CreatedBy + Const.Equal + CreatedBy;

            // CreatedOn goes in as the text Utils.ToDateString makes from the input.
            CreatedOn = Utils.valNull(Utils.ToDateString(x.CreatedOn));
            Values = Values + Defaults.sqlComa + CreatedOn;
            Fields = Fields + Defaults.sqlComa + SQLField.CreatedOn;
            Data = Data + ", " + SQLField.CreatedOn + Const.Equal + CreatedOn;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the input. A new row always starts with
            // Const.SqlNull for both update fields and Const.False for IsDeleted.
            UpdatedBy = Const.SqlNull;
            Values = Values + Defaults.sqlComa + UpdatedBy;
            Fields = Fields + Defaults.sqlComa + SQLField.UpdatedBy;
            Data = Data + ", " + SQLField.UpdatedBy + Const.Equal + UpdatedBy;

            UpdatedOn = Const.SqlNull;
            Values = Values + Defaults.sqlComa + UpdatedOn;
            Fields = Fields + Defaults.sqlComa + SQLField.UpdatedOn;
            Data = Data + ", " + SQLField.UpdatedOn + Const.Equal + UpdatedOn;

            IsDeleted = Const.False;
            Values = Values + Defaults.sqlComa + IsDeleted;
            Fields = Fields + Defaults.sqlComa + SQLField.IsDeleted;
            Data = Data + ", " + SQLField.IsDeleted + Const.Equal + IsDeleted;
                      
            // Insert
            SqlDataReader dr = await Utils.I("CorporateLocationAttachmentType", Fields.Substring(2), Values.Substring(2), Data.Substring(2), Conditions.Substring(5).Replace(Defaults.SqlAnd, Defaults.SqlAnd));
            // The reader from the insert is mapped the same way as the select results.
            return DTO.CorporateLocationAttachmentType(dr);
        }

        /// <summary>
        /// Update CorporateLocationAttachmentType
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        public static async Task<List<CorporateLocationAttachmentType>> Edit(CorporateLocationAttachmentType Row)
        {
            // After validation, the stored row is loaded through
            // CorporateLocationAttachmentType_Validate. It throws on a missing row, a version
            // mismatch or missing rights, so no update text is built in those cases.
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Edit);

            // Get database value
            CorporateLocationAttachmentType OldRow = await CRUD.CorporateLocationAttachmentType_Validate(Row);

            string Conditions = "";
            string Data = "";
            string IsRequired = "";
            string UpdatedBy = "";
            string UpdatedOn = "";
            string IsDeleted = "";
            string CorporateLocationAttachmentTypeName = "";
            
            // EntryID alone forms the condition of the update.
            Conditions = Conditions + Defaults.SqlAnd + SQLField.EntryID + Const.Equal + Utils.valNull(Row.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Each column is compared in valNull form against the stored row, and only differing
            // ones are added to Data as ", column = value". CreatedBy and CreatedOn are never
            // compared, so Edit cannot change them.
            if (Utils.valNull(Row.CorporateLocationAttachmentTypeName) != Utils.valNull(OldRow.CorporateLocationAttachmentTypeName))
            {
                CorporateLocationAttachmentTypeName = Utils.valNull(Row.CorporateLocationAttachmentTypeName);
                Data = Data + ", " + SQLField.CorporateLocationAttachmentTypeName + Const.Equal + CorporateLocationAttachmentTypeName;
            }
            
            if (Utils.valNull(Row.IsRequired.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(OldRow.IsRequired.ToString(CultureInfo.InvariantCulture), true))
            {
                IsRequired = Utils.valNull(Row.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                Data = Data + ", " + SQLField.IsRequired + Const.Equal + IsRequired;
            }

            // The incoming UpdatedBy is the same user the validator checked rights for.
            if (Utils.valNull(Row.UpdatedBy.ToString(), true) != Utils.valNull(OldRow.UpdatedBy.ToString(), true))
            {
                UpdatedBy = Utils.valNull(Row.UpdatedBy.ToString(), true);
                Data = Data + ", " + SQLField.UpdatedBy + Const.Equal + UpdatedBy;
            }

            // Dates count as changed only when their ToDateString text differs.
            if (Utils.valNull(Utils.ToDateString(Row.UpdatedOn)) != Utils.valNull(Utils.ToDateString(OldRow.UpdatedOn)))
            {
                UpdatedOn = Utils.valNull(Utils.ToDateString(Row.UpdatedOn));
                Data = Data + ", " + SQLField.UpdatedOn + Const.Equal + UpdatedOn;
            }

            if (Utils.valNull(Row.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(OldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
            {
                IsDeleted = Utils.valNull(Row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                Data = Data + ", " + SQLField.IsDeleted + Const.Equal + IsDeleted;
            }

            // With no changes, null is returned and no update is sent.
            if (Data == "") return null;

            // Substring(2) drops the leading ", " of Data, and Substring(5) drops the leading
            // Defaults.SqlAnd of Conditions.
            SqlDataReader dr = await Utils.K("CorporateLocationAttachmentType", Data.Substring(2), Conditions.Substring(5).Replace(Defaults.SqlAnd, Defaults.SqlAnd));
            return DTO.CorporateLocationAttachmentType(dr);
        }

        /// <summary>
        /// Delete CorporateLocationAttachmentType
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static async Task<int> Delete(CorporateLocationAttachmentType e)
        {
            await BusinessLogic.ValidateBeforePost(e, Utils.CrudAction.Delete);

            string Conditions = "";
            // Run for its checks; a missing row, a version mismatch or lack of rights throws
            // before the delete.
            CorporateLocationAttachmentType Row = await CRUD.CorporateLocationAttachmentType_Validate(e);
            string EntryID = e.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID)) EntryID = Const.SqlNull;
            Conditions = Conditions + Defaults.SqlAnd + SQLField.EntryID + Const.Equal + EntryID;

            // The condition is EntryID only, and the int from Utils.M is returned unchanged.
            return await Utils.M("CorporateLocationAttachmentType", Conditions.Substring(5).Replace(Defaults.SqlAnd, Defaults.SqlAnd));
        }
    }
}
