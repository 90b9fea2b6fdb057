/*
 * Builds SQL text for CorporateGroup rows and BroadcastMessages lists, then passes it to Utils
 * helpers and maps the resulting readers to model lists through DTO. The list readers join the
 * model's paged ALL text to text the caller supplies. The Before* writers assemble column lists,
 * value lists, assignment lists and match conditions as strings built from a CorporateGroup model.
 * Create, update and delete each await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction first. Update and delete then load the stored row through GetOldModel, which throws
 * on a missing, duplicated or version-mismatched row before any write text is built. Update writes
 * only the columns whose formatted value differs from the stored one, and BeforeSetIsDeleted runs
 * its own version check and a chain of access lookups before it returns the stored row.
 */
using A; using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of CorporateGroup with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<CorporateGroup> GetOldModel(CorporateGroup row)
        {
            // EntryID is passed as a SqlParameter instead of being spliced into the text. The
            // reader from Utils.V is mapped to a list by DTO.CorporateGroup.
            List<CorporateGroup> rows = DTO.CorporateGroup(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM CorporateGroup WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // A null list counts the same as an empty one. Zero matches and several matches both
            // throw, so a caller never gets an arbitrary first row.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // This is the optimistic concurrency gate: a caller holding an older SysRowVersion is
            // refused, so it cannot overwrite a change it has not seen.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        /// <summary>
        /// Pages BroadcastMessages by Filter through the model's ALL helper, then appends two
        /// OTWB.B fragments around Code and ID. Code must pass IsFilterCondition first. ID is
        /// formatted with the invariant culture, so its text does not depend on the server culture.
        /// </summary>
        public static async Task<List<BroadcastMessages>> BroadcastMessages(string Filter, string Code, int ID, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(Code)) throw new Exception("Invalid filter");
            SqlDataReader DS;

            DS = await Utils.V(Models.BroadcastMessages.ALL(Filter, PageNumber, PageSize) + OTWB.B(1493668) + Code + OTWB.B(1493675) + ID.ToString(CultureInfo.InvariantCulture));

            return DTO.BroadcastMessages(DS);
        }

        /// <summary>
        /// Uses the same paging as the other overload, but the caller supplies the whole tail of
        /// the statement. AdditionalSql must pass IsFilterCondition before it is concatenated.
        /// </summary>
        public static async Task<List<BroadcastMessages>> BroadcastMessages(string Filter, int PageNumber, int PageSize, string AdditionalSql)
        {
            if (!IsFilterCondition(AdditionalSql)) throw new System.Exception("Invalid filter");
            SqlDataReader DS;

            DS = await Utils.V(Models.BroadcastMessages.ALL(Filter, PageNumber, PageSize) + AdditionalSql);

            return DTO.BroadcastMessages(DS);
        }

        public static async Task<List<CorporateGroup>> CorporateGroup()
        {
            SqlDataReader DS;

            // Uses an empty filter with the page number and page size defaults from Utils.
            DS = await Utils.V(Models.CorporateGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CorporateGroup(DS);
        }

        /// <summary>
        /// Builds four strings side by side from the model. SQL holds the column list, Values the
        /// value list and Fields the column = value assignments. Field holds a condition over
        /// ParentFK, CorporateGroupName, DepartmentFK and BelongsTo only. Every piece starts with
        /// its separator, so only the first separator has to be cut at the end.
        /// </summary>
        public static async Task<List<CorporateGroup>> BeforeCreate(CorporateGroup model)
        {
            string SQL;
            string Field;
            string Value;
            string Fields;
            string Values;
            SqlDataReader DS;

            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            SQL = "";
            Field = "";
            Value = "";
            Fields = "";
            Values = "";

            // valNull receives true for the non-text columns in this method (ParentFK,
            // DepartmentFK, CreatedBy, BelongsTo). The text and date columns are passed without
            // the flag.
            Value = Utils.valNull(model.ParentFK.ToString(), true);
            // Only four columns feed Field, each through an OTWB.B fragment rather than a literal.
            // Together they form the last argument to Utils.I.
            Field = Field + OTWB.B(1515402) + Value;
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [ParentFK]";
            Fields = Fields + ", [ParentFK] = " + Value;

            Value = Utils.valNull(model.CorporateGroupName);
            Field = Field + OTWB.B(1828351) + Value;
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [CorporateGroupName]";
            Fields = Fields + ", [CorporateGroupName] = " + Value;


            Value = Utils.valNull(model.DepartmentFK.ToString(), true);
            Field = Field + OTWB.B(1596423) + Value;
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [DepartmentFK]";
            Fields = Fields + ", [DepartmentFK] = " + Value;

            // MemberSql, Notes and the audit columns are written but kept out of Field, so they
            // take no part in the match condition.
            Value = Utils.valNull(model.MemberSql);
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [MemberSql]";
            Fields = Fields + ", [MemberSql] = " + Value;

            Value = Utils.valNull(model.Notes);
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [Notes]";
            Fields = Fields + ", [Notes] = " + Value;

            Value = Utils.valNull(model.CreatedBy.ToString(), true);
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [CreatedBy]";
            // CreatedBy and CreatedOn take their assignment prefix from OTWB.B, whereas the other
            // columns use a literal.
            Fields = Fields + OTWB.B(1492308) + Value;

            Value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [CreatedOn]";
            Fields = Fields + OTWB.B(1492360) + Value;

            // On create, UpdatedBy and UpdatedOn are always the text null and IsDeleted is always
            // 0, whatever the model carries.
            Value = "null";
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [UpdatedBy]";
            Fields = Fields + ", [UpdatedBy] = " + Value;

            Value = "null";
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [UpdatedOn]";
            Fields = Fields + ", [UpdatedOn] = " + Value;

            Value = "0";
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [IsDeleted]";
            Fields = Fields + ", [IsDeleted] = " + Value;

            Value = Utils.valNull(model.Email);
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [Email]";
            Fields = Fields + ", [Email] = " + Value;

            Value = Utils.valNull(model.BelongsTo.ToString(), true);
            Field = Field + OTWB.B(1524608) + Value;
            Values = Values + Utils.SepComa2Space + Value;
            SQL = SQL + ", [BelongsTo]";
            Fields = Fields + ", [BelongsTo] = " + Value;

            // Substring(2) drops the leading ", " from the column, value and assignment lists; for
            // example ", [ParentFK], [Notes]" becomes "[ParentFK], [Notes]". Substring(5) drops
            // the first five characters of Field, so the ParentFK fragment has to begin with a
            // separator of that length. A shorter string would throw ArgumentOutOfRangeException.
            // Replace upper-cases an "and" that follows a closing quote.
            DS = await Utils.I(DBTables.CorporateGroup, SQL.Substring(2), Values.Substring(2), Fields.Substring(2), Field.Substring(5).Replace("' and", "' AND"));

            return DTO.CorporateGroup(DS);
        }

        /// <summary>
        /// Builds a SET list that holds only the columns whose formatted new value differs from the
        /// stored row, plus a key condition on EntryID. GetOldModel runs first, so a stale
        /// SysRowVersion throws before anything is compared.
        /// </summary>
        public static async Task<List<CorporateGroup>> BeforeUpdate(CorporateGroup model)
        {
            string SQL;
            string SQLx;
            string Value;
            string Value2;
            SqlDataReader DS;
            CorporateGroup OldModel;

            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            SQL = "";
            SQLx = "";
            Value = "";
            Value2 = "";

            OldModel = await GetOldModel(model);

            // The key condition also starts with the five-character " and ", which Substring(5)
            // removes later. " and [EntryID] = " followed by the value becomes "[EntryID] = "
            // followed by the value.
            Value = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLx = SQLx + " and [EntryID] = " + Value;

            Value = Utils.valNull(model.ParentFK.ToString(), true);
            Value2 = Utils.valNull(OldModel.ParentFK.ToString(), true);
            // The comparison is on the valNull output strings, so two values that format the same
            // count as unchanged.
            if (Value != Value2)
                SQL = SQL + ", [ParentFK] = " + Value;

            Value = Utils.valNull(model.CorporateGroupName);
            Value2 = Utils.valNull(OldModel.CorporateGroupName);
            if (Value != Value2)
                SQL = SQL + ", [CorporateGroupName] = " + Value;


            Value = Utils.valNull(model.DepartmentFK.ToString(), true);
            Value2 = Utils.valNull(OldModel.DepartmentFK.ToString(), true);
            if (Value != Value2)
                SQL = SQL + ", [DepartmentFK] = " + Value;

            Value = Utils.valNull(model.MemberSql);
            Value2 = Utils.valNull(OldModel.MemberSql);
            if (Value != Value2)
                SQL = SQL + ", [MemberSql] = " + Value;

            Value = Utils.valNull(model.Notes);
            Value2 = Utils.valNull(OldModel.Notes);
            if (Value != Value2)
                SQL = SQL + ", [Notes] = " + Value;

            // CreatedBy and CreatedOn are never compared or written on update, so an edit cannot
            // change them. UpdatedBy and UpdatedOn come from the model.
            Value = Utils.valNull(model.UpdatedBy.ToString(), true);
            Value2 = Utils.valNull(OldModel.UpdatedBy.ToString(), true);
            if (Value != Value2)
                SQL = SQL + ", [UpdatedBy] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            Value2 = Utils.valNull(Utils.ToDateString(OldModel.UpdatedOn));
            if (Value != Value2)
                SQL = SQL + ", [UpdatedOn] = " + Value;


            // IsDeleted is part of the comparison, so an ordinary update can also change the
            // soft-delete flag.
            Value = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(OldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value2)
                SQL = SQL + ", [IsDeleted] = " + Value;

            Value = Utils.valNull(model.Email);
            Value2 = Utils.valNull(OldModel.Email);
            if (Value != Value2)
                SQL = SQL + ", [Email] = " + Value;

            Value = Utils.valNull(model.BelongsTo.ToString(), true);
            Value2 = Utils.valNull(OldModel.BelongsTo.ToString(), true);
            if (Value != Value2)
                SQL = SQL + ", [BelongsTo] = " + Value;

            // When no column changed, no statement is sent and the caller gets null instead of a
            // list.
            if (SQL == "")
                return null;


            // SQL.Substring(2) drops the first ", " and SQLx.Substring(5) drops the leading " and
            // ", leaving one EntryID condition.
            DS = await Utils.K(DBTables.CorporateGroup, SQL.Substring(2), SQLx.Substring(5).Replace("' and", "' AND"));

            return DTO.CorporateGroup(DS);
        }

        /// <summary>
        /// Deletes by EntryID and returns the int from Utils.M. Validation and GetOldModel run
        /// first, so a missing, duplicated or stale row throws before the delete text is built.
        /// </summary>
        public static async Task<int> BeforeDelete(CorporateGroup model)
        {
            string SQL;
            string Value;
            int RetVal;
            CorporateGroup OldModel;

            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            SQL = "";
            Value = "";

            OldModel = await GetOldModel(model);

            Value = model.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Value))
                Value = "null";

            SQL += " and [EntryID] = " + Value;

            // " and [EntryID] = 7" loses its five-character prefix and becomes "[EntryID] = 7".
            RetVal = await Utils.M(DBTables.CorporateGroup, SQL.Substring(5).Replace("' and", "' AND"));

            return RetVal;
        }

        /// <summary>
        /// Loads the row through the CorporateGroup(int) overload, passing model.EntryID. It
        /// requires exactly one row carrying the caller's SysRowVersion. When the updating user
        /// differs from the creator, it runs a chain of lookups that may throw. On success it
        /// returns the stored row, not the model that was passed in.
        /// </summary>
        public static async Task<CorporateGroup> BeforeSetIsDeleted(CorporateGroup model)
        {
            List<CorporateGroup> Group;
            CorporateGroup RetModel;

            Group = await CorporateGroup(model.EntryID);

            if ((Group == null) || (Group.Count != 1))
                throw new Exception("Fail to retrieve the user from database during the delete operation.");

            RetModel = Group[0];

            if (RetModel.SysRowVersion != model.SysRowVersion)
                throw new Exception("The user is already updated by other user. Please refresh and try again !!!");

            // The extra checks run only when the model's UpdatedBy and the stored CreatedBy are
            // both set and differ. A user changing their own row, or a row missing either value,
            // skips them.
            if (((model.UpdatedBy != null) && (RetModel.CreatedBy != null)) && (RetModel.CreatedBy.Value != model.UpdatedBy.Value))
            {
                List<Config> Sets;
                // If this lookup returns any row, the updater passes and nothing further is
                // checked.
                Sets = await DTO.Config(@"Select * from [CorporateGroup] where EntryID = " + model.UpdatedBy.Value.ToString() + @" and IsVerticalAccess = 1");

                if (Sets == null || Sets.Count == 0)
                {
                    List<UserData> UserGroup;
                    // Missing session values fall back to the text "null" passed as the second
                    // argument to GetSessionValue.
                    UserGroup = await DTO.UserData(@"select * from [UserGroup] where EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") + OTWB.B(393186) + RetModel.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                    // The check continues only when the first user row is active and not deleted.
                    // An empty result, an inactive user or a deleted user ends the chain without
                    // throwing.
                    if ((UserGroup != null) && (UserGroup.Count > 0) && (UserGroup[0].IsActive) && (!UserGroup[0].IsDeleted))
                    {
                        DataTable Group2;
                        Group2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"select IsVerticalAccess from [CorporateGroup] where EntryID in (" + model.UpdatedBy.Value.ToString() + Utils.SepComa2Space + RetModel.CreatedBy.Value.ToString() + ")" + OTWB.B(1492969), false);
                        // Only the first cell of the first row is inspected. A null table, no
                        // rows, or a first value of "0" refuses the change.
                        if ((Group2 == null) || (Group2.Rows.Count == 0) || (Group2.Rows[0][0].ToString() == "0"))
                            throw new Exception(@"You do not have access rights to update this user, please refer to !AlbeRix.DEV.TEAM?");
                    }
                }
            }
            
            return RetModel;
        }
    }
}
