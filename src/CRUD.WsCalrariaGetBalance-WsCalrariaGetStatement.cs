/*
 * Checks a WsCalrariaGetBalance row before an edit, reads WsCalrariaGetBalance rows in several
 * ways, and posts a WsCalrariaGetStatement row. Each read awaits Utils.V with one query and maps
 * the reader through DTO.WsCalrariaGetBalance. CheckBeforeEdit uses the EntryID read to load the
 * stored row before comparing it with the incoming one. Post validates first, then fills parallel
 * column, value, update and condition lists and passes them, trimmed, to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not Item, after checking that exactly one row exists, that
        /// SysRowVersion matches, and that the permission steps allow an update by someone other
        /// than the creator.
        /// </summary>
        public static async Task<WsCalrariaGetBalance> CheckBeforeEdit(WsCalrariaGetBalance Item)
        {
            var Found = await CRUD.WsCalrariaGetBalance(Item.EntryID);
            // A null result, no row, or more than one row for Item.EntryID all throw here.
            if (Found == null || Found.Count != 1) throw new Exception(A.OTWB.B(1492669));
            var Existing = Found[0];
            if (Existing.SysRowVersion != Item.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            // The permission steps run only when Item.UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (Item.UpdatedBy.HasValue && Existing.CreatedBy.HasValue && Existing.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // Any Config row returned for the updater ends the checks at once and returns the
                // stored row.
                var Configs = await DTO.Config(A.OTWB.B(14533) + Item.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (Configs != null && Configs.Count > 0)
                {
                    return Existing;
                }
                // The user lookup combines the session's user entry and session ID, each falling
                // back to A.OTWB.B(1525) when absent, with the stored creator and two fixed values
                // of 1.
                var Users = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) 
                + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + Existing.CreatedBy.Value.ToString() 
                + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                // The final table query runs only for an active, not-deleted first user row.
                // Without such a row the method returns the stored row.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Table = await Utils.GetDTAsync(A.OTWB.B(1492892) + Item.UpdatedBy.Value.ToString() + A.OTWB.B(2226) 
                    + Existing.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    // No row, or a first value equal to A.OTWB.B(1534), throws. Any other value
                    // lets the edit go ahead.
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }
            return Existing;
        }

        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalance()
        {
            // Passes an empty filter and the Utils default page number and size to ALL.
            var Data = await Utils.V(ErpWeb.Services.Models.WsCalrariaGetBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsCalrariaGetBalance(Data);
        }

        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalance(int EntryID)
        {
            // EntryID is formatted with the invariant culture and appended unquoted.
            // CheckBeforeEdit relies on this overload.
            var Data = await Utils.V(A.OTWB.B(2109441) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsCalrariaGetBalance(Data);
        }

        /// <summary>
        /// A null argument throws NullReferenceException at ToLower. Each rule is waived when the
        /// lowercase value equals A.OTWB.B(1525).
        /// </summary>
        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalanceByKey(string WsCalrariaApiFK, string AccountNumber, string EntryDate)
        {
            int ApiFK;
            DateTime Date;
            // WsCalrariaApiFK must parse as an int, AccountNumber may hold at most 50 characters,
            // and EntryDate must parse as a DateTime under the current culture.
            if (WsCalrariaApiFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(WsCalrariaApiFK, out ApiFK))
            {
                throw new Exception(A.OTWB.B(2109514));
            }
            if (AccountNumber.ToLower() != A.OTWB.B(1525) && AccountNumber.Length > 50)
            {
                throw new Exception(A.OTWB.B(1958440));
            }
            if (EntryDate.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(EntryDate, out Date))
            {
                throw new Exception(A.OTWB.B(2109597));
            }
            // WsCalrariaApiFK is appended unquoted, while AccountNumber and EntryDate go through
            // SingleQuotesExceptNull. The date text is passed exactly as supplied, not reformatted
            // from the parsed value.
            var Data = await Utils.V(A.OTWB.B(2109684) + WsCalrariaApiFK + A.OTWB.B(1858465) + Utils.SingleQuotesExceptNull(AccountNumber) 
            + A.OTWB.B(2109097) + Utils.SingleQuotesExceptNull(EntryDate));
            return DTO.WsCalrariaGetBalance(Data);
        }

        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalance(string Filter, int Page, int PageSize)
        {
            // Filter, page and page size go straight to ALL with nothing appended.
            var Data = await Utils.V(ErpWeb.Services.Models.WsCalrariaGetBalance.ALL(Filter, Page, PageSize));
            return DTO.WsCalrariaGetBalance(Data);
        }

        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalanceByField(string Filter, string Field, int Value, int Page, int PageSize)
        {
            // A non-empty Field may contain only letters, digits, underscore, dot and square
            // brackets. "[dbo].Amount" passes, but "Amount;" throws. A null or empty Field skips
            // the check and is appended as is.
            if (!string.IsNullOrEmpty(Field) && !Regex.IsMatch(Field, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new Exception("Invalid field name.");
            }
            var Data = await Utils.V(ErpWeb.Services.Models.WsCalrariaGetBalance.ALL(Filter, Page, PageSize) + A.OTWB.B(1493668) + Field 
            + A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsCalrariaGetBalance(Data);
        }

        public static async Task<List<WsCalrariaGetBalance>> WsCalrariaGetBalance(string Filter, int Page, int PageSize, string Condition)
        {
            // Condition is appended verbatim after the paged select, so it is rejected with
            // "Invalid filter" unless IsFilterCondition accepts it.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var Data = await Utils.V(ErpWeb.Services.Models.WsCalrariaGetBalance.ALL(Filter, Page, PageSize) + Condition);
            return DTO.WsCalrariaGetBalance(Data);
        }

        public static async Task<List<WsCalrariaGetStatement>> Post(WsCalrariaGetStatement WsCalrariaGetStatement)
        {
            // Validation with CrudAction.Create finishes before any text is built, so an exception
            // there prevents the Utils.I call.
            await BusinessLogic.ValidateBeforePost(WsCalrariaGetStatement, Utils.CrudAction.Create);
            string Column = "", 
            InsertedField = "", 
            Col = "", 
            ValueText = "", 
            PostText = "";
            // Column, ValueText and PostText get one entry per column in the same order.
            // InsertedField gets entries only from WsCalrariaApiFK, AccountNumber, StartDate and
            // EndDate.
            Col = Utils.valNull(WsCalrariaGetStatement.WsCalrariaApiFK.ToString(CultureInfo.InvariantCulture), true);
            InsertedField = InsertedField + A.OTWB.B(2108922) + Col;
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(2108961);
            PostText = PostText + A.OTWB.B(2108988) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.AppId);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(2109021);
            PostText = PostText + A.OTWB.B(2109036) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.AppKey);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(2109057);
            PostText = PostText + A.OTWB.B(2109074) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.AccountNumber);
            InsertedField = InsertedField + A.OTWB.B(1858465) + Col;
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1858508);
            PostText = PostText + A.OTWB.B(1858539) + Col;
            // Dates go through ToDateString before valNull. StartDate and EndDate also feed
            // InsertedField.
            Col = Utils.valNull(Utils.ToDateString(WsCalrariaGetStatement.StartDate));
            InsertedField = InsertedField + A.OTWB.B(1512789) + Col;
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1512824);
            PostText = PostText + A.OTWB.B(1512847) + Col;
            Col = Utils.valNull(Utils.ToDateString(WsCalrariaGetStatement.EndDate));
            InsertedField = InsertedField + A.OTWB.B(1512876) + Col;
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1512907);
            PostText = PostText + A.OTWB.B(1512926) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.StatusCode);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1971940);
            PostText = PostText + A.OTWB.B(1971965) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.StatusMessage);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(2109196);
            PostText = PostText + A.OTWB.B(2109227) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1494444);
            PostText = PostText + A.OTWB.B(1494491) + Col;
            Col = Utils.valNull(WsCalrariaGetStatement.CreatedBy.ToString(), true);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1492285);
            PostText = PostText + A.OTWB.B(1492308) + Col;
            Col = Utils.valNull(Utils.ToDateString(WsCalrariaGetStatement.CreatedOn));
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1492337);
            PostText = PostText + A.OTWB.B(1492360) + Col;
            // These three columns take fixed texts instead of properties, so whatever the object
            // holds for them is never posted.
            Col = A.OTWB.B(1525);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1492389);
            PostText = PostText + A.OTWB.B(1492412) + Col;
            Col = A.OTWB.B(1525);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1492441);
            PostText = PostText + A.OTWB.B(1492464) + Col;
            Col = A.OTWB.B(1534);
            ValueText = ValueText + A.OTWB.B(2226) + Col;
            Column += A.OTWB.B(1492493);
            PostText = PostText + A.OTWB.B(1492516) + Col;
            // Substring(2) on Column, ValueText and PostText and Substring(5) on InsertedField
            // drop a leading separator of that many characters, so every entry must begin with a
            // separator of exactly that length. The Replace then applies only to the trimmed
            // InsertedField.
            var Data = await Utils.I(A.OTWB.B(2109811), Column.Substring(2), ValueText.Substring(2), 
            PostText.Substring(2), InsertedField.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.WsCalrariaGetStatement(Data);
        }
    }
}
