/*
 * Holds CRUD operations that build SQL text by string concatenation for two record types: reading
 * and checking ChatParticipant rows, and inserting NoncorporateDrivingLicense rows. Each read
 * concatenates a query, awaits Utils.V on it, and passes the result to the matching DTO method to
 * get a typed list. Update and the string-argument ChatParticipant overload check their input
 * before any query text is built. Create assembles parallel column and value lists field by field
 * and hands them, with a duplicate-check condition, to Utils.I in one call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Create / Read / Update / Delete.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault, so it
        /// returns only the first default-sized page and not every participant.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatParticipant>> ReadChatParticipantList()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.ChatParticipant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatParticipant(dr);
        }

        public static async System.Threading.Tasks.Task<List<ChatParticipant>> ReadChatParticipantList(string search, int pageNumber, int pageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.ChatParticipant.ALL(search, pageNumber, pageSize));
            return DTO.ChatParticipant(dr);
        }

        /// <summary>
        /// The column name is concatenated into the SQL, so IsColumnName must accept it first. For
        /// example, field "UserID" with fieldValue 7 appends " AND UserID=7" to the text from
        /// ChatParticipant.ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatParticipant>> ReadChatParticipantList(string search, string field, int fieldValue, int pageNumber, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var dr = await Utils.V(ErpWeb.Services.Models.ChatParticipant.ALL(search, pageNumber, pageSize) + " AND " + field + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ChatParticipant(dr);
        }

        /// <summary>
        /// Nothing is placed between the ALL text and where, so the caller's condition must start
        /// with its own connector such as " AND ...". IsFilterCondition must accept it before it is
        /// appended.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatParticipant>> ReadChatParticipantList(string search, int pageNumber, int pageSize, string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.ChatParticipant.ALL(search, pageNumber, pageSize) + where);
            return DTO.ChatParticipant(dr);
        }

        /// <summary>
        /// Despite its name, this method writes nothing. It loads the stored row, runs concurrency
        /// and permission checks, and returns the stored record, not value.
        /// </summary>
        public static async System.Threading.Tasks.Task<ChatParticipant> Update(ChatParticipant value)
        {
            var d = await ChatParticipant(value.EntryID);

            // The lookup must return exactly one row. Zero rows or duplicates both throw.
            if (d == null || d.Count != 1)
                throw new Exception("Error: داده یافت نشد!");


            var old = d[0];
            // Optimistic concurrency: when the caller's SysRowVersion differs from the stored one,
            // the row changed after the caller read it, so the call throws.
            if (old.SysRowVersion != value.SysRowVersion)
                throw new Exception("Error: اطلاعات توسط کاربر دیگری در حال تغییر است.");

            // The permission chain below runs only when both user ids are set and the updater is
            // not the creator. Editing your own record, or a record with a null id on either side,
            // skips it.
            if (value.UpdatedBy != null && old.CreatedBy != null && old.CreatedBy.Value != value.UpdatedBy.Value)
            {
                // When any Config row exists for the updater's id, every further check is skipped.
                var lc = await DTO.Config("SELECT ConfigKey FROM dbo.Config WHERE Entry_OrganizationFK=" + value.UpdatedBy.Value.ToString() + "");
                if (lc == null || lc.Count == 0)
                {
                    // Session values fall back to "0" when missing. The creator id and two literal
                    // 1 arguments complete the dbo.KMGetUsers call.
                    var lU = await DTO.UserData("SELECT * FROM dbo.KMGetUsers(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ',' + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ',' + old.CreatedBy.Value.ToString() + ',' + 1.ToString() + ',' + 1.ToString() + ")");
                    if (lU != null && lU.Count > 0 && lU[0].IsActive && !lU[0].IsDeleted)
                    {
                        // Only an active, non-deleted creator triggers this check. It requires a
                        // dbo.PMEmployee row that links the updater to the creator, and the first
                        // column must read "1"; otherwise the call throws.
                        var r = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select 1 from dbo.PMEmployee where Entry_UsersFK ='" + value.UpdatedBy.Value.ToString() + "' AND SysUsersCreatedBy=" + old.CreatedBy.Value.ToString() + "");
                        if (r == null || r.Rows.Count == 0 || r.Rows[0][0].ToString() != "1")
                            throw new Exception("Error: متاسفانه اجازه ویرایش این اطلاعات را ندارید.");

                        r = null;
                    }

                    lU = null;
                }

                lc = null;
            }

            return old;
        }

        public static async System.Threading.Tasks.Task<List<ChatParticipant>> ChatParticipant(int entryID)
        {
            // The id is formatted with the invariant culture, so the SQL gets plain digits under
            // any locale.
            var dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.CMGetChatParticipant(" + entryID.ToString(CultureInfo.InvariantCulture) + ")");
            return DTO.ChatParticipant(dr);
        }

        /// <summary>
        /// Each argument must be the word null (any case) or an int, or the call throws before any
        /// SQL is built. A null argument fails at ToLower with a NullReferenceException.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatParticipant>> ChatParticipant(string entryID, string participantBranchFK, string userID, string participantTypeFK)
        {
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out var v))
                throw new Exception("Error: ورودی شماره رکورد نامعتبر می باشد.");
            if (participantBranchFK.ToLower() != "null" && !int.TryParse(participantBranchFK, out v))
                throw new Exception("Error: ورودی شماره شعبه نامعتبر است.");
            if (userID.ToLower() != "null" && !int.TryParse(userID, out v))
                throw new Exception("Error: ورودی شماره کاربر نامعتبر می باشد.");
            if (participantTypeFK.ToLower() != "null" && !int.TryParse(participantTypeFK, out v))
                throw new Exception("Error: ورودی شماره نوع شرکت کننده نامعتبر می باشد.");
            // The arguments go into the SQL as given. For example, ("12","NULL","5","null")
            // produces dbo.CMGetChatParticipant(12,NULL,5,null).
            var dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.CMGetChatParticipant(" + entryID + ',' + participantBranchFK + ',' + userID + ',' + participantTypeFK + ")");
            return DTO.ChatParticipant(dr);
        }

        /// <summary>
        /// The record is validated first. After that, lf collects column names, lcp and lpp collect
        /// identical comma-prefixed value lists, and lv collects " AND col=value" terms for the
        /// duplicate check.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NoncorporateDrivingLicense>> Create(NoncorporateDrivingLicense value)
        {
            await BusinessLogic.ValidateBeforePost(value, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string lf = "";
            string lv = "";
            string lp = "";
            string lcp = "";
            string lpp = "";
            // For the key fields, the second argument to valNull is true, while text and date
            // fields call it without that flag.
            lp = value.NoncorporateFK.ToString(CultureInfo.InvariantCulture);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp, true);
            lcp += "," + lp;
            lf += "NoncorporateFK,";
            lpp += "," + lp;
            lp = value.AddressCountryFK.ToString(CultureInfo.InvariantCulture);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp, true);
            // Only AddressCountryFK and DrivingLicenseNumber go into lv, so they alone form the
            // condition handed to Utils.I.
            lv += " AND AddressCountryFK=" + lp;
            lcp += "," + lp;
            lf += "AddressCountryFK,";
            lpp += "," + lp;
            lp = value.DrivingLicenseNumber;
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lv += " AND DrivingLicenseNumber=" + lp;
            lcp += "," + lp;
            lf += "DrivingLicenseNumber,";
            lpp += "," + lp;
            lp = ErpWeb.Services.MyCode.Utils.ToDateString(value.DateIssued);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lcp += "," + lp;
            lf += "DateIssued,";
            lpp += "," + lp;
            lp = ErpWeb.Services.MyCode.Utils.ToDateString(value.ExpiryDate);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lcp += "," + lp;
            lf += "ExpiryDate,";
            lpp += "," + lp;
            lp = ErpWeb.Services.MyCode.Utils.ToDateString(value.DateCancelled);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lcp += "," + lp;
            lf += "DateCancelled,";
            lpp += "," + lp;
            lp = ErpWeb.Services.MyCode.Utils.ToDateString(value.DateVerified);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lcp += "," + lp;
            lf += "DateVerified,";
            lpp += "," + lp;
            lp = value.VerifiedBy.ToString();
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp, true);
            lcp += "," + lp;
            lf += "VerifiedBy,";
            lpp += "," + lp;
            lp = value.Notes;
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lcp += "," + lp;
            lf += "Notes,";
            lpp += "," + lp;
            lp = value.CreatedBy.ToString();
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp, true);
            lcp += "," + lp;
            lf += "SysUserCreatedBy,";
            lpp += "," + lp;
            lp = ErpWeb.Services.MyCode.Utils.ToDateString(value.CreatedOn);
            lp = ErpWeb.Services.MyCode.Utils.valNull(lp);
            lcp += "," + lp;
            lf += "SysInsertedOn,";
            lpp += "," + lp;
            // New rows always start with IsDeleted 0, IsActive 1 and SysStatus 0, whatever value
            // holds.
            lp = "0";
            lcp += "," + lp;
            lf += "IsDeleted,";
            lpp += "," + "0";
            lp = "1";
            lcp += "," + lp;
            lf += "IsActive,";
            lpp += "," + "1";
            lp = "0";
            lcp += "," + lp;
            lf += "SysStatus,";
            lpp += "," + "0";
            // Trimming removes lf's trailing comma, and Substring(1) drops the leading comma of
            // lcp and lpp. Substring(5) strips lv's first " AND ", and "=null" becomes " IS NULL".
            // If valNull gives 98 and null, the condition reads "AddressCountryFK=98 AND
            // DrivingLicenseNumber IS NULL".
            var dr = await ErpWeb.Services.MyCode.Utils.I("CRNoncorporateDrivingLicense", lf.TrimEnd(',', ' '), lcp.Substring(1), lpp.Substring(1), lv.Substring(5).Replace("=null", " IS NULL"));
            return DTO.NoncorporateDrivingLicense(dr);
        }
    }
}
