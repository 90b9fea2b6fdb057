/*
 * Edits, deletes and reads BillingService records. Edit and Delete are instance methods that
 * validate with BusinessLogic.ValidateBeforePost and then call CheckBillingService. That method
 * reloads the record by EntryID and throws on a missing, stale or unauthorized change. Edit sends
 * only the changed fields to K and Delete sends an EntryID condition to M, both against
 * Table.TransactionCommands. The static reads build their query text from Constants, SQL and Terms
 * fragments, run it with V and map the reader with DTO.BillingService.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Objects;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        /// <summary>

        /// This method used by Form Edit / Delete
        /// </summary>

        /// <param name="z"></param>

        /// <returns></returns>

        public async Task<List<BillingService>> Edit(BillingService z)
        {

            await BusinessLogic.ValidateBeforePost(z, CrudAction.Edit);

            string canUpdate = "", qSET = "", val1 = "", val2 = "";

            // CheckBillingService throws before any SQL is built when the record is missing, stale
            // or not permitted. Its result supplies the old values compared below.
            var q = await CheckBillingService(z);



            BillingService prevValue = q; q = null;

            // The match condition holds only EntryID, so the update is limited to the checked
            // record. Its leading Constants.TheFollowing.F is cut later by Length5.
            qSET += Constants.TheFollowing.F + EntriesName.TransactionEntryID + Terms.Equal + (val1 = valNull(z.EntryID.ToString(Constants.BasicData.InvariantCultureInfo), true));



            val1 = valNull(z.BillerFK.ToString(Constants.BasicData.InvariantCultureInfo), true);

            // A field is added to canUpdate only when the valNull strings of the new and stored
            // values differ. For example, if only BillRef changes, canUpdate holds one assignment.
            if (val1 != (val2 = valNull(prevValue.BillerFK.ToString(Constants.BasicData.InvariantCultureInfo), true))) canUpdate += Text.Comma + EntriesName.BillerFK + Terms.Equal + val1;



            val1 = valNull(z.BilledCustomerFK.ToString(Constants.BasicData.InvariantCultureInfo), true);

            if (val1 != (val2 = valNull(prevValue.BilledCustomerFK.ToString(Constants.BasicData.InvariantCultureInfo), true))) canUpdate += Text.Comma + EntriesName.BilledCustomerFK + Terms.Equal + val1;



            val1 = valNull(ToDateString(z.BillDate));

            if (val1 != (val2 = valNull(ToDateString(prevValue.BillDate)))) canUpdate += Text.Comma + EntriesName.BillDate + Terms.Equal + val1;



            // A null TotalAmount becomes "" before valNull, so two null totals compare equal and
            // produce no assignment.
            val1 = valNull(z.TotalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            if (val1 != (val2 = valNull(prevValue.TotalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true))) canUpdate += Text.Comma + EntriesName.TotalAmount + Terms.Equal + val1;



            val1 = valNull(z.BillRef);

            if (val1 != (val2 = valNull(prevValue.BillRef))) canUpdate += Text.Comma + EntriesName.BillRef + Terms.Equal + val1;



            val1 = valNull(z.BillNotes);

            if (val1 != (val2 = valNull(prevValue.BillNotes))) canUpdate += Text.Comma + EntriesName.BillNotes + Terms.Equal + val1;



            val1 = valNull(z.UpdatedBy.ToString(), true);

            if (val1 != (val2 = valNull(prevValue.UpdatedBy.ToString(), true))) canUpdate += Text.Comma + EntriesName.UpdatedBy + Terms.Equal + val1;



            val1 = valNull(ToDateString(z.UpdatedOn));

            if (val1 != (val2 = valNull(ToDateString(prevValue.UpdatedOn)))) canUpdate += Text.Comma + EntriesName.UpdatedOn + Terms.Equal + val1;



            val1 = valNull(z.IsDeleted.ToString(Constants.BasicData.InvariantCultureInfo), true);

            // IsDeleted is compared like the other fields, so a soft delete is also done through
            // Edit.
            if (val1 != (val2 = valNull(prevValue.IsDeleted.ToString(Constants.BasicData.InvariantCultureInfo), true))) canUpdate += Text.Comma + EntriesName.IsDeleted + Terms.Equal + val1;



            val1 = valNull(ToDateString(z.BillDueDate));

            if (val1 != (val2 = valNull(ToDateString(prevValue.BillDueDate)))) canUpdate += Text.Comma + EntriesName.BillDueDate + Terms.Equal + val1;



            // Callers get null, not an empty list, when nothing differs, and no command is sent.
            if (canUpdate == "") return null;

            // K is started here and only awaited inside the return statement. canUpdate loses
            // Length2 characters from its front and qSET loses Length5, then one Replace runs on
            // qSET.
            var ard = K(Table.TransactionCommands, canUpdate.Substring(Constants.BasicData.Length2), qSET.Substring(Constants.BasicData.Length5).Replace(Constants.FieldsName.SetVirgul, Constants.FieldsName.SetBosluk));


            return DTO.BillingService(await ard);

        }







        /// <summary>

        /// This method used by Form Edit / Delete

        /// </summary>

        /// <param name="z"></param>

        /// <returns></returns>

        public async Task<int> Delete(BillingService z)
        {

            await BusinessLogic.ValidateBeforePost(z, CrudAction.Delete);

            string canUpdate = "", entryId = "";



            // The returned record is not used afterward. The call runs only so that its checks can
            // throw and stop the delete.
            var q = await CheckBillingService(z);



            BillingService prevValue = q; q = null;

            entryId = z.EntryID.ToString(Constants.BasicData.InvariantCultureInfo);



            //zorunlu alan kontrolu

            if (string.IsNullOrEmpty(entryId)) entryId = MyCode.Catalogs.Values.Null;

            canUpdate += Constants.TheFollowing.F + EntriesName.TransactionEntryID + Terms.Equal + entryId;



            // Returns M's int for a command matched on EntryID alone.
            return await M(Table.TransactionCommands, canUpdate.Substring(Constants.BasicData.Length5).Replace(Constants.FieldsName.SetVirgul, Constants.FieldsName.SetBosluk));

        }









        /// <summary>
        /// Returns the stored record, or throws. Zero or duplicate rows and a SysRowVersion
        /// mismatch always throw. The permission checks run only when UpdatedBy and CreatedBy are
        /// both set and differ.
        /// </summary>
        private static async Task<BillingService> CheckBillingService(BillingService z)
        {

            var dt = await CRUD.BillingService(z.EntryID);

            if (dt == null || dt.Count != 1) throw new Exception(Exceptions.ProblemWhileReceivingData);

            var prevValue = dt[0];



            if (prevValue.SysRowVersion != z.SysRowVersion) throw new Exception(Exceptions.IncorrectTransactionVersion);



            if (z.UpdatedBy.HasValue && prevValue.CreatedBy.HasValue && prevValue.CreatedBy.Value != z.UpdatedBy.Value)

            {

                var fromEntryID = await DTO.Config(SQL.SelectFROM + Table.SysUsers + SQL.SelectWHERE + SysUsers.SysUserName + MyCode.Catalogs.Comparison.Equal + z.UpdatedBy.Value.ToString() + SQL.ANDConnector + SysUsers.IsActive + MyCode.Catalogs.Comparison.Equal + Constants.FieldsValue.F__Active + MyCode.Catalogs.Values.Ampersand);

                // Any row returned for the updater's active SysUsers query grants the change
                // without the group check.
                if (fromEntryID != null && fromEntryID.Count > 0)

                    return prevValue;



                var belgeSorumlusu = await DTO.UserData(UserDataQuery.ByUser + GetSessionValue(Sessions.UserEntryID, MyCode.Catalogs.Values.Null) + UserDataQuery.AndSession + GetSessionValue(Sessions.SessionID, MyCode.Catalogs.Values.Null) + UserDataQuery.AndEntryID + prevValue.CreatedBy.Value.ToString() + UserDataQuery.AndStart + 1.ToString() + UserDataQuery.AndTake + 1.ToString());



                // If the creator record is missing, inactive or deleted, no group check runs and
                // the record is returned.
                if (belgeSorumlusu != null && belgeSorumlusu.Count > 0 && belgeSorumlusu[0].IsActive && !belgeSorumlusu[0].IsDeleted)

                {
                    var yetki = await GetDTAsync($"select {GroupsName.SaleSalesPrepaymentInvoices} from {ErpWeb.Services.Models.Table.SysGroupOfUsers} where {GroupsName.SysUserEntryID}={z.UpdatedBy.Value.ToString()} and {GroupsName.SysUsersGroupEntryID}={prevValue.CreatedBy.Value.ToString()}{SQL.QueryEnd}", false, "", "");

                    // The change fails on a null table, on no rows, or on a first cell equal to
                    // PERMISSION_For_ReadOnly. Any other value permits it.
                    if (yetki == null || yetki.Rows.Count == 0 || yetki.Rows[0][0].ToString() == Constants.FieldsValue.PERMISSION_For_ReadOnly)
                        throw new Exception("Belgeyi düzenleme yetkiniz yok");

                }

            }





            return prevValue;

        }














        /// <summary>

        /// This method used by Host

        /// </summary>

        /// <returns></returns>

        public static async Task<List<BillingService>> BillingService()
        {

            // Uses an empty first argument with Utils' default page number and page size.
            return DTO.BillingService(await V(global::ErpWeb.Services.Models.BillingService.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }





        /// <summary>

        /// This method used by Host

        /// </summary>

        /// <param name="EntryID"></param>

        /// <returns></returns>

        public static async Task<List<BillingService>> BillingService(int EntryID)
        {

            // EntryID is formatted with Constants.BasicData.InvariantCultureInfo and appended
            // after the BillingServiceEntryID equality.
            return DTO.BillingService(await V(Constants.SQL.CommandWHERE + Constants.FieldsName.BillingServiceEntryID + Constants.Terms.Equal + EntryID.ToString(Constants.BasicData.InvariantCultureInfo)));

        }





        /// <summary>

        /// This method used by Host

        /// </summary>

        /// <param name="BillDate1"></param>

        /// <param name="BillDate2"></param>

        /// <param name="CustomerFK"></param>

        /// <param name="BillNo"></param>

        /// <returns></returns>
        public static async Task<List<BillingService>> BillingService(string BillDate1, string BillDate2, string CustomerFK, string BillNo)
        {

            // BillDate1 and BillDate2 must parse as integers, not dates, unless they equal
            // Constants.Texts.Null after lowercasing. CustomerFK follows the same rule, and BillNo
            // may be at most 50 characters.
            if (BillDate1.ToLower() != Constants.Texts.Null && !int.TryParse(BillDate1, out _)) throw new Exception(Constants.Exceptions.DateIntControl);

            if (BillDate2.ToLower() != Constants.Texts.Null && !int.TryParse(BillDate2, out _)) throw new Exception(Constants.Exceptions.IntControl);

            if (CustomerFK.ToLower() != Constants.Texts.Null && !int.TryParse(CustomerFK, out _)) throw new Exception(Constants.Exceptions.IntControl);

            if (BillNo.ToLower() != Constants.Texts.Null && BillNo.Length > 50) throw new Exception(Constants.Exceptions.ExcessLengthFoundInField);



            // Only BillNo is quoted, through SingleQuotesExceptNull. The other three values are
            // inserted exactly as the caller passed them.
            var dr = await V(Constants.SQL.CommandWHERE + Constants.FieldsName.BillDate + Constants.Terms.Equal + BillDate1 + Constants.FieldsName.BillDateB + BillDate2 + Constants.FieldsName.CustomerFK + Constants.Terms.Equal + CustomerFK + Constants.FieldsName.BillNo + Constants.Terms.Equal + SingleQuotesExceptNull(BillNo) + Constants.Catalogs.Values.PointSlash);

            return DTO.BillingService(dr);

        }





        /// <summary>

        /// This method used by Host

        /// </summary>

        /// <param name="N"></param>

        /// <param name="Start"></param>

        /// <param name="Take"></param>

        /// <returns></returns>

        public static async Task<List<BillingService>> Servislerd(string N, int Start, int Take)
        {

            // N is passed as ALL's first argument, and Start and Take as its paging values.
            var dt = await V(global::ErpWeb.Services.Models.BillingService.ALL(N, Start, Take));

            var list = DTO.BillingService(dt);



            return list;

        }





        /// <summary>

        /// This method used by Host

        /// </summary>

        /// <param name="N"></param>

        /// <param name="Field"></param>

        /// <param name="Value"></param>

        /// <param name="Start"></param>

        /// <param name="Take"></param>

        /// <returns></returns>

        public static async Task<List<BillingService>> BillingService(string N, string Field, int Value, int Start, int Take)
        {

            // Adds SQL.ANDConnector, then Field as given, then the value in invariant format after
            // ALL's query. For example, Field "BillerFK" with Value 5 adds a BillerFK equality to
            // 5.
            return DTO.BillingService(await V(global::ErpWeb.Services.Models.BillingService.ALL(N, Start, Take) + SQL.ANDConnector + Field + Terms.Equal + Value.ToString(Constants.BasicData.InvariantCultureInfo)));

        }





    }

}
