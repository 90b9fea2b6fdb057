/*
 * Reads bill delivery types and creates, edits and deletes billed customer attachments. Create,
 * Edit and Delete each start with BusinessLogic.ValidateBeforePost. Edit and Delete then go
 * through GetRowForUpdate, which reloads the row, compares SysRowVersion and, when the updater is
 * not the creator, runs access checks, throwing before any write. The write methods build their
 * SQL pieces as strings and pass them to I, K or M. Readers are mapped back through
 * DTO.BilledCustomerAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.IO;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<BillDeliveryType>> BillDeliveryType(string sort, int page, int pageSize, string filter)
        {
            // The filter text must pass IsFilterCondition before it is appended after the ALL
            // statement built from sort, page and pageSize.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader MySqlDataReader = await V(ErpWeb.Services.Models.BillDeliveryType.ALL(sort, page, pageSize) + filter);
            List<BillDeliveryType> MyList = DTO.BillDeliveryType(MySqlDataReader);
            return MyList;
        }

        public static async Task<List<BilledCustomerAttachment>> Create(BilledCustomerAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m,CrudAction.Create);
            // Four strings grow in step: the column list, the values list, a SET list and a key
            // filter. Each piece begins with ", " or " AND ", which Substring(2) and Substring(5)
            // remove before the call to I.
            string columns = "", keyFilter = "", value = "", values = "", setList = "";
            value=valNull(m.BilledCustomerFK.ToString(), true);
            keyFilter = keyFilter + " AND BilledCustomerFK=" + value;
            values = values + ", " + value;
            columns = columns + ", BilledCustomerFK";
            setList = setList + ", BilledCustomerFK=" + value;
            value=valNull(m.Filename);
            keyFilter = keyFilter + " AND Filename=" + value;
            values = values + ", " + value;
            columns = columns + ", Filename";
            setList = setList + ", Filename=" + value;
            value=valNull(m.FileSize.ToString(), true);
            values = values + ", " + value;
            columns = columns + ", FileSize";
            setList = setList + ", FileSize=" + value;
            value=valNull(m.MimeType);
            values = values + ", " + value;
            columns = columns + ", MimeType";
            setList = setList + ", MimeType=" + value;
            value=valNull(m.Notes);
            values = values + ", " + value;
            columns = columns + ", Notes";
            setList = setList + ", Notes=" + value;
            value=valNull(m.AttachmentType.ToString(), true);
            values = values + ", " + value;
            columns = columns + ", AttachmentType";
            setList = setList + ", AttachmentType=" + value;
            value=valNull(m.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns = columns + ", CreatedBy";
            setList = setList + ", CreatedBy=" + value;
            value=valNull(ToDateString(m.CreatedOn));
            values = values + ", " + value;
            columns = columns + ", CreatedOn";
            setList = setList + ", CreatedOn=" + value;
            // A new attachment gets valNull of an empty string for UpdatedBy and UpdatedOn, and
            // valNull("false") for IsDeleted, whatever the entity holds.
            value=valNull("");
            values = values + ", " + value;
            columns = columns + ", UpdatedBy";
            setList = setList + ", UpdatedBy=" + value;
            value= valNull("");
            values = values + ", " + value;
            columns = columns + ", UpdatedOn";
            setList = setList + ", UpdatedOn=" + value;
            value = valNull("false");
            values = values + ", " + value;
            columns = columns + ", IsDeleted";
            setList = setList + ", IsDeleted=" + value;
            SqlDataReader MySqlDataReader = await I("BilledCustomerAttachment", columns.Substring(2), values.Substring(2), setList.Substring(2), keyFilter.Substring(5).Replace(",SysRowVersion=@SysRowVersion", ""));
            List<BilledCustomerAttachment> MyList = DTO.BilledCustomerAttachment(MySqlDataReader);
            return MyList;
        }

        /// <summary>
        /// Builds an UPDATE keyed by EntryID that includes only the columns whose
        /// valNull-normalised new value differs from the stored one.
        /// </summary>
        public static async Task<List<BilledCustomerAttachment>> Edit(BilledCustomerAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m,CrudAction.Edit);

            string setList = "", keyFilter = "", newValue = "", oldValue = "";
            // Throws on a missing row, a version mismatch or a refused access check, before any
            // SET text is built.
            BilledCustomerAttachment oldRowBilledCustomerAttachment = await GetRowForUpdate(m);
            newValue=valNull(m.EntryID.ToString(), true);
            keyFilter = keyFilter + " AND EntryID=" + newValue;
            newValue=valNull(m.BilledCustomerFK.ToString(), true);
            oldValue =valNull(oldRowBilledCustomerAttachment.BilledCustomerFK.ToString(), true);
            // Each field compares the normalised strings, so a change that valNull maps to the
            // same text is not sent.
            if(newValue!=oldValue)setList=setList + ", BilledCustomerFK="+newValue;
            newValue=valNull(m.Filename);
            oldValue =valNull(oldRowBilledCustomerAttachment.Filename);
            if(newValue!=oldValue)setList=setList + ", Filename="+newValue;
            newValue=valNull(m.FileSize.ToString(), true);
            oldValue =valNull(oldRowBilledCustomerAttachment.FileSize.ToString(), true);
            if(newValue!=oldValue)setList=setList + ", FileSize="+newValue;
            newValue=valNull(m.MimeType);
            oldValue =valNull(oldRowBilledCustomerAttachment.MimeType);
            if(newValue!=oldValue)setList=setList + ", MimeType="+newValue;
            newValue=valNull(m.Notes);
            oldValue =valNull(oldRowBilledCustomerAttachment.Notes);
            if(newValue!=oldValue)setList=setList + ", Notes="+newValue;
            newValue=valNull(m.AttachmentType.ToString(), true);
            oldValue =valNull(oldRowBilledCustomerAttachment.AttachmentType.ToString(), true);
            if(newValue!=oldValue)setList=setList + ", AttachmentType="+newValue;
            newValue=valNull(m.UpdatedBy.ToString(), true);
            oldValue =valNull(oldRowBilledCustomerAttachment.UpdatedBy.ToString(), true);
            if(newValue!=oldValue)setList=setList + ", UpdatedBy="+newValue;
            newValue=valNull(ToDateString(m.UpdatedOn));
            oldValue =valNull(ToDateString(oldRowBilledCustomerAttachment.UpdatedOn));
            if(newValue!=oldValue)setList=setList + ", UpdatedOn="+newValue;
            newValue=valNull(m.IsDeleted.ToString(), true);
            oldValue =valNull(oldRowBilledCustomerAttachment.IsDeleted.ToString(), true);
            if(newValue!=oldValue)setList=setList + ", IsDeleted="+newValue;
            // With nothing changed it returns null and skips K, so callers must allow for null
            // instead of an empty list.
            if (setList == "") return null;
            SqlDataReader MySqlDataReader = await K("BilledCustomerAttachment", setList.Substring(2), keyFilter.Substring(5).Replace(",SysRowVersion=@SysRowVersion", ""));
            List<BilledCustomerAttachment> MyList = DTO.BilledCustomerAttachment(MySqlDataReader);
            return MyList;
        }

        /// <summary>
        /// Delete calls GetRowForUpdate for its checks, so a stale or unauthorised delete throws
        /// before M is called.
        /// </summary>
        public static async Task<int> Delete(BilledCustomerAttachment m)
        {
            await BusinessLogic.ValidateBeforePost(m,CrudAction.Delete);
            string keyFilter = "", entryID="";
            BilledCustomerAttachment oldRowBilledCustomerAttachment = await GetRowForUpdate(m);
            entryID = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(entryID))entryID=valNull("");
            keyFilter = keyFilter + " AND EntryID=" + entryID;
            // Passes only "EntryID=<id>", after Substring(5) strips the leading " AND ", and
            // returns M's integer result.
            int res = await M("BilledCustomerAttachment", keyFilter.Substring(5).Replace(",SysRowVersion=@SysRowVersion", ""));
            return res;
        }

        /// <summary>
        /// Returns the stored attachment after three checks: exactly one row exists for EntryID,
        /// its SysRowVersion matches the caller's, and, when UpdatedBy differs from the stored
        /// CreatedBy, the access rules allow the change.
        /// </summary>
        public static async Task<BilledCustomerAttachment> GetRowForUpdate(BilledCustomerAttachment m)
        {
            List<BilledCustomerAttachment> MyList = await BilledCustomerAttachment(m.EntryID);
            BilledCustomerAttachment oldRowBilledCustomerAttachment;

            string userEntryID, sid;
            if (MyList != null && MyList.Count == 1)
            {
                oldRowBilledCustomerAttachment = MyList[0];
                // Optimistic concurrency: a different stored SysRowVersion means someone else
                // saved first.
                if (oldRowBilledCustomerAttachment.SysRowVersion != m.SysRowVersion) throw new Exception("Another user has made changes to this record! Please reload and try again.");
                //access control
                if (m.UpdatedBy != null && oldRowBilledCustomerAttachment.CreatedBy != null && oldRowBilledCustomerAttachment.CreatedBy.Value != m.UpdatedBy.Value)
                {
                    // A Config row whose EntryID equals the updater's id skips the user and
                    // hierarchy checks.
                    var d = await DTO.Config("SELECT * FROM Config WHERE EntryID=" + m.UpdatedBy.Value.ToString() + "");
                    if (d == null || d.Count == 0)
                    {
                        userEntryID = GetSessionValue(Sessions.UserEntryID, "");
                        // Single quotes in the session ID are doubled before it goes inside a
                        // quoted SQL literal, so ab'c becomes ab''c. A null session value becomes
                        // an empty string.
                        sid = (GetSessionValue(Sessions.SessionID, "") ?? "").Replace("'", "''");
                        // Selects the active, non-deleted session user, limited to EntryIDs
                        // reached through UserAccessControl rows with AccessPermissionFK=1 and
                        // Declaration=47, either by peer permission or by primary group. UNION ALL
                        // keeps duplicates, which do not change the IN test.
                        string selectChildUsers = "SELECT * FROM UserData WHERE IsActive=1 and IsDeleted=0 and EntryID=" + userEntryID + " and SessionID='" + sid + "'" +
"and EntryID in (" +
"Select PeerID as EntryID from UserData where AccessPermissionFK in (Select PeerAccessPermissionID AS AccessPermissionFK from UserAccessControl where AccessPermissionFK=1 and Declaration=47) " +
"UNION ALL " +
"Select EntryID from UserData where PrimaryGroupFK in (Select PeerAccessPermissionID AS PrimaryGroupFK from UserAccessControl where AccessPermissionFK=1 and Declaration=47) " +
")";
                        // Adds the creator's EntryID and OFFSET 0 ROWS FETCH NEXT 1 ROWS ONLY, so
                        // at most one row comes back.
                        var l = await DTO.UserData(selectChildUsers + " and EntryID=" + oldRowBilledCustomerAttachment.CreatedBy.Value.ToString() + " ORDER BY EntryID OFFSET " + 0.ToString() + " ROWS FETCH NEXT " + 1.ToString() + " ROWS ONLY");
                        // Only an active, non-deleted match runs the hierarchy procedure; no match
                        // lets the update through.
                        if (l != null && l.Count > 0 && l[0].IsActive && !l[0].IsDeleted)
                        {
                            var uw = await GetDTAsync("EXEC [spCheckUserHierarchyForAccess] " + m.UpdatedBy.Value.ToString() + "," + oldRowBilledCustomerAttachment.CreatedBy.Value.ToString());
                            // spCheckUserHierarchyForAccess gets the updater and creator ids. No
                            // result, or anything other than "1" in the first cell, denies access.
                            if (uw == null || uw.Rows.Count == 0 || uw.Rows[0][0].ToString() != "1")
                            {
                                throw new Exception("Access denied! User does not have edit permissions!");
                            }
                            uw = null;
                        }
                        l = null;
                    }
                    d = null;
                }
                //access control
                return oldRowBilledCustomerAttachment;
            }
            else
            {
                // Both zero rows and several rows for one EntryID end here.
                throw new Exception("Fetch result mismatch!");
            }
        }

        /// <summary>
        /// Reads the first page with the default page number and size and an empty filter.
        /// </summary>
        public static async Task<List<BilledCustomerAttachment>> BilledCustomerAttachment()
        {
            SqlDataReader MySqlDataReader = await V(ErpWeb.Services.Models.BilledCustomerAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<BilledCustomerAttachment> MyList = DTO.BilledCustomerAttachment(MySqlDataReader);
            return MyList;
        }
    }
}
