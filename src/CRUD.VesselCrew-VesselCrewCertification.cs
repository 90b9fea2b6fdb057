/*
 * Reads, creates, edits and deletes vessel crew certification rows, and pages through vessel crew
 * rows, turning each query reader into a model list with the DTO helpers. Insert and Save build
 * their SQL fragments by joining the model's column-name constants with values passed through
 * Utils.valNull. They hand these fragments, with
 * ConstantsErpWeb.cTableVesselCrewCertificationView, to the Utils helpers. The
 * VesselCrewCertification overload that takes a model is the shared gate for changes. Save and
 * Remove call it first, so a missing row, a row changed since it was read, or a refused creator
 * permission throws before Utils.K or Utils.M is reached.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // The Query function receives a crew criteria string and returns a list with results that fit this criteria.
        public static async Task<List<VesselCrew>> VesselCrew(string WhereString, int PageIndex, int PageSize, string OrderByString)
        {
            // The order-by text is appended unchanged after the ALL query, so it must pass
            // IsFilterCondition first. A rejected value throws "Invalid filter" and no query runs.
            // WhereString and the paging values go straight into VesselCrew.ALL.
            if (!IsFilterCondition(OrderByString)) throw new Exception("Invalid filter");
            // DTO.VesselCrew maps each row the reader yields into the list, which is empty when
            // nothing matches.
            List<VesselCrew> CrewList = DTO.VesselCrew(await Utils.V(ErpWeb.Services.Models.VesselCrew.ALL(WhereString, PageIndex, PageSize) + OrderByString));
            return CrewList;
        }

        // The VesselCrewCertification function receives a Certification record id and returns the records that match it.
        public static async Task<List<VesselCrewCertification>> VesselCrewCertification(int id)
        {
            // SelectOne supplies the query text for the id, and the list is returned as is. It may
            // hold zero or several rows; the edit check below insists on exactly one.
            List<VesselCrewCertification> CertificationList = DTO.VesselCrewCertification(await Utils.V(ErpWeb.Services.Models.VesselCrewCertification.SelectOne(id)));
            return CertificationList;
        }

        // The PopulateCreateFields function populates the CREATE page fields.
        public static async Task<List<VesselCrewCertification>> PopulateCreateFields()
        {
            // An empty criteria string with the default page number and size gives the create page
            // the first default-sized page of certification rows.
            List<VesselCrewCertification> CertificationList = DTO.VesselCrewCertification(await Utils.V(ErpWeb.Services.Models.VesselCrewCertification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return CertificationList;
        }

        // The Insert function creates a Certification record and returns it so that it can populate the form's fields.
        public static async Task<List<VesselCrewCertification>> Insert(VesselCrewCertification t)
        {
            // Input Validations:
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Create);

            // The Creation INSERT is carried out.
            string NewValues = "";
            // Four strings grow in step. NewFields lists columns, NewValues lists their values in
            // the same order, SetString holds column = value assignments and WhereString holds
            // AND-joined equality tests. Each append starts with its separator, so Substring(2)
            // later drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND A = 1 AND B = 2" becomes "A = 1 AND B = 2".
            string NewFields = "";
            string NewValue = "";
            string WhereString = "";
            string SetString = "";
            NewValue = Utils.valNull(t.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.NoncorporateFKDBName;
            NewValues += ", " + NewValue;
            // Only NoncorporateFK and VesselCrewQualificationFK enter WhereString, so this pair
            // alone forms the match condition passed to Utils.I. Later columns appear only in the
            // column, value and assignment lists.
            WhereString += " AND " + ErpWeb.Services.Models.VesselCrewCertification.NoncorporateFKDBName + " = " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.NoncorporateFKDBName + " = " + NewValue;
            //
            NewValue = Utils.valNull(t.VesselCrewQualificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.VesselCrewQualificationFKDBName;
            NewValues += ", " + NewValue;
            WhereString += " AND " + ErpWeb.Services.Models.VesselCrewCertification.VesselCrewQualificationFKDBName + " = " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.VesselCrewQualificationFKDBName + " = " + NewValue;
            //
            NewValue = Utils.valNull(t.YearObtained.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // YearObtained, like the audit columns after it, is left out of the match condition.
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.YearObtainedDBName;
            NewValues += ", " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.YearObtainedDBName + " = " + NewValue;
            //
            NewValue = Utils.valNull(t.CreatedBy.ToString(), true);
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.CreatedByDBName;
            NewValues += ", " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.CreatedByDBName + " = " + NewValue;
            //
            NewValue = Utils.valNull(Utils.ToDateString(t.CreatedOn));
            // CreatedOn is formatted by Utils.ToDateString. It is the only value in this method
            // passed to valNull without the second argument.
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.CreatedOnDBName;
            NewValues += ", " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.CreatedOnDBName + " = " + NewValue;
            //
            NewValue = global::Resources.Master.NEVER_UPDATED;
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.UpdatedByDBName;
            NewValues += ", " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.UpdatedByDBName + " = " + NewValue;
            //
            NewValue = global::Resources.Master.NEVER_UPDATED;
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.UpdatedOnDBName;
            NewValues += ", " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.UpdatedOnDBName + " = " + NewValue;
            //
            NewValue = ConstantsErpWeb.cInsertIsDeleted;
            NewFields += ", " + ErpWeb.Services.Models.VesselCrewCertification.IsDeletedDBName;
            NewValues += ", " + NewValue;
            SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.IsDeletedDBName + " = " + NewValue;
            //
            List<VesselCrewCertification> t2 = DTO.VesselCrewCertification(await Utils.I(ConstantsErpWeb.cTableVesselCrewCertificationView, NewFields.Substring(2), NewValues.Substring(2), SetString.Substring(2),
                WhereString.Substring(5).Replace(ConstantsErpWeb.cSearchFieldName, ConstantsErpWeb.cSearchFieldWord)));
            // The condition handed to Utils.I first has ConstantsErpWeb.cSearchFieldName replaced
            // by ConstantsErpWeb.cSearchFieldWord, and the resulting reader is mapped by
            // DTO.VesselCrewCertification.
            return t2;
        }

        // The Edit Function retrieves a selected Certification record and populates its fields for viewing and editing.
        public static async Task<VesselCrewCertification> VesselCrewCertification(VesselCrewCertification t)
        {
            // Input Validations:
            // The record must exist exactly once and must not have changed since it was read.
            List<VesselCrewCertification> RecordsFound = await CRUD.VesselCrewCertification(t.EntryID);
            // Reloads by EntryID and demands exactly one row. A null or empty list, or more than
            // one row, throws with an empty message.
            if (RecordsFound == null || RecordsFound.Count != 1)
                throw new Exception("");
            VesselCrewCertification t2 = RecordsFound[0];
            // A stored SysRowVersion that differs from the caller's value means the row changed
            // after the caller read it, and this throws.
            if (t2.SysRowVersion != t.SysRowVersion)
                throw new Exception("");
            // An editor other than the creator needs the creator's permission.
            if (t.UpdatedBy.HasValue && t2.CreatedBy.HasValue && t2.CreatedBy.Value != t.UpdatedBy.Value)
            {
                // The permission branch runs only when UpdatedBy and the stored CreatedBy are both
                // set and differ. An editor who is the creator, or a missing id on either side,
                // skips it.
                List<Config> Configs = await DTO.Config("" + t.UpdatedBy.Value.ToString() + "");
                // Any row from DTO.Config ends the check early and returns the stored record
                // without consulting the creator's data.
                if (Configs != null && Configs.Count > 0)
                    return t2;
                // Creator data is requested with text built from the session user entry id, the
                // session id, the creator id and two 1 flags, with "" as the GetSessionValue
                // fallback argument.
                List<UserData> Creators = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + t2.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
                // The access check below applies only when the creator is found, active and not
                // deleted. Otherwise control falls through and the stored record is returned.
                if (Creators != null && Creators.Count > 0 && Creators[0].IsActive && !Creators[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync("" + t.UpdatedBy.Value.ToString() + ", " + t2.CreatedBy.Value.ToString() + "", false, "", "");
                    // Access is refused with an empty-message exception when the table is null,
                    // has no rows, or its first cell converts to an empty string.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }
            // Returns the stored row, not the caller's copy, so Save and Remove compare against
            // database values.
            return t2;
        }

        // The Save function edits and stores the changes made to an existing Certification record.
        public static async Task<List<VesselCrewCertification>> Save(VesselCrewCertification t)
        {
            // Input Validations:
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Edit); // This already does the Before Post validation 

            string WhereString = "";
            // The update targets the row with the caller's EntryID alone.
            WhereString += " AND " + ErpWeb.Services.Models.VesselCrewCertification.EntryIDDBName + " = " + Utils.valNull(t.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Runs the existence, version and permission checks. OriginalRecord then holds the
            // stored values that each field is compared against.
            VesselCrewCertification OriginalRecord = await VesselCrewCertification(t);
            //
            string SetString = "";
            string NewValue = "";
            string OldValue = "";
            NewValue = Utils.valNull(t.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalRecord.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides of each field are formatted the same way, and only a field whose text
            // differs adds an assignment, so unchanged columns are not rewritten. For example,
            // with only YearObtained changed, SetString ends up holding one assignment for
            // YearObtainedDBName.
            if (NewValue != OldValue)
                SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.NoncorporateFKDBName + " = " + NewValue;
            NewValue = Utils.valNull(t.VesselCrewQualificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalRecord.VesselCrewQualificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.VesselCrewQualificationFKDBName + " = " + NewValue;
            NewValue = Utils.valNull(t.YearObtained.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalRecord.YearObtained.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.YearObtainedDBName + " = " + NewValue;
            // CreatedBy and CreatedOn are not compared, so Save never changes them. UpdatedBy and
            // UpdatedOn come from the caller.
            NewValue = Utils.valNull(t.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OriginalRecord.UpdatedBy.ToString(), true);
            if (NewValue != OldValue)
                SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.UpdatedByDBName + " = " + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(t.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OriginalRecord.UpdatedOn));
            if (NewValue != OldValue)
                SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.UpdatedOnDBName + " = " + NewValue;
            NewValue = Utils.valNull(t.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                SetString += ", " + ErpWeb.Services.Models.VesselCrewCertification.IsDeletedDBName + " = " + NewValue;
            // When every field matches, Utils.K is not called and null is returned rather than an
            // empty list, so callers must handle null.
            if (SetString == "") // Equal
                return null;
            //
            List<VesselCrewCertification> t2 = DTO.VesselCrewCertification(await Utils.K(ConstantsErpWeb.cTableVesselCrewCertificationView,
                                                   SetString.Substring(2), WhereString.Substring(5).Replace(ConstantsErpWeb.cSearchFieldName, ConstantsErpWeb.cSearchFieldWord)));
            // The list returned here is mapped from the reader Utils.K yields after the
            // assignments lose their leading ", " and the EntryID condition loses its leading "
            // AND ".
            return t2;
        }

        // The Remove Function deletes a Certification record.
        public static async Task<int> Remove(VesselCrewCertification t)
        {
            // Input Validations:
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Delete);
            //
            string WhereString = "";
            // The lookup runs the existence, version and permission checks, so any failure throws
            // before Utils.M runs.
            VesselCrewCertification Record = await VesselCrewCertification(t);
            string RecordLocator;
            RecordLocator = t.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RecordLocator)) { RecordLocator=global::Resources.Master.EMPTY_RECORD; };
            // The delete condition is the caller's EntryID alone, and Substring(5) below removes
            // the leading " AND ".
            WhereString += " AND " + ErpWeb.Services.Models.VesselCrewCertification.EntryIDDBName + " = " + RecordLocator;
            //
            int t2 = (await Utils.M(ConstantsErpWeb.cTableVesselCrewCertificationView, WhereString.Substring(5).Replace(ConstantsErpWeb.cSearchFieldName, ConstantsErpWeb.cSearchFieldWord)));
            // Returns the integer that Utils.M yields.
            return t2;
        }
    }
}
