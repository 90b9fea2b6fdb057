/*
 * Fetches medical job rows in several ways and inserts job supplies rows, with each query text
 * built from fixed pieces joined to the caller's values. The JobMedical overload that takes
 * strings checks every argument before joining it into the text, and the filter overloads refuse a
 * whereClause that IsFilterCondition rejects. The overload that takes a record loads the stored
 * row by EntryID and requires a matching SysRowVersion. When the updater differs from the creator,
 * it also runs a three-step permission check before returning the stored row. JobSupplies runs
 * ValidateBeforePost first, then grows four text accumulators field by field and trims their
 * leading parts before they go to Utils.I.
 */
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using System;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// First page with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<JobMedical>> JobMedical() {
            return DTO.JobMedical(await Utils.V(ErpWeb.Services.Models.JobMedical.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so it is appended as plain digits with
        /// no group separators.
        /// </summary>
        public static async Task<List<JobMedical>> JobMedical(int entryId) {
            return DTO.JobMedical(await Utils.V(A.OTWB.B(2131874) + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<JobMedical>> JobMedical(string unBoundId, int pageNum, int pageSize) {
            return DTO.JobMedical(await Utils.V(ErpWeb.Services.Models.JobMedical.ALL(unBoundId, pageNum, pageSize)));
        }

        /// <summary>
        /// Each argument must equal the value of A.OTWB.B(1525) once lower-cased, or parse as an
        /// int; administrationDate must parse as a DateTime instead. The checks run in argument
        /// order and the first failure throws its own message. The n declared in the first
        /// condition is reused by the later checks, and the parsed numbers are discarded.
        /// </summary>
        public static async Task<List<JobMedical>> JobMedical(string entryID, string diseaseReactionFK, string treatmentFK, string medicationFK, string administrationDate, string administeredBy, string witnessedBy) {
            if (entryID.ToLower() != A.OTWB.B(1525) && !int.TryParse(entryID, out int n)) {
                throw new Exception(A.OTWB.B(2127917));
            }

            if (diseaseReactionFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(diseaseReactionFK, out n)) {
                throw new Exception(A.OTWB.B(1617408));
            }

            if (treatmentFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(treatmentFK, out n)) {
                throw new Exception(A.OTWB.B(2131981));
            }

            if (medicationFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(medicationFK, out n)) {
                throw new Exception(A.OTWB.B(1853001));
            }

            if (administrationDate.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(administrationDate, out DateTime dt)) {
                throw new Exception(A.OTWB.B(2128186));
            }

            if (administeredBy.ToLower() != A.OTWB.B(1525) && !int.TryParse(administeredBy, out n)) {
                throw new Exception(A.OTWB.B(2128269));
            }

            if (witnessedBy.ToLower() != A.OTWB.B(1525) && !int.TryParse(witnessedBy, out n)) {
                throw new Exception(A.OTWB.B(2128368));
            }

            // The original argument strings, not parsed values, are placed between fixed pieces in
            // argument order.
            return DTO.JobMedical(await Utils.V(A.OTWB.B(2132058) + entryID + A.OTWB.B(1538540) + diseaseReactionFK + A.OTWB.B(2131760) + treatmentFK + A.OTWB.B(1854488) + medicationFK + A.OTWB.B(2128823) + administrationDate + A.OTWB.B(2128866) + administeredBy + A.OTWB.B(2128947) + witnessedBy + A.OTWB.B(1508159)));
        }

        /// <summary>
        /// whereClause and then entryID are appended after the ALL text, each behind a fixed piece,
        /// and only once the filter guard has passed.
        /// </summary>
        public static async Task<List<JobMedical>> JobMedical(string sortExpression, string whereClause, int entryID, int pageNum, int pageSize) {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            return DTO.JobMedical(await Utils.V(ErpWeb.Services.Models.JobMedical.ALL(sortExpression, pageNum, pageSize) + A.OTWB.B(1493668) + whereClause + A.OTWB.B(1493675) + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Same guard; here the clause is appended directly to the ALL text with nothing between.
        /// </summary>
        public static async Task<List<JobMedical>> JobMedical(string sortExpression, int pageNum, int pageSize, string whereClause) {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            return DTO.JobMedical(await Utils.V(ErpWeb.Services.Models.JobMedical.ALL(sortExpression, pageNum, pageSize) + whereClause));
        }

        public static async Task<JobMedical> JobMedical(JobMedical c) {
            List<JobMedical> l = await CRUD.JobMedical(c.EntryID);
            JobMedical t;
            // A null list, zero rows and several rows all throw the same message.
            if (l == null || l.Count != 1) {
                throw new Exception(A.OTWB.B(1492669));
            }

            t = l[0];
            // Concurrency check: a SysRowVersion that differs from the stored row means someone
            // saved the row after the caller read it.
            if (t.SysRowVersion != c.SysRowVersion) {
                throw new Exception(A.OTWB.B(1492740));
            }

            // Runs only when both user ids are known and the updater is not the creator.
            if (c.UpdatedBy != null && t.CreatedBy != null && t.CreatedBy.Value != c.UpdatedBy.Value) {
                // Any Config row returned for the updater skips the remaining checks.
                List<Config> cg = await DTO.Config(A.OTWB.B(14533) + c.UpdatedBy.Value + A.OTWB.B(14705));
                if (cg == null || cg.Count == 0) {
                    // Built from the session user id, the session id, the creator's id and the
                    // constant 1 twice; a null or empty result, or a first row that is inactive or
                    // deleted, lets the update through.
                    List<UserData> ud = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + t.CreatedBy.Value + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted) {
                        // Looks up rows using the updater's and the creator's ids.
                        DataTable DT = await Utils.GetDTAsync(A.OTWB.B(1492892) + c.UpdatedBy.Value + A.OTWB.B(2226) + t.CreatedBy.Value + A.OTWB.B(1492969));
                        // Refuses the update when no row comes back or the first cell equals the
                        // value of A.OTWB.B(1534).
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == A.OTWB.B(1534)) {
                            throw new Exception(A.OTWB.B(1492988));
                        }

                    }

                }

            }

            return t;
        }

        public static async Task<List<JobSupplies>> JobSupplies(JobSupplies c) {
            // Validation runs before any text is built, so a rejected record throws before Utils.I
            // is reached.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            // All five accumulators start from the same value; update is never grown after this.
            string fields = A.OTWB.B(1492606);
            string values = A.OTWB.B(1492606);
            string s = A.OTWB.B(1492606);
            string create = A.OTWB.B(1492606);
            string update = A.OTWB.B(1492606);
            // For each field, values, s and create grow in the same step, so the three lists stay
            // in matching order. fields grows only for JobFK, SuppliesTypeFK, CurrencyFK,
            // TransDate, CostAllocation and ItemCount.
            string v = Utils.valNull(c.JobFK.ToString(CultureInfo.InvariantCulture), true);

            fields = fields + A.OTWB.B(2127287) + v;
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1547125);
            create = create + A.OTWB.B(1547140) + v;
            v = Utils.valNull(c.SuppliesTypeFK.ToString(CultureInfo.InvariantCulture), true);
            fields = fields + A.OTWB.B(2132161) + v;
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(2132206);
            create = create + A.OTWB.B(2132239) + v;
            // Quantity, UnitsOfMeasureFK, SupplierFK and AddressLocationFK do not go into fields.
            v = Utils.valNull(c.Quantity.ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1681921);
            create = create + A.OTWB.B(1681942) + v;
            v = Utils.valNull(c.UnitsOfMeasureFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1592026);
            create = create + A.OTWB.B(1592063) + v;
            v = Utils.valNull(c.SupplierFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(2130079);
            create = create + A.OTWB.B(2130104) + v;
            v = Utils.valNull(c.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1562241);
            create = create + A.OTWB.B(1562280) + v;
            v = Utils.valNull(c.Amount.ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1501457);
            create = create + A.OTWB.B(1501474) + v;
            v = Utils.valNull(c.CurrencyFK.ToString(), true);
            fields = fields + A.OTWB.B(1852210) + v;
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1506533);
            create = create + A.OTWB.B(1506558) + v;
            v = Utils.valNull(Utils.ToDateString(c.TransDate));
            fields = fields + A.OTWB.B(1499595) + v;
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1499630);
            create = create + A.OTWB.B(1499653) + v;
            v = Utils.valNull(c.Reference);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1962711);
            create = create + A.OTWB.B(1962734) + v;
            v = Utils.valNull(c.Notes);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1493949);
            create = create + A.OTWB.B(1493964) + v;
            v = Utils.valNull(c.CreatedBy.ToString(), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1492285);
            create = create + A.OTWB.B(1492308) + v;
            v = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1492337);
            create = create + A.OTWB.B(1492360) + v;
            // These three columns get fixed values instead of values from the record.
            v = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1492389);
            create = create + A.OTWB.B(1492412) + v;
            v = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1492441);
            create = create + A.OTWB.B(1492464) + v;
            v = A.OTWB.B(1534);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1492493);
            create = create + A.OTWB.B(1492516) + v;
            v = Utils.valNull(c.GoodsReceivedNotesFK.ToString(), true);
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(1781468);
            create = create + A.OTWB.B(1781513) + v;
            v = Utils.valNull(c.CostAllocation.ToString(), true);
            fields = fields + A.OTWB.B(2127565) + v;
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(2127610);
            create = create + A.OTWB.B(2127643) + v;
            v = Utils.valNull(c.ItemCount.ToString(), true);
            fields = fields + A.OTWB.B(2127682) + v;
            values = values + A.OTWB.B(2226) + v;
            s += A.OTWB.B(2127717);
            create = create + A.OTWB.B(2127740) + v;
            // Substring(2) and Substring(5) cut fixed-length leading parts, so changing the
            // leading pieces means changing these lengths as well. The Replace applies to fields
            // only.
            return DTO.JobSupplies(await Utils.I(A.OTWB.B(2132278), s.Substring(2), values.Substring(2), create.Substring(2), fields.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }
    }
}
