using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD operations.
    /// </summary>
    public partial class CRUD
    {
        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType()
        {
            var Rdr = await Utils.V(Models.BoreHoleUsageType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BoreHoleUsageType(Rdr);
        }

        #if REPEAT // built in CRUD.BoreHoleUsageType-DiscountType.cs
        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(int EntryID)
        {
            var Rdr = await Utils.V(Models.BoreHoleUsageType.ALL($"EntryID = {EntryID.ToString()}"));
            return DTO.BoreHoleUsageType(Rdr);
        }
        #endif

        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(BoreHoleUsageType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string CondStr = "";
            string ColStr = "";
            string FldVal = "";
            string InsValues = "";
            string UpdValues = "";
            FldVal = Utils.valNull(C.BoreHoleUsageTypeName);
            CondStr += $@" AND BoreHoleUsageTypeName = {FldVal}";
            InsValues += $@", {FldVal}";
            ColStr += ", BoreHoleUsageTypeName";
            UpdValues += $@", BoreHoleUsageTypeName = {FldVal}";
            FldVal = Utils.valNull(C.CreatedBy.ToString(), true);
            InsValues += $@", {FldVal}";
            ColStr += ", CreatedBy";
            UpdValues += $@", CreatedBy = {FldVal}";
            FldVal = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            InsValues += $@", {FldVal}";
            ColStr += ", CreatedOn";
            UpdValues += $@", CreatedOn = {FldVal}";
            FldVal = "''";
            InsValues += $@", {FldVal}";
            ColStr += ", UpdatedBy";
            UpdValues += $@", UpdatedBy = {FldVal}";
            FldVal = "''";
            InsValues += $@", {FldVal}";
            ColStr += ", UpdatedOn";
            UpdValues += $@", UpdatedOn = {FldVal}";
            FldVal = "0";
            InsValues += $@", {FldVal}";
            ColStr += ", IsDeleted";
            UpdValues += $@", IsDeleted = {FldVal}";

            var Rdr = await Utils.I(
                @"BorewellUsageType",
                ColStr.Substring(2),
                InsValues.Substring(2),
                UpdValues.Substring(2),
                CondStr.Substring(5).Replace("WHERE", ""));
            return DTO.BoreHoleUsageType(Rdr);
        }

        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(BoreHoleUsageType C, bool AutoMapper)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string UpdValues = "";
            string CondStr = "";
            string FldVal = "";
            BoreHoleUsageType Orig = null;
            Orig = await GetOriginal(C);
            FldVal = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CondStr += $@" AND EntryID = {FldVal}";
            FldVal = Utils.valNull(C.BoreHoleUsageTypeName);
            var Orig_BoreHoleUsageTypeName = Utils.valNull(Orig.BoreHoleUsageTypeName);
            if (FldVal != Orig_BoreHoleUsageTypeName) UpdValues += $@", BoreHoleUsageTypeName = {FldVal}";
            FldVal = Utils.valNull(C.UpdatedBy.ToString(), true);
            var Orig_UpdatedBy = Utils.valNull(Orig.UpdatedBy.ToString(), true);
            if (FldVal != Orig_UpdatedBy) UpdValues += $@", UpdatedBy = {FldVal}";
            FldVal = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            var Orig_UpdatedOn = Utils.valNull(Utils.ToDateString(Orig.UpdatedOn));
            if (FldVal != Orig_UpdatedOn) UpdValues += $@", UpdatedOn = {FldVal}";
            FldVal = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var Orig_IsDeleted = Utils.valNull(Orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != Orig_IsDeleted) UpdValues += $@", IsDeleted = {FldVal}";
            if (UpdValues == "") return null;
            var Rdr = await Utils.K(
                @"BorewellUsageType",
                UpdValues.Substring(2),
                CondStr.Substring(5).Replace("WHERE", ""));
            return DTO.BoreHoleUsageType(Rdr);
        }

        public static async Task<int> BoreHoleUsageType(BoreHoleUsageType C, bool AutoMapper, bool Delete)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string CondStr = "";
            string FldVal = "";
            await GetOriginal(C);
            FldVal = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(FldVal)) FldVal = "''";
            CondStr += $@" AND EntryID = {FldVal}";
            var RowsAffected = await Utils.M(
                @"BorewellUsageType",
                CondStr.Substring(5).Replace("WHERE", ""));
            return RowsAffected;
        }

        /// <summary>
        /// Loads the stored record, checks that it was not changed meanwhile and that the
        /// current user may change a record created by another user.
        /// </summary>
        private static async Task<BoreHoleUsageType> GetOriginal(BoreHoleUsageType C)
        {
            var Found = await CRUD.BoreHoleUsageType(C.EntryID);
            if (Found == null || Found.Count != 1) throw new Exception("Record not found.");
            var Orig = Found[0];
            if (!(Orig.SysRowVersion == C.SysRowVersion)) throw new Exception("The record has been changed by another user. Please reload it and try again.");
            if (C.UpdatedBy.HasValue && Orig.CreatedBy.HasValue && Orig.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var Cfg = await DTO.Config($"ConfigName = 'AllowEditOfOthersRecords' AND UserEntryID = {C.UpdatedBy.Value.ToString()}");
                if (Cfg != null && Cfg.Count > 0) return Orig;
                var Users = await DTO.UserData("@LoginUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "''")
                    + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "''")
                    + ", @UserEntryID = " + Orig.CreatedBy.Value.ToString()
                    + ", @PageNo = " + 1.ToString()
                    + ", @NoOfRows = " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Dt = await Utils.GetDTAsync($"SELECT dbo.CanEditRecordOf({C.UpdatedBy.Value.ToString()}, {Orig.CreatedBy.Value.ToString()})", false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return Orig;
        }

        public static async Task<List<BoreHoleUsage>> BoreHoleUsage(string CondExpr, int PageNo, int NoOfRows)
        {
            var Rdr = await Utils.V(Models.BoreHoleUsage.ALL(CondExpr, PageNo, NoOfRows));
            return DTO.BoreHoleUsage(Rdr);
        }

        public static async Task<List<BoreHoleUsage>> BoreHoleUsage(string CondExpr, string SortColumn, int SortOrder, int PageNo, int NoOfRows)
        {
            var Rdr = await Utils.V(Models.BoreHoleUsage.ALL(CondExpr, PageNo, NoOfRows) + ", " + SortColumn + ", " + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.BoreHoleUsage(Rdr);
        }

        public static async Task<List<BoreHoleUsage>> BoreHoleUsage(string CondExpr, int PageNo, int NoOfRows, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Rdr = await Utils.V(Models.BoreHoleUsage.ALL(CondExpr, PageNo, NoOfRows) + OrderBy);
            return DTO.BoreHoleUsage(Rdr);
        }
    }
}
