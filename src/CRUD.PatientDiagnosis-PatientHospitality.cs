/*
 * Reads PatientDiagnosis lists and creates, edits and deletes PatientHospitality rows. The
 * diagnosis overloads append caller text to the ALL query only after IsFilterCondition accepts it.
 * Create, edit (U) and delete (D) each start with BusinessLogic.ValidateBeforePost. U and D then
 * call PatientHospitalityCheck, which loads the row through the parameterised
 * PatientHospitality(int), requires one match and an equal SysRowVersion, and applies a config,
 * session-user and group test before any change text is sent. Fixed fragments come from A.OTWB.B
 * by number.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<PatientDiagnosis>> PatientDiagnosis(string strCondition, int PatientHospitalityPK, int IsActive)
        {
            var reader = await Utils.V(Models.PatientDiagnosis.ALL(strCondition, PatientHospitalityPK, IsActive));
            return DTO.PatientDiagnosis(reader);
        }

        public async static Task<List<PatientDiagnosis>> PatientDiagnosis(string strCondition, string gws, int PatientDiagnosesPK, int PatientHospitalityPK, int IsActive)
        {
            if (!IsFilterCondition(gws)) throw new Exception("Invalid filter");
            // gws and PatientDiagnosesPK are appended after the ALL text with fixed fragments
            // between them. Only gws is checked; the int is formatted with the invariant culture.
            var reader = await Utils.V(Models.PatientDiagnosis.ALL(strCondition, PatientHospitalityPK, IsActive) + global::A.OTWB.B(1493668) + gws + global::A.OTWB.B(1493675) + PatientDiagnosesPK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PatientDiagnosis(reader);
        }

        public async static Task<List<PatientDiagnosis>> PatientDiagnosis(string strCondition, int PatientHospitalityPK, int IsActive, string colVal)
        {
            if (!IsFilterCondition(colVal)) throw new Exception("Invalid filter");
            // colVal is appended unchanged, so the IsFilterCondition check above it must stay in
            // front.
            var reader = await Utils.V(Models.PatientDiagnosis.ALL(strCondition, PatientHospitalityPK, IsActive) + colVal);
            return DTO.PatientDiagnosis(reader);
        }

        public async static Task<List<PatientHospitality>> PatientHospitalityCreate(PatientHospitality X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Create);

            // Columns collects column pieces, ParaColumns the values, and ParaColumnsVal pieces
            // pairing each column with its value. Fieldvalue receives pieces only for PatientFK
            // and DateStarted.
            string Columns = "", Fieldvalue = "", strFieldval = "", ParaColumns = "", ParaColumnsVal = "";


            // PatientFK is the only field written to all four strings in one step.
            strFieldval = valNull(X.PatientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Fieldvalue += global::A.OTWB.B(1679102) + strFieldval; ParaColumns += global::A.OTWB.B(2226) + strFieldval; ParaColumnsVal += global::A.OTWB.B(1679160) + strFieldval;
            Columns += global::A.OTWB.B(1679137);


            strFieldval = valNull(X.HospitalityTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1683909) + strFieldval;
            Columns += global::A.OTWB.B(1683870);


            strFieldval = valNull(Utils.ToDateString(X.DateStarted));
            Fieldvalue += global::A.OTWB.B(1494544) + strFieldval; ParaColumns += global::A.OTWB.B(2226) + strFieldval; ParaColumnsVal += global::A.OTWB.B(1494610) + strFieldval;
            Columns += global::A.OTWB.B(1494583);

            strFieldval = valNull(Utils.ToDateString(X.DateStopped));
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1494709) + strFieldval;
            Columns += global::A.OTWB.B(1494682);

            strFieldval = valNull(X.BillingServiceItemFK.ToString(), true);
            ParaColumns += global::A.OTWB.B(2226) + strFieldval; ParaColumnsVal += global::A.OTWB.B(1679351) + strFieldval;
            Columns += global::A.OTWB.B(1679306);

            strFieldval = valNull(X.CreatedBy.ToString(), true);
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1492308) + strFieldval;
            Columns += global::A.OTWB.B(1492285);

            strFieldval = valNull(Utils.ToDateString(X.CreatedOn));
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1492360) + strFieldval;
            Columns += global::A.OTWB.B(1492337);

            // The last three columns get fixed values rather than anything taken from X.
            strFieldval = global::A.OTWB.B(1525);
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1492412) + strFieldval;
            Columns += global::A.OTWB.B(1492389);

            strFieldval = global::A.OTWB.B(1525);
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1492464) + strFieldval;
            Columns += global::A.OTWB.B(1492441);

            strFieldval = global::A.OTWB.B(1534);
            ParaColumns += global::A.OTWB.B(2226) + strFieldval;
            ParaColumnsVal += global::A.OTWB.B(1492516) + strFieldval;
            Columns += global::A.OTWB.B(1492493);

            // Each string loses its leading separator through Substring. Fieldvalue has five
            // characters cut and one fixed fragment replaced before being passed to Utils.I.
            var reader = await Utils.I(global::A.OTWB.B(1683954), Columns.Substring(2), ParaColumns.Substring(2), ParaColumnsVal.Substring(2), Fieldvalue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PatientHospitality(reader);
        }

        public async static Task<List<PatientHospitality>> U(PatientHospitality X)
        {
            // Validation runs under the Edit action, then PatientHospitalityCheck verifies the
            // stored row, which becomes y.
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);

            string Fieldnames = "", Fieldvalue = "", strTxt = "", strFieldval = "";
            PatientHospitality x = await PatientHospitalityCheck(X);
            PatientHospitality y = x; x = null;


            strTxt = valNull(X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Fieldvalue carries only the EntryID piece, which identifies the row to change.
            Fieldvalue += global::A.OTWB.B(1492638) + strTxt;


            strTxt = valNull(X.PatientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strFieldval = valNull(y.PatientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A piece is appended only when the caller's text differs from the stored text, so
            // unchanged fields are left out.
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1679160) + strTxt;


            strTxt = valNull(X.HospitalityTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strFieldval = valNull(y.HospitalityTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1683909) + strTxt;


            strTxt = valNull(Utils.ToDateString(X.DateStarted));
            strFieldval = valNull(Utils.ToDateString(y.DateStarted));
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1494610) + strTxt;

            strTxt = valNull(Utils.ToDateString(X.DateStopped));
            strFieldval = valNull(Utils.ToDateString(y.DateStopped));
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1494709) + strTxt;


            strTxt = valNull(X.BillingServiceItemFK.ToString(), true);
            strFieldval = valNull(y.BillingServiceItemFK.ToString(), true);
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1679351) + strTxt;


            // UpdatedBy, UpdatedOn and IsDeleted use the same difference test as the data fields.
            strTxt = valNull(X.UpdatedBy.ToString(), true);
            strFieldval = valNull(y.UpdatedBy.ToString(), true);
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1492412) + strTxt;

            strTxt = valNull(Utils.ToDateString(X.UpdatedOn));
            strFieldval = valNull(Utils.ToDateString(y.UpdatedOn));
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1492464) + strTxt;

            strTxt = valNull(X.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strFieldval = valNull(y.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strTxt != strFieldval) Fieldnames = Fieldnames + global::A.OTWB.B(1492516) + strTxt;

            // With no differences the method returns null and sends nothing.
            if (Fieldnames == "") return null;
            var reader = await Utils.K(global::A.OTWB.B(1683954), Fieldnames.Substring(2), Fieldvalue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PatientHospitality(reader);
        }

        public async static Task<int> D(PatientHospitality X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);

            string Fieldnames = "", strFieldval = "";
            // The check runs for its exceptions only, and its returned row is discarded.
            PatientHospitality x = await PatientHospitalityCheck(X); x = null;
            strFieldval = X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);


            // A fixed fragment replaces the id text when it is empty. The id then becomes the
            // single delete condition.
            if (string.IsNullOrEmpty(strFieldval)) strFieldval = global::A.OTWB.B(1525);
            Fieldnames = Fieldnames + global::A.OTWB.B(1492638) + strFieldval;

            // Substring(5) removes the leading characters of the condition before it and the table
            // fragment go to Utils.M, whose int result is returned.
            return await Utils.M(global::A.OTWB.B(1683954), Fieldnames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public async static Task<PatientHospitality> PatientHospitalityCheck(PatientHospitality X)
        {
            List<PatientHospitality> list = await PatientHospitality(X.EntryID);
            // A missing row or more than one row throws.
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            PatientHospitality current = list[0];
            // A SysRowVersion mismatch throws before any ownership test.
            if (current.SysRowVersion != X.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (X.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != X.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + X.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A config match for the updater returns the stored row at once, skipping the user
                // and group queries.
                if (configs != null && configs.Count > 0) return current;

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted user row leads to the group count. Otherwise the
                // stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    System.Data.DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + X.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the B(1534) text throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }

        public static async Task<List<PatientHospitality>> PatientHospitality(int EntryID)
        {
            // EntryID goes in as a SqlParameter rather than as text. The query has no IsDeleted
            // filter, so deleted rows are returned too.
            return DTO.PatientHospitality(await Utils.V("SELECT * FROM [dbo].[tbPatientHospitality] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
