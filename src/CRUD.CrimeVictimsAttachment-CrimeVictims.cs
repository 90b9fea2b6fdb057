using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of CrimeVictimsAttachment with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<CrimeVictimsAttachment> GetAttachmentsFile(CrimeVictimsAttachment row)
        {
            List<CrimeVictimsAttachment> rows = DTO.CrimeVictimsAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM CrimeVictimsAttachments WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        #if REPEAT // built in CRUD.CrimeReportingAttachmentType-CrimeVictims.cs
        public async static Task<List<CrimeVictims>> CrimeVictims(int id)
        {
            string sql = "SELECT * FROM CrimeVictims WHERE IsDeleted = 0 AND EntryID=" + id.ToString(CultureInfo.InvariantCulture);
            SqlDataReader rows = await Utils.V(sql);
            List<CrimeVictims> oData = DTO.CrimeVictims(rows);
            return oData;
        }
        #endif
        public async static Task<List<CrimeVictims>> GetByValues(string firstValue, string secondValue)
        {
            int intValue;
            if (firstValue.ToLower() != "null" && !int.TryParse(firstValue, out intValue)) { throw new Exception(""); }
            if (secondValue.ToLower() != "null" && !int.TryParse(secondValue, out intValue)) { throw new Exception(""); }
            string sql = "" + firstValue + "" + secondValue;
            SqlDataReader rows = await Utils.V(sql);
            List<CrimeVictims> oData = DTO.CrimeVictims(rows);
            return oData;
        }
        public async static Task<List<CrimeVictims>> GetPagedByUserAndFilter(string username, string filterText, int filterId, int skip, int take)
        {
            string sql = Models.CrimeVictims.ALL(username, skip, take) + "" + filterText + "" + filterId.ToString(CultureInfo.InvariantCulture);
            SqlDataReader rows = await Utils.V(sql);
            List<CrimeVictims> oData = DTO.CrimeVictims(rows);
            return oData;
        }
        public async static Task<List<CrimeVictims>> GetPagedByUserAndSearchText(string username, int skip, int take, string searchText)
        {
            string sql = Models.CrimeVictims.ALL(username, skip, take) + searchText;
            SqlDataReader rows = await Utils.V(sql);
            List<CrimeVictims> oData = DTO.CrimeVictims(rows);
            return oData;
        }
        public async static Task<List<CrimeVictims>> GetPaged(string username, int skip, int take)
        {
            string sql = Models.CrimeVictims.ALL(username, skip, take);
            SqlDataReader rows = await Utils.V(sql);
            List<CrimeVictims> oData = DTO.CrimeVictims(rows);
            return oData;
        }
        public async static Task<List<CrimeVictimsAttachment>> CreateAttachmentsFile(CrimeVictimsAttachment newAttachmentFile)
        {
            await BusinessLogic.ValidateBeforePost(newAttachmentFile, Utils.CrudAction.Create);
            string sqlF = "";
            string sqlP = "";
            string sqlV = "";
            string sqlK = "";
            string val = "";
            val = Utils.valNull(newAttachmentFile.CrimeVictimsFK.ToString(CultureInfo.InvariantCulture), true); sqlK = sqlK + " AND [CrimeVictimsFK] = " + val; sqlF = sqlF + ", [CrimeVictimsFK]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [CrimeVictimsFK] = " + val;
            val = Utils.valNull(newAttachmentFile.Filename); sqlK = sqlK + " AND [Filename] = " + val; sqlF = sqlF + ", [Filename]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [Filename] = " + val;
            val = Utils.valNull(newAttachmentFile.FileSize.ToString(), true); sqlF = sqlF + ", [FileSize]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [FileSize] = " + val;
            val = Utils.valNull(newAttachmentFile.MimeType); sqlF = sqlF + ", [MimeType]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [MimeType] = " + val;
            val = Utils.valNull(newAttachmentFile.Notes); sqlF = sqlF + ", [Notes]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [Notes] = " + val;
            val = Utils.valNull(newAttachmentFile.AttachmentType.ToString(), true); sqlF = sqlF + ", [AttachmentType]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [AttachmentType] = " + val;
            val = Utils.valNull(newAttachmentFile.CreatedBy.ToString(), true); sqlF = sqlF + ", [CreatedBy]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [CreatedBy] = " + val;
            val = Utils.valNull(Utils.ToDateString(newAttachmentFile.CreatedOn)); sqlF = sqlF + ", [CreatedOn]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [CreatedOn] = " + val;
            val = "null"; sqlF = sqlF + ", [UpdatedBy]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [UpdatedBy] = " + val;
            val = "null"; sqlF = sqlF + ", [UpdatedOn]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [UpdatedOn] = " + val;
            val = "0"; sqlF = sqlF + ", [IsDeleted]"; sqlP = sqlP + ", " + val; sqlV = sqlV + ", [IsDeleted] = " + val;
            SqlDataReader r = await Utils.I("CrimeVictimsAttachments", sqlF.Substring(2), sqlP.Substring(2), sqlV.Substring(2), sqlK.Substring(5).Replace("0, 0, ", "0, 1, ")    );
            List<CrimeVictimsAttachment> items = DTO.CrimeVictimsAttachment(r);
            return items;
        }
        public async static Task<List<CrimeVictimsAttachment>> UpdateAttachmentsFile(CrimeVictimsAttachment oNewItem)
        {
            await BusinessLogic.ValidateBeforePost(oNewItem, Utils.CrudAction.Edit);
            string sql = "";
            string sqlK = "";
            string val = "";
            CrimeVictimsAttachment oReadItem = await GetAttachmentsFile(oNewItem);
            sqlK = sqlK + ", [EntryID] = " + Utils.valNull(oNewItem.EntryID.ToString((CultureInfo.InvariantCulture)), true);
            val = Utils.valNull(oNewItem.CrimeVictimsFK.ToString((CultureInfo.InvariantCulture)), true); if (val != Utils.valNull(oReadItem.CrimeVictimsFK.ToString((CultureInfo.InvariantCulture)), true)) sql = sql + ", [CrimeVictimsFK] = " + val;
            val = Utils.valNull(oNewItem.Filename); if (val != Utils.valNull(oReadItem.Filename)) sql = sql + ", [Filename] = " + val;
            val = Utils.valNull(oNewItem.FileSize.ToString(), true); if (val != Utils.valNull(oReadItem.FileSize.ToString(), true)) sql = sql + ", [FileSize] = " + val;
            val = Utils.valNull(oNewItem.MimeType); if (val != Utils.valNull(oReadItem.MimeType)) sql = sql + ", [MimeType] = " + val;
            val = Utils.valNull(oNewItem.Notes); if (val != Utils.valNull(oReadItem.Notes)) sql = sql + ", [Notes] = " + val;
            val = Utils.valNull(oNewItem.AttachmentType.ToString(), true); if (val != Utils.valNull(oReadItem.AttachmentType.ToString(), true)) sql = sql + ", [AttachmentType] = " + val;
            val = Utils.valNull(oNewItem.UpdatedBy.ToString(), true); if (val != Utils.valNull(oReadItem.UpdatedBy.ToString(), true)) sql = sql + ", [UpdatedBy] = " + val;
            val = Utils.valNull(Utils.ToDateString(oNewItem.UpdatedOn)); if (val != Utils.valNull(Utils.ToDateString(oReadItem.UpdatedOn))) sql = sql + ", [UpdatedOn] = " + val;
            val = Utils.valNull(oNewItem.IsDeleted.ToString(), true); if (val != Utils.valNull(oReadItem.IsDeleted.ToString(), true)) sql = sql + ", [IsDeleted] = " + val;
            if (sql == "") return null;
            SqlDataReader r = await Utils.K("CrimeVictimsAttachments", sql.Substring(2), sqlK.Substring(2).Replace("0, 0, ", "0, 1, ")    );
            List<CrimeVictimsAttachment> oData = DTO.CrimeVictimsAttachment(r);
            return oData;
        }
        public async static Task<int> DeleteAttachmentsFile(CrimeVictimsAttachment oNewItem)
        {
            await BusinessLogic.ValidateBeforePost(oNewItem, Utils.CrudAction.Delete);
            string sql = "";
            string val = "";
            CrimeVictimsAttachment oReadItem = await GetAttachmentsFile(oNewItem);
            val = oNewItem.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = "null";
            sql = sql + ", [EntryID] = " + val;
            return await Utils.M("CrimeVictimsAttachments", sql.Substring(2).Replace("0, 0, ", "0, 1, ")); 
        }
    }
}
