/*
 * Builds SQL text to create, edit, delete and read BillTrackerAttachment rows, passes it to
 * Utils.I, K, M and V, and maps the returned readers to lists with DTO.BillTrackerAttachment.
 * Every write first runs BusinessLogic.ValidateBeforePost with the matching CrudAction. UPDATE and
 * DELETE call GetDOnly before they build anything. GetDOnly reloads the row by EntryID and
 * compares SysRowVersion. When another user changes the row, it also runs supervisor, line-manager
 * and dbo.SCS checks, and any failure throws. UPDATE sends only columns whose formatted value
 * differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// CREATE builds four strings side by side: the column list (text), the value list (text3),
        /// column=value pairs (sRVar) and a key condition (text4). The key condition uses only
        /// BillTrackerFK and Filename. Each piece is prefixed with ", " or " and ", so later
        /// trimming only has to drop the first separator.
        /// </summary>
        public static async Task<List<BillTrackerAttachment>> CREATE(BillTrackerAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            string sRVar = "";
            string text = "";
            string text3 = "";
            string text4 = "";
            // BillTrackerFK is formatted with the invariant culture and goes into the key
            // condition as well as all three insert lists.
            string text5 = Utils.valNull(item.BillTrackerFK.ToString(CultureInfo.InvariantCulture), true);
            text4 = text4 + " and BillTrackerFK=" + text5;
            text3 = text3 + ", " + text5;
            text += ", BillTrackerFK";
            sRVar = sRVar + ", BillTrackerFK=" + text5;
            text5 = Utils.valNull(item.Filename);
            text4 = text4 + " and Filename=" + text5;
            text3 = text3 + ", " + text5;
            text += ", Filename";
            sRVar = sRVar + ", Filename=" + text5;
            // From FileSize on, fields go only into the insert lists, so they play no part in the
            // key condition given to Utils.I.
            text5 = Utils.valNull(item.FileSize.ToString(), true);
            text3 = text3 + ", " + text5;
            text += ", FileSize";
            sRVar = sRVar + ", FileSize=" + text5;
            text5 = Utils.valNull(item.MimeType);
            text3 = text3 + ", " + text5;
            text += ", MimeType";
            sRVar = sRVar + ", MimeType=" + text5;
            text5 = Utils.valNull(item.Notes);
            text3 = text3 + ", " + text5;
            text += ", Notes";
            sRVar = sRVar + ", Notes=" + text5;
            text5 = Utils.valNull(item.AttachmentType.ToString(), true);
            text3 = text3 + ", " + text5;
            text += ", AttachmentType";
            sRVar = sRVar + ", AttachmentType=" + text5;
            text5 = Utils.valNull(item.CreatedBy.ToString(), true);
            text3 = text3 + ", " + text5;
            text += ", CreatedBy";
            sRVar = sRVar + ", CreatedBy=" + text5;
            text5 = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            text3 = text3 + ", " + text5;
            text += ", CreatedOn";
            sRVar = sRVar + ", CreatedOn=" + text5;
            // UpdatedBy and UpdatedOn are always inserted as the literal null and IsDeleted as 0,
            // whatever item holds.
            text5 = "null";
            text3 = text3 + ", " + text5;
            text += ", UpdatedBy";
            sRVar = sRVar + ", UpdatedBy=" + text5;
            text5 = "null";
            text3 = text3 + ", " + text5;
            text += ", UpdatedOn";
            sRVar = sRVar + ", UpdatedOn=" + text5;
            text5 = "0";
            text3 = text3 + ", " + text5;
            text += ", IsDeleted";
            sRVar = sRVar + ", IsDeleted=" + text5;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " and
            // " of the condition. For example, " and BillTrackerFK=5 and Filename=X" becomes
            // "BillTrackerFK=5 and Filename=X". Every occurrence of the three characters "+" is
            // then replaced by a comma.
            return DTO.BillTrackerAttachment(
                await Utils.I("BillTrackerAttachment",
                    text.Substring(2), text3.Substring(2), sRVar.Substring(2),
                    text4.Substring(5).Replace(@"""+""", ",")));
        }

        /// <summary>
        /// UPDATE targets the row by EntryID alone. It formats each editable field from item and
        /// from the stored row the same way and appends only those that differ. If only Notes
        /// changed, text ends up as "Notes=..." after trimming. CreatedBy and CreatedOn are never
        /// sent.
        /// </summary>
        public static async Task<List<BillTrackerAttachment>> UPDATE(BillTrackerAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);

            string text = "";
            string text2 = "";
            string random = "";
            string text4 = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + " and EntryID=" + text4;
            // GetDOnly throws when the row is missing, its SysRowVersion differs or access is
            // refused, so no statement is built in those cases.
            BillTrackerAttachment dOnly = await GetDOnly(item);
            BillTrackerAttachment found = dOnly;
            dOnly = null;
            text4 = Utils.valNull(item.BillTrackerFK.ToString(CultureInfo.InvariantCulture), true);
            random = Utils.valNull(found.BillTrackerFK.ToString(CultureInfo.InvariantCulture), true);
            if (text4 != random) text = text + ", BillTrackerFK=" + text4;
            text4 = Utils.valNull(item.Filename);
            random = Utils.valNull(found.Filename);
            if (text4 != random) text = text + ", Filename=" + text4;
            text4 = Utils.valNull(item.FileSize.ToString(), true);
            random = Utils.valNull(found.FileSize.ToString(), true);
            if (text4 != random) text = text + ", FileSize=" + text4;
            text4 = Utils.valNull(item.MimeType);
            random = Utils.valNull(found.MimeType);
            if (text4 != random) text = text + ", MimeType=" + text4;
            text4 = Utils.valNull(item.Notes);
            random = Utils.valNull(found.Notes);
            if (text4 != random) text = text + ", Notes=" + text4;
            text4 = Utils.valNull(item.AttachmentType.ToString(), true);
            random = Utils.valNull(found.AttachmentType.ToString(), true);
            if (text4 != random) text = text + ", AttachmentType=" + text4;
            text4 = Utils.valNull(item.UpdatedBy.ToString(), true);
            random = Utils.valNull(found.UpdatedBy.ToString(), true);
            if (text4 != random) text = text + ", UpdatedBy=" + text4;
            text4 = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            random = Utils.valNull(Utils.ToDateString(found.UpdatedOn));
            if (text4 != random) text = text + ", UpdatedOn=" + text4;
            text4 = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            random = Utils.valNull(found.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (text4 != random) text = text + ", IsDeleted=" + text4;
            // Nothing differs, so null is returned and Utils.K is never called.
            if (text == "") return null;

            return DTO.BillTrackerAttachment(
                await Utils.K("BillTrackerAttachment", text.Substring(2),
                    text2.Substring(5).Replace(@"""+""", ",")));
        }

        /// <summary>
        /// DELETE validates, runs GetDOnly for its concurrency and access checks, then sends a
        /// condition on EntryID alone to Utils.M and returns the integer M gives back.
        /// </summary>
        public static async Task<int> DELETE(BillTrackerAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);

            string text = "";
            string text2 = "";
            BillTrackerAttachment dOnly = await GetDOnly(item);
            BillTrackerAttachment found = dOnly;
            dOnly = null;
            text2 = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text2)) text2 = "null";
            // The condition " and EntryID=7" becomes "EntryID=7" after Substring(5).
            text = text + " and EntryID=" + text2;

            return await Utils.M("BillTrackerAttachment", text.Substring(5).Replace(@"""+""", ","));
        }

        /// <summary>
        /// GetDOnly needs exactly one row for the EntryID, otherwise it throws CANNOT_LOAD_DATA. A
        /// SysRowVersion that differs from the one the caller holds throws
        /// DATA_CHANGED_BY_ANOTHER_USER. Access checks run only when item.UpdatedBy and the stored
        /// CreatedBy both have values and differ.
        /// </summary>
        public static async Task<BillTrackerAttachment> GetDOnly(BillTrackerAttachment item)
        {
            List<BillTrackerAttachment> list = await BillTrackerAttachment(item.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("CANNOT_LOAD_DATA");
            BillTrackerAttachment localFound = list[0];

            if (localFound.SysRowVersion != item.SysRowVersion)
                throw new Exception("DATA_CHANGED_BY_ANOTHER_USER");

            if (item.UpdatedBy.HasValue && localFound.CreatedBy.HasValue && localFound.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Searches the active IsSupervisorEmpFK config, whose comma list has its spaces
                // removed and is wrapped in commas. A ConfigValue of "3, 12" becomes ",3,12,",
                // which matches '%,12,%' for user 12 but not for user 1. Any match skips all
                // further checks.
                List<Config> list3 =
                    await DTO.Config(
                        "select ConfigValue From Config Where Active=1 and ConfigName='IsSupervisorEmpFK' and ','+REPLACE(ConfigValue,' ','')+',' like '%," +
                        item.UpdatedBy.Value + ",%'");
                List<Config> list4 = list3;
                if (list4 == null || list4.Count == 0)
                {
                    // Otherwise the creator is looked up in UserData, joined to LineManageFactory
                    // and to the session's own User and EmployeeData rows. The session's
                    // UserEntryID and SessionID are used, and both factory keys are fixed at 1.
                    List<UserData> list5 = await DTO.UserData(
                        "select us.UserEntryKey,us.LoginName,us.RoleName,us.IsAdmin,us.IsActive,us.IsDeleted,us.UpdatedOn, us.UserFullName from UserData as us join LineManageFactory as lfact on us.UserEntryKey = lfact.EmpFK Join ([User] u inner join EmployeeData as eu on u.EntryID = eu.UserFK) On u.Entryid=" +
                        Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " And u.SessionId='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "' Where us.UserEntryKey=" + localFound.CreatedBy.Value + " and lfact.FactoryFK=" + 1 +
                        " And eu.FactoryFK=" + 1);
                    List<UserData> list6 = list5;
                    // dbo.SCS decides only when the creator's row is found, active and not
                    // deleted. When no such row comes back, the stored row is returned without
                    // refusal.
                    if (list6 != null && list6.Count > 0 && list6[0].IsActive && !list6[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("Select dbo.SCS(" + item.UpdatedBy.Value + ", " + localFound.CreatedBy.Value + ")", false, "", "");
                        // Access is refused when no table or no rows come back, or when the first
                        // cell's text is "0".
                        bool flag = dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0";
                        if (flag)
                            throw new Exception("This User is not allowed to Access this Item");
                        dt = null;
                    }

                    list6 = null;
                    list5 = null;
                }

                list4 = null;
            }

            return localFound;
        }

        /// <summary>
        /// Reads with an empty condition and the default page number and page size.
        /// </summary>
        public static async Task<List<BillTrackerAttachment>> ReadALL()
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.BillTrackerAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillTrackerAttachment(reader);
        }

        public static async Task<List<BillTrackerAttachment>> BillTrackerAttachment(int EntryID)
        {
            SqlDataReader reader = await MyCode.Utils.V("select ba.* From BillTrackerAttachment as ba where ba.EntryID=" +
                                                        EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillTrackerAttachment(reader);
        }

        /// <summary>
        /// An EntryID or Filename equal to "null" in any case becomes an IS NULL test. Otherwise
        /// EntryID must parse as an int and Filename must be at most 250 characters, or an
        /// exception is thrown. A null argument throws from ToLower. ("null", "a.pdf") filters on
        /// "u.EntryID IS NULL and Filename=" followed by the quoted name.
        /// </summary>
        public static async Task<List<BillTrackerAttachment>> BillTrackerAttachment(string EntryID, string Filename)
        {
            int num;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out num))
                throw new Exception("INVALID_VALUE_FOR_ENTRY_ID");

            if (Filename.ToLower() != "null" && Filename.Length > 250)
                throw new Exception("FILENAME_TOO_LONG");

            SqlDataReader reader
                = await MyCode.Utils.V("select u.* From BillTrackerAttachment as u where u.EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + EntryID) +
                                       " and Filename" + (Filename.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Filename)));

            return DTO.BillTrackerAttachment(reader);
        }
    }
}
