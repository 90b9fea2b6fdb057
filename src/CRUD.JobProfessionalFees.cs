/*
 * Deletes and updates JobProfessionalFees rows and reads them by id, by a set of column filters,
 * or by page. Each method composes SQL text for a Utils helper and maps the resulting reader
 * through DTO.JobProfessionalFees. DELETE and UPDATE both validate through
 * BusinessLogic.ValidateBeforePost and then call CheckConcurrency. CheckConcurrency reloads the
 * row by EntryID and throws when the row is missing or its SysRowVersion has changed. When the
 * updater is not the creator, it also runs user and job lookups before returning the stored row.
 * UPDATE compares each column's formatted new value with the stored value, sends only the ones
 * that differ, and returns null when none do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Data;
using static ErpWeb.Services.MyCode.Utils;

using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Removes one row by EntryID after validation and the concurrency check. The returned int
        /// is whatever Utils.M gives back.
        /// </summary>
        public static async Task<int> DELETE(JobProfessionalFees data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string fieldValueList = "";

            // This call is made for its checks: it throws before the delete when the row is gone
            // or has been changed since it was read.
            JobProfessionalFees oldRecord = await CheckConcurrency(data);

            string dataEntryID = data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The "%" fallback applies only to an empty string, which a number's invariant
            // ToString does not produce.
            if (string.IsNullOrEmpty(dataEntryID)) { dataEntryID = "%"; }
            // The fragment starts with ", ", which Substring(2) removes. For EntryID 42 this gives
            // "[EntryID] = 42".
            fieldValueList = fieldValueList + ", [EntryID] = " + dataEntryID;

            int newID = await Utils.M("JobProfessionalFees", fieldValueList.Substring(2).Replace("''", "NULL"));
            return newID;
        }

        /// <summary>
        /// Writes only the columns that changed, after validation and the concurrency check. It
        /// returns the rows mapped from the reader, or null when nothing changed.
        /// </summary>
        public static async Task<List<JobProfessionalFees>> UPDATE(JobProfessionalFees data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            // fieldList gathers comma-led "[Column] = value" pieces for changed columns.
            // fieldValueList holds the key condition. newRecords and oldRecords are scratch
            // strings reused for each column.
            string fieldList = "", fieldValueList = "", newRecords = "", oldRecords = "";

            JobProfessionalFees oldRecord = await CheckConcurrency(data);

            // EntryID goes only into the key list and never into fieldList, so it is never changed
            // by an update.
            newRecords = Utils.valNull(data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fieldValueList = fieldValueList + ", [EntryID] = " + newRecords;

            // Every column follows the same steps: format the incoming and stored values the same
            // way, then add an assignment only when the two strings differ.
            newRecords = Utils.valNull(data.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldRecords = Utils.valNull(oldRecord.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[JobFK] = " + newRecords;

            newRecords = Utils.valNull(data.ServiceProvider.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldRecords = Utils.valNull(oldRecord.ServiceProvider.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[ServiceProvider] = " + newRecords;

            newRecords = Utils.valNull(data.ServiceTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldRecords = Utils.valNull(oldRecord.ServiceTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[ServiceTypeFK] = " + newRecords;

            newRecords = Utils.valNull(data.TeamSize.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldRecords = Utils.valNull(oldRecord.TeamSize.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[TeamSize] = " + newRecords;

            // TurnOver is nullable. A null becomes an empty string before valNull, so two nulls
            // compare equal and a change between null and a value is still detected.
            newRecords = Utils.valNull(data.TurnOver?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldRecords = Utils.valNull(oldRecord.TurnOver?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[TurnOver] = " + newRecords;

            // BillingRate follows the same null handling as TurnOver.
            newRecords = Utils.valNull(data.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldRecords = Utils.valNull(oldRecord.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[BillingRate] = " + newRecords;

            newRecords = Utils.valNull(data.BillingFrequencyFK.ToString(), true);
            oldRecords = Utils.valNull(oldRecord.BillingFrequencyFK.ToString(), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[BillingFrequencyFK] = " + newRecords;

            newRecords = Utils.valNull(data.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldRecords = Utils.valNull(oldRecord.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[Amount] = " + newRecords;

            newRecords = Utils.valNull(data.CurrencyFK.ToString(), true);
            oldRecords = Utils.valNull(oldRecord.CurrencyFK.ToString(), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[CurrencyFK] = " + newRecords;

            // Dates are compared after ToDateString, so two values that format to the same text
            // count as unchanged.
            newRecords = Utils.valNull(ToDateString(data.TransDate));
            oldRecords = Utils.valNull(ToDateString(oldRecord.TransDate));
            if (newRecords != oldRecords) fieldList = fieldList + ",[TransDate] = " + newRecords;

            // Text columns call valNull without the second argument, unlike the numeric columns
            // above.
            newRecords = Utils.valNull(data.Reference);
            oldRecords = Utils.valNull(oldRecord.Reference);
            if (newRecords != oldRecords) fieldList = fieldList + ",[Reference] = " + newRecords;

            newRecords = Utils.valNull(data.Notes);
            oldRecords = Utils.valNull(oldRecord.Notes);
            if (newRecords != oldRecords) fieldList = fieldList + ",[Notes] = " + newRecords;

            newRecords = Utils.valNull(data.CostAllocation.ToString(), true);
            oldRecords = Utils.valNull(oldRecord.CostAllocation.ToString(), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[CostAllocation] = " + newRecords;

            newRecords = Utils.valNull(data.ItemCount.ToString(), true);
            oldRecords = Utils.valNull(oldRecord.ItemCount.ToString(), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[ItemCount] = " + newRecords;

            // UpdatedBy and UpdatedOn are compared like any other column, so they are written only
            // when they differ from the stored row.
            newRecords = Utils.valNull(data.UpdatedBy.ToString(), true);
            oldRecords = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[UpdatedBy] = " + newRecords;

            newRecords = Utils.valNull(ToDateString(data.UpdatedOn));
            oldRecords = Utils.valNull(ToDateString(oldRecord.UpdatedOn));
            if (newRecords != oldRecords) fieldList = fieldList + ",[UpdatedOn] = " + newRecords;

            newRecords = Utils.valNull(data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldRecords = Utils.valNull(oldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newRecords != oldRecords) fieldList = fieldList + ",[IsDeleted] = " + newRecords;

            // Null, not an empty list, tells the caller that no column differed and nothing was
            // sent.
            if (fieldList == "")
            {
                return null;
            }
            else
            {
                // fieldList loses its one leading comma and fieldValueList its leading ", ". For
                // example, with only Amount changed and EntryID 42, the arguments are the single
                // Amount assignment and "[EntryID] = 42".
                System.Data.SqlClient.SqlDataReader reader = await Utils.K("sp_DeleteJobProfessionalFees", fieldList.Substring(1), fieldValueList.Substring(2).Replace("''", "NULL"));
                return DTO.JobProfessionalFees(reader);
            }
        }

        /// <summary>
        /// Reloads the stored row by EntryID and returns it as the baseline for UPDATE and the gate
        /// for DELETE.
        /// </summary>
        private static async Task<JobProfessionalFees> CheckConcurrency(JobProfessionalFees data)
        {
            List<JobProfessionalFees> records = await JobProfessionalFees(data.EntryID);
            // Zero matching rows, or several, throw with a message that the record could not be
            // found.
            if (records == null || records.Count != 1) throw new System.Exception("The record could not be found. It may have been deleted by another user.");

            JobProfessionalFees oldRecord = records[0];
            // A different SysRowVersion means another save happened since the client read the row,
            // so the call throws and asks for a reload.
            if (oldRecord.SysRowVersion != data.SysRowVersion) throw new System.Exception("The record has been changed by another user. Please reload it and try again.");

            //***************************************************************
            //START: PUBLISH CHANGES B4 LOCAL VERSION IS OVERWRITTEN (BESPOKE)
            //***************************************************************

            if (data.UpdatedBy.HasValue && oldRecord.CreatedBy.HasValue && oldRecord.CreatedBy.Value != data.UpdatedBy.Value)
            {

                //Ensure UpdatedBy User still exists
                List<Config> branchID = await DTO.Config("SELECT EntryID FROM [dbo].[User] WHERE EntryID = " + data.UpdatedBy.Value.ToString() + "");
                // When the updater's id is found in the User table, the stored row is returned at
                // once and the remaining checks are skipped.
                if (branchID != null && branchID.Count > 0)
                {
                    return oldRecord;
                }
                else
                {

                    //Fetch CreatedBy user data Object
                    List<UserData> UserDetails = await DTO.UserData("select * from [dbo].[v_UsersDetails] where SessionIDFk in(select LoginsInfoEntryID from [dbo].loginsInfo where loginsInfo.UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "%") + "' and loginsInfo.SessionId='" + Utils.GetSessionValue(Sessions.SessionID, "%") + "' and LoginsInfo.IsLoggedOut='0' and LoginsInfo.[IsDeleted]='0') AND UserEntryID =" + oldRecord.CreatedBy.Value.ToString() + " AND IsLockedOut='0' And IsBlackListed='0' AND IsActive=" + 1.ToString() + " AND IsLoggedIn=" + 1.ToString());

                    // The lookup above matches the creator's details against the current session's
                    // login record, inserting "%" for absent session values. When it returns
                    // nothing, or the user is inactive or deleted, the row is returned without the
                    // job check.
                    if (UserDetails != null)
                    {
                        if (UserDetails.Count > 0)
                        {
                            UserData user = UserDetails[0];
                            if (user.IsActive && !user.IsDeleted)
                            {
                                //Ensure Job still exists
                                DataTable dataJob = await GetDTAsync("SELECT 1 FROM [dbo].[Job] WHERE EntryID = " + data.UpdatedBy.Value.ToString() + " AND IsDeleted = 0 AND [CreatedBy]=" + oldRecord.CreatedBy.Value.ToString() + "");
                                // The job query filters Job by EntryID equal to the updater's id
                                // and by the creator. No rows, or a first cell of "0", throws.
                                if (dataJob == null || dataJob.Rows.Count == 0 || dataJob.Rows[0][0].ToString() == "0")
                                {
                                    throw new System.Exception("A user being edited in this module has been deleted by another user.");
                                }
                            }
                        }
                    }
                }
            }

            //***************************************************************
            //END: PUBLISH CHANGES B4 LOCAL VERSION IS OVERWRITTEN (BESPOKE)
            //***************************************************************

            return oldRecord;
        }

        /// <summary>
        /// Reads the row with the given EntryID. The id is formatted with invariant culture, so the
        /// SQL text is the same under any server locale.
        /// </summary>
        public static async Task<List<JobProfessionalFees>> JobProfessionalFees(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("SELECT * FROM JobProfessionalFees WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.JobProfessionalFees(reader);
        }

        /// <summary>
        /// Each filter must be "%" or text that parses as an int, or as a date for transDate. Any
        /// other text throws before a query is built, with a message naming that filter.
        /// </summary>
        public static async Task<List<JobProfessionalFees>> Filter(string jobFK, string serviceProvider, string serviceTypeFK, string billingFrequencyFK, string transDate, string currencyFK, string createdBy)
        {
            int intValue;
            DateTime dateValue;

            // ToLower leaves "%" unchanged. A null argument throws NullReferenceException here
            // instead of the filter message.
            if (jobFK.ToLower() != "%" && !int.TryParse(jobFK, out intValue))
            {
                throw new System.Exception("Invalid JobFK filter value.");
            }
            if (serviceProvider.ToLower() != "%" && !int.TryParse(serviceProvider, out intValue))
            {
                throw new System.Exception("Invalid ServiceProvider filter value.");
            }
            if (serviceTypeFK.ToLower() != "%" && !int.TryParse(serviceTypeFK, out intValue))
            {
                throw new System.Exception("Invalid ServiceTypeFK filter value.");
            }
            if (billingFrequencyFK.ToLower() != "%" && !int.TryParse(billingFrequencyFK, out intValue))
            {
                throw new System.Exception("Invalid BillingFrequencyFK filter value.");
            }
            if (transDate.ToLower() != "%" && !DateTime.TryParse(transDate, out dateValue))
            {
                throw new System.Exception("Invalid TransDate filter value.");
            }
            if (currencyFK.ToLower() != "%" && !int.TryParse(currencyFK, out intValue))
            {
                throw new System.Exception("Invalid CurrencyFK filter value.");
            }
            if (createdBy.ToLower() != "%" && !int.TryParse(createdBy, out intValue))
            {
                throw new System.Exception("Invalid CreatedBy filter value.");
            }

            // Every column is matched with LIKE, so "%" matches any value and a number matches its
            // exact text. For example, jobFK "7" with all other filters "%" returns the rows of
            // job 7. Rows with NULL in any filtered column never match, even with "%".
            var reader = await Utils.V("SELECT * FROM JobProfessionalFees WHERE JobFK LIKE '" + jobFK + "' AND ServiceProvider LIKE '" + serviceProvider + "' AND ServiceTypeFK LIKE '" + serviceTypeFK + "' AND BillingFrequencyFK LIKE '" + billingFrequencyFK + "' AND TransDate LIKE '" + transDate + "' AND CurrencyFK LIKE '" + currencyFK + "' AND CreatedBy LIKE '" + createdBy + "'");
            return DTO.JobProfessionalFees(reader);
        }

        /// <summary>
        /// Reads a page of rows with q as the filter, defaulting to an empty filter, 25 rows and
        /// page 1. The parameters arrive as pageSize then page but are passed to ALL as page then
        /// pageSize.
        /// </summary>
        public static async Task<List<JobProfessionalFees>> JobProfessionalFees(string q = "", int pageSize = 25, int page = 1)
        {
            var reader = await Utils.V(Models.JobProfessionalFees.ALL(q, page, pageSize));
            return DTO.JobProfessionalFees(reader);
        }

        /// <summary>
        /// Reads with an empty filter and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<JobProfessionalFees>> ALLTEST()
        {
            var reader = await Utils.V(Models.JobProfessionalFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobProfessionalFees(reader);
        }


    }
}
