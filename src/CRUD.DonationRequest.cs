/*
 * Reads donation requests from the database in several query shapes and inserts donation request
 * attachments. Each method builds SQL text, hands it to a Utils helper and turns the returned
 * reader into a list with a DTO mapper. GetAndValidateDonationRequest reloads a row by EntryID and
 * compares its SysRowVersion with the caller's copy. When the editor is not the creator, it runs
 * further lookups that can reject the edit. The DonationRequest overloads differ only in how the
 * query is formed: a default page, one EntryID, a table-valued function with four optional
 * arguments, or a paged filter with an extra field match or an appended clause.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading.Tasks;

#region

using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Globalization;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Donation Request

        /// <summary>
        /// Returns the stored row for pB.EntryID once its checks pass. It throws when zero or
        /// several rows match, or when the row version differs. For an editor other than the
        /// creator, it also throws when the member query ends with no row or a first cell of "0".
        /// </summary>
        public static async Task<DonationRequest> GetAndValidateDonationRequest(DonationRequest pB)
        {
            //Get & Validate
            var list = await DonationRequest(pB.EntryID);
            // Exactly one row is required, so an empty result and a duplicated EntryID both end
            // here.
            if (list == null || list.Count != 1) throw new Exception("");
            var pp = list[0];
            //Concurrency Check
            if (pp.SysRowVersion != pB.SysRowVersion) throw new Exception("");
            //GET CREATOR TYPE
            if (pB.UpdatedBy.HasValue && pp.CreatedBy.HasValue && pp.CreatedBy.Value != pB.UpdatedBy.Value)
            {
                // If a Config row exists for the editor's EntryID, the checks end here; the
                // session and member lookups run only when none is found.
                List<Config> ucfg = await DTO.Config($"select * from Config where EntryID = {pB.UpdatedBy.Value}");
                if (ucfg == null || ucfg.Count == 0)
                {
                    // Matches a UserData row on the session's user ID and session ID, the record's
                    // creator, active and not deleted. Both session reads pass "null" as the
                    // second argument of GetSessionValue, and the session ID goes through
                    // SingleQuotesExceptNull.
                    var ucaccl = await DTO.UserData("select * from UserData where EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " and LoggedInMemberID = " + pp.CreatedBy.Value + " and IsActive = " + 1 + " and IsDeleted <> " + 1);
                    // The IsActive and IsDeleted tests are repeated on the mapped row, so the
                    // member check runs only when the first row's flags also agree.
                    if (ucaccl != null && ucaccl.Count > 0 && ucaccl[0].IsActive && !ucaccl[0].IsDeleted)
                    {
                        //CHECK MEMBER TABLE to have any record of this type on it table
                        DataTable dt = await MyCode.Utils.GetDTAsync("select * from member  where member.authtype='" + pB.UpdatedBy.Value + "' and member.entryid = " + pp.CreatedBy.Value + "", false, "", "");

                        // Rejects when the member query returns no table, no rows, or "0" in the
                        // first column of the first row; any other value lets the edit through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("");
                        dt = null;
                    }
                }
            }

            // The returned object is the database copy, not pB, so callers compare against the
            // stored values.
            return pp;
        }

        #endregion Donation Request

        #region Donation Request

        /// <summary>
        /// Loads the first page with an empty filter, using the Utils page number and page size
        /// defaults.
        /// </summary>
        public static async Task<List<DonationRequest>> DonationRequest()
        {
            return DTO.DonationRequest(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DonationRequest.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<DonationRequest>> DonationRequest(int EntryID)
        {
            // The invariant culture keeps the integer free of culture-specific formatting inside
            // the SQL text.
            return DTO.DonationRequest(await ErpWeb.Services.MyCode.Utils.V("Select * from DonationRequest where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DonationRequest>> DonationRequest(string AttachmentType, string MemberFK, string FromDate, string MemberRoleFK)
        {
            // Each argument must be the text null in any letter case, or parse as its expected
            // type. For example "NULL" and "12" pass, while "12a" throws. A null argument throws
            // on the ToLower call.
            if (AttachmentType.ToLower() != "null" && !int.TryParse(AttachmentType, out _)) throw new Exception("");
            if (MemberFK.ToLower() != "null" && !int.TryParse(MemberFK, out _)) throw new Exception("");
            if (FromDate.ToLower() != "null" && !DateTime.TryParse(FromDate, out _)) throw new Exception("");
            if (MemberRoleFK.ToLower() != "null" && !int.TryParse(MemberRoleFK, out _)) throw new Exception("");
            // AttachmentType, MemberFK and MemberRoleFK are concatenated unquoted, so a "null"
            // argument reaches the function as SQL NULL. FromDate is passed through
            // SingleQuotesExceptNull instead.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V("Select * from dbo.fn_DonationRequest(" + AttachmentType + ", " + MemberFK + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FromDate) + ", " + MemberRoleFK + ")");

            return DTO.DonationRequest(r);
        }

        public static async Task<List<DonationRequest>> DonationRequest(string strWhere, int sP, int rPP)
        {
            // sP and rPP are handed to DonationRequest.ALL together with strWhere, and paging is
            // decided there.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DonationRequest.ALL(strWhere, sP, rPP));

            return DTO.DonationRequest(r);
        }

        public static async Task<List<DonationRequest>> DonationRequest(string strWhere, string FieldName, int FieldValue, int sP, int rPP)
        {
            // FieldName goes through IsColumnName because it is spliced in as text; FieldValue is
            // an int. For example, FieldName "MemberFK" with FieldValue 7 appends " and MemberFK =
            // 7".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DonationRequest.ALL(strWhere, sP, rPP) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.DonationRequest(r);
        }

        public static async Task<List<DonationRequest>> DonationRequest(string strWhere, int sP, int rPP, string strOrderBy)
        {
            // strOrderBy must pass IsFilterCondition and is appended directly after the ALL text,
            // with no separator added.
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DonationRequest.ALL(strWhere, sP, rPP) + strOrderBy);

            return DTO.DonationRequest(r);
        }

        #endregion

        #region DonationRequestAttachment

        /// <summary>
        /// Validates for Create, builds four strings side by side, then passes them all to Utils.I.
        /// The strings are the column list, the value list, the SET pairs and a match condition.
        /// </summary>
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(DonationRequestAttachment pB)
        {
            await BusinessLogic.ValidateBeforePost(pB, MyCode.Utils.CrudAction.Create);
            // Each field adds its separator in front of its entry, or a trailing comma for
            // FieldsPart, and these are stripped when Utils.I is called. The prefixes are " AND "
            // for ValuePart, "," for ValueString and ", " for SetPart.
            string ValuePart = "", FieldsPart = "", ValueString = "", SetPart = "";

            string ValueHolder = "";

            // valNull gets true as its second argument for the numeric and id fields, but not for
            // Filename, MimeType or Notes.
            ValueHolder = MyCode.Utils.valNull(pB.DonationRequestFK.ToString(CultureInfo.InvariantCulture), true);

            ValuePart = ValuePart + " AND [DonationRequestFK]=" + ValueHolder;

            FieldsPart += "[DonationRequestFK],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [DonationRequestFK]=" + ValueHolder;

            ValueHolder = MyCode.Utils.valNull(pB.Filename);

            ValuePart = ValuePart + " AND [Filename]=" + ValueHolder;

            FieldsPart += "[Filename],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [Filename]=" + ValueHolder;

            // From FileSize onward, fields are left out of ValuePart, so the match condition
            // covers only DonationRequestFK and Filename.
            ValueHolder = MyCode.Utils.valNull(pB.FileSize.ToString(), true);

            FieldsPart += "[FileSize],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [FileSize]=" + ValueHolder;

            ValueHolder = MyCode.Utils.valNull(pB.MimeType);

            FieldsPart += "[MimeType],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [MimeType]=" + ValueHolder;

            ValueHolder = MyCode.Utils.valNull(pB.Notes);

            FieldsPart += "[Notes],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [Notes]=" + ValueHolder;

            ValueHolder = MyCode.Utils.valNull(pB.AttachmentType.ToString(), true);

            FieldsPart += "[AttachmentType],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [AttachmentType]=" + ValueHolder;

            ValueHolder = MyCode.Utils.valNull(pB.CreatedBy.ToString(), true);

            FieldsPart += "[CreatedBy],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [CreatedBy]=" + ValueHolder;

            ValueHolder = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pB.CreatedOn));

            FieldsPart += "[CreatedOn],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [CreatedOn]=" + ValueHolder;

            // A new attachment starts with UpdatedBy and UpdatedOn as the literal null and
            // IsDeleted as 0.
            ValueHolder = "null";

            FieldsPart += "[UpdatedBy],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [UpdatedBy]=" + ValueHolder;

            ValueHolder = "null";

            FieldsPart += "[UpdatedOn],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [UpdatedOn]=" + ValueHolder;

            ValueHolder = "0";

            FieldsPart += "[IsDeleted],";

            ValueString = ValueString + "," + ValueHolder;

            SetPart = SetPart + ", [IsDeleted]=" + ValueHolder;

            // Substring(5) drops the leading " AND ", Substring(1) the leading comma and
            // Substring(2) the leading ", ". For example, " AND [DonationRequestFK]=5 AND
            // [Filename]=F" becomes "[DonationRequestFK]=5 AND [Filename]=F". Any 'null' text in
            // the condition is then turned into ''.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.I("DonationRequestAttachment", FieldsPart.TrimEnd(',', ' '), ValueString.Substring(1), SetPart.Substring(2), ValuePart.Substring(5).Replace("'null'", "''"));

            return DTO.DonationRequestAttachment(r);
        }

        #endregion
    }
}
