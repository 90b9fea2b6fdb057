/*
 * Reads JobElectricty rows, checks an edit against the stored row, and inserts a JobEquipmentMtce.
 * The list overloads differ only in the string they build from JobElectricty.ALL output or
 * OTWB.B(...) values plus their arguments, and all map the awaited result through
 * DTO.JobElectricty. The edit check reuses the by-id read. The insert runs
 * BusinessLogic.ValidateBeforePost before growing four parallel strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws when the id does not match exactly one row or when s.SysRowVersion differs from
        /// the stored one, then returns the stored record r rather than s. The permission checks
        /// below run only when both UpdatedBy and the stored CreatedBy are set and differ.
        /// </summary>
        public async static System.Threading.Tasks.Task<JobElectricty> JobElectricty(JobElectricty s)
        {
            JobElectricty r;
            List<JobElectricty> t ;
            t = await JobElectricty(s.EntryID) ;
            if (t == null || t.Count != 1) throw new Exception(OTWB.B(1492669));
            r = t[0] ;
            if (r.SysRowVersion != s.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (s.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != s.UpdatedBy.Value)
            {
                List<Config> c ;
                c = await DTO.Config(OTWB.B(14533) + s.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row for the updater ends the check and lets the edit through; only an
                // empty result leads on to the creator lookup.
                if (c == null || c.Count == 0)
                {
                    List<UserData> d ;
                    d = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + r.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The allowance query runs only for a creator found active and not deleted. A
                    // missing or inactive creator lets the edit through.
                    if (d != null && d.Count > 0 && d[0].IsActive && !d[0].IsDeleted)
                    {
                        DataTable a ;
                        a = await Utils.GetDTAsync(OTWB.B(1492892) + s.UpdatedBy.Value.ToString() + OTWB.B(2226) + r.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // An empty result, or a first cell equal to OTWB.B(1534), throws.
                        if (a == null || a.Rows.Count == 0 || a.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                        a = null;
                    }
                    c = null;
                    d = null;
                }
            }
            return r;
        }

        public async static System.Threading.Tasks.Task<List<JobElectricty>> JobElectricty()
        {
            // Passes fixed values 1 and 25 where the other list overloads pass
            // Utils.PageNumberDefault and Utils.PageSizeDefault, so changing those defaults does
            // not affect this overload.
            return DTO.JobElectricty(await Utils.V(Models.JobElectricty.ALL(OTWB.B(1525), 1, 25)));
        }

        public async static System.Threading.Tasks.Task<List<JobElectricty>> JobElectricty(int a)
        {
            return DTO.JobElectricty(await Utils.V(OTWB.B(2129402) + a.ToString(CultureInfo.InvariantCulture)));
        }

        public async static System.Threading.Tasks.Task<List<JobElectricty>> JobElectricty(string w, int a, int b)
        {
            return DTO.JobElectricty(await Utils.V(Models.JobElectricty.ALL(w, a, b)));
        }

        /// <summary>
        /// o must pass IsFilterCondition. o and n are then joined to ALL's text between
        /// OTWB.B(1493668) and OTWB.B(1493675), with n in invariant format.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobElectricty>> JobElectricty(string w, string o, int n, int a, int b)
        {
            if (!IsFilterCondition(o)) throw new Exception("Invalid filter");
            return DTO.JobElectricty(await Utils.V(Models.JobElectricty.ALL(w, a, b) + OTWB.B(1493668) + o + OTWB.B(1493675) + n.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// a is checked with IsFilterCondition and appended directly after ALL's text.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobElectricty>> JobElectricty(string w, int f, int v, string a)
        {
            if (!IsFilterCondition(a)) throw new Exception("Invalid filter");
            return DTO.JobElectricty(await Utils.V(Models.JobElectricty.ALL(w, f, v) + a));
        }

        /// <summary>
        /// Each argument must equal OTWB.B(1525) when compared after ToLower, or must parse as an
        /// int (as a date for r); otherwise it throws before the string is built. A null argument
        /// throws NullReferenceException at ToLower. Accepted values are inserted as given.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobElectricty>> JobElectricty(string a, string w, string f, string r, string t, string k)
        {
            int i;
            if (a.ToLower() != OTWB.B(1525) && !int.TryParse(a, out i)) throw new Exception(OTWB.B(2127917));
            if (w.ToLower() != OTWB.B(1525) && !int.TryParse(w, out i)) throw new Exception(OTWB.B(1562614));
            if (f.ToLower() != OTWB.B(1525) && !int.TryParse(f, out i)) throw new Exception(OTWB.B(1853001));
            if (r.ToLower() != OTWB.B(1525) && !DateTime.TryParse(r, out DateTime j)) throw new Exception(OTWB.B(2128186));
            if (t.ToLower() != OTWB.B(1525) && !int.TryParse(t, out i)) throw new Exception(OTWB.B(2128269));
            if (k.ToLower() != OTWB.B(1525) && !int.TryParse(k, out i)) throw new Exception(OTWB.B(2128368));
            return DTO.JobElectricty(await Utils.V(OTWB.B(2129515) + a + OTWB.B(1562190) + w + OTWB.B(1854488) + f + OTWB.B(2128823) + r + OTWB.B(2128866) + t + OTWB.B(2128947) + k + OTWB.B(1508159)));
        }

        /// <summary>
        /// ValidateBeforePost runs first. For each field, r holds the value; p gets a column token,
        /// t gets the value after an OTWB.B(2226) separator, and w gets a token with the value. f
        /// gets a token with the value for JobFK, EquipmentFK, MaintenanceTypeFK, CurrencyFK,
        /// TransDate, CostAllocation and ItemCount only. Three fields take fixed values:
        /// OTWB.B(1525) twice and then OTWB.B(1534).
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobEquipmentMtce>> JobEquipmentMtce(JobEquipmentMtce a)
        {
            string p, f, r, t, w ;
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Create);
            p = ""; f = ""; r=""; t=""; w="";
            r = Utils.valNull(a.JobFK.ToString(CultureInfo.InvariantCulture), true);
            f += OTWB.B(2127287) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(1547125);
            w += OTWB.B(1547140) + r;
            r = Utils.valNull(a.EquipmentFK.ToString(CultureInfo.InvariantCulture), true);
            f += OTWB.B(2127314) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(2127353);
            w += OTWB.B(2127380) + r;
            r = Utils.valNull(a.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1562241);
            w += OTWB.B(1562280) + r;
            r = Utils.valNull(a.MaintenanceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            f += OTWB.B(1792497) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(1792548);
            w += OTWB.B(1792587) + r;
            r = Utils.valNull(a.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1631039);
            w += OTWB.B(1631078) + r;
            r = Utils.valNull(a.Amount.ToString(CultureInfo.InvariantCulture), true);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1501457);
            w += OTWB.B(1501474) + r;
            r = Utils.valNull(a.CurrencyFK.ToString(), true);
            f += OTWB.B(1852210) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(1506533);
            w += OTWB.B(1506558) + r;
            r = Utils.valNull(Utils.ToDateString(a.TransDate));
            f += OTWB.B(1499595) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(1499630);
            w += OTWB.B(1499653) + r;
            r = Utils.valNull(a.Reference);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1962711);
            w += OTWB.B(1962734) + r;
            r = Utils.valNull(a.Notes);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1493949);
            w += OTWB.B(1493964) + r;
            r = Utils.valNull(a.CreatedBy.ToString(), true);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1492285);
            w += OTWB.B(1492308) + r;
            r = Utils.valNull(Utils.ToDateString(a.CreatedOn));
            t += OTWB.B(2226) + r;
            p += OTWB.B(1492337);
            w += OTWB.B(1492360) + r;
            r = OTWB.B(1525);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1492389);
            w += OTWB.B(1492412) + r;
            r = OTWB.B(1525);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1492441);
            w += OTWB.B(1492464) + r;
            r = OTWB.B(1534);
            t += OTWB.B(2226) + r;
            p += OTWB.B(1492493);
            w += OTWB.B(1492516) + r;
            r = Utils.valNull(a.CostAllocation.ToString(), true);
            f += OTWB.B(2127565) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(2127610);
            w += OTWB.B(2127643) + r;
            r = Utils.valNull(a.ItemCount.ToString(), true);
            f += OTWB.B(2127682) + r;
            t += OTWB.B(2226) + r;
            p += OTWB.B(2127717);
            w += OTWB.B(2127740) + r;

            // Substring(2) and Substring(5) drop that many leading characters, which assumes each
            // list's first piece starts with a separator of that length. Only f gets the
            // OTWB.B(1492606) to OTWB.B(1492621) replacement.
            return DTO.JobEquipmentMtce(await Utils.I(OTWB.B(2129624), p.Substring(2), t.Substring(2), w.Substring(2), f.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }
    }
}
