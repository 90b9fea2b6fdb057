/*
 * Inserts one verification log row and returns it as a list. It validates the record, then builds
 * four parallel strings from its fields: a column list, a value list, a "column = value" list and
 * a WHERE clause that uses only some of the columns. It passes them with the table constant to
 * Utils.I and maps the returned reader through DTO.VerificationLog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Every fragment starts with its separator, so Substring(2) removes the leading ", " and
        /// Substring(5) removes the leading " and ". For example, " and VL_VR_FK = 7 and VL_VA_FK =
        /// 3" becomes "VL_VR_FK = 7 and VL_VA_FK = 3". Validation runs first, so a record it
        /// rejects never reaches the string building.
        /// </summary>
        public static async Task<List<VerificationLog>> VerificationLogInsert(VerificationLog p_VerificationLog)
        {
            await BusinessLogic.ValidateBeforePost(p_VerificationLog, Utils.CrudAction.Create);
            string v_Values = "";
            string v_Columns = "";
            string v_Parameter = "";
            string v_Format = "";
            string v_Where = "";

            // Only VL_VR_FK, VL_VA_FK, VL_V_ID and VL_DATE are added to v_Where, so those four
            // columns alone make up the match condition given to Utils.I. Every other field goes
            // only into the column, value and format lists.
            v_Parameter = Utils.valNull(p_VerificationLog.VerifyResourceFK.ToString(CultureInfo.InvariantCulture), true);
            v_Columns += ", VL_VR_FK";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_VR_FK = " + v_Parameter;
            v_Where += " and VL_VR_FK = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.VerificationAuthorisationFK.ToString(CultureInfo.InvariantCulture), true);
            v_Columns += ", VL_VA_FK";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_VA_FK = " + v_Parameter;
            v_Where += " and VL_VA_FK = " + v_Parameter;
            // ResourceID is written and formatted but left out of v_Where, so two logs that differ
            // only in this column give the same match condition.
            v_Parameter = Utils.valNull(p_VerificationLog.ResourceID.ToString(CultureInfo.InvariantCulture), true);
            v_Columns += ", VL_R_ID";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_R_ID = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.VerifiedBy.ToString(CultureInfo.InvariantCulture), true);
            v_Columns += ", VL_V_ID";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_V_ID = " + v_Parameter;
            v_Where += " and VL_V_ID = " + v_Parameter;
            // Dates are formatted by Utils.ToDateString before valNull, and valNull is called
            // without the second argument that the numeric and key fields pass.
            v_Parameter = Utils.valNull(Utils.ToDateString(p_VerificationLog.VerificationDate));
            v_Columns += ", VL_DATE";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_DATE = " + v_Parameter;
            v_Where += " and VL_DATE = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.VerificationLocationFK.ToString(), true);
            v_Columns += ", VL_VL_FK";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_VL_FK = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.RelatedTransactionTypeFK.ToString(), true);
            v_Columns += ", VL_TYPE";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_TYPE = " + v_Parameter;
            // For a missing amount, the null-conditional call yields null and ?? turns it into an
            // empty string, so ToString is never called on an absent value. UsageCharge and
            // ServiceCharge below use the same pattern.
            v_Parameter = Utils.valNull(p_VerificationLog.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            v_Columns += ", VL_AMOUNT";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_AMOUNT = " + v_Parameter;
            // Notes is passed as it stands, with no ToString and without the second valNull
            // argument, the same as the dates.
            v_Parameter = Utils.valNull(p_VerificationLog.Notes);
            v_Columns += ", VL_NOTES";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_NOTES = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.BillDetailsFK.ToString(), true);
            v_Columns += ", VL_BD_FK";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_BD_FK = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.UsageCharge?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            v_Columns += ", VL_USAGECHARGE";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_USAGECHARGE = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.ServiceCharge?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            v_Columns += ", VL_SERVICECHARGE";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_SERVICECHARGE = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.PostingChartUsageFK.ToString(), true);
            v_Columns += ", VL_UC_FK";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_UC_FK = " + v_Parameter;
            v_Parameter = Utils.valNull(p_VerificationLog.PostingServiceChartFK.ToString(), true);
            v_Columns += ", VL_SC_FK";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_SC_FK = " + v_Parameter;

            // Only the creation audit columns are written. The update columns are not part of the
            // insert at all.
            v_Parameter = Utils.valNull(p_VerificationLog.CreatedBy.ToString(), true);
            v_Columns += ", VL_CREATEDBY";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_CREATEDBY = " + v_Parameter;
            v_Parameter = Utils.valNull(Utils.ToDateString(p_VerificationLog.CreatedOn));
            v_Columns += ", VL_CREATEDON";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_CREATEDON = " + v_Parameter;

            // The screen name and screen id are always inserted as SQL null, and the master page
            // id always gets Constants.TRUE, whatever the record holds.
            v_Parameter = "null";
            v_Columns += ", VL_P_SCREENNAME";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_P_SCREENNAME = " + v_Parameter;
            v_Parameter = "null";
            v_Columns += ", VL_P_SCREENID";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_P_SCREENID = " + v_Parameter;
            v_Parameter = Constants.TRUE;
            v_Columns += ", VL_P_MASTERPAGEID";
            v_Values += ", " + v_Parameter;
            v_Format += ", VL_P_MASTERPAGEID = " + v_Parameter;

            // Every " = null" in the WHERE clause is rewritten to " is null", because in SQL a
            // comparison with = null never matches a row. Each Substring is safe here because
            // every list always has at least one fragment appended above.
            var dr = await Utils.I(Constants.DATABASE_TABLE_ONLYVERIFICATIONLOGS, v_Columns.Substring(2), v_Values.Substring(2), v_Format.Substring(2), v_Where.Substring(5).Replace(" = null", " is null"));
            return DTO.VerificationLog(dr);
        }


    }
}
