/*
 * Reads and writes VesselAttachmentType rows using SQL text built from the object's fields. Every
 * write first runs BusinessLogic.ValidateBeforePost. Edit and Delete then run the private
 * ValidateBeforePost, which reloads the stored row by EntryID, requires an exact SysRowVersion
 * match, and, when someone other than the creator makes the change, checks authorization through
 * Config, UserData and the CanUpdateTable function. Create and Edit cut the leading separators
 * from their accumulated text and turn "= null" comparisons into "IS NULL" before calling the
 * Utils helpers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists the first page of VesselAttachmentType
        /// </summary>
        public static async Task<List<VesselAttachmentType>> VesselAttachmentType()
        {
            // The name filter is empty, and the page number and size come from the Utils defaults.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselAttachmentType(rdr);
        }

        /// <summary>
        /// Lists VesselAttachmentType of given VesselAttachmentTypeName
        /// </summary>
        /// <param name="S_VesselAttachmentTypeName">VesselAttachmentTypeName</param>
        public static async Task<List<VesselAttachmentType>> VesselAttachmentType(string S_VesselAttachmentTypeName)
        {
             // The literal "null", matched in any letter case, asks for rows whose name IS NULL
             // and skips the 150-character limit. Any longer name throws before a query is built.
             // A null argument throws NullReferenceException at ToLower.
             if (S_VesselAttachmentTypeName.ToLower() != "null" && S_VesselAttachmentTypeName.Length > 150)
                throw new Exception("VesselAttachmentTypeName must not be longer than 150 characters.");
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(@"  
            SELECT [EntryID], [VesselAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [AuthorizedBy], [AuthorizedOn], [IsDeleted], [LogInstanceID], [SysRowVersion] FROM [dbo].[VesselAttachmentType] WITH (NOLOCK) 
            WHERE [VesselAttachmentTypeName]" + (S_VesselAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(S_VesselAttachmentTypeName)));
            return DTO.VesselAttachmentType(rdr);
        }



        /// <summary>
        /// Lists VesselAttachmentType with Passed Parameters
        /// </summary>
        /// <param name="S_VesselAttachmentTypeName">VesselAttachmentTypeName</param>
        /// <param name="I_Page">I_Page</param>
        /// <param name="I_Pagesize">I_Pagesize</param>
        public static async Task<List<VesselAttachmentType>> VesselAttachmentType(string S_VesselAttachmentTypeName,int I_Page, int I_Pagesize)
        {
            // The name filter and the page values are passed to ALL unchecked, so any limits
            // depend on ALL.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselAttachmentType.ALL(S_VesselAttachmentTypeName, I_Page, I_Pagesize));
            return DTO.VesselAttachmentType(rdr);
        }

        /// <summary>
        /// Gets VesselAttachmentType of given ID
        /// </summary>
        /// <param name="I_EntryID">EntryID</param>
        public static async Task<List<VesselAttachmentType>> VesselAttachmentType(int I_EntryID)
        {
            // The ID is formatted with the invariant culture, so the digits do not depend on
            // server locale.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(@"
                SELECT [EntryID], [VesselAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [AuthorizedBy], [AuthorizedOn], [IsDeleted], [LogInstanceID], [SysRowVersion] FROM [dbo].[VesselAttachmentType] WITH (NOLOCK) 
                 WHERE [EntryID] = " + I_EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselAttachmentType(rdr);
        }

        /// <summary>
        /// Adds a VesselAttachmentType
        /// </summary>
        /// <param name="o_VesselAttachmentType">VesselAttachmentType object</param>
        public static async Task<List<VesselAttachmentType>> Create(VesselAttachmentType o_VesselAttachmentType)
        {

            await BusinessLogic.ValidateBeforePost(o_VesselAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // sFields, sValues and sSetters grow in the same order so that the columns, values and
            // setters line up. sValidationTexts holds the match condition, and only the name goes
            // into it, so a matching row is one with the same name.
            string sFields = "", sValidationTexts = "", sTemp = "", sValues = "", sSetters = "";
            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.VesselAttachmentTypeName);
             sValidationTexts += " AND [VesselAttachmentTypeName] = " + sTemp;
                        sValues += ", " + sTemp;
                        sFields += ", [VesselAttachmentTypeName]";
                        sSetters += ", [VesselAttachmentTypeName] = " + sTemp;
            // The true argument to valNull is used for the non-text fields here and below, while
            // the text fields pass only the value.
            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture),true);
                        sValues += ", " + sTemp;
                        sFields += ", [IsRequired]";
                        sSetters += ", [IsRequired] = " + sTemp;

            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.CreatedBy.ToString(),true);
                        sValues += ", " + sTemp;
                        sFields += ", [CreatedBy]";
                        sSetters += ", [CreatedBy] = " + sTemp;

            sTemp = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(o_VesselAttachmentType.CreatedOn));
                        sValues += ", " + sTemp;
                        sFields += ", [CreatedOn]";
                        sSetters += ", [CreatedOn] = " + sTemp;

            // UpdatedBy and UpdatedOn are always written as SQL null on create, and IsDeleted as
            // 0, regardless of what the caller posted.
            sTemp = "null";
                        sValues += ", " + sTemp;
                        sFields += ", [UpdatedBy]";
                        sSetters += ", [UpdatedBy] = " + sTemp;

            sTemp = "null";
                        sValues += ", " + sTemp;
                        sFields += ", [UpdatedOn]";
                        sSetters += ", [UpdatedOn] = " + sTemp;

            sTemp = "0";
                        sValues += ", " + sTemp;
                        sFields += ", [IsDeleted]";
                        sSetters += ", [IsDeleted] = " + sTemp;

            // Substring(2) removes the leading ", " and Substring(5) the leading " AND ". The
            // Replace turns "[VesselAttachmentTypeName] = null" into "[VesselAttachmentTypeName]
            // IS NULL", because an equals comparison with null never matches in SQL.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.I("[dbo].[VesselAttachmentType]", sFields.Substring(2), sValues.Substring(2), sSetters.Substring(2), sValidationTexts.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.VesselAttachmentType(rdr);
        }

        /// <summary>
        /// Writes only the columns whose new value differs from the stored row, comparing both
        /// sides after the same valNull formatting. It returns null without any database call when
        /// nothing changed.
        /// </summary>
        public static async Task<List<VesselAttachmentType>> Edit(VesselAttachmentType o_VesselAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(o_VesselAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sSetters = "", sCondition = "", sTemp = "", sTemp2 = "";

            // The comparisons below use oldData, the row read back from the database, not values
            // the client posted. This call also throws on a stale SysRowVersion before any setter
            // is built.
            VesselAttachmentType oldData = await CRUD.ValidateBeforePost(o_VesselAttachmentType);
            // The EntryID condition is always built and is never compared, because it identifies
            // the row rather than changing it.
            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture),true);
            sCondition += " AND [EntryID] = " + sTemp;
            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.VesselAttachmentTypeName);
            sTemp2 = ErpWeb.Services.MyCode.Utils.valNull(oldData.VesselAttachmentTypeName);
            if (sTemp != sTemp2)
                        {sSetters += ", [VesselAttachmentTypeName] = " + sTemp;}

            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture),true);
            sTemp2 = ErpWeb.Services.MyCode.Utils.valNull(oldData.IsRequired.ToString(CultureInfo.InvariantCulture),true);
            if (sTemp != sTemp2)
                        {sSetters += ", [IsRequired] = " + sTemp;}

            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.UpdatedBy.ToString(),true);
            sTemp2 = ErpWeb.Services.MyCode.Utils.valNull(oldData.UpdatedBy.ToString(),true);
            if(sTemp != sTemp2)               sSetters += ", [UpdatedBy] = " + sTemp;

            // Dates are compared as ToDateString text, so two values that format the same count as
            // unchanged.
            sTemp = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(o_VesselAttachmentType.UpdatedOn));
            sTemp2 = ErpWeb.Services.MyCode.Utils.valNull(ToDateString(oldData.UpdatedOn));
            if(sTemp != sTemp2)               sSetters += ", [UpdatedOn] = " + sTemp;

            sTemp = ErpWeb.Services.MyCode.Utils.valNull(o_VesselAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            sTemp2 = ErpWeb.Services.MyCode.Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if(sTemp != sTemp2)               sSetters += ", [IsDeleted] = " + sTemp;

            // An edit that changes nothing returns null rather than an empty list, so callers must
            // handle null.
            if (sSetters == "")
                return null;

            // For a changed name only, sSetters ", [VesselAttachmentTypeName] = …" becomes
            // "[VesselAttachmentTypeName] = …", and the condition becomes "[EntryID] = 7" for
            // EntryID 7.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.K("[dbo].[VesselAttachmentType]", sSetters.Substring(2), sCondition.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.VesselAttachmentType(rdr);
        }

        /// <summary>
        /// Deletes a VesselAttachmentType
        /// </summary>
        /// <param name="o_VesselAttachmentType">VesselAttachmentType</param>
        public static async Task<int> Delete(VesselAttachmentType o_VesselAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(o_VesselAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sCondition = "", sTemp = "";

            // Called only for its checks: it throws if the row is missing, stale or not permitted,
            // and the returned row is not used.
            VesselAttachmentType oOldData = await CRUD.ValidateBeforePost(o_VesselAttachmentType);

            sTemp = o_VesselAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sTemp))
                sTemp = "null";
            sCondition += " AND [EntryID] = " + sTemp;
            // The row is removed by EntryID alone; Substring(5) strips " AND " from the condition.
            return await ErpWeb.Services.MyCode.Utils.M("[dbo].[VesselAttachmentType]", sCondition.Substring(5).Replace(" = null", " IS NULL"));
        }

        /// <summary>
        /// Validates VesselAttachmentType Before Executing Edit or Delete
        /// </summary>
        /// <param name="o_VesselAttachmentType">VesselAttachmentType</param>
        /// <returns>The stored VesselAttachmentType</returns>
        private static async Task<VesselAttachmentType> ValidateBeforePost(VesselAttachmentType o_VesselAttachmentType)
        {
            // Exactly one row must come back. Zero rows or duplicate rows both throw.
            List<VesselAttachmentType> oCurrentData = await VesselAttachmentType(o_VesselAttachmentType.EntryID);
            if (oCurrentData == null || oCurrentData.Count != 1)
                throw new Exception("No data found.");

            VesselAttachmentType oOriginalData = oCurrentData[0];
            // SysRowVersion acts as an optimistic-concurrency token: the client must post back the
            // value it read, or the change is refused.
            if (oOriginalData.SysRowVersion != o_VesselAttachmentType.SysRowVersion)
                throw new Exception("The record has been modified by another user.");

            // The authorization checks apply only when UpdatedBy and CreatedBy are both set and
            // differ. A creator editing their own row passes straight through.
            if (o_VesselAttachmentType.UpdatedBy.HasValue && oOriginalData.CreatedBy.HasValue && oOriginalData.CreatedBy.Value != o_VesselAttachmentType.UpdatedBy.Value)
            {
                //-- Check if User is Authorized to ALTER the Master Table.
                List<Config> oConfigs = await DTO.Config("IsAuthorized=true AND TableName='VesselAttachmentType' AND UserEntryID = " + o_VesselAttachmentType.UpdatedBy.Value.ToString() + "");
                // A matching Config row authorizes the updater outright and skips the remaining
                // checks.
                if (oConfigs != null && oConfigs.Count > 0)
                    return oOriginalData;

                //-- Check if User is Active and Not Deleted.
                List<UserData> oUser = await DTO.UserData("EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND User_ID =" + oOriginalData.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());
                // If the creator's user row is not found, or is inactive or deleted, this block is
                // skipped and the stored row is returned without a CanUpdateTable check.
                if (oUser != null && oUser.Count > 0 && oUser[0].IsActive && !oUser[0].IsDeleted)
                {
                    System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT [dbo].[CanUpdateTable]('VesselAttachmentType', " + o_VesselAttachmentType.UpdatedBy.Value.ToString() + ", " + oOriginalData.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result or a scalar value of "0" from CanUpdateTable refuses the
                    // change. Any other value lets it through.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to update this table.");
                    }
                    dt = null;
                }
                oConfigs = null;
                oUser = null;
            }
            return oOriginalData;
        }
    }
}
