using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region NewsAttachment LinkTable

        #if REPEAT // built in CRUD.News-NewsAttachment.cs
        public async Task<List<Models.NewsAttachment>> NewsAttachment(int Id)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[Tbl_NewsAttachment] WHERE Id = " + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsAttachment(dr);
        }
        #endif

        public async Task<List<Models.NewsAttachment>> NewsAttachment(string NewsCode, string NewsAttachmentID)
        {
            if (NewsCode.ToLower() != "null" && !Int32.TryParse(NewsCode, out _))
            {
                throw new Exception("Invalid NewsCode please specify a valid integer or the 'null' keyword");
            }

            if (NewsAttachmentID.ToLower() != "null" && NewsAttachmentID.Length > 250)
            {
                throw new Exception("NewsAttachmentID Id is greater than 250 chars");
            }

            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[Tbl_NewsAttachment] WHERE NewsCode"
                + (NewsCode.ToLower() == "null" ? " IS NULL" : " = " + NewsCode) + " AND NewsAttachmentID" + (NewsAttachmentID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(NewsAttachmentID)));
            return DTO.NewsAttachment(dr);
        }

        public async Task<List<Models.NewsAttachment>> NewsAttachment(string base64EncodedWhereCondition, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.NewsAttachment.ALL(base64EncodedWhereCondition, pageNo, pageSize));
            return DTO.NewsAttachment(dr);
        }

        public async Task<List<Models.NewsAttachment>> NewsAttachment(string base64EncodedWhereCondition, string sortColumn, int sortOrder, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.NewsAttachment.ALL(base64EncodedWhereCondition, pageNo, pageSize) + " ORDER BY "
                + sortColumn + " " + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsAttachment(dr);
        }

        public async Task<List<Models.NewsAttachment>> NewsAttachment(string base64EncodedWhereCondition, int pageNo, int pageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr =
                await Utils.V(Models.NewsAttachment.ALL(base64EncodedWhereCondition, pageNo, pageSize) + orderBy);
            return DTO.NewsAttachment(dr);
        }
        #endregion


        #region NewsAttachmentType LinkTable
        public async Task<List<Models.NewsAttachmentType>> Get(Models.NewsAttachmentType NewsAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(NewsAttachmentType, Utils.CrudAction.Create);

            string pFS = "", pWS = "", s = "", pVS = "", pCS = "";

            s = Utils.valNull(NewsAttachmentType.NewsAttachmentTypeName);
            pWS = pWS + " AND [NewsAttachmentTypeName] = " + s;
            pVS = pVS + ", " + s;
            pFS = pFS + ", [NewsAttachmentTypeName] ";
            pCS = pCS + ", [NewsAttachmentTypeName] = " + s;
            s = Utils.valNull(NewsAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            pVS = pVS + ", " + s;
            pFS = pFS + ", [IsRequired] ";
            pCS = pCS + ", [IsRequired] = " + s;
            s = Utils.valNull(NewsAttachmentType.CreatedBy.ToString(), true);
            pVS = pVS + ", " + s;
            pFS = pFS + ", [CreatedBy] ";
            pCS = pCS + ", [CreatedBy] = " + s;
            s = Utils.valNull(Utils.ToDateString(NewsAttachmentType.CreatedOn));
            pVS = pVS + ", " + s;
            pFS = pFS + ", [CreatedOn] ";
            pCS = pCS + ", [CreatedOn] = " + s;
            s = "null";
            pVS = pVS + ", " + s;
            pFS = pFS + ", [UpdatedBy] ";
            pCS = pCS + ", [UpdatedBy] = " + s;
            s = "null";
            pVS = pVS + ", " + s;
            pFS = pFS + ", [UpdatedOn] ";
            pCS = pCS + ", [UpdatedOn] = " + s;
            s = "0";
            pVS = pVS + ", " + s;
            pFS = pFS + ", [IsDeleted] ";
            pCS = pCS + ", [IsDeleted] = " + s;

            SqlDataReader dr = await Utils.I
            (
                "[dbo].[Tbl_NewsAttachmentType]",
                pFS.Substring(2),
                pVS.Substring(2),
                pCS.Substring(2),
                pWS.Substring(5).Replace(", ", "_COMMA_")
            );

            return DTO.NewsAttachmentType(dr);
        }

        public async Task<List<Models.NewsAttachmentType>> Update(Models.NewsAttachmentType entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
            //Get BEFORE DATA for delta
            string pCS = "", pWS = "", s1 = "", s2 = "";
            NewsAttachmentType entryPre = await NewsAttachmentType(entry);
            Models.NewsAttachmentType entrySkipped = entryPre;
            entryPre = null;

            //PrimaryKey
            s1 = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            pWS = pWS + " AND [EntryID] = " + s1;
            //End of PrimaryKey

            //detect changes on - START
            s1 = Utils.valNull(entry.NewsAttachmentTypeName);
            s2 = Utils.valNull(entrySkipped.NewsAttachmentTypeName);
            //Change is detected
            if (s1 != s2) { pCS = pCS + ", [NewsAttachmentTypeName] = " + s1; }

            s1 = Utils.valNull(entry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(entrySkipped.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            //Change is detected
            if (s1 != s2) { pCS = pCS + ", [IsRequired] = " + s1; }

            s1 = Utils.valNull(entry.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(entrySkipped.UpdatedBy.ToString(), true);
            //Change is detected
            if (s1 != s2) { pCS = pCS + ", [UpdatedBy] = " + s1; }

            s1 = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(entrySkipped.UpdatedOn));
            //Change is detected
            if (s1 != s2) { pCS = pCS + ", [UpdatedOn] = " + s1; }

            s1 = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(entrySkipped.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            //Change is detected
            if (s1 != s2) { pCS = pCS + ", [IsDeleted] = " + s1; }

            if (pCS == "") { return null; }
            //detect changes on - END

            SqlDataReader dr = await Utils.K
            (
                "[dbo].[Tbl_NewsAttachmentType]",
                pCS.Substring(2),
                pWS.Substring(5).Replace(", ", "_COMMA_")
            );
            return DTO.NewsAttachmentType(dr);
        }

        public async Task<int> Delete(Models.NewsAttachmentType entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

            string pWS = "", EntryID = "";
            await NewsAttachmentType(entry);

            //PrimaryKey
            //----------
            EntryID = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "null"; }
            pWS = pWS + " AND [EntryID] = " + EntryID;

            int rowsAffected = 0;
            rowsAffected = await Utils.M
            (
                "[dbo].[Tbl_NewsAttachmentType]",
                pWS.Substring(5).Replace(", ", "_COMMA_")
            );
            return rowsAffected;
        }
        #endregion

    }
}
