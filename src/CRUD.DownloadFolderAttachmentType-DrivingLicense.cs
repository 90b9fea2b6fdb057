/*
 * Loads and verifies download-folder attachment types and builds the insert for driving licences.
 * Delete(DownloadFolderAttachmentType) is the gate used by Edit and DELETE: it reloads the row by
 * EntryID and rejects a missing or duplicated match and a changed SysRowVersion. When the updater
 * differs from the creator, it may also consult configuration, session user data and a database
 * function before returning the stored row. The lookup overloads append caller text only after a
 * length cap, an IsColumnName check or an IsFilterCondition check. Every query result is mapped
 * through DTO into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<DownloadFolderAttachmentType> Delete(DownloadFolderAttachmentType C)
        {
            // The EntryID lookup returns a list; a null list or any count other than one throws
            // the missing-entry message.
            var TType = await CRUD.DownloadFolderAttachmentType(C.EntryID);
            if (TType == null || TType.Count != 1)
                throw new Exception(Message.MissingEntryBeingEdited());
            var T = TType[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row changed since the caller loaded it throws ObsoleteDB.
            if (T.SysRowVersion != C.SysRowVersion)
                throw new Exception(Message.ObsoleteDB());

            // The access checks run only when UpdatedBy and CreatedBy are both set and differ; a
            // creator editing their own row goes straight to the return.
            if (C.UpdatedBy != null && T.CreatedBy != null && T.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var Config = await DTO.Config("Step 1 of 2: Seek authorization from DA who created data? EntryID=" + C.UpdatedBy.Value.ToString() + ".");
                // Any config row ends the check with no further lookups; only a null or empty
                // result leads to the user-data query.
                if (Config == null || Config.Count == 0)
                {
                    var UserData = await DTO.UserData("SELECT * FROM tConfig WHERE CtlName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND CtlValue = '" + Utils.GetSessionValue(Sessions.SessionID) + "' UNION SELECT * FROM tUserData WHERE UserDataEntryID = " + T.CreatedBy.Value.ToString() + " AND AuthUserDataEntryID = " + 1.ToString() + " AND WebAct = " + 1.ToString());
                    // The database function is consulted only when the first user row is active
                    // and not deleted. A null result, no result row, or a first cell equal to
                    // Constants.NO then throws NoAccess.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        var TDA = await Utils.GetDTAsync("SELECT dbo.[HRV.fDaCanCrud](" + C.UpdatedBy.Value.ToString() + ", " + T.CreatedBy.Value.ToString() + ", 'DownloadFolderAttachmentType')");
                        if (TDA == null || TDA.Rows.Count == 0 || TDA.Rows[0][0].ToString() == Constants.NO)
                        {
                            throw new Exception(Message.NoAccess());
                        }
                        TDA = null;
                    }
                }
            }
            return T;
        }
        public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType()
        {
            // Empty filter with the default page number and page size from Utils.
            var TR = await Utils.V(ErpWeb.Services.Models.DownloadFolderAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DownloadFolderAttachmentType(TR);
        }
        public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType(int EntryID)
        {
            var TR = await Utils.V("SELECT * FROM dbo.tbDownloadFolderAttachmentType WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DownloadFolderAttachmentType(TR);
        }
    	public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType(string Cond)
    	{
    		// The 150-character cap is waived only when Cond equals Constants.NONE after
    		// lower-casing; for example, a 151-character value throws.
    		if (Cond.ToLower() != Constants.NONE && Cond.Length > 150)
    		    throw new Exception("The search value is too long.");
    		// Cond is wrapped by SingleQuotesExceptNull and appended directly after the view name.
    		var TR = await Utils.V("SELECT * FROM dbo.[vHR.DownloadFolderAttachmentType] " + Utils.SingleQuotesExceptNull(Cond));
    		return DTO.DownloadFolderAttachmentType(TR);
    	}
    	public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType(string Where, int PageNum, int RecordsPerPage)
    	{
    		var TR = await Utils.V(ErpWeb.Services.Models.DownloadFolderAttachmentType.ALL(Where, PageNum, RecordsPerPage));
    		return DTO.DownloadFolderAttachmentType(TR);
    	}
    	public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType(string Where, string Field, int RecordStatus, int PageNum, int RecordsPerPage)
    	{
    		// Field is spliced in as an identifier, so it must pass IsColumnName. RecordStatus is
    		// written as an invariant-culture int; for example, Field RecordStatus with value 1
    		// appends " WHERE RecordStatus = 1".
    		if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
    		var TR = await Utils.V(ErpWeb.Services.Models.DownloadFolderAttachmentType.ALL(Where, PageNum, RecordsPerPage) + " WHERE " + Field + " = " + RecordStatus.ToString(System.Globalization.CultureInfo.InvariantCulture));
    		return DTO.DownloadFolderAttachmentType(TR);
    	}
    	public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType(string Where, int PageNum, int RecordsPerPage, string OrderBy)
    	{
    		// OrderBy is appended verbatim after the ALL query, so IsFilterCondition must accept
    		// it first.
    		if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
    		var TR = await Utils.V(ErpWeb.Services.Models.DownloadFolderAttachmentType.ALL(Where, PageNum, RecordsPerPage) + OrderBy);
    		return DTO.DownloadFolderAttachmentType(TR);
    	}
        public static async Task<List<DrivingLicense>> Create(DrivingLicense C)
        {
            // Validation comes before any SQL text is built, so a rejected licence never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string Fields = "";
            string Cond = "";
            string F = "";
            string Values = "";
            string Sets = "";

            // Fields, Values and Sets grow in step, each with a leading ", ". Cond gets " AND "
            // fragments only for NoncorporateFK, IssueDate and ChatUserFK, the columns Utils.I
            // receives as its match condition.
            F = Utils.valNull(C.NoncorporateFK.ToString(), true);
            Cond += " AND NoncorporateFK = " + F;
            Values += ", " + F;
            Fields += ", NoncorporateFK";
            Sets += ", NoncorporateFK = " + F;

            F = Utils.valNull(Utils.ToDateString(C.IssueDate));
            Cond += " AND IssueDate = " + F;
            Values += ", " + F;
            Fields += ", IssueDate";
            Sets += ", IssueDate = " + F;

            F = Utils.valNull(Utils.ToDateString(C.ExpiryDate));
            Values += ", " + F;
            Fields += ", ExpiryDate";
            Sets += ", ExpiryDate = " + F;

            F = Utils.valNull(C.StateOfIssue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values += ", " + F;
            Fields += ", StateOfIssue";
            Sets += ", StateOfIssue = " + F;

            F = Utils.valNull(C.BillDetailsFK.ToString(), true);
            Values += ", " + F;
            Fields += ", BillDetailsFK";
            Sets += ", BillDetailsFK = " + F;

            F = Utils.valNull(C.CreatedBy.ToString(), true);
            Values += ", " + F;
            Fields += ", CreatedBy";
            Sets += ", CreatedBy = " + F;

            F = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Values += ", " + F;
            Fields += ", CreatedOn";
            Sets += ", CreatedOn = " + F;

            // UpdatedBy, UpdatedOn and RecordStatus take constants instead of C's values, so a new
            // licence starts with those whatever the caller set.
            F = Constants.NONE;
            Values += ", " + F;
            Fields += ", UpdatedBy";
            Sets += ", UpdatedBy = " + F;

            F = Constants.NONE;
            Values += ", " + F;
            Fields += ", UpdatedOn";
            Sets += ", UpdatedOn = " + F;

            F = Constants.NO;
            Values += ", " + F;
            Fields += ", RecordStatus";
            Sets += ", RecordStatus = " + F;

            F = Utils.valNull(C.LicenseId);
            Values += ", " + F;
            Fields += ", LicenseId";
            Sets += ", LicenseId = " + F;

            F = Utils.valNull(C.DrivingLicenseClassFK.ToString(), true);
            Values += ", " + F;
            Fields += ", DrivingLicenseClassFK";
            Sets += ", DrivingLicenseClassFK = " + F;

            F = Utils.valNull(C.DrivingSchoolFK.ToString(), true);
            Values += ", " + F;
            Fields += ", DrivingSchoolFK";
            Sets += ", DrivingSchoolFK = " + F;

            F = Utils.valNull(C.DrivingLicenseAppnFK.ToString(), true);
            Values += ", " + F;
            Fields += ", DrivingLicenseAppnFK";
            Sets += ", DrivingLicenseAppnFK = " + F;

            F = Utils.valNull(C.ChatUserFK.ToString(), true);
            Cond += " AND ChatUserFK = " + F;
            Values += ", " + F;
            Fields += ", ChatUserFK";
            Sets += ", ChatUserFK = " + F;

            // Substring(2) drops the leading ", " from the lists, and Substring(5) drops the
            // leading " AND " from Cond. The Replace turns any " = NULL" into " IS NULL", so
            // "NoncorporateFK = 5 AND IssueDate = NULL AND ChatUserFK = 4" becomes "NoncorporateFK
            // = 5 AND IssueDate IS NULL AND ChatUserFK = 4".
            var TR = await Utils.I("dbo.[HR.DrivingLicense]", Fields.Substring(2), Values.Substring(2), Sets.Substring(2), Cond.Substring(5).Replace(" = NULL", " IS NULL"));
            return DTO.DrivingLicense(TR);
        }
    }
}
