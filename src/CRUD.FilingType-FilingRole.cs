/*
 * Creates, updates and deletes FilingType rows, and reads FilingRole rows for a user. The table
 * name, column fragments, separators and fixed values all come from OTWB.B lookups. Create packs
 * every column into accumulators for Utils.I. Update and Delete first fetch the stored row through
 * CRUD.FilingTypeCheck; Update then sends only the columns whose text changed to Utils.K, and
 * Delete removes the row by EntryID through Utils.M. The FilingRole readers append caller input to
 * base queries and map the result with DTO.FilingRole.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Create
        public static async Task<List<FilingType>> Create(FilingType FilingType)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(FilingType, Utils.CrudAction.Create);

            // Each accumulator gets one separator-prefixed piece per column. The Substring calls
            // at the end strip the first piece's leading separator, so each accumulator must
            // receive at least one piece before the call.
            string fldNames = "";
            string fldKey = "";
            string fldValues = "";
            string sql = "";
            string fldValue;

            fldValue = Utils.valNull(FilingType.FilingTypeName);
            // Only FilingTypeName feeds fldKey, the condition passed last to Utils.I. Its
            // OTWB.B(1492606) occurrences are replaced by OTWB.B(1492621) there, as the attachment
            // insert does with null comparisons.
            fldKey = fldKey + OTWB.B(1658622) + fldValue;
            fldValues = fldValues + OTWB.B(2226) + fldValue;
            sql = sql + OTWB.B(1658700) + fldValue;
            fldNames = fldNames + OTWB.B(1658667);

            fldValue = Utils.valNull(FilingType.CreatedBy.ToString(), true);
            fldValues = fldValues + OTWB.B(2226) + fldValue;
            sql = sql + OTWB.B(1492308) + fldValue;
            fldNames = fldNames + OTWB.B(1492285);

            fldValue = Utils.valNull(Utils.ToDateString(FilingType.CreatedOn));
            fldValues = fldValues + OTWB.B(2226) + fldValue;
            sql = sql + OTWB.B(1492360) + fldValue;
            fldNames = fldNames + OTWB.B(1492337);

            // These three columns take fixed OTWB.B values rather than anything from the dto.
            fldValue = OTWB.B(1525);
            fldValues = fldValues + OTWB.B(2226) + fldValue;
            sql = sql + OTWB.B(1492412) + fldValue;
            fldNames = fldNames + OTWB.B(1492389);

            fldValue = OTWB.B(1525);
            fldValues = fldValues + OTWB.B(2226) + fldValue;
            sql = sql + OTWB.B(1492464) + fldValue;
            fldNames = fldNames + OTWB.B(1492441);

            fldValue = OTWB.B(1534);
            fldValues = fldValues + OTWB.B(2226) + fldValue;
            sql = sql + OTWB.B(1492516) + fldValue;
            fldNames = fldNames + OTWB.B(1492493);

            return DTO.FilingType(await Utils.I(OTWB.B(2671377), fldNames.Substring(2), fldValues.Substring(2), sql.Substring(2), fldKey.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        //Update
        public static async Task<List<FilingType>> Update(FilingType FilingType)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(FilingType, Utils.CrudAction.Edit);

            string fldNames = "";
            string fldValues = "";
            string fldValue = "";
            string fldValueDB = "";
            // The stored row returned here is the baseline for every comparison below, so it must
            // be fetched before any change is built.
            FilingType rowDB = await CRUD.FilingTypeCheck(FilingType);
            // EntryID goes only into fldValues as the row condition, never into the list of
            // changed columns.
            fldValue = Utils.valNull(FilingType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fldValues = fldValues + OTWB.B(1492638) + fldValue;

            fldValue = Utils.valNull(FilingType.FilingTypeName);
            fldValueDB = Utils.valNull(rowDB.FilingTypeName);
            // A column is added only when its valNull text differs from the stored row's. For
            // example, an unchanged name produces no piece.
            if (fldValue != fldValueDB) fldNames = fldNames + OTWB.B(1658700) + fldValue;

            fldValue = Utils.valNull(FilingType.UpdatedBy.ToString(), true);
            fldValueDB = Utils.valNull(rowDB.UpdatedBy.ToString(), true);
            if (fldValue != fldValueDB) fldNames = fldNames + OTWB.B(1492412) + fldValue;

            fldValue = Utils.valNull(Utils.ToDateString(FilingType.UpdatedOn));
            fldValueDB = Utils.valNull(Utils.ToDateString(rowDB.UpdatedOn));
            if (fldValue != fldValueDB) fldNames = fldNames + OTWB.B(1492464) + fldValue;

            fldValue = Utils.valNull(FilingType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fldValueDB = Utils.valNull(rowDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fldValue != fldValueDB) fldNames = fldNames + OTWB.B(1492516) + fldValue;

            // When nothing changed, returns null without touching the database; callers must
            // handle a null list.
            if (fldNames == "") return null;
            return DTO.FilingType(await Utils.K(OTWB.B(2671377), fldNames.Substring(2), fldValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        //Delete
        public static async Task<int> Delete(FilingType FilingType)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(FilingType, Utils.CrudAction.Delete);

            string fldNames = "";
            string fldID = "";
            // FilingTypeCheck runs before deleting, so its checks apply to deletes as well as
            // updates.
            FilingType rowDB = await CRUD.FilingTypeCheck(FilingType);
            fldID = FilingType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fldID))
                fldID = OTWB.B(1525);
            fldNames = fldNames + OTWB.B(1492638) + fldID;
            return await Utils.M(OTWB.B(2671377), fldNames.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        // Role Rights

        // Retrieve Records
        public static async Task<List<FilingRole>> GetFilingRoles(int UserID)
        {
            // UserID is appended in invariant culture to a fixed query prefix.
            return DTO.FilingRole(await Utils.V(OTWB.B(2671072) + UserID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// LoginID is rejected when longer than 150 characters unless it equals the OTWB.B(1525)
        /// text. It is then quoted by SingleQuotesExceptNull before being appended.
        /// </summary>
        public static async Task<List<FilingRole>> GetFilingRoles(string LoginID)
        {
            //Validate
            if (LoginID.ToLower() != OTWB.B(1525) && LoginID.Length > 150) throw new System.Exception(OTWB.B(2671133));
            return DTO.FilingRole(await Utils.V(OTWB.B(2671256) + Utils.SingleQuotesExceptNull(LoginID)));
        }
        public static async Task<List<FilingRole>> GetFilingRoles(string Fields, int TypeID, int UserID)
        {
            return DTO.FilingRole(await Utils.V(Models.FilingRole.ALL(Fields, TypeID, UserID)));
        }
        public static async Task<List<FilingRole>> GetFilingRoles(string Fields, string Filter, int Limit, int TypeID, int UserID)
        {
            // Filter must pass IsFilterCondition. It is placed between two fixed fragments, with
            // Limit appended last as an invariant integer.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.FilingRole(await Utils.V(Models.FilingRole.ALL(Fields, TypeID, UserID) + OTWB.B(1493668) + Filter + OTWB.B(1493675) + Limit.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<FilingRole>> GetFilingRoles(string Fields, int TypeID, int UserID, string Filter)
        {
            // Filter must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.FilingRole(await Utils.V(Models.FilingRole.ALL(Fields, TypeID, UserID) + Filter));
        }
    }
}
