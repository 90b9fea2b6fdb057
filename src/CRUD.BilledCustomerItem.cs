/*
 * Reads, checks, creates and soft-deletes billed customer items and their monthly schedules as
 * members of the partial CRUD class. GET loads one item by EntryID and rejects a stale
 * SysRowVersion. When the updater is not the creator, it runs a chain of permission lookups before
 * handing back the stored row. The BilledCustomerItem overloads build query text, either from
 * BilledCustomerItem.ALL or a stored procedure call, pass it to Utils.V and convert the result
 * with DTO.BilledCustomerItem. POST and LIST call BusinessLogic.ValidateBeforePost first, then
 * assemble SQL fragments as plain strings and pass them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not EntryData, so callers get the current database values once
        /// the checks pass. It throws when the lookup does not give exactly one row, when the
        /// versions differ, or when the company-permission count is missing or zero.
        /// </summary>
        public async Task<BilledCustomerItem> GET(BilledCustomerItem EntryData)
        {
            var item = await BilledCustomerItem(EntryData.EntryID);

            // A null list, an empty list and a list of two or more rows are all rejected the same
            // way, so duplicate EntryIDs never pass silently.
            if (item == null || item.Count != 1)
                throw new Exception("OUR ERP AI:  System unable to locate customer to update.");

            var existingItem = item[0];  // just for readability

            // This is the optimistic concurrency check. The caller must send back the
            // SysRowVersion it read, and any other value stops the method before any permission
            // logic runs.
            if (existingItem.SysRowVersion != EntryData.SysRowVersion)
                throw new Exception("OUR ERP AI:  Record has been changed since last update.");



            // security --- 
            // security is not checked here, because we only have a UpdatedBy User EntryID as is, which has no acutal meaning
            // therefore, the front-end should ensure the User EntryID is a properly logged in user in this current session.

            if (EntryData.UpdatedBy.HasValue && existingItem.CreatedBy.HasValue)
            {
                // If either UpdatedBy or CreatedBy is null, this whole branch is skipped and the
                // stored row is returned without any permission lookup.
                if (EntryData.UpdatedBy.Value == existingItem.CreatedBy.Value)
                {
                    return existingItem; // cool, same user, has perms to update their own profile with no rights.

                }
                else // go a bit deeper to check rights since it's not the same user
                {
                    // The updater's id is concatenated into the query text. Any returned row
                    // counts as admin rights and ends the check at once.
                    var users = await DTO.Config("Use<eachfkr a LEFT JOIN UserCats b ON a.UserCatsFK = b.EntryID  where  a.EntryID = " + EntryData.UpdatedBy.Value.ToString() + " ");

                    if (users != null && users.Count > 0) return existingItem;  // user is an admin

                    // user is not an admin, so now we have to check rights

                    var userList = await DTO.UserData("SELECT * FROM VwUsers WHERE UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                        + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND EntryID = " + existingItem.CreatedBy.Value.ToString()
                        + " AND IsActive = " + 1.ToString() + "  AND isDeleted=" + 0.ToString());


                    // The session's user, session id and the item's creator must match an active,
                    // undeleted VwUsers row for the company check to run. If nothing matches,
                    // execution falls through to the final return without an exception.
                    if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                    {
                        //customer access levels, has company access?
                        var companyAccess = await Utils.GetDTAsync("SELECT COUNT(b.EntryID) AS TotalRights    FROM Users a  INNER JOIN UserPerms b ON a.EntryID = b.UsersFK  " +
                                                                  "INNER JOIN UserCompanies c ON c.EntryID = b.UserCompaniesFK   WHERE (a.isActive = 1) AND (a.isDeleted = 0) AND (c.isActive = 1) AND " +
                                                                  "(c.isDeleted = 0) AND (b.isActive = 1) AND (b.isDeleted = 0) AND ((b.UsersFK =" + EntryData.UpdatedBy.Value.ToString() + ") AND " +
                                                                  "(c.EntryID = " + existingItem.CreatedBy.Value.ToString() + ")) ", false);


                        // The count is read as text from the first cell. A null table, a table
                        // with no rows, or a count of "0" all throw, and any other count returns
                        // the row.
                        if (companyAccess == null || companyAccess.Rows.Count == 0 || companyAccess.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("OUR ERP AI:  System is unable to authenticate your company permissions for updating this customer's information.");
                        }
                        else
                        {

                            return existingItem; // cool, admin and have permissions
                        }

                    }



                }

            }



            return existingItem;

        }

        /// <summary>
        /// Unfiltered listing that uses the default page number and page size from Utils.
        /// </summary>
        public async Task<List<BilledCustomerItem>> BilledCustomerItem()
        {

            var reader = await Utils.V(ErpWeb.Services.Models.BilledCustomerItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BilledCustomerItem(reader);
        }

        /// <summary>
        /// The invariant culture keeps the id as plain digits, so 1234 is appended as "1234" after
        /// the procedure name.
        /// </summary>
        public async Task<List<BilledCustomerItem>> BilledCustomerItem(int EntryID)
        {
            var reader = await Utils.V($"EXEC MelmetiaSPs.BilledCustomerItem_Read_ByEntryID " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledCustomerItem(reader);
        }

        public async Task<List<BilledCustomerItem>> BilledCustomerItem(string criteria
            , int start, int limit, string where = null)
        {

            // The where text is appended verbatim after ALL's query text, so IsFilterCondition is
            // the only gate on what it adds.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.BilledCustomerItem.ALL(criteria, start, limit) + where);
            return DTO.BilledCustomerItem(reader);
        }

        public async Task<List<BilledCustomerItem>> BilledCustomerItem(string criteria
            , string fieldName, int fieldValue, int start, int limit)
        {

            // The column name is wrapped in brackets and any closing bracket is doubled, so "a]b"
            // becomes [a]]b] and a null name becomes []. The condition starts with AND, so it
            // extends the query text from ALL rather than starting one.
            var reader = await Utils.V(ErpWeb.Services.Models.BilledCustomerItem.ALL(criteria, start, limit) + " AND [" + (fieldName ?? "").Replace("]", "]]") + "] = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledCustomerItem(reader);
        }

        /// <summary>
        /// Each of the five strings must be the literal "null" in any case, or it must parse: the
        /// first four as integers and startDate as a date. A null argument throws at ToLower
        /// instead of counting as "null".
        /// </summary>
        public async Task<List<BilledCustomerItem>> BilledCustomerItem(string criteria
            , string istemplate, string useFilter, string filterValue, string startDate)
        {
            if (criteria.ToLower() != "null")
            {
                int testInt;
                if (!int.TryParse(criteria, out testInt))
                {
                    throw new Exception("System is unable to recognize certain criteria you provided, so it has stopped processing.  Only intergers are accepted for criterais, such as Billed Customer ID.");
                }
            }

            if (istemplate.ToLower() != "null")
            {
                int testInt;
                if (!int.TryParse(istemplate, out testInt))
                {
                    throw new Exception("System is unable to recognize IS TEMPLATE you provided, so it has stopped processing.  Only intergers are accepted for IS TEMPLATE, such as 1, 0.");
                }
            }

            if (useFilter.ToLower() != "null")
            {
                int testInt;
                if (!int.TryParse(useFilter, out testInt))
                {
                    throw new Exception("System is unable to recognize USE FILTER you provided, so it has stopped processing.  Only intergers are accepted for IS TEMPLATE, such as 0 or 1.");
                }
            }

            if (filterValue.ToLower() != "null")
            {
                int testInt;
                if (!int.TryParse(filterValue, out testInt))
                {
                    throw new Exception("System is unable to recognize FILTER VALUE you provided, so it has stopped processing.  Only intergers are accepted for FILTER VALUE.");
                }
            }

            if (startDate.ToLower() != "null")
            {
                DateTime testDate;
                if (!DateTime.TryParse(startDate, out testDate))
                {
                    throw new Exception("System is unable to recognize certain criteria for STARTING DATE you provided, so it has stopped processing.  Only DATETIME are accepted for STARTING DATES, such as " + DateTime.Now.ToShortDateString());
                }
            }


            // Only criteria is put in quotes. The next three values are inserted bare, so "null"
            // reaches SQL as NULL, while a criteria of "null" arrives as the quoted text 'null'.
            // For example, "12","1","0","null","null" yields '12', 1, 0, null and then whatever
            // SingleQuotesExceptNull returns for startDate.
            var reader = await Utils.V(@"EXEC MelmetiaSPs.BilledCustomerItem_Read '" + criteria +
                                       "', " + istemplate +
                                       ", " + useFilter +
                                       ", " + filterValue +
                                       ", " + Utils.SingleQuotesExceptNull(startDate));


            return DTO.BilledCustomerItem(reader);
        }

        /// <summary>
        /// Same as the filtered overload but without an extra where clause, so no IsFilterCondition
        /// check is needed.
        /// </summary>
        public async Task<List<BilledCustomerItem>> BilledCustomerItem(string criteria, int start, int limit)
        {

            var reader = await Utils.V(ErpWeb.Services.Models.BilledCustomerItem.ALL(criteria, start, limit));

            return DTO.BilledCustomerItem(reader);

        }


        /// <summary>
        ///     ///////////////////////////////////////////
        ///   CRUD FUNCTIONALITY ON BELOW ITEM SCHEDULE
        ///     ///////////////////////////////////////////
        /// </summary>
        public async Task<List<BilledCustomerItemSchedule>> POST(BilledCustomerItemSchedule EntryData)
        {
            // Validation runs before any SQL text is built, so an exception here means nothing is
            // sent to Utils.I.
            await BusinessLogic.ValidateBeforePost(EntryData, Utils.CrudAction.Create);
            

            // VALUES2 collects column names, AlsoVals2 the matching values, VALUES a
            // pipe-separated "Name:value" trace, and WhereVals AND-joined key conditions. Every
            // append starts with its separator, so the first separator is cut off later.
            string VALUES, VALUES2, AlsoVals2, WhereVals, valHolder2;

            VALUES = "";
            VALUES2 = ""; valHolder2 = "";
            AlsoVals2 = "";
            WhereVals = "";


            // Only BilledCustomerFK, BilledCustomerItemFK, BillYear and BillMonth go into
            // WhereVals. Together they form the match condition passed alongside the insert.
            valHolder2 = Utils.valNull(EntryData.BilledCustomerFK.ToString(CultureInfo.InvariantCulture), true); WhereVals += " AND [BilledCustomerFK] = " + valHolder2; VALUES2 += ",[BilledCustomerFK] "; AlsoVals2 += "," + valHolder2; VALUES += "|BilledCustomerFK:" + valHolder2;
            valHolder2 = Utils.valNull(EntryData.BilledCustomerItemFK.ToString(CultureInfo.InvariantCulture), true); WhereVals += " AND [BilledCustomerItemFK] = " + valHolder2; VALUES2 += ",[BilledCustomerItemFK] "; AlsoVals2 += "," + valHolder2; VALUES += "|BilledCustomerItemFK:" + valHolder2;
            // A null Amount becomes an empty string before valNull. Amount is not part of the
            // match condition.
            valHolder2 = Utils.valNull(EntryData.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            VALUES2 += ",[Amount] "; AlsoVals2 += "," + valHolder2; VALUES += "|Amount:" + valHolder2;

            valHolder2 = Utils.valNull(EntryData.BillYear.ToString(CultureInfo.InvariantCulture), true); WhereVals += " AND [BillYear] = " + valHolder2; VALUES2 += ",[BillYear] "; AlsoVals2 += "," + valHolder2; VALUES += "|BillYear:" + valHolder2;
            valHolder2 = Utils.valNull(EntryData.BillMonth.ToString(CultureInfo.InvariantCulture), true); WhereVals += " AND [BillMonth] = " + valHolder2; VALUES2 += ",[BillMonth] "; AlsoVals2 += "," + valHolder2; VALUES += "|BillMonth:" + valHolder2;
            valHolder2 = Utils.valNull(EntryData.PostingChartFK.ToString(), true);
            VALUES2 += ",[PostingChartFK] "; AlsoVals2 += "," + valHolder2; VALUES += "|PostingChartFK:" + valHolder2;
            valHolder2 = Utils.valNull(EntryData.Notes);
            VALUES2 += ",[Notes] "; AlsoVals2 += "," + valHolder2; VALUES += "|Notes:" + valHolder2;
            valHolder2 = Utils.valNull(EntryData.CreatedBy.ToString(), true);
            VALUES2 += ",[CreatedBy] "; AlsoVals2 += "," + valHolder2; VALUES += "|CreatedBy:" + valHolder2;
            valHolder2 = Utils.valNull(Utils.ToDateString(EntryData.CreatedOn));
            VALUES2 += ",[CreatedOn] "; AlsoVals2 += "," + valHolder2; VALUES += "|CreatedOn:" + valHolder2;

            // isActive and isDeleted are always 1 and 0 on create, whatever EntryData holds.
            valHolder2 = "1";
            VALUES2 += ",[isActive] "; AlsoVals2 += "," + valHolder2; VALUES += "|isActive:" + valHolder2;
            valHolder2 = "0";
            VALUES2 += ",[isDeleted] "; AlsoVals2 += "," + valHolder2; VALUES += "|isDeleted:" + valHolder2;
            // GetDate() goes in unquoted, so the server's current time becomes the new
            // SysRowVersion, which later version checks compare against.
            VALUES2 += ",[SysRowVersion] "; valHolder2 = "GetDate()";
            AlsoVals2 += "," + valHolder2; VALUES += "|SysRowVersion:" + "GetDate()";


            // Substring(1) drops the leading comma or pipe from the three lists. Substring(5)
            // drops the leading " AND ", so " AND [BilledCustomerFK] = 7 AND ..." becomes
            // "[BilledCustomerFK] = 7 AND ...". The four unconditional appends keep WhereVals long
            // enough for that cut.
            var reader = await Utils.I("tbBilledCustomerItemSchedule", VALUES2.Substring(1), AlsoVals2.Substring(1), VALUES.Substring(1), WhereVals.Substring(5).Replace("TBD", ""));

            return DTO.BilledCustomerItemSchedule(reader);

        }


        /// <summary>
        /// Performs a soft delete. After validating with the Delete action, it sends one batch that
        /// copies the row into the log table, flags the row inactive and deleted, and selects it
        /// back.
        /// </summary>
        public async Task<List<BilledCustomerItemSchedule>> LIST(BilledCustomerItemSchedule EntryData)
        {
            await BusinessLogic.ValidateBeforePost(EntryData, Utils.CrudAction.Delete);


            string VALUES, VALUES2, mysqlString, valHolder2;

            VALUES = "";
            VALUES2 = ""; valHolder2 = "";


            // VALUES holds only the "EntryID:n" trace text passed to Utils.I.
            VALUES += "EntryID:" + EntryData.EntryID.ToString(CultureInfo.InvariantCulture);

            valHolder2 = "0";
            // VALUES2 starts with a comma and is spliced into both the log table's column list and
            // the select list below. Any change to it affects both places together.
            VALUES2 = VALUES2 + ", [IsActive]= 0, [IsDeleted]=1 ";


            valHolder2 = Utils.SqlBinaryFor(EntryData.SysRowVersion);
            VALUES2 += ",[SysRowVersion]=GetDate() ";



            // The log insert comes before the UPDATE, so SELECT * copies the row as it was before
            // deletion. AuditUser comes from the session's user id (default "0"), the quoted
            // session id follows it, and HOST_NAME() records the machine.
            mysqlString = "INSERT INTO MelmetiaSPs.tblBilledCustomerItemScheduleLogChanges (AuditAction,AuditDate," +
                          "AuditUser,AuditApp,AuditMachineIP,SysRowVersion " + VALUES2 + ")" +
                          " SELECT  'Delete', GetDate(), " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                          ", HOST_NAME(),  [SysRowVersion] " + VALUES2 + "" +
                          ",* FROM MelmetiaSPs.tblBilledCustomerItemSchedule WHERE [EntryID] = " + EntryData.EntryID.ToString(CultureInfo.InvariantCulture) +
                          ";";
            // The row is kept and only IsActive and IsDeleted change. The trailing SELECT returns
            // the updated row so DTO.BilledCustomerItemSchedule can map it.
            mysqlString += "UPDATE [MelmetiaSPs].[tblBilledCustomerItemSchedule] SET [IsActive]= 0 ,[IsDeleted]=1  WHERE [EntryID]= " + EntryData.EntryID.ToString(CultureInfo.InvariantCulture) + "  " +
                           "SELECT *, 'You want to see peanuts!' As Note FROM MelmetiaSPs.tblBilledCustomerItemSchedule WHERE [EntryID] = " + EntryData.EntryID.ToString(CultureInfo.InvariantCulture) +
                           ";";


            // The argument positions differ from POST: here they carry the trace text, the session
            // user id, the session id (both defaulting to empty) and the whole batch text.
            var reader = await Utils.I("tbBilledCustomerItemSchedule", VALUES, Utils.GetSessionValue(Sessions.UserEntryID, ""), Utils.GetSessionValue(Sessions.SessionID, ""), mysqlString);

            return DTO.BilledCustomerItemSchedule(reader);


        }

    }
}
