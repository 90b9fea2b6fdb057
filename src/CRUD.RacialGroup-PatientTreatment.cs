/*
 * Writes and reads RacialGroup rows and reads PatientTreatment rows. Insert, Update and Delete
 * each pass BusinessLogic.ValidateBeforePost with their matching CrudAction before composing SQL
 * fragments, and Update and Delete then load the stored row through RacialGroup(racialGroup).
 * Insert and Update map their readers with DTO.RacialGroup, while Delete returns the int from
 * Utils.M. The PatientTreatment overloads offer a lookup by key, a stored-procedure call with four
 * int-or-null arguments, and paged queries from PatientTreatment.ALL with optional appended
 * conditions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RacialGroup>> Insert(RacialGroup racialGroup)
        {
            //permission and validation

            await BusinessLogic.ValidateBeforePost(racialGroup, MyCode.Utils.CrudAction.Create);
            // Four parallel strings are built: column names, values, name=value assignments, and
            // fieldLog, an AND-joined match clause that holds only RacialGroupName.
            string fields = "", fieldsValue = "", fieldAssign = "", fieldLog = "", strTemp = "";

            strTemp = MyCode.Utils.valNull(racialGroup.RacialGroupName);
            fieldLog += " AND RacialGroupName=" + strTemp;
            fieldsValue += ", " + strTemp;
            fields += ", RacialGroupName";
            fieldAssign += ", RacialGroupName=" + strTemp;

            strTemp = MyCode.Utils.valNull(racialGroup.CreatedBy.ToString(), true);
            fieldsValue += ", " + strTemp;
            fields += ", CreatedBy";
            fieldAssign += ", CreatedBy=" + strTemp;

            strTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(racialGroup.CreatedOn));
            fieldsValue += ", " + strTemp;
            fields += ", CreatedOn";
            fieldAssign += ", CreatedOn=" + strTemp;

            // UpdatedBy and UpdatedOn are set to Constants.Null and IsDeleted to 0 on every
            // insert, whatever the argument carries.
            strTemp = Constants.Null;
            fieldsValue += ", " + strTemp;
            fields += ", UpdatedBy";
            fieldAssign += ", UpdatedBy=" + strTemp;

            strTemp = Constants.Null;
            fieldsValue += ", " + strTemp;
            fields += ", UpdatedOn";
            fieldAssign += ", UpdatedOn=" + strTemp;

            strTemp = "0";
            fieldsValue += ", " + strTemp;
            fields += ", IsDeleted";
            fieldAssign += ", IsDeleted=" + strTemp;

            // Substring(2) strips the leading ", " from the three lists and Substring(5) strips
            // the leading " AND " from fieldLog; any occurrence of the text WHERE is then removed
            // from the match clause.
            return DTO.RacialGroup(await MyCode.Utils.I("RacialGroup", fields.Substring(2), fieldsValue.Substring(2), fieldAssign.Substring(2), fieldLog.Substring(5).Replace("WHERE", "")));
        }

        public static async Task<List<RacialGroup>> Update(RacialGroup racialGroup)
        {
            //permission and validation
            await BusinessLogic.ValidateBeforePost(racialGroup, MyCode.Utils.CrudAction.Edit);
            string fields = "", fieldLogs = "", strValue = "", strValCompare = "";

            RacialGroup dbRacialGroup;
            // The stored row from RacialGroup(racialGroup) is kept in dbRow as the comparison
            // baseline before dbRacialGroup is cleared.
            dbRacialGroup = await RacialGroup(racialGroup);
            var dbRow = dbRacialGroup;
            dbRacialGroup = null;

            // EntryID alone forms the condition for the update.
            strValue = MyCode.Utils.valNull(racialGroup.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fieldLogs += " AND EntryID=" + strValue;

            strValue = MyCode.Utils.valNull(racialGroup.RacialGroupName);
            strValCompare = MyCode.Utils.valNull(dbRow.RacialGroupName);
            // A column is added only if its valNull-formatted new value differs from the stored
            // one. CreatedBy and CreatedOn are never compared, so Update leaves them as they are.
            if (strValue != strValCompare) fields += ", RacialGroupName=" + strValue;
            strValue = MyCode.Utils.valNull(racialGroup.UpdatedBy.ToString(), true);
            strValCompare = MyCode.Utils.valNull(dbRow.UpdatedBy.ToString(), true);
            if (strValue != strValCompare) fields += ", UpdatedBy=" + strValue;
            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(racialGroup.UpdatedOn));
            strValCompare = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbRow.UpdatedOn));
            if (strValue != strValCompare) fields += ", UpdatedOn=" + strValue;
            strValue = MyCode.Utils.valNull(racialGroup.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValCompare = MyCode.Utils.valNull(dbRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValCompare) fields += ", IsDeleted=" + strValue;

            // With no differences, null is returned and no statement is sent.
            if (fields == "") return null;
            return DTO.RacialGroup(await MyCode.Utils.K("RacialGroup", fields.Substring(2), fieldLogs.Substring(5).Replace("WHERE", "")));
        }

        public static async Task<int> Delete(RacialGroup racialGroup)
        {
            //permission and validation
            await BusinessLogic.ValidateBeforePost(racialGroup, MyCode.Utils.CrudAction.Delete);
            string fields = "", strValue = "";

            RacialGroup dbRacialGroup;
            dbRacialGroup = await RacialGroup(racialGroup);
            var dbRow = dbRacialGroup;
            dbRacialGroup = null;

            // EntryID is the only condition; after the leading " AND " is cut, it is handed to
            // Utils.M, whose int result is returned.
            strValue = racialGroup.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(strValue)) strValue = Constants.Null; fields += " AND EntryID=" + strValue;

            return await MyCode.Utils.M("RacialGroup", fields.Substring(5).Replace("WHERE", ""));
        }

        public static async Task<List<PatientTreatment>> PatientTreatment(int entryID)
        {
            SqlDataReader dbReader;
            // entryID is an int in invariant format, so only digits follow EntryID =.
            dbReader = await MyCode.Utils.V(@" select * from PatientTreatment where EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PatientTreatment(dbReader);
        }

        public static async Task<List<PatientTreatment>> PatientTreatment(string value1, string value2, string value3, string value4)
        {
            int parsed;
            // Each value must equal Constants.Null after lowering or parse as an int, because the
            // four are passed unquoted and in order as procedure arguments. For example,
            // "1","2","3","4" gives exec PatientTreatmentList 1, 2, 3, 4. A failing value throws
            // with its own message code.
            if (value1.ToLower() != Constants.Null && !int.TryParse(value1, out parsed))
                throw new Exception("d58c075f-803f-4987-981a-031b1cbdab9d|d_f");
            if (value2.ToLower() != Constants.Null && !int.TryParse(value2, out parsed))
                throw new Exception("5547fb91-fa35-46e4-8ce3-6ef3c4d6d36d|d_f");
            if (value3.ToLower() != Constants.Null && !int.TryParse(value3, out parsed))
                throw new Exception("5547fb91-fa35-46e4-8ce3-6ef3c4d6d36d|d_f");
            if (value4.ToLower() != Constants.Null && !int.TryParse(value4, out parsed))
                throw new Exception("a08909a1-3e50-4b71-adf4-c65864f0ec24|d_f");

            SqlDataReader dbReader;
            dbReader = await MyCode.Utils.V(@" exec PatientTreatmentList " + value1 + ", " + value2 + ", " + value3 + ", " + value4 + "");
            return DTO.PatientTreatment(dbReader);
        }

        public static async Task<List<PatientTreatment>> PatientTreatment(string filter, int pageIndex, int pageSize)
        {
            SqlDataReader dbReader;
            dbReader = await MyCode.Utils.V(ErpWeb.Services.Models.PatientTreatment.ALL(filter, pageIndex, pageSize));
            return DTO.PatientTreatment(dbReader);
        }

        public static async Task<List<PatientTreatment>> PatientTreatment(string filter, int pageIndex, int pageSize, string condition)
        {
            // condition is appended verbatim after the ALL query, so it goes out only after
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dbReader;
            dbReader = await MyCode.Utils.V(ErpWeb.Services.Models.PatientTreatment.ALL(filter, pageIndex, pageSize) + condition);
            return DTO.PatientTreatment(dbReader);
        }

        public static async Task<List<PatientTreatment>> PatientTreatment(string filter, string patientID, int entryID, int pageIndex, int pageSize)
        {
            SqlDataReader dbReader;
            // patientID is quoted by hand: a null reference becomes an empty string and each
            // single quote is doubled, so a'b is sent as 'a''b'. entryID follows as an
            // invariant-culture int.
            dbReader = await MyCode.Utils.V(ErpWeb.Services.Models.PatientTreatment.ALL(filter, pageIndex, pageSize) + @" and PatientID='" + (patientID ?? "").Replace("'", "''") + "' and EntryID=" + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PatientTreatment(dbReader);
        }
    }
}
