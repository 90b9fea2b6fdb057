/*
 * Builds SQL text for membership-corporate records, passes it to Utils.V, Utils.M or Utils.K, and
 * turns returned readers into lists through DTO.MembershipCorporate. Reads go through a procedure
 * keyed by EntryID, a search procedure, or the ALL query with optional paging, sort or trailing
 * filter text. Update and delete both run BusinessLogic.ValidateBeforePost first and then
 * MembershipCorporateCheckOwner. That method reloads the stored row, requires a matching
 * SysRowVersion and applies a peer rule when another user edits. Update compares each column with
 * that reloaded row and sends only the ones that changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MembershipCorporate>> MembershipCorporate(int Id)
        {
            // Id is written with the invariant culture. MembershipCorporateCheckOwner treats any
            // result other than exactly one row as an error.
            SqlDataReader V = await ErpWeb.Services.MyCode.Utils.V("exec spMembershipCorporateList @Pk=" + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.MembershipCorporate(V);
        }

        public static async Task<List<MembershipCorporate>> MembershipCorporateFind(
          string Name,
          string MemberCorporateFK,
          string DateJoined,
          string MembershipCategoryFK)
        {
            // Each argument may be the text null in any letter case. Any other text must parse as
            // an int (Name included) or, for DateJoined, as a DateTime, or an Exception is thrown
            // before any SQL is built.
            int number;
            DateTime date;
            if (Name.ToLower() != "null" && !int.TryParse(Name, out number))
                throw new Exception("Name is not valid integer value");
            if (MemberCorporateFK.ToLower() != "null" && !int.TryParse(MemberCorporateFK, out number))
                throw new Exception("MemberCorporateFK is not valid integer value");
            if (DateJoined.ToLower() != "null" && !DateTime.TryParse(DateJoined, out date))
                throw new Exception("DateJoined is not valid datetime value");
            if (MembershipCategoryFK.ToLower() != "null" && !int.TryParse(MembershipCategoryFK, out number))
                throw new Exception("MembershipCategoryFK is not valid integer value");
            // DateJoined goes through SingleQuotesExceptNull, but the other three are always
            // wrapped in single quotes. A null value for them therefore arrives as the quoted text
            // 'null'.
            SqlDataReader V = await ErpWeb.Services.MyCode.Utils.V("exec spMembershipCorporateFind @Name='" + Name + "', " + "@MemberCorporateFK='" + MemberCorporateFK + "', @DateJoined = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(DateJoined) + ", @MembershipCategoryFK='" + MembershipCategoryFK + "'");
            return DTO.MembershipCorporate(V);
        }

        /// <summary>
        /// This overload uses an empty Name and the Utils default page number and size.
        /// </summary>
        public static async Task<List<MembershipCorporate>> MembershipCorporateList() => 
            DTO.MembershipCorporate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCorporate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));

        public static async Task<List<MembershipCorporate>> MembershipCorporateList(
          string Name,
          int Page,
          int PageSize)
        {
            SqlDataReader V = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCorporate.ALL(Name, Page, PageSize));
            return DTO.MembershipCorporate(V);
        }

        public static async Task<List<MembershipCorporate>> MembershipCorporateList(
          string Name,
          string OrderBy,
          int Ascending,
          int Page,
          int PageSize)
        {
            // OrderBy may hold only word characters, brackets, dots, whitespace and commas. For
            // example, "[Name] DESC, EntryID" passes and "Name;--" throws. Ascending 0 gives DESC;
            // any other value gives ASC.
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^[\w\[\]\.\s,]+$"))
                throw new ArgumentException("Invalid sort expression", nameof(OrderBy));
            SqlDataReader V = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCorporate.ALL(Name, Page, PageSize) + " ORDER BY " + OrderBy + " " + (Ascending != 0 ? "ASC" : "DESC"));
            return DTO.MembershipCorporate(V);
        }

        public static async Task<List<MembershipCorporate>> MembershipCorporateList(
          string Name,
          int Page,
          int PageSize,
          string Filter)
        {
            // Filter is appended verbatim after a single space, so it must read as valid SQL
            // continuing the ALL query text.
            SqlDataReader V = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCorporate.ALL(Name, Page, PageSize) + " " + Filter);
            return DTO.MembershipCorporate(V);
        }

        public static async Task<int> MembershipCorporateDelete(MembershipCorporate P)
        {
            string Fields = "";
            string Values = "";
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Delete);
            // Throws when the stored row is missing, its SysRowVersion differs, or the peer rule
            // forbids the action, so nothing is sent in those cases.
            MembershipCorporate membershipCorporate = await CRUD.MembershipCorporateCheckOwner(P);
            Values = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Values))
                Values = "null";
            // Only EntryID is sent. Substring(2) strips the leading comma and space, giving e.g.
            // "EntryID=42". Replace adds "@" only after later comma-space pairs, so with a single
            // field it adds nothing.
            Fields += ", EntryID=" + Values;
            return await ErpWeb.Services.MyCode.Utils.M("spMembershipCorporateUpdate", Fields.Substring(2).Replace(", ", ", @"));
        }

        public static async Task<List<MembershipCorporate>> MembershipCorporateUpdate(MembershipCorporate P)
        {
            MembershipCorporate Orig;
            string Fields = "";
            string Values = "";
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Edit);
            string val1 = "";
            // Orig is the current stored row, and every comparison below is made against it.
            Orig = await CRUD.MembershipCorporateCheckOwner(P);

            // EntryID forms the key part in Fields and is always sent. Changed columns collect
            // separately in val1.
            Values = ErpWeb.Services.MyCode.Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + ", EntryID=" + Values;

            // Each column of P and Orig is rendered by the same calls and appended only when the
            // two strings differ. For example, if only DateLeft changed, val1 becomes ",
            // DateLeft=..." and every other column is left out.
            Values = ErpWeb.Services.MyCode.Utils.valNull(P.MemberCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            string str1 = ErpWeb.Services.MyCode.Utils.valNull(Orig.MemberCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (Values != str1)
                val1 = val1 + ", MemberCorporateFK=" + Values;

            Values = ErpWeb.Services.MyCode.Utils.valNull(P.AssociationFK.ToString(CultureInfo.InvariantCulture), true);
            string str2 = ErpWeb.Services.MyCode.Utils.valNull(Orig.AssociationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Values != str2)
                val1 = val1 + ", AssociationFK=" + Values;

            // Dates go through ToDateString before valNull, so two values that render to the same
            // date string count as unchanged.
            Values = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(P.DateJoined));
            string str3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Orig.DateJoined));
            if (Values != str3)
                val1 = val1 + ", DateJoined=" + Values;

            // MembershipCategoryFK and UpdatedBy use plain ToString rather than the invariant
            // culture. Both sides use the same call, so the comparison stays consistent.
            Values = ErpWeb.Services.MyCode.Utils.valNull(P.MembershipCategoryFK.ToString(), true);
            string str4 = ErpWeb.Services.MyCode.Utils.valNull(Orig.MembershipCategoryFK.ToString(), true);
            if (Values != str4)
                val1 = val1 + ", MembershipCategoryFK=" + Values;

            Values = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(P.DateLeft));
            string str5 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Orig.DateLeft));
            if (Values != str5)
                val1 = val1 + ", DateLeft=" + Values;

            Values = ErpWeb.Services.MyCode.Utils.valNull(P.UpdatedBy.ToString(), true);
            string str6 = ErpWeb.Services.MyCode.Utils.valNull(Orig.UpdatedBy.ToString(), true);
            if (Values != str6)
                val1 = val1 + ", UpdatedBy=" + Values;

            Values = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(P.UpdatedOn));
            string str7 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Orig.UpdatedOn));
            if (Values != str7)
                val1 = val1 + ", UpdatedOn=" + Values;

            Values = ErpWeb.Services.MyCode.Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string str8 = ErpWeb.Services.MyCode.Utils.valNull(Orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Values != str8)
                val1 = val1 + ", IsDeleted=" + Values;

            // When no column differs, the method returns null rather than an empty list, and no
            // statement is sent.
            if (val1 == "")
                return null;

            // K gets the changed columns with the leading comma stripped, plus the key part in the
            // same shape as in delete.
            SqlDataReader lp2 = await ErpWeb.Services.MyCode.Utils.K("spMembershipCorporateUpdate", val1.Substring(2), Fields.Substring(2).Replace(", ", ", @"));
            return DTO.MembershipCorporate(lp2);
        }

        public static async Task<MembershipCorporate> MembershipCorporateCheckOwner(MembershipCorporate P)
        {
            MembershipCorporate RecordOwner;
            // The row is reloaded by EntryID, so the checks below use stored values, not values
            // supplied by the caller.
            List<MembershipCorporate> membershipCorporate = await CRUD.MembershipCorporate(P.EntryID);

            // A null result or any count other than one, such as zero for an unknown EntryID, is
            // rejected.
            if (membershipCorporate == null || membershipCorporate.Count != 1)
                throw new Exception("Invalid Membership Corporate");

            RecordOwner = membershipCorporate[0];
            // P must carry the SysRowVersion it was read with. Any stored write since then makes
            // the two differ and stops the action.
            if (RecordOwner.SysRowVersion != P.SysRowVersion)
                throw new Exception("Invalid Record Owner");

            // The peer rule runs only when UpdatedBy and CreatedBy are both set and differ. A user
            // acting on a record they created skips it.
            if (P.UpdatedBy.HasValue && RecordOwner.CreatedBy.HasValue && RecordOwner.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config> ConfigCreatedBy = await DTO.Config("Select Role from UserData where UserEntryID = " + P.UpdatedBy.Value.ToString());
                // Builds a one-row select from session values and the owner id, with both allow
                // flags set to 1, and reads it through DTO.UserData. The block continues only when
                // its first row is active and not deleted.
                List<UserData> RoleCreatedBy = await DTO.UserData("Select " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " as UserEntryID, " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " as SessionID, " + RecordOwner.CreatedBy.Value.ToString() + " as UserOnRecordOwner, " + 1.ToString() + " as AllowViewOtherUser, " + 1.ToString() + " as AllowEditOtherUser");
                if (RoleCreatedBy != null && RoleCreatedBy.Count > 0 && RoleCreatedBy[0].IsActive && !RoleCreatedBy[0].IsDeleted)
                {
                    // Reads the UserPeer status from the editor to the record's creator for
                    // relationship 1.
                    DataTable ConfigCreatedBy1 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT [Status] FROM [UserPeer] WHERE UserPeerRelationshipFK = 1 AND UserEntryFK = " + P.UpdatedBy.Value.ToString() + " AND PeerUserFK  = " + RecordOwner.CreatedBy.Value.ToString(), false, "", "");
                    bool flag;
                    // A status of "1", or no UserPeer row at all, sets flag and blocks the action.
                    // Any other status lets it through. For example, with no peer row, flag is
                    // true and the exception is thrown.
                    if (ConfigCreatedBy1 != null && ConfigCreatedBy1.Rows.Count != 0)
                        flag = ConfigCreatedBy1.Rows[0][0].ToString() == "1";
                    else
                        flag = true;
                    if (flag)
                        throw new Exception("Action is not allowed to user");
                }
            }
            // Update diffs against this returned row.
            return RecordOwner;
        }
    }
}
