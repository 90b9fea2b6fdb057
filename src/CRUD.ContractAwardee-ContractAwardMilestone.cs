/*
 * Reads ContractAwardee rows by id, page, field or filter, reads milestone details through a
 * stored procedure, and writes milestone comments and new milestones. CreateMilestoneComment runs
 * BusinessLogic.ValidateBeforePost and then CheckEmailMilestoneCommentPost before Utils.M is
 * called. That check reloads the awardee, enforces SysRowVersion and can stop a non-creator who
 * has no config match and is not the creator's immediate manager. CreateAsync builds column,
 * value, assignment and condition strings for a new milestone and passes them to Utils.I.
 * Caller-supplied filter text and field names are checked by IsFilterCondition or IsColumnName
 * before being appended to queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> CreateMilestoneComment(ContractAwardee entity)
        {
            // Validation is requested with the Delete action, so BusinessLogic applies its delete
            // rules to this post.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            var ContractAwardMilestoneEntity = "";
            var EntryID = "";
            // Throws on a missing awardee, a changed SysRowVersion or an ownership failure, so
            // nothing is written unless all of them pass.
            var data = await CheckEmailMilestoneCommentPost(entity);
            var objentity = data;
            data = null;

            EntryID = entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // The value list holds only the awardee's EntryID: with id 15 it is ", 15", and
            // Substring(2) leaves "15" for Utils.M. The Replace turns any empty ", ," slot into
            // ",null,".
            ContractAwardMilestoneEntity = ContractAwardMilestoneEntity + ", " + EntryID;
            var save = await Utils.M("RalsaroTable.AIW_ContractAwardMilestoneEntity", ContractAwardMilestoneEntity.Substring(2).Replace(", ,", ",null,"));

            return save;
        }
        public static async Task<ContractAwardee> CheckEmailMilestoneCommentPost(ContractAwardee entity)
        {
            // The lookup must yield exactly one awardee, and zero or several rows both throw
            // "Model not found."
            var data = await ContractAwardee(entity.EntryID);
            if (data == null || data.Count != 1) throw new System.Exception("Model not found.");
            var objentity = data[0];
            // A SysRowVersion mismatch means the awardee changed after the client read it.
            if (objentity.SysRowVersion != entity.SysRowVersion) throw new System.Exception("The record has been modified by another user.");
            // The ownership tests run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (entity.UpdatedBy.HasValue && objentity.CreatedBy.HasValue && objentity.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // A non-empty config match on a Name equal to the editor's id lets the post
                // through without the manager test.
                var objUserDataCurrentUserEntryID = await DTO.Config("Active=1 AND IsDeleted=0 AND Name='" + entity.UpdatedBy.Value.ToString() + "'");
                if (objUserDataCurrentUserEntryID == null || objUserDataCurrentUserEntryID.Count == 0)
                {
                    // The filter joins the session user, session and creator with AND. Only an
                    // active, non-deleted match leads to the manager test, so otherwise the post
                    // proceeds.
                    var objUserDataManager = await DTO.UserData("EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "AND CreatedBy=" + objentity.CreatedBy.Value.ToString() + "AND IsActive="+1 +"AND IsDeleted="+0);
                    if (objUserDataManager != null && objUserDataManager.Count > 0 && objUserDataManager[0].IsActive == true && objUserDataManager[0].IsDeleted == false )
                    {
                        // The function is called with the editor first and the creator second, and
                        // no row or a first cell of "0" throws the not-immediate-manager message.
                        DataTable dt = await Utils.GetDTAsync("Select dbo.Ufn_check_if_userentryid2_is_immidiate_manager_of_userentryid1(" + entity.UpdatedBy.Value.ToString() + ", " + objentity.CreatedBy.Value.ToString()+")", false, "", "");
                        if (!(dt != null && dt.Rows.Count != 0 && dt.Rows[0][0].ToString() != "0"))
                        {
                            throw new Exception("The logged on user is not immediate manager for Milestone comments, hence not authorized to Post on Milestone comment.");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                }
            }
            return objentity;
        }
        public static async Task<List<ContractAwardee>> ContractAwardee(int id)
        {
            // Passes only an AND condition on ContractAwardee_EntryID to Utils.V, with the id
            // written in invariant culture.
            var db = await Utils.V("AND ContractAwardeeDetailEntity.ContractAwardee_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var data = DTO.ContractAwardee(db);
            return data;
        }
        public static async Task<List<ContractAwardee>> ContractAwardee()
        {
            // Default listing with an empty criteria string and the page defaults from Utils.
            var db = await Utils.V(ErpWeb.Services.Models.ContractAwardee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var data = DTO.ContractAwardee(db);
            return data;
        }
        public static async Task<List<ContractAwardee>> MilestoneDetails(string contractAwardeeEntryId, string milestoneReferenceNumber, string maxFinishDate)
        {
            var data = 0;
            var data2 = DateTime.MaxValue;
            // Each argument must be the text "null" in any letter case or parse as its type, so
            // "12" passes and "abc" throws. The strings themselves, not the parsed values, go into
            // the EXEC text.
            if (contractAwardeeEntryId.ToLower() != "null" && !int.TryParse(contractAwardeeEntryId, out data))
            {
                throw new System.Exception("Cannot parse ContractAwardee EntryID");
            }
            // The reference number also uses data as its parse target, so it must be an int as
            // well.
            if (milestoneReferenceNumber.ToLower() != "null" && !int.TryParse(milestoneReferenceNumber, out data))
            {
                throw new System.Exception("Cannot parse MilestoneReferenceNumber");
            }
            // DateTime.TryParse uses the current culture, so which date texts are accepted depends
            // on the server's culture settings.
            if (maxFinishDate.ToLower() != "null" && !DateTime.TryParse(maxFinishDate, out data2))
            {
                throw new System.Exception("Cannot parse MaxFinishDate");
            }
            // Only the date is quoted, through SingleQuotesExceptNull. The two numbers go in as
            // given, and "null" is left as SQL null.
            var db = await Utils.V("EXEC usp_Q_AIW_ContractAwardeeMilestoneDetails @ContractAwardee_EntryID = " + contractAwardeeEntryId + ", @MilestoneReferenceNumber = " + milestoneReferenceNumber + ", @MaxFinishDate = " + Utils.SingleQuotesExceptNull(maxFinishDate));
            var data1 = DTO.ContractAwardee(db);
            return data1;
        }
        public static async Task<List<ContractAwardee>> ContractAwardee(string criteria, int pagenumber, int pagesize)
        {
            var db = await Utils.V(ErpWeb.Services.Models.ContractAwardee.ALL(criteria, pagenumber, pagesize));
            var data = DTO.ContractAwardee(db);
            return data;
        }
        public static async Task<List<ContractAwardee>> ContractAwardee(string criteria, string fieldName, int fieldValue, int pagenumber, int pagesize)
        {
            // The field name is appended without brackets, so IsColumnName must accept it first or
            // an ArgumentException naming fieldName is thrown.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var db = await Utils.V(ErpWeb.Services.Models.ContractAwardee.ALL(criteria, pagenumber, pagesize) + " AND " + fieldName + " = " + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var data = DTO.ContractAwardee(db);
            return data;
        }
        public static async Task<List<ContractAwardee>> ContractAwardee(string criteria, int pagenumber, int pagesize,string whereClause)
        {
            // The where text is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            var db = await Utils.V(ErpWeb.Services.Models.ContractAwardee.ALL(criteria, pagenumber, pagesize) + whereClause);
            var data = DTO.ContractAwardee(db);
            return data;
        }
        public static async Task<List<ContractAwardMilestone>> CreateAsync(ContractAwardMilestone entity)
        {

            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            // ContractAwardMilestoneEntity holds the match condition, insertKeys the values,
            // insertValues the column names and outputValues the "column = value" pairs. These
            // fill the same roles, in the same argument order to Utils.I, as in
            // ContractAwardTypeCreate.
            var ContractAwardMilestoneEntity = "";
            var insertKeys = "";
            var insertValues = "";
            var outputValues = "";

            var valss = Utils.valNull(entity.MilestoneName);
            // Only MilestoneName is part of the condition, and Substring(5) later removes its
            // leading " AND ".
            ContractAwardMilestoneEntity = ContractAwardMilestoneEntity + " AND MilestoneName = " + valss + "";
            insertKeys = insertKeys + ", " + valss;

            insertValues += ", MilestoneName";
            outputValues = outputValues + ", MilestoneName = " + valss;
            valss = Utils.valNull(entity.CreatedBy.ToString(), true);
            insertKeys = insertKeys + ", " + valss;

            insertValues += ", CreatedBy";
            outputValues = outputValues + ", CreatedBy = " + valss;
            valss = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            insertKeys = insertKeys + ", " + valss;

            insertValues += ", CreatedOn";
            outputValues = outputValues + ", CreatedOn = " + valss;
            // UpdatedBy and UpdatedOn start as null and SysRowVersion as 0, whatever the posted
            // entity holds.
            valss = "null";
            insertKeys = insertKeys + ", " + valss;

            insertValues += ", UpdatedBy";
            outputValues = outputValues + ", UpdatedBy = " + valss;
            valss = "null";
            insertKeys = insertKeys + ", " + valss;

            insertValues += ", UpdatedOn";
            outputValues = outputValues + ", UpdatedOn = " + valss;
            valss = "0";
            insertKeys = insertKeys + ", " + valss;

            insertValues += ", SysRowVersion";
            outputValues = outputValues + ", SysRowVersion = " + valss;

            // Passes the table, columns, values, assignments and condition to Utils.I. Each list
            // loses its first separator, and any ", ," in the condition becomes ",null,".
            var saveContractAwardMilestoneWithRetval = await Utils.I("tbContractAwardMilestone", insertValues.Substring(2), insertKeys.Substring(2), outputValues.Substring(2), ContractAwardMilestoneEntity.Substring(5).Replace(", ,", ",null,"));


            return DTO.ContractAwardMilestone(saveContractAwardMilestoneWithRetval);

        }
    }
}
