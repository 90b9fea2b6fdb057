using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.SparePartCategoryList.cs
        public static async Task<List<SparePartCategoryList>> SparePartCategoryList(int id) => DTO.SparePartCategoryList(await Utils.V($@"
            SELECT sa.[EntryID]
                  ,sa.[DisplayOrder]
                  ,sa.[SparepartFK]
                  ,s.EntryName SparepartName
                  ,sa.[VehicleModelFK]
                  ,vm.EntryName VehicleModelName
                  ,sa.[CreatedBy]
                  ,sa.[CreatedOn]
                  ,sa.[HostIP]
                  ,sa.[UpdatedBy]
                  ,sa.[UpdatedOn]
                  ,sa.[IsDeleted]
                  ,sc.EntryID CategoryNumber
                  ,sc.EntryName CategoryName
              FROM SparePartCategoryList sa
                  left join SparePartCategory sc on sa.SparepartCategoryFK=sc.EntryID  
                  LEFT JOIN SparePart s ON sa.SparepartFK = s.EntryID and s.IsDeleted=0                      
                  LEFT JOIN VehicleModel vm ON sa.VehicleModelFK = vm.EntryID and vm.IsDeleted=0 
              WHERE sa.IsDeleted = 0 and sa.[SparepartFK] = {id}
              ORDER BY sa.[SparepartFK]
            "));
        #endif

        public static async Task<List<SparePartCategoryList>> SparePartCategoryList(string cat, string part)
        {
            if (cat.ToLower() != "null" && !int.TryParse(cat, out int a)) throw new Exception("Category number is wrong!");

            if (part.ToLower() != "null" && !int.TryParse(part, out int b)) throw new Exception("Spare Part number is wrong!");

            return DTO.SparePartCategoryList(await Utils.V($@"
            SELECT sa.[EntryID]
                  ,sa.[DisplayOrder]
                  ,sa.[SparepartFK]
                  ,s.EntryName SparepartName
                  ,sa.[VehicleModelFK]
                  ,vm.EntryName VehicleModelName
                  ,sa.[CreatedBy]
                  ,sa.[CreatedOn]
                  ,sa.[HostIP]
                  ,sa.[UpdatedBy]
                  ,sa.[UpdatedOn]
                  ,sa.[IsDeleted]
                  ,sc.EntryID CategoryNumber
                  ,sc.EntryName CategoryName
              FROM SparePartCategoryList sa
                  left join SparePartCategory sc on sa.SparepartCategoryFK=sc.EntryID  
                  LEFT JOIN SparePart s ON sa.SparepartFK = s.EntryID and s.IsDeleted=0                      
                  LEFT JOIN VehicleModel vm ON sa.VehicleModelFK = vm.EntryID and vm.IsDeleted=0 
              WHERE sa.IsDeleted = 0 and sc.EntryID={cat} and s.EntryID = {part}"));
        }

        public static async Task<List<SparePartCategoryList>> SparePartCategoryList(string cat, int skip, int take) => DTO.SparePartCategoryList(await Utils.V(Models.SparePartCategoryList.ALL(cat, skip, take)));

        #if REPEAT // built in CRUD.SparePartCategory-SparePartCategoryList.cs
        public static async Task<List<SparePartCategoryList>> SparePartCategoryList(string cat, string field, int value, int skip, int take) => DTO.SparePartCategoryList(
            await Utils.V(SparePartCategoryList.ALL(cat, skip, take) + " and " + (IsColumnName(field) ? field : throw new ArgumentException("Invalid column name.", nameof(field))) + " = " + value.ToString(CultureInfo.InvariantCulture)));
        #endif

        public static async Task<List<SparePartCategoryList>> SparePartCategoryList(string cat, int skip, int take, string ord) => DTO.SparePartCategoryList(
            await Utils.V(Models.SparePartCategoryList.ALL(cat, skip, take) + (IsFilterCondition(ord) ? ord : throw new Exception("Invalid filter"))));

        public static async Task<List<SparepartModel>> POST(SparepartModel item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            var col = "";
            var val = "";
            var sus = "";
            var me = "";
            var vid = "";

            vid = item.SparepartFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            col += @",[SparepartFK]";
            sus += ",[SparepartFK]=" + vid;
            val += @"," + vid;
            me += " AND [SparepartFK]=" + vid;

            vid = item.VehicleModelFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            col += @",[VehicleModelFK]";
            sus += ",[VehicleModelFK]=" + vid;
            val += @"," + vid;
            me += " AND [VehicleModelFK]=" + vid;

            vid = item.CreatedBy.ToString().valNull(true);
            sus += ",[CreatedBy]=" + vid;
            col += @",[CreatedBy]";
            val += @"," + vid;

            vid = item.CreatedOn.ToDateString().valNull();
            sus += ",[CreatedOn]=" + vid;
            col += @",[CreatedOn]";
            val += @"," + vid;

            vid = "NULL";
            sus += ",[UpdatedBy]=" + vid;
            col += @",[UpdatedBy]";
            val += @"," + vid;

            vid = "NULL";
            sus += ",[UpdatedOn]=" + vid;
            col += @",[UpdatedOn]";
            val += @"," + vid;

            vid = "0";
            sus += ",[IsDeleted]=" + vid;
            col += @",[IsDeleted]";
            val += @"," + vid;

            var res = await Utils.I("tbSparepartModel", col.Substring(1), val.Substring(1), sus.Substring(1), me.Substring(5).Replace("[CreatedBy]", "[CreatedBy]"));
            return DTO.SparepartModel(res);
        }

        public static async Task<List<SparepartModel>> UPDATE(SparepartModel item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            var txt = "";
            var me = "";
            SparepartModel newitem = null;
            newitem = await SparepartModelBeforeUpdate(item);

            var id = item.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            me = me + @",[EntryID]=" + id;

            var val = item.SparepartFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            var act = newitem.SparepartFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != act) txt = txt + @",[SparepartFK]=" + val;

            val = item.VehicleModelFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            act = newitem.VehicleModelFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != act) txt = txt + @",[VehicleModelFK]=" + val;

            val = item.UpdatedBy.ToString().valNull(true);
            act = newitem.UpdatedBy.ToString().valNull(true);
            if (val != act) txt = txt + @",[UpdatedBy]=" + val;

            val = item.UpdatedOn.ToDateString().valNull();
            act = newitem.UpdatedOn.ToDateString().valNull();
            if (val != act) txt = txt + @",[UpdatedOn]=" + val;

            val = item.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            act = newitem.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != act) txt = txt + @",[IsDeleted]=" + val;

            if (txt == "") return null;

            var res = await Utils.K("tbSparepartModel", txt.Substring(1), me.Substring(1).Replace("[CreatedBy]", "[CreatedBy]"));
            return DTO.SparepartModel(res);
        }

        public static async Task<int> DELETE(SparepartModel item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string txt = "";
            string me = "";
            SparepartModel newitem = null;

            newitem = await SparepartModelBeforeUpdate(item);

            me = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(me)) me = "NULL";
            txt = txt + @",[EntryID]=" + me;

            var res = await Utils.M("tbSparepartModel", txt.Substring(1).Replace("[CreatedBy]", "[CreatedBy]"));
            return res;
        }
    }
}
