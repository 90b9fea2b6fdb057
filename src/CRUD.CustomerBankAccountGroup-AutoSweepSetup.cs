/*
 * Reads customer bank account groups and inserts auto-sweep setups. The group reads build SQL
 * text, run it through Utils.V and map the reader with DTO.CustomerBankAccountGroup. The
 * by-customer read accepts the literal "null" for either key and turns it into an IS NULL test.
 * CreateAutoSweepSetup awaits BusinessLogic.ValidateBeforePost with the Create action. It then
 * builds a bracketed column list, a value list and two JSON-like fragment strings from the model
 * before one Utils.I call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async public static Task<List<CustomerBankAccountGroup>> GetCustomerBankAccountGroups()
        {
            var r = await Utils.V(Models.CustomerBankAccountGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerBankAccountGroup(r);
        }

        /// <summary>
        /// pk is an int rendered with the invariant culture, so only digits and an optional minus
        /// sign reach the SQL text.
        /// </summary>
        async public static Task<List<CustomerBankAccountGroup>> GetCustomerBankAccountGroup(int pk)
        {
            var r = await Utils.V("SELECT * FROM [GO.Erp.Business.CustomerBankAccountGroup] WHERE PK=" + pk.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CustomerBankAccountGroup(r);
        }

        /// <summary>
        /// Each argument must be "null" in any letter case or parse as an int, or an exception
        /// names the bad one. Example: ("5", "null") queries PK=5 AND CustomerFk IS NULL.
        /// </summary>
        async public static Task<List<CustomerBankAccountGroup>> GetCustomerBankAccountGroupByCustomer(string bankAccountGroupPk, string customerFk)
        {
            int temp;
            if (bankAccountGroupPk.ToLower() != "null")
            {
                if (!int.TryParse(bankAccountGroupPk, out temp))
                {
                    throw new Exception("Invalid [BankAccountGroup] passed");
                }
            }
            if (customerFk.ToLower() != "null" && !int.TryParse(customerFk, out temp))
            {
                throw new Exception("Invalid [Customer] passed");
            }
            // Both values are inserted unquoted; this is only reached after the checks above limit
            // them to "null" or integer text.
            var r = await Utils.V("SELECT * FROM [BankAcCtGroupByCustomer_TorbeTia] WHERE PK" + (bankAccountGroupPk.ToLower() == "null" ? " IS NULL" : "=" + bankAccountGroupPk) + " AND CustomerFk" + (customerFk.ToLower() == "null" ? " IS NULL" : "=" + customerFk));
            return DTO.CustomerBankAccountGroup(r);
        }

        async public static Task<List<CustomerBankAccountGroup>> GetCustomerBankAccountGroups(string filterBy, int pageNo, int perPage)
        {
            var r = await Utils.V(Models.CustomerBankAccountGroup.ALL(filterBy, pageNo, perPage));
            return DTO.CustomerBankAccountGroup(r);
        }

        async public static Task<List<CustomerBankAccountGroup>> GetCustomerBankAccountGroups(string filterBy, string column, int value, int pageNo, int perPage)
        {
            // column is appended unchecked and followed directly by value, so any operator and
            // spacing must already be inside column. For example, column " AND Status=" with value
            // 2 adds " AND Status=2".
            var r = await Utils.V(Models.CustomerBankAccountGroup.ALL(filterBy, pageNo, perPage) + "" + column + "" + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CustomerBankAccountGroup(r);
        }

        async public static Task<List<CustomerBankAccountGroup>> GetCustomerBankAccountGroups(string filterBy, int pageNo, int perPage, string suffix)
        {
            // suffix is appended unchanged and must pass IsFilterCondition.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            var r = await Utils.V(Models.CustomerBankAccountGroup.ALL(filterBy, pageNo, perPage) + suffix);
            return DTO.CustomerBankAccountGroup(r);
        }

        /// <summary>
        /// Fields collects "[Column]," entries and Values the rendered values. Json_Fields collects
        /// ',"Name":value' pairs for every column. Json holds the same pairs only for DebitAccount,
        /// CreditAccount, StartDate and EndDate.
        /// </summary>
        async public static Task<List<AutoSweepSetup>> CreateAutoSweepSetup(AutoSweepSetup AutoSweepSetup) // Create
        {
            string Json = "";
            List<AutoSweepSetup> L=null;
            await BusinessLogic.ValidateBeforePost(AutoSweepSetup, MyCode.Utils.CrudAction.Create);

            string Fields;
            string Values;
            string Json_Fields;

            Fields = "";
            Values = "";
            Json_Fields = "";

            string field_txt;
            field_txt = Utils.valNull(AutoSweepSetup.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


            Json_Fields = Json_Fields + @",""BankAccountGroupFK"":" + field_txt;
            Fields += @"[BankAccountGroupFK],";
            Values = Values + @"" + field_txt;

            field_txt = Utils.valNull(AutoSweepSetup.DebitAccount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Json = Json + @",""DebitAccount"":" + field_txt;
            Json_Fields = Json_Fields + @",""DebitAccount"":" + field_txt;
            Fields += @"[DebitAccount],";
            Values = Values + @"" + field_txt;


            field_txt = Utils.valNull(AutoSweepSetup.CreditAccount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Json = Json + @",""CreditAccount"":" + field_txt;
            Json_Fields = Json_Fields + @",""CreditAccount"":" + field_txt;
            Fields += @"[CreditAccount],";
            Values = Values + @"" + field_txt;

            // Dates go through Utils.ToDateString and then valNull without the true flag that the
            // numeric and flag fields pass.
            field_txt = Utils.valNull(Utils.ToDateString(AutoSweepSetup.StartDate));
            Json = Json + @",""StartDate"":" + field_txt;
            Json_Fields = Json_Fields + @",""StartDate"":" + field_txt;
            Fields += @"[StartDate],";
            Values = Values + @"" + field_txt;

            field_txt = Utils.valNull(Utils.ToDateString(AutoSweepSetup.EndDate));
            Json = Json + @",""EndDate"":" + field_txt;
            Json_Fields = Json_Fields + @",""EndDate"":" + field_txt;
            Fields += @"[EndDate],";
            Values = Values + @"" + field_txt;

            field_txt = Utils.valNull(AutoSweepSetup.FrequencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Json_Fields = Json_Fields + @",""FrequencyFK"":" + field_txt;
            Fields += @"[FrequencyFK],";
            Values = Values + @"" + field_txt;

            // A null SweepFixedAmount or SweepPercentBalance becomes an empty string before
            // valNull; a present one is rendered with the invariant culture.
            field_txt = Utils.valNull(AutoSweepSetup.SweepFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Json_Fields = Json_Fields + @",""SweepFixedAmount"":" + field_txt;
            Fields += @"[SweepFixedAmount],";
            Values = Values + @"" + field_txt;

            field_txt = Utils.valNull(AutoSweepSetup.SweepPercentBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Json_Fields = Json_Fields + @",""SweepPercentBalance"":" + field_txt;
            Fields += @"[SweepPercentBalance],";
            Values = Values + @"" + field_txt;


            field_txt = Utils.valNull(AutoSweepSetup.Narration);
            Json_Fields = Json_Fields + @",""Narration"":" + field_txt;
            Fields += @"[Narration],";
            Values = Values + @"" + field_txt;


            // PaymentGatewayFK and CreatedBy are rendered with a plain ToString, not the
            // invariant-culture overload used for the other numbers.
            field_txt = Utils.valNull(AutoSweepSetup.PaymentGatewayFK.ToString(), true);
            Json_Fields = Json_Fields + @",""PaymentGatewayFK"":" + field_txt;
            Fields += @"[PaymentGatewayFK],";
            Values = Values + @"" + field_txt;


            field_txt = Utils.valNull(Utils.ToDateString(AutoSweepSetup.LastProcessedDate));
            Json_Fields = Json_Fields + @",""LastProcessedDate"":" + field_txt;
            Fields += @"[LastProcessedDate],";
            Values = Values + @"" + field_txt;

            field_txt = Utils.valNull(AutoSweepSetup.LastProcessedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Json_Fields = Json_Fields + @",""LastProcessedOk"":" + field_txt;
            Fields += @"[LastProcessedOk],";
            Values = Values + @"" + field_txt;


            field_txt = Utils.valNull(AutoSweepSetup.Reference);
            Json_Fields = Json_Fields + @",""Reference"":" + field_txt;
            Fields += @"[Reference],";
            Values = Values + @"" + field_txt;


            field_txt = Utils.valNull(AutoSweepSetup.CreatedBy.ToString(), true);
            Json_Fields = Json_Fields + @",""CreatedBy"":" + field_txt;
            Fields += @"[CreatedBy],";
            Values = Values + @"" + field_txt;


            field_txt = Utils.valNull(Utils.ToDateString(AutoSweepSetup.CreatedOn));
            Json_Fields = Json_Fields + @",""CreatedOn"":" + field_txt;
            Fields += @"[CreatedOn],";
            Values = Values + @"" + field_txt;

            // ApprovedFlag, ApprovedBy and ApprovedOn are always set to a null literal for a new
            // setup, independent of the model.
            field_txt = "null";
            Json_Fields = Json_Fields + @",""ApprovedFlag"":" + field_txt;
            Fields += @"[ApprovedFlag],";
            Values = Values + @"" + field_txt;

            field_txt = "null";
            Json_Fields = Json_Fields + @",""ApprovedBy"":" + field_txt;
            Fields += @"[ApprovedBy],";
            Values = Values + @"" + field_txt;

            field_txt = "Null";
            Json_Fields = Json_Fields + @",""ApprovedOn"":" + field_txt;
            Fields += @"[ApprovedOn],";
            Values = Values + @"" + field_txt;

            // Json_Fields.Substring(2) drops the leading comma and quote of the first pair. Json
            // loses its first five characters and then every '}'.
            var r = await Utils.I("InsertAutoSweepSetup", Fields.Substring(2), Json_Fields.Substring(2), Values.Substring(2), Json.Substring(5).Replace("}",""));
            L= DTO.AutoSweepSetup(r);
            return L;
        }
    }
}
