/*
 * Reads course assignments and reads, creates, edits and deletes course assignment detail rows by
 * assembling SQL fragments in strings. Each write starts with BusinessLogic.ValidateBeforePost.
 * Edit and Delete then call LoadOriginal, which refuses a missing or changed row and checks
 * permission when the updater is not the creator. Create sends column names, values, assignments
 * and a key condition to Utils.I. Edit sends only the changed columns to Utils.K, and Delete sends
 * an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

public static async Task<List<CourseAssignment>>  CourseAssignment(string Filter, int PageNum, int PageSize, string Where)
{
    // Where is appended verbatim to the ALL query, so it must pass IsFilterCondition first or an
    // exception is thrown.
    if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
    System.Data.SqlClient.SqlDataReader i;
    i = await Utils.V(Models.CourseAssignment.ALL(Filter, PageNum, PageSize) + Where);
    List<CourseAssignment> list = DTO.CourseAssignment(i);

    return (list);
}
public static async Task<List<CourseAssignmentDetails>>  CourseAssignmentDetails_Old()
{
    System.Data.SqlClient.SqlDataReader i;
    // Fixed to an empty filter, page 1 and page size 25 rather than the Utils defaults.
    i = await Utils.V(Models.CourseAssignmentDetails.ALL("", 1,25));
    List<CourseAssignmentDetails> list = DTO.CourseAssignmentDetails(i);

    return (list);
}
public static async Task<List<CourseAssignmentDetails>>  CourseAssignmentDetails(int EntryID)
{
    System.Data.SqlClient.SqlDataReader i;
    // Appends " AND EntryID=" and the invariant-formatted id to ALL("", 1, 25). LoadOriginal uses
    // this to fetch the stored row.
    i = await Utils.V(Models.CourseAssignmentDetails.ALL("", 1,25)+ " AND EntryID="+ EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
    List<CourseAssignmentDetails> list = DTO.CourseAssignmentDetails(i);

    return (list);
}
/// <summary>
/// Returns the stored row for Edit and Delete after the same row-count, SysRowVersion and
/// permission checks that CheckBeforeUpdate applies to team members.
/// </summary>
private static async Task<CourseAssignmentDetails>  LoadOriginal(CourseAssignmentDetails x)
{
    List<CourseAssignmentDetails> list = await CourseAssignmentDetails(x.EntryID);
    if (list == null || list.Count != 1) throw new Exception("The record could not be found.");
    CourseAssignmentDetails old = list[0];
    if (old.SysRowVersion != x.SysRowVersion) throw new Exception("The record was changed by another user.");
    // Permission checks are skipped when UpdatedBy or the stored CreatedBy is missing, or when the
    // updater is the creator.
    if (x.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != x.UpdatedBy.Value)
    {
        List<Config> config = await DTO.Config("<config filter>" + x.UpdatedBy.Value.ToString() + "<config filter end>");
        // A config row for the updater allows the change at once.
        if (config != null && config.Count > 0) return old;
        List<UserData> users = await DTO.UserData("<user query>" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "<session>" + Utils.GetSessionValue(Sessions.SessionID, "null") + "<user>" + old.CreatedBy.Value.ToString() + "<page>" + 1.ToString() + "<page size>" + 1.ToString());
        // If the creator's user record is absent, inactive or deleted, no permission query runs
        // and the change is allowed.
        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
        {
            DataTable dt = await Utils.GetDTAsync("<permission query>" + x.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + "<permission query end>", false, "", "");
            // A null table, an empty table or a first cell of "0" means the updater may not change
            // the creator's row.
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
            {
                throw new Exception("You are not allowed to change this record.");
            }
        }
    }
    return old;
}
public static async Task<System.Collections.Generic.List<CourseAssignmentDetails>>  Create(CourseAssignmentDetails x)
{
    // The insert uses a fixed column order. UpdatedBy and UpdatedOn are set to "null" and
    // IsDeleted to "0" for every new row, whatever x holds.
    await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);
    
    string Columns = "";
            string PK = "";
            string PKValue = "";
            string Values = "";
            string Updates = "";
            
            //------------------------------- CourseAssignmentFK
            PKValue = Utils.valNull(x.CourseAssignmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only the two foreign keys enter PK, so the key condition passed to Utils.I is
            // CourseAssignmentFK together with QuestionBankFK.
            PK = PK + " AND CourseAssignmentFK=" + PKValue;
            Values = Values + ", " + PKValue;
            Columns = Columns + ", CourseAssignmentFK";
            Updates = Updates + ", CourseAssignmentFK=" + PKValue;
            //------------------------------- QuestionBankFK
            PKValue = Utils.valNull(x.QuestionBankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PK = PK + " AND QuestionBankFK=" + PKValue;
            Values = Values + ", " + PKValue;
            Columns = Columns + ", QuestionBankFK";
            Updates = Updates + ", QuestionBankFK=" + PKValue;
            //------------------------------- CreatedBy
            PKValue = Utils.valNull(x.CreatedBy.ToString(), true);
            Values = Values + ", " + PKValue;
            Columns = Columns + ", CreatedBy";
            Updates = Updates + ", CreatedBy=" + PKValue;
            //------------------------------- CreatedOn
            PKValue = Utils.valNull(Utils.ToDateString(x.CreatedOn));
            Values = Values + ", " + PKValue;
            Columns = Columns + ", CreatedOn";
            Updates = Updates + ", CreatedOn=" + PKValue;
            //------------------------------- UpdatedBy
            PKValue = "null";
            Values = Values + ", " + PKValue;
            Columns = Columns + ", UpdatedBy";
            Updates = Updates + ", UpdatedBy=" + PKValue;
            //------------------------------- UpdatedOn
            PKValue = "null";
            Values = Values + ", " + PKValue;
            Columns = Columns + ", UpdatedOn";
            Updates = Updates + ", UpdatedOn=" + PKValue;
            //------------------------------- IsDeleted
            PKValue = "0";
            Values = Values + ", " + PKValue;
            Columns = Columns + ", IsDeleted";
            Updates = Updates + ", IsDeleted=" + PKValue;
            //------------------------------- MultipleChoiceCount
            PKValue = Utils.valNull(x.MultipleChoiceCount.ToString(), true);
            Values = Values + ", " + PKValue;
            Columns = Columns + ", MultipleChoiceCount";
            Updates = Updates + ", MultipleChoiceCount=" + PKValue;
            //------------------------------- CorrectAnswerPoints
            PKValue = Utils.valNull(x.CorrectAnswerPoints.ToString(), true);
            Values = Values + ", " + PKValue;
            Columns = Columns + ", CorrectAnswerPoints";
            Updates = Updates + ", CorrectAnswerPoints=" + PKValue;
            //------------------------------- WrongAnswerPoints
            PKValue = Utils.valNull(x.WrongAnswerPoints.ToString(), true);
            Values = Values + ", " + PKValue;
            Columns = Columns + ", WrongAnswerPoints";
            Updates = Updates + ", WrongAnswerPoints=" + PKValue;

            System.Data.SqlClient.SqlDataReader i;
            // Substring(2) drops the leading ", " from Columns, Values and Updates, and
            // Substring(5) drops the leading " AND " from PK. For example, " AND
            // CourseAssignmentFK=a AND QuestionBankFK=b" becomes "CourseAssignmentFK=a AND
            // QuestionBankFK=b". Any "_" in PK is then replaced with ",".
            i = await Utils.I("CourseAssignmentDetails", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), PK.Substring(5).Replace("_", ","));
            List<CourseAssignmentDetails> list = DTO.CourseAssignmentDetails(i);
            return (list);
}
public static async Task<System.Collections.Generic.List<CourseAssignmentDetails>>  Edit(CourseAssignmentDetails x)
{
    await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);
    string Updates = "";
            string PK = "";
            string PKValue = "";
            string PKValue_Old = "";

            // LoadOriginal throws before any comparison if the row is missing, its SysRowVersion
            // differs or permission is denied. Otherwise it supplies the stored values for
            // comparison.
            CourseAssignmentDetails old = await LoadOriginal(x);
            //------------------------------- EntryID
            PKValue = Utils.valNull(x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID only forms the row condition and is never written.
            PK = PK + " AND EntryID=" + PKValue;
            //------------------------------- CourseAssignmentFK
            PKValue =  Utils.valNull(x.CourseAssignmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PKValue_Old =  Utils.valNull(old.CourseAssignmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A field is appended only when its formatted value differs from the stored one. If
            // only WrongAnswerPoints changes, Updates becomes ", WrongAnswerPoints=" plus the new
            // value. CreatedBy and CreatedOn are not compared, so Edit cannot change them.
            if (PKValue != PKValue_Old) Updates = Updates + ", CourseAssignmentFK=" + PKValue;
            //------------------------------- QuestionBankFK
            PKValue =  Utils.valNull(x.QuestionBankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PKValue_Old =  Utils.valNull(old.QuestionBankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (PKValue != PKValue_Old) Updates = Updates + ", QuestionBankFK=" + PKValue;
            //------------------------------- UpdatedBy
            
            PKValue = Utils.valNull(x.UpdatedBy.ToString(), true);
            PKValue_Old =  Utils.valNull(old.UpdatedBy.ToString(), true);
            if (PKValue != PKValue_Old) Updates = Updates + ", UpdatedBy=" + PKValue;
            
            //------------------------------- UpdatedOn
            
            PKValue = Utils.valNull(Utils.ToDateString(x.UpdatedOn));
            PKValue_Old =  Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (PKValue != PKValue_Old) Updates = Updates + ", UpdatedOn=" + PKValue;
            
            //------------------------------- IsDeleted
            PKValue = Utils.valNull(x.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PKValue_Old =  Utils.valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (PKValue != PKValue_Old) Updates = Updates + ", IsDeleted=" + PKValue;
            //------------------------------- MultipleChoiceCount
            PKValue = Utils.valNull(x.MultipleChoiceCount.ToString(), true);
            PKValue_Old =  Utils.valNull(old.MultipleChoiceCount.ToString(), true);
            if (PKValue != PKValue_Old) Updates = Updates + ", MultipleChoiceCount=" + PKValue;
            //------------------------------- CorrectAnswerPoints
            PKValue = Utils.valNull(x.CorrectAnswerPoints.ToString(), true);
            PKValue_Old =  Utils.valNull(old.CorrectAnswerPoints.ToString(), true);
            if (PKValue != PKValue_Old) Updates = Updates + ", CorrectAnswerPoints=" + PKValue;
            //------------------------------- WrongAnswerPoints
            PKValue = Utils.valNull(x.WrongAnswerPoints.ToString(), true);
            PKValue_Old =  Utils.valNull(old.WrongAnswerPoints.ToString(), true);
            if (PKValue != PKValue_Old) Updates = Updates + ", WrongAnswerPoints=" + PKValue;
            // When no field changed, no update is sent and null is returned instead of a list.
            if (Updates == "") { return null; } else {
            System.Data.SqlClient.SqlDataReader i;
            // Uses the same trimming as Create: the leading ", " is removed from Updates and the
            // leading " AND " from PK, then underscores are replaced with commas.
            i = await Utils.K("CourseAssignmentDetails", Updates.Substring(2), PK.Substring(5).Replace("_", ","));
    List<CourseAssignmentDetails> list = DTO.CourseAssignmentDetails(i);
    
            return (list);}
}
public static async Task<int>  Delete(CourseAssignmentDetails x)
{
    await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);
    string PK = "";
            string EntryID = "";

            // Called for its checks, so a missing, changed or forbidden row throws before the
            // delete is sent.
            CourseAssignmentDetails old = await LoadOriginal(x);
            EntryID = x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // PK holds only the EntryID condition, which Substring(5) reduces to "EntryID="
            // followed by the id.
            PK = PK + " AND EntryID=" + EntryID;
    
    // The int from Utils.M is returned unchanged.
    return await Utils.M("CourseAssignmentDetails", PK.Substring(5).Replace("_", ","));
}
    }
}
