/*
 * Reads and checks PayGradeEmployee rows and inserts PayGradeEntitlement rows, building SQL text
 * for Utils and mapping the results through DTO. The PayGradeEmployee read overloads start from
 * PayGradeEmployee.ALL and add one of three tails: a T1-aliased WHERE clause, an ORDER by tail, or
 * a caller filter that must first pass IsFilterCondition. The PayGradeEmployee(value, perSession)
 * overload issues no write. It reloads the row and enforces the SysRowVersion match; when the
 * updater is not the creator, it runs configuration, user and entity-permission lookups before
 * returning the stored row. The PayGradeEntitlement insert awaits
 * BusinessLogic.ValidateBeforePost, then builds parallel column, value, update and match lists for
 * Utils.I.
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

        #region PayGradeEmployees

        public static async Task<List<PayGradeEmployee>> PayGradeEmployee(string newPayGradeEmployee)
        {
            // This uses an empty filter with the Utils default page number and size.
            var reader = await Utils.V(ErpWeb.Services.Models.PayGradeEmployee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var list = DTO.PayGradeEmployee(reader);
            return list;
        }

        public static async Task<List<PayGradeEmployee>> PayGradeEmployee(int EntryID)
        {
            // This ALL overload takes a single WHERE fragment on the T1 alias; EntryID 15 gives "
            // WHERE T1.EntryID=15".
            var reader = await Utils.V(ErpWeb.Services.Models.PayGradeEmployee.ALL(@" WHERE T1.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
            var list = DTO.PayGradeEmployee(reader);
            return list;
        }

        public static async Task<List<PayGradeEmployee>> PayGradeEmployee(string EntryID, string PayGradeFK, string OverrideEmployeeID, string EffectiveFrom, string Notes, string PayEntitlementFK)
        {
            #region Validations
            // Each checked argument must be the word null in any case or parse as shown. EntryID,
            // PayGradeFK and PayEntitlementFK are parsed with Int32.TryParse, and EffectiveFrom
            // and Notes with DateTime.TryParse, which uses the current culture.
            int i32Temp;
            if (EntryID.ToLower() != "null" && !Int32.TryParse(EntryID, out i32Temp)) { throw new Exception("รหัสชั้นเงินเดือน ไม่ ถูกต้อง"); }
            if (PayGradeFK.ToLower() != "null" && !Int32.TryParse(PayGradeFK, out i32Temp)) { throw new Exception("รหัสชั้นเงินเดือน ไม่ ถูกต้อง"); }
            DateTime dt2Temp;
            if (EffectiveFrom.ToLower() != "null" && !DateTime.TryParse(EffectiveFrom, out dt2Temp)) { throw new Exception("Effective From Date ไม่ ถูกต้อง"); }
            if (Notes.ToLower() != "null" && !DateTime.TryParse(Notes, out dt2Temp)) { throw new Exception("หมายเหตุ ไม่ ถูกต้อง"); }
            if (PayEntitlementFK.ToLower() != "null" && !Int32.TryParse(PayEntitlementFK, out i32Temp)) { throw new Exception("รหัสชั้นเงินเดือน ไม่ ถูกต้อง"); }
            #endregion

            // Only EffectiveFrom goes through SingleQuotesExceptNull; the other values are spliced
            // as given. All five conditions are joined with AND under one WHERE on T1.
            var reader = await Utils.V(ErpWeb.Services.Models.PayGradeEmployee.ALL(@" WHERE T1.EntryID=" + EntryID + @" AND T1.PayGradeFK=" + PayGradeFK + @" AND T1.EffectiveFrom= " + MyCode.Utils.SingleQuotesExceptNull(EffectiveFrom) + @" AND T1.Notes=" + Notes + @" AND T1.PayEntitlementFK=" + PayEntitlementFK));
            var list = DTO.PayGradeEmployee(reader);
            return list;
        }

        public static async Task<List<PayGradeEmployee>> PayGradeEmployee(string EmployeeID, int count, int skip)
        {
            // EmployeeID, count and skip are handed to ALL in that order.
            var reader = await Utils.V(ErpWeb.Services.Models.PayGradeEmployee.ALL(EmployeeID, count, skip));
            var list = DTO.PayGradeEmployee(reader);
            return list;
        }
        public static async Task<List<PayGradeEmployee>> PayGradeEmployee(string EmployeeID, string fld, int order, int count, int skip)
        {
            // fld is spliced in as raw text, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(fld)) throw new Exception("Invalid filter");
            // order is rendered as an invariant int after fld; fld "T1.EffectiveFrom" with order 1
            // gives " ORDER by T1.EffectiveFrom 1".
            var reader = await Utils.V(ErpWeb.Services.Models.PayGradeEmployee.ALL(EmployeeID, count, skip) + " ORDER by " + fld + " " + order.ToString(CultureInfo.InvariantCulture));
            var list = DTO.PayGradeEmployee(reader);
            return list;
        }

        public static async Task<List<PayGradeEmployee>> PayGradeEmployee(string EmployeeID, int count, int skip, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // filter is appended verbatim after the ALL text once IsFilterCondition accepts it.
            var reader = await Utils.V(ErpWeb.Services.Models.PayGradeEmployee.ALL(EmployeeID, count, skip) + filter);
            var list = DTO.PayGradeEmployee(reader);
            return list;
        }

        /// <summary>
        /// Returns the stored row when the caller's copy is current and the caller may change it,
        /// and throws otherwise.
        /// </summary>
        public static async Task<PayGradeEmployee> PayGradeEmployee(PayGradeEmployee value, bool perSession)
        {
            var oldObject = await PayGradeEmployee(value.EntryID);
            // Exactly one stored row must match the EntryID; none or several throws.
            if (oldObject == null || oldObject.Count != 1) throw new Exception("ไม่พบรายการที่ต้องแก้ไข");
            var oldItem = oldObject[0];
            // A SysRowVersion different from the stored one means another change came first, so
            // the caller must reload.
            if (oldItem.SysRowVersion != value.SysRowVersion) throw new Exception("Conflicting change(s) by another user. Refresh display before making changes");


            //If oldItem has a value and the value is not the same as the person edting then apply the security setting
            if (value.UpdatedBy != null && oldItem.CreatedBy != null && oldItem.CreatedBy.Value != value.UpdatedBy.Value)
            {
                // A config row ends the checks in favour of the change if it is in Section 'CRUD',
                // active and not deleted. Its upper-cased Key must contain the updater's id and
                // PayGradeEmployees, and must not contain AND.
                var config = await DTO.Config("SELECT TOP 1 * FROM T2014_Config WHERE Section = 'CRUD' AND IsActive = 1 AND IsDeleted = 0 AND UPPER([Key]) LIKE '%" + value.UpdatedBy.Value.ToString() + @"%' AND UPPER([Key]) LIKE '%PayGradeEmployees%' AND UPPER([Key]) NOT LIKE '%AND%'");
                if (config == null || config.Count == 0)
                {
                    // Looks up T0061_HR_IO by the session's user id, the session id and the
                    // creator's id. It is limited to active, non-deleted rows whose DbObjectName
                    // is null or T1005_PayGradeEmployee.
                    var user = await DTO.UserData(@"SELECT TOP 1 * FROM T0061_HR_IO WHERE IONumber = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" AND session_col = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + @" and EmployeeID = " + oldItem.CreatedBy.Value.ToString() + @" AND
                            (DbObjectName IS NULL OR DbObjectName IN('T1005_PayGradeEmployee')) AND IsActive = " + 1.ToString() + @" AND IsDeleted = " + 0.ToString() + @"");
                    // Only an active, non-deleted match leads to the permission check; no match
                    // lets the change through.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // Reads IsSiblingAccess with the updater as EmployeeFK and the creator's
                        // id as DepartmentPositionFK, for the T1005_PayGradeEmployee object.
                        var tableData = await MyCode.Utils.GetDTAsync(@"SELECT IsSiblingAccess FROM T2013_EntityPermission 
                            WHERE EmployeeFK = " + value.UpdatedBy.Value.ToString() + @" AND DepartmentPositionFK = " + oldItem.CreatedBy.Value.ToString() + @"
                            AND DbObject = 'T1005_PayGradeEmployee'");
                        // No row, or a first value of "0", refuses the change.
                        if (tableData == null || tableData.Rows.Count == 0 || tableData.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("รายการนี้ สร้างโดยผู้ใช้งานท่านอื่น และไม่อนุญาติให้แก้ไขได้ ");
                        }
                    }
                }
            }
            return oldItem;
        }

        #endregion

        #region PayGradeEntitlements

        /// <summary>
        /// Add new PayGradeEntitlement
        /// </summary>
        /// <param name="value">PayGradeEntitlement values</param>
        /// <returns>Returns new PayGradeEntitlement</returns>
        public static async Task<List<PayGradeEntitlement>> PayGradeEntitlement(PayGradeEntitlement value)
        {
            #region Validations
            // Validation is awaited before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Create);
            #endregion

            // query collects the match condition, columns the names, values the value texts, and
            // updates the column = value pairs. Each piece adds a leading separator that is
            // trimmed at the end.
            var query = "";
            var columns = "";
            var values = "";
            var str = "";
            var updates = "";

            str = Utils.valNull(value.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            // PayGradeFK and PayEntitlementFK are the only columns added to query, so together
            // they form the match condition.
            query += @" AND PayGradeFK=" + str;
            columns += ", PayGradeFK";
            values += "," + str;
            updates += ", PayGradeFK = " + str;
            str = Utils.valNull(value.PayEntitlementFK.ToString(CultureInfo.InvariantCulture), true);
            query += @" AND PayEntitlementFK=" + str;
            columns += ", PayEntitlementFK";
            values += "," + str;
            updates += ", PayEntitlementFK = " + str;
            str = Utils.valNull(value.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            columns += ", FrequencyFK";
            values += "," + str;
            updates += ", FrequencyFK = " + str;
            str = Utils.valNull(value.Limit.ToString(CultureInfo.InvariantCulture), true);
            columns += ", Limit";
            values += "," + str;
            updates += ", Limit = " + str;
            str = Utils.valNull(value.LimitBasis);
            columns += ", LimitBasis";
            values += "," + str;
            updates += ", LimitBasis = " + str;
            str = Utils.valNull(value.Notes);
            columns += ", Notes";
            values += "," + str;
            updates += ", Notes = " + str;

            //Defaults
            str = Utils.valNull(value.CreatedBy.ToString(), true);
            columns += ", CreatedBy";
            values += "," + str;
            updates += ", CreatedBy = " + str;
            str = Utils.valNull(Utils.ToDateString(value.CreatedOn));
            columns += ", CreatedOn";
            values += "," + str;
            updates += ", CreatedOn = " + str;
            // UpdatedBy and UpdatedOn are written as the literal null and IsDeleted as 0, whatever
            // value holds.
            str = "null";
            columns += ", UpdatedBy";
            values += "," + str;
            updates += ", UpdatedBy = " + str;
            str = "null";
            columns += ", UpdatedOn";
            values += "," + str;
            updates += ", UpdatedOn = " + str;
            str = "0";
            columns += ", IsDeleted";
            values += "," + str;
            updates += ", IsDeleted = " + str;
            // columns and updates lose their first ", " through Substring(2), values its first ","
            // through Substring(1), and query its leading " AND " through Substring(5). The ",,"
            // to ",null," replacement applies to the query text. With ids rendered as 3 and 7, the
            // condition is PayGradeFK=3 AND PayEntitlementFK=7.
            var reader = await Utils.I("T1255_PayGradeEntitlement", columns.Substring(2), values.Substring(1), updates.Substring(2), query.Substring(5).Replace(",,", ",null,"));
            var list = DTO.PayGradeEntitlement(reader);
            return list;
        }
        #endregion

    }
}
