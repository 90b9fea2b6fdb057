/*
 * Reads AddressBookCustomer rows, through AddressBookCustomer.ALL or directly from the identities
 * table, and inserts AddressBookEmployee rows. Each read passes its SqlDataReader to the matching
 * DTO converter. Update writes nothing: it runs the existence, row-version and creator/updater
 * permission checks and returns the stored record. Create builds four parallel strings (column
 * names, values, column=value pairs and AND-joined conditions) and passes them to Utils.I, which
 * returns the reader for DTO.AddressBookEmployee.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AddressBookCustomer>> AddressBookCustomer()
        {
            // Uses the default page number and page size as ALL's second and third arguments.
            var p = await Utils.V(ErpWeb.Services.Models.AddressBookCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressBookCustomer(p);
        }
        public static async Task<List<AddressBookCustomer>> Query(string where, int index, int pageSize)
        {
            var p = await Utils.V(ErpWeb.Services.Models.AddressBookCustomer.ALL(where, index, pageSize));
            return DTO.AddressBookCustomer(p);
        }
        public static async Task<List<AddressBookCustomer>> AddressBookCustomer(int entryID)
        {
            // Reads one identity by EntryID. The invariant culture keeps the id as plain digits in
            // the SQL text.
            var p = await Utils.V(" select * from identities where identities.EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressBookCustomer(p);
        }
        /// <summary>
        /// Returns at most ten identities with Status &gt;= 0 whose Name matches val under LIKE.
        /// par1 filters TypesFK and par2 filters Title. The text "null", in any case, turns either
        /// filter into IS NULL; any other value must parse as an int. For example, par1 "4" and
        /// par2 "NULL" give "identities.TypesFK = 4 and identities.Title IS NULL".
        /// </summary>
        public static async Task<List<AddressBookCustomer>> Drop_down(string par1, string par2, string val)
        {
            if (par1.ToLower() != "null" && !int.TryParse(par1,out _))
                throw new Exception("The first parameter is not a number.");
            if (par2.ToLower() != "null" && !int.TryParse(par2,out _))
                throw new Exception("The second parameter is not a number.");
            // The 50-character limit is not checked when val is "null". val reaches the query only
            // through Utils.SingleQuotesExceptNull.
            if (val.ToLower() != "null" && val.Length>50)
                throw new Exception("The search text is too long.");
            var p = await Utils.V($@" select top 10 " +
                $" identities.EntryID idName, identities.Name"+
                $",identities.TitleFK,identities.AccountCodeFK,identities.TypesFK" +
                $" from identities" +
                $" where identities.Status>=0" +
                $" and identities.TypesFK{(par1.ToLower() == "null" ? " IS NULL" : " = " + par1)}" +
                $" and identities.Title{(par2.ToLower() == "null" ? " IS NULL" : " =" + par2)}" +
                $" and identities.Name like {Utils.SingleQuotesExceptNull(val)}");
            return DTO.AddressBookCustomer(p);
        }
        public static async Task<List<AddressBookCustomer>> QueryByField(string where, string field, int value, int index, int pageSize)
        {
            // field is added as " and field=value" after the ALL text only once IsColumnName
            // accepts it.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var p = await Utils.V(ErpWeb.Services.Models.AddressBookCustomer.ALL(where, index, pageSize) + " and " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressBookCustomer(p);
        }
        public static async Task<List<AddressBookCustomer>> QueryWith(string where, int index, int pageSize, string extra)
        {
            // extra is appended unchanged after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            var p = await Utils.V(ErpWeb.Services.Models.AddressBookCustomer.ALL(where, index, pageSize) + extra);
            return DTO.AddressBookCustomer(p);
        }

        /// <summary>
        /// Returns the stored record, not the argument, or throws. The caller must do the write
        /// itself after this succeeds.
        /// </summary>
        public static async Task<AddressBookCustomer> Update(AddressBookCustomer review)
        {
            var v = await AddressBookCustomer(review.EntryID);
            // Zero or several rows for the id both count as a refusal.
            if (v == null || v.Count!=1) throw new Exception("You do not have permision to update this Record.");
            var clean = v[0];
            // A different SysRowVersion means the caller edited an older copy, so the edit is
            // rejected.
            if (clean.SysRowVersion != review.SysRowVersion) throw new Exception("Simultineous Editing is not allowed.");
            // Permission checks run only when the updater and the creator are both known and are
            // different users. When they are the same user, or either is null, the record is
            // returned straight away.
            if (review.UpdatedBy != null && clean.CreatedBy != null && clean.CreatedBy.Value != review.UpdatedBy.Value)
            {
                var updater = await DTO.Config("pkConfigKey=" + review.UpdatedBy.Value.ToString() + " ");

                // Any Config row for the updater grants access without further checks.
                if (updater != null && updater.Count > 0)
                    return clean;
                // Looks up the creator's account within the current session's user and session
                // ids, with the two option ids fixed at 1. A missing, inactive or deleted creator
                // skips the manager check and allows the edit.
                var selector = await DTO.UserData($@" fkUserAccountID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}
and pkSessionID={Utils.GetSessionValue(Sessions.SessionID, "null")}
and pkUserAccountID={clean.CreatedBy.Value} and fkConfigurationOptionKeyID={1} and GenderConfigID={1}");
                if (selector != null && selector.Count > 0 && selector[0].IsActive 
                    && !selector[0].IsDeleted)
                {
                    // pkGetManagerIDs receives the updater as PUserAccountID and the creator as
                    // CUserAccountID. An empty result, or a first cell of "0", refuses the edit.
                    var udata = await Utils.GetDTAsync($@"exec pkGetManagerIDs
                    @PUserAccountID={review.UpdatedBy.Value},@CUserAccountID={clean.CreatedBy.Value}", false, "", "");
                    if (udata == null || udata.Rows.Count == 0 ||
                        udata.Rows[0][0].ToString() == "0") throw new Exception(
                              "You do not have permision to update this Record.");
                    udata = null;
                }
                updater = null;
            }
            return clean;
        }
        //AddressBookCustomer

        public static async Task<List<AddressBookEmployee>> Create(AddressBookEmployee r)
        {


            // Business validation for a create must pass before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create);



            // Whatever their names, where collects column names, where2 the matching values, vls
            // the column=value pairs and col the AND-joined conditions. Every piece starts with a
            // separator that is cut off before the Utils.I call.
            string col = "";
            string vls = "";
            string where = "";
            string where2 = "";

            string where1 = Utils.valNull(r.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where2 += $", {where1}";
            where += $", employeeFK";
            // Only employeeFK, addressBuildingFK and addressLine1 are added to col, so the
            // condition string covers just those three columns.
            col += $" and employeeFK={where1}";
            vls += $", employeeFK={where1}";
            //-
            where1 = Utils.valNull(r.AddressCountryFK.ToString(), true);
            where2 += $", {where1}";
            where += $", addressCountryFK";
            vls += $", addressCountryFK={where1}";
            //-
            where1 = Utils.valNull(r.AddressStateFK.ToString(), true);
            where2 += $", {where1}";
            where += $", addressStateFK";
            vls += $", addressStateFK={where1}";
            //-
            where1 = Utils.valNull(r.AddressTownFK.ToString(), true);
            where2 += $", {where1}";
            where += $", addressTownFK";
            vls += $", addressTownFK={where1}";
            //-
            where1 = Utils.valNull(r.AddressStreetFK.ToString(), true);
            where2 += $", {where1}";
            where += $", addressStreetFK";
            vls += $", addressStreetFK={where1}";
            //-
            where1 = Utils.valNull(r.AddressBuildingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where2 += $", {where1}";
            where += $", addressBuildingFK";
            col += $" and addressBuildingFK={where1}";
            vls += $", addressBuildingFK={where1}";
            //-
            where1 = Utils.valNull(r.AddressLine1);
            where2 += $", {where1}";
            where += $", addressLine1";
            col += $" and addressLine1={where1}";
            vls += $", addressLine1={where1}";
            //-
            where1 = Utils.valNull(r.AddressLine2);
            where2 += $", {where1}";
            where += $", addressLine2";
            vls += $", addressLine2={where1}";
            //-
            where1 = Utils.valNull(r.AddressTypesFK.ToString(), true);
            where2 += $", {where1}";
            where += $", addressTypesFK";
            vls += $", addressTypesFK={where1}";
            //
            where1 = Utils.valNull(r.IsActive.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where2 += $", {where1}";
            where += $", isActive";
            vls += $", isActive={where1}";
            //-
            where1 = Utils.valNull(r.IsPrimary.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where2 += $", {where1}";
            where += $", isPrimary";
            vls += $", isPrimary={where1}";
            //-
            where1 = Utils.valNull(r.IsBilling.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where2 += $", {where1}";
            where += $", isBilling";
            vls += $", isBilling={where1}";
            //-
            where1 = Utils.valNull(r.IsShipping.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where2 += $", {where1}";
            where += $", isShipping";
            vls += $", isShipping={where1}";
            //-
            where1 = Utils.valNull(r.Notes);
            where2 += $", {where1}";
            where += $", notes";
            vls += $", notes={where1}";
            //
            where1 = Utils.valNull(r.CreatedBy.ToString(), true);
            where2 += $", {where1}";
            where += $", createdBy";
            vls += $", createdBy={where1}";
            //-
            where1 = Utils.valNull(r.CreatedOn.ToDateString());
            where2 += $", {where1}";
            where += $", createdOn";
            vls += $", createdOn={where1}";
            //-
            where1 = "null";
            where2 += $", {where1}";
            where += $", updatedBy";
            vls += $", updatedBy={where1}";
            //-
            where1 = "null";
            where2 += $", {where1}";
            where += $", updatedOn";
            vls += $", updatedOn={where1}";
            //
            where1 = "0";
            where2 += $", {where1}";
            where += $", syscomputer";
            vls += $", syscomputer={where1}";

            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " and " from col. For example, if valNull gives 7 for EmployeeFK, col
            // starts " and employeeFK=7 and ..." and is passed as "employeeFK=7 and ...".
            var insertSQL= await Utils.I("tbAddressBookEmployee",
                where.Substring(2), where2.Substring(2), vls.Substring(2), col.Substring(5)
                    .Replace("person.autoCode=NULL,person.autoCode=","person.autoCode = "));

            return DTO.AddressBookEmployee(insertSQL);
        }
        //AddressBookEmployee
    }
}
