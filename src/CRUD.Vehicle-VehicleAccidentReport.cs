/*
 * Queries Vehicle rows and creates, checks, edits, deletes and reads VehicleAccidentReport rows.
 * NEW validates the report, then fills four parallel strings (fields, values, assignments and a
 * condition on location and date) for one call. VERIFY loads the stored report and enforces the
 * row version and creator rules. EDIT and DELETE both call VERIFY first, then use EntryID as their
 * only condition. EDIT sends only the columns whose formatted text differs from the stored record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using static ErpWeb.Services.Models.DTO;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Vehicle>> Vehicle(string WHERE, string FieldName, int FieldValue, int Page, int PageSize)
        {
            // FieldName and the value are concatenated with no separator or operator added, so the
            // caller supplies both. For example, " AND VehicleTypeFK = " with 3 yields "... AND
            // VehicleTypeFK = 3".
            return DTO.Vehicle(await Utils.V(ErpWeb.Services.Models.Vehicle.ALL(WHERE, Page, PageSize) + "" + FieldName + "" +
                FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }


        public static async Task<List<Vehicle>> Vehicle(string WHERE, int Page, int PageSize, string ORDERBY)
        {
            // ORDERBY is appended directly after the ALL(...) query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(ORDERBY)) throw new Exception("Invalid filter");
            return DTO.Vehicle(await Utils.V(ErpWeb.Services.Models.Vehicle.ALL(WHERE, Page, PageSize) + ORDERBY));
        }


        public static async Task<List<VehicleAccidentReport>> NEW(VehicleAccidentReport C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string SQLFIELDS = "";

            string SQLWHERE = "";

            // F is a scratch value reused for each field. Each field's text must be added to every
            // list before F is reassigned.
            string F = "";

            string SQLVALUES = "";

            string SQLSET = "";

            F = Utils.valNull(C.AccidentLocation.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // Only AccidentLocation and DateOfAccident go into SQLWHERE, so together they form the
            // condition passed with the insert lists.
            SQLWHERE += " and [AccidentLocation]=" + F;
            SQLVALUES += ", " + F;
            SQLFIELDS += ", [AccidentLocation]";
            SQLSET += ",[AccidentLocation]=" + F;

            F = Utils.valNull(Utils.ToDateString(C.DateOfAccident));

            SQLWHERE += " and [DateOfAccident]=" + F;
            SQLVALUES += ", " + F;
            SQLFIELDS += ", [DateOfAccident]";
            SQLSET += ",[DateOfAccident]=" + F;

            F = Utils.valNull(C.Notes);

            // Notes and the audit fields go into the field, value and assignment lists only, never
            // into the condition.
            SQLVALUES += ", " + F;
            SQLFIELDS += ", [Notes]";
            SQLSET += ",[Notes]=" + F;

            F = Utils.valNull(C.CreatedBy.ToString(), true);

            SQLVALUES += ", " + F;
            SQLFIELDS += ", [CreatedBy]";
            SQLSET += ",[CreatedBy]=" + F;

            F = Utils.valNull(Utils.ToDateString(C.CreatedOn));

            SQLVALUES += ", " + F;
            SQLFIELDS += ", [CreatedOn]";
            SQLSET += ",[CreatedOn]=" + F;

            // UpdatedBy and UpdatedOn are fixed to null and IsDeleted to 0 for every new report.
            F = "null";

            SQLVALUES += ", " + F;
            SQLFIELDS += ", [UpdatedBy]";
            SQLSET += ",[UpdatedBy]=" + F;

            F = "null";

            SQLVALUES += ", " + F;
            SQLFIELDS += ", [UpdatedOn]";
            SQLSET += ",[UpdatedOn]=" + F;

            F = "0";

            SQLVALUES += ", " + F;
            SQLFIELDS += ", [IsDeleted]";
            SQLSET += ",[IsDeleted]=" + F;

            // Substring(2) removes ", " from the field and value lists, Substring(1) removes ","
            // from the assignments (which have no space), and Substring(5) removes " and " from
            // the condition.
            return DTO.VehicleAccidentReport(await Utils.I("[dbo].[VehicleAccidentReport]",
                SQLFIELDS.Substring(2),
                SQLVALUES.Substring(2),
                SQLSET.Substring(1),
                SQLWHERE.Substring(5).Replace(" and ", " and ")));
        }


        /// <summary>
        /// Returns the stored report when exactly one row exists, its SysRowVersion matches, and
        /// either the updater is the creator or the checks below pass. A Config row for the updater
        /// returns the report immediately.
        /// </summary>
        public static async Task<VehicleAccidentReport> VERIFY(VehicleAccidentReport C)
        {
            List<VehicleAccidentReport> L;

            VehicleAccidentReport c;

            L = await CRUD.VehicleAccidentReport(C.EntryID);

            // Zero rows and duplicate rows both give the same "not found" error.
            if (L == null || L.Count != 1) throw new Exception("Record not found, please refresh list and retry operation.");

            c = L[0];

            // The caller's SysRowVersion must equal the stored one, or the call fails as a
            // concurrent change.
            if (c.SysRowVersion != C.SysRowVersion) throw new Exception("Record has been modified by another user, please refresh and retry operation.");

            // Runs only when UpdatedBy and the stored CreatedBy are both set and differ.
            if (C.UpdatedBy.HasValue && c.CreatedBy.HasValue)
                if (c.CreatedBy.Value != C.UpdatedBy.Value)
                {
                    List<Config> CFG;

                    CFG = await DTO.Config("select EntryID, IsGlobal, ConfigText, ConfigValue from Config where EntryID=" +
        C.UpdatedBy.Value.ToString() + "");

                    if (CFG != null && CFG.Count > 0)
                        return c;

                    List<UserData> UD;

                    // Searches by the session id, the creator's id, and TableID and TableEntryID
                    // both equal to 1.
                    UD = await DTO.UserData("select top " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " * from UserData where SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "' and EntryID=" + c.CreatedBy.Value.ToString() + " and TableID=" + 1.ToString() +
                        " and TableEntryID=" + 1.ToString());

                    // Only an active, non-deleted user row leads to the further check. Otherwise
                    // the method goes on to return the stored report.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        DataTable D;

                        D = await Utils.GetDTAsync("" + C.UpdatedBy.Value.ToString() + "" + c.CreatedBy.Value.ToString() + "");


                        // Unlike the checks in the other files, here a first cell of "1", a null
                        // table or no rows raises the exception.
                        if (D == null || D.Rows.Count == 0 || D.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You can not create vehicle accident report for this user.");
                        }

                        D = null;
                    }

                    UD = null;

                    CFG = null;
                }

            return c;
        }


        public static async Task<List<VehicleAccidentReport>> EDIT(VehicleAccidentReport C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string SQLSET = "";

            string SQLWHERE = "";

            string F = "";

            string F1 = "";

            // VERIFY must succeed before any comparison. Its result DBC is the baseline that
            // decides which columns change.
            VehicleAccidentReport DBR = await CRUD.VERIFY(C);

            VehicleAccidentReport DBC = DBR;

            DBR = null;

            // EntryID alone forms the update condition.
            F = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            SQLWHERE += " and [EntryID]=" + F;

            F = Utils.valNull(C.AccidentLocation.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            F1 = Utils.valNull(DBC.AccidentLocation.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // A column is written only when its formatted text differs from the stored value.
            // CreatedBy and CreatedOn are never compared or written.
            if (F != F1)
                SQLSET += ",[AccidentLocation]=" + F;

            F = Utils.valNull(Utils.ToDateString(C.DateOfAccident));

            F1 = Utils.valNull(Utils.ToDateString(DBC.DateOfAccident));

            if (F != F1)
                SQLSET += ",[DateOfAccident]=" + F;

            F = Utils.valNull(C.Notes);

            F1 = Utils.valNull(DBC.Notes);

            if (F != F1)
                SQLSET += ",[Notes]=" + F;

            F = Utils.valNull(C.UpdatedBy.ToString(), true);

            F1 = Utils.valNull(DBC.UpdatedBy.ToString(), true);

            if (F != F1)
                SQLSET += ",[UpdatedBy]=" + F;

            F = Utils.valNull(Utils.ToDateString(C.UpdatedOn));

            F1 = Utils.valNull(Utils.ToDateString(DBC.UpdatedOn));

            if (F != F1)
                SQLSET += ",[UpdatedOn]=" + F;

            F = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            F1 = Utils.valNull(DBC.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            if (F != F1)
                SQLSET += ",[IsDeleted]=" + F;

            // Returns null without a database call when no column changed.
            if (SQLSET == "")
                return null;

            // Substring(1) drops the leading comma from the assignments, and Substring(5) drops "
            // and " from the condition, leaving "[EntryID]=<id>".
            return DTO.VehicleAccidentReport(await Utils.K("[dbo].[VehicleAccidentReport]",
                SQLSET.Substring(1),
                SQLWHERE.Substring(5).Replace(" and ", " and ")));
        }


        public static async Task<int> DELETE(VehicleAccidentReport C)
        {
            // Validation with the Delete action runs first, then VERIFY. Either one can throw and
            // stop the delete.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string SQLDelete = "";

            string Fv = "";

            VehicleAccidentReport D = await CRUD.VERIFY(C);

            Fv = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Fv))
                Fv = "null";

            SQLDelete += " and [EntryID]=" + Fv;

            // The condition reduces to "[EntryID]=<id>", e.g. "[EntryID]=7".
            return await Utils.M("[dbo].[VehicleAccidentReport]", SQLDelete.Substring(5).Replace(" and ", " and "));
        }


        public static async Task<List<VehicleAccidentReport>> VehicleAccidentReport()
        {
            // Returns the first default page with an empty condition.
            return DTO.VehicleAccidentReport(await Utils.V(ErpWeb.Services.Models.VehicleAccidentReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        public static async Task<List<VehicleAccidentReport>> VehicleAccidentReport(int EntryID)
        {
            // Lists the columns explicitly, including SysRowVersion, which VERIFY compares against
            // the caller's value.
            return DTO.VehicleAccidentReport(await Utils.V(
                "SELECT [EntryID],[AccidentLocation],[DateOfAccident],[Notes],[SysRowVersion],[CreatedBy],[CreatedOn]," +
                "[UpdatedBy],[UpdatedOn],[IsDeleted] " +
                "FROM [dbo].[VehicleAccidentReport] WHERE [EntryID]=" + Utils.valNull(EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true)));
        }
    }
}
