using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region FilingServiceAttachment

        public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment()
        {
            var DR = await Utils.V(ErpWeb.Services.Models.FilingServiceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FilingServiceAttachment(DR);      
        }

        public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment(string nFilter, int pPage, int pItemsPerPage)
        {
            var DR = await Utils.V(ErpWeb.Services.Models.FilingServiceAttachment.ALL(nFilter, pPage, pItemsPerPage));
            return DTO.FilingServiceAttachment(DR);
        }

        public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment(string nFilter, string pFieldName, int pFieldValue, int pPage, int pItemsPerPage)
        {
            if (!IsColumnName(pFieldName)) throw new ArgumentException("Invalid column name.", nameof(pFieldName));
            var DR = await Utils.V(ErpWeb.Services.Models.FilingServiceAttachment.ALL(nFilter, pPage, pItemsPerPage) + " AND " + pFieldName + " = " + pFieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.FilingServiceAttachment(DR);
        }

        public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment(string nFilter, int pPage, int pItemsPerPage, string pOrderBy)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            var DR = await Utils.V(ErpWeb.Services.Models.FilingServiceAttachment.ALL(nFilter, pPage, pItemsPerPage) + pOrderBy);
            return DTO.FilingServiceAttachment(DR);
        }

        public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment(int pEntryID)
        {

            var DR = await Utils.V("SELECT * FROM CTMS_MApp_FilingServiceAttachment WHERE EntryID = " + pEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FilingServiceAttachment(DR);
        }

        public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment(string pFilingServiceFK, string pFilename)
        {
            int nFilingServiceFK;
            if (pFilingServiceFK.ToLower() != "null" && !int.TryParse(pFilingServiceFK, out nFilingServiceFK))
                throw new Exception("Invalid value for FilingServiceFK.");

            if (pFilename.ToLower() != "null" && pFilename.Length > 250)
                throw new Exception("Filename cannot be longer than 250 characters.");

            var DR = await Utils.V("SELECT * FROM CTMS_MApp_FilingServiceAttachment WHERE FilingServiceFK" + (pFilingServiceFK.ToLower() == "null" ? " IS NULL" : " = " + pFilingServiceFK) + " AND Filename" + (pFilename.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(pFilename)));
            return DTO.FilingServiceAttachment(DR);
        }

        private static async Task<FilingServiceAttachment> CheckFilingServiceAttachmentConcurrency(FilingServiceAttachment pFilingServiceAttachment)
        {
            var nFilingServiceAttachmentList = await FilingServiceAttachment(pFilingServiceAttachment.EntryID);
            if (nFilingServiceAttachmentList == null || nFilingServiceAttachmentList.Count != 1)
                throw new Exception("Entry not found.");

            var nFilingServiceAttachmentOnDB = nFilingServiceAttachmentList[0];
            if (nFilingServiceAttachmentOnDB.SysRowVersion != pFilingServiceAttachment.SysRowVersion)
                throw new Exception("The entry has been updated already. Please reload the current page.");

            // An entry created by another user may only be changed with permission
            if (pFilingServiceAttachment.UpdatedBy.HasValue && nFilingServiceAttachmentOnDB.CreatedBy.HasValue && nFilingServiceAttachmentOnDB.CreatedBy.Value != pFilingServiceAttachment.UpdatedBy.Value)
            {
                var nConfig = await DTO.Config("UserEntryID = " + pFilingServiceAttachment.UpdatedBy.Value.ToString() + " AND ConfigKey = 'CanEditAllEntries'");
                if (nConfig != null && nConfig.Count > 0)
                    return nFilingServiceAttachmentOnDB;

                var nCreator = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&Filter=EntryID = " + nFilingServiceAttachmentOnDB.CreatedBy.Value.ToString() + "&Page=1&ItemsPerPage=1");
                if (nCreator != null && nCreator.Count > 0 && nCreator[0].IsActive && !nCreator[0].IsDeleted)
                {
                    var nDT = await Utils.GetDTAsync("SELECT dbo.CTMS_fn_CanEditEntryOf(" + pFilingServiceAttachment.UpdatedBy.Value.ToString() + ", " + nFilingServiceAttachmentOnDB.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (nDT == null || nDT.Rows.Count == 0 || nDT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change an entry created by another user.");
                }
            }

            return nFilingServiceAttachmentOnDB;
        }

        #if REPEAT // built in CRUD.FilingService.cs
        public static async Task<List<FilingServiceAttachment>> UpdateFilingServiceAttachment(FilingServiceAttachment pFilingServiceAttachment)
        {
            // Validating...
            await BusinessLogic.ValidateBeforePost(pFilingServiceAttachment, Utils.CrudAction.Edit);

            // Check for concurrency
			var nFilingServiceAttachmentOnDB = await CheckFilingServiceAttachmentConcurrency(pFilingServiceAttachment);

            // Save audit and detail
            string nAction = "", nFilter = "", nValue1 = "", nValue2 ="";

            nValue1 = Utils.valNull(pFilingServiceAttachment.EntryID.ToString(), true);
            nFilter = nFilter + " AND PK_Value = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.FilingServiceFK.ToString(), true);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.FilingServiceFK.ToString(), true);
            if (nValue1 != nValue2)
                nAction = nAction + ", FilingServiceFK = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.Filename);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.Filename);
            if (nValue1 != nValue2)
                nAction = nAction + ", Filename = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.FileSize.ToString(), true);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.FileSize.ToString(), true);
            if (nValue1 != nValue2)
                nAction = nAction + ", FileSize = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.MimeType);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.MimeType);
            if (nValue1 != nValue2)
                nAction = nAction + ", MimeType = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.Notes);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.Notes);
            if (nValue1 != nValue2)
                nAction = nAction + ", Notes = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.AttachmentType.ToString(), true);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.AttachmentType.ToString(), true);
            if (nValue1 != nValue2)
                nAction = nAction + ", AttachmentType = " + nValue1;

            nValue1 = Utils.valNull(pFilingServiceAttachment.UpdatedBy.ToString(), true);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.UpdatedBy.ToString(), true);
            if (nValue1 != nValue2)
                nAction = nAction + ", RecordUpdatedByWID = " + nValue1;

            nValue1 = Utils.valNull(Utils.ToDateString(pFilingServiceAttachment.UpdatedOn));
            nValue2 = Utils.valNull(Utils.ToDateString(nFilingServiceAttachmentOnDB.UpdatedOn));
            if (nValue1 != nValue2)
                nAction = nAction + ", RecordUpdatedOn = " + nValue1;

		    nValue1 = Utils.valNull(pFilingServiceAttachment.IsDeleted.ToString(), true);
            nValue2 = Utils.valNull(nFilingServiceAttachmentOnDB.IsDeleted.ToString(), true);
            if (nValue1 != nValue2)
                nAction = nAction + ", IsDeleted = " + nValue1;

            // If there's any change on CMS_FilingServiceAttachment, save audit
            if (nAction == "")
                return null;

            var nReader = await Utils.K("CTMS_MApp_FilingServiceAttachment", nAction.Substring(2), nFilter.Substring(5).Replace("PK_Value = ", ""));
            return DTO.FilingServiceAttachment(nReader);
            // End audit

        }
        #endif
		
        public static async Task<int> DeleteFilingServiceAttachment(FilingServiceAttachment pFilingServiceAttachment)
        {
            // Validating...
            await BusinessLogic.ValidateBeforePost(pFilingServiceAttachment, Utils.CrudAction.Delete);

            // Check for concurrency
			var nFilingServiceAttachmentOnDB = await CheckFilingServiceAttachmentConcurrency(pFilingServiceAttachment);
   

            // Save audit and detail
            string nAction = "", nId ="";
            nId = pFilingServiceAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if(String.IsNullOrEmpty(nId)){
                nId="NULL";
            }
            nAction = nAction + " AND EntryID = " + nId;
            var CMDX = await Utils.M("CTMS_MApp_FilingServiceAttachment", nAction.Substring(5).Replace("PK_Value = ", ""));
            return CMDX;
            // End audit
        }

        #endregion
    }
}
