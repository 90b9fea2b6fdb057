/*
 * Partial CRUD members that read processing-action rows and insert processing-exception rows,
 * building query text from Alias string constants and running it through Utils. The short-named
 * readers each build text for Utils.V and map the reader with
 * DTO.VesselOwnershipAppnProcessingAction. RPI validates its input, then builds parallel column,
 * value, parameter and match strings for Utils.I. KPI fetches one action through the parameterized
 * EntryID query at the end of the file and applies the row-version and creator/updater permission
 * checks before returning the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.Security.Claims;
using System.Threading.Tasks;
using System.IO;
// JSON
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
// System Entities
using ErpWeb.Services.Models;
// ALIAS and DATA
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselOwnershipAppnProcessingAction>> LPI()
        {
            // Lists actions using ALL with no arguments.
            var reader = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingAction.ALL());
            return DTO.VesselOwnershipAppnProcessingAction(reader);
        }
        public static async Task<List<VesselOwnershipAppnProcessingAction>> MPI(int EntryID)
        {
            // EntryID is formatted invariantly and appended to the Alias.Sa prefix.
            var reader = await Utils.V(Alias.Sa + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselOwnershipAppnProcessingAction(reader);
        }
        public static async Task<List<VesselOwnershipAppnProcessingAction>> NPI(string pMIN, string pMAX, string pLimit)
        {
            // Each bound must be Alias.NI, compared in lower case, or must parse as an int; the
            // error text names which bound failed. A null argument throws from ToLower instead.
            if (pMIN.ToLower() != Alias.NI && !int.TryParse(pMIN, out int n)) throw new Exception(Alias.ErrYName + Alias.Sf + Alias.ErrIDMinMustBeBlank);
            if (pMAX.ToLower() != Alias.NI && !int.TryParse(pMAX, out n)) throw new Exception(Alias.ErrYName + Alias.Sg + Alias.ErrIDMaxMustBeBlank);
            if (pLimit.ToLower() != Alias.NI && !int.TryParse(pLimit, out n)) throw new Exception(Alias.ErrYName + Alias.Sh + Alias.ErrPageSizeMustBeBlank);
            // The checked strings go into the query unchanged, so an Alias.NI value passes through
            // as text. Example: pMIN "5", pMAX "20" and pLimit "10" give Alias.Sb + "5" + Alias.Sd
            // + "20" + Alias.Si + "10".
            var reader = await Utils.V(Alias.Sb + pMIN + Alias.Sd + pMAX + Alias.Si + pLimit);
            return DTO.VesselOwnershipAppnProcessingAction(reader);
        }
        public static async Task<List<VesselOwnershipAppnProcessingAction>> OPI(string filterWhat, int filterOp, int pageNo)
        {
            // filterOp and pageNo are passed to ALL as its second and third arguments.
            var reader = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingAction.ALL(filterWhat, filterOp, pageNo));
            return DTO.VesselOwnershipAppnProcessingAction(reader);
        }
        public static async Task<List<VesselOwnershipAppnProcessingAction>> PPI(string filterWhat, string hostip, int siteFK, int filterOp, int pageNo)
        {
            // Single quotes in hostip are doubled before concatenation. A null hostip yields null
            // from ?., which concatenation treats as empty. siteFK is appended in invariant
            // format.
            var reader = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingAction.ALL(filterWhat, filterOp, pageNo)
                + Alias.So + hostip?.Replace("'", "''") + Alias.S0 + siteFK.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselOwnershipAppnProcessingAction(reader);
        }
        public static async Task<List<VesselOwnershipAppnProcessingAction>> QPI(string filterWhat, int filterOp, int pageNo, string filterWhat2)
        {
            // filterWhat2 must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(filterWhat2)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingAction.ALL(filterWhat, filterOp, pageNo) + filterWhat2);
            return DTO.VesselOwnershipAppnProcessingAction(reader);
        }
        /// <summary>
        /// Builds four strings in step: sqlvalues, Columns and sqlParams receive every field, while
        /// sqlParamConcat gets only VesselOwnershipAppnFK, ExceptionTypeFK and DateRaised, so only
        /// those three form the match condition handed to Utils.I.
        /// </summary>
        public static async Task<List<VesselOwnershipAppnProcessingException>> RPI(VesselOwnershipAppnProcessingException pVesselOwnershipAppnProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(pVesselOwnershipAppnProcessingException, Utils.CrudAction.Create);
            #region "STORED PROCEDURE TRANSACTION :: CONVERTING OF DTO INTO SQLSTRING"
            string sqlvalues = "";
            string sqlParamConcat = "";
            string value = "";
            string sqlParams = "";
            string Columns = "";

            //...3-Int Nullable Value            
            value = Utils.valNull(pVesselOwnershipAppnProcessingException.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Nullable ints and dates go through valNull, with the true flag for ints.
            sqlvalues += Alias.SComma + value;
            sqlParamConcat += Alias.WhereVesselOwnershipAppnFK + value;
            Columns += Alias.Sl + Alias.SVesselOwnershipAppnFK;
            sqlParams += Alias.ParamVesselOwnershipAppnFK + value;
            //...3-Int Nullable Value
            value = Utils.valNull(pVesselOwnershipAppnProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sqlvalues += Alias.SComma + value;
            sqlParamConcat += Alias.WhereExceptionTypeFK + value;
            Columns += Alias.Sm + Alias.SExceptionTypeFK;
            sqlParams += Alias.ParamExceptionTypeFK + value;
            //...4-DateTime
            value = Utils.valNull(Utils.ToDateString(pVesselOwnershipAppnProcessingException.DateRaised));
            sqlvalues += Alias.SComma + value;
            sqlParamConcat += Alias.WhereDateRaised + value;
            Columns += Alias.Sn + Alias.SDateRaised;
            sqlParams += Alias.ParamDateRaised + value;
            //...4-DateTime
            value = Utils.valNull(Utils.ToDateString(pVesselOwnershipAppnProcessingException.DateResolved));
            sqlvalues += Alias.SComma + value;
            Columns += Alias.So + Alias.SDateResolved;
            sqlParams += Alias.ParamDateResolved + value;
            //...1-String
            value = Utils.valNull(pVesselOwnershipAppnProcessingException.ExceptionNotes);
            sqlvalues += Alias.SComma + value;
            Columns += Alias.Sp + Alias.SExceptionNotes;
            sqlParams += Alias.ParamExceptionNotes + value;
            //...1-String
            value = Utils.valNull(pVesselOwnershipAppnProcessingException.ResolutionNotes);
            sqlvalues += Alias.SComma + value;
            Columns += Alias.Sq + Alias.SResolutionNotes;
            sqlParams += Alias.ParamResolutionNotes + value;
            //...3-Int Nullable Value
            value = Utils.valNull(pVesselOwnershipAppnProcessingException.CreatedBy.ToString(), true);
            sqlvalues += Alias.SComma + value;
            Columns += Alias.Sr + Alias.ColCreatedBy;
            sqlParams += Alias.ParamCreatedBy + value;
            //...4-DateTime
            value = Utils.valNull(Utils.ToDateString(pVesselOwnershipAppnProcessingException.CreatedOn));
            sqlvalues += Alias.SComma + value;
            Columns += Alias.Ss + Alias.ColCreatedOn;
            sqlParams += Alias.ParamCreatedOn + value;
            //...3-Int Nullable Value
            value = Alias.ZEROINT;
            sqlvalues += Alias.SComma + value;
            Columns += Alias.St + Alias.ColActiveFG;
            sqlParams += Alias.ParamActiveFG + value;
            //...3-Int Nullable Value
            value = Alias.ZEROINT;
            sqlvalues += Alias.SComma + value;
            Columns += Alias.Su + Alias.ColDeletedFG;
            sqlParams += Alias.ParamDeletedFG + value;
            //...3-Int Nullable Value
            value = Alias.POneINT;
            sqlvalues += Alias.SComma + value;
            Columns += Alias.Sv + Alias.ColConcurrencyID;
            sqlParams += Alias.ParamConcurrencyID + value;

            // Substring(2) strips the first two characters of the value, column and parameter
            // strings, and Substring(5) the first five of the match string, after which Alias.SI
            // is replaced by Alias.SZERO. Each string holds at least one fragment by this point,
            // so the Substring calls have text to cut.
            var reader = await Utils.I(Alias.Sw, Columns.Substring(2), sqlvalues.Substring(2), sqlParams.Substring(2), sqlParamConcat.Substring(5).Replace(Alias.SI, Alias.SZERO));
                #endregion "STORED PROCEDURE TRANSACTION :: CONVERTING OF DTO INTO SQLSTRING"
            return DTO.VesselOwnershipAppnProcessingException(reader);
        }

        /// <summary>
        /// Requires exactly one stored action for the EntryID and an equal SysRowVersion. When
        /// UpdatedBy and CreatedBy are set and differ, any Config row for the updater returns koa
        /// at once. Otherwise an active, undeleted creator triggers a permission query, and a
        /// missing row or a first cell equal to Alias.SOne throws.
        /// </summary>
        public static async Task<VesselOwnershipAppnProcessingAction> KPI(VesselOwnershipAppnProcessingAction pVesselOwnershipAppnProcessingAction)
        {
            List <VesselOwnershipAppnProcessingAction> koaa = await VesselOwnershipAppnProcessingAction(pVesselOwnershipAppnProcessingAction.EntryID);
            if (koaa == null || koaa.Count != 1) throw new Exception(Alias.ErrYou1 + Alias.ErrSystemDidNotFind + Alias.ErrTheDocument);
            VesselOwnershipAppnProcessingAction koa = koaa[0];
            if (koa.SysRowVersion != pVesselOwnershipAppnProcessingAction.SysRowVersion) throw new Exception(Alias.ErrYY + Alias.ErrCannotMakeChanges1);
            if (pVesselOwnershipAppnProcessingAction.UpdatedBy != null && koa.CreatedBy != null && koa.CreatedBy.Value != pVesselOwnershipAppnProcessingAction.UpdatedBy.Value)
            {
                List<Config> cc = await DTO.Config(Alias.ErrAreYou2 + pVesselOwnershipAppnProcessingAction.UpdatedBy.Value + Alias.ErrYYouCanNotAuthenticate);
                if (cc != null && cc.Count > 0) return koa;
                // The user lookup text combines the session user id and session id with the
                // creator id and two literal 1s.
                List<UserData> uu = await DTO.UserData(Alias.S1
                    + Utils.GetSessionValue(Sessions.UserEntryID
                    ) + Alias.S2 + Utils.GetSessionValue(Sessions.SessionID
                    ) + Alias.SDot +
                    Alias.S3 + koa.CreatedBy.Value + Alias.SNoLimit + 1 + Alias.S4 + 1);
                // If the creator is missing, inactive or deleted, the permission query is skipped
                // and koa is returned.
                if (uu != null && uu.Count > 0 && uu[0].IsActive == true && uu[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync(Alias.S5
                        + pVesselOwnershipAppnProcessingAction.UpdatedBy.Value + Alias.SComma + koa.CreatedBy.Value + Alias.S6, false);
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Alias.SOne)
                        throw new Exception(Alias.ErrYouCannotAuthenticate);
                    dt = null;
                }
                cc = null; uu = null;
            }
            return koa;
        }

        public static async Task<List<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingAction(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than concatenated into the text.
            return DTO.VesselOwnershipAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselOwnershipAppnProcessingAction] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
