/*
 * Reads, deletes and edits AdmissionStopReason rows for the partial CRUD class. The read overloads
 * build query text for Utils.V and map the reader with DTO.AdmissionStopReason.
 * DeleteAdmissionStopReason and PostAdmissionStopReason both validate first and then call the
 * private AdmissionStopReason(AdmissionStopReason) overload. That overload reloads the stored row
 * and throws on a missing row, a row-version mismatch or a refused cross-user edit.
 * PostAdmissionStopReason compares the incoming object with that stored row field by field and
 * calls Utils.K only when something differs.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Data.Common;
using System.Reflection;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason()
        {
            // An empty condition with the default page number and page size from Utils.
            return DTO.AdmissionStopReason(await Utils.V(ErpWeb.Services.Models.AdmissionStopReason.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason(int EntryID)
        {
            // Single-row lookup used by the private check overload. The ID is formatted with the
            // invariant culture.
            return DTO.AdmissionStopReason(await Utils.V("SELECT * FROM AdmissionStopReason Where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason(string Condition)
        {
            // A condition longer than 250 characters throws unless the lowercased text is exactly
            // "where 1=1". A null Condition throws at ToLower.
            if (Condition.ToLower() != "where 1=1" && Condition.Length > 250) throw new Exception("Condition Length should be less than 250 Chars");
            
            return DTO.AdmissionStopReason(await Utils.V("[AdmissionStopReasonWhere] " + Utils.SingleQuotesExceptNull(Condition)));
        }
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason(string Condition, int RowCountStart, int RowCountEnd)
        {
            return DTO.AdmissionStopReason(await Utils.V(ErpWeb.Services.Models.AdmissionStopReason.ALL(Condition, RowCountStart, RowCountEnd)));
        }
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason(string Condition, string OtherParams, int EntryID, int RowCountStart, int RowCountEnd)
        {
            // OtherParams sits between the ALL text and " EntryID = <id>". For OtherParams "WHERE"
            // and EntryID 5, the tail is " WHERE EntryID = 5".
            return DTO.AdmissionStopReason(await Utils.V(ErpWeb.Services.Models.AdmissionStopReason.ALL(Condition, RowCountStart, RowCountEnd) + " " + OtherParams + " EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason(string Condition, int RowCountStart, int RowCountEnd, string OtherParams)
        {
            // OtherParams is appended with no separator, so it must supply its own leading space.
            // It must also pass IsFilterCondition.
            if (!IsFilterCondition(OtherParams)) throw new Exception("Invalid filter");
            return DTO.AdmissionStopReason(await Utils.V(ErpWeb.Services.Models.AdmissionStopReason.ALL(Condition, RowCountStart, RowCountEnd) + OtherParams));
        }
        /// <summary>
        /// Validation comes first, then the stored-row check, then Utils.M. A throw in either check
        /// stops the delete. The int from Utils.M is returned as is.
        /// </summary>
        public static async Task<int> DeleteAdmissionStopReason(AdmissionStopReason obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string Condition, Params; Condition = Params = "";
            var Base = await AdmissionStopReason(obj);
            Params = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Params)) Params = "NULL";
            // "\r\n , " is five characters, so Substring(5) leaves only the ID: EntryID 42 gives
            // "\r\n , 42" and then "42". Backslashes are then removed.
            Condition = Condition + "\r\n , " + Params;
            int TransDone= await Utils.M("[AdmissionStopReason]", Condition.Substring(5).Replace("\\", ""));
            return TransDone;
            
        }
        /// <summary>
        /// Validates with CrudAction.Edit and loads the stored row through the private check
        /// overload. It then builds ChangeLog from the fields that differ. It returns null when
        /// nothing differs; otherwise it returns the list mapped from Utils.K.
        /// </summary>
        public static async Task<List<AdmissionStopReason>> PostAdmissionStopReason(AdmissionStopReason obj)
        {
            List<AdmissionStopReason> newreturn;
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            {
                string ChangeLog = ""; string Values = ""; string OrgData = ""; string NewData = "";
                var Base = await AdmissionStopReason(obj);
                // Values carries only the EntryID text, which is passed as the third argument to
                // Utils.K after trimming.
                OrgData = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Values = Values + "\r\n , " + OrgData;
                // OrgData holds the incoming value and NewData the stored one, both run through
                // the same valNull form. Only ReasonName, UpdatedBy, UpdatedOn and IsDeleted are
                // compared.
                OrgData = ErpWeb.Services.MyCode.Utils.valNull(obj.ReasonName); NewData = ErpWeb.Services.MyCode.Utils.valNull(Base.ReasonName);
                // A difference appends ", Field : value" with the incoming value. For example, if
                // only ReasonName changed, ChangeLog is ", ReasonName : " followed by the new
                // value text.
                if (OrgData != NewData) ChangeLog = ChangeLog + ", ReasonName : " + OrgData;
                OrgData = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(),true); NewData = ErpWeb.Services.MyCode.Utils.valNull(Base.UpdatedBy.ToString(),true);
                if (OrgData != NewData) ChangeLog = ChangeLog + ", UpdatedBy : " + OrgData;
                OrgData = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn)); NewData = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Base.UpdatedOn));
                if (OrgData != NewData) ChangeLog = ChangeLog + ", UpdatedOn : " + OrgData;
                OrgData = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true); NewData = ErpWeb.Services.MyCode.Utils.valNull(Base.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
                if (OrgData != NewData) ChangeLog = ChangeLog + ", IsDeleted : " + OrgData;
                // With no differences nothing is written and the method returns null, so callers
                // must handle a null result.
                if (ChangeLog == "")
                {
                    newreturn= null;
                }
                else
                {
                   // ChangeLog.Substring(2) drops its leading ", " and Values.Substring(5) drops
                   // "\r\n , ". This leaves the change list and the EntryID text.
                   newreturn=DTO.AdmissionStopReason(await ErpWeb.Services.MyCode.Utils.K("[AdmissionStopReason]", ChangeLog.Substring(2), Values.Substring(5).Replace("\\", "")));
                }

            }
            return newreturn;
        }
        /// <summary>
        /// Check used by delete and edit. It requires exactly one stored row for obj.EntryID and a
        /// matching SysRowVersion. For a cross-user edit it also requires either a matching Config
        /// row or a permission result other than "0". It returns the stored row.
        /// </summary>
        private static async Task<AdmissionStopReason> AdmissionStopReason(AdmissionStopReason obj)
        {
            var Base = await AdmissionStopReason(obj.EntryID);
            if (Base==null || Base.Count!=1) throw new Exception("Record Missing");
            AdmissionStopReason BaseUpdatedBy = Base[0];
            // Compares the client's SysRowVersion with the stored one. Any mismatch throws and
            // asks the caller to reload the latest data.
            if (BaseUpdatedBy.SysRowVersion != obj.SysRowVersion) throw new Exception("Record Modified Somewhere, Take the Most Recent to your Convenience, and then Affect change again.");
            if (obj.UpdatedBy.HasValue && BaseUpdatedBy.CreatedBy.HasValue && BaseUpdatedBy.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any Config row with LimitType ApproversWhenSaveByOtherThanOriginator whose
                // StringValue contains the editor's ID in parentheses, such as "(15)", lets the
                // edit through at once.
                var Config=await DTO.Config("Config Where LimitType='ApproversWhenSaveByOtherThanOriginator' and StringValue like '%(" + obj.UpdatedBy.Value.ToString() + ")%'");
                if (Config!=null && Config.Count > 0) return BaseUpdatedBy;
                // Looks up the session user by the user ID and session ID from
                // Utils.GetSessionValue ("NULL" when missing). The query excludes the record's
                // creator and requires IsActive=1 and IsDeleted<>1.
                var Users=await DTO.UserData("\r\nSELECT tblUser.EntryID as EntryID --,tblUser.UserID , isnull(tblUser.UserMachineName,'') as UserMachineName , tblUser.EmployeeDutyID as EmployeeDutyID ,isnull(EmployeeDuty.EmployeeDuty,tblUser.RestrictedUserGroupName) as RestrictedUserGroupName \r\n , isnull(AspNetUsers.UserPassWord,tblUser.UserPassword) as UserPassword, tblUser.SuspendedTill,tblUser.Suspended,tblUser.IsActive,tblUser.IsDeleted , tblUser.SysRowVersion , Convert(bigint,tblUser.SysRowVersion)  as SavedRowID, AspNetUsers.ID AS AspNetUsers_ID, tblUser.UserName   \r\n ,tblEmp.EmployeeName ,tblEmp.EmpCode as WorkCellEmployeeCode,tblEmp.EntryID as WorkCellEmployeeEntryID --,PwdChngBeforeExpireAlertDate,isnull(PwdChngReminderDoNotAskTillDate,'1970-01-01') as PwdChngReminderDoNotAskTillDate \r\n, CASE WHEN PwdChngBeforeExpireAlertDate is not null and isnull(PwdChngReminderDoNotAskTillDate,'1970-01-01') <=dbo.CurrDate(0) then 1 else 0 end as IsAlertToChangePwdBeforeExpire\r\n, CASE WHEN tblUser.AppScrsAllowed=0 THEN convert(bit,0) else convert(bit,1) end AppScrsAllowed,CASE WHEN tblUser.RptScrsAllowed=0 then convert(bit,0) else convert(bit,1) end as RptScrsAllowed \r\n , CASE WHEN isnull(UserFactoryAllowed.value,'')='' Then NULL else '[da==]{'+ replace(Replace(Replace(UserFactoryAllowed.value,'0','\"0\"'),'1','\"1\"'),'2','\"2\"') +'[//de]}' end as FactoriesPossibleCSV, EmployeeBranch.BranchName , Round(ISNULL( Convert(Money,(DATEDIFF(D, ActiveFromDate , GetDate() )))/365,0),1) AS RemainingTrialActiveY,tblUser.* \r\n\r\nFROM tblUser \r\nleft join AspNetUsers on tblUser.UserName=AspNetUsers.userName\r\nleft join tblEmp on tblUser.EmployeeEntryID=tblEmp.EntryID\r\nleft join EmployeeType on tblEmp.EmployeeTypeEntryID=EmployeeType.EntryID\r\nLeft join EmployeeDuty on TblUser.EmployeeDutyID=EmployeeDuty.EntryID \r\nLeft join EmployeeBranch on TblEmp.BranchEntryID=EmployeeBranch.EntryID \r\nleft join \r\n( SELECT tblMaster.EntryID,replace(\r\n                (   SELECT tblDetail.FactoryEntryID as '*' \r\n                    FROM tbluserfactoryallowed as tblDetail\r\n                    WHERE tblDetail.EntryID =tblMaster.EntryID  \r\n                    FOR XML PATH('')\r\n                ),'<FactoryEntryID>*</FactoryEntryID>',',') as value \r\n                  FROM tbluser as tblMaster \r\n) as UserFactoryAllowed On tblUser.EntryID=UserFactoryAllowed.EntryID \r\nLEFT JOIN Factory on tblUser.LastFactoryEntryID=Factory.EntryID\r\nwhere tblUser.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' and EmploymentStatusEntryID not in (10,7) and tblUser.EntryID<>" + BaseUpdatedBy.CreatedBy.Value.ToString() + " and tblUser.IsActive=" + 1.ToString() + " and tblUser.IsDeleted<>" + 1.ToString());
                // Only an active, undeleted first row leads on to the CanModifyOthersRecord call.
                // Otherwise the stored row is returned.
                if (Users!=null && Users.Count>0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Approval = await Utils.GetDTAsync("SELECT dbo.CanModifyOthersRecord(" + obj.UpdatedBy.Value.ToString() + ", " + BaseUpdatedBy.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or "0" from dbo.CanModifyOthersRecord blocks the
                    // save.
                    if (Approval == null || Approval.Rows.Count == 0 || Approval.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Saving other's data not allowed. Need special rights for this operation. Please contact admin.");
                    }
                }
            }
            return BaseUpdatedBy;
        }

    }
}
