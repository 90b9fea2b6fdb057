/*
 * Reads UserTaxAuthority rows and runs the checks that come before a delete or an update. Reads
 * pass SQL text, a stored-procedure call or a parameterized query to Utils.V and turn the result
 * into a list with DTO.UserTaxAuthority. Delete runs BusinessLogic.ValidateBeforePost and then
 * CallSaveUserTaxAuthority, so its row-version check comes before the command is built. Update
 * loads the row through UserTaxAuthority(int), repeats the row-version check and adds
 * creator-versus-updater checks. It then returns the stored record it loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of UserTaxAuthority with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<UserTaxAuthority> CallSaveUserTaxAuthority(UserTaxAuthority row)
        {
            // EntryID is passed as a SqlParameter rather than written into the SQL text.
            List<UserTaxAuthority> rows = DTO.UserTaxAuthority(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbUserTaxAuthority WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // A row count other than one throws MsgUpdateCheckError, while a differing
            // SysRowVersion throws MsgDBVersionConflict. The caller can therefore tell a missing
            // row from a stale copy.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }


        /// <summary>
        /// Loads the default page of all rows. It gives ALL an empty first argument and the default
        /// page number and size.
        /// </summary>
        public static async Task<List<UserTaxAuthority>> UserTaxAuthority()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserTaxAuthority.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.UserTaxAuthority(dr);
        }
        public static async Task<List<UserTaxAuthority>> UserTaxAuthority(int entryID)
        {
            // The EntryID is written into the stored-procedure call in invariant culture, so the
            // number has no group separators.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("spUserTaxAuthorityByEntryID_SELECT @EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.UserTaxAuthority(dr);
        }
        public static async Task<List<UserTaxAuthority>> UserTaxAuthorityByUserAndTaxAuthority(string inUser, string inTaxAuthority, string inNameEnglish, string inSysActiveFromDateTime)
        {
            // Each of the first three arguments must be the text 'null', in any letter case, or an
            // int; the last must be 'null' or a date. Anything else throws a fixed message before
            // the procedure runs. For example, inUser '42' and 'NULL' pass, while '4x' throws.
            if (inUser.ToLower() != "null" && !int.TryParse(inUser, out int ii))
                throw new Exception("در بازپرسی پارامترهای ورودی واسط برنامه‌نویسی مربوط به شماره سند خطای داده شده که پارامتر نامعتبر است.");
            if (inTaxAuthority.ToLower() != "null" && !int.TryParse(inTaxAuthority, out int j))
                throw new Exception("در بازپرسی پارامترهای ورودی واسط برنامه‌نویسی مربوط به شماره درخواست خطای داده شده که پارامتر نامعتبر است.");
            if (inNameEnglish.ToLower() != "null" && !int.TryParse(inNameEnglish, out int jj))
                throw new Exception("در بازپرسی پارامترهای ورودی واسط برنامه‌نویسی مربوط به شماره محل خرج خطای داده شده که پارامتر نامعتبر است.");
            if (inSysActiveFromDateTime.ToLower() != "null" && !DateTime.TryParse(inSysActiveFromDateTime, out DateTime d))
                throw new Exception("در بازپرسی پارامترهای ورودی واسط برنامه‌نویسی مربوط به شماره حساب خطای داده شده که پارامتر نامعتبر است.");
            // The three numeric arguments are placed in the call exactly as given, and the date
            // text goes through SingleQuotesExceptNull first.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("spUserTaxAuthorityRecord_SELECT @User=" + inUser + ",@TaxAuthority=" + inTaxAuthority + ",@NameEnglish=" + inNameEnglish + ",@SysActiveFromDateTime=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(inSysActiveFromDateTime) + "");
            return DTO.UserTaxAuthority(dr);
        }
        public static async Task<List<UserTaxAuthority>> UserTaxAuthorityByUserAndTaxAuthorityAndRowCountAndPageNumber(string inUser, int rowCount, int pageNumber)
        {
            // ALL receives the page number before the row count, the reverse of this method's own
            // parameter order.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserTaxAuthority.ALL(inUser, pageNumber, rowCount));
            return DTO.UserTaxAuthority(dr);
        }
        public static async Task<List<UserTaxAuthority>> UserTaxAuthorityByUser(string inUser, string inKey, int inValue, int rowCount, int pageNumber)
        {
            // inKey and inValue are appended straight after the ALL text with no separator, so
            // inKey must carry its own spacing and operator. For example, ' AND Col=' with 5 gives
            // ' AND Col=5'.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserTaxAuthority.ALL(inUser, pageNumber, rowCount) + "" + inKey + "" + inValue.ToString(CultureInfo.InvariantCulture));
            return DTO.UserTaxAuthority(dr);
        }
        public static async Task<List<UserTaxAuthority>> UserTaxAuthorityByUserAndTaxAuthorityAndRowCountAndPageNumberAndv(string inUser, int rowCount, int pageNumber, string v)
        {
            // v is appended to the ALL text as it stands, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(v)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserTaxAuthority.ALL(inUser, pageNumber, rowCount) + v);
            return DTO.UserTaxAuthority(dr);
        }


        public static async Task<int> Delete(UserTaxAuthority inUserTaxAuthority)
        {
            await BusinessLogic.ValidateBeforePost(inUserTaxAuthority, CrudAction.Delete);
            string ifTableIsEmptyResetIdentityBefore = "";
            string postAndReturnPostedRow = "";
            // The result is not needed here; the call runs for its checks, so a missing or stale
            // row throws before Utils.M is reached.
            UserTaxAuthority postResultUserTaxAuthority = await CallSaveUserTaxAuthority(inUserTaxAuthority);
            postAndReturnPostedRow = inUserTaxAuthority.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(postAndReturnPostedRow))
                postAndReturnPostedRow = "null";

            string sqlCmd = ifTableIsEmptyResetIdentityBefore + " select " + postAndReturnPostedRow;
            return await ErpWeb.Services.MyCode.Utils.M("RRR" + "234", sqlCmd.Substring(5).Replace(",']'", ""));
        }
        public static async Task<UserTaxAuthority> Update(UserTaxAuthority inUserTaxAuthority)
        {
            // Update reloads the row through the stored-procedure read by EntryID.
            List<UserTaxAuthority> originalRecordArray = await UserTaxAuthority(inUserTaxAuthority.EntryID);
            // Zero or several rows throw, as does a SysRowVersion that differs from the caller's
            // copy on the following check.
            if(originalRecordArray==null || originalRecordArray.Count!=1)
                throw new Exception("پس از بازبینی فایل همزمانی این سطر و جود ندارد");
            UserTaxAuthority originalRecord=originalRecordArray[0];
            if (originalRecord.SysRowVersion != inUserTaxAuthority.SysRowVersion)
                throw new Exception("A برای تایید و جلوگیری از تغییر همزمانی نسخه های فرم قابل جلوگیری نهایی سازی نیست");
            // The extra checks apply only when UpdatedBy and the stored CreatedBy both have values
            // and differ. A user editing a row they created skips them.
            if (inUserTaxAuthority.UpdatedBy.HasValue && originalRecord.CreatedBy.HasValue && originalRecord.CreatedBy.Value != inUserTaxAuthority.UpdatedBy.Value)
            {
                // A non-empty Config result for the updater skips every further check.
                List<Config> NamedUserAccount_organization = await DTO.Config("00060" + inUserTaxAuthority.UpdatedBy.Value.ToString() + "");
                if (NamedUserAccount_organization == null || NamedUserAccount_organization.Count == 0)
                {
                    // Reads the session user's UserData row together with Control rows for the
                    // creator's account group that have both CanRead and CanWrite set. Only an
                    // active, non-deleted first row leads to the next check.
                    List<UserData> CanThisUserReadAndWrite = await DTO.UserData("SELECT  *" + " FROM [UserData]" + ",[Control] WITH (NOLOCK)" + " WHERE UserData.EntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + "" + " and UserData.SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + "" + " and Control.AccountGroup=" + originalRecord.CreatedBy.Value.ToString()+"" + " and Control.CanRead=" + 1.ToString()+"" + " and Control.CanWrite=" + 1.ToString()+"");
                    if (CanThisUserReadAndWrite != null && CanThisUserReadAndWrite.Count > 0 && CanThisUserReadAndWrite[0].IsActive && !CanThisUserReadAndWrite[0].IsDeleted)
                    {
                        DataTable dtOrg = await GetDTAsync("AAAA" + inUserTaxAuthority.UpdatedBy.Value.ToString() + "BBBB" + originalRecord.CreatedBy.Value.ToString() + "CCCC");
                        // Once that row exists, an empty table or a first cell of '0' throws. Any
                        // other value lets the method go on. If no such session row is found,
                        // nothing here throws.
                        if (dtOrg == null || dtOrg.Rows.Count == 0 || dtOrg.Rows[0][0].ToString() == "0")
                            throw new Exception(@"A کاربر فعلی مجاز به اصلاح این داده نیست");
                        dtOrg = null;
                    }

                    CanThisUserReadAndWrite = null;
                }

                NamedUserAccount_organization = null;

            }

            // The stored record is returned, not the caller's edited object, and this method
            // itself writes nothing.
            return originalRecord;
        }
    }
}
