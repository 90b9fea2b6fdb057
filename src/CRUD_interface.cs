/*
 * Reads WeddingRegistrationFee rows by building SQL text, passing it to Utils.V and handing the
 * result to DTO.WeddingRegistrationFee, so every overload returns a list. Rows can be selected by
 * EntryID, by WebGUID, by a paged search with or without an extra integer column filter, or as the
 * default page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee(int EntryID)
        {
            var dr = await Utils.V("select * from [WeddingRegistrationFee] where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WeddingRegistrationFee(dr);
        }
        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee(string WebGUID)
        {
            var dr = await Utils.V("select * from [WeddingRegistrationFee] where WebGUID=" + Utils.valNull(WebGUID));
            return DTO.WeddingRegistrationFee(dr);
        }

        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFeeSearch(string S, string Field, int Value, int pageIndex, int pageSize)
        {
            // Field is placed into the SQL as a column name, so a name IsColumnName rejects throws
            // ArgumentException before any query is built.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid field name.", nameof(Field));
            // For example, Field WeddingFK and Value 12 append " and WeddingFK=12" after the text
            // that ALL builds.
            var dr = await Utils.V(ErpWeb.Services.Models.WeddingRegistrationFee.ALL(S, pageIndex, pageSize) + " and " + Field + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.WeddingRegistrationFee(dr);
        }

        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee(string S, int pageIndex, int pageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.WeddingRegistrationFee.ALL(S, pageIndex, pageSize));
            return DTO.WeddingRegistrationFee(dr);
        }

        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee()
        {
            // Uses an empty search string with the Utils default page number and page size.
            var dr = await Utils.V(ErpWeb.Services.Models.WeddingRegistrationFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WeddingRegistrationFee(dr);
        }
    }
}
