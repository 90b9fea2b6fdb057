/*
 * Queries QuestionBankAttachment rows, and creates, updates, loads and deletes
 * QuestionBankAttachmentType rows. Each method builds SQL text for the shared Utils helpers and
 * maps the readers through DTO. Update and Delete run BusinessLogic.ValidateBeforePost and then
 * GetCurrent. GetCurrent reloads the row by EntryID and rejects a stale SysRowVersion; when a user
 * other than the creator posts, it applies admin and delegation checks. Update compares the stored
 * row with the posted one so only changed columns are sent. Create builds four parallel lists of
 * columns, values, assignments and names, which must stay in the same order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes Filter, EntryID and SkipCount straight to QuestionBankAttachment.ALL and maps the
        /// rows.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment(string Filter, int EntryID, int SkipCount)
        {
            SqlDataReader dr = await MyCode.Utils.V((Models.QuestionBankAttachment.ALL(Filter, EntryID, SkipCount)));
            List<QuestionBankAttachment> QuestionBankAttachments = DTO.QuestionBankAttachment(dr);

            return QuestionBankAttachments;
        }
        /// <summary>
        /// PID has each single quote doubled so it stays inside its quoted literal. A null PID
        /// yields null from ?., which string concatenation treats as empty, giving the test
        /// A.QuestionBankType_PR = ''. TypeOfAttachment is formatted with the invariant culture so
        /// its text does not depend on the server's culture.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment_PR(string Filter, string PID, int TypeOfAttachment, int EntryID, int SkipCount)
        {
            SqlDataReader dr = await MyCode.Utils.V((Models.QuestionBankAttachment.ALL(Filter, EntryID, SkipCount) +
                " AND A.QuestionBankType_PR = '" + PID?.Replace("'", "''") + "'" +
           " AND A.QuestionBankAttachmentTypeOfAttachment =" + TypeOfAttachment.ToString(CultureInfo.InvariantCulture)));
            List<QuestionBankAttachment> QuestionBankAttachments = DTO.QuestionBankAttachment(dr);

            return QuestionBankAttachments;
        }
        /// <summary>
        /// Where is appended as given, so it is gated by IsFilterCondition and throws "Invalid
        /// filter" when rejected.
        /// </summary>
        public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment_PQ(string Filter, int EntryID, int SkipCount, string Where)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V((Models.QuestionBankAttachment.ALL(Filter, EntryID, SkipCount) + Where));
            List<QuestionBankAttachment> QuestionBankAttachments = DTO.QuestionBankAttachment(dr);

            return QuestionBankAttachments;
        }

        /// <summary>
        /// Returns a list that GetCurrent expects to hold exactly one row for an existing EntryID.
        /// </summary>
        public static async Task<List<QuestionBankAttachmentType>> QuestionBankAttachmentType(int EntryID)
        {
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM QuestionBankAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<QuestionBankAttachmentType> QuestionBankAttachmentTypes =
                DTO.QuestionBankAttachmentType(dr);

            return QuestionBankAttachmentTypes;
        }


        /// <summary>
        /// Each column adds a ", "-prefixed piece to fields, values and dbvalues in the same order,
        /// so position n in fields matches position n in values. UpdatedBy and UpdatedOn are always
        /// NULL and IsDeleted always 0 on creation, whatever the posted object holds.
        /// </summary>
        public static async Task<List<QuestionBankAttachmentType>> Create(QuestionBankAttachmentType QuestionBankAttachmentTypeData)
        {
            await BusinessLogic.ValidateBeforePost(QuestionBankAttachmentTypeData, MyCode.Utils.CrudAction.Create);

            string names = "", fields = "", values = "", dbvalues = "";

            string QuestionBankAttachmentTypeName = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.QuestionBankAttachmentTypeName);

            // names uses "<br/>" as its separator, and only the name column is added to it.
            names += "<br/>QuestionBankAttachmentTypeName=" + QuestionBankAttachmentTypeName;
            fields += ", QuestionBankAttachmentTypeName";
            values += ", " + QuestionBankAttachmentTypeName;
            dbvalues += ", QuestionBankAttachmentTypeName=" + QuestionBankAttachmentTypeName;


            string IsRequired = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + IsRequired;
            fields += ", IsRequired";
            dbvalues += ", IsRequired=" + IsRequired;

            string CreatedBy = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.CreatedBy.ToString(), true);
            values += ", " + CreatedBy;
            fields += ", CreatedBy";
            dbvalues += ", CreatedBy=" + CreatedBy;

            string CreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(QuestionBankAttachmentTypeData.CreatedOn));
            values += ", " + CreatedOn;
            fields += ", CreatedOn";
            dbvalues += ", CreatedOn=" + CreatedOn;

            string UpdatedBy = "NULL";
            values += ", " + UpdatedBy;
            fields += ", UpdatedBy";
            dbvalues += ", UpdatedBy=" + UpdatedBy;

            string UpdatedOn = "NULL";
            values += ", " + UpdatedOn;
            fields += ", UpdatedOn";
            dbvalues += ", UpdatedOn=" + UpdatedOn;

            string IsDeleted = "0";
            values += ", " + IsDeleted;
            fields += ", IsDeleted";
            dbvalues += ", IsDeleted=" + IsDeleted;

            // Substring(2) drops the leading ", " from each list. Substring(5) drops the leading
            // "<br/>" from names, and any later "<br/>" turns into a comma. For example,
            // "<br/>QuestionBankAttachmentTypeName=x" becomes "QuestionBankAttachmentTypeName=x".
            SqlDataReader dr = await MyCode.Utils.I("QuestionBankAttachmentType", fields.Substring(2), values.Substring(2), dbvalues.Substring(2), names.Substring(5).Replace("<br/>", ","));
            List<QuestionBankAttachmentType> QuestionBankAttachmentTypes = DTO.QuestionBankAttachmentType(dr);
            return QuestionBankAttachmentTypes;
        }

        /// <summary>
        /// Returns null when no compared column changed. The compared columns are the name,
        /// IsRequired, UpdatedBy, UpdatedOn and IsDeleted; CreatedBy and CreatedOn are never
        /// rewritten here.
        /// </summary>
        public static async Task<List<QuestionBankAttachmentType>> Update(QuestionBankAttachmentType QuestionBankAttachmentTypeData)
        {
            await BusinessLogic.ValidateBeforePost(QuestionBankAttachmentTypeData, MyCode.Utils.CrudAction.Edit);
            string values = "";

            // GetCurrent must run before the comparisons because it supplies the stored values. It
            // throws when the row is missing, stale or not editable by this user.
            QuestionBankAttachmentType OldQuestionBankAttachmentTypeData = await CRUD.GetCurrent(QuestionBankAttachmentTypeData);
            QuestionBankAttachmentType oldformhubQuestionBankAttachmentTypeData = OldQuestionBankAttachmentTypeData;
            OldQuestionBankAttachmentTypeData = null;


            // EntryID is formatted once and used only in the WHERE text.
            string EntryID = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.EntryID.ToString(CultureInfo.InvariantCulture), true);

            string oldQuestionBankAttachmentTypeName = MyCode.Utils.valNull(oldformhubQuestionBankAttachmentTypeData.QuestionBankAttachmentTypeName);
            string newQuestionBankAttachmentTypeName = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.QuestionBankAttachmentTypeName);
            // Both sides use the same valNull formatting, so the comparison is on the SQL text
            // that would be written.
            if (oldQuestionBankAttachmentTypeName != newQuestionBankAttachmentTypeName)
                values += ", QuestionBankAttachmentTypeName=" + newQuestionBankAttachmentTypeName;

            string oldIsRequired = MyCode.Utils.valNull(oldformhubQuestionBankAttachmentTypeData.IsRequired.ToString(), true);
            string newIsRequired = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.IsRequired.ToString(), true);
            if (oldIsRequired != newIsRequired)
                values += ", IsRequired=" + newIsRequired;

            string oldUpdatedBy = MyCode.Utils.valNull(oldformhubQuestionBankAttachmentTypeData.UpdatedBy.ToString(), true);
            string newUpdatedBy = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.UpdatedBy.ToString(), true);
            if (oldUpdatedBy != newUpdatedBy)
                values += ", UpdatedBy=" + newUpdatedBy;

            string oldUpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldformhubQuestionBankAttachmentTypeData.UpdatedOn));
            string newUpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(QuestionBankAttachmentTypeData.UpdatedOn));
            if (oldUpdatedOn != newUpdatedOn)
                values += ", UpdatedOn=" + newUpdatedOn;

            string oldIsDeleted = MyCode.Utils.valNull(oldformhubQuestionBankAttachmentTypeData.IsDeleted.ToString(), true);
            string newIsDeleted = MyCode.Utils.valNull(QuestionBankAttachmentTypeData.IsDeleted.ToString(), true);
            if (oldIsDeleted != newIsDeleted)
                values += ", IsDeleted=" + newIsDeleted;

            if (values == "")
                return null;

            // values.Substring(2) strips the first ", ", and the WHERE text is "EntryID=" followed
            // by the formatted key.
            SqlDataReader dr =
                await MyCode.Utils.K("QuestionBankAttachmentType", values.Substring(2),
                    "EntryID=" + EntryID);

            List<QuestionBankAttachmentType> QuestionBankAttachmentTypes = DTO.QuestionBankAttachmentType(dr);
            return QuestionBankAttachmentTypes;

        }
        #region "QuestionBankAttachmentType GetCurrent"
        /// <summary>
        /// Throws unless exactly one row has the posted EntryID and its SysRowVersion equals the
        /// posted one. With no UpdatedBy, no CreatedBy, or the same user on both, the stored row is
        /// returned without rights checks. The nullable equality is true only when both hold the
        /// same value.
        /// </summary>
        public static async Task<QuestionBankAttachmentType> GetCurrent(QuestionBankAttachmentType QuestionBankAttachmentTypeData)
        {
            List<QuestionBankAttachmentType> Qs = await CRUD.QuestionBankAttachmentType(QuestionBankAttachmentTypeData.EntryID);
            if (Qs == null || Qs.Count != 1)
                throw new Exception("QuestionBankAttachmentType record not found.");

            QuestionBankAttachmentType OldQuestionBankAttachmentTypeData = Qs[0];
            if (OldQuestionBankAttachmentTypeData.SysRowVersion != QuestionBankAttachmentTypeData.SysRowVersion)
                throw new Exception("Form data being edited has changed in database and is not current.");
            if (QuestionBankAttachmentTypeData.UpdatedBy == null || OldQuestionBankAttachmentTypeData.CreatedBy == null ||
                OldQuestionBankAttachmentTypeData.CreatedBy == QuestionBankAttachmentTypeData.UpdatedBy)
                return OldQuestionBankAttachmentTypeData;
            // Any row from this check counts the updater as an admin, and the stored row is
            // returned.
            List<Config> UserLevelCheck =
                await DTO.Config("Select '1' from Users U where U.TableName ='Users' And U.EntryID =" +
                                 QuestionBankAttachmentTypeData.UpdatedBy + " and U.UserLevel ='Admin'");
            if (UserLevelCheck != null && UserLevelCheck.Count > 0)
                return OldQuestionBankAttachmentTypeData;
            // The delegation check runs only when the first returned row is active and not
            // deleted. An empty result returns the stored row without that check.
            List<UserData> dt = await DTO.UserData("Select A.EntryID, A.Name, A.DepartmentID, B.Name, Desig.Name Designation, Desig.L,A.CanApprove,A.CanDelegate,A.CanImpersonate , 0 Org, '0' as DELEGATE from Users A Cross Apply ErpGen.fnLevelPath(A.EntryID) L Left Join Departments B On A.DepartmentID = B.EntryID Left Join Designations Desig On A.DesignationID = Desig.EntryID Left JOIN UserDepartments UD On UD.UserID = A.EntryID Left JOIN UserModules UM On UM.UserID = A.EntryID Where A.TableName ='Users' And A.IsActive=1 And A.IsDeleted=0 And A.EntryID = " +
            MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " And A.SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "') Select DISTINCT ISNULL(INS.EntryID,0) EntryID,ISNULL(INS.SourceType,'None') as SourceType,USR.Name,CASE WHEN INS.SourceType='User' THEN (select Name from Users where EntryID=INS.InstructionSource) when INS.SourceType='Role' THEN  (select Name from Roles where EntryID=INS.InstructionSource) END As InstructionSourceID,CASE WHEN INS.SourceType='User' THEN 0 when INS.SourceType='Role' THEN  (select Dimension Level FROM ErpGui.fn_DimensionLevel('Role') WHERE TransTableName='Roles' AND EntryID in (SELECT RoleID FROM RoleUsers WHERE UserID=ISNULL(INS.InstructionSource,0))) END AS DLevel,convert(decimal(18,2),Counts)as Counts, USR.Id from (Select UserID,Count(*) Counts From (Select * from UserDepartments where UserID=" +
                 OldQuestionBankAttachmentTypeData.CreatedBy.Value + ") UD Where UD.IsActive = " + 1 +
                 " Group By UserID) Users Left Join Users USR On USR.EntryID = Users.UserID Left Join InstructionSources INS On INS.InstructionSource = Users.UserID And INS.IsActive = " + 1);
            if (dt != null && dt.Count > 0 && dt[0].IsActive && !dt[0].IsDeleted)
            {
                // ErpGen.fnIsDelegate receives the updater first and the creator second; no row,
                // or a first cell of "0", refuses the update.
                DataTable Delegation = await MyCode.Utils.GetDTAsync("Select ErpGen.fnIsDelegate(" +
                    QuestionBankAttachmentTypeData.UpdatedBy.Value + ", " + OldQuestionBankAttachmentTypeData.CreatedBy.Value + ")", false, "", "");
                if (Delegation == null || Delegation.Rows.Count == 0 || Delegation.Rows[0][0].ToString() == "0")
                {
                    throw new Exception(
                        "Delegated ToDo records found. Form data being edited is not current. Please check ERP Help for Configuration required to allow additional updates. ");
                }
            }

            return OldQuestionBankAttachmentTypeData;
        }
        #endregion

        /// <summary>
        /// GetCurrent's result is discarded; the call matters for the exceptions it raises. The
        /// WHERE text is built the same way as Create's names list and ends as
        /// "EntryID=&lt;id&gt;".
        /// </summary>
        public static async Task<int> Delete(QuestionBankAttachmentType QuestionBankAttachmentTypeData)
        {
            await BusinessLogic.ValidateBeforePost(QuestionBankAttachmentTypeData, MyCode.Utils.CrudAction.Delete);

            string values = "";

            await CRUD.GetCurrent(QuestionBankAttachmentTypeData);

            string EntryID = QuestionBankAttachmentTypeData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "NULL";

            values += "<br/>EntryID=" + EntryID;

            var result = await MyCode.Utils.M(
                "QuestionBankAttachmentType",
                values.Substring(5).Replace("<br/>", ","));

            return result;

        }
    }
}
