using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives()
        {
            var reader = await V(ErpWeb.Services.Models.NoncorporateRelatives.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            var result = DTO.NoncorporateRelatives(reader);
            return result;
        }
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives(int entryId)
        {
            var reader = await V("SELECT * FROM dbo.tbNoncorporateRelatives WHERE EntryID=@EntryID", new SqlParameter("@EntryID", entryId));
            var result = DTO.NoncorporateRelatives(reader);
            return result;
        }
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives(string pageNumber, string pageSize)
        {
            var number = 0;
            if (pageNumber.ToLower() != "0" && !int.TryParse(pageNumber, out number))
            {
                throw new Exception("INVALID PAGE NUMBER");
            }
            else if (pageSize.ToLower() != "0" && !int.TryParse(pageSize, out number))
            {
                throw new Exception("INVALID PAGE SIZE");
            }
            var reader = await V(" SELECT * FROM TX_NoncorporateRelatives (NOLOCK) WHERE IsDeleted=0" + pageNumber + " " + pageSize);
            var result = DTO.NoncorporateRelatives(reader);
            return result;
        }
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives(string filter, int pageNumber, int pageSize)
        {
            var reader = await V(ErpWeb.Services.Models.NoncorporateRelatives.ALL(filter, pageNumber, pageSize));
            var result = DTO.NoncorporateRelatives(reader);
            return result;
        }
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives(string filter, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new Exception("INVALID FIELD NAME");
            }
            var reader = await V(ErpWeb.Services.Models.NoncorporateRelatives.ALL(filter, pageNumber, pageSize) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            var result = DTO.NoncorporateRelatives(reader);
            return result;
        }
        private static async Task<NoncorporateRelatives> CheckBeforeUpdate(NoncorporateRelatives item)
        {
            var records = await NoncorporateRelatives(item.EntryID);
            if (records == null || records.Count != 1)
            {
                throw new Exception("Record not found");
            }
            var current = records[0];
            if (current.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception("This record has been changed by another user, please reload it");
            }
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var configs = await DTO.Config(" AND UserFK=" + item.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }
                var users = await DTO.UserData("?UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + GetSessionValue(Sessions.SessionID, "0") + "&EntryID=" + current.CreatedBy.Value.ToString() + "&PageNumber=" + 1.ToString() + "&PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await GetDTAsync("SELECT dbo.CanEditRecord(" + item.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user");
                    }
                }
            }
            return current;
        }
        #if REPEAT // built in CRUD.NoncorporateRelatives-NoncorporateMaritalProfile.cs
        public static async Task<List<NoncorporateRelatives>> Update(NoncorporateRelatives item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            var setClause = "";
            var whereClause = "";
            var newValue = "";
            var oldValue = "";
            var existing = await CheckBeforeUpdate(item);
            newValue = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND EntryID=" + newValue;
            newValue = valNull(item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", NoncorporateFK=" + newValue;
            newValue = valNull(item.Relative.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.Relative.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", Relative=" + newValue;
            newValue = valNull(item.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", RelationTypeFK=" + newValue;
            newValue = valNull(item.IsDependentRelative.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.IsDependentRelative.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", IsDependentRelative=" + newValue;
            newValue = valNull(item.IsNextOfKin.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.IsNextOfKin.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", IsNextOfKin=" + newValue;
            newValue = valNull(item.UpdatedBy.ToString(), true);
            oldValue = valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause += ", UpdatedBy=" + newValue;
            newValue = valNull(ToDateString(item.UpdatedOn));
            oldValue = valNull(ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) setClause += ", UpdatedOn=" + newValue;
            newValue = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", IsDeleted=" + newValue;
            if (setClause == "")
            {
                return null;
            }
            var reader = await K("TX_NoncorporateRelatives", setClause.Substring(2), whereClause.Substring(5).Replace(" WHERE", " WHERE"));
            var result = DTO.NoncorporateRelatives(reader);
            return result;
        }
        #endif
        public static async Task<int> Delete(NoncorporateRelatives item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);
            var whereClause = "";
            var entryId = "";
            await CheckBeforeUpdate(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = "0";
            }
            whereClause += " AND EntryID=" + entryId;
            var result = await M("TX_NoncorporateRelatives", whereClause.Substring(5).Replace(" WHERE", " WHERE"));
            return result;
        }
    }
}
