/*
 * Reads ApplicationProcessingAction rows and creates, edits and deletes ApplicationSubmitted rows
 * by joining A.OTWB.B values with caller values and passing the result to Utils.V, I, K or M. Each
 * reader sits in a using block, so it is disposed once DTO has built the list. Free-text inputs
 * are checked first: in the list query, each argument must parse as an int or lower-case to
 * B(1525), and appended criteria must pass IsFilterCondition. The writers validate with
 * BusinessLogic.ValidateBeforePost before building anything. Edit sends only the columns that
 * differ from the row UpdateApplicationSubmitted returns.
 */
using A;

using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ApplicationProcessingAction>> GetProcessingActions(int ApplicationFK)
        {
            // The id is appended in invariant form right after the B(2523842) value, with nothing
            // between them.
            using (var reader = await Utils.V(global::A.OTWB.B(2523842) + ApplicationFK.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.ApplicationProcessingAction(reader);
            }
        }
        public static async Task<List<ApplicationProcessingAction>> GetApplicationProcessingActionList(string ApplicationFKStr, string ApplicationActionFKStr, string ScheduledDateStr, string CompletedDateStr)
        {
            int ApplicationFK;

            // Each of the four strings must, once lower-cased, equal B(1525) or parse with
            // int.TryParse, and each field throws its own message when it does not.
            if (ApplicationFKStr.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ApplicationFKStr, out ApplicationFK))
            {
                throw new Exception(global::A.OTWB.B(2523984));
            }

            int ApplicationActionFK;

            if (ApplicationActionFKStr.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ApplicationActionFKStr, out ApplicationActionFK))
            {
                throw new Exception(global::A.OTWB.B(1589804));
            }

            int ScheduledDate;
            if (ScheduledDateStr.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ScheduledDateStr, out ScheduledDate))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }

            int CompletedDate;
            if (CompletedDateStr.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CompletedDateStr, out CompletedDate))
            {
                throw new Exception(global::A.OTWB.B(1588935));
            }

            // The original strings, not the parsed ints, are placed between the B values, so "07"
            // is sent as 07.
            using (var reader = await Utils.V(global::A.OTWB.B(2524079) + ApplicationFKStr + global::A.OTWB.B(1589170) + ApplicationActionFKStr + global::A.OTWB.B(1516751) + ScheduledDateStr + global::A.OTWB.B(1590073) + CompletedDateStr))
            {
                return DTO.ApplicationProcessingAction(reader);
            }
        }

        public static async Task<List<ApplicationProcessingAction>> ApplicationProcessingActions(string ApplicationFKStr, int UpdatedBy, int Debug)
        {
            // ALL receives the string id together with UpdatedBy and Debug, and its result is sent
            // with nothing appended.
            using (var reader = await Utils.V(ApplicationProcessingAction.ALL(ApplicationFKStr, UpdatedBy, Debug)))
            {
                return DTO.ApplicationProcessingAction(reader);
            }
        }
        public static async Task<List<ApplicationProcessingAction>> ApplicationProcessingActionsUpdate(string ApplicationFKStr, string ParameterValueStr, int ParameterFlag, int UpdatedBy, int Debug)
        {
            // ParameterValueStr is placed between two B values in the final text, so it must pass
            // IsFilterCondition; ParameterFlag is appended in invariant form.
            if (!IsFilterCondition(ParameterValueStr)) throw new Exception("Invalid filter");
            using (var reader = await Utils.V(ApplicationProcessingAction.ALL(ApplicationFKStr, UpdatedBy, Debug) + global::A.OTWB.B(1493668) + ParameterValueStr + global::A.OTWB.B(1493675) + ParameterFlag.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.ApplicationProcessingAction(reader);
            }
        }
        public static async Task<List<ApplicationProcessingAction>> ApplicationProcessingAction_ByWebsite(string WebsiteStr, int UpdatedBy, int Debug, string ExtraCriteria)
        {
            // WebsiteStr goes into the first argument of ALL, the same slot the other overloads
            // use for the application id. ExtraCriteria is appended only after IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(ExtraCriteria)) throw new Exception("Invalid filter");
            using (var reader = await Utils.V(ApplicationProcessingAction.ALL(WebsiteStr, UpdatedBy, Debug) + ExtraCriteria))
            {
                return DTO.ApplicationProcessingAction(reader);
            }
        }
        public static async Task<List<ApplicationSubmitted>> Create(ApplicationSubmitted newApplicationSubmitted)
        {
            await BusinessLogic.ValidateBeforePost(newApplicationSubmitted, Utils.CrudAction.Create);
            var ExtraInsertFields = "";
            var ExtraInsertValues = "";
            var ExtraFieldValue = "";
            var OriginalFields = "";
            var OriginalValues = "";

            //Create the SQL based on the input object
            ExtraFieldValue = Utils.valNull(newApplicationSubmitted.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // Four lists grow side by side: ExtraInsertFields holds the match condition,
            // ExtraInsertValues the values, OriginalFields the column names and OriginalValues the
            // SET pairs. Only CustomerFK, ApplicationTypeFK and DateReceived are added to the
            // match condition.
            ExtraInsertFields = ExtraInsertFields + global::A.OTWB.B(1540242) + ExtraFieldValue;
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1498183);
            OriginalValues = OriginalValues + global::A.OTWB.B(1498208) + ExtraFieldValue;

            ExtraFieldValue = Utils.valNull(newApplicationSubmitted.ApplicationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ExtraInsertFields = ExtraInsertFields + global::A.OTWB.B(2523640) + ExtraFieldValue;
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(2523691);
            OriginalValues = OriginalValues + global::A.OTWB.B(2523730) + ExtraFieldValue;

            ExtraFieldValue = Utils.valNull(Utils.ToDateString(newApplicationSubmitted.DateReceived));
            ExtraInsertFields = ExtraInsertFields + global::A.OTWB.B(1888423) + ExtraFieldValue;
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1888464);
            OriginalValues = OriginalValues + global::A.OTWB.B(1888493) + ExtraFieldValue;

            // From Notes onward, values go only into the value, column and SET lists.
            ExtraFieldValue = Utils.valNull(newApplicationSubmitted.Notes);
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1493949);
            OriginalValues = OriginalValues + global::A.OTWB.B(1493964) + ExtraFieldValue;

            ExtraFieldValue = Utils.valNull(newApplicationSubmitted.CreatedBy.ToString(), true);
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1492285);
            OriginalValues = OriginalValues + global::A.OTWB.B(1492308) + ExtraFieldValue;

            ExtraFieldValue = Utils.valNull(Utils.ToDateString(newApplicationSubmitted.CreatedOn));
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1492337);
            OriginalValues = OriginalValues + global::A.OTWB.B(1492360) + ExtraFieldValue;

            // The last three columns take fixed values, B(1525), B(1525) and B(1534), rather than
            // values read from the object.
            ExtraFieldValue = global::A.OTWB.B(1525);
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1492389);
            OriginalValues = OriginalValues + global::A.OTWB.B(1492412) + ExtraFieldValue;

            ExtraFieldValue = global::A.OTWB.B(1525);
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1492441);
            OriginalValues = OriginalValues + global::A.OTWB.B(1492464) + ExtraFieldValue;

            ExtraFieldValue = global::A.OTWB.B(1534);
            ExtraInsertValues = ExtraInsertValues + global::A.OTWB.B(2226) + ExtraFieldValue;
            OriginalFields += global::A.OTWB.B(1492493);
            OriginalValues = OriginalValues + global::A.OTWB.B(1492516) + ExtraFieldValue;
            // The arguments go to Utils.I as table, columns, values, SET, condition, the same
            // order the other insert methods use. Substring(2) and Substring(5) assume each list
            // starts with a separator of that length.
            using (var resultToSend = await Utils.I(global::A.OTWB.B(2524241), OriginalFields.Substring(2), ExtraInsertValues.Substring(2), OriginalValues.Substring(2), ExtraInsertFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.ApplicationSubmitted(resultToSend);
            }
        }
        public static async Task<List<ApplicationSubmitted>> Edit(ApplicationSubmitted editedApplicationSubmitted)
        {
            await BusinessLogic.ValidateBeforePost(editedApplicationSubmitted, Utils.CrudAction.Edit);
            var OriginalFields = "";

            //Build SQL Update based upon Original vs Updated items input
            var SQL = "";
            // The row returned here is the stored baseline for the comparisons below.
            ApplicationSubmitted originalApplicationSubmitted = await UpdateApplicationSubmitted(editedApplicationSubmitted);

            var OriginalValue = "";
            var EditedValue = "";
            // The names are reversed: OriginalValue holds the edited object's value and
            // EditedValue the stored one. A column goes into the SET list only when the two differ
            // as strings.
            OriginalValue = Utils.valNull(editedApplicationSubmitted.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID forms the condition only and is never written.
            SQL = SQL + global::A.OTWB.B(1492638) + OriginalValue;

            OriginalValue = Utils.valNull(editedApplicationSubmitted.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            EditedValue = Utils.valNull(originalApplicationSubmitted.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(1498208) + OriginalValue;

            OriginalValue = Utils.valNull(editedApplicationSubmitted.ApplicationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            EditedValue = Utils.valNull(originalApplicationSubmitted.ApplicationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(2523730) + OriginalValue;

            OriginalValue = Utils.valNull(Utils.ToDateString(editedApplicationSubmitted.DateReceived));
            EditedValue = Utils.valNull(Utils.ToDateString(originalApplicationSubmitted.DateReceived));
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(1888493) + OriginalValue;

            OriginalValue = Utils.valNull(editedApplicationSubmitted.Notes);
            EditedValue = Utils.valNull(originalApplicationSubmitted.Notes);
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(1493964) + OriginalValue;

            OriginalValue = Utils.valNull(editedApplicationSubmitted.UpdatedBy.ToString(), true);
            EditedValue = Utils.valNull(originalApplicationSubmitted.UpdatedBy.ToString(), true);
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(1492412) + OriginalValue;

            OriginalValue = Utils.valNull(Utils.ToDateString(editedApplicationSubmitted.UpdatedOn));
            EditedValue = Utils.valNull(Utils.ToDateString(originalApplicationSubmitted.UpdatedOn));
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(1492464) + OriginalValue;

            OriginalValue = Utils.valNull(editedApplicationSubmitted.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            EditedValue = Utils.valNull(originalApplicationSubmitted.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OriginalValue != EditedValue) OriginalFields += global::A.OTWB.B(1492516) + OriginalValue;

            // With no differences, Utils.K is not called and null is returned, not an empty list.
            if (OriginalFields == "")
            {
                return null;
            }
            else
            {
                using (var resultToSend = await Utils.K(global::A.OTWB.B(2524241), OriginalFields.Substring(2), SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
                {
                    return DTO.ApplicationSubmitted(resultToSend);
                }
            }
        }
        public static async Task<int> Delete(ApplicationSubmitted deletedApplicationSubmitted)
        {
            await BusinessLogic.ValidateBeforePost(deletedApplicationSubmitted, Utils.CrudAction.Delete);
            var SQL = "";
            ApplicationSubmitted originalApplicationSubmitted = await UpdateApplicationSubmitted(deletedApplicationSubmitted);

            // The condition is built from EntryID alone, prefixed as in Edit and trimmed with
            // Substring(5) before the Replace. The int from Utils.M is returned unchanged.
            var EntryIDIR = deletedApplicationSubmitted.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDIR))
            {
                EntryIDIR = global::A.OTWB.B(1525);
            }
            SQL = SQL + global::A.OTWB.B(1492638) + EntryIDIR;

            return await Utils.M(global::A.OTWB.B(2524241), SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
