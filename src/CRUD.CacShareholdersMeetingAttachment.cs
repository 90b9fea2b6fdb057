using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CacShareholdersMeetingAttachment>> FK_CacShareholdersMeetingAttachmentType_CacShareholdersMeetingAttachment(string EntryID, string ExceptID)
        {
            List<CacShareholdersMeetingAttachment> result = null;
            int Except;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out Except)) { throw new Exception("Error parameters!"); }
            if (ExceptID.ToLower() != "null" && ExceptID.Length > 250) { throw new Exception("Error parameters!"); }

            using (SqlDataReader dt = await Utils.V("EXEC [dbo].[FK_CacShareholdersMeetingAttachmentType_CacShareholdersMeetingAttachment] " + EntryID + ", " + Utils.SingleQuotesExceptNull(ExceptID)))
            {
                result = DTO.CacShareholdersMeetingAttachment(dt);
            }

            return result;
        }

        public static async Task<List<CacShareholdersMeetingAttachment>> SearchCacShareholdersMeetingAttachment(string Key, int DecendingByEntryID, int OffsetRows)
        {
            List<CacShareholdersMeetingAttachment> result = null;

            using (SqlDataReader dt = await Utils.V(Models.CacShareholdersMeetingAttachment.ALL(Key, DecendingByEntryID, OffsetRows)))
            {
                result = DTO.CacShareholdersMeetingAttachment(dt);
            }
            return result;
        }
        public static async Task<List<CacShareholdersMeetingAttachment>> SearchCacShareholdersMeetingAttachment(string Key, string Column, int ID, int DecendingByEntryID, int OffsetRows)
        {
            List<CacShareholdersMeetingAttachment> result = null;

            using (SqlDataReader dt = await Utils.V(Models.CacShareholdersMeetingAttachment.ALL(Key, DecendingByEntryID, OffsetRows) + " AND " + QuoteColumnName(Column) + "=" + ID.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                result = DTO.CacShareholdersMeetingAttachment(dt);
            }
            return result;
        }
        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string column)
        {
            if (string.IsNullOrEmpty(column)) { throw new Exception("Error parameters!"); }
            return "[" + column.Replace("]", "]]") + "]";
        }
        #endif
        public static async Task<List<CacShareholdersMeetingAttachment>> SearchCacShareholdersMeetingAttachment(string Key, int DecendingByEntryID, int OffsetRows, string jointext)
        {
            if (!IsFilterCondition(jointext)) throw new Exception("Invalid filter");
            List<CacShareholdersMeetingAttachment> result = null;

            using (SqlDataReader dt = await Utils.V(Models.CacShareholdersMeetingAttachment.ALL(Key, DecendingByEntryID, OffsetRows)+jointext))
            {
                result = DTO.CacShareholdersMeetingAttachment(dt);
            }
            return result;
        }

        /////  CacShareholdersMeetingAttachmentType  /////
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CreateCacShareholdersMeetingAttachmentType(CacShareholdersMeetingAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            string columns = "";
            string vals = "";
            string old = "";
            string news = "";
            string tmp = "";

            tmp = Utils.valNull(o.CacShareholdersMeetingAttachmentTypeName);
            old += " AND [CacShareholdersMeetingAttachmentTypeName]=" + tmp;
            vals += ", " + tmp;
            columns += ", [CacShareholdersMeetingAttachmentTypeName]";
            news += ", [CacShareholdersMeetingAttachmentTypeName]=" + tmp;

            tmp = Utils.valNull(o.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vals += ", " + tmp;
            columns += ", [IsRequired]";
            news += ", [IsRequired]=" + tmp;

            tmp = Utils.valNull(o.CreatedBy.ToString(), true);
            vals += ", " + tmp;
            columns += ", [CreatedBy]";
            news += ", [CreatedBy]=" + tmp;

            tmp = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            vals += ", " + tmp;
            columns += ", [CreatedOn]";
            news += ", [CreatedOn]=" + tmp;

            tmp = "null";
            vals += ", " + tmp;
            columns += ", [UpdatedBy]";
            news += ", [UpdatedBy]=" + tmp;

            tmp = "null";
            vals += ", " + tmp;
            columns += ", [UpdatedOn]";
            news += ", [UpdatedOn]=" + tmp;

            tmp = "0";
            vals += ", " + tmp;
            columns += ", [IsDeleted]";
            news += ", [IsDeleted]=" + tmp;

            using (SqlDataReader dt = await Utils.I("CacShareholdersMeetingAttachmentType", columns.Substring(2), vals.Substring(2), news.Substring(2), old.Substring(5).Replace("'NULL'", "NULL")))
            {
                return DTO.CacShareholdersMeetingAttachmentType(dt);
            }
        }

        public static async Task<List<CacShareholdersMeetingAttachmentType>> EditCacShareholdersMeetingAttachmentType(CacShareholdersMeetingAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string news = "";
            string old = "";
            string tmp = "";
            CacShareholdersMeetingAttachmentType Last = await FS(o);

            tmp = Utils.valNull(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            old += " AND [EntryID] =" + tmp;

            if (Utils.valNull(o.CacShareholdersMeetingAttachmentTypeName) != Utils.valNull(Last.CacShareholdersMeetingAttachmentTypeName)) news += ", [CacShareholdersMeetingAttachmentTypeName]=" + Utils.valNull(o.CacShareholdersMeetingAttachmentTypeName);
            if (Utils.valNull(o.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true) != Utils.valNull(Last.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) news += ", [IsRequired]=" + Utils.valNull(o.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            if (o.UpdatedBy.ToString() != Last.UpdatedBy.ToString()) news += ", [UpdatedBy]=" + Utils.valNull(o.UpdatedBy.ToString(), true);
            if (Utils.ToDateString(o.UpdatedOn) != Utils.ToDateString(Last.UpdatedOn)) news += ", [UpdatedOn]=" + Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            if (o.IsDeleted.ToString() != Last.IsDeleted.ToString()) news += ", [IsDeleted]=" + Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            if (news == "")
            {
                return null;
            }
            using (SqlDataReader dt = await Utils.K("CacShareholdersMeetingAttachmentType", news.Substring(2), old.Substring(5).Replace("'NULL'", "NULL")))
            {
                return DTO.CacShareholdersMeetingAttachmentType(dt);
            }
        }

        public static async Task<int> DeleteCacShareholdersMeetingAttachmentType(CacShareholdersMeetingAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string old = "";
            CacShareholdersMeetingAttachmentType Last = await FS(o);

            string EntryID = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }
            old += " AND [EntryID] =" + EntryID;

            return await Utils.M("CacShareholdersMeetingAttachmentType", old.Substring(5).Replace("'NULL'", "NULL"));
        }

        public static async Task<CacShareholdersMeetingAttachmentType> FS(CacShareholdersMeetingAttachmentType o)
        {
            string sqlCommandText = "SELECT * FROM [CacShareholdersMeetingAttachmentType] WHERE [EntryID]="+o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            CacShareholdersMeetingAttachmentType tmp = null;
            using (SqlDataReader dt = await Utils.V(sqlCommandText))
            {
                var ii = DTO.CacShareholdersMeetingAttachmentType(dt);
                if (ii != null && ii.Count > 0) { tmp = ii[0]; }
            }
            return tmp;
        }
    }
}
