/*
 * Reads payment-gateway link rows, guards their updates, and inserts and updates payment rows,
 * mapping each result through DTO.PgLinks or DTO.PgPayment. PgLinks(PgLinks) writes nothing. It
 * loads the stored row by EntryID, applies the same row-version and creator checks as the other
 * guards in this class, and returns the stored row. PgPayment validates a new payment and hands
 * the column, value and key-filter strings it builds field by field to Utils.I. PgPaymentUpdate
 * validates, compares SysRowVersion with the stored row, writes every listed field through Utils.K
 * and reads the row back. Query and message text comes largely from OTWB.B calls, joined with
 * checked caller values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PgLinks>> PgLinks()
        {
            // The default listing passes an empty first argument to PgLinks.ALL, with the default
            // page number and size.
            var DR = await Utils.V(ErpWeb.Services.Models.PgLinks.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PgLinks(DR);
        }
        //-----------
        public static async Task<PgLinks> PgLinks(PgLinks obj)
        {
            // Loads the stored link through PgLinks(int), and anything but exactly one row throws.
            List<ErpWeb.Services.Models.PgLinks> list = await CRUD.PgLinks(obj.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            ErpWeb.Services.Models.PgLinks objDB = list[0];

            // A SysRowVersion that differs from the stored one means the row was saved since the
            // caller read it, and the update is refused.
            if (objDB.SysRowVersion != obj.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            else if (obj.UpdatedBy.HasValue == true && objDB.CreatedBy.HasValue == true && objDB.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // This is reached only when the updater and creator are both set and differ. A
                // non-empty config result for the updater skips the rest and returns the stored
                // row.
                List<Config> dtConfig = await (DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)));
                if (dtConfig == null || dtConfig.Count == 0)
                {
                    // The session ids fall back to OTWB.B(1525) when absent. The creator's id and
                    // two 1 values complete the lookup text.
                    List<ErpWeb.Services.Models.UserData> dtUD = await (DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + objDB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString()));
                    // Only an active, non-deleted creator leads to the query on the updater and
                    // creator ids. A missing or inactive creator passes.
                    if (dtUD != null && dtUD.Count > 0 && dtUD[0].IsActive && !dtUD[0].IsDeleted)
                    {
                        DataTable DataTable = await (Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + objDB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", ""));
                        // A null table, no rows, or a first cell equal to OTWB.B(1534) refuses the
                        // update.
                        if (DataTable == null || DataTable.Rows.Count == 0 || ((DataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534)) == true))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }

                        DataTable = null;
                    }
                    dtUD = null;
                }
                dtConfig = null;
            }

            // Every passing path returns the row as stored, not the posted object.
            return objDB;
        }

        //------------
        public static async Task<List<ErpWeb.Services.Models.PgLinks>> PgLinks(string Fields, int Top, int Skip)
        {
            // The three arguments are handed to PgLinks.ALL positionally, in the order given.
            SqlDataReader DataTable = await (Utils.V(ErpWeb.Services.Models.PgLinks.ALL(Fields, Top, Skip)));
            return DTO.PgLinks(DataTable);
        }

        //----------
        public static async Task<List<PgLinks>> PgLinks(int top)
        {
            // top is rendered with the invariant culture and appended to the fixed query text.
            SqlDataReader DataTable = await (Utils.V(global::A.OTWB.B(2286922) + top.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return DTO.PgLinks(DataTable);
        }
        //-----------
        public static async Task<List<ErpWeb.Services.Models.PgLinks>> PgLinks(string SchemeId, string Reference)
        {
            // SchemeId and Reference are joined into the query unquoted, so each must parse as an
            // int unless its lower-cased text equals OTWB.B(1525). A null argument throws at
            // ToLower.
            if (SchemeId.ToLower() != global::A.OTWB.B(1525))
            { int i; if (!int.TryParse(SchemeId, out i)) { throw new Exception(global::A.OTWB.B(2286977)); } }

            if (Reference.ToLower() != global::A.OTWB.B(1525))
            { int i; if (!int.TryParse(Reference, out i)) { throw new Exception(global::A.OTWB.B(2287054)); } }
            SqlDataReader DataTable = await (Utils.V(global::A.OTWB.B(2287137) + SchemeId + global::A.OTWB.B(2286796) + Reference));
            return DTO.PgLinks(DataTable);
        }
        //---------
        public static async Task<List<ErpWeb.Services.Models.PgLinks>> PgLinks(string Fields, string PgSourceFK, int AssociatedFK, int Top, int Skip)
        {
            int sourceFK;
            // The parsed int, not the raw text, goes into the query. For example, " +12 " passes
            // int.TryParse and is written as 12.
            if (!int.TryParse(PgSourceFK, out sourceFK)) { throw new Exception("PgSourceFK must be a number."); }
            SqlDataReader DataTable = await (Utils.V(ErpWeb.Services.Models.PgLinks.ALL(Fields, Top, Skip) + global::A.OTWB.B(1493668) + sourceFK.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(1493675) + AssociatedFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return DTO.PgLinks(DataTable);
        }
        //-------------
        /// <param name="whereClause">without where </param>

        public static async Task<List<ErpWeb.Services.Models.PgLinks>> PgLinks(string Fields, int Top, int Skip, string whereClause)
        {
            // whereClause is given without the word where and is appended as is, so
            // IsFilterCondition must accept it first.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader DataTable = await (Utils.V(ErpWeb.Services.Models.PgLinks.ALL(Fields, Top, Skip) + whereClause));
            return DTO.PgLinks(DataTable);
        }

        public async static Task<List<ErpWeb.Services.Models.PgPayment>> PgPayment(PgPayment obj)
        {
            string ColNames = "";
            string keyFilter = "";
            string c1 = "";
            string values = "";
            string val = "";
            // Validation runs before any SQL text is built, so a rejected payment reaches no
            // database call.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            ColNames = "";
            keyFilter = "";
            c1 = "";
            values = "";
            val = "";

            // Id is the only field added to keyFilter, so it alone forms the key condition handed
            // to Utils.I.
            val = Utils.valNull(obj.Id);
            keyFilter += global::A.OTWB.B(2287240) + val;
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1877223);
            values += global::A.OTWB.B(1877232) + val;

                val = Utils.valNull(obj.ActionId);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(2287261);
                values += global::A.OTWB.B(2287282) + val;
            
            // Each step adds the value to c1 behind a separator, a fixed OTWB.B piece to ColNames,
            // and another piece followed by the value to values. Amount, CurrencyFK, IsApproved
            // and IsFlagged use the invariant culture, so their text does not depend on the thread
            // culture.
            val = Utils.valNull(obj.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1501457);
            values += global::A.OTWB.B(1501474) + val;

                val = Utils.valNull(obj.CurrencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(1506533);
                values += global::A.OTWB.B(1506558) + val;
            
            val = Utils.valNull(obj.IsApproved.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287309);
            values += global::A.OTWB.B(2287334) + val;

                val = Utils.valNull(obj.Status);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(1953382);
                values += global::A.OTWB.B(1953399) + val;
            
            // AuthCode, ResponseCode, PgSourceFK, PgProcessingFK, Eci, PgLinksFK and CreatedBy are
            // rendered with plain ToString() and the true flag of valNull.
            val = Utils.valNull(obj.AuthCode.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287365);
            values += global::A.OTWB.B(2287386) + val;

            val = Utils.valNull(obj.ResponseCode.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1868959);
            values += global::A.OTWB.B(1868988) + val;

                val = Utils.valNull(obj.ResponseSummary);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(2287413);
                values += global::A.OTWB.B(2287448) + val;

                val = Utils.valNull(obj.ThreeDS);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(2287489);
                values += global::A.OTWB.B(2287508) + val;
            
            val = Utils.valNull(obj.IsFlagged.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287533);
            values += global::A.OTWB.B(2287556) + val;

            val = Utils.valNull(obj.PgSourceFK.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287585);
            values += global::A.OTWB.B(2287610) + val;

                // ProcessedOn and CreatedOn go through Utils.ToDateString before valNull.
                val = Utils.valNull(Utils.ToDateString(obj.ProcessedOn));
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(2287641);
                values += global::A.OTWB.B(2287668) + val;

                val = Utils.valNull(obj.Reference);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(1962711);
                values += global::A.OTWB.B(1962734) + val;
            
            val = Utils.valNull(obj.PgProcessingFK.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287701);
            values += global::A.OTWB.B(2287734) + val;

            val = Utils.valNull(obj.Eci.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287773);
            values += global::A.OTWB.B(2287784) + val;

                val = Utils.valNull(obj.SchemeId);
                c1 += global::A.OTWB.B(2226) + val;
                ColNames += global::A.OTWB.B(2287801);
                values += global::A.OTWB.B(2287822) + val;
            
            val = Utils.valNull(obj.PgLinksFK.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(2287849);
            values += global::A.OTWB.B(2287872) + val;

            val = Utils.valNull(obj.CreatedBy.ToString(),true);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1492285);
            values += global::A.OTWB.B(1492308) + val;

            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1492337);
            values += global::A.OTWB.B(1492360) + val;

            // The last three columns take fixed OTWB.B values, so a new payment never carries
            // posted values for them.
            val = global::A.OTWB.B(1525);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1492389);
            values += global::A.OTWB.B(1492412) + val;

            val = global::A.OTWB.B(1525);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1492441);
            values += global::A.OTWB.B(1492464) + val;

            val = global::A.OTWB.B(1534);
            c1 += global::A.OTWB.B(2226) + val;
            ColNames += global::A.OTWB.B(1492493);
            values += global::A.OTWB.B(1492516) + val;
            
            // Substring(2) trims the first separator from ColNames, c1 and values, and
            // Substring(5) trims it from keyFilter. keyFilter then has one OTWB.B value replaced
            // by another. Utils.I takes its first argument from OTWB.B(2287901).
            SqlDataReader DataTable = await ( Utils.I(global::A.OTWB.B(2287901), ColNames.Substring(2),c1.Substring(2),values.Substring(2),keyFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return DTO.PgPayment(DataTable);
            
        }

        public async static Task<List<ErpWeb.Services.Models.PgPayment>> PgPaymentUpdate(PgPayment obj)
        {

            string c1 = "";
            string val = "";

            // Validation with CrudAction.Update runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Update);
            
            c1 = "";
            val = "";
            // Reads the stored payment by EntryID and takes its first element. An empty list
            // throws at the index before the version check.
            PgPayment objpayment = (await (DTO.PgPayment(global::A.OTWB.B(1493549) + obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture))))[0];
            // A SysRowVersion that differs from the stored one throws ResCRUD.ConcurrentDBUpdate,
            // and nothing is written.
            if (objpayment.SysRowVersion.CompareTo(obj.SysRowVersion) != 0) { throw new Exception(ErpWeb.Services.Models.ResCRUD.ConcurrentDBUpdate); }


            // Every listed field is written whether or not it changed. CreatedBy, CreatedOn,
            // UpdatedBy, UpdatedOn and IsDeleted are not in the set text.
            val = Utils.valNull(obj.Id);
            c1 += "," + global::A.OTWB.B(2287734) + val;

            val = Utils.valNull(obj.ActionId);
            c1 += "," + global::A.OTWB.B(1953440) + val;

            val = Utils.valNull(obj.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c1 += "," + global::A.OTWB.B(1501457) + val;

            val = Utils.valNull(obj.CurrencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c1 += "," + global::A.OTWB.B(1506533) + val;

            val = Utils.valNull(obj.IsApproved.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c1 += "," + global::A.OTWB.B(2286478) + val;

            val = Utils.valNull(obj.Status);
            c1 += "," + global::A.OTWB.B(2286495) + val;

            val = Utils.valNull(obj.AuthCode.ToString(), true);
            c1 += "," + global::A.OTWB.B(2286514) + val;

            val = Utils.valNull(obj.ResponseCode.ToString(), true);
            c1 += "," + global::A.OTWB.B(1868993) + val;

            val = Utils.valNull(obj.ResponseSummary);
            c1 += "," + global::A.OTWB.B(2287447) + val;

            val = Utils.valNull(obj.ThreeDS);
            c1 += "," + global::A.OTWB.B(2287488) + val;

            val = Utils.valNull(obj.IsFlagged.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c1 += "," + global::A.OTWB.B(2287538) + val;

            val = Utils.valNull(obj.PgSourceFK.ToString(), true);
            c1 += "," + global::A.OTWB.B(2287562) + val;

            val = Utils.valNull(Utils.ToDateString(obj.ProcessedOn));
            c1 += "," + global::A.OTWB.B(2287613) + val;

            val = Utils.valNull(obj.Reference);
            c1 += "," + global::A.OTWB.B(1962751) + val;

            val = Utils.valNull(obj.PgProcessingFK.ToString(), true);
            c1 += "," + global::A.OTWB.B(2287701) + val;

            val = Utils.valNull(obj.Eci.ToString(), true);
            c1 += "," + global::A.OTWB.B(2287777) + val;

            val = Utils.valNull(obj.SchemeId);
            c1 += "," + global::A.OTWB.B(2287804) + val;

            val = Utils.valNull(obj.PgLinksFK.ToString(), true);
            c1 += "," + global::A.OTWB.B(2287849) + val;




            // The set text starts with a comma, which Substring(1) drops. The condition is an
            // OTWB.B prefix followed by the EntryID in invariant digits.
            await ( Utils.K(MyCode.Tables.PgPayment, c1.Substring(1), global::A.OTWB.B(1492134) + obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)  ));
            // The returned list is the row as stored after the write. Its SysRowVersion is the one
            // the check above compares on the caller's next update.
            return await (DTO.PgPayment(global::A.OTWB.B(1493549) + obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));// added for concurrency
        }
    }
}//Namespace closed
