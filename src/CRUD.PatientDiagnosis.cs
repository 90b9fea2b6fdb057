/*
 * Creates, edits, deletes and reads PatientDiagnosis rows through Utils.I, K, M and V, mapping
 * each result with DTO.PatientDiagnosis. Every write first runs BusinessLogic.ValidateBeforePost.
 * Edit and delete then call the private PatientDiagnosis(PatientDiagnosis) overload, which reloads
 * the row, requires a matching SysRowVersion and applies the ownership checks before any write SQL
 * is sent. Every method wraps its body in a try/catch that rethrows with a bare throw, which keeps
 * the original stack trace and adds no handling.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PatientDiagnosis

        /// <summary>
        /// Builds four strings in step: d holds column names, fs the values in the same order, and
        /// sv name = value pairs. ss holds an AND-joined match on PatientFK and DiagnosisFK only. A
        /// new row always gets UpdatedBy and UpdatedOn null and IsDeleted 0.
        /// </summary>
        public static async Task<List<PatientDiagnosis>> CreatePatientDiagnosis(PatientDiagnosis obj)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
                string fs = "", ss = "", v = "", d = "", sv = "";
                v = Utils.valNull(obj.PatientFK.ToString(CultureInfo.InvariantCulture), true);
                ss = ss + " AND PatientFK = " + v; fs = fs + ", " + v; d = d + ", PatientFK"; sv = sv + ", PatientFK = " + v;
                v = Utils.valNull(obj.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true);
                ss = ss + " AND DiagnosisFK = " + v; fs = fs + ", " + v; d = d + ", DiagnosisFK"; sv = sv + ", DiagnosisFK = " + v;
                v = Utils.valNull(Utils.ToDateString(obj.DateDiagnosed));
                fs = fs + ", " + v; d = d + ", DateDiagnosed"; sv = sv + ", DateDiagnosed = " + v;
                v = Utils.valNull(obj.CreatedBy.ToString(), true); 
                fs = fs + ", " + v; d = d + ", CreatedBy"; sv = sv + ", CreatedBy = " + v;
                v = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); 
                fs = fs + ", " + v; d = d + ", CreatedOn"; sv = sv + ", CreatedOn = " + v;
                v = "null"; 
                fs = fs + ", " + v; d = d + ", UpdatedBy"; sv = sv + ", UpdatedBy = " + v;
                v = "null"; 
                fs = fs + ", " + v; d = d + ", UpdatedOn"; sv = sv + ", UpdatedOn = " + v;
                v = "0"; 
                fs = fs + ", " + v; d = d + ", IsDeleted"; sv = sv + ", IsDeleted = " + v;

                // With PatientFK 7 and DiagnosisFK 3, Substring(5) drops the leading AND from ss,
                // leaving PatientFK = 7 AND DiagnosisFK = 3. The bracket Replace then strips any [
                // or ] characters from that text only.
                return DTO.PatientDiagnosis(await Utils.I("PatientDiagnosis", d.Substring(2), fs.Substring(2), sv.Substring(2), ss.Substring(5).Replace("[", "").Replace("]", "")));

            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Compares each editable column of obj, as text from Utils.valNull, with the stored row
        /// objT and adds only the differing ones to s, while w holds the EntryID match. Returns
        /// null without a database call when nothing changed, otherwise K's result mapped to a
        /// list.
        /// </summary>
        public static async Task<List<PatientDiagnosis>> UpdatePatientDiagnosis(PatientDiagnosis obj)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
                string s = "", w = "", v1 = "", v2 = "";
                PatientDiagnosis objDB = await PatientDiagnosis(obj);
                PatientDiagnosis objT = objDB; objDB = null;
                v1 = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true); w = w + " AND EntryID = " + v1;
                v1 = Utils.valNull(obj.PatientFK.ToString(CultureInfo.InvariantCulture), true); v2 = Utils.valNull(objT.PatientFK.ToString(CultureInfo.InvariantCulture), true); if (v1 != v2) s = s + ", PatientFK = " + v1;
                v1 = Utils.valNull(obj.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true); v2 = Utils.valNull(objT.DiagnosisFK.ToString(CultureInfo.InvariantCulture), true); if (v1 != v2) s = s + ", DiagnosisFK = " + v1;
                v1 = Utils.valNull(Utils.ToDateString(obj.DateDiagnosed)); v2 = Utils.valNull(Utils.ToDateString(objT.DateDiagnosed)); if (v1 != v2) s = s + ", DateDiagnosed = " + v1;
                v1 = Utils.valNull(obj.UpdatedBy.ToString(), true); v2 = Utils.valNull(objT.UpdatedBy.ToString(), true); if (v1 != v2) s = s + ", UpdatedBy = " + v1;
                v1 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); v2 = Utils.valNull(Utils.ToDateString(objT.UpdatedOn)); if (v1 != v2) s = s + ", UpdatedOn = " + v1;
                v1 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); v2 = Utils.valNull(objT.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (v1 != v2) s = s + ", IsDeleted = " + v1;

                if (s == "") return null;

                // s loses its leading ", " and w its leading " AND " before both go to K, so one
                // changed column on row 42 gives DiagnosisFK = 5 and EntryID = 42.
                return DTO.PatientDiagnosis(await Utils.K("PatientDiagnosis", s.Substring(2), w.Substring(5).Replace("[", "").Replace("]", "")));
                
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// The stored row is loaded so the check overload can throw on a missing row, a version
        /// conflict or an ownership failure. Only then does M run, with EntryID = n as its
        /// condition, and its int result is returned.
        /// </summary>
        public static async Task<int> DeletePatientDiagnosis(PatientDiagnosis obj)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
                string s = "", v1 = ""; 

                PatientDiagnosis objDB = await PatientDiagnosis(obj);

                PatientDiagnosis objT = objDB; objDB = null;

                v1 = obj.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(v1)) v1 = "null";  s = s + " AND EntryID = " + v1;

                return await Utils.M("PatientDiagnosis", s.Substring(5).Replace("[", "").Replace("]", ""));
                
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Throws CannotValidate unless exactly one row has obj.EntryID, and UpdateConflict when
        /// SysRowVersion differs. Used by the update and delete paths.
        /// </summary>
        private static async Task<PatientDiagnosis> PatientDiagnosis(PatientDiagnosis obj)
        {
            try
            {
                List<PatientDiagnosis> l = await PatientDiagnosis(obj.EntryID);
                if (l == null || l.Count != 1) throw new Exception(Resources.Resources.CannotValidate);

                PatientDiagnosis objDB = l[0];
                if (objDB.SysRowVersion != obj.SysRowVersion) throw new Exception(Resources.Resources.UpdateConflict);

                // Ownership checks run only when UpdatedBy and CreatedBy are both set and differ.
                // Any Config row matching the filter built from the editor's id skips the rest.
                if (obj.UpdatedBy != null && objDB.CreatedBy != null && objDB.CreatedBy.Value != obj.UpdatedBy.Value)
                {
                    List<Config> configs = await DTO.Config("EntryID = 30 AND ConfigParamName='CompanyFK' AND ConfigValue = " + obj.UpdatedBy.Value.ToString() + " AND IsActive = 1 AND IsDeleted = 0");
                    if (configs == null || configs.Count == 0)
                    {
                        // Both session values are wrapped in quotes with single quotes doubled,
                        // and they default to the text null when the session has no value.
                        List<UserData> users = await DTO.UserData("UPPER(UserName) = UPPER('" + Utils.GetSessionValue(Sessions.UserEntryID, "null").Replace("'", "''") + "') AND UPPER(SessionID) = UPPER('" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "') AND CreatedBy = " + objDB.CreatedBy.Value.ToString() + " AND CreatedByType = " + 1.ToString() + " AND UpdatedLevel = " + 1.ToString());
                        if (users!= null && users.Count>0 && users[0].IsActive && !users[0].IsDeleted)
                        {
                            // The batch returns '0' when the largest CompanyFK value among the two
                            // users' Config rows is 125 or appears in LineGroup of UserData row 1,
                            // and 'ALERT' otherwise. A null table, no rows or a '0' result throws
                            // CannotUpdate.
                            DataTable dt = await Utils.GetDTAsync("DECLARE @M INT;SELECT @M = MAX(ConfigValue) FROM Config WHERE EntryID IN (" + obj.UpdatedBy.Value.ToString() + ", " + objDB.CreatedBy.Value.ToString() + ") AND IsActive = 1 AND IsDeleted = 0 AND UPPER(ConfigParamName) = 'COMPANYFK';IF @M = 125 OR CHARINDEX(CAST(@M AS VARCHAR),(select LineGroup FROM UserData where EntryID = 1),0)>0 SELECT '0' ELSE SELECT 'ALERT'", false, "", "");
                            if(dt==null || dt.Rows.Count==0 || dt.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception(Resources.Resources.CannotUpdate);
                            }
                            dt = null;
                        }

                        users = null;
                    }

                    configs = null;
                }

                return objDB;
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes an empty first argument and the two Utils default values to ALL.
        /// </summary>
        public static async Task<List<PatientDiagnosis>> PatientDiagnosis()
        {
            try
            {
                return DTO.PatientDiagnosis(await Utils.V(ErpWeb.Services.Models.PatientDiagnosis.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch(Exception e)
            {
                throw;
            }
        }

        public static async Task<List<PatientDiagnosis>> PatientDiagnosis(int entryID)
        {
            try
            {
                // Appends the invariant-formatted id to the model's PX text, so the value is
                // always a plain integer.
                return DTO.PatientDiagnosis(await Utils.V(ErpWeb.Services.Models.PatientDiagnosis.PX + entryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch(Exception e)
            {
                throw;
            }
        }

        public static async Task<List<PatientDiagnosis>> PatientDiagnosisByPatientCreatedByOrPatientUpdatedBy(string patientFK, string createdBy)
        {
            try
            {
                // Each argument must be the word null (in any case) or an integer, or a resource
                // message is thrown before any query runs.
                if (patientFK.ToLower() != "null") { int entryID; if (!int.TryParse(patientFK, out entryID)) { throw new Exception(Resources.Resources.PatientFKInvalid); } }
                if (createdBy.ToLower() != "null") { int entryID; if (!int.TryParse(createdBy, out entryID)) { throw new Exception(Resources.Resources.CreatedByInvalid); } }

                // The second argument, though named createdBy, is matched against DiagnosisFK, and
                // both values are appended exactly as given, including the word null.
                return DTO.PatientDiagnosis(await Utils.V(ErpWeb.Services.Models.PatientDiagnosis.PPP + patientFK + " AND DiagnosisFK = " + createdBy));
                
            }
            catch(Exception e)
            {
                throw;
            }
        }

        #endregion PatientDiagnosis
    }
}
