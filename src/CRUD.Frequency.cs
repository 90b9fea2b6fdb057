/*
 * Edits, deletes and reads Frequency rows; Edit and Delete both start with
 * BusinessLogic.ValidateBeforePost and then Select. Select loads the stored row by EntryID,
 * requires exactly one match and an equal SysRowVersion, and may check access when the updater
 * differs from the creator. Edit puts the key in dbwhere behind optSep and collects changed values
 * into a "|"-separated auditText. Both strings go to Utils.K, while Delete sends its key string to
 * Utils.M.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<Frequency>> Edit(Frequency data)
        {
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Edit);
            var auditText = ""; var dbwhere = ""; string cur1 = ""; string prev1 = "";
            // Select throws on a missing row, a version mismatch or refused access, so nothing
            // below runs in those cases.
            Frequency v1 = await Select(data);

            var obj1e = data.EntryID;
            cur1 = valNull(obj1e.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            // dbwhere starts with optSep followed by the key; Substring(5) later removes the first
            // five characters.
            dbwhere = dbwhere + optSep + cur1; 
            // Only values that differ from the stored row are appended, each behind "|", and no
            // column names are written. If FrequencyName and IsDeleted both change, auditText
            // holds two "|"-led values, and Substring(1) drops the first "|".
            cur1 = valNull(data.FrequencyName);prev1 = valNull(v1.FrequencyName);if(cur1!=prev1)auditText = auditText + "|" + cur1;cur1 = valNull(data.UpdatedBy.ToString(), true);prev1 = valNull(v1.UpdatedBy.ToString(), true);if(cur1!=prev1)auditText = auditText + "|" + cur1;cur1 = valNull(ToDateString(data.UpdatedOn));prev1 = valNull(ToDateString(v1.UpdatedOn));if(cur1!=prev1)auditText = auditText + "|" + cur1;var obj1i = data.IsDeleted; 
            cur1 = valNull(obj1i.ToString(System.Globalization.CultureInfo.InvariantCulture), true);var obj2i = v1.IsDeleted;prev1 = valNull(obj2i.ToString(System.Globalization.CultureInfo.InvariantCulture), true);if(cur1!=prev1)auditText = auditText + "|" + cur1; 
            // Returns null when no field changed. In the key text, "'['" becomes "[" and "]']"
            // becomes "]" before the call.
            if(auditText=="")return null;SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("Frequency", auditText.Substring(1),dbwhere.Substring(5).Replace("'['","[").Replace("]']","]"));
            return DTO.Frequency(dr);
        }
        public async static Task<int> Delete(Frequency data)
        {
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Delete);
            var auditText = "";
            Frequency v1 = await Select(data);

            var obj1e = data.EntryID;
            // The key is built the same way as in Edit: optSep plus the invariant-formatted
            // EntryID, with the first five characters cut below.
            string cur1 = Convert.ToString(obj1e, System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(cur1)) cur1 = "null";

            auditText = auditText+optSep+ cur1;

            int id = await ErpWeb.Services.MyCode.Utils.M("Frequency", auditText.Substring(5).Replace("'['", "[").Replace("]']", "]"));
            return id;
        }
        /// <summary>
        /// Returns the stored Frequency for data.EntryID after these checks. When UpdatedBy and the
        /// stored CreatedBy are set and differ, a Config lookup on the updater's id is made first,
        /// and any row returned ends the checks. Otherwise a Register query ties the session user
        /// and session id to the creator. Only an active, undeleted result leads to a further
        /// lookup, whose empty result or leading "0" throws.
        /// </summary>
        public async static Task<Frequency> Select(Frequency data)
        {
            var z = await Frequency(data.EntryID);

            if (z == null || z.Count!=1) throw new System.Exception("Invalid Record Identifier");
            Frequency data1 = z[0];

            // The message asks the user to refresh and edit again, because the stored version no
            // longer matches the one the caller read.
            if (data1.SysRowVersion != data.SysRowVersion) throw new System.Exception("Changes to this record discontinued.\rRefresh this window. Modify and save again.");

            if (data.UpdatedBy.HasValue && data1.CreatedBy.HasValue && data1.CreatedBy.Value != data.UpdatedBy.Value)
            {
                var emp = await ErpWeb.Services.Models.DTO.Config(" EntryID=" + data.UpdatedBy.Value.ToString());

                if (emp == null || emp.Count == 0)
                {
                    var user = await ErpWeb.Services.Models.DTO.UserData("Select top 1 replace(replace(email,'@',''),'.','') as spField from Register where EntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + GetSessionValue(Sessions.SessionID, "null") + "' and UserEntryID=" + data1.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());

                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        var spField = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select '" + data.UpdatedBy.Value.ToString() + "' as spField into " + data1.CreatedBy.Value.ToString(), false, "", "");

                        if (spField == null || spField.Rows.Count==0 || spField.Rows[0][0].ToString()=="0")
                        {
                            throw new System.Exception("Changes can be made to this record by the user who created this record or admin users only.");
                        }                        
                    }
                }                
            }
            return data1;
        }

        public async static Task<List<Frequency>> Frequency()
        {
            // Page 1 with page size 25 is fixed here, unlike the Utils defaults used elsewhere.
            SqlDataReader srd = await V(ErpWeb.Services.Models.Frequency.ALL("",1,25));
            return DTO.Frequency(srd);
        }
        public async static Task<List<Frequency>> Frequency(int EntryID)
        {
            // EntryID is written into the text using invariant formatting.
            SqlDataReader srd = await V("select * from Frequency where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Frequency(srd);
        } 
        public async static Task<List<Frequency>> Frequency(string code)
        {
            // "all" in any casing skips the length limit and the where clause. Any other code must
            // be at most 20 characters and is quoted by SingleQuotesExceptNull. A null code throws
            // from ToLower.
            if (code.ToLower() != "all" && code.Length > 20)
            {
                throw new System.Exception("Query value is too long (Max Lenth Allowed - 20)");

            }
            SqlDataReader srd = await V("select * from Frequency" + (code.ToLower() != "all" ? " where FrequencyName=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(code) : ""));
            return DTO.Frequency(srd);
        } 
        public async static Task<List<Frequency>> Frequency(string code, int page, int pagesize)
        {
            SqlDataReader srd = await V(ErpWeb.Services.Models.Frequency.ALL(code, page, pagesize));
            return DTO.Frequency(srd);
        }
        public async static Task<List<Frequency>> Frequency(string code, string qrywhere, int ID, int page, int pagesize)
        {
            SqlDataReader srd = await V(ErpWeb.Services.Models.Frequency.ALL(code, page, pagesize) + " and entryid in (select " + qrywhere + " from " + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Frequency(srd);
        }
        public async static Task<List<Frequency>> Frequency(string code, int page, int pagesize, string wh)
        {
            // wh is appended directly after the ALL text, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(wh)) throw new Exception("Invalid filter");
            SqlDataReader srd = await V(ErpWeb.Services.Models.Frequency.ALL(code, page, pagesize) + wh);
            return DTO.Frequency(srd);
        }
    }
}
