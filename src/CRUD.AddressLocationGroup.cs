using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.AddressLocationGroup-AddressLocationGroupMembers.cs
        public static async Task<List<AddressLocationGroup>> AddressLocationGroup(String Search, Int32 CurrentPage, Int32 ItemsPerPage)
        {
            try
            {
                return DTO.AddressLocationGroup(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AddressLocationGroup.ALL(Search, CurrentPage, ItemsPerPage)));
            }
            catch
            {
                throw;
            }
        }
        #endif
        public static async Task<List<AddressLocationGroup>> AddressLocationGroup(Int32 EntryID)
        {
            try
            {
                return DTO.AddressLocationGroup(await ErpWeb.Services.MyCode.Utils.V(new ErpWeb.Services.Models.AddressLocationGroup()._SelectSQL + " WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            }
            catch
            {
                throw;
            }
        }
        public static async Task<List<AddressLocationGroup>> Create(AddressLocationGroup AddressLocationGroup)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(AddressLocationGroup, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

                String columns = "", condition = "", tValue = "", values = "", tValueP = "";

                tValue = Utils.valNull(AddressLocationGroup.ParentFK.ToString(), true); condition += " AND [ParentFK] = " + tValue;
                values += ", " + tValue; columns += ", [ParentFK]"; tValueP += ", [ParentFK] = " + tValue;
                tValue = Utils.valNull(AddressLocationGroup.AddressLocationGroupName); condition += " AND [AddressLocationGroupName] = " + tValue;
                values += ", " + tValue; columns += ", [AddressLocationGroupName]"; tValueP += ", [AddressLocationGroupName] = " + tValue;
                tValue = Utils.valNull(AddressLocationGroup.Notes);
                values += ", " + tValue; columns += ", [Notes]"; tValueP += ", [Notes] = " + tValue;
                tValue = Utils.valNull(AddressLocationGroup.CreatedBy.ToString(), true);
                values += ", " + tValue; columns += ", [CreatedBy]"; tValueP += ", [CreatedBy] = " + tValue;
                tValue = Utils.valNull(Utils.ToDateString(AddressLocationGroup.CreatedOn));
                values += ", " + tValue; columns += ", [CreatedOn]"; tValueP += ", [CreatedOn] = " + tValue;
                tValue = "null";
                values += ", " + tValue; columns += ", [UpdatedBy]"; tValueP += ", [UpdatedBy] = " + tValue;
                tValue = "null";
                values += ", " + tValue; columns += ", [UpdatedOn]"; tValueP += ", [UpdatedOn] = " + tValue;
                tValue = "0";
                values += ", " + tValue; columns += ", [IsDeleted]"; tValueP += ", [IsDeleted] = " + tValue;
                tValue = Utils.valNull(AddressLocationGroup.DepartmentFK.ToString(), true);
                values += ", " + tValue; columns += ", [DepartmentFK]"; tValueP += ", [DepartmentFK] = " + tValue;
                tValue = Utils.valNull(AddressLocationGroup.BelongsTo.ToString(), true); condition += " AND [BelongsTo] = " + tValue;
                values += ", " + tValue; columns += ", [BelongsTo]"; tValueP += ", [BelongsTo] = " + tValue;

                return DTO.AddressLocationGroup(await Utils.I("AddressLocationGroup", columns.Substring(2), values.Substring(2), tValueP.Substring(2), condition.Substring(5).Replace("AddressLocationGroup.", "")));
            }
            catch
            {
                throw;
            }
        }
        public static async Task<List<AddressLocationGroup>> Edit(AddressLocationGroup AddressLocationGroup)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(AddressLocationGroup, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

                String column = "", values = "", tValue = "", currentValue = "";
                AddressLocationGroup AddressLocationGroupC = await CRUD.CheckConcurrency(AddressLocationGroup);

                tValue = Utils.valNull(AddressLocationGroup.EntryID.ToString(CultureInfo.InvariantCulture), true); values += " AND [EntryID] = " + tValue;

                tValue = Utils.valNull(AddressLocationGroup.ParentFK.ToString(), true);
                currentValue = Utils.valNull(AddressLocationGroupC.ParentFK.ToString(), true);
                if (tValue != currentValue) { column += ", [ParentFK] = " + tValue; }
                tValue = Utils.valNull(AddressLocationGroup.AddressLocationGroupName);
                currentValue = Utils.valNull(AddressLocationGroupC.AddressLocationGroupName);
                if (tValue != currentValue) { column += ", [AddressLocationGroupName] = " + tValue; }
                tValue = Utils.valNull(AddressLocationGroup.Notes);
                currentValue = Utils.valNull(AddressLocationGroupC.Notes);
                if (tValue != currentValue) { column += ", [Notes] = " + tValue; }
                tValue = Utils.valNull(AddressLocationGroup.UpdatedBy.ToString(), true);
                currentValue = Utils.valNull(AddressLocationGroupC.UpdatedBy.ToString(), true);
                if (tValue != currentValue) { column += ", [UpdatedBy] = " + tValue; }
                tValue = Utils.valNull(Utils.ToDateString(AddressLocationGroup.UpdatedOn));
                currentValue = Utils.valNull(Utils.ToDateString(AddressLocationGroupC.UpdatedOn));
                if (tValue != currentValue) { column += ", [UpdatedOn] = " + tValue; }
                tValue = Utils.valNull(AddressLocationGroup.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                currentValue = Utils.valNull(AddressLocationGroupC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (tValue != currentValue) { column += ", [IsDeleted] = " + tValue; }
                tValue = Utils.valNull(AddressLocationGroup.DepartmentFK.ToString(), true);
                currentValue = Utils.valNull(AddressLocationGroupC.DepartmentFK.ToString(), true);
                if (tValue != currentValue) { column += ", [DepartmentFK] = " + tValue; }
                tValue = Utils.valNull(AddressLocationGroup.BelongsTo.ToString(), true);
                currentValue = Utils.valNull(AddressLocationGroupC.BelongsTo.ToString(), true);
                if (tValue != currentValue) { column += ", [BelongsTo] = " + tValue; }
                if (column == "") { return null; }

                return DTO.AddressLocationGroup(await Utils.K("AddressLocationGroup", column.Substring(2), values.Substring(5).Replace("AddressLocationGroup.", "")));

            }
            catch
            {
                throw;
            }
        }
        public static async Task<int> Delete(AddressLocationGroup AddressLocationGroup)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(AddressLocationGroup, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);


                String condition = "", rCount = "";
                AddressLocationGroup AddressLocationGroupC = await CRUD.CheckConcurrency(AddressLocationGroup);

                rCount = AddressLocationGroup.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(rCount) == true) { rCount = "null"; }
                condition += " AND [EntryID] = " + rCount;

                return await Utils.M("AddressLocationGroup", condition.Substring(5).Replace("AddressLocationGroup.", ""));
            }
            catch
            {
                throw;
            }
        }
        private static async Task<AddressLocationGroup> CheckConcurrency(AddressLocationGroup AddressLocationGroup)
        {
            List<AddressLocationGroup> AddressLocationGroupL = await CRUD.AddressLocationGroup(AddressLocationGroup.EntryID);
            if (AddressLocationGroupL == null || AddressLocationGroupL.Count != 1) { throw new Exception("Record not found."); }
            AddressLocationGroup AddressLocationGroupC = AddressLocationGroupL[0];
            if (AddressLocationGroupC.SysRowVersion != AddressLocationGroup.SysRowVersion) { throw new Exception("Record has been modified by another user. Please reload and try again."); }

            if (AddressLocationGroup.UpdatedBy.HasValue && AddressLocationGroupC.CreatedBy.HasValue && AddressLocationGroupC.CreatedBy.Value != AddressLocationGroup.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("EXEC Config_SrchUsingUserFK " + AddressLocationGroup.UpdatedBy.Value.ToString() + "");
                if (configs != null && configs.Count > 0) { return AddressLocationGroupC; }

                List<UserData> users = await DTO.UserData("EXEC UserData_SrchUsingCustomValues " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + AddressLocationGroupC.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + AddressLocationGroup.UpdatedBy.Value.ToString() + ", " + AddressLocationGroupC.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to modify a record created by another user.");
                    }
                }
            }
            return AddressLocationGroupC;
        }
        #region "Search"
        public static async Task<List<AddressLocationGroup>> SrchUsingEntryID(Int32 EntryID)
        {
            return DTO.AddressLocationGroup(await ErpWeb.Services.MyCode.Utils.V("EXEC AddressLocationGroup_SrchUsingEntryID " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<AddressLocationGroup>> SrchUsingCustomValues(String EntryID, String AddressLocationGroupName, String BelongsTo)
        {
            try
            {
                Int32 i;
                if (EntryID.ToLower() != "null" && !Int32.TryParse(EntryID, out i)) { throw new Exception("01:Invalid value specified for EntryID"); }
                if (AddressLocationGroupName.ToLower() != "null" && AddressLocationGroupName.Length > 250) { throw new Exception("02:Invalid value specified for AddressLocationGroupName"); }
                if (BelongsTo.ToLower() != "null" && !Int32.TryParse(BelongsTo, out i)) { throw new Exception("03:Invalid value specified for BelongsTo"); }

                return DTO.AddressLocationGroup(await ErpWeb.Services.MyCode.Utils.V("EXEC AddressLocationGroup_SrchUsingCustomValues " + EntryID + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(AddressLocationGroupName) + ", " + BelongsTo + ""));
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region "Used For Auto Correct Any Child Record Problem"
        public static async Task<List<AddressLocationGroup>> AddressLocationGroupALL()
        {
            try
            {
                return DTO.AddressLocationGroup(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AddressLocationGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
