#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS8604
#pragma warning disable CS8625

using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //--------------------------------------------------------------------------
        // A. INSERT                                                   [UpdatedBy]
        //--------------------------------------------------------------------------
        #region "A. INSERT                                                   [UpdatedBy]"

        //--------------------------------------------------------------------------
        // 1.                                         static Task<List<ProbateExpensesDistribution>> Create
        //--------------------------------------------------------------------------
        #region "1.                                         static Task<List<ProbateExpensesDistribution>> Create"

        static public async Task<List<ProbateExpensesDistribution>> Create(ProbateExpensesDistribution data)
        {
            // Validation for the Create action runs before any text is built, so a failure throws
            // before Utils.I is called.
            await BusinessLogic.ValidateBeforePost(data, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string strFields = "";
            string strWhere = "";
            string strField = "";
            string strValues = "";
            string strPairs = "";

            // ProbateExpensesFK, ProbateRelativesFK and AmountDue are formatted with
            // InvariantCulture, so the text is the same on every server culture.
            strField = ErpWeb.Services.MyCode.Utils.valNull(data.ProbateExpensesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // Only ProbateExpensesFK and ProbateRelativesFK are added to strWhere. AmountDue and
            // the audit fields appear in the column, value and pair lists only.
            strWhere += global::A.OTWB.B(2399013) + strField;
            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(2399064);
            strPairs += global::A.OTWB.B(2399103) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(data.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            strWhere += global::A.OTWB.B(2388292) + strField;
            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(2388345);
            strPairs += global::A.OTWB.B(2388386) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(data.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(1795124);
            strPairs += global::A.OTWB.B(1795147) + strField;

            // CreatedBy is formatted without a culture argument, unlike the three numeric fields
            // above.
            strField = ErpWeb.Services.MyCode.Utils.valNull(data.CreatedBy.ToString(), true);

            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(1492285);
            strPairs += global::A.OTWB.B(1492308) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(data.CreatedOn));

            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(1492337);
            strPairs += global::A.OTWB.B(1492360) + strField;

            // From here on, each value is a fixed string rather than a property of data, so these
            // three columns do not depend on what the caller sent.
            strField = global::A.OTWB.B(1525);

            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(1492389);
            strPairs += global::A.OTWB.B(1492412) + strField;

            strField = global::A.OTWB.B(1525);

            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(1492441);
            strPairs += global::A.OTWB.B(1492464) + strField;

            strField = global::A.OTWB.B(1534);

            strValues += global::A.OTWB.B(2226) + strField;
            strFields += global::A.OTWB.B(1492493);
            strPairs += global::A.OTWB.B(1492516) + strField;

            // The separators at the front of each accumulator are trimmed with Substring before
            // the call, and strWhere's leading text is cut and then rewritten by Replace.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(
                global::A.OTWB.B(2399148),
                strFields.Substring(2),
                strValues.Substring(2),
                strPairs.Substring(2),
                strWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            );

            // The reader returned by Utils.I is mapped to the list the caller receives.
            return DTO.ProbateExpensesDistribution(reader);
        }

        #endregion
        #endregion


        //--------------------------------------------------------------------------
        // B. UPDATE                                  [UpdatedBy][UpdatedOn][SysRowVersion]
        //--------------------------------------------------------------------------
        #region "B. UPDATE                                  [UpdatedBy][UpdatedOn][SysRowVersion]"


        //--------------------------------------------------------------------------
        // 9.                                          static Task<ProbateExpenses> Update                                          (Record)
        //--------------------------------------------------------------------------
        #region "9.                                          static Task<ProbateExpenses> Update                                          (Record)"


        //------------------------------------------------------------
        // 9.a.

        static public async Task<ProbateExpenses> Update(ProbateExpenses data)
        {
            // Writes nothing. It reloads the row by EntryID, applies the same checks as
            // VerifyBeforeChange, and returns the stored ProbateExpenses so a caller can use it as
            // the baseline for a change.
            List<ProbateExpenses> list = await CRUD.ProbateExpenses(data.EntryID);

            if (list == null || list.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            ProbateExpenses Found = list[0];

            // A stale SysRowVersion throws, meaning the record was saved after the caller read it.
            if (Found.SysRowVersion != data.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // The cross-user checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (data.UpdatedBy.HasValue &&
                Found.CreatedBy.HasValue &&
                Found.CreatedBy.Value != data.UpdatedBy.Value
            )
            {
                #region "VerifyCrossUpdate"
                #region "Verify, if request is Cross Update, that Source and Target users are Staff and Refer to same Customer"

                List<Config> SourceTypeOf = await DTO.Config(

                    global::A.OTWB.B(14533) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)
                );

                // Any Config record for the updater returns the stored row at once, skipping the
                // remaining queries.
                if (SourceTypeOf != null && SourceTypeOf.Count > 0)
                {
                    return Found;
                }
                else
                {
                    // The creator's record is read as page 1 with page size 1, passing the
                    // session's UserEntryID and SessionID, each with a fixed fallback string.
                    List<UserData> TargetTypeOf = await DTO.UserData(

                        global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Found.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString()
                    );

                    // The permission query runs only when the creator exists, is active and is not
                    // deleted; otherwise Found is returned unchecked.
                    if (
                        TargetTypeOf != null &&
                        TargetTypeOf.Count > 0 &&
                        TargetTypeOf[0].IsActive &&
                        !TargetTypeOf[0].IsDeleted
                    )
                    {
                        DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(

                            global::A.OTWB.B(1492892) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Found.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969)
                        );

                        // An empty result, or a first cell equal to a fixed string, throws; any
                        // other value lets the change proceed.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }

                        DT = null;
                    }

                    TargetTypeOf = null;
                }

                SourceTypeOf = null;

                #endregion
                #endregion
            }

            // Reached when no cross-user check applies, or when every applicable check passed.
            return Found;
        }

        #endregion
        #endregion


        //--------------------------------------------------------------------------
        // F. QUERY                       [SQL][NoSQL][Stored Procedure][Function][CRUD]
        //--------------------------------------------------------------------------
        #region "F. QUERY                       [SQL][NoSQL][Stored Procedure][Function][CRUD]"

        //--------------------------------------------------------------------------
        // 1.                                    static Task<List<ProbateExpenses>> ProbateExpenses
        //--------------------------------------------------------------------------
        #region "1.                                    static Task<List<ProbateExpenses>> ProbateExpenses"


        //------------------------------------------------------------
        // 1.a.

        static public async Task<List<ProbateExpenses>> ProbateExpenses()
        {
            // Uses literal page 1 and page size 25 with an empty filter, not the Utils defaults
            // the other first-page readers use.
            System.Data.SqlClient.SqlDataReader reader =
            await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.ProbateExpenses.ALL(
                    ""
                    , 1
                    , 25
                )
            );

            return DTO.ProbateExpenses(reader);
        }

        #endregion


        //--------------------------------------------------------------------------
        // 2.                                    static Task<List<ProbateExpenses>> ProbateExpenses
        //--------------------------------------------------------------------------
        #region "2.                                    static Task<List<ProbateExpenses>> ProbateExpenses"


        //------------------------------------------------------------
        // 2.a.

        static public async Task<List<ProbateExpenses>> ProbateExpenses(int EntryID)
        {
            // The invariant-culture EntryID is appended to a fixed prefix, and the result is still
            // a list. Update requires exactly one element.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2398688) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.ProbateExpenses(reader);
        }

        #endregion


        //--------------------------------------------------------------------------
        // 3.                                    static Task<List<ProbateExpenses>> ProbateExpenses
        //--------------------------------------------------------------------------
        #region "3.                                    static Task<List<ProbateExpenses>> ProbateExpenses"

        //------------------------------------------------------------
        // 3.a.

        static public async Task<List<ProbateExpenses>> ProbateExpenses(string FirstID, string SecondID)
        {
            int parsed;

            // Each id must equal a fixed string after lowering, or parse as an int; the parsed
            // number is discarded. For example, "7" passes and "x" throws. Both arguments must not
            // be null.
            if (FirstID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FirstID, out parsed))
            {
                throw new Exception(global::A.OTWB.B(2013802));
            }

            if (SecondID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SecondID, out parsed))
            {
                throw new Exception(global::A.OTWB.B(2398805));
            }

            // After checking, the original strings, not the parsed numbers, are placed between
            // fixed fragments.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2398892) + FirstID + global::A.OTWB.B(2398390) + SecondID);

            return DTO.ProbateExpenses(reader);
        }

        //------------------------------------------------------------
        // 3.b.

        static public async Task<List<ProbateExpenses>> ProbateExpenses(string Page, int PageSize, int RowCount)
        {
            // Page goes into the first argument of ALL, which the other readers fill with a filter
            // string. PageSize and RowCount fill the page-number and page-size positions.
            System.Data.SqlClient.SqlDataReader reader =
            await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.ProbateExpenses.ALL(
                    Page
                    , PageSize
                    , RowCount
                )
            );

            return DTO.ProbateExpenses(reader);
        }

        #endregion


        //--------------------------------------------------------------------------
        // 4.                                    static Task<List<ProbateExpenses>> ProbateExpenses
        //--------------------------------------------------------------------------
        #region "4.                                    static Task<List<ProbateExpenses>> ProbateExpenses"


        //------------------------------------------------------------
        // 4.a.

        static public async Task<List<ProbateExpenses>> ProbateExpenses(
            string Page
            , string ColumnName
            , int LookUpEntryIDofReportGroupFilterData
            , int PageSize
            , int RowCount
        )
        {
            // ColumnName is inserted as given between two fixed fragments, followed by the lookup
            // id in invariant culture. All of it is appended after the page text.
            System.Data.SqlClient.SqlDataReader reader =
            await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.ProbateExpenses.ALL(
                    Page
                    , PageSize
                    , RowCount
                )

                + global::A.OTWB.B(1493668)
                + ColumnName

                + global::A.OTWB.B(1493675)
                + LookUpEntryIDofReportGroupFilterData.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );

            return DTO.ProbateExpenses(reader);
        }

        //------------------------------------------------------------
        // 4.b.

        static public async Task<List<ProbateExpenses>> ProbateExpenses(
            string Page
            , int PageSize
            , int RowCount
            , string Condition
        )
        {
            // Condition is appended verbatim after the page text, with no separator added.
            System.Data.SqlClient.SqlDataReader reader =
            await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.ProbateExpenses.ALL(
                    Page
                    , PageSize
                    , RowCount
                )

                + Condition
            );

            return DTO.ProbateExpenses(reader);
        }

        #endregion
        #endregion
    }
}
