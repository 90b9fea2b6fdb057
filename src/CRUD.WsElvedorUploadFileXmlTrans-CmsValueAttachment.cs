using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(string strSelectCaluse, string strColumnName, int UniqEntryId, int WhereByColNum, int intCasttType)
        {
            SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileXmlTrans.ALL(strSelectCaluse, WhereByColNum, intCasttType) + "\r\nwhere " + strColumnName + "=" + UniqEntryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<WsElvedorUploadFileXmlTrans> lst = DTO.WsElvedorUploadFileXmlTrans(dr);
            return lst;
        }
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(string strSelectCaluse, int WhereByColNum, int intCasttType, string strWhere)
        {
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileXmlTrans.ALL(strSelectCaluse, WhereByColNum, intCasttType) + strWhere);
            List<WsElvedorUploadFileXmlTrans> lst = DTO.WsElvedorUploadFileXmlTrans(dr);
            return lst;
        }
        public static async Task<List<CmsValueAttachment>> CreateCmsValueAttachment(CmsValueAttachment myT)
        {
            await BusinessLogic.ValidateBeforePost(myT, Utils.CrudAction.Create);

            string strColumnNames = "";
            string strWhere = "";
            string strValue = "";
            string strColumnValues = "";
            string strSetValues = "";

            strColumnNames += ", CmsValueFK";
            strValue = Utils.valNull(myT.CmsValueFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strColumnValues += ", " + strValue;
            strSetValues += ", CmsValueFK=" + strValue;
            strWhere += " and CmsValueFK=" + strValue;


            strColumnNames += ", Filename";
            strValue = Utils.valNull(myT.Filename);
            strColumnValues += ", " + strValue;
            strSetValues += ", Filename=" + strValue;
            strWhere += " and Filename=" + strValue;


            strColumnNames += ", FileSize";
            strValue = Utils.valNull(myT.FileSize.ToString(), true);
            strColumnValues += ", " + strValue;
            strSetValues += ", FileSize=" + strValue;


            strColumnNames += ", MimeType";
            strValue = Utils.valNull(myT.MimeType);
            strColumnValues += ", " + strValue;
            strSetValues += ", MimeType=" + strValue;


            strColumnNames += ", Notes";
            strValue = Utils.valNull(myT.Notes);
            strColumnValues += ", " + strValue;
            strSetValues += ", Notes=" + strValue;


            strColumnNames += ", AttachmentType";
            strValue = Utils.valNull(myT.AttachmentType.ToString(), true);
            strColumnValues += ", " + strValue;
            strSetValues += ", AttachmentType=" + strValue;


            strColumnNames += ", CreatedBy";
            strValue = Utils.valNull(myT.CreatedBy.ToString(), true);
            strColumnValues += ", " + strValue;
            strSetValues += ", CreatedBy=" + strValue;


            strColumnNames += ", CreatedOn";
            strValue = Utils.valNull(Utils.ToDateString(myT.CreatedOn));
            strColumnValues += ", " + strValue;
            strSetValues += ", CreatedOn=" + strValue;


            strColumnNames += ", UpdatedBy";
            strValue = "Null";
            strColumnValues += ", " + strValue;
            strSetValues += ", UpdatedBy=" + strValue;


            strColumnNames += ", UpdatedOn";
            strValue = "Null";
            strColumnValues += ", " + strValue;
            strSetValues += ", UpdatedOn=" + strValue;


            strColumnNames += ", IsDeleted";
            strValue = "0";
            strColumnValues += ", " + strValue;
            strSetValues += ", IsDeleted=" + strValue;


            SqlDataReader dr = await Utils.I(Globals.Schema.CmsValueAttachment, strColumnNames.Substring(2), strColumnValues.Substring(2), strSetValues.Substring(2), strWhere.Substring(5).Replace("''", "Null"));
            return DTO.CmsValueAttachment(dr);
        }
        public static async Task<List<CmsValueAttachment>> UpdateCmsValueAttachment(CmsValueAttachment myT)
        {
            await BusinessLogic.ValidateBeforePost(myT, Utils.CrudAction.Edit);

            string strColumnValues = "";
            string strWhere = "";
            string strValue = "";
            string strValueNew = "";

            CmsValueAttachment Old;
            Old = await CRUD.GetSavedCmsValueAttachment(myT);
            strValue = Utils.valNull(myT.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strWhere += " and EntryID=" + strValue;


            strValue = Utils.valNull(myT.CmsValueFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strValueNew = Utils.valNull(Old.CmsValueFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValue != strValueNew) strColumnValues += ", CmsValueFK=" + strValue;


            strValue = Utils.valNull(myT.Filename);
            strValueNew = Utils.valNull(Old.Filename);
            if (strValue != strValueNew) strColumnValues += ", Filename=" + strValue;


            strValue = Utils.valNull(myT.FileSize.ToString(), true);
            strValueNew = Utils.valNull(Old.FileSize.ToString(), true);
            if (strValue != strValueNew) strColumnValues += ", FileSize=" + strValue;


            strValue = Utils.valNull(myT.MimeType);
            strValueNew = Utils.valNull(Old.MimeType);
            if (strValue != strValueNew) strColumnValues += ", MimeType=" + strValue;


            strValue = Utils.valNull(myT.Notes);
            strValueNew = Utils.valNull(Old.Notes);
            if (strValue != strValueNew) strColumnValues += ", Notes=" + strValue;


            strValue = Utils.valNull(myT.AttachmentType.ToString(), true);
            strValueNew = Utils.valNull(Old.AttachmentType.ToString(), true);
            if (strValue != strValueNew) strColumnValues += ", AttachmentType=" + strValue;


            strValue = Utils.valNull(myT.UpdatedBy.ToString(), true);
            strValueNew = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (strValue != strValueNew) strColumnValues += ", UpdatedBy=" + strValue;


            strValue = Utils.valNull(Utils.ToDateString(myT.UpdatedOn));
            strValueNew = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (strValue != strValueNew) strColumnValues += ", UpdatedOn=" + strValue;


            strValue = Utils.valNull(myT.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strValueNew = Utils.valNull(Old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValue != strValueNew) strColumnValues += ", IsDeleted=" + strValue;

            if (strColumnValues == "") return null;
            SqlDataReader dr = await Utils.K(Globals.Schema.CmsValueAttachment, strColumnValues.Substring(2), strWhere.Substring(5).Replace("''", "Null"));
            return DTO.CmsValueAttachment(dr);
        }
        public static async Task<int> DeleteCmsValueAttachment(CmsValueAttachment myT)
        {
            await BusinessLogic.ValidateBeforePost(myT, Utils.CrudAction.Delete);

            string strCommand = "";
            string strWhere = "";


            CmsValueAttachment Old;
            Old = await CRUD.GetSavedCmsValueAttachment(myT);
            strWhere = myT.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhere))
                strWhere = "Null";
            strCommand += " and EntryID=" + strWhere;



            var i = await Utils.M(Globals.Schema.CmsValueAttachment, strCommand.Substring(5).Replace("''", "Null"));
            return i;
        }
        private static async Task<CmsValueAttachment> GetSavedCmsValueAttachment(CmsValueAttachment myT)
        {
            CmsValueAttachment Old;
            List<CmsValueAttachment> lst = await CRUD.CmsValueAttachment(myT.EntryID);
            if (lst == null || lst.Count != 1)
                throw new System.Exception("Saved row not found.");
            Old = lst[0];
            if (Old.SysRowVersion != myT.SysRowVersion)
                throw new System.Exception("You cannot update this row because this row maybe Deleted, Archived or new saved version has been created.");
            if (myT.UpdatedBy == null || Old.CreatedBy == null || Old.CreatedBy.Value == myT.UpdatedBy.Value)
                return Old;
            List<Config> LstConfig = await DTO.Config("select * from " + Globals.Schema.UserT.ViewName + " where UserT.EntryID=" + myT.UpdatedBy.Value.ToString());
            if (LstConfig == null || LstConfig.Count == 0)
            {
                List<UserData> ud = await DTO.UserData("exec " + Globals.Schema.UserT.ViewName + "_Sp_LogIn " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ", " + Utils.GetSessionValue(Sessions.SessionID, "Null") + ", " + Old.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (ud != null && ud.Count > 0 && ud[0].IsActive && ud[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync("select IsAutoSignIn from " + Globals.Schema.UserT.ViewName + " where UserT.EntryID in (" + myT.UpdatedBy.Value.ToString() + ", " + Old.CreatedBy.Value.ToString() + ") order by case when UserT.EntryID = " + myT.UpdatedBy.Value.ToString() + " then 0 else 1 end", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new System.Exception("NoAccessToAnotherUserRecord");
                }
            }
            return Old;
        }

        #if REPEAT // built in CRUD.CmsValueAttachment.cs
        public static async Task<List<CmsValueAttachment>> CmsValueAttachment(int UniqEntryId)
        {
            SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.CmsValueAttachment.ALL("", 1, UniqEntryId));
            List<CmsValueAttachment> lst = DTO.CmsValueAttachment(dr);
            return lst;
        }
        #endif
        public static async Task<List<CmsValueAttachment>> CmsValueAttachment()
        {
            SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.CmsValueAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<CmsValueAttachment> lst = DTO.CmsValueAttachment(dr);
            return lst;
        }
    }
}
