/*
 * Edits, deletes, checks and reads BillComplaints rows. EDIT validates the posted complaint, loads
 * the stored row by EntryID, and formats each column the same way on both sides. It then builds a
 * SET list holding only the columns whose text differs, and returns null when nothing changed.
 * DELETE validates, loads the row, and passes an EntryID assignment to M. CheckBeforeChange
 * reloads the row, rejects it when it is missing or its SysRowVersion differs, and applies a
 * permission check when the editor is not the creator. The BillComplaints overloads read all rows,
 * one row by ID, rows matched by validated foreign keys, and paged phrase searches.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column differs; otherwise returns the rows from K mapped through
        /// DTO.BillComplaints. Changes are detected by string equality after formatting, so two
        /// values that format alike count as unchanged.
        /// </summary>
        public static async Task<List<BillComplaints>> EDIT(BillComplaints postedData)
        {
            // Validation runs before any read, so a failing check stops the edit before the
            // database is touched.
            await BusinessLogic.ValidateBeforePost(postedData, CrudAction.Edit);
            // get data from database
            string qryFields, qryValues, postedValue, dbValue;
            // All four strings start empty so that later concatenation has a base and the empty
            // test on qryFields can detect "no change".
            qryFields = qryValues = postedValue = dbValue = "";
            // Takes index 0 of the lookup, so an ID that matches no row makes the list indexer
            // throw before any comparison.
            var dbObj = (await BillComplaints(postedData.EntryID))[0];

            #region compare properties

            // EntryID goes into qryValues, which is the last argument to K, not into qryFields. It
            // identifies the row and never counts as a change.
            postedValue = valNull(postedData.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true); qryValues = qryValues + ", [EntryID] = " + postedValue;

            // Each block formats the posted and stored values identically and then appends a ",
            // [Column] = value" pair only when they differ. For example, a posted 5 against a
            // stored 7 appends ", [BilledCustomerFK] = " followed by the formatted 5.
            postedValue = valNull(postedData.BilledCustomerFK.ToString(), isNumeric: true);
            dbValue = valNull(dbObj.BilledCustomerFK.ToString(), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [BilledCustomerFK] = " + postedValue;

            postedValue = valNull(postedData.BilledPropertyFK.ToString(), isNumeric: true);
            dbValue = valNull(dbObj.BilledPropertyFK.ToString(), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [BilledPropertyFK] = " + postedValue;

            postedValue = valNull(postedData.BilledVehicleFK.ToString(), isNumeric: true);
            dbValue = valNull(dbObj.BilledVehicleFK.ToString(), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [BilledVehicleFK] = " + postedValue;

            postedValue = valNull(postedData.BillComplaintTypeFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            dbValue = valNull(dbObj.BillComplaintTypeFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [BillComplaintTypeFK] = " + postedValue;

            // Dates go through ToDateString on both sides before valNull, without the isNumeric
            // flag used for the numeric columns.
            postedValue = valNull(ToDateString(postedData.ComplaintDate));
            dbValue = valNull(ToDateString(dbObj.ComplaintDate));
            if (postedValue != dbValue) qryFields = qryFields + ", [ComplaintDate] = " + postedValue;

            // Text columns use valNull's default flags on both sides, so the comparison sees the
            // same formatted text that would be written.
            postedValue = valNull(postedData.ComplaintTitle);
            dbValue = valNull(dbObj.ComplaintTitle);
            if (postedValue != dbValue) qryFields = qryFields + ", [ComplaintTitle] = " + postedValue;

            postedValue = valNull(postedData.ComplaintDetails);
            dbValue = valNull(dbObj.ComplaintDetails);
            if (postedValue != dbValue) qryFields = qryFields + ", [ComplaintDetails] = " + postedValue;

            postedValue = valNull(postedData.ComplainantFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            dbValue = valNull(dbObj.ComplainantFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [ComplainantFK] = " + postedValue;

            postedValue = valNull(ToDateString(postedData.ResolvedDate));
            dbValue = valNull(ToDateString(dbObj.ResolvedDate));
            if (postedValue != dbValue) qryFields = qryFields + ", [ResolvedDate] = " + postedValue;

            postedValue = valNull(postedData.AssignedToStaffFK.ToString(), isNumeric: true);
            dbValue = valNull(dbObj.AssignedToStaffFK.ToString(), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [AssignedToStaffFK] = " + postedValue;

            // UpdatedBy and UpdatedOn are compared like any other column, so a new stamp from the
            // client is enough on its own to make the update run.
            postedValue = valNull(postedData.UpdatedBy.ToString(), isNumeric: true);
            dbValue = valNull(dbObj.UpdatedBy.ToString(), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [UpdatedBy] = " + postedValue;

            postedValue = valNull(ToDateString(postedData.UpdatedOn));
            dbValue = valNull(ToDateString(dbObj.UpdatedOn));
            if (postedValue != dbValue) qryFields = qryFields + ", [UpdatedOn] = " + postedValue;

            postedValue = valNull(postedData.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            dbValue = valNull(dbObj.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (postedValue != dbValue) qryFields = qryFields + ", [IsDeleted] = " + postedValue;

            #endregion

            // An empty qryFields means every compared column matched the stored row.
            if (qryFields == "")
            {
                return null; // there is no changed data, so , no need to update
            }
            else
            {
                // Substring(2) drops the leading ", " from each list. For example, ",
                // [ComplaintTitle] = X, [IsDeleted] = 1" becomes "[ComplaintTitle] = X,
                // [IsDeleted] = 1". The Replace then rewrites ", @RowID," as ", @RowID" in the key
                // text.
                return DTO.BillComplaints(await K(@"UPDATE tbl SET ", qryFields.Substring(2),
                      qryValues.Substring(2).Replace(@", @RowID,", ", @RowID")));
            }

        }
        /// <summary>
        /// Returns the integer result of M. The row is loaded first, so a missing EntryID throws
        /// before M runs.
        /// </summary>
        public static async Task<int> DELETE(BillComplaints postedData)
        {
            await BusinessLogic.ValidateBeforePost(postedData, CrudAction.Delete);
            string qryFields, qryValues; qryFields = qryValues = "";
            // The [0] index throws when no row matches the EntryID, which stops the delete early.
            var dbObj = (await BillComplaints(postedData.EntryID))[0];

            qryValues = postedData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(qryValues)) qryValues = @"null";
            qryFields = qryFields + ", [EntryID] = " + qryValues;
            // Substring(2) strips the leading ", " so the text starts at "[EntryID] = ".
            return await M(@"UPDATE tbl SET ", qryFields.Substring(2).Replace(@", @RowID,", ", @RowID"));

        }

        /// <summary>
        /// Runs its checks in a fixed order: existence, then row version, then permission. It
        /// returns the stored row only if all of them pass.
        /// </summary>
        public static async Task<BillComplaints> CheckBeforeChange(BillComplaints postedData)
        {
            var oldList = await BillComplaints(postedData.EntryID);
            // Exactly one row is required; no row and duplicate rows both raise the same message.
            if (oldList == null || oldList.Count != 1) throw new Exception(@"Data not found, maybe deleted by another user");
            var oldObj = oldList[0];
            // Any difference in SysRowVersion means the row was saved after the client read it, so
            // the change is refused.
            if (!(oldObj.SysRowVersion == postedData.SysRowVersion)) throw new Exception(@"Data Changed by other user, pls retry");

            #region Permission Restriction
            // The permission check runs only when UpdatedBy and CreatedBy both have values and
            // differ. A creator editing their own row, or a row missing either value, skips it.
            if (postedData.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue && oldObj.CreatedBy.Value != postedData.UpdatedBy.Value)
            {

                // A 'Design' config row for the updating user skips the remaining checks. The code
                // continues only when none is found.
                var userConfig = await DTO.Config(@"Select ConfigJson From Config Where KeyEntryID=" + postedData.UpdatedBy.Value.ToString() + @" and ConfigType='Design'");
                if (userConfig == null || userConfig.Count == 0)
                {
                    // The creator's user record is fetched. Only an active, non-deleted creator
                    // leads to the dependency query; otherwise no exception is raised.
                    var userList = await DTO.UserData(@"EXEC uspUserByID " + GetSessionValue(Sessions.UserEntryID) + @", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + @", " + oldObj.CreatedBy.Value.ToString() + @", 1, 1");
                    if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                    {
                        // SELECT (1-COUNT(*)) yields 1 when no dependency row matches and 0 when
                        // exactly one matches. With a count of 1, the result "0" denies the
                        // change.
                        var dt = await GetDTAsync(@"SELECT (1-COUNT(*)) FROM [FK_Permission_dependency] WHERE [childTable] IN ('BillComplaints') AND ([PreChildFormName] IS NULL OR ([PreChildFormName] IS NOT NULL AND [PreChildFormName] NOT IN (SELECT [pageUrl] FROM tblForms WHERE fkUserID = " + postedData.UpdatedBy.Value.ToString() + @" and fkTransactionTypeID = 1)))
                                           AND [parentTable] IN ('BillComplaints') AND ([FormName] IS NULL OR ([FormName] IS NOT NULL AND [FormName] NOT IN (SELECT [pageUrl] FROM tblForms WHERE fkUserID = " + oldObj.CreatedBy.Value.ToString() + @" and fkTransactionTypeID = 1)))");
                        // A null or empty result table is treated the same as "0" and denies the
                        // change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == @"0")
                        {
                            throw new Exception(@"Permission Denied");
                        }
                        dt = null;
                    }
                    userList = null;
                }
                userConfig = null;
            }
            #endregion
            return oldObj;
        }
        /// <summary>
        /// Reads with an empty phrase and the default page number and page size.
        /// </summary>
        public static async Task<List<BillComplaints>> BillComplaints()
        {
            return DTO.BillComplaints(await V(ErpWeb.Services.Models.BillComplaints.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// The ID is formatted with the invariant culture so that the number has no group
        /// separators.
        /// </summary>
        public static async Task<List<BillComplaints>> BillComplaints(int intEntryID)
        {
            return DTO.BillComplaints(await V(@"EXEC Projects_BillComplaints_ByID " + intEntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each argument must be the literal "null" in any case, or it must parse. The original
        /// text, not the parsed value, is sent to the query, so "007" passes the parse and is sent
        /// as "007". A null argument makes ToLower throw.
        /// </summary>
        public static async Task<List<BillComplaints>> BillComplaints(string strBilledCustomerFK, string strBilledPropertyFK, string strBilledVehicleFK, string strBillComplaintTypeFK, string strComplaintDate, string strComplaintDetails)
        {
            #region validation
            if (strBilledCustomerFK.ToLower() != @"null" && !int.TryParse(strBilledCustomerFK, out int intBilledCustomerFK)) throw new Exception(@"Invalid Integer for 'Customer'");
            if (strBilledPropertyFK.ToLower() != @"null" && !int.TryParse(strBilledPropertyFK, out int intBilledPropertyFK)) throw new Exception(@"Invalid Integer for 'Property'");
            if (strBilledVehicleFK.ToLower() != @"null" && !int.TryParse(strBilledVehicleFK, out int intBilledVehicleFK)) throw new Exception(@"Invalid Integer for 'Vehicle'");
            if (strBillComplaintTypeFK.ToLower() != @"null" && !int.TryParse(strBillComplaintTypeFK, out int intBillComplaintTypeFK)) throw new Exception(@"Invalid Integer for 'Type'");
            if (strComplaintDate.ToLower() != @"null" && !DateTime.TryParse(strComplaintDate, out DateTime dtComplaintDate)) throw new Exception(@"Invalid Date for 'Date'");
            // Details longer than 150 characters are rejected, unless the argument is the "null"
            // literal.
            if (strComplaintDetails.ToLower() != @"null" && strComplaintDetails.Length > 150 ) throw new Exception(@"Invalid String Length for 'Description'");

            #endregion

            // Numeric arguments are concatenated bare, so "null" becomes SQL NULL. The date and
            // details are passed through SingleQuotesExceptNull, and @CompanyFK is fixed at '1'.
            return DTO.BillComplaints(await V(@"EXEC "
                + @"[Projects_BillComplaints_Select_ByFK] @CompanyFK='1', @BilledCustomerFK = " + strBilledCustomerFK
                + @", @BilledPropertyFK = " + strBilledPropertyFK + @", @BilledVehicleFK =" + strBilledVehicleFK
        + @", @BillComplaintTypeFK= " + strBillComplaintTypeFK + @", @ComplaintDate= " + SingleQuotesExceptNull(strComplaintDate)
        + @", @ComplaintDetails= " + SingleQuotesExceptNull(strComplaintDetails)));

        }
        /// <summary>
        /// Passes the phrase and paging values straight to ALL.
        /// </summary>
        public static async Task<List<BillComplaints>> BillComplaints(string strPhrase, int PageNo, int RowsPerPage)
        {
            return DTO.BillComplaints(await V(ErpWeb.Services.Models.BillComplaints.ALL(strPhrase, PageNo, RowsPerPage)));
        }
        public static async Task<List<BillComplaints>> BillComplaints(string strPhrase, string strFKName, int intFKValue, int PageNo, int RowsPerPage)
        {
            // A non-empty name must consist only of letters, digits or underscores. A null or
            // empty name skips the check and yields ", @=value".
            if (!string.IsNullOrEmpty(strFKName) && !Regex.IsMatch(strFKName, @"^\w+$")) throw new Exception(@"Invalid Field Name");
            return DTO.BillComplaints(await V(ErpWeb.Services.Models.BillComplaints.ALL(strPhrase, PageNo, RowsPerPage) + @", @" + strFKName + @"=" + intFKValue.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
