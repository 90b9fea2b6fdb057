/*
 * Loads BillingServiceAttachment rows in several query shapes, checks that a caller's copy of one
 * attachment is current and changeable, and inserts and updates BillingServiceAttachmentType rows.
 * Each read builds SQL for Utils.V and maps the reader with DTO.BillingServiceAttachment. The
 * attachment check reloads by EntryID and compares SysRowVersion. When updater and creator differ,
 * it also consults Config, UserData and sp_ConfigurationAccessibleUsers. The type insert sends
 * parallel lists to Utils.I. The type update first gets the stored row from
 * CheckBillingServiceAttachmentTypeDeletion, then sends only changed assignments to Utils.K.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        /// <summary>
        /// Writes nothing to the database. It reloads the attachment by EntryID and returns the
        /// stored copy once the version and permission checks pass. It throws when EntryID does not
        /// match exactly one row.
        /// </summary>
        public static async Task<BillingServiceAttachment> Create(BillingServiceAttachment BillingServiceAttachment)
        {

			List<BillingServiceAttachment> BillingServiceAttachments = await CRUD.BillingServiceAttachment(BillingServiceAttachment.EntryID);
			if (BillingServiceAttachments == null || BillingServiceAttachments.Count != 1)
				throw new Exception("BillingServiceAttachment does not exists");

            BillingServiceAttachment dbBillingServiceAttachment = BillingServiceAttachments[0];

			// handle concurrency
			if (dbBillingServiceAttachment.SysRowVersion != BillingServiceAttachment.SysRowVersion)
				throw new Exception("This BillingServiceAttachment has changed since you last retrieved it.");

            // Permission lookups run only when UpdatedBy and the stored CreatedBy both have values
            // and differ.
            if (BillingServiceAttachment.UpdatedBy.HasValue && dbBillingServiceAttachment.CreatedBy.HasValue && dbBillingServiceAttachment.CreatedBy.Value != BillingServiceAttachment.UpdatedBy.Value) {
				// Any Config row for the updater's company lets the change through; a null
				// CompanyID on the UserData row counts as company 1.
				List<Config> Configs = await DTO.Config("SELECT * FROM [Config] WHERE CompanyID = (SELECT ISNULL(CompanyID,1) FROM UserData WHERE EntryID =" + BillingServiceAttachment.UpdatedBy.Value.ToString() + ")");
				if (Configs != null && Configs.Count > 0) return dbBillingServiceAttachment;

				// Both computed access columns use the same condition, so HasReadOnAccess and
				// HasWriteOnAccess always come back equal. The creator's row is returned only when
				// it is active and IsDeleted is not 1.
				List<UserData> UserDatas = await DTO.UserData("SELECT *, " +
					" CASE WHEN EXISTS(SELECT * FROM ContactUser WHERE UserDataID = UserData.EntryID AND UserDataID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
						" THEN CAST('true' AS BIT) ELSE CAST('false' AS BIT) END AS HasReadOnAccess" +
					", CASE WHEN EXISTS(SELECT * FROM ContactUser WHERE UserDataID = UserData.EntryID AND UserDataID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ")" +
						" THEN CAST('true' AS BIT) ELSE CAST('false' AS BIT) END AS HasWriteOnAccess" +
					" FROM UserData WHERE EntryID =" + dbBillingServiceAttachment.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND ISNULL(IsDeleted, 0) <> " + 1.ToString());
				if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted) {
					// The procedure receives the updater's id, the creator's id, then 1 and 0. No
					// result, or a first cell of "0", means the caller may not update.
					DataTable UserDatasAccessible = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC sp_ConfigurationAccessibleUsers " + BillingServiceAttachment.UpdatedBy.Value.ToString() + ", " + dbBillingServiceAttachment.CreatedBy.Value.ToString() + ",1,0");
					if (UserDatasAccessible == null || UserDatasAccessible.Rows.Count == 0 || UserDatasAccessible.Rows[0][0].ToString() == "0")
						throw new Exception("You do not have permission to update this BillingServiceAttachment");
				}
			}

            return dbBillingServiceAttachment;

        }

        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment()
        {

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillingServiceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillingServiceAttachment(reader);

        }

        /// <summary>
        /// The id is appended with invariant formatting, giving a plain digit string.
        /// </summary>
        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment(int EntryID)
        {

            SqlDataReader reader = await Utils.V("SELECT * FROM BillingServiceAttachment WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillingServiceAttachment(reader);

        }

        /// <summary>
        /// Each argument must be "null" (any letter case) to reach the procedure as NULL. Otherwise
        /// EntryID must parse as an int and the type name must be at most 250 characters. An empty
        /// EntryID, the default, fails the parse and throws, so callers must pass a value.
        /// </summary>
        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment(string EntryID = "", string BillingServiceAttachmentTypeName = "")
        {

            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int _EntryID)) { throw new Exception("Invalid EntryID"); }
            if (BillingServiceAttachmentTypeName.ToLower() != "null" && BillingServiceAttachmentTypeName.Length > 250) { throw new Exception("BillingServiceAttachmentTypeName exceeded maximum allowed length. Please enter at most 250 characters."); }

            // Only the name goes through SingleQuotesExceptNull. EntryID is inserted as its
            // validated digits or as NULL.
            SqlDataReader reader = await Utils.V("EXEC sp_BillingServiceAttachmentSearch @EntryID = " + EntryID + ",@BillingServiceAttachmentTypeName = " + Utils.SingleQuotesExceptNull(BillingServiceAttachmentTypeName));
            return DTO.BillingServiceAttachment(reader);

        }

        public static async Task<List<BillingServiceAttachment>> SearchByColumn(string filter, string columnName, int columnValue, int index, int count)
        {

            if (columnName == null || !Regex.IsMatch(columnName, @"^\w+$")) { throw new Exception("Invalid columnName"); }

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillingServiceAttachment.ALL(filter, index, count) + ",@" + columnName + " = " + columnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BillingServiceAttachment(reader);

        }

        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment(string filter, int index, int count)
        {

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillingServiceAttachment.ALL(filter, index, count));
            return DTO.BillingServiceAttachment(reader);

        }

        /// <summary>
        /// extraParameters is appended directly after ALL's output, so it must pass
        /// IsFilterCondition first.
        /// </summary>
        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment(string filter, int index, int count, string extraParameters)
        {

            if (!IsFilterCondition(extraParameters)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillingServiceAttachment.ALL(filter, index, count) + extraParameters);
            return DTO.BillingServiceAttachment(reader);

        }

        /// <summary>
        /// Validates for Create, then each statement adds one column to the four lists. Only the
        /// type name feeds the condition handed to Utils.I. UpdatedBy and UpdatedOn are written as
        /// NULL and IsDeleted as 0, whatever the input holds.
        /// </summary>
        public static async Task<List<BillingServiceAttachmentType>> Create(BillingServiceAttachmentType BillingServiceAttachmentType)
        {

            await BusinessLogic.ValidateBeforePost(BillingServiceAttachmentType, Utils.CrudAction.Create);

            string Fields = "";
            string Condition = "";
            string var = "";
            string Values = "";
            string SpecialValues = "";

            var = Utils.valNull(BillingServiceAttachmentType.BillingServiceAttachmentTypeName); Condition += " AND BillingServiceAttachmentTypeName = " + var; Values += ", " + var; Fields += ", BillingServiceAttachmentTypeName"; SpecialValues += ", BillingServiceAttachmentTypeName = " + var;
            var = Utils.valNull(BillingServiceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); Values += ", " + var; Fields += ", IsRequired"; SpecialValues += ", IsRequired = " + var;
            var = Utils.valNull(BillingServiceAttachmentType.CreatedBy.ToString(), true); Values += ", " + var; Fields += ", CreatedBy"; SpecialValues += ", CreatedBy = " + var;
            var = Utils.valNull(Utils.ToDateString(BillingServiceAttachmentType.CreatedOn)); Values += ", " + var; Fields += ", CreatedOn"; SpecialValues += ", CreatedOn = " + var;
            var = "NULL"; Values += ", " + var; Fields += ", UpdatedBy"; SpecialValues += ", UpdatedBy = " + var;
            var = "NULL"; Values += ", " + var; Fields += ", UpdatedOn"; SpecialValues += ", UpdatedOn = " + var;
            var = "0"; Values += ", " + var; Fields += ", IsDeleted"; SpecialValues += ", IsDeleted = " + var;
 
            // Substring(2) and Substring(5) remove the leading separators. The Replace drops an
            // "@" that follows ", " in the condition, which here holds only the name clause.
            SqlDataReader reader = await Utils.I("BillingServiceAttachmentType", Fields.Substring(2), Values.Substring(2), SpecialValues.Substring(2), Condition.Substring(5).Replace(", @", ", "));
            return DTO.BillingServiceAttachmentType(reader);

        }

        /// <summary>
        /// Validates for Edit, loads the stored row through
        /// CheckBillingServiceAttachmentTypeDeletion, and compares each field's valNull text with
        /// the stored one. An assignment is added only when they differ. CreatedBy and CreatedOn
        /// are never compared, so this update never changes them.
        /// </summary>
        public static async Task<List<BillingServiceAttachmentType>> Update(BillingServiceAttachmentType BillingServiceAttachmentType)
        {

            await BusinessLogic.ValidateBeforePost(BillingServiceAttachmentType, Utils.CrudAction.Edit);

            string Fields = "";
            string Condition = "";
            string var = "";
            string dbVar = "";

            BillingServiceAttachmentType _BillingServiceAttachmentType = await CRUD.CheckBillingServiceAttachmentTypeDeletion(BillingServiceAttachmentType);

            // The condition holds only EntryID, so one row at most is targeted.
            var = Utils.valNull(BillingServiceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true); Condition += " AND EntryID = " + var;
            var = Utils.valNull(BillingServiceAttachmentType.BillingServiceAttachmentTypeName); dbVar = Utils.valNull(_BillingServiceAttachmentType.BillingServiceAttachmentTypeName); if (var != dbVar) Fields += ", BillingServiceAttachmentTypeName = " + var;
            var = Utils.valNull(BillingServiceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); dbVar = Utils.valNull(_BillingServiceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (var != dbVar) Fields += ", IsRequired = " + var;
            var = Utils.valNull(BillingServiceAttachmentType.UpdatedBy.ToString(), true); dbVar = Utils.valNull(_BillingServiceAttachmentType.UpdatedBy.ToString(), true); if (var != dbVar) Fields += ", UpdatedBy = " + var;
            var = Utils.valNull(Utils.ToDateString(BillingServiceAttachmentType.UpdatedOn)); dbVar = Utils.valNull(Utils.ToDateString(_BillingServiceAttachmentType.UpdatedOn)); if (var != dbVar) Fields += ", UpdatedOn = " + var;
            var = Utils.valNull(BillingServiceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); dbVar = Utils.valNull(_BillingServiceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (var != dbVar) Fields += ", IsDeleted = " + var;

            // When nothing changed, the method returns null without touching the database, so
            // callers must handle a null list.
            if (Fields == "") return null;
			SqlDataReader reader = await Utils.K("BillingServiceAttachmentType", Fields.Substring(2), Condition.Substring(5).Replace(", @", ", "));
            return DTO.BillingServiceAttachmentType(reader);

        }

    }
}
