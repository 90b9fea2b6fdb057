using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.SchoolAttachment.cs
        internal static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(int entryID)
        {
            var con = ErpWeb.Services.MyCode.Utils.V((@"EXECUTE SchoolAttachmentType_SelectOne @EntryID = ") + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolAttachmentType(await con);
        }
        #endif
        internal static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(string description)
        {
            if (description.ToLower() != "")
            {
                if (description.Length > 150)
                {
                    throw new Exception("<br/><b>Description</b> should have maximum 150 characters.<br/>");
                }
            }

            var con = ErpWeb.Services.MyCode.Utils.V((@"EXECUTE SchoolAttachmentType_SelectOne @SchoolAttachmentTypeName = ") + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(description));
            return DTO.SchoolAttachmentType(await con);
        }

        internal static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(string p, int currentPage, int rowsInPage)
        {

            var con = ErpWeb.Services.MyCode.Utils.V((ErpWeb.Services.Models.SchoolAttachmentType.ALL(p, currentPage, rowsInPage)));
            return DTO.SchoolAttachmentType(await con);
        }

        internal static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(string p, string dir, int entryID, int currentPage, int rowsInPage)
        {

            var con = ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolAttachmentType.ALL(p, currentPage, rowsInPage) + (@", @dir = '") + (dir ?? "").Replace("'", "''") + (@"', @EnID = ") + entryID.ToString(CultureInfo.InvariantCulture));
            var o = DTO.SchoolAttachmentType(await con);
            return o;
        }

        internal static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(string p, int currentPage, int rowsInPage, string additionalSql)
        {
            if (!IsFilterCondition(additionalSql)) throw new Exception("Invalid filter");
            var con = ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolAttachmentType.ALL(p, currentPage, rowsInPage) + additionalSql);
            return DTO.SchoolAttachmentType(await con);
        }

        internal static async Task<List<RecipientType>> Insert(RecipientType d)
        {
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columnList = "", sqlAndFilters = "", cvr = "", columnValue = "", sqlAction = "";
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.RecipientTypeName);
            sqlAndFilters += @" AND RecipientTypeName = " + cvr;
            columnValue += ", " + cvr; columnList += ", RecipientTypeName"; sqlAction += ", RecipientTypeName = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            columnValue += ", " + cvr; columnList += ", IsRequired"; sqlAction += ", IsRequired = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.CreatedBy.ToString(), true);
            columnValue += ", " + cvr; columnList += ", CreatedBy"; sqlAction += ", CreatedBy = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(d.CreatedOn));
            columnValue += ", " + cvr; columnList += ", CreatedOn"; sqlAction += ", CreatedOn = " + cvr;
            cvr = "null";
            columnValue += ", " + cvr; columnList += ", UpdatedBy"; sqlAction += ", UpdatedBy = " + cvr;
            cvr = "null";
            columnValue += ", " + cvr; columnList += ", UpdatedOn"; sqlAction += ", UpdatedOn = " + cvr;
            cvr = "0";
            columnValue += ", " + cvr; columnList += ", IsDeleted"; sqlAction += ", IsDeleted = " + cvr;
            var con = ErpWeb.Services.MyCode.Utils.I((@"RecipientType"), columnList.Substring(2), columnValue.Substring(2), sqlAction.Substring(2), sqlAndFilters.Substring(5).Replace((@"AND"), (@"WHERE")));
            return DTO.RecipientType(await con);
        }

        internal static async Task<List<RecipientType>> Update(RecipientType d)
        {
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sqlAction = "", sqlAndFilters = "", cvr = "", cvrOld = "";
            var old = await CRUD.ValidateBeforePost(d);
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlAndFilters += @" AND EntryID = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.RecipientTypeName);
            cvrOld = ErpWeb.Services.MyCode.Utils.valNull(old.RecipientTypeName);
            if (cvr != cvrOld) sqlAction += ", RecipientTypeName = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            cvrOld = ErpWeb.Services.MyCode.Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (cvr != cvrOld) sqlAction += ", IsRequired = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.UpdatedBy.ToString(), true);
            cvrOld = ErpWeb.Services.MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (cvr != cvrOld) sqlAction += ", UpdatedBy = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(d.UpdatedOn));
            cvrOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.UpdatedOn));
            if (cvr != cvrOld) sqlAction += ", UpdatedOn = " + cvr;
            cvr = ErpWeb.Services.MyCode.Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cvrOld = ErpWeb.Services.MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cvr != cvrOld) sqlAction += ", IsDeleted = " + cvr;
            if (sqlAction == "") return null;
            var con = ErpWeb.Services.MyCode.Utils.K((@"RecipientType"), sqlAction.Substring(2), sqlAndFilters.Substring(5).Replace((@"AND"), (@"WHERE")));
            var o = DTO.RecipientType(await con);
            return (o);
        }

        internal static async Task<int> Delete(RecipientType d)
        {
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sqlAndFilters = "", cvr = "";
            var old = await CRUD.ValidateBeforePost(d);
            cvr = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cvr)) cvr = "null";
            sqlAndFilters += @" AND EntryID = " + cvr;
            return await ErpWeb.Services.MyCode.Utils.M((@"RecipientType"), sqlAndFilters.Substring(5).Replace((@"AND"), (@"WHERE")));
        }
    }
}
