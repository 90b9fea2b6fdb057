/*
 * Loads VacancyAttachmentType and VacancyExpertise rows, and creates, edits and deletes
 * VacancyExpertise rows. Reads pass SQL text built on each type's ALL with paging, or a
 * parameterized query, to Utils.V and convert the result through DTO. Every write first runs
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call LoadByPK, which reloads the row by
 * EntryID, requires the same SysRowVersion and applies the creator-versus-updater checks. Each
 * write gathers column and condition fragments with a leading separator, strips it, rewrites
 * 'EntryID = ' to 'ET.EntryID = ' in the condition and hands the pieces to Utils.I, K or M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Use to load VacancyAttachmentType's records matching the given where sql and field value (using paging)
        /// </summary>
        public static async Task<List<VacancyAttachmentType>> VacancyAttachmentType(string Where, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName must pass IsColumnName before it is joined into the SQL text. Otherwise an
            // ArgumentException naming the parameter is thrown.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // FieldName and FieldValue are joined onto the ALL text between the results of two
            // A.OTWB.B calls. FieldValue is written in invariant culture.
            var Connection = await Utils.V(ErpWeb.Services.Models.VacancyAttachmentType.ALL(Where, PageNo, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(global::System.Globalization.CultureInfo.InvariantCulture));

            var obj = DTO.VacancyAttachmentType(Connection);

            return obj;
        }


        /// <summary>
        /// Use to load VacancyAttachmentType's records matching the given where and ordering sql (using paging)
        /// </summary>
        public static async Task<List<VacancyAttachmentType>> VacancyAttachmentType(string Where, int PageNo, int PageSize, string Ordering)
        {
            // Ordering is appended to the ALL text unchanged, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Ordering)) throw new Exception("Invalid filter");
            var Connection = await Utils.V(ErpWeb.Services.Models.VacancyAttachmentType.ALL(Where, PageNo, PageSize) + Ordering);

            var obj = DTO.VacancyAttachmentType(Connection);

            return obj;
        }


        /// <summary>
        /// Use to load VacancyExpertise's records
        /// </summary>
        public static async Task<List<VacancyExpertise>> VacancyExpertise()
        {
            // An empty first argument with the default page number and size loads the default
            // page.
            var Connection = await Utils.V(ErpWeb.Services.Models.VacancyExpertise.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.VacancyExpertise(Connection);
        }


        /// <summary>
        /// Use to insert a record into VacancyExpertise table
        /// </summary>
        public static async Task<List<VacancyExpertise>> Create(VacancyExpertise obj)
        {
            // Validation runs before any SQL text is built, so a rejected object reaches no
            // statement.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            
            // Fields and Values hold the insert's column and value lists, Updates holds the same
            // pairs as 'Col = value', and Where holds the match conditions. Each piece starts with
            // ', ' or ' AND ' and is trimmed at the end.
            string Fields = "";
            string Values = "";
            string Where = "";
            string _x = "";
            string Updates = "";

            _x = Utils.valNull(obj.VacancyFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            Fields = Fields + ", VacancyFK";
            // Only VacancyFK, ExpertiseAreaFK and ExpertiseType are added to Where. Those three
            // columns alone form the condition passed alongside the insert and update lists.
            Where = Where + " AND " + "VacancyFK" + " = " + _x;
            Values = Values + ", " + _x;
            Updates = Updates + ", VacancyFK" + " = " + _x;

            _x = Utils.valNull(obj.ExpertiseAreaFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            Fields = Fields + ", ExpertiseAreaFK";
            Where = Where + " AND " + "ExpertiseAreaFK" + " = " + _x;
            Values = Values + ", " + _x;
            Updates = Updates + ", ExpertiseAreaFK" + " = " + _x;

            _x = Utils.valNull(obj.ExpertiseType);
            Fields = Fields + ", ExpertiseType";
            Where = Where + " AND " + "ExpertiseType" + " = " + _x;
            Values = Values + ", " + _x;
            Updates = Updates + ", ExpertiseType" + " = " + _x;

            // ExpertiseLevelFK and the audit columns go into the insert and update lists but never
            // into Where.
            _x = Utils.valNull(obj.ExpertiseLevelFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            Fields = Fields + ", ExpertiseLevelFK";
            Values = Values + ", " + _x;
            Updates = Updates + ", ExpertiseLevelFK" + " = " + _x;

            _x = Utils.valNull(obj.CreatedBy.ToString(), true);
            Fields = Fields + ", CreatedBy";
            Values = Values + ", " + _x;
            Updates = Updates + ", CreatedBy" + " = " + _x;

            _x = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            Fields = Fields + ", CreatedOn";
            Values = Values + ", " + _x;
            Updates = Updates + ", CreatedOn" + " = " + _x;


            // On create, UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0, whatever
            // the object holds.
            _x = "NULL";
            Fields = Fields + ", UpdatedBy";
            Values = Values + ", " + _x;
            Updates = Updates + ", UpdatedBy" + " = " + _x;

            _x = "NULL";
            Fields = Fields + ", UpdatedOn";
            Values = Values + ", " + _x;
            Updates = Updates + ", UpdatedOn" + " = " + _x;

            _x = "0";
            Fields = Fields + ", IsDeleted";
            Values = Values + ", " + _x;
            Updates = Updates + ", IsDeleted" + " = " + _x;


            // Substring(2) removes the first ', ' of the three lists and Substring(5) removes the
            // first ' AND ' of Where. For example, ' AND VacancyFK = x AND ExpertiseAreaFK = y'
            // becomes 'VacancyFK = x AND ExpertiseAreaFK = y'.
            var Connection = await Utils.I("VacancyExpertise", Fields.Substring(2), Values.Substring(2), Updates.Substring(2), Where.Substring(5).Replace("EntryID = ", "ET.EntryID = "));

            return DTO.VacancyExpertise(Connection);
        }


		/// <summary>
        /// Use to update a record into VacancyExpertise table
        /// </summary>
		public static async Task<List<VacancyExpertise>> Edit(VacancyExpertise obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string Fields = "";
            string Where = "";
            string x = "";
            string xOld = "";

            // LoadByPK throws when the row is missing, stale or the updater is refused, so no
            // update text is built in those cases.
            VacancyExpertise oldObj = await LoadByPK(obj);

            x = Utils.valNull(obj.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID is the only condition of the update; it is rewritten to 'ET.EntryID = ' at
            // the end.
            Where = Where + " AND " + "EntryID" + " = " + x;

            x = Utils.valNull(obj.VacancyFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            xOld = Utils.valNull(oldObj.VacancyFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);

            // A column is added only when the valNull text of the new value differs from that of
            // the stored one. Resending an unchanged object therefore lists nothing.
            if (x != xOld)
            {
                Fields = Fields + ", VacancyFK" + " = " + x;
            }

            x = Utils.valNull(obj.ExpertiseAreaFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            xOld = Utils.valNull(oldObj.ExpertiseAreaFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);

            if (x != xOld)
            {
                Fields = Fields + ", ExpertiseAreaFK" + " = " + x;
            }

            x = Utils.valNull(obj.ExpertiseType);
            xOld = Utils.valNull(oldObj.ExpertiseType);

            if (x != xOld)
            {
                Fields = Fields + ", ExpertiseType" + " = " + x;
            }

            x = Utils.valNull(obj.ExpertiseLevelFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            xOld = Utils.valNull(oldObj.ExpertiseLevelFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);

            if (x != xOld)
            {
                Fields = Fields + ", ExpertiseLevelFK" + " = " + x;
            }

            // UpdatedBy is nullable, so ToString() yields an empty string when it has no value,
            // and valNull receives that.
            x = Utils.valNull(obj.UpdatedBy.ToString(), true);
            xOld = Utils.valNull(oldObj.UpdatedBy.ToString(), true);

            if (x != xOld)
            {
                Fields = Fields + ", UpdatedBy" + " = " + x;
            }

            x = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            xOld = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));

            if (x != xOld)
            {
                Fields = Fields + ", UpdatedOn" + " = " + x;
            }

            x = Utils.valNull(obj.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            xOld = Utils.valNull(oldObj.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);

            if (x != xOld)
            {
                Fields = Fields + ", IsDeleted" + " = " + x;
            }


            // When no column changed, null is returned and Utils.K is not called.
            if (Fields == "") return null;

            // After the leading ' AND ' is cut, 'EntryID = x' becomes 'ET.EntryID = x'. Fields
            // loses its leading ', ' the same way.
            var Connection = await Utils.K("VacancyExpertise", Fields.Substring(2), Where.Substring(5).Replace("EntryID = ", "ET.EntryID = "));

            return DTO.VacancyExpertise(Connection);
        }

        /// <summary>
        /// Use to delete a record from VacancyExpertise table
        /// </summary>
        public static async Task<int> Delete(VacancyExpertise obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string Where = "";
            string strValue = "";

            // The loaded record is not used further. The call runs for its checks, so a missing,
            // stale or refused row throws before the delete.
            VacancyExpertise mRec = await LoadByPK(obj);

            strValue = obj.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = "NULL";

            Where = Where + " AND " + "EntryID" + " = " + strValue;

            // The single EntryID condition is trimmed and rewritten to 'ET.EntryID = ...' before
            // Utils.M receives it.
            return await Utils.M("VacancyExpertise", Where.Substring(5).Replace("EntryID = ", "ET.EntryID = "));
        }


        /// <summary>
        /// Use to load a record from VacancyExpertise (using PK fields)
        /// </summary>
        private static async Task<VacancyExpertise> LoadByPK(VacancyExpertise obj)
        {
            // The read goes through the parameterized VacancyExpertise(int) overload.
            var objs = await VacancyExpertise(obj.EntryID);

            // Zero or several rows throw. A SysRowVersion that differs from the caller's copy then
            // throws the concurrency message, so a stale copy is never returned.
            if (objs == null || objs.Count != 1) throw new Exception("No VacancyExpertise record was found");

            VacancyExpertise objOld = objs[0];
            if (objOld.SysRowVersion != obj.SysRowVersion) throw new Exception("The 'VacancyExpertise' record you tried to edit was modified by another user after you got the original value. Your edit operatoin was cancelled and the record you tried to edit is reloaded. If you still need to edit this record, please post again.");

            // The remaining checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ. A user changing a row they created skips them.
            if (obj.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // A non-empty Config result, read with text built around the updater's id and two
                // A.OTWB.B results, ends the checks.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                if (configs == null || configs.Count == 0)
                {
                    // Runs stAppUserRoleRight_CheckUserTabRights with the session user id, the
                    // session id, 'WebMenu_00259', the creator's id and two arguments of 1. Only
                    // an active, non-deleted first row leads on to the next check.
                    List<UserData> users = await DTO.UserData("EXEC stAppUserRoleRight_CheckUserTabRights N'" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "',N'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "',N'WebMenu_00259',N'" + objOld.CreatedBy.Value.ToString() + "',1,1");

                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Looks in _tId for a SELF_VALIDATION_BYPASS_STATUS entry keyed by the
                        // updater and the creator. A missing row or a first value of '0' throws;
                        // any other value allows the change.
                        var xstr = await Utils.GetDTAsync("SELECT LogValue FROM _tId WHERE (LogText = 'SELF_VALIDATION_BYPASS_STATUS') AND (LogValueLng = N'" + obj.UpdatedBy.Value.ToString() + "') AND (LogVariant = N'" + objOld.CreatedBy.Value.ToString() + "')", false, "", "");

                        if (xstr == null || xstr.Rows.Count == 0 || xstr.Rows[0][0].ToString() == "0")
                            throw new Exception("For security reason, you are not allowed to send the change to the record which were created by yourself");

                        xstr = null;
                    }
                }
            }

            // The stored row is returned. Edit compares against it, and Delete relies only on the
            // checks having passed.
            return objOld;
        }

        public static async Task<List<VacancyExpertise>> VacancyExpertise(int EntryID)
        {
            // EntryID is passed as the @EntryID parameter instead of being written into the SQL
            // text.
            return DTO.VacancyExpertise(await Utils.V("SELECT * FROM [dbo].[tbVacancyExpertise] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
