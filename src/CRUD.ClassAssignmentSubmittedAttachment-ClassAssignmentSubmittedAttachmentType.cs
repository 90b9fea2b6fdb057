/*
 * Reads ClassAssignmentSubmittedAttachment rows and creates, updates and deletes
 * ClassAssignmentSubmittedAttachmentType rows through the c_x_sp_t11 procedure. POST builds
 * column, value and SET lists plus a name condition and passes them to I. PUT loads the stored row
 * through GetTargetObject, collects only the changed fields as @-parameters and passes them to K.
 * DELETE passes an @EntryID term to M, and each write runs BusinessLogic.ValidateBeforePost first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.MyCode.Consts;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(string primaryKey, string userKey)
        {
            // primaryKey must be "all" or an int, and userKey must be "all" or at most 250
            // characters.
            if (primaryKey.ToLower() != "all" && int.TryParse(primaryKey, out int id) == false)
                throw new Exception("Bad inputs.");
            if (userKey.ToLower() != "all" && userKey.Length > 250)
                throw new Exception("User Key error.");

            // Calls the procedure with mode 'r' and the key, passing userKey through
            // SingleQuotesExceptNull.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V($"exec [dbo].[c_x_sp_t7_ClassAssignmentSubmittedAttachment 'r','{primaryKey}','" + SingleQuotesExceptNull(userKey));

            return DTO.ClassAssignmentSubmittedAttachment(dr);
        }

        public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(string userKey, int StartRowIndex, int MaximumRows)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.ClassAssignmentSubmittedAttachment.ALL(userKey, StartRowIndex, MaximumRows));

            return DTO.ClassAssignmentSubmittedAttachment(dr);
        }

        public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(string userKey, string ForeignKeyName, int ForeignKeyValue, int StartRowIndex, int MaximumRows)
        {
            // ForeignKeyName is wrapped in brackets with any "]" doubled, and a null name becomes
            // empty; for example, "Type]X" with 3 gives " and [Type]]X] = 3".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.ClassAssignmentSubmittedAttachment.ALL(userKey, StartRowIndex, MaximumRows) + " and [" + (ForeignKeyName ?? "").Replace("]", "]]") + "] = " + ForeignKeyValue.ToString(CultureInfo.InvariantCulture));

            return DTO.ClassAssignmentSubmittedAttachment(dr);
        }

        public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(string userKey, int StartRowIndex, int MaximumRows, string whereClause)
        {
            // whereClause is appended unchanged after the ALL query, so it must pass
            // IsFilterCondition.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.ClassAssignmentSubmittedAttachment.ALL(userKey, StartRowIndex, MaximumRows) + whereClause);

            return DTO.ClassAssignmentSubmittedAttachment(dr);
        }


        public static async Task<List<ClassAssignmentSubmittedAttachmentType>> POST(ClassAssignmentSubmittedAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

            // pretty collects the lookup condition, which holds only the type name; the other
            // three strings hold the column list, the value list and the SET pairs.
            string pretty = "";
            string sqlCmdKeys = "";
            string sqlCmdValues = "";
            string sqlCmdKeyValue = "";

            string fieldValue;

            fieldValue = valNull(x.ClassAssignmentSubmittedAttachmentTypeName);
            pretty += $" AND ClassAssignmentSubmittedAttachmentTypeName = {fieldValue}";
            sqlCmdKeyValue += $",ClassAssignmentSubmittedAttachmentTypeName={fieldValue}";
            sqlCmdKeys += $",[ClassAssignmentSubmittedAttachmentTypeName]";
            sqlCmdValues += $",{fieldValue}";

            // IsRequired and the fields after it go only into the three insert lists, not into the
            // lookup condition.
            fieldValue = valNull(x.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sqlCmdKeyValue += $",IsRequired={fieldValue}";
            sqlCmdKeys += $",[IsRequired]";
            sqlCmdValues += $",{fieldValue}";

            fieldValue = valNull(x.CreatedBy.ToString(), true);
            sqlCmdKeyValue += $",CreatedBy={fieldValue}";
            sqlCmdKeys += $",[CreatedBy]";
            sqlCmdValues += $",{fieldValue}";

            fieldValue = valNull(x.CreatedOn.ToDateString());
            sqlCmdKeyValue += $",CreatedOn={fieldValue}";
            sqlCmdKeys += $",[CreatedOn]";
            sqlCmdValues += $",{fieldValue}";

            // UpdatedBy and UpdatedOn are set to strNull and IsDeleted to strFalse for every new
            // row, whatever the input holds.
            fieldValue = strNull;
            sqlCmdKeyValue += $",UpdatedBy={fieldValue}";
            sqlCmdKeys += $",[UpdatedBy]";
            sqlCmdValues += $",{fieldValue}";

            fieldValue = strNull;
            sqlCmdKeyValue += $",UpdatedOn={fieldValue}";
            sqlCmdKeys += $",[UpdatedOn]";
            sqlCmdValues += $",{fieldValue}";

            fieldValue = strFalse;
            sqlCmdKeyValue += $",IsDeleted={fieldValue}";
            sqlCmdKeys += $",[IsDeleted]";
            sqlCmdValues += $",{fieldValue}";

            // Substring(1) drops each leading comma and Substring(5) drops the leading " AND " of
            // the condition; line breaks in the condition become spaces.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("[dbo].[c_x_sp_t11_ClassAssignmentSubmittedAttachmentType]", sqlCmdKeys.Substring(1), sqlCmdValues.Substring(1), sqlCmdKeyValue.Substring(1), pretty.Substring(5).Replace("\r\n", " "));

            return DTO.ClassAssignmentSubmittedAttachmentType(dr);

        }

        /// <summary>
        /// Fetches one row through the paged type overload with arguments 1 and 1 and an EntryID
        /// filter, returning null when nothing matches and the first row otherwise.
        /// </summary>
        private static async Task<ClassAssignmentSubmittedAttachmentType> GetTargetObject(ClassAssignmentSubmittedAttachmentType x)
        {
            ClassAssignmentSubmittedAttachmentType TargetObject = null;

            List<ClassAssignmentSubmittedAttachmentType> TargetList = await CRUD.ClassAssignmentSubmittedAttachmentType("", 1, 1, $" and [EntryID] = {x.EntryID.ToString(CultureInfo.InvariantCulture)}");
            if (TargetList.Count == 0) return null; else TargetObject = TargetList[0];

            return TargetObject;

        }

        public static async Task<List<ClassAssignmentSubmittedAttachmentType>> PUT(ClassAssignmentSubmittedAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);

            string pretty = "";
            string sqlCmdKeyValue = "";

            ClassAssignmentSubmittedAttachmentType SourceObject = x;
            // If no row matches, TargetObject is null and the first field read below throws.
            ClassAssignmentSubmittedAttachmentType TargetObject = await GetTargetObject(x);

            string fieldValue, fieldTargetValue;

            fieldValue = valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlCmdKeyValue += $",@EntryID={fieldValue}";

            fieldValue = valNull(SourceObject.ClassAssignmentSubmittedAttachmentTypeName);
            fieldTargetValue = valNull(TargetObject.ClassAssignmentSubmittedAttachmentTypeName);
            // Only fields whose formatted value differs from the stored row are added as
            // @-parameters, so unchanged fields are left alone.
            if (fieldValue != fieldTargetValue) pretty += $",@ClassAssignmentSubmittedAttachmentTypeName={fieldValue}";

            fieldValue = valNull(SourceObject.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fieldTargetValue = valNull(TargetObject.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != fieldTargetValue) pretty += $",@IsRequired={fieldValue}";

            fieldValue = valNull(SourceObject.UpdatedBy.ToString(), true);
            fieldTargetValue = valNull(TargetObject.UpdatedBy.ToString(), true);
            if (fieldValue != fieldTargetValue) pretty += $",@UpdatedBy={fieldValue}";

            fieldValue = valNull(SourceObject.UpdatedOn.ToDateString());
            fieldTargetValue = valNull(TargetObject.UpdatedOn.ToDateString());
            if (fieldValue != fieldTargetValue) pretty += $",@UpdatedOn={fieldValue}";

            fieldValue = valNull(SourceObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldTargetValue = valNull(TargetObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != fieldTargetValue) pretty += $",@IsDeleted={fieldValue}";

            // When nothing changed, K is not called and null is returned.
            if (pretty == "") return null;


            // Substring(1) drops the leading comma of the changed-field list before it is sent to
            // K.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("[dbo].[c_x_sp_t11_ClassAssignmentSubmittedAttachmentType]", pretty.Substring(1), sqlCmdKeyValue.Substring(5).Replace("\r\n", " "));

            return DTO.ClassAssignmentSubmittedAttachmentType(dr);

        }

        /// <summary>
        /// Validates with CrudAction.Delete, then sends the EntryID term to M and returns M's
        /// integer result.
        /// </summary>
        public static async Task<int> DELETE(ClassAssignmentSubmittedAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);

            string sqlCmdKeyValue = "";
            string fieldValue = "";
            ClassAssignmentSubmittedAttachmentType TargetObject = await GetTargetObject(x);

            fieldValue = x.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldValue)) fieldValue = strNull;
            sqlCmdKeyValue += $",@EntryID={fieldValue}";

            return await ErpWeb.Services.MyCode.Utils.M("[dbo].[c_x_sp_t11_ClassAssignmentSubmittedAttachmentType]", sqlCmdKeyValue.Substring(5).Replace("\r\n", " "));
        }

    }
}
