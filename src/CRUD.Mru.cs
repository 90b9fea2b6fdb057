/*
 * Updates, reads and deletes Mru rows for the partial CRUD class. Update and DeleteMru validate
 * first, then call the private Mru(Mru) overload, which loads the stored row by EntryID and throws
 * on a missing row, a SysRowVersion mismatch or a failed cross-user check. Update compares each
 * payload column with that stored row and collects only the differing columns into dataAudit. It
 * passes them with an EntryID key to Utils.K on the table named by productUpdateOrderLearning, and
 * returns null when nothing differs. The public read overloads build query text from Mru.ALL or a
 * GetMru call, vet caller-supplied names, filters and parameters before concatenation, and map
 * results with DTO.Mru.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Mru
        // The table that Update and DeleteMru write (Mru._TableName).
        private const string productUpdateOrderLearning = "tbMru";

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "Needs To catch allexceptions, and throw them up Stream")]
        //Update (Put)
        public static async Task<List<Mru>> Update(Mru md)
        {
            await BusinessLogic.ValidateBeforePost(md, Utils.CrudAction.Edit);  // in MyCode/BusinessLogic/Crud

            #region Learning Detail Audit

            string dataAudit = "";
            string updateValue = "";
            string valOld = "";
            string valNew = "";

            //We are getting existing values (SERVER record) - to check against the payload to see what's updated
            var mruOld = await Mru(md);
            // mruNew refers to the stored server record, not the payload; md is the payload.
            // Clearing mruOld leaves mruNew pointing at that record.
            var mruNew = mruOld;
            mruOld = null; // Not needed anymore

            //Object ID
            valOld = md.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valOld = MyCode.Utils.valNull(valOld, true);
            // updateValue carries only the EntryID key and is handed to Utils.K separately from
            // the changed columns.
            updateValue = updateValue + ", EntryID: " + valOld;                       //(record to identify)

            valNew = md.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNew = MyCode.Utils.valNull(valNew, true);
            valOld = mruNew.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valOld = MyCode.Utils.valNull(valOld, true);
            // Each column is formatted the same way on both sides, with ToString or ToDateString
            // and then valNull. Only a differing value is appended to dataAudit, as ", Column:
            // value".
            if (valNew != valOld) dataAudit = dataAudit + ", UserDataFK: " + valNew;

            //Object ID
            valNew = md.ObjectMenuFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNew = MyCode.Utils.valNull(valNew, true);
            valOld = mruNew.ObjectMenuFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valOld = MyCode.Utils.valNull(valOld, true);
            if (valNew != valOld)
            {
                dataAudit = dataAudit + ", ObjectMenuFK: " + valNew;
            }

            valNew = MyCode.Utils.valNull(MyCode.Utils.ToDateString(md.LastAccessed));
            valOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(mruNew.LastAccessed));
            if (valNew != valOld) dataAudit = dataAudit + ", LastAccessed: " + valNew;

            // UpdatedBy is nullable, so ToString gives an empty string when it has no value on
            // either side, and the two sides still compare as equal strings.
            valNew = MyCode.Utils.valNull(md.UpdatedBy.ToString(), true);
            valOld = MyCode.Utils.valNull(mruNew.UpdatedBy.ToString(), true);
            if (valNew != valOld) dataAudit = dataAudit + ", UpdatedBy: " + valNew;

            valNew = MyCode.Utils.valNull(MyCode.Utils.ToDateString(md.UpdatedOn));
            valOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(mruNew.UpdatedOn));
            if (valNew != valOld) dataAudit = dataAudit + ", UpdatedOn: " + valNew;

            valNew = MyCode.Utils.valNull(md.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valOld = MyCode.Utils.valNull(mruNew.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (valNew != valOld) dataAudit = dataAudit + ", IsDeleted: " + valNew;

            // No differing column means null is returned and Utils.K is not called.
            if (dataAudit == "")
            {
                return null;
            }

            // dataAudit.Substring(2) removes the leading ", ", so a changed LastAccessed alone
            // gives "LastAccessed: " plus its value. CRLF pairs in the key string are replaced
            // with " . ".
            var dr = await Utils.K(productUpdateOrderLearning, dataAudit.Substring(2), updateValue.Substring(5).Replace("\r\n", " . ")  /* remove CRLF */ );
            #endregion Learning Detail Audit

            return DTO.Mru(dr);

        }
        #endregion Mru

        #region Mru
        //ALL
        public static async Task<List<Mru>> Mru()
        {

            // Reads with an empty first argument and the default page number and size.
            var dr = await MyCode.Utils.V(Models.Mru.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.Mru(dr);

        }

        //Read-BY-PK
        public static async Task<List<Mru>> Mru(int EntryID)
        {

            // EntryID is formatted with the invariant culture and concatenated into the text. This
            // overload is also the lookup used by the private Mru(Mru) check.
            var dr = await MyCode.Utils.V("Select * from Mru where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.Mru(dr);

        }

        //Read-By-SP
        public static async Task<List<Mru>> Mru(string Action, int UserID, int ObjectID)
        {
            // Action, UserID and ObjectID are forwarded as Mru.ALL's three arguments. The type is
            // written Models.Mru because the bare name refers to these methods.
            var dr = await MyCode.Utils.V(Models.Mru.ALL(Action, UserID, ObjectID));

            return DTO.Mru(dr);

        }

        //Read BY SP with checked parameters
        public static async Task<List<Mru>> Mru(string Action, string reportFromDate, string reportToDate)
        {

            // Each argument must be the word null in any letter case or parse as its expected
            // type. For Action, "NULL" and "12" pass and "abc" throws
            // ParameterNotExpectedType:Action. A null argument throws NullReferenceException at
            // ToLower.
            if (Action.ToLower() != "null" && !int.TryParse(Action, out _))
            {
                throw new Exception("ParameterNotExpectedType:Action");
            }

            // Dates are checked with DateTime.TryParse under the current culture, so which strings
            // pass depends on the server's culture settings.
            if (reportFromDate.ToLower() != "null" && !DateTime.TryParse(reportFromDate, out _))
            {
                throw new Exception("ParameterNotExpectedType:reportFromDate");
            }

            if (reportToDate.ToLower() != "null" && !DateTime.TryParse(reportToDate, out _))
            {
                throw new Exception("ParameterNotExpectedType:reportToDate");
            }


            // Action is placed unquoted, while the two dates go through SingleQuotesExceptNull.
            var dr = await MyCode.Utils.V("exec GetMru " + Action + ", " + MyCode.Utils.SingleQuotesExceptNull(reportFromDate) + ", " + MyCode.Utils.SingleQuotesExceptNull(reportToDate));

            return DTO.Mru(dr);

        }

        //Read-By-SP with field match
        public static async Task<List<Mru>> Mru(string Action, string fieldName, int fieldValue, int UserID, int ObjectID)
        {
            // fieldName must pass IsColumnName before it is appended as " and field=value" after
            // the Mru.ALL text; an invalid name throws ArgumentException.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var dr = await MyCode.Utils.V(Models.Mru.ALL(Action, UserID, ObjectID) + " and " + fieldName + "=" + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.Mru(dr);
        }

        //SELECT w COND
        public static async Task<List<Mru>> Mru(string Action, int UserID, int ObjectID, string queryCondition)
        {
            // queryCondition is appended unchanged, so IsFilterCondition must accept it, or a
            // plain Exception is thrown before Utils.V.
            if (!IsFilterCondition(queryCondition)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(Models.Mru.ALL(Action, UserID, ObjectID) + queryCondition);

            return DTO.Mru(dr);
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2007:Consider calling ConfigureAwait on the awaited task", Justification = "<Pending>")]
        public static async Task<int> DeleteMru(Mru md)
        {
            await BusinessLogic.ValidateBeforePost(md, Utils.CrudAction.Delete); // in MyCode/BusinessLogic/Crud

            string updateValue = "";
            string valOld = "";

            // Resolves to the private Mru(Mru) overload. Its record is unused, but its checks
            // throw before Utils.M for a missing, stale or refused row.
            var mruCurrent = await Mru(md);

            //Item ID (Typically should be FKId that was updated or deleted)
            valOld = md.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(valOld)) valOld = "null";
            updateValue = updateValue + ", EntryID: " + valOld;                       //(record to identify)

            // The key gets the fallback "null" only when the EntryID text is empty. Utils.M
            // receives it after Substring(5) and the CRLF replacement, and its integer result is
            // returned.
            var r = await Utils.M(productUpdateOrderLearning, updateValue.Substring(5).Replace("\r\n", " . ")  /* remove CRLF */ );

            return r;
        }
        #endregion Mru


        #region Mru

        //Reads the server record, checks its version and, when the updater is not the creator, the updater's rights
        private static async Task<Mru> Mru(Mru md)
        {
            // Calls the int overload; anything but exactly one row throws RowNotFound.
            var list = await Mru(md.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception("RowNotFound");
            }
            else
            {
                var rec = list[0];

                // A stored SysRowVersion different from the payload's means a newer save exists,
                // so VersionConfictHintRefresh is thrown.
                if (rec.SysRowVersion != md.SysRowVersion)
                {
                    throw new Exception("VersionConfictHintRefresh");
                }

                if (md.UpdatedBy.HasValue && rec.CreatedBy.HasValue && rec.CreatedBy.Value != md.UpdatedBy.Value /* Exists the Sub User ID - thus we know different owner/creator*/ )
                {
                    // When any sub_user_control_data row exists for the updater, all further
                    // checks are skipped and the record is returned. Only a null or empty result
                    // leads into the user lookup.
                    var config = await DTO.Config("Select * from sub_user_control_data where EntryID=" + md.UpdatedBy.Value.ToString() + " AND UpdatedBy IS NULL");
                    if (config == null || config.Count == 0)
                    {
                        // The lookup combines the session's UserEntryID and SessionID, or "null"
                        // when absent, with a count on ASP_NET_USERS for the creator. Only an
                        // active, non-deleted first row triggers the final query.
                        var list2 = await DTO.UserData(
                            "Select EntryID, ClientID, Authorized, PersonName, SessionID, LoginCode, LastAccessed, UserTypeFK, isnull(LocationFK,0) as LocationFK, isnull(FirstDayOfWeek,0) as FirstDayOfWeek, isnull(ReportInMonths,0) as ReportInMonths, OnPremise, UserEmail, ClockifyAuth, UserPicUrl, IsActive, UpdatedBy, UpdatedOn, IsDeleted from UserData where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and (select count(*) from ASP_NET_USERS WHERE ASP_NET_USERS.EntryID = " + rec.CreatedBy.Value.ToString() + " AND PersonName = ASP_NET_USERS.UserID) = " + 1.ToString() + " AND IsActive=" + 1.ToString());
                        if (list2 != null && list2.Count > 0 && list2[0].IsActive && !list2[0].IsDeleted) // is ok, this is the updater!
                        {
                            var dt = await Utils.GetDTAsync("Select PersonName from ASP_NET_USERS where UpdatedBy IS NULL and EntryID=" + md.UpdatedBy.Value.ToString() + " AND " + "PersonName IN (Select PersonName from ASP_NET_USERS where UpdatedBy IS NULL and EntryID=" + rec.CreatedBy.Value.ToString() + ")",
                                false);

                            // The update is refused with NeedsMasterUserOrConfig when the query
                            // yields no table, no rows, or "0" in the first cell. An empty user
                            // lookup above raises nothing.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("NeedsMasterUserOrConfig");
                            }
                            dt = null;
                        }


                        config = null; list2 = null;
                    }

                } // end if updatedby has value
                return rec;
            }
        } // End Function


        #endregion Mru

    } // End Class 
} // End NameSpace
