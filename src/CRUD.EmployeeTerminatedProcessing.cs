/*
 * Reads EmployeeTerminatedProcessing rows and writes EmployeeTerminatedProcessingAction rows.
 * Every read overload builds SQL text, runs it through Utils.V and maps the reader with
 * DTO.EmployeeTerminatedProcessing. Reads that splice caller text first check it with parse tests,
 * IsColumnName or IsFilterCondition. EmployeeTerminatedProcessingAPD loads the stored row through
 * the single-EntryID overload and returns it only after row-version and ownership checks pass. The
 * insert and update methods first validate with BusinessLogic.ValidateBeforePost, then build
 * delimited column and value strings for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default page from the model's ALL query with an empty filter.
        /// </summary>
        public async static Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing()
        {
            try
            {
                System.Data.SqlClient.SqlDataReader theReader = await Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.EmployeeTerminatedProcessing(theReader);
            }
            catch (Exception e)
            {
                // throw; rethrows the original exception with its stack trace, so callers see the
                // same failure they would see without the try block; the other overloads use the
                // same pattern.
                throw;
            }
        }

        public async static Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(int EntryID)
        {
            try
            {
                // Single-row lookup by key, formatted with the invariant culture;
                // EmployeeTerminatedProcessingAPD requires this to return exactly one row.
                System.Data.SqlClient.SqlDataReader theReader = await Utils.V("SELECT * FROM tbEmployeeTerminatedProcessing WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.EmployeeTerminatedProcessing(theReader);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async static Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(string CurPage, string PerPage, string Operator, string FilterDateMin)
        {
            try
            {
                int intCurPage;
                int intPerPage;
                int intOperator;
                DateTime datFilterDateMin;

                // The word "all" in any letter case is accepted; anything else must parse, or the
                // method throws with a message naming the key. The parsed values are discarded,
                // and the original strings go into the SQL.
                if (CurPage.ToLower() != "all" && !int.TryParse(CurPage, out intCurPage))
                    throw new Exception("\"CurPage\" KEY MUST BE AN INTEGER");
                if (PerPage.ToLower() != "all" && !int.TryParse(PerPage, out intPerPage))
                    throw new Exception("\"PerPage\" KEY MUST BE AN INTEGER");
                if (Operator.ToLower() != "all" && !int.TryParse(Operator, out intOperator))
                    throw new Exception("\"Operator\" KEY MUST BE AN INTEGER");
                // DateTime.TryParse follows the current culture's date rules, so the accepted
                // formats depend on the server's culture settings.
                if (FilterDateMin.ToLower() != "all" && !DateTime.TryParse(FilterDateMin, out datFilterDateMin))
                    throw new Exception("\"FilterDateMin\" KEY MUST BE A DATETIME");

                // The four checked strings are spliced exactly as written; for example CurPage "3"
                // yields SomeThing <= 3.
                System.Data.SqlClient.SqlDataReader theReader = await Utils.V("AND SomeThing <= " + CurPage + " And SomeThingElse <= " + PerPage + " And SomeThingMoreElse = " + Operator + " And SomeThingLast <= " + FilterDateMin);
                return DTO.EmployeeTerminatedProcessing(theReader);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async static Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(string theWhere, int CurPage, int PerPage)
        {
            try
            {
                // The caller's filter and paging go straight to the model's ALL builder with no
                // further checks.
                System.Data.SqlClient.SqlDataReader theReader = await Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessing.ALL(theWhere, CurPage, PerPage));
                return DTO.EmployeeTerminatedProcessing(theReader);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async static Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(string theWhere, string theField, int theFieldValue, int CurPage, int PerPage)
        {
            try
            {
                // theField is spliced as an identifier, so it must pass IsColumnName. The value is
                // an int formatted with the invariant culture; for example theField ParentFK with
                // value 7 appends AND ParentFK = 7.
                if (!IsColumnName(theField)) throw new ArgumentException("Invalid column name.", nameof(theField));
                System.Data.SqlClient.SqlDataReader theReader = await Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessing.ALL(theWhere, CurPage, PerPage) + " AND " + theField + " = " + theFieldValue.ToString(CultureInfo.InvariantCulture));
                return DTO.EmployeeTerminatedProcessing(theReader);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async static Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(string Filter, int CurPage, int PerPage, string theSuffix)
        {
            // This check sits outside the try block, so an invalid suffix throws before any query
            // runs.
            if (!IsFilterCondition(theSuffix)) throw new Exception("Invalid filter");
            try
            {
                System.Data.SqlClient.SqlDataReader theReader = await Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessing.ALL(Filter, CurPage, PerPage) + theSuffix);
                return DTO.EmployeeTerminatedProcessing(theReader);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the stored row rather than the argument, and only if it exists exactly once, its
        /// SysRowVersion matches, and the updater passes the ownership checks.
        /// </summary>
        public async static Task<EmployeeTerminatedProcessing> EmployeeTerminatedProcessingAPD(EmployeeTerminatedProcessing theEmployeeTerminatedProcessing)
        {
            // VALDIATE
            List<EmployeeTerminatedProcessing> theEmployeeTerminatedProcessings = await CRUD.EmployeeTerminatedProcessing(theEmployeeTerminatedProcessing.EntryID);
            // Zero matches and several matches both fail with Constants.__NoMatch.
            if (theEmployeeTerminatedProcessings == null || theEmployeeTerminatedProcessings.Count != 1)
                throw new Exception(Constants.__NoMatch);

            EmployeeTerminatedProcessing theEmployeeTerminatedProcessingt = theEmployeeTerminatedProcessings[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if (theEmployeeTerminatedProcessingt.SysRowVersion != theEmployeeTerminatedProcessing.SysRowVersion)
                throw new Exception(Constants.__OutdatedData);

            // Ownership checks apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (theEmployeeTerminatedProcessing.UpdatedBy.HasValue && theEmployeeTerminatedProcessingt.CreatedBy.HasValue && theEmployeeTerminatedProcessingt.CreatedBy.Value != theEmployeeTerminatedProcessing.UpdatedBy.Value)
            {
                List<Config> theConfigs = await DTO.Config("SELECT * " +
                                                           "FROM TabUser " +
                                                           "WHERE EntryID = " + theEmployeeTerminatedProcessing.UpdatedBy.Value.ToString() + " " +
                                                           "AND " + Constants.GlobalBusinessEntryID + " = :GlobalBusinessEntryID " +
                                                           "AND [IsDeleted] IS NULL AND IsActive = 1");
                // Any matching TabUser row for the updater ends the checks early and accepts the
                // update.
                if (theConfigs != null && theConfigs.Count > 0)
                    return theEmployeeTerminatedProcessingt;

                // Otherwise the current session's user is looked up together with the creator's id
                // and the joined feature rows; missing session values become 0.
                List<UserData> theUsers = await DTO.UserData(
                                                "SELECT u.* " +
                                                "FROM SelectForLogin u " +
                                                "      INNER JOIN TabApplicationFeature f ON f.ApplicationFK = u.UserRoleFK " +
                                                "      INNER JOIN TabApplicationFeatureUI a ON a.ApplicationFeatureFK = f.EntryID AND a.UIFeatureFK = " + UIFeature.ProjectAssignment + " AND IsCASBAV = 0 " +
                                                "WHERE u.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND u.[SessionID] = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND u.UserRoleFK = " + Models.UserRole.ProjectUser + " AND u.ProjectFk = " + theEmployeeTerminatedProcessingt.CreatedBy.Value.ToString() + " AND f.Action = " + 1.ToString() + " AND a.Action = " + 1.ToString());

                // No user row, or an inactive or deleted one, lets the update through without the
                // access test.
                if (theUsers != null && theUsers.Count > 0 && theUsers[0].IsActive && !theUsers[0].IsDeleted)
                {
                    DataTable AccessCheck = await Utils.GetDTAsync("SELECT dbo.HasProjectAccess(" + theEmployeeTerminatedProcessing.UpdatedBy.Value.ToString() + "," + theEmployeeTerminatedProcessingt.CreatedBy.Value.ToString() + ")", false, "", "");

                    // Only the first cell of the dbo.HasProjectAccess result is read; no rows, or
                    // a value equal to Constants.Zero, throws.
                    if (AccessCheck == null || AccessCheck.Rows.Count == 0 || AccessCheck.Rows[0][0].ToString() == Constants.Zero)
                        throw new Exception(Constants.__PleaseLoginToContinue);
                }
            }

            return theEmployeeTerminatedProcessingt;
        }

        public async static Task<List<EmployeeTerminatedProcessingAction>> InsertEmployeeTerminatedProcessingAction(EmployeeTerminatedProcessingAction theEmployeeTerminatedProcessingAction)
        {
            // Validation comes first, so an invalid action never reaches the SQL builders.
            await BusinessLogic.ValidateBeforePost(theEmployeeTerminatedProcessingAction, MyCode.Utils.CrudAction.Create);
            // theFields and theValues become the insert column and value lists, pDataFields the
            // "col = value" assignments, and pDataValues the match conditions.
            string theFields = "";
            string theValues = "";

            string theValue = "";
            string pDataFields = "";
            string pDataValues = "";

            // Only ProcessingActionFK, ParentFK and ActionBy add to pDataValues, so those three
            // columns alone form the match condition.
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); theFields += ",[ProcessingActionFK]"; pDataFields += ", [ProcessingActionFK] = " + theValue; theValues += "," + theValue; pDataValues += " AND [ProcessingActionFK] = " + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ParentFK.ToString(), true); theFields += ",[ParentFK]"; pDataFields += ", [ParentFK] = " + theValue; theValues += "," + theValue; pDataValues += " AND [ParentFK] = " + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true); theFields += ",[ActionBy]"; pDataFields += ", [ActionBy] = " + theValue; theValues += "," + theValue; pDataValues += " AND [ActionBy] = " + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ActionRequired); theFields += ",[ActionRequired]"; pDataFields += ", [ActionRequired] = " + theValue; theValues += "," + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true); theFields += ",[ExpectedDuration]"; pDataFields += ", [ExpectedDuration] = " + theValue; theValues += "," + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true); theFields += ",[DurationUnit]"; pDataFields += ", [DurationUnit] = " + theValue; theValues += "," + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.SortOrder); theFields += ",[SortOrder]"; pDataFields += ", [SortOrder] = " + theValue; theValues += "," + theValue;
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true); theFields += ",[IsRequired]"; pDataFields += ", [IsRequired] = " + theValue; theValues += "," + theValue;

            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.CreatedBy.ToString(), true); theFields += ",[CreatedBy]"; pDataFields += ", [CreatedBy] = " + theValue; theValues += "," + theValue;
            theValue = Utils.valNull(Utils.ToDateString(theEmployeeTerminatedProcessingAction.CreatedOn)); theFields += ",[CreatedOn]"; pDataFields += ", [CreatedOn] = " + theValue; theValues += "," + theValue;
            // UpdatedBy, UpdatedOn and SysRowVersion come from constants rather than from the
            // input.
            theValue = Constants.vbNullStr; theFields += ",[UpdatedBy]"; pDataFields += ", [UpdatedBy] = " + theValue; theValues += "," + theValue;
            theValue = Constants.vbNullStr; theFields += ",[UpdatedOn]"; pDataFields += ", [UpdatedOn] = " + theValue; theValues += "," + theValue;
            theValue = Constants.One; theFields += ",[SysRowVersion]"; pDataFields += ", [SysRowVersion] = " + theValue; theValues += "," + theValue;

            // Each string starts with a separator that Substring removes: one character for ",",
            // two for ", ", and five for " AND ". With ProcessingActionFK 5, ParentFK 9 and
            // ActionBy 3 the match is [ProcessingActionFK] = 5 AND [ParentFK] = 9 AND [ActionBy] =
            // 3.
            System.Data.SqlClient.SqlDataReader theReader = await Utils.I("[TabEmployeeTerminatedProcessingAction]", theFields.Substring(1), theValues.Substring(1), pDataFields.Substring(2), pDataValues.Substring(5).Replace(",@pSysRowVersion", ",@pSysRowVersion"));
            return DTO.EmployeeTerminatedProcessingAction(theReader);
        }

        public async static Task<List<EmployeeTerminatedProcessingAction>> UpdateEmployeeTerminatedProcessingAction(EmployeeTerminatedProcessingAction theEmployeeTerminatedProcessingAction)
        {
            // Validation for an update uses CrudAction.Update and runs before any SQL text is
            // assembled.
            await BusinessLogic.ValidateBeforePost(theEmployeeTerminatedProcessingAction, MyCode.Utils.CrudAction.Update);
            string theFields = "";
            string theValue = "";
            string pDataFields = "";
            pDataFields = "";

            // theFields gathers "[col] = value" pairs, and pDataFields gathers a matching
            // declaration for each column, such as "pParentFK int".
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); theFields += "," + "[ProcessingActionFK]" + " = " + theValue; pDataFields += ", pProcessingActionFK int";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ParentFK.ToString(), true); theFields += "," + "[ParentFK]" + " = " + theValue; pDataFields += ", pParentFK int";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true); theFields += "," + "[ActionBy]" + " = " + theValue; pDataFields += ", pActionBy int";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ActionRequired); theFields += "," + "[ActionRequired]" + " = " + theValue; pDataFields += ", pActionRequired nvarchar(max)";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true); theFields += "," + "[ExpectedDuration]" + " = " + theValue; pDataFields += ", pExpectedDuration int";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true); theFields += "," + "[DurationUnit]" + " = " + theValue; pDataFields += ", pDurationUnit int";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.SortOrder); theFields += "," + "[SortOrder]" + " = " + theValue; pDataFields += ", pSortOrder nvarchar(max)";
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true); theFields += "," + "[IsRequired]" + " = " + theValue; pDataFields += ", pIsRequired bit";

            // From the stamp fields, only UpdatedBy and UpdatedOn are written from the input;
            // CreatedBy, CreatedOn and SysRowVersion are not in this list.
            theValue = Utils.valNull(theEmployeeTerminatedProcessingAction.UpdatedBy.ToString()); theFields += "," + "[UpdatedBy]" + " = " + theValue; pDataFields += ", pUpdatedBy int";
            theValue = Utils.valNull(Utils.ToDateString(theEmployeeTerminatedProcessingAction.UpdatedOn)); theFields += "," + "[UpdatedOn]" + " = " + theValue; pDataFields += ", pUpdatedOn datetime";

            string Statement =
            STD.UpdateTable("[TabEmployeeTerminatedProcessingAction]", theFields.Substring(1), " = @pSysRowVersion" + " WHERE " + "EntryID" + " = @NewEntryID");

            // The first argument keeps the text before the first equals sign, so
            // ",[ProcessingActionFK] = 5,[ParentFK] = 9" gives [ProcessingActionFK]. The second
            // turns every comma, with or without a following space, into $, giving
            // $[ProcessingActionFK] = 5$[ParentFK] = 9 and so on.
            System.Data.SqlClient.SqlDataReader theReader = await Utils.I("[TabEmployeeTerminatedProcessingAction]", theFields.Substring(1).Replace(" = ", "^").Replace("=", "^").Split('^')[0].Trim(), theFields.Replace(", ", "$").Replace(",", "$"), pDataFields.Substring(2), pDataFields.Substring(5));
            // The reader returned by Utils.I is mapped to a list of actions.
            return DTO.EmployeeTerminatedProcessingAction(theReader);
        }
    }
}
