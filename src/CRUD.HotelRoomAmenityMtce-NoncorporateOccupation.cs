using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    // ReSharper disable once InconsistentNaming
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.HotelRoomAmenityMtce.cs
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string custom, int take, int skip)
        {
            return DTO.HotelRoomAmenityMtce(await Utils.V(HotelRoomAmenityMtce.ALL(custom, take, skip)));
        }
        #endif

        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string custom, string order, int offset, int take, int skip)
        {
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            return DTO.HotelRoomAmenityMtce(await Utils.V(Models.HotelRoomAmenityMtce.ALL(custom, take, skip) + " ORDER BY " + order + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS"));
        }

        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string custom, int take, int skip, string order)
        {
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            return DTO.HotelRoomAmenityMtce(await Utils.V(Models.HotelRoomAmenityMtce.ALL(custom, take, skip) + order));
        }

        public static async Task<List<NoncorporateOccupation>> AddAsync(NoncorporateOccupation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            var script = "";
            var fields = "";
            var value = "";
            var updates = "";
            var outputs = "";

            value = Utils.valNull(item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            outputs += " and [NoncorporateFK] = " + value;
            script += ", " + value;
            fields += ", [NoncorporateFK]";
            updates += ", [NoncorporateFK] = " + value;

            value = Utils.valNull(item.OccupationFK.ToString(CultureInfo.InvariantCulture), true);
            outputs += " and [OccupationFK] = " + value;
            script += ", " + value;
            fields += ", [OccupationFK]";
            updates += ", [OccupationFK] = " + value;

            value = Utils.valNull(Utils.ToDateString(item.DateStarted));
            outputs += " and [DateStarted] = " + value;
            script += ", " + value;
            fields += ", [DateStarted]";
            updates += ", [DateStarted] = " + value;

            value = Utils.valNull(Utils.ToDateString(item.DateStopped));
            script += ", " + value;
            fields += ", [DateStopped]";
            updates += ", [DateStopped] = " + value;

            value = Utils.valNull(item.AnnualIncome?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            script += ", " + value;
            fields += ", [AnnualIncome]";
            updates += ", [AnnualIncome] = " + value;

            value = Utils.valNull(item.Notes);
            script += ", " + value;
            fields += ", [Notes]";
            updates += ", [Notes] = " + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            script += ", " + value;
            fields += ", [CreatedBy]";
            updates += ", [CreatedBy] = " + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            script += ", " + value;
            fields += ", [CreatedOn]";
            updates += ", [CreatedOn] = " + value;

            value = "NULL";
            script += ", " + value;
            fields += ", [UpdatedBy]";
            updates += ", [UpdatedBy] = " + value;

            value = "NULL";
            script += ", " + value;
            fields += ", [UpdatedOn]";
            updates += ", [UpdatedOn] = " + value;

            value = "0";
            script += ", " + value;
            fields += ", [IsDeleted]";
            updates += ", [IsDeleted] = " + value;


            var reader = await Utils.I("spNoncorporateOccupationCrud", fields.Substring(2), script.Substring(2), updates.Substring(2), outputs.Substring(5).Replace(" and ", " AND "));
            return DTO.NoncorporateOccupation(reader);
        }
        
        public static async Task<List<NoncorporateOccupation>> UpdateAsync(NoncorporateOccupation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            var script = "";
            var value = "";
            var outputs = "";

            var oldItem = await NoncorporateOccupationCheck(item);

            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            outputs += " and [EntryID] = " + value;

            value = Utils.valNull(item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            var oldValue = Utils.valNull(oldItem.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
            {
                script += ", [NoncorporateFK] = " + value;
            }

            value = Utils.valNull(item.OccupationFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.OccupationFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
            {
                script += ", [OccupationFK] = " + value;
            }

            value = Utils.valNull(Utils.ToDateString(item.DateStarted));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.DateStarted));
            if (value != oldValue)
            {
                script += ", [DateStarted] = " + value;
            }

            value = Utils.valNull(Utils.ToDateString(item.DateStopped));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.DateStopped));
            if (value != oldValue)
            {
                script += ", [DateStopped] = " + value;
            }

            value = Utils.valNull(item.AnnualIncome?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(oldItem.AnnualIncome?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (value != oldValue)
            {
                script += ", [AnnualIncome] = " + value;
            }

            value = Utils.valNull(item.Notes);
            oldValue = Utils.valNull(oldItem.Notes);
            if (value != oldValue)
            {
                script += ", [Notes] = " + value;
            }

            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (value != oldValue)
            {
                script += ", [UpdatedBy] = " + value;
            }

            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));
            if (value != oldValue)
            {
                script += ", [UpdatedOn] = " + value;
            }

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
            {
                script += ", [IsDeleted] = " + value;
            }


            if (script == "") return null;

            var reader = await Utils.K("spNoncorporateOccupationCrud", script.Substring(2), outputs.Substring(5).Replace(" and ", " AND "));
            return DTO.NoncorporateOccupation(reader);
        }


        public static async Task<int> DeleteAsync(NoncorporateOccupation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            var script = "";
            var output = "";

            var oldItem = await NoncorporateOccupationCheck(item);

            output = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(output)) output = "NULL";
            script += " and [EntryID] = " + output;


            return await Utils.M("spNoncorporateOccupationCrud", script.Substring(5).Replace(" and ", " AND "));
        }
        
    }
}
