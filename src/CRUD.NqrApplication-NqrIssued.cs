/*
 * Checks whether an NQR application may be edited, reads applications in several filtered or paged
 * forms, and writes NqrIssued rows. Every read builds SQL text, runs it through MyCode.Utils.V and
 * maps the reader with the matching DTO method. NqrApplicationUPDATE and NqrIssuedUPDATE share one
 * gate: the stored row must exist and carry the caller's SysRowVersion, and an editor other than
 * the creator must pass a group, user-data and up-line check. The insert and update paths then
 * build parallel text lists of columns, values, assignments and a match condition, and hand them
 * to MyCode.Utils.I with the table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Runs the existence, version and ownership checks for an application and returns the
        /// stored record as read; it issues no write of its own.
        /// </summary>
        public static async Task<NqrApplication> NqrApplicationUPDATE(NqrApplication C)
        {
            // Exactly one row must come back for the EntryID; no row, or more than one, throws
            // before anything else runs.
            List<NqrApplication> objs = await NqrApplication(C.EntryID);
            if (objs == null || objs.Count != 1)
                throw new Exception("Invalid.");

            NqrApplication Parent = objs[0];
            // Optimistic concurrency: the caller must hold the same SysRowVersion that was read,
            // or the edit is refused.
            if (Parent.SysRowVersion != C.SysRowVersion)
                throw new Exception("Someone has changed this record. Please check if your changes are no longer needed, and then try again.");

            // The ownership check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ. If either is null, or the editor is the creator, no check applies.
            if (C.UpdatedBy != null && Parent.CreatedBy != null && Parent.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Any row returned for the editor's groups lets the edit through without further
                // checks. The AllowEditingOthersApplicationByAdmins value is selected but never
                // read here.
                List<Config> l = await DTO.Config(@"select AllowEditingOthersApplicationByAdmins from GroupUser 
join [Group] on [Group].entryid=GroupUser.GroupFK
where GroupUser.UserFK=" + C.UpdatedBy.Value + @"");
                if (l == null || l.Count == 0)
                {
                    // Unions the current session's user row with the creator's active, undeleted
                    // user rows. Only the first row of the result is inspected below.
                    List<UserData> l1 = await DTO.UserData(@"select UserDataEntryID, FirstName, MiddleName, LastName, FullName, FullNameOpt, IsActive, IsDeleted from UserData 
                    where UserDataEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    and SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @" union
                    select UserDataEntryID, UserData.FirstName, UserData.MiddleName, UserData.LastName, UserData.FullName, UserData.FullNameOpt, UserData.IsActive, UserData.IsDeleted
                    from UserData
                    left join Person on Person.EntryID=UserData.PersonFK
                    where Person.UserFK=" + Parent.CreatedBy.Value + @" and Person.IsActive=1 and Person.IsDeleted=0 and isnull(UserData.PersonFK,0)>0 and UserData.IsDeleted=0 and UserData.IsActive=1");
                    // If no rows came back, or the first row is inactive or deleted, the up-line
                    // query is skipped and the edit is allowed.
                    if (l1 != null && l1.Count > 0 && l1[0].IsActive && !l1[0].IsDeleted)
                    {
                        // Counts UpLine rows in which the editor is the creator's direct up-user.
                        // The count comes back converted to varchar, so a text result of "0" means
                        // there is no such link and the edit is refused.
                        DataTable d = await MyCode.Utils.GetDTAsync(@"select convert(varchar, count(*)) from (" + @"select Entryid from UpLine where UserFK=" + C.UpdatedBy.Value + " and UpUserFK=" + Parent.CreatedBy.Value + ") HAHAH");
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Can't edit other user's application.");
                        }
                    }
                }
            }

            return Parent;
        }

        /// <summary>
        /// Returns the first default-sized page with no filter, using the defaults in MyCode.Utils.
        /// </summary>
        public static async Task<List<NqrApplication>> NqrApplication()
        {
            SqlDataReader C = await MyCode.Utils.V(Models.NqrApplication.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.NqrApplication(C);
        }

        public static async Task<List<NqrApplication>> NqrApplication(int EntryID)
        {
            // The id is formatted with the invariant culture so that the number's text does not
            // depend on the server's locale.
            SqlDataReader C = await MyCode.Utils.V(@"select * from NqrApplicationView where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.NqrApplication(C);
        }

        public static async Task<List<NqrApplication>> NqrApplication(string WHERE, string ORDERBY)
        {
            // ORDERBY must pass IsFilterCondition. WHERE may be the literal "null" in any case, or
            // any text up to 150 characters.
            if (!IsFilterCondition(ORDERBY)) throw new Exception("Invalid filter");
            if (WHERE.ToLower() != "null" && WHERE.Length > 150)
                throw new Exception("Incomplete Parameter Passed.");

            // WHERE goes through SingleQuotesExceptNull and is wrapped in parentheses before
            // ORDERBY is appended after "order by".
            SqlDataReader C = await MyCode.Utils.V(@"select * from NqrApplicationView where (" + MyCode.Utils.SingleQuotesExceptNull(WHERE) + ") order by " + ORDERBY);
            return DTO.NqrApplication(C);
        }

        public static async Task<List<NqrApplication>> NqrApplication(string WHERE, int PAGENO, int PAGESIZE)
        {
            SqlDataReader C = await MyCode.Utils.V(Models.NqrApplication.ALL(WHERE, PAGENO, PAGESIZE));
            return DTO.NqrApplication(C);
        }

        public static async Task<List<NqrApplication>> NqrApplication(string WHERE, string ORDERBY, int OFFSET, int PAGENO, int PAGESIZE)
        {
            if (!IsFilterCondition(ORDERBY)) throw new Exception("Invalid filter");
            // Adds explicit SQL Server paging. For example, OFFSET 20 and PAGESIZE 10 append "
            // ORDER BY x OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY". PAGESIZE is also passed to ALL.
            SqlDataReader C = await MyCode.Utils.V(Models.NqrApplication.ALL(WHERE, PAGENO, PAGESIZE) + " ORDER BY " + ORDERBY + " OFFSET " + OFFSET.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PAGESIZE.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");

            return DTO.NqrApplication(C);
        }

        public static async Task<List<NqrApplication>> NqrApplication(string WHERE, int PAGENO, int PAGESIZE, string ORDERBY)
        {
            if (!IsFilterCondition(ORDERBY)) throw new Exception("Invalid filter");
            // ORDERBY is appended directly to ALL's text with no " ORDER BY " keyword, so the
            // caller's string must carry whatever ALL expects next.
            SqlDataReader C = await MyCode.Utils.V(Models.NqrApplication.ALL(WHERE, PAGENO, PAGESIZE) + ORDERBY);

            return DTO.NqrApplication(C);
        }

        /// <summary>
        /// Validates the entity for Create, builds the column lists for one NqrIssued row and
        /// returns the row or rows that MyCode.Utils.I yields, mapped by DTO.NqrIssued.
        /// </summary>
        public static async Task<List<NqrIssued>> NqrIssuedINSERT(NqrIssued C)
        {
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
            // A collects column names, V collects values, B collects "column=value" pairs and W
            // collects " and column=value" terms for the match condition. Every entry starts with
            // its separator, so each string is trimmed at the end.
            string A = "", B = "", V = "", W = "";
            // For the first field, A becomes ", NqrApplicationFK" and W becomes " and
            // NqrApplicationFK=" followed by the formatted value.
            string val = MyCode.Utils.valNull(C.NqrApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            W += " and NqrApplicationFK=" + val;
            V += ", " + val;
            A += ", NqrApplicationFK";
            B += ", NqrApplicationFK=" + val;
            val = MyCode.Utils.valNull(C.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            W += " and AddressLocationFK=" + val;
            V += ", " + val;
            A += ", AddressLocationFK";
            B += ", AddressLocationFK=" + val;
            val = MyCode.Utils.valNull(C.NqrTypeFK.ToString(CultureInfo.InvariantCulture), true);
            W += " and NqrTypeFK=" + val;
            V += ", " + val;
            A += ", NqrTypeFK";
            B += ", NqrTypeFK=" + val;
            // W receives five terms in all: NqrApplicationFK, AddressLocationFK, NqrTypeFK,
            // CustomerBankAccountFK and CustomerAccountNumber. The remaining columns go only into
            // A, V and B.
            val = MyCode.Utils.valNull(C.CustomerBankAccountFK.ToString(), true);
            W += " and CustomerBankAccountFK=" + val;
            V += ", " + val;
            A += ", CustomerBankAccountFK";
            B += ", CustomerBankAccountFK=" + val;
            val = MyCode.Utils.valNull(C.SubMerchantName);
            V += ", " + val;
            A += ", SubMerchantName";
            B += ", SubMerchantName=" + val;
            val = MyCode.Utils.valNull(C.IndustryClassificationFK.ToString(), true);
            V += ", " + val;
            A += ", IndustryClassificationFK";
            B += ", IndustryClassificationFK=" + val;
            val = MyCode.Utils.valNull(C.EmailAddress);
            V += ", " + val;
            A += ", EmailAddress";
            B += ", EmailAddress=" + val;
            // A null PhoneNumber becomes an empty string before valNull; FixedAmount below is
            // handled the same way.
            val = MyCode.Utils.valNull(C.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            V += ", " + val;
            A += ", PhoneNumber";
            B += ", PhoneNumber=" + val;
            val = MyCode.Utils.valNull(C.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            V += ", " + val;
            A += ", FixedAmount";
            B += ", FixedAmount=" + val;
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateIssued));
            V += ", " + val;
            A += ", DateIssued";
            B += ", DateIssued=" + val;
            val = MyCode.Utils.valNull(C.MarketerFK.ToString(), true);
            V += ", " + val;
            A += ", MarketerFK";
            B += ", MarketerFK=" + val;
            val = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            V += ", " + val;
            A += ", CreatedBy";
            B += ", CreatedBy=" + val;
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
            V += ", " + val;
            A += ", CreatedOn";
            B += ", CreatedOn=" + val;

            // IsEntry=1, IsActive=1 and IsDeleted=0 are fixed here and ignore whatever the entity
            // holds.
            val = "1";
            V += ", " + val;
            A += ", IsEntry";
            B += ", IsEntry=" + val;
            val = "1";
            V += ", " + val;
            A += ", IsActive";
            B += ", IsActive=" + val;
            val = "0";
            V += ", " + val;
            A += ", IsDeleted";
            B += ", IsDeleted=" + val;

            val = MyCode.Utils.valNull(C.CustomerAccountNumber);
            W += " and CustomerAccountNumber=" + val;
            V += ", " + val;
            A += ", CustomerAccountNumber";
            B += ", CustomerAccountNumber=" + val;
            val = MyCode.Utils.valNull(C.BankNameFK.ToString(), true);
            V += ", " + val;
            A += ", BankNameFK";
            B += ", BankNameFK=" + val;
            // Substring(2) drops the leading ", " from A, V and B, and Substring(5) drops the
            // leading " and " from W. With an empty list either call would throw, but every list
            // here gets at least one term.
            SqlDataReader ctrl = await MyCode.Utils.I("NqrIssued", A.Substring(2), V.Substring(2), B.Substring(2), W.Substring(5).Replace(") ,", "))"));
            return DTO.NqrIssued(ctrl);
        }

        /// <summary>
        /// Repeats the application's ownership gate, then rewrites the NqrIssued row with the given
        /// EntryID, provided it is still an undeleted entry with the caller's SysRowVersion.
        /// </summary>
        public static async Task<List<NqrIssued>> NqrIssuedUPDATE(NqrIssued C)
        {
            // Permission is judged against the parent application's creator, not against the
            // issued record's creator.
            List<NqrApplication> objs = await NqrApplication(C.NqrApplicationFK);
            if (objs == null || objs.Count != 1)
                throw new Exception("Invalid.");

            NqrApplication Parent = objs[0];
            List<NqrIssued> Current = await NqrIssued(C.EntryID);
            // The version comparison runs only when exactly one current row is found. The
            // SysRowVersion term in the final condition still has to match at write time.
            if (Current != null && Current.Count == 1 && Current[0].SysRowVersion != C.SysRowVersion)
                throw new Exception("Someone has changed this record. Please check if your changes are no longer needed, and then try again.");

            if (C.UpdatedBy != null && Parent.CreatedBy != null && Parent.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> l = await DTO.Config(@"select AllowEditingOthersApplicationByAdmins from GroupUser 
join [Group] on [Group].entryid=GroupUser.GroupFK
where GroupUser.UserFK=" + C.UpdatedBy.Value + @"");
                if (l == null || l.Count == 0)
                {
                    List<UserData> l1 = await DTO.UserData(@"select UserDataEntryID, FirstName, MiddleName, LastName, FullName, FullNameOpt, IsActive, IsDeleted from UserData 
                    where UserDataEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    and SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @" union
                    select UserDataEntryID, UserData.FirstName, UserData.MiddleName, UserData.LastName, UserData.FullName, UserData.FullNameOpt, UserData.IsActive, UserData.IsDeleted
                    from UserData
                    left join Person on Person.EntryID=UserData.PersonFK
                    where Person.UserFK=" + Parent.CreatedBy.Value + @" and Person.IsActive=1 and Person.IsDeleted=0 and isnull(UserData.PersonFK,0)>0 and UserData.IsDeleted=0 and UserData.IsActive=1");
                    if (l1 != null && l1.Count > 0 && l1[0].IsActive && !l1[0].IsDeleted)
                    {
                        // Unlike NqrApplicationUPDATE, this also counts a two-level link: a row
                        // where the editor is the up-user of someone who is the creator's up-user.
                        // Either link is enough.
                        DataTable d = await MyCode.Utils.GetDTAsync(@"select convert(varchar, count(*)) from (" + @"select Entryid from UpLine where UserFK=" + C.UpdatedBy.Value + " and UpUserFK=" + Parent.CreatedBy.Value + " union select abc.entryid from UpLine abc join UpLine bcd on abc.UserFK=bcd.UpUserFK where bcd.UserFK=" + Parent.CreatedBy.Value + " and abc.UpUserFK=" + C.UpdatedBy.Value + ") HAHAH");
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Can't edit other user's application.");
                        }
                    }
                }
            }

            // Validation runs with CrudAction.Create here, even though the row is being updated.
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
            // Separators here trail each entry instead of leading it, and BankNameFK is the last
            // entry with no trailing comma, so no trimming is needed before the call.
            string A = "", B = "", V = "";

            string val = MyCode.Utils.valNull(C.NqrApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            B += "NqrApplicationFK=" + val + ",";
            V += "" + val + ", ";
            A += "NqrApplicationFK, ";
            val = MyCode.Utils.valNull(C.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            B += "AddressLocationFK=" + val + ",";
            V += "" + val + ", ";
            A += "AddressLocationFK, ";
            val = MyCode.Utils.valNull(C.NqrTypeFK.ToString(CultureInfo.InvariantCulture), true);
            B += "NqrTypeFK=" + val + ",";
            V += "" + val + ", ";
            A += "NqrTypeFK, ";
            val = MyCode.Utils.valNull(C.CustomerBankAccountFK.ToString());
            B += "CustomerBankAccountFK=" + val + ",";
            V += "" + val + ", ";
            A += "CustomerBankAccountFK, ";
            val = MyCode.Utils.valNull(C.SubMerchantName);
            B += "SubMerchantName=" + val + ",";
            V += "" + val + ", ";
            A += "SubMerchantName, ";
            val = MyCode.Utils.valNull(C.IndustryClassificationFK.ToString(), true);
            B += "IndustryClassificationFK=" + val + ",";
            V += "" + val + ", ";
            A += "IndustryClassificationFK, ";
            val = MyCode.Utils.valNull(C.EmailAddress);
            B += "EmailAddress=" + val + ",";
            V += "" + val + ", ";
            A += "EmailAddress, ";
            val = MyCode.Utils.valNull(C.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            B += "PhoneNumber=" + val + ",";
            V += "" + val + ", ";
            A += "PhoneNumber, ";
            val = MyCode.Utils.valNull(C.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            B += "FixedAmount=" + val + ",";
            V += "" + val + ", ";
            A += "FixedAmount, ";
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateIssued));
            B += "DateIssued=" + val + ",";
            V += "" + val + ", ";
            A += "DateIssued, ";
            val = MyCode.Utils.valNull(C.MarketerFK.ToString(), true);
            B += "MarketerFK=" + val + ",";
            V += "" + val + ", ";
            A += "MarketerFK, ";
            val = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            B += "CreatedBy=" + val + ",";
            V += "" + val + ", ";
            A += "CreatedBy, ";
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
            B += "CreatedOn=" + val + ",";
            V += "" + val + ", ";
            A += "CreatedOn, ";

            val = "1";
            B += "IsEntry=" + val + ",";
            V += "" + val + ", ";
            A += "IsEntry, ";

            val = "1";
            B += "IsActive=" + val + ",";
            V += "" + val + ", ";
            A += "IsActive, ";

            val = "0";
            B += "IsDeleted=" + val + ",";
            V += "" + val + ", ";
            A += "IsDeleted, ";

            // The IsPosted, IsPullOutRequest, IsPendingNQRTransfer, IsStopped and IsBlocked flags
            // are written as 0 on every update, whatever their stored values are.
            val = "0";
            B += "IsPosted=" + val + ",";
            V += "" + val + ", ";
            A += "IsPosted, ";

            val = "0";
            B += "IsPullOutRequest=" + val + ",";
            V += "" + val + ", ";
            A += "IsPullOutRequest, ";

            val = "0";
            B += "IsPendingNQRTransfer=" + val + ",";
            V += "" + val + ", ";
            A += "IsPendingNQRTransfer, ";

            val = "0";
            B += "IsStopped=" + val + ",";
            V += "" + val + ", ";
            A += "IsStopped, ";

            val = "0";
            B += "IsBlocked=" + val + ",";
            V += "" + val + ", ";
            A += "IsBlocked, ";

            string val1 = MyCode.Utils.valNull(C.CustomerAccountNumber);
            B += "CustomerAccountNumber=" + val1 + ",";
            V += "" + val1 + ", ";
            A += "CustomerAccountNumber, ";

            val1 = MyCode.Utils.valNull(C.BankNameFK.ToString());
            B += "BankNameFK=" + val1 + "";
            V += "" + val1 + " ";
            A += "BankNameFK ";

            // The condition restricts the write to the row with this EntryID that is undeleted,
            // marked IsEntry=1 and at the caller's SysRowVersion, written as a quoted
            // invariant-culture string.
            SqlDataReader ctrl = await MyCode.Utils.I("NqrIssued", A, V, B, @"1=1
and EntryID=" + C.EntryID + @"
and IsDeleted=0 and IsEntry=1
and SysRowVersion='" + C.SysRowVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'
");
            return DTO.NqrIssued(ctrl);
        }
    }
}
