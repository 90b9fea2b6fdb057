/*
 * Lists NewsLetter rows and adds, edits and deletes NewsLetterSubscription rows by building SQL
 * fragments and awaiting Utils.V, I, K or M. The NewsLetterNames overloads extend the query from
 * NewsLetter.ALL with a checked column comparison or a checked filter fragment. Each write first
 * awaits BusinessLogic.ValidateBeforePost. Edit and delete then call
 * NewsLetterSubscriptionRecordLock, which reloads the row by EntryID, refuses a changed
 * SysRowVersion and checks rights when updater and creator differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NewsLetter>> NewsLetterNames(string Search, int UserEntryID, int RoleFK)
        {
            List<NewsLetter> oReturn;

            // Search, UserEntryID and RoleFK go to NewsLetter.ALL unchanged, and the reader is
            // mapped through DTO.NewsLetter.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.NewsLetter.ALL(Search, UserEntryID, RoleFK));
            oReturn = DTO.NewsLetter(reader);

            return oReturn;
        }

        public static async Task<List<NewsLetter>> NewsLetterNames(string Search, string Column, int Value, int UserEntryID, int RoleFK)
        {
            List<NewsLetter> oReturn;

            // Column must pass IsColumnName. Value is appended as an invariant int, so Column X
            // with value 3 adds " AND X = 3".
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.NewsLetter.ALL(Search, UserEntryID, RoleFK) + " AND " + Column + " = " + Value.ToString(CultureInfo.InvariantCulture));
            oReturn = DTO.NewsLetter(reader);

            return oReturn;
        }

        public static async Task<List<NewsLetter>> NewsLetterNames(string Search, int UserEntryID, int RoleFK, string EntryID)
        {
            // This EntryID is a filter fragment appended directly after the ALL query, so it is
            // checked with IsFilterCondition before anything else runs.
            if (!IsFilterCondition(EntryID)) throw new Exception("Invalid filter");
            List<NewsLetter> oReturn;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.NewsLetter.ALL(Search, UserEntryID, RoleFK) + EntryID);
            oReturn = DTO.NewsLetter(reader);

            return oReturn;
        }

        public static async Task<List<NewsLetterSubscription>> NewsLetterSubscriptionSaveAdd(NewsLetterSubscription entity)
        {
			string strRowFilter, strColFilter, strValues, strValueList, fieldListPairs;

            await BusinessLogic.ValidateBeforePost(entity, CrudAction.Create);

                strRowFilter = "";
                strColFilter = "";
                strValues = "";
                strValueList = "";
                fieldListPairs = "";

                // Each column adds to a value list, a column list and a column = value pair list.
                // Email and NewsLetterFK also add an OR condition. Every piece starts with a
                // separator that is cut off before the call.
                strValues = valNull(entity.Email);
				strRowFilter += " OR [Email] = " + strValues;
				strValueList += ", " + strValues;
				strColFilter += ", [Email]";
                fieldListPairs += ", [Email] = " + strValues;

                strValues = valNull(entity.NewsLetterFK.ToString(CultureInfo.InvariantCulture), true);
				strRowFilter += " OR [NewsLetterFK] = " + strValues;
				strValueList += ", " + strValues;
				strColFilter += ", [NewsLetterFK]";
                fieldListPairs += ", [NewsLetterFK] = " + strValues;

                strValues = valNull(entity.IsActive.ToString(CultureInfo.InvariantCulture), true);
				strValueList += ", " + strValues;
				strColFilter += ", [IsActive]";
                fieldListPairs += ", [IsActive] = " + strValues;

                strValues = valNull(entity.CreatedBy.ToString(), true);
				strValueList += ", " + strValues;
				strColFilter += ", [CreatedBy]";
                fieldListPairs += ", [CreatedBy] = " + strValues;

                strValues = valNull(ToDateString(entity.CreatedOn));
				strValueList += ", " + strValues;
				strColFilter += ", [CreatedOn]";
                fieldListPairs += ", [CreatedOn] = " + strValues;

                // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, whatever
                // the entity holds.
                strValues = "NULL";
				strValueList += ", " + strValues;
				strColFilter += ", [UpdatedBy]";
                fieldListPairs += ", [UpdatedBy] = " + strValues;

                strValues = "NULL";
				strValueList += ", " + strValues;
				strColFilter += ", [UpdatedOn]";
                fieldListPairs += ", [UpdatedOn] = " + strValues;

                strValues = "0";
				strValueList += ", " + strValues;
				strColFilter += ", [IsDeleted]";
                fieldListPairs += ", [IsDeleted] = " + strValues;

            // Substring(2) drops the leading ", " from the column, value and pair lists, and
            // Substring(4) drops the leading " OR " from the condition. For example " OR [Email] =
            // a OR [NewsLetterFK] = b" becomes "[Email] = a OR [NewsLetterFK] = b".
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(new ErpWeb.Services.Models.NewsLetterSubscription()._TableName, strColFilter.Substring(2), strValueList.Substring(2), fieldListPairs.Substring(2), strRowFilter.Substring(4).Replace("N'", "N'"));

            return DTO.NewsLetterSubscription(reader);
        }

        public static async Task<List<NewsLetterSubscription>> NewsLetterSubscriptionSaveEdit(NewsLetterSubscription entity)
        {
			string strRowFilter, strValues, strExistingValues, fieldListPairs;
            NewsLetterSubscription existingEntity;

            await BusinessLogic.ValidateBeforePost(entity, CrudAction.Edit);

            strRowFilter = "";
            strValues = "";
            strExistingValues = "";
            fieldListPairs = "";

            // Loads the stored row and applies the version and rights checks, throwing before any
            // change is built if they fail.
            existingEntity = await NewsLetterSubscriptionRecordLock(entity);

			strValues = valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
			strRowFilter += " OR [EntryID] = " + strValues;

			// Only columns whose valNull text differs from the stored row are added. Email,
			// NewsLetterFK, IsActive, UpdatedBy, UpdatedOn and IsDeleted are compared; CreatedBy
			// and CreatedOn are never changed here.
			strValues = valNull(entity.Email);
			strExistingValues = valNull(existingEntity.Email);
			if (strValues != strExistingValues) fieldListPairs += ", [Email] = " + strValues;
			strValues = valNull(entity.NewsLetterFK.ToString(CultureInfo.InvariantCulture), true);
			strExistingValues = valNull(existingEntity.NewsLetterFK.ToString(CultureInfo.InvariantCulture), true);
			if (strValues != strExistingValues) fieldListPairs += ", [NewsLetterFK] = " + strValues;
			strValues = valNull(entity.IsActive.ToString(CultureInfo.InvariantCulture), true);
			strExistingValues = valNull(existingEntity.IsActive.ToString(CultureInfo.InvariantCulture), true);
			if (strValues != strExistingValues) fieldListPairs += ", [IsActive] = " + strValues;
			strValues = valNull(entity.UpdatedBy.ToString(), true);
			strExistingValues = valNull(existingEntity.UpdatedBy.ToString(), true);
			if (strValues != strExistingValues) fieldListPairs += ", [UpdatedBy] = " + strValues;
			strValues = valNull(ToDateString(entity.UpdatedOn));
			strExistingValues = valNull(ToDateString(existingEntity.UpdatedOn));
			if (strValues != strExistingValues) fieldListPairs += ", [UpdatedOn] = " + strValues;
			strValues = valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			strExistingValues = valNull(existingEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (strValues != strExistingValues) fieldListPairs += ", [IsDeleted] = " + strValues;

            // With nothing changed, the method returns null without calling Utils.K.
            if (fieldListPairs == "") return null;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(new ErpWeb.Services.Models.NewsLetterSubscription()._TableName, fieldListPairs.Substring(2), strRowFilter.Substring(4).Replace("N'", "N'"));

            return DTO.NewsLetterSubscription(reader);
        }

        public static async Task<int> NewsLetterSubscriptionDelete(NewsLetterSubscription entity)
        {
            NewsLetterSubscription existingEntity;

            await BusinessLogic.ValidateBeforePost(entity, CrudAction.Delete);

            string whereConditionList = "";
            // The stored row is loaded so its checks run; a stale version or missing rights throws
            // before the delete is issued.
            existingEntity = await NewsLetterSubscriptionRecordLock(entity);

            string reference = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(reference)) reference = "NULL";
            whereConditionList += " OR [EntryID] = " + reference;

            return await ErpWeb.Services.MyCode.Utils.M(new ErpWeb.Services.Models.NewsLetterSubscription()._TableName, whereConditionList.Substring(4).Replace("N'", "N'"));
        }

        private static async Task<NewsLetterSubscription> NewsLetterSubscriptionRecordLock(NewsLetterSubscription entity)
        {
            List<NewsLetterSubscription> existingEntityList;
			NewsLetterSubscription existingEntity;
			List<Config> existingConfigList;
			List<UserData> existingUserDataList;
			DataTable resultTable;

            // Exactly one row must match EntryID or "Invalid Link" is thrown. SysRowVersion must
            // then equal the caller's, so a row modified since it was read is refused.
            existingEntityList = await NewsLetterSubscription(entity.EntryID);
            if (existingEntityList == null || !(existingEntityList.Count == 1)) throw new Exception("Invalid Link");
            existingEntity = existingEntityList[0];

            if (!(existingEntity.SysRowVersion == entity.SysRowVersion)) throw new Exception("Record has been modified after you obtained it.");

			// Rights checks run only when UpdatedBy and CreatedBy are both set and differ. A
			// matching Config row for the updater returns the stored row at once.
			if (entity.UpdatedBy != null && existingEntity.CreatedBy != null && existingEntity.CreatedBy != entity.UpdatedBy)
			{
				existingConfigList = await DTO.Config("WHERE ConfigPK='SharingUnderOfficeFilter' AND Value='true' AND UserFK='" + entity.UpdatedBy.Value.ToString() + "'");
				if (existingConfigList != null && existingConfigList.Count > 0) return existingEntity;
				// Otherwise the creator is looked up with the session's user and session ids. Only
				// an active, not deleted match leads to the final check; no match lets the change
				// proceed.
				existingUserDataList = await DTO.UserData("WHERE UserPK='" + GetSessionValue(Sessions.UserEntryID, "NULL") + "' AND SessionID='" + GetSessionValue(Sessions.SessionID, "NULL") + "' AND UserFK='" + existingEntity.CreatedBy.Value.ToString() + "' AND RoleFK=" + 1.ToString() + " AND DelFlag='0' AND OfficeEntryId =" + 1.ToString());
				if (existingUserDataList != null && existingUserDataList.Count > 0 && existingUserDataList[0].IsActive && !existingUserDataList[0].IsDeleted)
				{
					// The final query covers both users. No row, or a first cell of 0, throws the
					// not-authorized message; any other value lets the change through.
					resultTable = await GetDTAsync("SELECT DISTINCT 'TRUE' '' FROM " + Authorization.table + " WHERE UserFK IN (" + entity.UpdatedBy.Value.ToString() + ", " + existingEntity.CreatedBy.Value.ToString() + ") AND RoleFK='1' AND DelFlag='0'", false, "", "");
					if ((resultTable == null || resultTable.Rows.Count == 0 || resultTable.Rows[0][0].ToString() == "0")) throw new Exception("You are not authorized to update Sales Order created by this User");
				}
			}

            return existingEntity;
        }
    }
}
