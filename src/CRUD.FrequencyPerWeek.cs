/*
 * Reads, updates and deletes FrequencyPerWeek rows through Utils and DTO.FrequencyPerWeek,
 * building query text from B(...) pieces joined to field values. Update and Delete first await
 * BusinessLogic.ValidateBeforePost and then CheckRecord. CheckRecord reloads the row by EntryID,
 * requires exactly one match and an equal SysRowVersion, and applies the Config, UserData and
 * GetDTAsync permission checks when the editor is not the creator. Update then sends only changed
 * fields through Utils.K, and Delete sends the key through Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists rows with an empty filter and Utils' default page number and size.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeek()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.FrequencyPerWeek.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FrequencyPerWeek(dr);
        }
        /// <summary>
        /// Top, start and limit go unchanged to FrequencyPerWeek.ALL.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeek(String Top, Int32 start, Int32 limit)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.FrequencyPerWeek.ALL(Top, start, limit));
            return DTO.FrequencyPerWeek(dr);
        }
        /// <summary>
        /// Key lookup used by CheckRecord: the int is formatted with the invariant culture and
        /// appended after the B(2456269) text.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeek(int EntryID)
        {
            SqlDataReader dr = await Utils.V(B(2456269) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerWeek(dr);
        }
        /// <summary>
        /// Each argument must equal B(1525) after lowercasing or parse as an int; otherwise an
        /// exception specific to that argument is thrown. The variable i only receives the parse
        /// result.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> PageLoad(String EntryID, String DayOfWeek, String HourOfDay, String MinuteOfHour, String SecondOfMinute)
        {
            int i;
            if (EntryID.ToLower() != B(1525))
            { if (!int.TryParse(EntryID, out i)) throw new Exception(B(2456388)); }
            if (DayOfWeek.ToLower() != B(1525))
            { if (!int.TryParse(DayOfWeek, out i)) throw new Exception(B(2456475)); }
            if (HourOfDay.ToLower() != B(1525))
            { if (!int.TryParse(HourOfDay, out i)) throw new Exception(B(2453942)); }
            if (MinuteOfHour.ToLower() != B(1525))
            { if (!int.TryParse(MinuteOfHour, out i)) throw new Exception(B(2454021)); }
            if (SecondOfMinute.ToLower() != B(1525))
            { if (!int.TryParse(SecondOfMinute, out i)) throw new Exception(B(2454106)); }
            // The five checked texts are placed in order between B pieces, so each argument must
            // stay in its position.
            SqlDataReader dr = await Utils.V(B(2456554) + EntryID + B(2456137) + DayOfWeek + B(2453388) + HourOfDay + B(2453475) + MinuteOfHour + B(2453580) + SecondOfMinute);
            return DTO.FrequencyPerWeek(dr);
        }
        /// <summary>
        /// Appends EntryID as given, followed by the int 0, after the paged query.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> LOOKUP(String Top, int start, int limit, String EntryID)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.FrequencyPerWeek.ALL(Top, start, limit) + B(1493668) + EntryID + B(1493675) + 0.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerWeek(dr);
        }
        /// <summary>
        /// S holds the converted new value and T the stored one. A field is added to UP only when
        /// they differ, so UP lists changed fields alone.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> Update(FrequencyPerWeek Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);
            string UP = "";
            string NR = "";
            string S = "";
            string T = "";
            // CheckRecord throws on a missing row, a SysRowVersion mismatch or a refused
            // permission, so nothing is sent in those cases.
            FrequencyPerWeek AR = await CheckRecord(Record);
            S = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            NR = NR + B(1492638) + S;
            S = Utils.valNull(Record.FrequencyName);
            T = Utils.valNull(AR.FrequencyName);
            if (S != T) UP = UP + B(2453246) + S;
            S = Utils.valNull(Record.WeeksInterval.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(AR.WeeksInterval.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) UP = UP + B(2456100) + S;
            S = Utils.valNull(Record.DayOfWeek.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(AR.DayOfWeek.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) UP = UP + B(2456195) + S;
            S = Utils.valNull(Record.HourOfDay.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(AR.HourOfDay.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) UP = UP + B(2453446) + S;
            S = Utils.valNull(Record.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(AR.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) UP = UP + B(2453545) + S;
            S = Utils.valNull(Record.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(AR.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) UP = UP + B(2453658) + S;
            // CreatedBy and CreatedOn are not compared, so an update never sends them.
            S = Utils.valNull(Record.UpdatedBy.ToString(), true);
            T = Utils.valNull(AR.UpdatedBy.ToString(), true);
            if (S != T) UP = UP + B(1492412) + S;
            S = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
            T = Utils.valNull(Utils.ToDateString(AR.UpdatedOn));
            if (S != T) UP = UP + B(1492464) + S;
            S = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(AR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) UP = UP + B(1492516) + S;
            // Nothing changed, nothing to update.
            if (UP == "") return null;
            // Update record on the database server.
            SqlDataReader dr = await Utils.K(B(2456224), UP.Substring(2), NR.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.FrequencyPerWeek(dr);
        }
        /// <summary>
        /// Validation runs before CheckRecord here too. CheckRecord's returned row is not kept, but
        /// its exceptions still stop the delete.
        /// </summary>
        public static async Task<int> Delete(FrequencyPerWeek Record)
        {
            string NR = "";
            string S = "";
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);
            await CheckRecord(Record);
            S = Record.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(S)) S = B(1525);
            NR = NR + B(1492638) + S;
            // Delete record from the database server.
            int F; F = await Utils.M(B(2456224), NR.Substring(5).Replace(B(1492606), B(1492621)));
            // Returns the int from Utils.M unchanged.
            return F;
        }
        /// <summary>
        /// Returns the stored copy that Update compares against.
        /// </summary>
        public static async Task<FrequencyPerWeek> CheckRecord(FrequencyPerWeek Record)
        {
            FrequencyPerWeek AR;
            List<FrequencyPerWeek> s;
            // Retrieve the old data store (AR) from the database server...
            s = await CRUD.FrequencyPerWeek(Record.EntryID);

            // Zero matches, or more than one match, for the key stop the operation with an
            // exception.
            if (s == null || s.Count != 1) throw new System.Exception(B(1492669));

            AR = s[0];

            // An equal SysRowVersion is required, so a record read before someone else's save is
            // refused.
            if (AR.SysRowVersion != Record.SysRowVersion) throw new System.Exception(B(1492740));

            // Is the transaction initiator user getting the CreatedBy?
            if (Record.UpdatedBy.HasValue && AR.CreatedBy.HasValue && AR.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any Config row found for the editor ends the check with success.
                List<Config> c = await DTO.Config(B(14533) + Record.UpdatedBy.Value.ToString() + B(14705));
                if (c != null && c.Count > 0) return AR;

                List<UserData> u = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + AR.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                // The GetDTAsync check is made only when the creator's user data is active and not
                // deleted; otherwise AR is returned without it.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(B(1492892) + Record.UpdatedBy.Value.ToString() + B(2226) + AR.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                    // A missing row, or a first column equal to B(1534), refuses the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534))
                    {
                        throw new System.Exception(B(1492988));
                    }
                }
            }

            return AR;
        }
        /// <summary>
        /// Field and Value go after the paged query between B(1493668) and B(1493675), the same
        /// pieces LOOKUP uses.
        /// </summary>
        public static async Task<List<FrequencyPerWeek>> FILTER(String Top, String Field, Int32 Value, Int32 start, Int32 limit)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.FrequencyPerWeek.ALL(Top, start, limit) + B(1493668) + Field + B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerWeek(dr);
        }
    }
}
