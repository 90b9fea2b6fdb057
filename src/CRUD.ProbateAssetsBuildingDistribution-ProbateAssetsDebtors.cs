/*
 * Reads ProbateAssetsBuildingDistribution rows in several ways, and each reader builds a query
 * text, awaits V on it and maps the result with DTO.ProbateAssetsBuildingDistribution.
 * ProbateAssetsBuildingDistributionForUpdate reloads one stored record, rejects it if the row
 * version differs, and checks whether the updating user may change a record created by someone
 * else. ProbateAssetsDebtorsCreate runs BusinessLogic validation first. It then builds column,
 * value, update and condition fragments in step, field by field, and trims their leading
 * separators before passing them to I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.DTO;
using static ErpWeb.Services.Models.Common;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using A;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
       
        #region async calls

        public async static Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution()
        {
            // Empty term with the default page number and page size, so only the first page is
            // returned.
            return DTO.ProbateAssetsBuildingDistribution(await V(ErpWeb.Services.Models.ProbateAssetsBuildingDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the digits carry no
            // culture-specific signs.
            return DTO.ProbateAssetsBuildingDistribution(await V(OTWB.B(2389745) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution(string FirstFK, string SecondFK)
        {
            int parsed;
            // Each key must either equal the OTWB.B(1525) text after lowering, or parse as an int,
            // or the method throws before any query is sent. A null key fails at ToLower with a
            // NullReferenceException.
            if (FirstFK.ToLower() != OTWB.B(1525) && !int.TryParse(FirstFK, out parsed))
                throw new Exception(OTWB.B(2389899));
            if (SecondFK.ToLower() != OTWB.B(1525) && !int.TryParse(SecondFK, out parsed))
                throw new Exception(OTWB.B(2388797));

            return DTO.ProbateAssetsBuildingDistribution(await V(OTWB.B(2390006) + FirstFK + OTWB.B(2388292) + SecondFK));
        }

        public async static Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution(string Term, int pageindex, int pagesize)
        {
            return DTO.ProbateAssetsBuildingDistribution(await V(ErpWeb.Services.Models.ProbateAssetsBuildingDistribution.ALL(Term, pageindex, pagesize)));
        }

        public async static Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution(string Term, string FieldName, int FieldValue, int pageindex, int pagesize)
        {
            // FieldName must pass IsColumnName before it is appended. FieldValue is an int
            // formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.ProbateAssetsBuildingDistribution(await V(ErpWeb.Services.Models.ProbateAssetsBuildingDistribution.ALL(Term, pageindex, pagesize) + OTWB.B(1493668) + FieldName + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution(string Term, int pageindex, int pagesize, string Filter)
        {
            // Filter is appended verbatim after the ALL text, and only once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.ProbateAssetsBuildingDistribution(await V(ErpWeb.Services.Models.ProbateAssetsBuildingDistribution.ALL(Term, pageindex, pagesize) + Filter));
        }

        public static async Task<ProbateAssetsBuildingDistribution> ProbateAssetsBuildingDistributionForUpdate(ProbateAssetsBuildingDistribution CRUD)
        {
            // Exactly one stored row must come back for the posted EntryID. Null or any other
            // count throws.
            var GG = await ProbateAssetsBuildingDistribution(CRUD.EntryID);
            if (GG == null || GG.Count != 1) throw new Exception(OTWB.B(1492669));
            var WRITE = GG[0];

            // Optimistic concurrency: if the stored SysRowVersion differs from the posted one, the
            // row changed after the caller read it.
            if (WRITE.SysRowVersion != CRUD.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // Ownership checks run only when both UpdatedBy and CreatedBy have values and differ.
            // Otherwise the stored record is returned at once.
            if (CRUD.UpdatedBy != null && WRITE.CreatedBy != null && WRITE.CreatedBy.Value != CRUD.UpdatedBy.Value) // do not allow other to update record
            {
                var CFG = await DTO.Config(OTWB.B(14533) + CRUD.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row for the updating user skips the creator and permission checks.
                if (CFG != null && CFG.Count > 0)
                    return WRITE;

                // Session values fall back to the OTWB.B(1525) text when absent. The two trailing
                // 1 values are formatted into the query text.
                var WRITEUSER = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + WRITE.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                // If the creator is not found, is inactive or is deleted, no permission query runs
                // and the edit is allowed.
                if (WRITEUSER != null && WRITEUSER.Count > 0 && WRITEUSER[0].IsActive && !WRITEUSER[0].IsDeleted)
                {
                    var OverridePermission = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + CRUD.UpdatedBy.Value.ToString() + OTWB.B(2226) + WRITE.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                    // The update is refused when the permission result is null, has no rows, or
                    // its first cell equals the OTWB.B(1534) text.
                    if ((OverridePermission == null || OverridePermission.Rows.Count == 0 || OverridePermission.Rows[0][0].ToString() == OTWB.B(1534)))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            // Returns the stored record, not the posted one.
            return WRITE;

        }

        public async static Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtorsCreate(ProbateAssetsDebtors CRUD)
        {
            // Validation runs before any text is built, so a validation failure sends nothing.
            await BusinessLogic.ValidateBeforePost(CRUD, MyCode.Utils.CrudAction.Create);

            // Five accumulators grow in step, one block per field. Condition only gets ProbateFK,
            // CustomerFK and DateDue, while the others get every field.
            string Columns = "";
            string Condition = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            Value = valNull(CRUD.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            Condition = Condition + OTWB.B(2013221) + Value;
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(2013256);
            Updates = Updates + OTWB.B(2013279) + Value;

            Value = valNull(CRUD.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            Condition = Condition + OTWB.B(1540242) + Value;
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1498183);
            Updates = Updates + OTWB.B(1498208) + Value;

            Value = valNull(CRUD.AmountReceivable.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(2390192);
            Updates = Updates + OTWB.B(2390229) + Value;

            Value = valNull(ToDateString(CRUD.DateDue));
            Condition = Condition + OTWB.B(2209966) + Value;
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(2209997);
            Updates = Updates + OTWB.B(2210016) + Value;

            Value = valNull(CRUD.Notes);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1493949);
            Updates = Updates + OTWB.B(1493964) + Value;

            Value = valNull(CRUD.ProbateAttachmentFK.ToString(), true);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(2387662);
            Updates = Updates + OTWB.B(2387705) + Value;

            Value = valNull(CRUD.CreatedBy.ToString(), true);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1492285);
            Updates = Updates + OTWB.B(1492308) + Value;

            Value = valNull(ToDateString(CRUD.CreatedOn));
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1492337);
            Updates = Updates + OTWB.B(1492360) + Value;

            // The last three columns take fixed OTWB.B literals instead of values from CRUD.
            Value = OTWB.B(1525);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1492389);
            Updates = Updates + OTWB.B(1492412) + Value;

            Value = OTWB.B(1525);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1492441);
            Updates = Updates + OTWB.B(1492464) + Value;

            Value = OTWB.B(1534);
            Values = Values + OTWB.B(2226) + Value;
            Columns += OTWB.B(1492493);
            Updates = Updates + OTWB.B(1492516) + Value;

            // Substring(2) on Columns, Values and Updates and Substring(5) on Condition drop fixed
            // counts of leading characters. Each first fragment therefore has to start with a
            // separator of exactly that length.
            return DTO.ProbateAssetsDebtors(await MyCode.Utils.I(OTWB.B(2390272), Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

    }
    #endregion






}
