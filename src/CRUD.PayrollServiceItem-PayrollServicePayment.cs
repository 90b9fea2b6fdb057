/*
 * Verifies and reads PayrollServiceItem rows and creates PayrollServicePayment rows for the
 * partial CRUD class. UPDATE writes nothing: it loads the stored item, checks version and
 * cross-user permission, and returns the stored copy for Update and Destroy to compare or delete
 * against. The PayrollServiceItem overloads page through items either via PayrollServiceItem.ALL
 * or the fnPayrollServiceItemByPage function. Create builds column, value, pair and criteria lists
 * for a payment and passes them on together.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

//
// Payroll Service Item
//
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<PayrollServiceItem> UPDATE(PayrollServiceItem Item)
        {
            // Exactly one stored item must have this EntryID, and its SysRowVersion must equal the
            // caller's; otherwise the call throws.
            var Found = await PayrollServiceItem(Item.EntryID);
            if (Found == null || Found.Count != 1) throw new Exception("Item does not exists.");
            var Current = Found[0];
            if (Current.SysRowVersion != Item.SysRowVersion)
                throw new Exception("Record has changed. Please reload.");

            //
            // check permission
            //
            if (Item.UpdatedBy.HasValue && Current.CreatedBy.HasValue &&
                Current.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // The cross-user check runs only when UpdatedBy and the stored CreatedBy are both
                // set and differ. Any Config row found for the updating user ends the check with
                // no further queries.
                var Configs = await DTO.Config("C=" + Item.UpdatedBy.Value.ToString() + "");
                if (Configs == null || Configs.Count == 0)
                {
                    // Otherwise the creator is looked up, with the session user and session IDs
                    // falling back to "null".
                    var Users = await DTO.UserData("SessionID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                        "//" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "//C=" + Current.CreatedBy.Value.ToString() + 
                        "//master_fk=" + 1.ToString() + 
                        "//table_fk=" + 1.ToString());
                    // Only an active, not deleted creator leads to the AccountType query; a
                    // missing or inactive creator lets the call through.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && Users[0].IsDeleted == false)
                    {
                        var Table = await Utils.GetDTAsync("select AccountType from UserData where EntryID = " + Item.UpdatedBy.Value.ToString() + 
                            " and CreatedBy = " + Current.CreatedBy.Value.ToString() + "", false, "", "");
                        // No row, or an AccountType of "A", raises the refusal.
                        if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "A")
                        {
                            throw new Exception("Permission denied! Please check version number.");
                        }
                    }
                }
            }

            return Current;
        }
        public static async Task<List<PayrollServiceItem>> PayrollServiceItem()
        {
            // Without arguments, the first page is read using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.PayrollServiceItem(await Utils.V(ErpWeb.Services.Models.PayrollServiceItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<PayrollServiceItem>> PayrollServiceItem(int RowStart)
        {
            // RowStart is rendered with InvariantCulture and passed as the function's only
            // argument.
            return DTO.PayrollServiceItem(await Utils.V("select * from fnPayrollServiceItemByPage(" +
                RowStart.ToString(CultureInfo.InvariantCulture) + ")"));
        }
        public static async Task<List<PayrollServiceItem>> PayrollServiceItem(string RowStart, string RowsPerPage)
        {
            // Both arguments must be the text "null", in any case, or integers. The text is then
            // placed into the function call unchanged, so "null" reaches SQL as NULL.
            if (RowStart.ToLower() != "null")
            {
                if (!int.TryParse(RowStart, out int n))
                    throw new Exception("Invalid Start Row.");
            }
            if (RowsPerPage.ToLower() != "null")
            {
                if (!int.TryParse(RowsPerPage, out int n))
                    throw new Exception("Invalid Rows Per Page.");
            }

            return DTO.PayrollServiceItem(await Utils.V("select * from fnPayrollServiceItemByPage(" + RowStart + ", "+ RowsPerPage + ")"));
        }
        public static async Task<List<PayrollServiceItem>> PayrollServiceItem(string Criteria, int RowStart, int RowsPerPage)
        {
            return DTO.PayrollServiceItem(await Utils.V(ErpWeb.Services.Models.PayrollServiceItem.ALL(Criteria, RowStart, RowsPerPage)));
        }
        public static async Task<List<PayrollServiceItem>> PayrollServiceItem(string Criteria, string OrderBy, int SortOrder, int RowStart, int RowsPerPage)
        {
            // OrderBy may contain only word characters, square brackets, dots, commas and
            // whitespace; a null OrderBy skips the check.
            if (OrderBy != null && !Regex.IsMatch(OrderBy, @"^[\w\[\]\.,\s]*$"))
                throw new Exception("Invalid Order By.");

            // The order clause is appended straight after the ALL text, followed by " desc" and
            // SortOrder rendered with InvariantCulture.
            return DTO.PayrollServiceItem(await Utils.V(ErpWeb.Services.Models.PayrollServiceItem.ALL(Criteria, RowStart, RowsPerPage) + "order by " + 
                OrderBy + " desc" + SortOrder.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<PayrollServiceItem>> PayrollServiceItem(string Criteria, int RowStart, int RowsPerPage, string OrderBy)
        {
            if (OrderBy != null && !Regex.IsMatch(OrderBy, @"^[\w\[\]\.,\s]*$"))
                throw new Exception("Invalid Order By.");

            // OrderBy is appended with no separator. A null OrderBy concatenates as an empty
            // string, leaving the plain ALL query.
            return DTO.PayrollServiceItem(await Utils.V(ErpWeb.Services.Models.PayrollServiceItem.ALL(Criteria, RowStart, RowsPerPage) + OrderBy));
        }


        //
        // Payroll Service Payment
        //
        //
        // CRUD Action METHODS
        //
        public static async Task<List<PayrollServicePayment>> Create(PayrollServicePayment Payment)
        {
            // business logic validation
            await BusinessLogic.ValidateBeforePost(Payment, Utils.CrudAction.Create);

            // Fields, Values and Pairs grow in step for every column, each entry prefixed by ", ".
            // Criteria gets " and Column = value" only for PayrollServiceFK, PaymentGatewayFK,
            // DateRequested and DateCompleted.
            string Fields, Criteria, Values, Pairs, fn;
            Fields = "";
            Criteria = "";
            Values = "";
            Pairs = "";

            fn = Utils.valNull(Payment.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
            Criteria = Criteria + " and PayrollServiceFK = " + fn;
            Values = Values + ", " + fn;
            Fields = Fields + ", [PayrollServiceFK]";
            Pairs = Pairs + ", [PayrollServiceFK] = " + fn;

            // AmountPaid is rendered with InvariantCulture, so 12.5 stays "12.5" on any server
            // culture.
            fn = Utils.valNull(Payment.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + fn;
            Fields = Fields + ", [AmountPaid]";
            Pairs = Pairs + ", [AmountPaid] = " + fn;

            fn = Utils.valNull(Payment.PaymentGatewayFK.ToString(), true);
            Criteria = Criteria + " and PaymentGatewayFK = " + fn;
            Values = Values + ", " + fn;
            Fields = Fields + ", [PaymentGatewayFK]";
            Pairs = Pairs + ", [PaymentGatewayFK] = " + fn;

            // GatewayReference uses the single-argument valNull, like the dates, and is not part
            // of the criteria.
            fn = Utils.valNull(Payment.GatewayReference);
            Values = Values + ", " + fn;
            Fields = Fields + ", [GatewayReference]";
            Pairs = Pairs + ", [GatewayReference] = " + fn;

            fn = Utils.valNull(Utils.ToDateString(Payment.DateRequested));
            Criteria = Criteria + " and [DateRequested] = " + fn;
            Values = Values + ", " + fn;
            Fields = Fields + ", [DateRequested]";
            Pairs = Pairs + ", [DateRequested] = " + fn;

            fn = Utils.valNull(Utils.ToDateString(Payment.DateCompleted));
            Criteria = Criteria + " and [DateCompleted] = " + fn;
            Values = Values + ", " + fn;
            Fields = Fields + ", [DateCompleted]";
            Pairs = Pairs + ", [DateCompleted] = " + fn;

            fn = Utils.valNull(Payment.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + fn;
            Fields = Fields + ", [IsCompletedOk]";
            Pairs = Pairs + ", [IsCompletedOk] = " + fn;

            fn = Utils.valNull(Payment.CreatedBy.ToString(), true);
            Values = Values + ", " + fn;
            Fields = Fields + ", [CreatedBy]";
            Pairs = Pairs + ", [CreatedBy] = " + fn;

            fn = Utils.valNull(Utils.ToDateString(Payment.CreatedOn));
            Values = Values + ", " + fn;
            Fields = Fields + ", [CreatedOn]";
            Pairs = Pairs + ", [CreatedOn] = " + fn;

            // CreatedOnUTC and LocalComputerID are always sent as null and NetworkComputerID as
            // 'A', whatever the incoming payment holds.
            fn = "null";
            Values = Values + ", " + fn;
            Fields = Fields + ", [CreatedOnUTC]";
            Pairs = Pairs + ", [CreatedOnUTC] = " + fn;

            fn = "null";
            Values = Values + ", " + fn;
            Fields = Fields + ", [LocalComputerID]";
            Pairs = Pairs + ", [LocalComputerID] = " + fn;

            fn = "'A'";
            Values = Values + ", " + fn;
            Fields = Fields + ", [NetworkComputerID]";
            Pairs = Pairs + ", [NetworkComputerID] = " + fn;


            // Substring(2) strips the leading ", " and Substring(5) strips the leading " and ".
            // Wherever a criteria value was rendered as null, "= null" becomes "is null"; so if
            // DateCompleted renders as null, the criteria reads "[DateCompleted] is null".
            return DTO.PayrollServicePayment(await Utils.I("PayrollServicePayment", Fields.Substring(2), Values.Substring(2),
                Pairs.Substring(2), Criteria.Substring(5).Replace("= null", "is null")));
        }
    }
}
