using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmployeeAttachment>> ReadAllAsync()
        {
            return DTO.EmployeeAttachment(await Utils.V(Models.EmployeeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        public static async Task<List<EmployeeAttachment>> ReadAsync(int entryId)
        {
            return DTO.EmployeeAttachment(await Utils.V(B(2647953) + entryId.ToString(CultureInfo.InvariantCulture)));
        }


        public static async Task<List<EmployeeAttachment>> ReadAsync(string filterId, string filterSecond)
        {
            if (filterId.ToLower() != B(1525) && !int.TryParse(filterId, out int numId))
            {
                throw new Exception(B(1521893));
            }

            if (filterSecond.ToLower() != B(1525) && filterSecond.Length > 250)
            {
                throw new Exception(B(1510688));
            }

            return DTO.EmployeeAttachment(await Utils.V(B(2648076) + filterId + B(1510186) + Utils.SingleQuotesExceptNull(filterSecond)));
        }


        #if REPEAT // built in CRUD.EmployeeAttachment-Employee.cs
        public static async Task<List<EmployeeAttachment>> EmployeeAttachment(string criteria, int take, int skip)
        {
            return DTO.EmployeeAttachment(await Utils.V(EmployeeAttachment.ALL(criteria, take, skip)));
        }
        #endif


        #if REPEAT // built in CRUD.EmployeeAttachment-Employee.cs
        public static async Task<List<EmployeeAttachment>> EmployeeAttachment(string criteria, string sortField, int sortDir, int take, int skip)
        {
            sortField = Regex.Replace(sortField ?? string.Empty, @"[^\w\.\[\]]", string.Empty);
            return DTO.EmployeeAttachment(await Utils.V(EmployeeAttachment.ALL(criteria, take, skip) + B(1493668) + sortField + B(1493675) + sortDir.ToString(CultureInfo.InvariantCulture)));
        }
        #endif


        #if REPEAT // built in CRUD.EmployeeAttachment-Employee.cs
        public static async Task<List<EmployeeAttachment>> EmployeeAttachment(string criteria, int take, int skip, string sortField)
        {
            sortField = Regex.Replace(sortField ?? string.Empty, @"[^\w\.\[\]\s,]", string.Empty);
            return DTO.EmployeeAttachment(await Utils.V(EmployeeAttachment.ALL(criteria, take, skip) + sortField));
        }
        #endif


        public static async Task<List<EmployeeAttachmentType>> CreateAsync(EmployeeAttachmentType parameter)
        {
            await BusinessLogic.ValidateBeforePost(parameter, Utils.CrudAction.Create);

            var sqlColumns = string.Empty;
            var sqlValues = string.Empty;
            var sql = string.Empty;
            var tempString = string.Empty;
            var tempVal = string.Empty;

            // Field EmployeeAttachmentTypeName -------------------------
            tempString = Utils.valNull(parameter.EmployeeAttachmentTypeName);
            sqlColumns = sqlColumns + B(2648206) + tempString;
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(2648275);
            tempVal = tempVal + B(2648332) + tempString;
            // Field IsRequired -------------------------
            tempString = Utils.valNull(parameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(1511118);
            tempVal = tempVal + B(1511143) + tempString;
            // Field CreatedBy -------------------------
            tempString = Utils.valNull(parameter.CreatedBy.ToString(), true);
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(1492285);
            tempVal = tempVal + B(1492308) + tempString;
            // Field CreatedOn -------------------------
            tempString = Utils.valNull(Utils.ToDateString(parameter.CreatedOn));
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(1492337);
            tempVal = tempVal + B(1492360) + tempString;
            // Field UpdatedBy -------------------------
            tempString = B(1525);
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(1492389);
            tempVal = tempVal + B(1492412) + tempString;
            // Field UpdatedOn -------------------------
            tempString = B(1525);
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(1492441);
            tempVal = tempVal + B(1492464) + tempString;
            // Field IsDeleted -------------------------
            tempString = B(1534);
            sqlValues = sqlValues + B(2226) + tempString;
            sql += B(1492493);
            tempVal = tempVal + B(1492516) + tempString;

            return DTO.EmployeeAttachmentType(await Utils.I(B(2648395), sql.Substring(2), sqlValues.Substring(2), tempVal.Substring(2), sqlColumns.Substring(5).Replace(B(1492606), B(1492621))));
        }


        public static async Task<List<EmployeeAttachmentType>> EditAsync(EmployeeAttachmentType parameter)
        {
            await BusinessLogic.ValidateBeforePost(parameter, Utils.CrudAction.Edit);

            string sql = string.Empty;
            string entryValueString = string.Empty;
            string entryValueDB; string entryValueDBString;
            EmployeeAttachmentType oldParameter = await CRUD.CheckEmployeeAttachmentTypeForUpdate(parameter);

            entryValueDBString = Utils.valNull(parameter.EntryID.ToString(CultureInfo.InvariantCulture), true);
            entryValueString = entryValueString + B(1492638) + entryValueDBString;
            entryValueDBString = Utils.valNull(parameter.EmployeeAttachmentTypeName);
            entryValueDB = Utils.valNull(oldParameter.EmployeeAttachmentTypeName);
            if (entryValueDBString != entryValueDB) sql = sql + B(2648332) + entryValueDBString;
            entryValueDBString = Utils.valNull(parameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            entryValueDB = Utils.valNull(oldParameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (entryValueDBString != entryValueDB) sql = sql + B(1511143) + entryValueDBString;
            entryValueDBString = Utils.valNull(parameter.UpdatedBy.ToString(), true);
            entryValueDB = Utils.valNull(oldParameter.UpdatedBy.ToString(), true);
            if (entryValueDBString != entryValueDB) sql = sql + B(1492412) + entryValueDBString;
            entryValueDBString = Utils.valNull(Utils.ToDateString(parameter.UpdatedOn));
            entryValueDB = Utils.valNull(Utils.ToDateString(oldParameter.UpdatedOn));
            if (entryValueDBString != entryValueDB) sql = sql + B(1492464) + entryValueDBString;
            entryValueDBString = Utils.valNull(parameter.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            entryValueDB = Utils.valNull(oldParameter.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (entryValueDBString != entryValueDB) sql = sql + B(1492516) + entryValueDBString;

            if (sql == "") return null;

            return DTO.EmployeeAttachmentType(await Utils.K(B(2648395), sql.Substring(2), entryValueString.Substring(5).Replace(B(1492606), B(1492621))));
        }


        public static async Task<int> DeleteAsync(EmployeeAttachmentType parameter)
        {
            await BusinessLogic.ValidateBeforePost(parameter, Utils.CrudAction.Delete);

            string sql = string.Empty;
            string entryValueString = string.Empty;
            EmployeeAttachmentType oldParameter = await CRUD.CheckEmployeeAttachmentTypeForUpdate(parameter);

            entryValueString = parameter.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryValueString)) entryValueString = B(1525);
            sql += B(1492638) + entryValueString;

            return await Utils.M(B(2648395), sql.Substring(5).Replace(B(1492606), B(1492621)));
        }
    }
}
