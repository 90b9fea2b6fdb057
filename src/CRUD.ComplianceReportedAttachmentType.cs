/*
 * Creates, updates, deletes and lists ComplianceReportedAttachmentType rows by assembling SQL
 * text, handing it to Utils helpers and mapping the results through
 * DTO.ComplianceReportedAttachmentType. Each write path first validates the object with
 * BusinessLogic.ValidateBeforePost. Update and delete then call GetCurrentValues, which reloads
 * the row through the EntryID list method and throws if the row is missing, has a different
 * SysRowVersion, or the updating user fails the rights checks. Update writes only the columns
 * whose rendered value differs from the stored one, and returns null when nothing differs.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
         #region InsertComplianceReportedAttachmentType
        // Точка входа добавления для ComplianceReportedAttachmentType
        public static async Task<List<ComplianceReportedAttachmentType>> InsertComplianceReportedAttachmentType(ComplianceReportedAttachmentType obj)
        {
            // Проверка модели перед реализацией
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // values holds column=value pairs, exclude a match condition on the type name only,
            // and addedFields/addedValues the insert column and value lists; each starts empty and
            // every field adds a leading separator.
            string values, field, exclude, addedFields, addedValues;
            values = field = exclude = addedFields = addedValues = "";
           
            // ComplianceReportedAttachmentTypeName (string)
            field = Utils.valNull(obj.ComplianceReportedAttachmentTypeName); exclude += " and ComplianceReportedAttachmentTypeName=" + field; addedValues += ", " + field; addedFields += ", ComplianceReportedAttachmentTypeName"; values += ", ComplianceReportedAttachmentTypeName=" + field;
            // IsRequired (bool)
            field = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true); addedValues += ", " + field; addedFields += ", IsRequired"; values += ", IsRequired=" + field;
            // CreatedBy (int)
            field = Utils.valNull(obj.CreatedBy.ToString(), true); addedValues += ", " + field; addedFields += ", CreatedBy"; values += ", CreatedBy=" + field;
            // CreatedOn (DateTime)
            field = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); addedValues += ", " + field; addedFields += ", CreatedOn"; values += ", CreatedOn=" + field;
            // UpdatedBy (int?)
            field = "null"; addedValues += ", " + field; addedFields += ", UpdatedBy"; values += ", UpdatedBy=" + field;
            // UpdatedOn (DateTime?)
            field = "null"; addedValues += ", " + field; addedFields += ", UpdatedOn"; values += ", UpdatedOn=" + field;
            // IsDeleted (bool)
            field = "0"; addedValues += ", " + field; addedFields += ", IsDeleted"; values += ", IsDeleted=" + field;

            // Substring(2) strips the leading ", " and Substring(5) the leading " and " from the
            // built lists; any {0} token left in the condition is removed before it is passed on.
            return DTO.ComplianceReportedAttachmentType(await // Загрузка объекта Type при реализации результата
                Utils.I("ComplianceReportedAttachmentType",
                    addedFields.Substring(2),
                    addedValues.Substring(2),
                    values.Substring(2),
                    exclude.Substring(5).Replace("{0}", "")));
        }
        #endregion
        
         #region UpdateComplianceReportedAttachmentType
        // Точка входа обновления для ComplianceReportedAttachmentType
        // Только поля, которые нужно обновить | При неправильной проверке модели перед реализацией исключение
        public static async Task<List<ComplianceReportedAttachmentType>> UpdateComplianceReportedAttachmentType(ComplianceReportedAttachmentType obj)
        {
            // Проверка действия модели перед реализацией
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            // Переменные действия Update
            string twins, fields, exclude;
            // twins collects only the changed column=value pairs, and fields holds the EntryID key
            // condition.
            twins = fields = exclude = "";
            // Загрузка текущих значений записи
            ComplianceReportedAttachmentType dbObj = await GetCurrentValues(obj);
            // EntryID (int) - Primary Key
            fields += " and EntryID=" + Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, so the comparison is on the text
            // that would be written; e.g. IsRequired true both stored and sent gives equal text
            // and is left out, while a changed name adds ", ComplianceReportedAttachmentTypeName="
            // plus the new value.
            string Text1 = Utils.valNull(obj.ComplianceReportedAttachmentTypeName);
            string Text2 = Utils.valNull(dbObj.ComplianceReportedAttachmentTypeName);
            if (Text1 != Text2) twins += ", ComplianceReportedAttachmentTypeName=" + Text1;
            Text1 = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Text2 = Utils.valNull(dbObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (Text1 != Text2) twins += ", IsRequired=" + Text1;
            // CreatedBy and CreatedOn are never compared here, so an update cannot change them.
            Text1 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            Text2 = Utils.valNull(dbObj.UpdatedBy.ToString(), true);
            if (Text1 != Text2) twins += ", UpdatedBy=" + Text1;
            Text1 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            Text2 = Utils.valNull(Utils.ToDateString(dbObj.UpdatedOn));
            if (Text1 != Text2) twins += ", UpdatedOn=" + Text1;
            Text1 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Text2 = Utils.valNull(dbObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Text1 != Text2) twins += ", IsDeleted=" + Text1;
            // Проверка обновлений
            if (twins == "") return null;
            // Загрузка объекта Type при реализации результата
            return DTO.ComplianceReportedAttachmentType(await // Запрос в CommandText сохраняемой хранимой процедуры
                Utils.K("ComplianceReportedAttachmentType", twins.Substring(2), fields.Substring(5).Replace("{0}", "")));
        }
        #endregion

        #region DeleteComplianceReportedAttachmentType
        /// <summary>
        /// Validation and GetCurrentValues both run before the delete command is built, so a stale
        /// row version or a failed rights check throws and nothing is deleted.
        /// </summary>
        public static async Task<int> DeleteComplianceReportedAttachmentType(ComplianceReportedAttachmentType obj)
        {
            // Проверка указанного действия перед реализацией
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string query, text1;
            query = text1 = "";

            // Загрузка текущих значений записи
            ComplianceReportedAttachmentType dbObj = await GetCurrentValues(obj);
            text1 = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text1)) text1 = "null";
            query += " and EntryID=" + text1;
            // Запрос в CommandText сохраняемой хранимой процедуры
            Task <int> k = Utils.M("ComplianceReportedAttachmentType", query.Substring(5).Replace("{0}", ""));

           
            // The delete task is started above and awaited here; its int result is returned
            // unchanged.
            return await k;
        }
        #endregion
        
        #region CurrentValuesComplianceReportedAttachmentTypes
      
          /// <summary>
          /// Returns the stored row so callers can diff against it. Missing, duplicated and
          /// version-mismatched rows all throw the same exception. The rights branch runs only when
          /// UpdatedBy and CreatedBy are both set and differ, e.g. user 12 updating a row created
          /// by user 4.
          /// </summary>
          private static async Task<ComplianceReportedAttachmentType> GetCurrentValues(ComplianceReportedAttachmentType obj)
        {
            List<ComplianceReportedAttachmentType> list = await ComplianceReportedAttachmentType(obj.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Данные недоступны, поскольку они были изменены или удалены другим пользователем(data not available)");
            ComplianceReportedAttachmentType o = list[0];
            if (o.SysRowVersion != obj.SysRowVersion) throw new Exception("Данные недоступны, поскольку они были изменены или удалены другим пользователем(data not available)");
            if (obj.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any active Config row for the updating user ends the check, and the stored row
                // is returned.
                List<Config> c = await DTO.Config("SELECT Top 1 * FROM Config Where IsActive=1 and UserEntryID=" + obj.UpdatedBy.Value.ToString() + "");
                if (c == null || c.Count == 0)
                {
                    List<UserData> ceo = await DTO.UserData("SELECT Top 1 u.EntryId, u.FirstName + ' ' + u.LastName as DisplayName FROM Users u with(nolock) left join UserGroupMembers ugm on ugm.EmployeeEntryId = u.EntryId " + "WHERE u.SessionID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' and u.EntryId = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND ugm.UserGroupId = " + o.CreatedBy.Value.ToString() + " AND u.IsActive = " + 1.ToString() + " AND u.IsDeleted = " + 0.ToString());
                    // If the user lookup returns nothing, or its first row is inactive or deleted,
                    // the check ends without throwing.
                    if (ceo != null && ceo.Count > 0 && ceo[0].IsActive == true && ceo[0].IsDeleted == false)
                    {
                        DataTable result = await Utils.GetDTAsync("SELECT Top 1 1 FROM Users u WITH (NOLOCK) inner join UserGroupMembers ugm with (NoLock) on u.EntryId = ugm.EmployeeEntryId WHERE ugm.UserGroupId in (Select UserGroupID from RolesInUserGroup ug where RoleID in (SELECT Top 1 RoleId FROM VELLARIORoleMembers WHERE EmployeeEntryId= " + obj.UpdatedBy.Value.ToString() + ") ) AND u.EntryId = " + o.CreatedBy.Value.ToString() + "", false, "", "");
                        // Throws when the rights query returns no row or its first cell renders as
                        // 0; any other value lets the call continue.
                        if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == "0") throw new Exception("Недостаточно прав(Not enough rights)");
                        result = null;
                    }
                    c = null;
                    ceo = null;
                }
            }
            return o;
        }
        #endregion
        
        #region lists
        // Список записей в типах вложений отчетов о комплаенсе.
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType()
        {
            // Uses the default page number and size, so only one page comes back.
            return DTO.ComplianceReportedAttachmentType(await
                Utils.V(Models.ComplianceReportedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        // Список записей в Type по EntryID.
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType(int EntryID)
        {
            // Returns a list even for a single key; GetCurrentValues relies on it holding exactly
            // one row.
            return DTO.ComplianceReportedAttachmentType(await
                Utils.V("Select * from ComplianceReportedAttachmentType Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        // Список записей в Type об имени типа вложений отчета о комплаенсе.
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentTypeComplianceReportedAttachmentTypeName(string ComplianceReportedAttachmentTypeName)
        {
            // The text null in any letter case, such as NULL or Null, selects rows whose name IS
            // NULL. Any other value longer than 150 characters throws before a query is sent;
            // shorter values are quoted through Utils.SingleQuotesExceptNull.
            if (ComplianceReportedAttachmentTypeName.ToLower() != "null" && ComplianceReportedAttachmentTypeName.Length > 150) throw new Exception("Длина фильтра ComplianceReportedAttachmentTypeName превышает длину поля!");
            return DTO.ComplianceReportedAttachmentType(await
                Utils.V("Select * from ComplianceReportedAttachmentType Where ComplianceReportedAttachmentTypeName" + (ComplianceReportedAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ComplianceReportedAttachmentTypeName))));
        }

        // Список записей в Type по диапазону номеров строк.
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType(string filter, int rowFrom, int rowTo)
        {
            // Row numbers come from the inner dynamic query, are kept with EntryID in a table
            // variable, and are joined back by EntryID to fetch the full rows. BETWEEN is
            // inclusive, so rowFrom 1 and rowTo 10 returns up to ten rows numbered 1 to 10.
            return DTO.ComplianceReportedAttachmentType(await
                Utils.V("declare @num table(xRowNumber int, EntryID int) " + "insert into @num exec sp_executesql N'" + "Select ROW_NUMBER() Over (Order By TypeId) " + ",E.EntryID FROM ComplianceReportedAttachmentType E' " + "select vl.* from @num xa " + "inner join Type vl with (nolock) on xa.EntryID=vl.EntryID " + "where xRowNumber Between " + rowFrom + " and " + rowTo + " order by TypeID asc"));
        }
         #endregion
    }
}
