/*
 * Inserts TaxRate rows and reads TaxPayerIdentification rows. Each method builds SQL text, runs it
 * through Utils.I or Utils.V, and converts the returned reader into a list with the matching DTO
 * method. The insert awaits BusinessLogic.ValidateBeforePost before it builds anything. It then
 * fills several text lists in parallel and passes them all to Utils.I in one call.
 * ValidateForUpdate reloads a TaxPayerIdentification row by EntryID and compares SysRowVersion
 * with the caller's copy. When a user other than the creator is updating, it also runs user and
 * module lookups before returning the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// A failed validation throws before any SQL text exists. Each field is added to four
        /// lists: FP holds column names, FR holds values, FO holds "column=value" pairs and FS
        /// holds " AND column=value" conditions. Only TaxTypeFK, TaxAuthorityFK, StartYear and
        /// StartMonth go into FS. The other columns are written but are not part of the condition
        /// passed to Utils.I.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxRate>> InsertTaxRate(TaxRate EL)
        {
            await BusinessLogic.ValidateBeforePost(EL, Utils.CrudAction.Create);

            // Every fragment begins with ", " or " AND " so that fields can be appended the same
            // way. The Substring calls before Utils.I remove that leading separator.
            string FO = "";
            string FP = "";
            string FQ = "";
            string FR = "";
            string FS = "";

            // The invariant culture makes the number's text independent of the server locale.
            FQ = Utils.valNull(EL.TaxTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FP = FP + ", [TaxTypeFK]";
            FR = FR + ", " + FQ;
            FO += ", TaxTypeFK=" + FQ;
            FS = FS + " AND TaxTypeFK=" + FQ;

            FQ = Utils.valNull(EL.TaxAuthorityFK.ToString(), true);
            FP = FP + ", [TaxAuthorityFK]";
            FR = FR + ", " + FQ;
            FO += ", TaxAuthorityFK=" + FQ;
            FS = FS + " AND TaxAuthorityFK=" + FQ;

            FQ = Utils.valNull(EL.AppliedRate.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FP = FP + ", [AppliedRate]";
            FR = FR + ", " + FQ;
            FO += ", AppliedRate=" + FQ;

            FQ = Utils.valNull(EL.StartYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FP = FP + ", [StartYear]";
            FR = FR + ", " + FQ;
            FO += ", StartYear=" + FQ;
            FS = FS + " AND StartYear=" + FQ;

            FQ = Utils.valNull(EL.StartMonth.ToString(), true);
            FP = FP + ", [StartMonth]";
            FR = FR + ", " + FQ;
            FO += ", StartMonth=" + FQ;
            FS = FS + " AND StartMonth=" + FQ;

            FQ = Utils.valNull(EL.CreatedBy.ToString(), true);
            FP = FP + ", [CreatedBy]";
            FR = FR + ", " + FQ;
            FO += ", CreatedBy=" + FQ;

            // CreatedOn is formatted by Utils.ToDateString, and valNull is called without the
            // second argument that the numeric fields pass.
            FQ = Utils.valNull(Utils.ToDateString(EL.CreatedOn));
            FP = FP + ", [CreatedOn]";
            FR = FR + ", " + FQ;
            FO += ", CreatedOn=" + FQ;

            // SysCompanyFk and SysCurrentPeriod are always written as literal 1, and IsDeleted as
            // 0, whatever EL holds.
            FQ = "1";
            FP = FP + ", [SysCompanyFk]";
            FR = FR + ", " + FQ;
            FO += ", SysCompanyFk=" + FQ;

            FQ = "1";
            FP = FP + ", [SysCurrentPeriod]";
            FR = FR + ", " + FQ;
            FO += ", SysCurrentPeriod=" + FQ;

            FQ = "0";
            FP = FP + ", [IsDeleted]";
            FR = FR + ", " + FQ;
            FO += ", IsDeleted=" + FQ;

            // Substring(2) removes the leading ", " from the three comma lists. Substring(5)
            // removes the five characters of " AND " from the condition, so " AND TaxTypeFK=3 AND
            // ..." becomes "TaxTypeFK=3 AND ...". Every list has at least one entry at this point,
            // so Substring always has text to cut.
            SqlDataReader FG = await Utils.I("TaxRate", FP.Substring(2), FR.Substring(2), FO.Substring(2), FS.Substring(5));

            return DTO.TaxRate(FG);
        }
        /// <summary>
        /// Returns the default page: an empty first argument to ALL with Utils.PageNumberDefault
        /// and Utils.PageSizeDefault.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxPayerIdentification>> TaxPayerIdentification()
        {
            SqlDataReader E = await Utils.V(ErpWeb.Services.Models.TaxPayerIdentification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TaxPayerIdentification(E);

        }
        /// <summary>
        /// Columns and Condition are joined with no separator and run as they are. The caller must
        /// supply complete SQL, including any spaces between the parts.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxPayerIdentification>> TaxPayerIdentification(string Columns, string Condition)
        {
            SqlDataReader E = await Utils.V("" + Columns + "" + Condition);

            return DTO.TaxPayerIdentification(E);

        }
        /// <summary>
        /// TIA, the page P and the page size S are passed to ALL unchanged.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxPayerIdentification>> TaxPayerIdentification(string TIA, int P, int S)
        {
            SqlDataReader E = await Utils.V(ErpWeb.Services.Models.TaxPayerIdentification.ALL(TIA, P, S));

            return DTO.TaxPayerIdentification(E);

        }


        /// <summary>
        /// ValidateForUpdate relies on this query returning exactly one row for an existing
        /// EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxPayerIdentification>> TaxPayerIdentification(int EntryID)
        {
            SqlDataReader E = await Utils.V("SELECT * FROM [dbo].[TaxPayerIdentification] WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.TaxPayerIdentification(E);

        }


        /// <summary>
        /// Search is appended to the paged query only after IsFilterCondition accepts it. Otherwise
        /// "Invalid filter" is thrown before the database is queried.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxPayerIdentification>> TaxPayerIdentification(string TIA, int P, int S, string Search)
        {
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            SqlDataReader E = await Utils.V(ErpWeb.Services.Models.TaxPayerIdentification.ALL(TIA, P, S) + Search);

            return DTO.TaxPayerIdentification(E);

        }


        /// <summary>
        /// Field and Value are appended directly, so Field must carry its own leading text and
        /// operator. For example, Field "X=" with Value 5 appends "X=5".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxPayerIdentification>> TaxPayerIdentification(string TIA, string Field, int Value, int P, int S)
        {
            SqlDataReader E = await Utils.V(ErpWeb.Services.Models.TaxPayerIdentification.ALL(TIA, P, S) + "" + Field + "" + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.TaxPayerIdentification(E);

        }



        private static async System.Threading.Tasks.Task<TaxPayerIdentification> ValidateForUpdate(TaxPayerIdentification EL)
        {
            List<TaxPayerIdentification> DT = await TaxPayerIdentification(EL.EntryID);
            // A null result and a count other than one give the same message, so duplicate rows
            // are rejected as well as missing ones.
            if (DT == null)
                throw new Exception("The entry you are about to update is not found.");
            if (!(DT.Count == 1))
                throw new Exception("The entry you are about to update is not found.");
            TaxPayerIdentification FF;
            FF = DT[0];
            // A different SysRowVersion means the stored row changed after the caller read it, so
            // the update is refused.
            if (!(FF.SysRowVersion == EL.SysRowVersion))
                throw new Exception("The entry you are about to update was changed by another user.");
            // The permission lookups run only when both UpdatedBy and CreatedBy have values and
            // differ. If either is null, the stored row is returned at once.
            if (EL.UpdatedBy.HasValue && FF.CreatedBy.HasValue && FF.CreatedBy.Value != EL.UpdatedBy.Value)
            {
                // Looks up the current session user, whose id and tenant both default to "1". The
                // lookup excludes the creator's id and requires IsActive=1 and IsDeleted=0.
                List<UserData> DV = await DTO.UserData("SELECT * FROM dbo.UserData WHERE EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " AND Tenant=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                    " AND EntryID<>" + FF.CreatedBy.Value.ToString() +
                    " AND IsActive=" + 1.ToString() +
                    " AND IsDeleted=" + 0.ToString()
                    );
                // The module check runs only when an active, non-deleted user row comes back. With
                // no such row, the update is allowed.
                if (DV != null && DV.Count > 0 && DV[0].IsActive && !DV[0].IsDeleted)
                {
                    // Reads one ModuleFK held by either the updater or the creator, limited to
                    // modules 2 and 3.
                    DataTable DW = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        "SELECT TOP 1 ModuleFK FROM dbo.UserData2Module WHERE UserDataFK IN (" + EL.UpdatedBy.Value.ToString() +
                        ", " + FF.CreatedBy.Value.ToString() +
                        ") AND ModuleFK IN(2,3)", false, "", "");
                    // Throws when no row is found or the first value is "0". Any other value lets
                    // the update proceed.
                    if (DW == null || DW.Rows.Count == 0 || DW.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to change this value.");
                    }
                    DW = null;
                }
                DV = null;
            }
            // Returns the row as stored, not the caller's object.
            return FF;
        }
    }
}
