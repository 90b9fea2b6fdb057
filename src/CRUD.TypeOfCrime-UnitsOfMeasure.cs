/*
 * Checks and reads TypeOfCrime rows and creates or edits UnitsOfMeasure rows. Delete(TypeOfCrime)
 * never deletes: it reloads the stored row, enforces SysRowVersion and a cross-user permission
 * check, and returns the row for callers that compare against it. The TypeOfCrime overloads build
 * query text for Utils.V and return DTO.TypeOfCrime lists. Create and Edit both validate through
 * BusinessLogic.ValidateBeforePost and build bracketed column text. They rewrite "= null" to "IS
 * NULL" in the match condition before calling Utils.I or Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Shared gate for TypeOfCrime update and delete. It throws with a Spanish message on
        /// failure and returns the stored row on success.
        /// </summary>
        public static async Task<TypeOfCrime> Delete(TypeOfCrime obj)
        {
            TypeOfCrime TypeOfCrimeData;
            var _TypeOfCrime = await TypeOfCrime(obj.EntryID);

            // TypeOfCrime(int) uses TOP 1, so at most one row comes back and this check fails only
            // when the row is missing.
            if (_TypeOfCrime == null || _TypeOfCrime.Count != 1) throw new Exception("No existe TypeOfCrime para eliminar.");
            TypeOfCrimeData = _TypeOfCrime[0];
            // A different SysRowVersion means the row was saved after obj was loaded.
            if (TypeOfCrimeData.SysRowVersion != obj.SysRowVersion) throw new System.Exception("Este elemento ha sido modificado por otro usuario desde su apertura.");

            // Runs only when both ids are present and the updater is not the creator.
            if (obj.UpdatedBy != null && TypeOfCrimeData.CreatedBy != null && TypeOfCrimeData.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // The Config lookup key embeds the updater's id; for example, updater 12 looks up
                // WEBAUDIT_SessionRestriction_12_IsSecurityRestriction. Any row found returns the
                // stored row with no further checks.
                List<Config> _Audit_SessionRestriction = await DTO.Config("WEBAUDIT_SessionRestriction_" + obj.UpdatedBy.Value.ToString() + "_IsSecurityRestriction");
                if (_Audit_SessionRestriction != null && _Audit_SessionRestriction.Count > 0)
                {
                    return TypeOfCrimeData;
                }

                // The session id is quoted through SingleQuotesExceptNull. The user id is inserted
                // as returned by GetSessionValue, with null as the fallback text.
                var _UserData = await DTO.UserData("SELECT TOP 1 * FROM V_SES_SessionUserGroupPermission WHERE 1=1 "
                    + "   AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + "   AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + "   AND O2_EntryID = " + TypeOfCrimeData.CreatedBy.Value.ToString()
                    + "   AND IsReportAllowed = " + 1.ToString()
                    + "   AND IsAssignedToMe = " + 1.ToString()
                    + "");
                // If no active, non-deleted row matches, the check ends and the stored row is
                // returned.
                if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                {
                    var _DT1 = await Utils.GetDTAsync("QUERY: SELECT 1 FROM V_TypeOfCrime WHERE SysUserGroup_EntryID = " + obj.UpdatedBy.Value.ToString() + ", " + TypeOfCrimeData.CreatedBy.Value.ToString() + " AND EntryID = ", false, "", "");
                    // No row, or a first value of "0", blocks the edit.
                    if (_DT1 == null || _DT1.Rows.Count == 0 || _DT1.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("Bloqueado por Aut.");
                    }
                    _DT1 = null;
                }
                _Audit_SessionRestriction = null;
                _UserData = null;
            }
            return TypeOfCrimeData;
        }

        public static async Task<List<TypeOfCrime>> TypeOfCrime()
        {
            // Uses an empty search with the default page number and size.
            var result = await Utils.V(Models.TypeOfCrime.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TypeOfCrime(result);
        }

        public static async Task<List<TypeOfCrime>> TypeOfCrime(int entryID)
        {
            // NOLOCK reads without waiting on row locks. This query adds no IsDeleted condition.
            var result = await Utils.V("SELECT TOP 1 * FROM V_TypeOfCrime WITH(NOLOCK) WHERE 1=1 AND EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TypeOfCrime(result);
        }

        public static async Task<List<TypeOfCrime>> TypeOfCrime(string searchStr)
        {
            // Terms over 150 characters throw unless the term is the word null in any letter case.
            if (searchStr.ToLower() != "null" && searchStr.Length > 150)
            {
                throw new Exception("Dato inválido.");
            }
            // The quoted term sits between two % wildcards, so it matches anywhere in Name. Only
            // the first five matches are returned.
            var result = await Utils.V("SELECT TOP 5 * FROM V_AC_TypeOfCrime2 WITH(NOLOCK) WHERE 1=1 AND Name LIKE N'%' + " + Utils.SingleQuotesExceptNull(searchStr) + " + '%'");
            return DTO.TypeOfCrime(result);
        }

        public static async Task<List<TypeOfCrime>> TypeOfCrime(string searchStr, int pageIndex, int pageSize)
        {
            var result = await Utils.V(Models.TypeOfCrime.ALL(searchStr, pageIndex, pageSize));
            return DTO.TypeOfCrime(result);
        }

        public static async Task<List<TypeOfCrime>> TypeOfCrime(string searchStr, string userName, int parentFK, int pageIndex, int pageSize)
        {
            // userName is quoted through SingleQuotesExceptNull and parentFK is formatted as an
            // invariant int. Both are then added with AND.
            var result = await Utils.V(Models.TypeOfCrime.ALL(searchStr, pageIndex, pageSize) + " AND UserName = " + Utils.SingleQuotesExceptNull(userName) + " AND ParentFK = " + parentFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TypeOfCrime(result);
        }

        public static async Task<List<TypeOfCrime>> TypeOfCrime(string searchStr, int pageIndex, int pageSize, string filter)
        {
            // filter must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var result = await Utils.V(Models.TypeOfCrime.ALL(searchStr, pageIndex, pageSize) + filter);
            return DTO.TypeOfCrime(result);
        }

        /// <summary>
        /// Builds four strings field by field: setStr lists the columns and create_fieldValue the
        /// values. joinStr holds the assignments, and whereStr holds the match on ParentFK and
        /// UnitsOfMeasureName only.
        /// </summary>
        public static async Task<List<UnitsOfMeasure>> Create(UnitsOfMeasure obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            var joinStr = "";
            var field = "";
            var create_fieldValue = "";
            var setStr = "";
            var whereStr = "";

            // ParentFK and the name form the match condition as well as data.
            field = Utils.valNull(obj.ParentFK.ToString(), true);
            whereStr = whereStr + " AND [ParentFK] = " + field;
            joinStr = joinStr + ",[ParentFK] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [ParentFK]";

            //---

            field = Utils.valNull(obj.UnitsOfMeasureName);
            whereStr = whereStr + " AND [UnitsOfMeasureName] = " + field;
            joinStr = joinStr + ",[UnitsOfMeasureName] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [UnitsOfMeasureName]";

            //---

            field = Utils.valNull(obj.EquivParentQuantity.ToString(), true);
            joinStr = joinStr + ",[EquivParentQuantity] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [EquivParentQuantity]";

            //---

            field = Utils.valNull(obj.CreatedBy.ToString(), true);
            joinStr = joinStr + ",[CreatedBy] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [CreatedBy]";

            //---

            field = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            joinStr = joinStr + ",[CreatedOn] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [CreatedOn]";

            //---

            field = "null";
            // On creation UpdatedBy and UpdatedOn are written as SQL null and IsDeleted as 0.
            joinStr = joinStr + ",[UpdatedBy] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [UpdatedBy]";

            //---

            field = "null";
            joinStr = joinStr + ",[UpdatedOn] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [UpdatedOn]";

            //---

            field = "0";
            joinStr = joinStr + ",[IsDeleted] = " + field;
            create_fieldValue = create_fieldValue + ", " + field;
            setStr = setStr + ", [IsDeleted]";

            // Each offset matches its string's prefix: ", " for setStr and create_fieldValue, ","
            // for joinStr and " AND " for whereStr. Any "= null" becomes "IS NULL", since SQL
            // equality never matches NULL. For example, "[ParentFK] = null AND ..." becomes
            // "[ParentFK] IS NULL AND ...".
            var result = await Utils.I("SP_UnitsOfMeasure", setStr.Substring(2), create_fieldValue.Substring(2), joinStr.Substring(1), whereStr.Substring(5).Replace("= null", "IS NULL"));
            return DTO.UnitsOfMeasure(result);
        }

        /// <summary>
        /// Sends only the changed UnitsOfMeasure columns for the row with obj.EntryID, and returns
        /// null when nothing differs.
        /// </summary>
        public static async Task<List<UnitsOfMeasure>> Edit(UnitsOfMeasure obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            var joinStr = "";
            var field = "";
            // The record returned by Update(obj) is the baseline each field is compared against.
            var _OriginalReg = await Update(obj);

            // The match is on EntryID only; Substring(5) later strips the leading " AND ".
            var whereStr = " AND [EntryID] = " + Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            field = Utils.valNull(obj.ParentFK.ToString(), true);
            var field_Original = Utils.valNull(_OriginalReg.ParentFK.ToString(), true);
            // Each field is formatted the same way on both sides with Utils.valNull and added only
            // when the strings differ.
            if (field != field_Original) joinStr = joinStr + ",[ParentFK] = " + field;

            //---

            field = Utils.valNull(obj.UnitsOfMeasureName);
            field_Original = Utils.valNull(_OriginalReg.UnitsOfMeasureName);
            if (field != field_Original) joinStr = joinStr + ",[UnitsOfMeasureName] = " + field;

            //---

            field = Utils.valNull(obj.EquivParentQuantity.ToString(), true);
            field_Original = Utils.valNull(_OriginalReg.EquivParentQuantity.ToString(), true);
            if (field != field_Original) joinStr = joinStr + ",[EquivParentQuantity] = " + field;

            //---

            field = Utils.valNull(obj.UpdatedBy.ToString(), true);
            field_Original = Utils.valNull(_OriginalReg.UpdatedBy.ToString(), true);
            if (field != field_Original) joinStr = joinStr + ",[UpdatedBy] = " + field;

            //---

            field = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            field_Original = Utils.valNull(Utils.ToDateString(_OriginalReg.UpdatedOn));
            if (field != field_Original) joinStr = joinStr + ",[UpdatedOn] = " + field;

            field = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            field_Original = Utils.valNull(_OriginalReg.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (field != field_Original) joinStr = joinStr + ",[IsDeleted] = " + field;

            // An empty joinStr means no compared field changed.
            if (joinStr == "") return null;
            // Substring(1) drops the leading comma of the first assignment. The "= null" rewrite
            // applies to the EntryID match as in Create.
            var result = await Utils.K("SP_UnitsOfMeasure", joinStr.Substring(1), whereStr.Substring(5).Replace("= null", "IS NULL"));
            return DTO.UnitsOfMeasure(result);
        }

    }
}
