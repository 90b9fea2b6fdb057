using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<FinancialAudit> FinancialAudit(
            FinancialAudit C
         )
        {
            try
            {
                var me = (await FinancialAudit(C.EntryID)); if (me == null || me.Count != 1) throw new Exception("Invalid @EntryID"); var old = me[0];

                #region "Validate Concurrency"
                if (old.SysRowVersion != C.SysRowVersion) throw new Exception("Your change could not be saved since other user(s) made update(s) to the same record before you, please check update carefully before you save changes. Thank you!");
                #endregion

                #region "Validate Timeline Privileges"

                if ((C.UpdatedBy != null && old.CreatedBy != null) && (old.CreatedBy.Value != C.UpdatedBy.Value))
                {
                    var _UpdatedByUser = await DTO.Config($"Select * from Config where Application = '{C.UpdatedBy.Value}'");

                    if (_UpdatedByUser == null || _UpdatedByUser.Count == 0)
                    {
                        var _OwnerUser = await DTO.UserData($"SELECT E.IsActive,E.IsDeleted,E.[Roles] FROM UserData E JOIN UserData M on E.Manager = M.EmployeeFK WHERE M.EntryId = {Utils.GetSessionValue(Sessions.UserEntryID)} and M.SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} and E.EntryID = {old.CreatedBy.Value}"
                                         );

                        if (!(_OwnerUser != null && _OwnerUser.Count > 0 && _OwnerUser[0].IsActive == true && _OwnerUser[0].IsDeleted == false)) throw new Exception("Access Denied!");

                        var Permissions = await Utils.GetDTAsync($"Select FullControl from SFE_ConfigurationDetails Where LevelFk = {C.UpdatedBy.Value} and LEvelDetailFk =  {old.CreatedBy.Value} and TableName= 'SFE_AccessPrivilegesTimeLines'");

                        if ((Permissions == null || Permissions.Rows.Count == 0 || Permissions.Rows[0][0].ToString() != "True")) { throw new Exception("Sorry! you need to contact your manager to gain permission."); }
                    }
                }
                #endregion
                return old; }
            catch (Exception ex) { throw; }
        }

        public static async Task<List<FinancialAudit>> FinancialAudit(
        )
        {
            try { return (DTO.FinancialAudit(await Utils.V(ErpWeb.Services.Models.FinancialAudit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))); }
            catch (Exception ex) { throw; }
        }



        public static async Task<List<FinancialAudit>> FinancialAudit(
            int User
        )
        {
            try { return (DTO.FinancialAudit(await Utils.V(@"
                Select distinct
                E.EntryID as EntityID 
				,'LedgerJournalTableEntity' as Entity 
				,'En' as Language
				,LineNum as TransID
				,TransDate as TransDate
                ,PostingLayer as TransLayerFK
				,C1.[Name] as TransLayer
				,AccountType as AccountTypeFK
				,C2.[Name] As AccountType
                ,LedgerDimension as AccountFK
				,E4.[Name] as [Account]
                ,CurrencyFK as CurrencyFK
				,E5.Name as Currency
				,AmountCurDebit as DebitTrans
				,AmountCurCredit as CreditTrans
                ,(AmountCurDebit-AmountCurCredit) as BalanceTrans

				from LedgerJournalTrans E 
				 LEFT OUTER JOIN Config  C1 ON (E.Application = 10008 And C1.Root = 10008 And C1.[Type] = 10056 And C1.[Level] = 0 And E.PostingLayer = C1.EntryID AND C1.IsActive = 1 AND C1.IsDeleted = 0) 
                 LEFT OUTER JOIN Config  C2 ON (E.Application = 28001 And C2.Root = 28001 And C2.[Type] = 28001 And C2.[Level] = 0 And E.AccountType = C2.EntryID AND C2.IsActive = 1 AND C2.IsDeleted = 0) 
				LEFT OUTER JOIN LedgerDimension  E4 ON (E.LedgerDimension = E4.EntryID) 
				LEFT OUTER JOIN Currencies  E5 ON (E.CurrencyFk = E5.EntryID) 
			where JournalNum = " + User.ToString(CultureInfo.InvariantCulture)))); }
            catch (Exception ex) { throw; }
        }

        public static async Task<List<FinancialAudit>> FinancialAudit(
            string User,
            string Date
        )
        {
            try
            {
                int UserID;
                DateTime Day;
                if (User.ToLower() != "null" && !int.TryParse(User, out UserID)) throw new Exception("Invalid @User");
                if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out Day)) throw new Exception("Invalid @Date");
                return (DTO.FinancialAudit(await Utils.V(@"exec FinancialAuditByUser @User = " + User + @", @Date = " + Utils.SingleQuotesExceptNull(Date))));
            }
            catch (Exception ex) { throw; }
        }

        public static async Task<List<FinancialAudit>> FinancialAudit(
            string Filter,
            int User = 1,
            int Top = 25
        )
        {
            try { return (DTO.FinancialAudit(await Utils.V(ErpWeb.Services.Models.FinancialAudit.ALL(Filter, User, Top)))); }
            catch (Exception ex) { throw; }
        }

        public static async Task<List<FinancialAudit>> FinancialAudit(
            string Filter,
            string OrderBy,
            int Column,
            int User,
            int Top = 25
        )
        {
            try { return (DTO.FinancialAudit(await Utils.V(ErpWeb.Services.Models.FinancialAudit.ALL(Filter, User, Top) + " order by " + SafeOrderBy(OrderBy) + ", " + Column.ToString(CultureInfo.InvariantCulture))));}
            catch (Exception ex) { throw; }
        }


        public static async Task<List<FinancialAudit>> FinancialAudit(
            string Filter,
            int User,
            int Top,
            string OrderBy = null
        )
        {
            try { return (DTO.FinancialAudit(await Utils.V(ErpWeb.Services.Models.FinancialAudit.ALL(Filter, User, Top) + SafeOrderBy(OrderBy)))); }
            catch (Exception ex) { throw; }
        }

        #if REPEAT // built in CRUD.InvoiceSettlementWht-AddressLocationUsage.cs
        private static string SafeOrderBy(string OrderBy)
        {
            return OrderBy == null ? null : Regex.Replace(OrderBy, @"[^\w\s,\.\[\]]", "");
        }
        #endif


        public static async Task<List<JobAccountingTaxFees>> JobAccountingTaxFees(
            JobAccountingTaxFees C
        )
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(C,Utils.CrudAction.Create);

                string POST = "", POST_params = "", POST_values = "", POST_where = "";
                string NotNullValue;

                #region UpdateableProperties

                NotNullValue = Utils.valNull(C.JobFK.ToString(CultureInfo.InvariantCulture), true);
                POST_where = POST_where + @" and JobFK = " + NotNullValue;
                POST_params = POST_params + @",JobFK";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",JobFK = " + NotNullValue;

                NotNullValue = Utils.valNull(C.Accountant.ToString(CultureInfo.InvariantCulture), true);
                POST_where = POST_where + @" and Accountant = " + NotNullValue;
                POST_params = POST_params + @",Accountant";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",Accountant = " + NotNullValue;

                NotNullValue = Utils.valNull(C.TeamSize.ToString(CultureInfo.InvariantCulture), true);
                POST_params = POST_params + @",TeamSize";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",TeamSize = " + NotNullValue;

                NotNullValue = Utils.valNull(C.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                POST_params = POST_params + @",BillingRate";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",BillingRate = " + NotNullValue;


                NotNullValue = Utils.valNull(C.BillingFrequencyFK.ToString(), true);
                POST_params = POST_params + @",BillingFrequencyFK";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",BillingFrequencyFK = " + NotNullValue;

                NotNullValue = Utils.valNull(C.Amount.ToString(CultureInfo.InvariantCulture), true);
                POST_params = POST_params + @",Amount";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",Amount = " + NotNullValue;

                NotNullValue = Utils.valNull(C.CurrencyFK.ToString(), true);
                POST_where = POST_where + @" and CurrencyFK = " + NotNullValue;
                POST_params = POST_params + @",CurrencyFK";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",CurrencyFK = " + NotNullValue;

                NotNullValue = Utils.valNull(Utils.ToDateString(C.TransDate));
                POST_where = POST_where + @" and TransDate = " + NotNullValue;
                POST_params = POST_params + @",TransDate";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",TransDate = " + NotNullValue;

                NotNullValue = Utils.valNull(C.Reference);
                POST_params = POST_params + @",Reference";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",Reference = " + NotNullValue;

                NotNullValue = Utils.valNull(C.Notes);
                POST_params = POST_params + @",Notes";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",Notes = " + NotNullValue;
                #endregion

                #region AuditProperties

                NotNullValue = Utils.valNull(C.CreatedBy.ToString(), true);
                POST_params = POST_params + @",CreatedBy";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",CreatedBy = " + NotNullValue;

                NotNullValue = Utils.valNull(Utils.ToDateString(C.CreatedOn));
                POST_params = POST_params + @",CreatedOn";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",CreatedOn = " + NotNullValue;

                NotNullValue = @"'False'";
                POST_params = POST_params + @",ClosedOn";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",ClosedOn = " + NotNullValue;

                NotNullValue = @"'False'";
                POST_params = POST_params + @",BlockedOn";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",BlockedOn = " + NotNullValue;

                NotNullValue = @"'False'";
                POST_params = POST_params + @",ArchivedOn";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",ArchivedOn = " + NotNullValue;


                NotNullValue = Utils.valNull(C.CostAllocation.ToString(), true);
                POST_where = POST_where + @" and CostAllocation = " + NotNullValue;
                POST_params = POST_params + @",CostAllocation";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",CostAllocation = " + NotNullValue;

                NotNullValue = Utils.valNull(C.ItemCount.ToString(), true);
                POST_where = POST_where + @" and ItemCount = " + NotNullValue;
                POST_params = POST_params + @",ItemCount";
                POST_values = POST_values + @", " + NotNullValue; POST = POST + @",ItemCount = " + NotNullValue;
                #endregion

                var D = await Utils.I(@"JobAccountingTaxFees", POST_params.Substring(1), POST_values.Substring(2), POST.Substring(1), POST_where.Substring(5).Replace(@",LastUpdateByUser", @",LastUpdateByUser"));
                return (DTO.JobAccountingTaxFees(D));
            }
            catch (Exception ex) { throw; }
        }
    }
}
