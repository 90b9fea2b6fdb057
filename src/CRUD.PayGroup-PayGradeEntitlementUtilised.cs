using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel lists, one entry per field. sqlParams holds column names, val holds
        /// values and leftJoin holds name/value pairs. sqlCommand holds a match condition, but only
        /// for ParentFK, PayGroupName, DepartmentFK and UserdataFK.
        /// </summary>
        public async Task<List<PayGroup>> Create(PayGroup currentEntity)
        {
            await BusinessLogic.ValidateBeforePost(currentEntity, Utils.CrudAction.Create);
            
            string sqlCommand = "", sqlParams = "", fld = "", val = "", leftJoin = "";

            // Key and ID fields pass true to valNull, while text and date fields omit it. The one
            // fld string is appended to every list, so a value reads the same in the condition,
            // the value list and the pairs.
            fld = Utils.valNull(currentEntity.ParentFK.ToString(), true);
            sqlCommand += global::A.OTWB.B(1515402) + fld;
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1515435);
            leftJoin += global::A.OTWB.B(1515456) + fld;

            fld = Utils.valNull(currentEntity.PayGroupName);
            sqlCommand += global::A.OTWB.B(2785399) + fld;
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(2785440);
            leftJoin += global::A.OTWB.B(2785469) + fld;

            // From here on, fields are not added to sqlCommand. CreatedBy and the fields after it
            // are written but play no part in the match condition.
            fld = Utils.valNull(currentEntity.CreatedBy.ToString(), true);
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1492285);
            leftJoin += global::A.OTWB.B(1492308) + fld;

            fld = Utils.valNull(Utils.ToDateString(currentEntity.CreatedOn));
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1492337);
            leftJoin += global::A.OTWB.B(1492360) + fld;

            // This block and the next two write fixed constants instead of entity values. The
            // first two share one constant and the third uses another.
            fld = global::A.OTWB.B(1525);
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1492389);
            leftJoin += global::A.OTWB.B(1492412) + fld;

            fld = global::A.OTWB.B(1525);
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1492441);
            leftJoin += global::A.OTWB.B(1492464) + fld;

            fld = global::A.OTWB.B(1534);
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1492493);
            leftJoin += global::A.OTWB.B(1492516) + fld;

            fld = Utils.valNull(currentEntity.Email);
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1677253);
            leftJoin += global::A.OTWB.B(1677268) + fld;

            fld = Utils.valNull(currentEntity.DepartmentFK.ToString(), true);
            sqlCommand += global::A.OTWB.B(1596423) + fld;
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1596464);
            leftJoin += global::A.OTWB.B(1596493) + fld;

            fld = Utils.valNull(currentEntity.UserdataFK.ToString(), true);
            sqlCommand += global::A.OTWB.B(1832016) + fld;
            val += global::A.OTWB.B(2226) + fld;
            sqlParams += global::A.OTWB.B(1832053);
            leftJoin += global::A.OTWB.B(1832078) + fld;

            // Each list entry begins with a two-character separator, which Substring(2) removes
            // from the start of the list. The condition begins with a longer prefix, which
            // Substring(5) strips. The Replace is applied to the condition only.
            var sqlInsert = await Utils.I(
                global::A.OTWB.B(2785504), sqlParams.Substring(2), val.Substring(2), leftJoin.Substring(2), sqlCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.PayGroup(sqlInsert);
        }

        /// <summary>
        /// Sends only the fields whose SQL text differs from the stored row. Created* fields are
        /// never part of an update.
        /// </summary>
        public async Task<List<PayGroup>> Update(PayGroup currentEntity)
        {
            await BusinessLogic.ValidateBeforePost(currentEntity, Utils.CrudAction.Edit);

            string sqlCommand = "", sqlWhere = "", fld = "", currentFld = "";

            // This must run before the comparisons. It throws when the row is missing or its
            // SysRowVersion differs, and otherwise returns the stored row used as the baseline.
            var currentRecord = await CheckPayGroupUpdate(currentEntity);

            fld = Utils.valNull(currentEntity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is targeted by EntryID alone.
            sqlWhere += global::A.OTWB.B(1492638) + fld;
            
            // Both sides pass through valNull with the same flag, so the two SQL texts are
            // compared. Example: ParentFK 7 against a stored 7 skips the block, while 7 against 9
            // adds a pair carrying 7. The pair prefixes match Create's leftJoin entries.
            fld = Utils.valNull(currentEntity.ParentFK.ToString(), true); currentFld = Utils.valNull(currentRecord.ParentFK.ToString(), true);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1515456) + fld;

            fld = Utils.valNull(currentEntity.PayGroupName); currentFld = Utils.valNull(currentRecord.PayGroupName);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(2785469) + fld;

            // Among the audit fields, only UpdatedBy, UpdatedOn and IsDeleted are compared.
            fld = Utils.valNull(currentEntity.UpdatedBy.ToString(), true); currentFld = Utils.valNull(currentRecord.UpdatedBy.ToString(), true);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1492412) + fld;

            fld = Utils.valNull(Utils.ToDateString(currentEntity.UpdatedOn)); currentFld = Utils.valNull(Utils.ToDateString(currentRecord.UpdatedOn));
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1492464) + fld;

            fld = Utils.valNull(currentEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true); currentFld = Utils.valNull(currentRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1492516) + fld;

            fld = Utils.valNull(currentEntity.Email); currentFld = Utils.valNull(currentRecord.Email);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1677268) + fld;

            fld = Utils.valNull(currentEntity.DepartmentFK.ToString(), true); currentFld = Utils.valNull(currentRecord.DepartmentFK.ToString(), true);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1596493) + fld;

            fld = Utils.valNull(currentEntity.UserdataFK.ToString(), true); currentFld = Utils.valNull(currentRecord.UserdataFK.ToString(), true);
            if (fld != currentFld)
                sqlCommand += global::A.OTWB.B(1832078) + fld;

            // When nothing changed, the method returns null rather than an empty list and makes no
            // database call, so callers must handle null.
            if (sqlCommand == "") return null;
            // Utils.K takes the table, the assignment list with its leading separator removed, and
            // the condition with its prefix removed.
            var sqlUpdate = await Utils.K(
                global::A.OTWB.B(2785504), sqlCommand.Substring(2), sqlWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.PayGroup(sqlUpdate);
        }

        /// <summary>
        /// Returns the integer that Utils.M reports for the delete.
        /// </summary>
        public async Task<int> Delete(PayGroup currentEntity)
        {
            await BusinessLogic.ValidateBeforePost(currentEntity, Utils.CrudAction.Delete);

            string sqlCommand = "", currentId = "";

            // This call is made for its checks: it throws on a missing row or a version mismatch
            // before anything is deleted.
            var currentRecord = await CheckPayGroupUpdate(currentEntity);

            currentId = currentEntity.EntryID.ToString(CultureInfo.InvariantCulture);
            // If the ID text is empty, a constant is substituted so the condition is never left
            // without a value.
            if (string.IsNullOrEmpty(currentId)) currentId = global::A.OTWB.B(1525);
            sqlCommand += global::A.OTWB.B(1492638) + currentId;

            // Utils.M receives only the table and the EntryID condition.
            var sqlDelete = await Utils.M(
                global::A.OTWB.B(2785504), sqlCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            
            return sqlDelete;
        }

        public async Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised_ByID(int selectedID)
        {
            // The ID is formatted with the invariant culture before being appended to the fixed
            // query text.
            var Dr = await Utils.V(global::A.OTWB.B(2784895) + selectedID.ToString(CultureInfo.InvariantCulture));
            return DTO.PayGradeEntitlementUtilised(Dr);
        }

        public async Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised_Selection(string dateBetween_TypeID, string selectedDepartment, string paymentDate)
        {
            // Each argument must either equal the constant case-insensitively or parse as the
            // required type; anything else throws before the query is built. Example: "3" passes
            // and "x" throws.
            if (dateBetween_TypeID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(dateBetween_TypeID, out var outVal))
                throw new Exception(global::A.OTWB.B(2785037));

            if (selectedDepartment.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(selectedDepartment, out outVal))
                throw new Exception(global::A.OTWB.B(1521893));

            // DateTime.TryParse uses the current culture, and only its success matters. The raw
            // paymentDate string, not the parsed date, goes into the query.
            if (paymentDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(paymentDate, out var dtPaymentDate))
                throw new Exception(global::A.OTWB.B(2785140));

            // The three arguments are joined into the query text exactly as they were received.
            var Dr = await Utils.V(global::A.OTWB.B(2785229) + dateBetween_TypeID + global::A.OTWB.B(1521580) + selectedDepartment + global::A.OTWB.B(2784723) + paymentDate);
            return DTO.PayGradeEntitlementUtilised(Dr);
        }

        public async Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised_All(string selectedPayGrade, int selectedDepartment, int selectedYear)
        {
            // PayGradeEntitlementUtilised.ALL builds the base query from the pay grade, department
            // and year.
            var Dr = await Utils.V(PayGradeEntitlementUtilised.ALL(selectedPayGrade, selectedDepartment, selectedYear));
            return DTO.PayGradeEntitlementUtilised(Dr);
        }

        public async Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised_Filtered(string selectedPayGrade, string selectedID, int userdataFK, int selectedDepartment, int selectedYear)
        {
            // selectedID is concatenated into the SQL, so IsFilterCondition must accept it first.
            // userdataFK follows it, formatted with the invariant culture.
            if (!IsFilterCondition(selectedID)) throw new Exception("Invalid filter");
            var Dr = await Utils.V(PayGradeEntitlementUtilised.ALL(selectedPayGrade, selectedDepartment, selectedYear) + global::A.OTWB.B(1493668) + selectedID + global::A.OTWB.B(1493675) + userdataFK.ToString(CultureInfo.InvariantCulture));
            return DTO.PayGradeEntitlementUtilised(Dr);
        }

        public async Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised_Where(string selectedPayGrade, int selectedDepartment, int selectedYear, string sqlWhere)
        {
            // The whole sqlWhere text is appended after ALL's query once IsFilterCondition has
            // accepted it.
            if (!IsFilterCondition(sqlWhere)) throw new Exception("Invalid filter");
            var Dr = await Utils.V(PayGradeEntitlementUtilised.ALL(selectedPayGrade, selectedDepartment, selectedYear) + sqlWhere);
            return DTO.PayGradeEntitlementUtilised(Dr);
        }
    }
}
