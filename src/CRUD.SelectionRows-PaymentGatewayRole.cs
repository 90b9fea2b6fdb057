/*
 * Query helpers for SelectionRows and create, update and delete helpers for PaymentGatewayRole.
 * The roles overloads extend SelectionRows.ALL or fixed text with checked or typed caller values,
 * pass the result to Utils.V and map the reader through DTO.SelectionRows. The PaymentGatewayRole
 * methods validate through BusinessLogic first. Update and Delete then load the stored row with
 * CRUD.PaymentGatewayRole, and Update sends only the fields whose formatted text changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Base query; the other key-based roles overloads append to this same SelectionRows.ALL
        /// text.
        /// </summary>
        public async static Task<List<SelectionRows>> roles(string key, int pageId, int level)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SelectionRows.ALL(key, pageId, level));
            return DTO.SelectionRows(dr);
        }
        public async static Task<List<SelectionRows>> roles(string key, string column, int groupId, int pageId, int level)
        {
            // column and then groupId, in invariant digits, are appended after the ALL text, each
            // behind a fixed piece of text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SelectionRows.ALL(key, pageId, level) + "<unreadable>" + column + "<unreadable>" + groupId.ToString(CultureInfo.InvariantCulture));
            return DTO.SelectionRows(dr);
        }
        public async static Task<List<SelectionRows>> roles(string pageId, string level, string groupId)
        {
            int i;
            // Each argument is either the word "null" in any letter case or must parse as an int.
            // The raw strings, not the parsed values, are spliced in, so these checks decide what
            // text can appear.
            if (pageId.ToLower() != "null" && !int.TryParse(pageId, out i)) throw new Exception("PageId is not valid.");
            if (level.ToLower() != "null" && !int.TryParse(level, out i)) throw new Exception("GroupId is not valid.");
            if (groupId.ToLower() != "null" && !int.TryParse(groupId, out i)) throw new Exception("GroupId is not valid.");
            // A groupId of "null" becomes "GroupId IS NULL" inside the subquery; any other value
            // becomes "GroupId=" plus that value, so "7" gives "GroupId=7".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("<unreadable>" + pageId + "<unreadable>" + level + " and RoleId in ( select roleid from groupvsrole where GroupId" + (groupId.ToLower() == "null" ? " IS NULL" : "=" + groupId) + ")");
            return DTO.SelectionRows(dr);
        }
        public async static Task<List<SelectionRows>> roles(string key, int pageId, int level, string condition)
        {
            // condition is appended directly after the ALL text, so IsFilterCondition must accept
            // it; otherwise "Invalid filter" is thrown first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SelectionRows.ALL(key, pageId, level) + condition);
            return DTO.SelectionRows(dr);
        }
        public async static Task<List<SelectionRows>> get_pairid(int entryId)
        {
            // The entry ID is written in invariant digits after a fixed text prefix.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("<unreadable>" + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.SelectionRows(dr);
        }

        /// <summary>
        /// Validates with CrudAction.Create, then builds parallel strings: field names, values,
        /// "name = value" pairs, and a condition made only of PaymentGatewayFK and RoleName.
        /// UpdatedBy and UpdatedOn are always "null" and IsDeleted is always "0", whatever dpo
        /// holds.
        /// </summary>
        public async static Task<List<PaymentGatewayRole>> retrieve(PaymentGatewayRole dpo)
        {
            await BusinessLogic.ValidateBeforePost(dpo, MyCode.Utils.CrudAction.Create);
            string feild = "", xmlCondition = "", col = "", values = "", xmlValues = "";

            col = MyCode.Utils.valNull(dpo.PaymentGatewayFK.ToString(CultureInfo.InvariantCulture), true);
            xmlCondition += " and PaymentGatewayFK = " + col;
            values += ", " + col;
            feild += ", PaymentGatewayFK";
            xmlValues += ", PaymentGatewayFK = " + col;
            col = MyCode.Utils.valNull(dpo.RoleName);
            xmlCondition += " and RoleName = " + col;
            values += ", " + col;
            feild += ", RoleName";
            xmlValues += ", RoleName = " + col;
            col = MyCode.Utils.valNull(dpo.CreatedBy.ToString(), true);
            values += ", " + col;
            feild += ", CreatedBy";
            xmlValues += ", CreatedBy = " + col;
            col = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dpo.CreatedOn));
            values += ", " + col;
            feild += ", CreatedOn";
            xmlValues += ", CreatedOn = " + col;
            col = "null";
            values += ", " + col;
            feild += ", UpdatedBy";
            xmlValues += ", UpdatedBy = " + col;
            col = "null";
            values += ", " + col;
            feild += ", UpdatedOn";
            xmlValues += ", UpdatedOn = " + col;
            col = "0";
            values += ", " + col;
            feild += ", IsDeleted";
            xmlValues += ", IsDeleted = " + col;
            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " and " from the condition. For example, " and PaymentGatewayFK = 3 and
            // RoleName = ..." becomes "PaymentGatewayFK = 3 and RoleName = ...". Every single
            // quote in the condition is then turned into a double quote character.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("PaymentGatewayRole", feild.Substring(2), values.Substring(2), xmlValues.Substring(2), xmlCondition.Substring(5).Replace("'", @""""));
            return DTO.PaymentGatewayRole(dr);
        }

        /// <summary>
        /// The row returned by CRUD.PaymentGatewayRole is the baseline. EntryID only forms the
        /// condition, and CreatedBy and CreatedOn are never compared, so Update cannot change them.
        /// </summary>
        public async static Task<List<PaymentGatewayRole>> Update(PaymentGatewayRole dpo)
        {
            await BusinessLogic.ValidateBeforePost(dpo, MyCode.Utils.CrudAction.Edit);
            string Before = "", condition = "", col = "", oldCol = "";
            PaymentGatewayRole dOld = await CRUD.PaymentGatewayRole(dpo);

            col = MyCode.Utils.valNull(dpo.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += " and EntryID = " + col;
            col = MyCode.Utils.valNull(dpo.PaymentGatewayFK.ToString(CultureInfo.InvariantCulture), true);
            oldCol = MyCode.Utils.valNull(dOld.PaymentGatewayFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is sent only when its formatted new text differs from the stored one. For
            // example, an unchanged RoleName together with IsDeleted going from 0 to 1 yields only
            // the IsDeleted pair.
            if (col != oldCol)
                Before += ", PaymentGatewayFK = " + col;
            col = MyCode.Utils.valNull(dpo.RoleName);
            oldCol = MyCode.Utils.valNull(dOld.RoleName);
            if (col != oldCol)
                Before += ", RoleName = " + col;
            col = MyCode.Utils.valNull(dpo.UpdatedBy.ToString(), true);
            oldCol = MyCode.Utils.valNull(dOld.UpdatedBy.ToString(), true);
            if (col != oldCol)
                Before += ", UpdatedBy = " + col;
            col = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dpo.UpdatedOn));
            oldCol = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dOld.UpdatedOn));
            if (col != oldCol)
                Before += ", UpdatedOn = " + col;
            col = MyCode.Utils.valNull(dpo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldCol = MyCode.Utils.valNull(dOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (col != oldCol)
                Before += ", IsDeleted = " + col;
            // With no changed field, Utils.K is not called and the result is null rather than an
            // empty list.
            if (Before == "") return null;
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("PaymentGatewayRole", Before.Substring(2), condition.Substring(5).Replace("'", @""""));
            return DTO.PaymentGatewayRole(dr);
        }

        public async static Task<int> Delete(PaymentGatewayRole dpo)
        {
            await BusinessLogic.ValidateBeforePost(dpo, MyCode.Utils.CrudAction.Delete);
            // The stored row is loaded before the condition is built, so any exception from that
            // lookup stops the delete.
            PaymentGatewayRole dOld = await CRUD.PaymentGatewayRole(dpo);

            string condition = "", col = "";
            col = dpo.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty ID text becomes "null", so the condition still has a right-hand side.
            if (string.IsNullOrEmpty(col)) col = "null";
            condition += " and EntryID = " + col;
            return await ErpWeb.Services.MyCode.Utils.M("PaymentGatewayRole", condition.Substring(5).Replace("'", @""""));
        }
    }
}
