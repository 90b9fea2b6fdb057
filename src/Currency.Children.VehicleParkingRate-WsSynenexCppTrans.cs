using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Currency.Children.BilledPreviousYearsArrears-DonationRequest.cs
    [Table("tbCurrency", Schema ="dbo")]
    #endif
    public partial class Currency
    {
        /// <summary>
        /// Returns this currency's rows, matched by FCYID against EntryID and sorted by
        /// Descriptions. where must not be null, since Trim is called on it; an empty or blank
        /// where adds no condition.
        /// </summary>
        private async Task<ICollection<VehicleParkingRate>> VehicleParkingRate(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            // A condition that does not already start with "and" (in any case, ignoring leading
            // spaces) gets " and " put in front, so it can follow the FCYID test.
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }

            // With EntryID 7 and where "Flag = 1", this sends " and FCYID = 7 and Flag = 1 order
            // by Descriptions;". The extra condition has to come before the order by.
            List<VehicleParkingRate> data = await DTO.VehicleParkingRate(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }

        /// <summary>
        /// Each fetch below follows the same filter, prefix and order rules as VehicleParkingRate.
        /// </summary>
        private async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFee(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }

            List<VehicleRoadWorthinessFee> data = await DTO.VehicleRoadWorthinessFee(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }

        private async Task<ICollection<VehicleTestFee>> VehicleTestFee(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }
            List<VehicleTestFee> data = await DTO.VehicleTestFee(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }

        private async Task<ICollection<WhtDeduction>> WhtDeduction(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }
            List<WhtDeduction> data = await DTO.WhtDeduction(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }
        private async Task<ICollection<WhtRemittance>> WhtRemittance(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }
            List<WhtRemittance> data = await DTO.WhtRemittance(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }
        private async Task<ICollection<WsGlobalPayTrans>> WsGlobalPayTrans(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }
            List<WsGlobalPayTrans> data = await DTO.WsGlobalPayTrans(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }
        private async Task<ICollection<WsElvedorPayTrans>> WsElvedorPayTrans(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }
            List<WsElvedorPayTrans> data = await DTO.WsElvedorPayTrans(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }
        private async Task<ICollection<WsSynenexCppTrans>> WsSynenexCppTrans(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
            {
                where = " and " + where;
            }
            List<WsSynenexCppTrans> data = await DTO.WsSynenexCppTrans(" and FCYID = " + this.EntryID.ToString() + where + " order by Descriptions;");

            return data;
        }
    }
}
