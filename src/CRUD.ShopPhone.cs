/*
 * Turns a ShopPhone into SQL text fragments and passes them to Utils.I to create a row or to
 * Utils.K to update one. The reader that comes back is mapped through DTO.ShopPhone. Both paths
 * call BusinessLogic.ValidateBeforePost first. Create builds four parallel strings: columns,
 * values, pairs and a match condition. Update loads the stored row with CRUD.UpdateShopPhone and
 * keeps only the fields whose formatted text differs. Every fragment begins with its separator,
 * which Substring trims off before the call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;

using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ShopPhone
        public static async Task<List<ShopPhone>> ShopPhoneC(ShopPhone x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

            // spE collects column names, spC the values, spV the column=value pairs and spEdit the
            // match condition. Each entry carries its separator in front, so the first separator
            // has to be cut off later.
            var spE = ""; var spC = ""; var spV = ""; var spEdit = ""; var sp = "";

            // Only ShopLocationFK and Phone are added to spEdit, so together they form the
            // condition that is passed to Utils.I.
            sp = Utils.valNull(x.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true); spE += ", ShopLocationFK"; spC = spC + ", " + sp; spV = spV + ", ShopLocationFK=" + sp; spEdit = spEdit + " and ShopLocationFK=" + sp;
            sp = Utils.valNull(x.Phone.ToString(CultureInfo.InvariantCulture), true); spE += ", Phone"; spC = spC + ", " + sp; spV = spV + ", Phone=" + sp; spEdit = spEdit + " and Phone=" + sp;
            sp = Utils.valNull(x.CreatedBy.ToString(), true); spE += ", CreatedBy"; spC = spC + ", " + sp; spV = spV + ", CreatedBy=" + sp;
            sp = Utils.valNull(Utils.ToDateString(x.CreatedOn)); spE += ", CreatedOn"; spC = spC + ", " + sp; spV = spV + ", CreatedOn=" + sp;
            // On create, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever x holds.
            sp = "null"; spE += ", UpdatedBy"; spC = spC + ", " + sp; spV = spV + ", UpdatedBy=" + sp;
            sp = "null"; spE += ", UpdatedOn"; spC = spC + ", " + sp; spV = spV + ", UpdatedOn=" + sp;
            sp = "0"; spE += ", IsDeleted"; spC = spC + ", " + sp; spV = spV + ", IsDeleted=" + sp;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, " and ShopLocationFK=v1 and Phone=v2" becomes "ShopLocationFK=v1 and
            // Phone=v2". Any quoted 'null' in the condition is turned back into a bare null.
            return DTO.ShopPhone(await Utils.I(
                "ShopPhone",
                spE.Substring(2),
                spC.Substring(2),
                spV.Substring(2),
                spEdit.Substring(5).Replace(@"'null'", "null")
            ));
        }
        public static async Task<List<ShopPhone>> ShopPhoneU(ShopPhone x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);

            string k = "", spE = "", sp = "", v = "";
            // y is the stored row that every field below is compared against.
            ShopPhone y = await CRUD.UpdateShopPhone(x);

            // EntryID goes only into the condition and is never part of the set list.
            sp = Utils.valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), true); spE += ", EntryID=" + sp;

            // A field is added to k only when its formatted new text differs from the stored text,
            // so unchanged fields are never written.
            sp = Utils.valNull(x.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true); v = Utils.valNull(y.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true); if (sp != v) k = k + ", ShopLocationFK=" + sp;
            sp = Utils.valNull(x.Phone.ToString(CultureInfo.InvariantCulture), true); v = Utils.valNull(y.Phone.ToString(CultureInfo.InvariantCulture), true); if (sp != v) k = k + ", Phone=" + sp;
            sp = Utils.valNull(x.UpdatedBy.ToString(), true); v = Utils.valNull(y.UpdatedBy.ToString(), true); if (sp != v) k = k + ", UpdatedBy=" + sp;
            sp = Utils.valNull(Utils.ToDateString(x.UpdatedOn)); v = Utils.valNull(Utils.ToDateString(y.UpdatedOn)); if (sp != v) k = k + ", UpdatedOn=" + sp;
            sp = Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true); v = Utils.valNull(y.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (sp != v) k = k + ", IsDeleted=" + sp;

            // When nothing differs, no statement is sent and null is returned, not an empty list,
            // so callers must handle null.
            if (k == "")
            {
                return null;
            }

            return DTO.ShopPhone(await Utils.K(
                "ShopPhone",
                k.Substring(2),
                spE.Substring(2).Replace(@"'null'", "null")
            ));
        }
        #endregion ShopPhone
    }
}
