/*
 * Provides filtered CourierFeedbackItem reads and insert, update, delete and read for
 * CourierPhone. Every write first awaits BusinessLogic.ValidateBeforePost. Update and Delete then
 * call CourierPhoneSelectByEntryID, which loads the stored row and checks its row version and the
 * editor's rights, so those checks always run before any SQL is built. Writes build strings in
 * which each piece starts with a separator that is cut off with Substring before the strings go to
 * Utils.I, Utils.K or Utils.M. The reader those calls return is mapped by DTO.CourierPhone.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// condition is appended unchanged after ALL's text.
        /// </summary>
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(string filter, int pgNo, int pgSize, string condition)
        {
            SqlDataReader DR = await Utils.V(
                ErpWeb.Services.Models.CourierFeedbackItem.ALL(filter, pgNo, pgSize) + condition
            );
            return DTO.CourierFeedbackItem(DR);
        }



        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(string filter, string fieldName, int fieldValue, int pgNo, int pgSize)
        {
            // fieldName is checked by IsColumnName before it is concatenated; an invalid name
            // throws ArgumentException. For example, "CustomerFK" with 7 appends " AND CustomerFK
            // = 7".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader DR = await Utils.V(
                ErpWeb.Services.Models.CourierFeedbackItem.ALL(filter, pgNo, pgSize) +
                " AND " + fieldName + " = " + fieldValue.ToString( CultureInfo.InvariantCulture)
            );
            return DTO.CourierFeedbackItem(DR);
        }



        /// <summary>
        /// Builds four strings in step: V holds the column list, value__ the values, User_Logs the
        /// "column = value" pairs, and M the match condition.
        /// </summary>
        public static async Task<List<CourierPhone>> PostNew(CourierPhone oCourierPhone)
        {
            await BusinessLogic.ValidateBeforePost(oCourierPhone, Utils.CrudAction.Create);

            string M = "";
            string V = "";
            string value_ = "";
            string value__ = "";
            string User_Logs = "";

            value_ = Utils.valNull(oCourierPhone.Phone.ToString(CultureInfo.InvariantCulture), true);
            // Phone is the only field added to M, so the match condition given to Utils.I tests
            // Phone alone.
            M = M + " AND Phone = " + value_;
            V = V + ", Phone "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", Phone = " + value_;

            value_ = Utils.valNull(oCourierPhone.CustomerFK.ToString(), true);
            V = V + ", CustomerFK "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", CustomerFK = " + value_;

            value_ = Utils.valNull(oCourierPhone.CreatedBy.ToString(), true);
            V = V + ", CreatedBy "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", CreatedBy = " + value_;

            value_ = Utils.valNull(Utils.ToDateString(oCourierPhone.CreatedOn ));
            V = V + ", CreatedOn "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", CreatedOn = " + value_;

            // On creation, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
            // whatever the object holds.
            value_ = "NULL";
            V = V + ", UpdatedBy "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", UpdatedBy = " + value_;

            value_ = "NULL";
            V = V + ", UpdatedOn "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", UpdatedOn = " + value_;

            value_ = "0";
            V = V + ", IsDeleted "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", IsDeleted = " + value_;

            value_ = Utils.valNull(oCourierPhone.DeviceID);
            V = V + ", DeviceID "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", DeviceID = " + value_;

            value_ = Utils.valNull(oCourierPhone.IpAddress);
            V = V + ", IpAddress "; value__ = value__ + ", " + value_;
            User_Logs = User_Logs + ", IpAddress = " + value_;

            // Substring(2) removes the leading ", " from each list. M.Substring(5) removes the
            // leading " AND ", so " AND Phone = 5551234" becomes "Phone = 5551234" before the
            // Replace is applied.
            SqlDataReader DR = await Utils.I("CourierPhone",
                                             V.Substring(2),
                                             value__.Substring(2),
                                             User_Logs.Substring(2),
                                             M.Substring(5).Replace("= AND ", "= ") );

            return DTO.CourierPhone(DR);
        }


        /// <summary>
        /// Only fields whose value differs from the stored row enter U. CreatedBy and CreatedOn are
        /// never compared, so this method never changes them.
        /// </summary>
        public static async Task<List<CourierPhone>> Update(CourierPhone oCourierPhone)
        {
            await BusinessLogic.ValidateBeforePost(oCourierPhone, Utils.CrudAction.Edit);

            string M = "";
            string U = "";
            string value_ = "";
            string User_Logs = "";
            // This throws if the row is missing, the row version is stale, or the rights check
            // fails, so no update is built from outdated data.
            CourierPhone existing_CourierPhone = await CourierPhoneSelectByEntryID(oCourierPhone );

            value_ = Utils.valNull(oCourierPhone.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // M holds only the EntryID condition, which becomes the key for Utils.K.
            M = M + " AND EntryID = " + value_;

            value_ = Utils.valNull(oCourierPhone.Phone.ToString(CultureInfo.InvariantCulture), true);
            if (value_ != Utils.valNull(existing_CourierPhone.Phone.ToString(CultureInfo.InvariantCulture), true)) U = U + ", Phone = " + value_;

            value_ = Utils.valNull(oCourierPhone.CustomerFK.ToString(), true);
            if (value_ != Utils.valNull(existing_CourierPhone.CustomerFK.ToString(), true)) U = U + ", CustomerFK = " + value_;

            value_ = Utils.valNull(oCourierPhone.UpdatedBy.ToString(), true);
            if (value_ != Utils.valNull(existing_CourierPhone.UpdatedBy.ToString(), true)) U = U + ", UpdatedBy = " + value_;

            value_ = Utils.valNull(Utils.ToDateString(oCourierPhone.UpdatedOn));
            if (value_ != Utils.valNull(Utils.ToDateString(existing_CourierPhone.UpdatedOn ))) U = U + ", UpdatedOn = " + value_;

            value_ = Utils.valNull(oCourierPhone.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value_ != Utils.valNull(existing_CourierPhone.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) U = U + ", IsDeleted = " + value_;

            value_ = Utils.valNull(oCourierPhone.DeviceID);
            if (value_ != Utils.valNull(existing_CourierPhone.DeviceID)) U = U + ", DeviceID = " + value_;

            value_ = Utils.valNull(oCourierPhone.IpAddress);
            if (value_ != Utils.valNull(existing_CourierPhone.IpAddress)) U = U + ", IpAddress = " + value_;

            // Returns null rather than an empty list when nothing changed; Utils.K is not called,
            // and callers must handle null.
            if (U == "")
            {
                return null;
            }
            else
            {                
                SqlDataReader DR = await Utils.K("CourierPhone", U.Substring(2), M.Substring(5).Replace("= AND ", "= ") );
                return DTO.CourierPhone(DR);
            }
        }


        public static async Task<int> Delete(CourierPhone oCourierPhone)
        {

            // Validation and the CourierPhoneSelectByEntryID guard run before the delete; the
            // loaded row serves only to run those checks.
            await BusinessLogic.ValidateBeforePost(oCourierPhone, Utils.CrudAction.Delete );

            string M = "";
            string value_ = "";
            CourierPhone existing_CourierPhone = await CourierPhoneSelectByEntryID(oCourierPhone );
            value_ = oCourierPhone.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value_)) value_ = "NULL";
            M = M + " AND EntryID = " + value_;
            // Returns the integer result of Utils.M for the EntryID condition.
            return await Utils.M("CourierPhone", M.Substring(5).Replace("= AND ", "= "));
        }

        /// <summary>
        /// This guard is shared by Update and Delete. It throws unless exactly one row matches
        /// EntryID and that row's SysRowVersion equals the caller's, which means the caller must
        /// send back the version it read.
        /// </summary>
        public static async Task<CourierPhone> CourierPhoneSelectByEntryID(CourierPhone oCourierPhone)
        {
            List<CourierPhone> lCourierPhones = await CourierPhone(oCourierPhone.EntryID );            
            if (lCourierPhones == null || lCourierPhones.Count != 1 ) throw new Exception("Exactly 1 CourierPhone record is expected");
            CourierPhone existingCourierPhone = lCourierPhones[0];
            if (existingCourierPhone.SysRowVersion != oCourierPhone.SysRowVersion ) throw new Exception("This CourierPhone has been updated by other users");
            // The rights check runs only when both UpdatedBy and the stored CreatedBy are set and
            // they differ. When a user edits their own row, or either id is missing, the row is
            // returned without it.
            if (oCourierPhone.UpdatedBy.HasValue && existingCourierPhone.CreatedBy.HasValue && existingCourierPhone.CreatedBy.Value != oCourierPhone.UpdatedBy.Value)
            {
                // If the editor has an 'UnMaskUser' config row, the remaining checks are skipped.
                List<Config> oConfigs = await DTO.Config("ConfigEntryID = " + oCourierPhone.UpdatedBy.Value.ToString() + " AND ConfigCode = 'UnMaskUser' ");
                if (oConfigs == null || oConfigs.Count == 0 )
                {
                    // Looks for the session user as an Admin or Dashboard user with status 0. The
                    // session user id and session id fall back to the text NULL when they are
                    // absent from the session.
                    List<UserData> oUserDatas = await DTO.UserData("Status = 0 And((RoleCode = 'Admin' Or RoleCode = 'Dashboard')) AND UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND UserData.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") +  " AND(UserData.EntryID = " + existingCourierPhone.CreatedBy.Value.ToString() + " OR UserData.CreatedBy = " + 1.ToString() + ") AND 1 = " + 1.ToString());
                    // If no active, undeleted user is found, no exception is raised and the stored
                    // row is returned.
                    if (oUserDatas != null && oUserDatas.Count > 0 && oUserDatas[0].IsActive && !oUserDatas[0].IsDeleted)
                    {
                        DataTable oDataTable;
                        oDataTable = await Utils.GetDTAsync("SELECT COUNT(*) FROM UsrUser WHERE Role <> 'User' AND EntryID IN (" + oCourierPhone.UpdatedBy.Value.ToString() + ", " + existingCourierPhone.CreatedBy.Value.ToString() + ") ", false, "", ""  );
                        // Counts how many of the two ids, editor and creator, have a role other
                        // than 'User'. A count of "0", or no rows at all, throws.
                        if (oDataTable == null || oDataTable.Rows.Count == 0 || oDataTable.Rows[0][0].ToString() == "0" ) throw new Exception("Admin/ Dashboard user can modify only users own Courier Phones");
                        oDataTable = null;
                    }
                    oConfigs = null;
                    oUserDatas = null;
                }
            }
            return existingCourierPhone;
        }

        public static async Task<List<CourierPhone>> CourierPhone( )
        {
            // Returns the first page of 25 rows with an empty filter.
            SqlDataReader DR = await Utils.V(
                ErpWeb.Services.Models.CourierPhone.ALL( "", 1,25)
            );
            return DTO.CourierPhone(DR);
        }

        public static async Task<List<CourierPhone>> CourierPhone(int EntryID)
        {
            // The NOLOCK table hint lets this read proceed without waiting on locks held by other
            // transactions.
            SqlDataReader DR = await Utils.V(
                "SELECT * FROM CourierPhone WITH (NOLOCK) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.CourierPhone(DR);
        }
    }
}
