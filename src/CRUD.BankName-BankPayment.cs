using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<BankName> BankName(BankName BankName2)
        {
            var DA = await BankName(BankName2.EntryID);

            if (DA == null || DA.Count != 1)
                throw new Exception("E_NotFound");

            var BankName1 = DA[0];

            if (BankName1.SysRowVersion != BankName2.SysRowVersion)
                throw new Exception("E_BadVersion");

            if (BankName2.UpdatedBy != null && BankName1.CreatedBy != null && BankName1.CreatedBy.Value != BankName2.UpdatedBy.Value)
            {
                var Config = await DTO.Config("SELECT 1 FROM Config WHERE IsActive = 1 AND IsDeleted = 0 AND EntryID = " + BankName2.UpdatedBy.Value.ToString());
                if (Config is null || Config.Count == 0)
                {
                    var UserData = await DTO.UserData("SELECT IsActive,IsDeleted FROM [User] WHERE IsActive = 1 AND IsDeleted = 0 AND EntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID, "undefined") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "undefined") + " AND StaffFK = " + BankName1.CreatedBy.Value.ToString() + " AND AuthorizeFake = " + 1.ToString() + " AND AuthrozieSave = " + 1.ToString());

                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        var DT = await Utils.GetDTAsync("SELECT 'HRHasAccessWrite','ATHasEmpAuthLeave' WHERE " + BankName2.UpdatedBy.Value.ToString() + "," + BankName1.CreatedBy.Value.ToString(), false, "", "");

                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
                            throw new Exception("E_TriedUpdateNotOwner");
                    }
                }
            }
            return BankName1;
        }

        public static async Task<List<BankName>> BankName()
        {
            return (DTO.BankName(await Utils.V(Models.BankName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))));
        }

        public static async Task<List<BankName>> BankName(int EntryID)
        {
            return (DTO.BankName(await Utils.V("SELECT " + EntryID.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<BankName>> BankName(string Order, string Reverse, string Search)
        {
            if (Order.ToLower() != "undefined" && !int.TryParse(Order, out int _ReservedInt))
                throw new Exception("E_ReservedKeyword");

            if (Reverse.ToLower() != "undefined" && Reverse.Length > 150)
                throw new Exception("E_ReverseTooLong");

            if (Search.ToLower() != "undefined" && Search.Length > 150)
                throw new Exception("E_SearchTooLong");

            return DTO.BankName(await Utils.V("EXEC A_Erp_FindBy_BankName @Order=" + Order + ",@Reverse=" + Utils.SingleQuotesExceptNull(Reverse) + ",@Search=" + Utils.SingleQuotesExceptNull(Search)));
        }

        public static async Task<List<BankName>> BankName(string Order, int Reverse, int Search)
        {
            return DTO.BankName(await Utils.V(Models.BankName.ALL(Order, Reverse, Search)));
        }

        public static async Task<List<BankName>> BankName(string Order, string Column, int Skip, int Reverse, int Search)
        {
            return DTO.BankName(await Utils.V(Models.BankName.ALL(Order, Reverse, Search) + " ORDER BY A." + QuoteIdentifier(Column) + " DESC OFFSET " + Skip.ToString(CultureInfo.InvariantCulture) + " ROWS"));
        }

        #if REPEAT // built in CRUD.HealthInsurancePlan-HealthInsurancePremium.cs
        private static string QuoteIdentifier(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }
        #endif

        public static async Task<List<BankName>> BankName(string Order, int Reverse, int Search, string Forward)
        {
            if (!IsFilterCondition(Forward)) throw new Exception("Invalid filter");
            return DTO.BankName(await Utils.V(ErpWeb.Services.Models.BankName.ALL(Order, Reverse, Search) + Forward));
        }

        public static async Task<List<BankPayment>> BankPayment(BankPayment BankPayment)
        {
            await BusinessLogic.ValidateBeforePost(BankPayment, Utils.CrudAction.Create);

            string columns = "";
            string columns2 = "";
            string values = "";
            string values2 = "";
            string values3 = "";

            values = Utils.valNull(BankPayment.DebitBankAccountFK.ToString(), true);
            values2 += ("," + values);
            columns += ("DebitBankAccountFK,");
            values3 += ("@DebitBankAccountFK," + values);


            values = Utils.valNull(Utils.ToDateString(BankPayment.TransDate));
            values2 += ("," + values);
            columns += ("TransDate,");
            values3 += ("@TransDate," + values);


            values = Utils.valNull(BankPayment.TransRef);
            values2 += ("," + values);
            columns += ("TransRef,");
            values3 += ("@TransRef," + values);


            values = Utils.valNull(BankPayment.PayrollProcessFK.ToString(), true);
            columns2 += (",PayrollProcessFK=" + values);
            values2 += ("," + values);
            columns += ("PayrollProcessFK,");
            values3 += ("@PayrollProcessFK," + values);


            values = Utils.valNull(BankPayment.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            values2 += ("," + values);
            columns += ("AmountPaid,");
            values3 += ("@AmountPaid," + values);


            values = Utils.valNull(Utils.ToDateString(BankPayment.ValueDate));
            values2 += ("," + values);
            columns += ("ValueDate,");
            values3 += ("@ValueDate," + values);


            values = Utils.valNull(BankPayment.CurrencyFK.ToString(), true);
            values2 += ("," + values);
            columns += ("CurrencyFK,");
            values3 += ("@CurrencyFK," + values);


            values = Utils.valNull(BankPayment.BankRef);
            values2 += ("," + values);
            columns += ("BankRef,");
            values3 += ("@BankRef," + values);


            values = Utils.valNull(BankPayment.Quantity.ToString(), true);
            values2 += ("," + values);
            columns += ("Quantity,");
            values3 += ("@Quantity," + values);


            values = Utils.valNull(BankPayment.UnitsOfMeasureFK.ToString(), true);
            values2 += ("," + values);
            columns += ("UnitsOfMeasureFK,");
            values3 += ("@UnitsOfMeasureFK," + values);


            values = Utils.valNull(BankPayment.Notes);
            values2 += ("," + values);
            columns += ("Notes,");
            values3 += ("@Notes," + values);


            values = Utils.valNull(BankPayment.BankNotes);
            values2 += ("," + values);
            columns += ("BankNotes,");
            values3 += ("@BankNotes," + values);


            values = Utils.valNull(BankPayment.BillHeaderFK.ToString(), true);
            values2 += ("," + values);
            columns += ("BillHeaderFK,");
            values3 += ("@BillHeaderFK," + values);


            values = Utils.valNull(BankPayment.BillDetailsFK.ToString(), true);
            values2 += ("," + values);
            columns += ("BillDetailsFK,");
            values3 += ("@BillDetailsFK," + values);


            values = Utils.valNull(BankPayment.BankAccountBalanceFK.ToString(), true);
            values2 += ("," + values);
            columns += ("BankAccountBalanceFK,");
            values3 += ("@BankAccountBalanceFK," + values);


            values = Utils.valNull(BankPayment.PostingChartFK.ToString(), true);
            values2 += ("," + values);
            columns += ("PostingChartFK,");
            values3 += ("@PostingChartFK," + values);

            values = Utils.valNull(BankPayment.CreatedBy.ToString(), true);
            values2 += ("," + values);
            columns += ("CreatedBy,");
            values3 += ("@CreatedBy," + values);


            values = Utils.valNull(Utils.ToDateString(BankPayment.CreatedOn));
            values2 += ("," + values);
            columns += ("CreatedOn,");
            values3 += ("@CreatedOn," + values);


            values = @"1";
            values2 += ("," + values);
            columns += ("IsActive,");
            values3 += ("@IsActive," + values);


            values = @"1";
            values2 += ("," + values);
            columns += ("IsDeleted,");
            values3 += ("@IsDeleted," + values);


            values = @"0";
            values2 += ("," + values);
            columns += ("SysRowVersion,");
            values3 += ("@SysRowVersion," + values);


            values = Utils.valNull(BankPayment.PaymentRef);
            values2 += ("," + values);
            columns += ("PaymentRef,");
            values3 += ("@PaymentRef," + values);


            values = Utils.valNull(BankPayment.InvoiceFK.ToString(), true);
            columns2 += (",InvoiceFK=" + values);
            values3 += ("@InvoiceFK," + values);
            values2 += ("," + values);
            columns += ("InvoiceFK,");


            values = Utils.valNull(BankPayment.InvoiceRequestFK.ToString(), true);
            columns2 += (",InvoiceRequestFK=" + values);
            values3 += ("@InvoiceRequestFK," + values);
            values2 += ("," + values);
            columns += ("InvoiceRequestFK,");


            values = Utils.valNull(BankPayment.PaymentCount.ToString(), true);
            columns2 += (",PaymentCount=" + values);
            values3 += ("@PaymentCount," + values);
            values2 += ("," + values);
            columns += ("PaymentCount,");


            values = Utils.valNull(BankPayment.BeneficiaryBankAccountFK.ToString(), true);
            columns2 += (",BeneficiaryBankAccountFK=" + values);
            values3 += ("@BeneficiaryBankAccountFK," + values);
            values2 += ("," + values);
            columns += ("BeneficiaryBankAccountFK,");

            return DTO.BankPayment(await Utils.I("SELECT",
              columns.TrimEnd(',', ' '),
              values2.Substring(1),
              values3.Substring(2),
              columns2.Substring(5).Replace(",", ",@n_")
              ));
        }
    }
}
