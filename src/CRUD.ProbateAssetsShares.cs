/*
 * Reads ProbateAssetsShares rows and inserts, updates and deletes ProbateAssetsSharesDistribution
 * rows. It builds SQL from text pieces returned by OTWB.B(int) joined with the callers' values.
 * enums is an alias for ErpWeb.Services.MyCode.Utils, so enums.V, I, K, M, valNull and
 * ToDateString are the same Utils members the other CRUD files call. Each method maps the
 * resulting reader with the matching DTO method, except the delete, which returns the int from
 * enums.M. Every writer first awaits BusinessLogic.ValidateBeforePost; the update and delete then
 * await ProbateAssetsSharesDistributionCheck(Ps).
 */
using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using enums = ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //READ
        public static async Task<List<ProbateAssetsShares>> ProbateAssetsShares(int id)
        {
            // The id is written in the invariant culture right after the OTWB.B(2396454) text.
            SqlDataReader SqlData = await enums.V(OTWB.B(2396454) + id.ToString(System.Globalization.CultureInfo.InvariantCulture));

            List<ProbateAssetsShares> List = DTO.ProbateAssetsShares(SqlData);
            return List;
        }

        public static async Task<List<ProbateAssetsShares>> ProbateAssetsShares(string field, string value)
        {
            int parsed;
            // Each argument must equal the OTWB.B(1525) text after lowercasing or parse as an int,
            // else it throws with its own OTWB.B message; parsed is discarded, and the original
            // texts go into the query.
            if (field.ToLower() != OTWB.B(1525) && !int.TryParse(field, out parsed))
                throw new Exception(OTWB.B(2013802));
            if (value.ToLower() != OTWB.B(1525) && !int.TryParse(value, out parsed))
                throw new Exception(OTWB.B(1574840));

            // field comes after the OTWB.B(2396579) prefix and value after the OTWB.B(1573513)
            // piece, in that order.
            SqlDataReader SqlData = await enums.V(OTWB.B(2396579) + field + OTWB.B(1573513) + value);

            List<ProbateAssetsShares> List = DTO.ProbateAssetsShares(SqlData);
            return List;
        }

        public static async Task<List<ProbateAssetsShares>> ProbateAssetsShares(string field, int value, int ClientId)
        {
            // field, value and ClientId go straight to ProbateAssetsShares.ALL; the two overloads
            // below extend the same ALL text.
            SqlDataReader SqlData = await enums.V(ErpWeb.Services.Models.ProbateAssetsShares.ALL(field, value, ClientId));

            List<ProbateAssetsShares> List = DTO.ProbateAssetsShares(SqlData);
            return List;
        }

        public static async Task<List<ProbateAssetsShares>> ProbateAssetsShares(string field, string expresionAnd, int top, int value, int ClientId)
        {
            // Only after IsFilterCondition accepts it does expresionAnd sit between two OTWB.B
            // pieces, followed by top in the invariant culture.
            if (!IsFilterCondition(expresionAnd)) throw new Exception("Invalid filter");
            SqlDataReader SqlData = await enums.V(ErpWeb.Services.Models.ProbateAssetsShares.ALL(field, value, ClientId) + OTWB.B(1493668) + expresionAnd + OTWB.B(1493675) + top.ToString(System.Globalization.CultureInfo.InvariantCulture));

            List<ProbateAssetsShares> List = DTO.ProbateAssetsShares(SqlData);
            return List;
        }

        public static async Task<List<ProbateAssetsShares>> ProbateAssetsShares(string field, int value, int ClientId, string expresionAnd)
        {
            if (!IsFilterCondition(expresionAnd)) throw new Exception("Invalid filter");
            // Here expresionAnd follows the ALL text with no separator, so it must carry its own
            // leading space and keyword.
            SqlDataReader SqlData = await enums.V(ErpWeb.Services.Models.ProbateAssetsShares.ALL(field, value, ClientId) + expresionAnd);

            List<ProbateAssetsShares> List = DTO.ProbateAssetsShares(SqlData);
            return List;
        }

        #region 2016-11-25
        /// <summary>
        /// Insert a ProbateAssetsSharesDistribution record when it does not exist yet.
        /// </summary>
        /// <param name="Ps"></param>
        /// <returns></returns>
        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(ProbateAssetsSharesDistribution Ps)
        {
            await BusinessLogic.ValidateBeforePost(Ps, enums.CrudAction.Create);
            // Judged by the argument order the other inserts use for enums.I (columns, values,
            // name=value pairs, condition), onlyFieldNames fills the columns slot and
            // onlyUpdateValues the values slot. onlyWhereValues fills the pairs slot, and
            // onlyInsertValues the condition slot.
            string onlyFieldNames = "";
            string onlyInsertValues = "";
            string onlyUpdateValues = "";
            string onlyWhereValues = "";

            string tempValue = "";
            // Each block adds one column: its valNull text is appended, after that list's own
            // OTWB.B piece, to every list that takes it; the trailing comments name the Ps
            // property used.
            tempValue = enums.valNull(Ps.ProbateAssetsSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            onlyInsertValues = onlyInsertValues + OTWB.B(2396709) + tempValue;
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(2396768);
            onlyWhereValues = onlyWhereValues + OTWB.B(2396815) + tempValue; // Ps.ProbateAssetsSharesFK

            tempValue = enums.valNull(Ps.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            onlyInsertValues = onlyInsertValues + OTWB.B(2388292) + tempValue;
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(2388345);
            onlyWhereValues = onlyWhereValues + OTWB.B(2388386) + tempValue; // Ps.ProbateRelativesFK 

            // From AmountDue on onlyInsertValues is not extended, so only ProbateAssetsSharesFK
            // and ProbateRelativesFK make up the condition.
            tempValue = enums.valNull(Ps.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(1795124);
            onlyWhereValues = onlyWhereValues + OTWB.B(1795147) + tempValue; //Ps.AmountDue

            tempValue = enums.valNull(Ps.CreatedBy.ToString(), true);
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(1492285);
            onlyWhereValues = onlyWhereValues + OTWB.B(1492308) + tempValue;

            tempValue = enums.valNull(enums.ToDateString(Ps.CreatedOn));
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(1492337);
            onlyWhereValues = onlyWhereValues + OTWB.B(1492360) + tempValue;

            // The last three columns get fixed OTWB.B texts rather than values from Ps.
            tempValue = OTWB.B(1525);
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(1492389);
            onlyWhereValues = onlyWhereValues + OTWB.B(1492412) + tempValue;

            tempValue = OTWB.B(1525);
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(1492441);
            onlyWhereValues = onlyWhereValues + OTWB.B(1492464) + tempValue;

            tempValue = OTWB.B(1534);
            onlyUpdateValues = onlyUpdateValues + OTWB.B(2226) + tempValue;
            onlyFieldNames = onlyFieldNames + OTWB.B(1492493);
            onlyWhereValues = onlyWhereValues + OTWB.B(1492516) + tempValue;

            // Three lists lose their first two characters and the condition its first five, then
            // every OTWB.B(1492606) text in the condition becomes OTWB.B(1492621); the update and
            // delete treat their conditions the same way.
            SqlDataReader SqlData = await enums.I(OTWB.B(2396868), onlyFieldNames.Substring(2), onlyUpdateValues.Substring(2), onlyWhereValues.Substring(2), onlyInsertValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<ProbateAssetsSharesDistribution> List = DTO.ProbateAssetsSharesDistribution(SqlData);
            return List;
        }

        /// <summary>
        /// Update ProbateAssetsSharesDistribution
        /// </summary>
        /// <param name="Ps"></param>
        /// <returns></returns>
        public static async Task<List<ProbateAssetsSharesDistribution>> UpdateProbateAssetsSharesDistribution(ProbateAssetsSharesDistribution Ps)
        {
            await BusinessLogic.ValidateBeforePost(Ps, enums.CrudAction.Edit);
            string onlyFieldNames = "";
            string onlyWhereValues = "";
            string tempValue = "", tempValue2 = "";
            // The stored record from ProbateAssetsSharesDistributionCheck is what Ps is compared
            // with below, and an exception from that check stops the update before any text is
            // built.
            ProbateAssetsSharesDistribution Prev = await ProbateAssetsSharesDistributionCheck(Ps);
            ProbateAssetsSharesDistribution ProbateAssetsSharesDistribution = Prev;
            Prev = null;

            tempValue = enums.valNull(Ps.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID alone forms the condition, using the same OTWB.B(1492638) piece as the
            // delete.
            onlyWhereValues = onlyWhereValues + OTWB.B(1492638) + tempValue;

            tempValue = enums.valNull(Ps.ProbateAssetsSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue2 = enums.valNull(ProbateAssetsSharesDistribution.ProbateAssetsSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Despite its name, onlyFieldNames collects the changed name=value pieces, reusing the
            // pair pieces of the insert's onlyWhereValues; a column is added only when its valNull
            // text differs from the stored one.
            if (tempValue != tempValue2) onlyFieldNames = onlyFieldNames + OTWB.B(2396815) + tempValue;


            tempValue = enums.valNull(Ps.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue2 = enums.valNull(ProbateAssetsSharesDistribution.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue2) onlyFieldNames = onlyFieldNames + OTWB.B(2388386) + tempValue;

            tempValue = enums.valNull(Ps.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue2 = enums.valNull(ProbateAssetsSharesDistribution.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue2) onlyFieldNames = onlyFieldNames + OTWB.B(1795147) + tempValue;


            // CreatedBy and CreatedOn are not compared, so the update leaves them out.
            tempValue = enums.valNull(Ps.UpdatedBy.ToString(), true);
            tempValue2 = enums.valNull(ProbateAssetsSharesDistribution.UpdatedBy.ToString(), true);
            if (tempValue != tempValue2) onlyFieldNames = onlyFieldNames + OTWB.B(1492412) + tempValue;

            tempValue = enums.valNull(enums.ToDateString(Ps.UpdatedOn));
            tempValue2 = enums.valNull(enums.ToDateString(ProbateAssetsSharesDistribution.UpdatedOn));
            if (tempValue != tempValue2) onlyFieldNames = onlyFieldNames + OTWB.B(1492464) + tempValue;


            tempValue = enums.valNull(Ps.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue2 = enums.valNull(ProbateAssetsSharesDistribution.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue2) onlyFieldNames = onlyFieldNames + OTWB.B(1492516) + tempValue;

            // With nothing changed, null is returned and enums.K is not called, so callers must
            // handle a null list.
            if (onlyFieldNames == "")
            {
                return null;
            }

            // enums.K gets the table text, the changed pieces without their two-character prefix,
            // and the EntryID condition.
            SqlDataReader SqlData = await enums.K(OTWB.B(2396868), onlyFieldNames.Substring(2), onlyWhereValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<ProbateAssetsSharesDistribution> List = DTO.ProbateAssetsSharesDistribution(SqlData);
            return List;
        }

        /// <summary>
        /// Delete ProbateAssetsSharesDistribution
        /// </summary>
        /// <param name="Ps"></param>
        /// <returns></returns>
        public static async Task<int> DeleteProbateAssetsSharesDistribution(ProbateAssetsSharesDistribution Ps)
        {
            await BusinessLogic.ValidateBeforePost(Ps, enums.CrudAction.Delete);
            string onlyWhereValues = "";
            string tempValue = "";
            // The check's result is ignored, but awaiting it lets any exception it raises stop the
            // delete before enums.M.
            await ProbateAssetsSharesDistributionCheck(Ps);

            tempValue = Ps.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tempValue)) tempValue = OTWB.B(1525);
            onlyWhereValues = onlyWhereValues + OTWB.B(1492638) + tempValue;

            // The condition is built like the update's, and the int from enums.M is returned
            // unchanged.
            int affected = await enums.M(OTWB.B(2396868), onlyWhereValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return affected;
        }
        #endregion
    }
}
