/*
 * Supplies the lookup and concurrency check that the TaxFilingPaymentsDetails writes rely on, plus
 * the create and update paths for TaxableItemRate. CSV loads the stored row by EntryID through the
 * parameterised TaxFilingPaymentsDetails(int) query and rejects missing or stale rows. When the
 * editor is not the row's creator, it also runs a chain of Config, UserData and group lookups
 * before returning the stored row. DSV through ISV wrap TaxFilingPaymentsDetails.ALL or OTWB.B
 * text, send it through Utils.V and map the reader through DTO. JSV and KSV validate with
 * BusinessLogic.ValidateBeforePost, then assemble separator-prefixed strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {

	/// <summary>
	/// Returns the stored row, not the caller's copy, so callers compare against database values.
	/// It throws when the EntryID lookup does not yield exactly one row, or when SysRowVersion
	/// differs; this is how an edit based on an outdated read is refused.
	/// </summary>
	public static async Task<TaxFilingPaymentsDetails> CSV(TaxFilingPaymentsDetails a)
        {
		List<TaxFilingPaymentsDetails> Result;
		Result = await TaxFilingPaymentsDetails(a.EntryID);

		if ((Result == null || !(Result.Count == 1)))
		    throw new Exception(OTWB.B(1492669));

		TaxFilingPaymentsDetails X = Result[0];

            if (!(X.SysRowVersion == a.SysRowVersion))
                throw new Exception(OTWB.B(1492740));

		// The permission chain runs only when both ids are present and the editor is not the row's
		// creator. If either id is missing or the two match, the stored row is returned without
		// further checks.
		if (a.UpdatedBy.HasValue && X.CreatedBy.HasValue && X.CreatedBy.Value != a.UpdatedBy.Value)
		{
		    string User_CommandText = OTWB.B(14533) + a.UpdatedBy.Value.ToString() + OTWB.B(14705);
		    List<Config> User_Config = await DTO.Config(User_CommandText);
		    // A Config row for the editor skips every remaining check; only when none is found is
		    // the session user's reassignment looked up.
		    if (User_Config == null || User_Config.Count == 0)
		    {
                        // The session's user and session ids, the creator id and two literal 1
                        // values are spliced into the lookup text between OTWB.B fragments.
                        string x1 = OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + X.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString();
                        List<UserData> Usern = await DTO.UserData(x1);
		        // Only an active, non-deleted first row leads to the group check; an empty or
		        // inactive result lets the edit through.
		        if (Usern != null && Usern.Count > 0 && Usern[0].IsActive && !Usern[0].IsDeleted)
		        {
		            string AUV_CommandText = OTWB.B(1492892) + a.UpdatedBy.Value.ToString() + OTWB.B(2226) + X.CreatedBy.Value.ToString() + OTWB.B(1492969);
		            DataTable dtAUV = await MyCode.Utils.GetDTAsync(AUV_CommandText);
		            // The first cell of the first row decides. No row at all, or a cell equal to
		            // OTWB.B(1534), refuses the edit; any other value passes.
		            if (dtAUV == null || dtAUV.Rows.Count == 0 || dtAUV.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
			    dtAUV = null;
		        }
		    }
		}

	    return X;
        }

	/// <summary>
	/// Returns all rows with an empty search and the default page number and size from Utils.
	/// </summary>
	public static async Task<List<TaxFilingPaymentsDetails>> DSV()
        {
            return DTO.TaxFilingPaymentsDetails(await Utils.V(ErpWeb.Services.Models.TaxFilingPaymentsDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
	
        /// <summary>
        /// a is formatted with the invariant culture, so the number has no group separators, and it
        /// is appended to the OTWB.B(2492640) text.
        /// </summary>
        public static async Task<List<TaxFilingPaymentsDetails>> ESV(int a)
        {
            return DTO.TaxFilingPaymentsDetails(await Utils.V(OTWB.B(2492640) + a.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument must equal OTWB.B(1525) ignoring case, or parse as an int, otherwise a
        /// separate exception is thrown for a or for b. The checked text is then spliced between
        /// OTWB.B fragments.
        /// </summary>
        public static async Task<List<TaxFilingPaymentsDetails>> FSV(string a, string b)
        {
	    if (!(a.ToLower() == OTWB.B(1525)) && !int.TryParse(a, out int _)) throw new Exception(OTWB.B(2492776));
	    if (!(b.ToLower() == OTWB.B(1525)) && !int.TryParse(b, out int _)) throw new Exception(OTWB.B(2492875));
	    return DTO.TaxFilingPaymentsDetails(await Utils.V(OTWB.B(2492972) + a + OTWB.B(2492358) + b));
        }

        /// <summary>
        /// A paged search that defaults to page 1 with 25 rows.
        /// </summary>
        public static async Task<List<TaxFilingPaymentsDetails>> GSV(string searchText = "", int pageNumber = 1, int pageSize = 25)
        {
            return DTO.TaxFilingPaymentsDetails(await Utils.V(ErpWeb.Services.Models.TaxFilingPaymentsDetails.ALL(searchText, pageNumber, pageSize)));
        }

        /// <summary>
        /// orderByClause must pass IsFilterCondition. The ALL query is then extended with it and
        /// with rowCount in invariant format, each led by an OTWB.B fragment.
        /// </summary>
        public static async Task<List<TaxFilingPaymentsDetails>> HSV(string columnName, string orderByClause, int rowCount, int pageNumber = 1, int pageSize = 25)
        {
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            return DTO.TaxFilingPaymentsDetails(await Utils.V(ErpWeb.Services.Models.TaxFilingPaymentsDetails.ALL(columnName, pageNumber, pageSize) + OTWB.B(1493668) + orderByClause + OTWB.B(1493675) + rowCount.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Like HSV but without a row count: the checked clause is appended directly, so it must
        /// begin with its own separator.
        /// </summary>
        public static async Task<List<TaxFilingPaymentsDetails>> ISV(string columnName, int pageNumber, int pageSize, string orderByClause)
        {
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            return DTO.TaxFilingPaymentsDetails(await Utils.V(ErpWeb.Services.Models.TaxFilingPaymentsDetails.ALL(columnName, pageNumber, pageSize) + orderByClause));
        }

        /// <summary>
        /// Four accumulators are filled in one fixed field order. queryColumns, updateColumns and
        /// insertColumnValues get an entry for every field, and Substring(2) later strips the first
        /// two characters of each. insertColumnNames gets entries only for IncomeSourceFK,
        /// TaxableItemFK and DateStarted, and loses its first five characters.
        /// </summary>
        public static async Task<List<TaxableItemRate>> JSV(TaxableItemRate a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Create);

            string queryColumns = "";
            string insertColumnNames = "";
	    string insertColumnValues = "";
	    string updateColumns = "";
            string singleValue = "";

            singleValue = Utils.valNull(a.IncomeSourceFK.ToString(CultureInfo.InvariantCulture), true);
            insertColumnNames += OTWB.B(2493132) + singleValue;
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(2493177);
            insertColumnValues += OTWB.B(2493210) + singleValue;
            singleValue = Utils.valNull(a.TaxableItemFK.ToString(CultureInfo.InvariantCulture), true);
            insertColumnNames += OTWB.B(2493249) + singleValue;
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(2493292);
            insertColumnValues += OTWB.B(2493323) + singleValue;

            singleValue = Utils.valNull(Utils.ToDateString(a.DateStarted));
            insertColumnNames += OTWB.B(1494544) + singleValue;
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1494583);
            insertColumnValues += OTWB.B(1494610) + singleValue;
            singleValue = Utils.valNull(Utils.ToDateString(a.DateStopped));
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1494682);
            insertColumnValues += OTWB.B(1494709) + singleValue;

            // TaxableRatePercent is nullable; a missing rate reaches valNull as an empty string
            // instead of failing on ToString.
            singleValue = Utils.valNull(a.TaxableRatePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(2493360);
            insertColumnValues += OTWB.B(2493401) + singleValue;

            singleValue = Utils.valNull(a.ApplyTaxTable.ToString(CultureInfo.InvariantCulture), true);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(2493448);
            insertColumnValues += OTWB.B(2493479) + singleValue;

            singleValue = Utils.valNull(a.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1592106);
            insertColumnValues += OTWB.B(1592133) + singleValue;

		    singleValue = Utils.valNull(a.CreatedBy.ToString(), true);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1492285);
            insertColumnValues += OTWB.B(1492308) + singleValue;

            singleValue = Utils.valNull(Utils.ToDateString(a.CreatedOn));
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1492337);
            insertColumnValues += OTWB.B(1492360) + singleValue;

            // The last three fields take values from OTWB.B instead of record data, so the caller
            // cannot set them on create; the first two of them share OTWB.B(1525).
            singleValue = OTWB.B(1525);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1492389);
            insertColumnValues += OTWB.B(1492412) + singleValue;

            singleValue = OTWB.B(1525);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1492441);
            insertColumnValues += OTWB.B(1492464) + singleValue;

            singleValue = OTWB.B(1534);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(1492493);
            insertColumnValues += OTWB.B(1492516) + singleValue;

                // In insertColumnNames, one OTWB.B text is replaced by another before everything
                // is passed to Utils.I along with the OTWB.B(2493516) text.
                return DTO.TaxableItemRate(await Utils.I(OTWB.B(2493516), queryColumns.Substring(2), updateColumns.Substring(2), insertColumnValues.Substring(2), insertColumnNames.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

	/// <summary>
	/// Builds an update list of eleven entries in fixed order: the seven data fields, UpdatedBy,
	/// UpdatedOn and two OTWB.B values. queryColumns holds a single entry. CreatedBy and CreatedOn
	/// are never included, so an update cannot change them.
	/// </summary>
	public static async Task<List<TaxableItemRate>> KSV(TaxableItemRate a)
        {
		TaxableItemRate Result = null;
		await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Update);

		string queryColumns = "";
            string updateColumns = "";
            string singleValue = "";

		singleValue = Utils.valNull(a.IncomeSourceFK.ToString(CultureInfo.InvariantCulture), true);
            updateColumns += OTWB.B(2226) + singleValue;
            queryColumns += OTWB.B(243387);

            singleValue = Utils.valNull(a.TaxableItemFK.ToString(CultureInfo.InvariantCulture), true);
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(Utils.ToDateString(a.DateStarted));
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(Utils.ToDateString(a.DateStopped));
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(a.TaxableRatePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(a.ApplyTaxTable.ToString(CultureInfo.InvariantCulture), true);
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(a.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(a.UpdatedBy.ToString(), true);
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = OTWB.B(1538);
            updateColumns += OTWB.B(2226) + singleValue;

            singleValue = OTWB.B(1534);
            updateColumns += OTWB.B(2226) + singleValue;

		Result = await CRUD.US(a);
		// EntryID in invariant format is the last argument to Utils.I; both accumulators lose
		// their first two characters before the call.
		return DTO.TaxableItemRate(await Utils.I(OTWB.B(2491169), queryColumns.Substring(2), updateColumns.Substring(2), a.EntryID.ToString(CultureInfo.InvariantCulture)));
        }
	

	public static async Task<List<TaxFilingPaymentsDetails>> TaxFilingPaymentsDetails(int EntryID)
	{
		return DTO.TaxFilingPaymentsDetails(await Utils.V("SELECT * FROM [dbo].[tbTaxFilingPaymentsDetails] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
	}
    }
}
