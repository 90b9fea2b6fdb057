/*
 * Reads PayGrade pages and creates, changes and deletes PayGradeAmount rows by building SQL text
 * for Utils.V, Utils.I, Utils.K and Utils.M, with DTO turning readers into lists. Every write
 * first runs BusinessLogic.ValidateBeforePost with its action. Update and delete then call
 * PayGradeAmountCurrent, which reloads the stored row through the parameterized
 * PayGradeAmount(int), checks SysRowVersion and, when another user edits, the editor's rights.
 * Lists built with a leading ", " or " AND " are trimmed with Substring(2) or Substring(5) before
 * use, and '' becomes NULL in conditions.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using  ErpWeb.Services.MyCode;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.IO;
	using System.Net.Http;
	using System.Security.Cryptography;
	using System.Threading.Tasks;
	using System.Xml.Serialization;
	using Microsoft.CSharp;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System.Globalization;
	using System.ComponentModel.DataAnnotations;
	using System.Dynamic;
	using System.Runtime.CompilerServices;

	public partial class CRUD
	{

        /// <summary>
        /// UserIDs is appended unchanged after the ALL text, so it must be SQL that fits at that
        /// point, or empty.
        /// </summary>
        public static async Task<List<PayGrade>> PayGrade(string WhereClause, int lowerBoundary, int upperBoundary, string UserIDs)
        {
            List<PayGrade> Rows = null;

            string SQL = "" + ErpWeb.Services.Models.PayGrade.ALL(WhereClause, lowerBoundary, upperBoundary) + UserIDs;

            SqlDataReader dr = await Utils.V(SQL);
            Rows = DTO.PayGrade(dr);

            return Rows;
        }

        /// <summary>
        /// Builds four parallel strings. strFields and strValues hold the columns and values in the
        /// same order. strFieldsValues holds a readable "Column: The new value is v" log. strIDs
        /// holds the condition on PayGradeFK, PayItemFK and StartDate handed to Utils.I.
        /// </summary>
        public static async Task<List<PayGradeAmount>> PayGradeAmountCreate(PayGradeAmount Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Create);

            string strIDs = "";
            string strFields;
            string strValues;
            string strFieldsValues;
            string strValuesTemp;

            strIDs = "";
            strFields = "";
            strValues = "";
            strFieldsValues = "";
            strValuesTemp = "";

            strValuesTemp = Utils.valNull(Row.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            // With PayGradeFK 3 and PayItemFK 7, strIDs grows to " AND PayGradeFK = 3 AND
            // PayItemFK = 7" and gains the StartDate term below. Substring(5) later removes the
            // first " AND ".
            strIDs = strIDs + " AND PayGradeFK = " + strValuesTemp;
            strFields = strFields + ", " + "PayGradeFK";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "PayGradeFK" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = Utils.valNull(Row.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            strIDs = strIDs + " AND PayItemFK = " + strValuesTemp;
            strFields = strFields + ", " + "PayItemFK";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "PayItemFK" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = Utils.valNull(Row.Amount.ToString(CultureInfo.InvariantCulture), true);
            strFields = strFields + ", " + "Amount";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "Amount" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = Utils.valNull(Row.CreatedBy.ToString(), true);
            strFields = strFields + ", " + "CreatedBy";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "CreatedBy" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = Utils.valNull(Utils.ToDateString(Row.CreatedOn));
            strFields = strFields + ", " + "CreatedOn";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "CreatedOn" + ": " + "The new value is " + strValuesTemp;

            // New rows always start with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // whatever the input holds.
            strValuesTemp = "NULL";
            strFields = strFields + ", " + "UpdatedBy";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "UpdatedBy" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = "NULL";
            strFields = strFields + ", " + "UpdatedOn";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "UpdatedOn" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = "0";
            strFields = strFields + ", " + "IsDeleted";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "IsDeleted" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = Utils.valNull(Utils.ToDateString(Row.StartDate));
            strIDs = strIDs + " AND StartDate = " + strValuesTemp;
            strFields = strFields + ", " + "StartDate";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "StartDate" + ": " + "The new value is " + strValuesTemp;

            strValuesTemp = Utils.valNull(Utils.ToDateString(Row.EndDate));
            strFields = strFields + ", " + "EndDate";
            strValues = strValues + ", " + strValuesTemp;
            strFieldsValues = strFieldsValues + ", " + "EndDate" + ": " + "The new value is " + strValuesTemp;

            // Substring(2) drops the leading ", " from the fields, values and log, and
            // Substring(5) the leading " AND " from the condition. Every '' in the condition
            // becomes NULL, so an empty quoted value is compared as NULL.
            SqlDataReader dr = await Utils.I(ErpWeb.Services.Models.PayGradeAmount.ConstSchemaName, strFields.Substring(2), strValues.Substring(2), strFieldsValues.Substring(2), strIDs.Substring(5).Replace("''", "NULL"));

            List<PayGradeAmount> Rows = null;

            Rows = DTO.PayGradeAmount(dr);

            return Rows;
        }

        /// <summary>
        /// Sends only changed columns. Each field is formatted the same way for the input and the
        /// stored row, and a column joins the SET list only when the two texts differ. For example,
        /// stored Amount 100 and input Amount 120, with all else equal and EntryID 5, give
        /// "Amount=120" and the condition "EntryID = 5".
        /// </summary>
        public static async Task<List<PayGradeAmount>> PayGradeAmountUpdate(PayGradeAmount Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Edit);

            string strNewValues;
            string strIDs;

            strNewValues = "";
            strIDs = "";

            // Must run before any comparison: it throws on a missing row, a changed SysRowVersion
            // or a refused rights check, and its result is the baseline for every difference
            // below.
            PayGradeAmount CurrentRow = await PayGradeAmountCurrent(Row);

            String strV1;
            String strV2;

            strIDs = strIDs + " AND EntryID = " + Utils.valNull(Row.EntryID.ToString(CultureInfo.InvariantCulture), true);

            strV1 = Utils.valNull(Row.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            strV2 = Utils.valNull(CurrentRow.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "PayGradeFK" + "=" + strV1;

            strV1 = Utils.valNull(Row.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            strV2 = Utils.valNull(CurrentRow.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "PayItemFK" + "=" + strV1;

            strV1 = Utils.valNull(Row.Amount.ToString(CultureInfo.InvariantCulture), true);
            strV2 = Utils.valNull(CurrentRow.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "Amount" + "=" + strV1;

            // CreatedBy and CreatedOn are never compared, so this method cannot change them.
            // UpdatedBy and UpdatedOn come from the input like the other fields.
            strV1 = Utils.valNull(Row.UpdatedBy.ToString(), true);
            strV2 = Utils.valNull(CurrentRow.UpdatedBy.ToString(), true);
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "UpdatedBy" + "=" + strV1;

            strV1 = Utils.valNull(Utils.ToDateString(Row.UpdatedOn));
            strV2 = Utils.valNull(Utils.ToDateString(CurrentRow.UpdatedOn));
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "UpdatedOn" + "=" + strV1;

            strV1 = Utils.valNull(Row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strV2 = Utils.valNull(CurrentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "IsDeleted" + "=" + strV1;

            strV1 = Utils.valNull(Utils.ToDateString(Row.StartDate));
            strV2 = Utils.valNull(Utils.ToDateString(CurrentRow.StartDate));
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "StartDate" + "=" + strV1;

            strV1 = Utils.valNull(Utils.ToDateString(Row.EndDate));
            strV2 = Utils.valNull(Utils.ToDateString(CurrentRow.EndDate));
            if (strV1 != strV2)
                strNewValues = strNewValues + ", " + "EndDate" + "=" + strV1;

            // When nothing differs, no statement is sent and the method returns null, not an empty
            // list, so callers must handle null.
            if (strNewValues == "")
            {
                List<PayGradeAmount> Rows = null;


                return Rows;
            }
            else
            {

                SqlDataReader dr = await Utils.K(ErpWeb.Services.Models.PayGradeAmount.ConstSchemaName, strNewValues.Substring(2), strIDs.Substring(5).Replace("''", "NULL"));

                List<PayGradeAmount> Rows = null;

                Rows = DTO.PayGradeAmount(dr);

                return Rows;
            }

        }

        public static async Task<int> PayGradeAmountDelete(PayGradeAmount Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Delete);

            string strIDs = "";
            string strFields = "";

            // Runs the same checks as an update; a missing row, a changed SysRowVersion or a
            // refused rights check throws here, before Utils.M is reached.
            PayGradeAmount CurrentRow = await PayGradeAmountCurrent(Row);

            strIDs = "" + Row.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strIDs))
                strIDs = "NULL";

            // For EntryID 9 this becomes " AND EntryID = 9", which Substring(5) trims to "EntryID
            // = 9".
            strFields = strFields + " AND EntryID = " + strIDs;

            int RowsAffected = await Utils.M(ErpWeb.Services.Models.PayGradeAmount.ConstSchemaName, strFields.Substring(5).Replace("''", "NULL"));

            return RowsAffected;
        }

        /// <summary>
        /// Requires exactly one stored row for the EntryID and an equal SysRowVersion, throwing the
        /// same out-of-sync message for both. The stored row is returned when all checks pass.
        /// </summary>
        public static async Task<PayGradeAmount> PayGradeAmountCurrent(PayGradeAmount Row)
        {
            List<PayGradeAmount> Rows = null;

            Rows = await PayGradeAmount(Row.EntryID);
            if (Rows == null || Rows.Count != 1)
                throw new Exception("Data is out of sync. Please reload the view");

            PayGradeAmount CurrentRow = Rows[0];
            if (CurrentRow.SysRowVersion != Row.SysRowVersion)
                throw new Exception("Data is out of sync. Please reload the view");

            // The rights checks apply only when the input's UpdatedBy and the stored CreatedBy
            // both have values and differ. An edit by the creator, or one with no UpdatedBy, skips
            // them.
            bool ShowUserAuditFieldsToSpecificLevel = Row.UpdatedBy.HasValue && CurrentRow.CreatedBy.HasValue && CurrentRow.CreatedBy.Value != Row.UpdatedBy.Value;
            if (ShowUserAuditFieldsToSpecificLevel)
            {
                // Any Config row whose ConfigID equals the editor's id allows the edit at once.
                List<Config> RowsUAL = await DTO.Config("ConfigID = " + Row.UpdatedBy.Value.ToString() + "");
                if (RowsUAL != null && RowsUAL.Count > 0)
                {
                    return CurrentRow;
                }
                else
                {
                    //Get the related UserData
                    List<UserData> RowsUD2 = await DTO.UserData("UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " " + "AND SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " " + "AND UserDataID = " + CurrentRow.CreatedBy.Value.ToString() + " " + "AND 1 = " + 1.ToString() + " " + "AND 1 = " + 1.ToString());
                    // The lookup above matches on the session user, the session id (the text NULL
                    // when absent) and the creator's UserDataID, and its two 1 = 1 terms always
                    // hold. Only an active, not-deleted first row leads to the IsManager check;
                    // otherwise the stored row is returned.
                    if (RowsUD2 != null && RowsUD2.Count > 0 && RowsUD2[0].IsActive && !RowsUD2[0].IsDeleted)
                    {

                        // IsManager is read for both the editor and the creator, e.g. ids 12 and 4
                        // give "ConfigID IN (12, 4)". Only the first row's first cell is looked
                        // at, and an empty result or a "0" there refuses the edit.
                        DataTable dtbl2 = await Utils.GetDTAsync("SELECT IsManager FROM Config WHERE ConfigID IN (" + Row.UpdatedBy.Value.ToString() + ", " + CurrentRow.CreatedBy.Value.ToString() + ") AND IsDeleted = 0;", false, "", "");
                        if (dtbl2 == null || dtbl2.Rows.Count == 0 || dtbl2.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("UpdatedBy value is invalid or You have no right to access this record");
                        }

                        dtbl2 = null;
                    }
                }
            }

            return CurrentRow;
        }

        /// <summary>
        /// Uses an empty filter with Utils' default page number and size.
        /// </summary>
        public static async Task<List<PayGradeAmount>> PayGradeAmount()
        {
            List<PayGradeAmount> Rows = null;

            string SQL = ErpWeb.Services.Models.PayGradeAmount.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault);

            SqlDataReader dr = await Utils.V(SQL);
            Rows = DTO.PayGradeAmount(dr);

            return Rows;
        }


        /// <summary>
        /// The EntryID travels as an SqlParameter. PayGradeAmountCurrent relies on this lookup to
        /// find the stored row.
        /// </summary>
        public static async Task<List<PayGradeAmount>> PayGradeAmount(int EntryID)
        {
            return DTO.PayGradeAmount(await Utils.V("SELECT * FROM [dbo].[tbPayGradeAmount] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
	}
}
