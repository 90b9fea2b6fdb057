using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RacialGroup>> RacialGroup()
        {
            return DTO.RacialGroup(await V(Models.RacialGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<RacialGroup>> RacialGroup(int ID)
        {

            // ID is formatted with the invariant culture, so the digits carry no culture-specific
            // signs or separators whatever the thread culture is.
            return DTO.RacialGroup(await V(@"RacialGroupByID " + ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<RacialGroup>> RacialGroup(string where)
        {
            // The literal "0", in any letter case, skips the 250-character limit. Any other string
            // longer than 250 characters throws WhereTooLong before a query is sent.
            if (where.ToLower() != "0") { if (where.Length > 250) { throw new Exception("WhereTooLong"); } };
            return DTO.RacialGroup(await V(@"RacialGroupWhere " + SingleQuotesExceptNull(where)));
        }

        public static async Task<List<RacialGroup>> RacialGroup(string where, int desde, int hasta)
        {
            return DTO.RacialGroup(await V(Models.RacialGroup.ALL(where, desde, hasta)));
        }

        public static async Task<List<RacialGroup>> RacialGroup(string where, int desde, int hasta, string orderBy)
        {
            // orderBy is joined straight onto the ALL text, with no space or ORDER BY keyword
            // added here, so it is rejected up front unless IsFilterCondition accepts it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.RacialGroup(await V(Models.RacialGroup.ALL(where,desde,hasta) + orderBy ));
        }

        public static async Task<List<RacialGroup>> RacialGroup(string where, string orderBy, int ListID, int desde, int hasta)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // The list restriction is always applied. For where "Name like 'A%'" and ListID 7 the
            // filter becomes "Name like 'A%' and Account.ListID = 7", while a null or blank where
            // gives just "Account.ListID = 7".
            string listFilter = "Account.ListID = " + ListID.ToString(CultureInfo.InvariantCulture);
            where = string.IsNullOrWhiteSpace(where) ? listFilter : where + " and " + listFilter;
            // Unlike the four-argument overload, this one inserts " ORDER BY " itself, so orderBy
            // here holds only the ordering terms.
            return DTO.RacialGroup(await V(Models.RacialGroup.ALL(where, desde, hasta) + @" ORDER BY " + orderBy));
        }

        /// <summary>
        /// Checks whether an edit of reg may go ahead and returns the stored row, not reg. It
        /// throws RecordNotFound unless exactly one row has reg.EntryID, and OriginalDataError when
        /// SysRowVersion differs, so a stale copy is refused. The ownership checks below run only
        /// when UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        public static async Task<RacialGroup> RacialGroup(RacialGroup reg)
        {
            List<RacialGroup> RETURN = await RacialGroup(reg.EntryID);
            if (RETURN == null || RETURN.Count != 1) { throw new Exception("RecordNotFound"); }
            RacialGroup original = RETURN[0];
            if (original.SysRowVersion != reg.SysRowVersion) { throw new Exception("OriginalDataError"); }
            if (reg.UpdatedBy.HasValue && original.CreatedBy.HasValue)
            {
                if (original.CreatedBy.Value == reg.UpdatedBy.Value)
                {
                }
                else
                {
                    // When a Config row matches the updater's EntryID, the method returns the
                    // stored row at once and skips the user checks below.
                    var CONFIG = await DTO.Config("EntryID = '" + reg.UpdatedBy.Value.ToString() + @"'");
                    if (CONFIG != null && CONFIG.Count > 0)
                    {
                        return original;
                    }
                    // Session values default to "0" when absent. If no active, undeleted match
                    // comes back, the supervisor query is skipped and the stored row is returned
                    // without an exception.
                    var users = await DTO.UserData(@"UserData.EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"' and Account.LastSessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"' and UserAccountRel.UserEntryID = '" + original.CreatedBy.Value.ToString() + @"' and UserAccountRel.isAdministrator = " + 1.ToString() + @" and UserAccountRel.isSupervisor = " + 1.ToString());//buscamos si el usuario logueado tiene algún UserAccountRel que le es Admin y Supervisor y registro al usuario del registro
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {

                        // Looks for supervisor flags on either the updater or the creator. Only
                        // the first row returned is inspected.
                        System.Data.DataTable DT = await GetDTAsync(@"select isSupervisor from UserAccountRel where (isSupervisor = 1) and UserEntryID in (" + reg.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")", false, "", "");

                        // SecurityPolicy is thrown when nothing comes back or when the first
                        // cell's text is not Constants.True.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() != Constants.True) { throw new Exception("SecurityPolicy"); }
                        DT = null;
                    }
                }
            }
            return original;
        }

        /// <summary>
        /// Inserts a RevenueAccount through I, passing the field list, value list, update
        /// assignments and a match condition. RevenueFK, BankAccountFK, DateStarted and DateStopped
        /// make up the match condition, while CreatedBy and CreatedOn are written but not matched.
        /// UpdatedBy and UpdatedOn start as 0, and IsActive starts as Constants.True.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(RevenueAccount reg)
        {
            await BusinessLogic.ValidateBeforePost(reg, CrudAction.Create);
            string Insert_Fields = "";
            string Insert_Values = "";
            string value = "";
            string Update_Values = "";
            string WHERE = "";

            // Each block appends with a leading separator. For example, Insert_Fields grows to ",
            // RevenueFK, BankAccountFK, ..." and Substring(2) later strips the first ", ".
            value = valNull(reg.RevenueFK.ToString(CultureInfo.InvariantCulture),true);
            Insert_Fields = Insert_Fields + @", RevenueFK";
            Update_Values = Update_Values + @", RevenueFK = " + value;
            WHERE = WHERE + @" and RevenueFK = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = valNull(reg.BankAccountFK.ToString(CultureInfo.InvariantCulture),true);
            Insert_Fields = Insert_Fields + @", BankAccountFK";
            Update_Values = Update_Values + @", BankAccountFK = " + value;
            WHERE = WHERE + @" and BankAccountFK = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = valNull(Utils.ToDateString(reg.DateStarted));
            Insert_Fields = Insert_Fields + @", DateStarted";
            Update_Values = Update_Values + @", DateStarted = " + value;
            WHERE = WHERE + @" and DateStarted = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = valNull(Utils.ToDateString(reg.DateStopped));
            Insert_Fields = Insert_Fields + @", DateStopped";
            Update_Values = Update_Values + @", DateStopped = " + value;
            WHERE = WHERE + @" and DateStopped = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = valNull(reg.CreatedBy.ToString(),true);
            Insert_Fields = Insert_Fields + @", CreatedBy";
            Update_Values = Update_Values + @", CreatedBy = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = valNull(Utils.ToDateString(reg.CreatedOn));
            Insert_Fields = Insert_Fields + @", CreatedOn";
            Update_Values = Update_Values + @", CreatedOn = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = "0";
            Insert_Fields = Insert_Fields + @", UpdatedBy";
            Update_Values = Update_Values + @", UpdatedBy = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = "0";
            Insert_Fields = Insert_Fields + @", UpdatedOn";
            Update_Values = Update_Values + @", UpdatedOn = " + value;
            Insert_Values = Insert_Values + @", " + value;
            value = Constants.True;
            Insert_Fields = Insert_Fields + @", IsActive";
            Update_Values = Update_Values + @", IsActive = " + value;
            Insert_Values = Insert_Values + @", " + value;
            // WHERE starts with " and ", which is five characters, hence Substring(5). Rewriting "
            // = null" to " is null" keeps a null column matchable, because SQL equality with NULL
            // is never true.
            System.Data.SqlClient.SqlDataReader dr = await I(@"RevenueAccount", Insert_Fields.Substring(2), Insert_Values.Substring(2), Update_Values.Substring(2), WHERE.Substring(5).Replace(@" = null", @" is null"));
            return DTO.RevenueAccount(dr);
        }

        /// <summary>
        /// Updates a RevenueAccount against reg_Original as the baseline. RevenueFK, BankAccountFK
        /// and the two dates enter the SET list only when they differ from reg_Original, while
        /// UpdatedBy, UpdatedOn, IsActive and IsDeleted are always set. The condition pins EntryID
        /// and the original SysRowVersion, so a row changed since it was read does not match.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(RevenueAccount reg, RevenueAccount reg_Original)
        {
            await BusinessLogic.ValidateBeforePost(reg, CrudAction.Update);
            string Update_Fields = "";
            string Update_Values = "";
            string WHERE = "";
            string value = "";
            value = valNull(reg.EntryID.ToString(CultureInfo.InvariantCulture),true);
            Update_Fields = Update_Fields + @", EntryID = " + value;
            WHERE = WHERE + @" and EntryID = " + value;
            value = valNull(reg_Original.SysRowVersion.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            WHERE = WHERE + @" and SysRowVersion = " + value;
            value = valNull(reg.RevenueFK.ToString(CultureInfo.InvariantCulture),true);
            if (reg.RevenueFK != reg_Original.RevenueFK) { Update_Fields = Update_Fields + @", RevenueFK = " + value; }
            WHERE = WHERE + @" and RevenueFK = " + value;
            value = valNull(reg.BankAccountFK.ToString(CultureInfo.InvariantCulture),true);
            if (reg.BankAccountFK != reg_Original.BankAccountFK) { Update_Fields = Update_Fields + @", BankAccountFK = " + value; }
            WHERE = WHERE + @" and BankAccountFK = " + value;
            value = valNull(Utils.ToDateString(reg.DateStarted));
            if (reg.DateStarted != reg_Original.DateStarted) { Update_Fields = Update_Fields + @", DateStarted = " + value; }
            WHERE = WHERE + @" and DateStarted = " + value;
            value = valNull(Utils.ToDateString(reg.DateStopped));
            if (reg.DateStopped != reg_Original.DateStopped) { Update_Fields = Update_Fields + @", DateStopped = " + value; }
            WHERE = WHERE + @" and DateStopped = " + value;
            value = valNull(reg.CreatedBy.ToString(),true);
            WHERE = WHERE + @" and CreatedBy = " + value;
            value = valNull(Utils.ToDateString(reg.CreatedOn));
            WHERE = WHERE + @" and CreatedOn = " + value;
            value = valNull(reg.UpdatedBy.ToString(),true);
            Update_Fields = Update_Fields + @", UpdatedBy = " + value;
            // UpdatedBy joins the condition only when CreatedBy renders as a non-empty string
            // equal to UpdatedBy's text, for example both 12. Otherwise the stored UpdatedBy is
            // not compared.
            if (reg.CreatedBy.ToString() != "" && reg.UpdatedBy != null && reg.CreatedBy.ToString() == reg.UpdatedBy.ToString()) { WHERE = WHERE + @" and UpdatedBy = " + value; }
            // UpdatedOn is set from DateTime.Now, the local clock of the machine running this
            // code, rather than from a value in reg.
            value = Utils.ToDateString(DateTime.Now);
            Update_Fields = Update_Fields + @", UpdatedOn = " + value;
            // A null UpdatedOn, as on a row never updated, leaves UpdatedOn out of the condition.
            if (reg.UpdatedOn != null) { WHERE = WHERE + @" and UpdatedOn = " + Utils.ToDateString(reg.UpdatedOn); }
            value = reg.IsActive ? Constants.True : Constants.False;
            Update_Fields = Update_Fields + @", IsActive = " + value;
            WHERE = WHERE + @" and IsActive = " + value;
            value = reg.IsDeleted ? Constants.True : Constants.False;
            Update_Fields = Update_Fields + @", IsDeleted = " + value;
            WHERE = WHERE + @" and IsDeleted = " + value;
            if (Update_Fields.Length > 5 && Update_Values.Length > 5)
            {
                // The SET list, value list and condition go out as one command string, joined by "
                // |||| " and ending with the A07 token.
                System.Data.SqlClient.SqlDataReader dr = await V(@"RevenueAccountUpdate " + (Update_Fields.Substring(2)) + @" |||| " + (Update_Values.Substring(2)) + @" |||| " + (WHERE.Substring(5)) + @" |||| A07");
                return DTO.RevenueAccount(dr);
            }
            else
            {
                return null;
            }
        }

    }
}
