/*
 * Turns a BankAccountMandateClass into column lists, value lists and conditions for the
 * dbo.tbBankAccountMandateClass table, hands them to Utils helpers and maps the results through
 * DTO. Create, Edit and Delete each first await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Edit and Delete then call EditMandateAsync, which throws unless the stored row
 * exists, has the same SysRowVersion and passes its user check. Edit writes only the columns whose
 * rendered value differs from that stored row. The read methods build query text from
 * BankAccountMandate.ALL or from caller strings, and some of them test caller text with
 * IsFilterCondition or a format check first.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel strings: dt1 holds column names, dt2 the values in the same order,
        /// dt4 the column = value assignments, and dt5 the And-joined conditions on
        /// BankAccountMandateFK and SignatoryClass only. Adding a column means extending each of
        /// these lists in step, or the column and value positions drift apart.
        /// </summary>
        public static async Task<List<BankAccountMandateClass>> Create(BankAccountMandateClass o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            var dt1 = "";
            var dt2 = "";
            var dt4 = "";
            var dt5 = "";
            var vm = "";

            vm = Utils.valNull(o.BankAccountMandateFK.ToString(), true);
            dt1 = dt1 + ", BankAccountMandateFK";
            dt4 = dt4 + ", BankAccountMandateFK = " + vm;
            dt2 = dt2 + ", " + vm;
            dt5 = dt5 + " And BankAccountMandateFK = " + vm;
            vm = Utils.valNull(o.SignatoryClass);
            dt1 = dt1 + ", SignatoryClass";
            dt4 = dt4 + ", SignatoryClass = " + vm;
            dt2 = dt2 + ", " + vm;
            dt5 = dt5 + " And SignatoryClass = " + vm;
            vm = Utils.valNull(o.SignatoryCount.ToString(), true);
            dt1 = dt1 + ", SignatoryCount";
            dt4 = dt4 + ", SignatoryCount = " + vm;
            dt2 = dt2 + ", " + vm;
            vm = Utils.valNull(o.CreatedBy.ToString(), true);
            dt1 = dt1 + ", CreatedBy";
            dt4 = dt4 + ", CreatedBy = " + vm;
            dt2 = dt2 + ", " + vm;
            vm = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            dt1 = dt1 + ", CreatedOn";
            dt4 = dt4 + ", CreatedOn = " + vm;
            dt2 = dt2 + ", " + vm;
            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 on create,
            // whatever the object holds.
            vm = "null";
            dt1 = dt1 + ", UpdatedBy";
            dt4 = dt4 + ", UpdatedBy = " + vm;
            dt2 = dt2 + ", " + vm;
            vm = "null";
            dt1 = dt1 + ", UpdatedOn";
            dt4 = dt4 + ", UpdatedOn = " + vm;
            dt2 = dt2 + ", " + vm;
            vm = "0";
            dt1 = dt1 + ", IsDeleted";
            dt4 = dt4 + ", IsDeleted = " + vm;
            dt2 = dt2 + ", " + vm;
            // Each piece begins with a two-character ", " or a five-character " And ", which the
            // Substring calls strip; for example ", BankAccountMandateFK, SignatoryClass" becomes
            // "BankAccountMandateFK, SignatoryClass".
            var x = Utils.I("dbo.tbBankAccountMandateClass", dt1.Substring(2), dt2.Substring(2), dt4.Substring(2), dt5.Substring(5).Replace("@CreatedBy", "0"));
            return DTO.BankAccountMandateClass(await x);
        }

        public static async Task<List<BankAccountMandateClass>> Edit(BankAccountMandateClass o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            var dt3 = "";
            var dt4 = "";
            // Loads the stored row and throws if it is missing, if its SysRowVersion differs or if
            // the user check fails; the returned copy n is the baseline for change detection.
            var u = await EditMandateAsync(o);
            BankAccountMandateClass n = u;
            u = null;
            var v1 = "";
            var v2 = "";
            var vm = "";



            // The row is targeted by EntryID only; dt3 keeps the " And " prefix that Substring(5)
            // removes later.
            vm = Utils.valNull(o.EntryID.ToString(), true);

            dt3 = dt3 + " And EntryID = " + vm;

            // Each column is compared in its valNull-rendered form, so it is written only when
            // that text differs from the stored row's text. CreatedBy and CreatedOn are not
            // compared, so they cannot change here.
            vm = Utils.valNull(o.BankAccountMandateFK.ToString(), true);
            v1 = Utils.valNull(o.BankAccountMandateFK.ToString(), true);
            v2 = Utils.valNull(n.BankAccountMandateFK.ToString(), true);
            if (v1 != v2) dt4 = dt4 + ", BankAccountMandateFK = " + vm;

            vm = Utils.valNull(o.SignatoryClass);
            v1 = Utils.valNull(o.SignatoryClass);
            v2 = Utils.valNull(n.SignatoryClass);
            if (v1 != v2) dt4 = dt4 + ", SignatoryClass = " + vm;

            vm = Utils.valNull(o.SignatoryCount.ToString(), true);
            v1 = Utils.valNull(o.SignatoryCount.ToString(), true);
            v2 = Utils.valNull(n.SignatoryCount.ToString(), true);
            if (v1 != v2) dt4 = dt4 + ", SignatoryCount = " + vm;

            vm = Utils.valNull(o.UpdatedBy.ToString(), true);
            v1 = Utils.valNull(o.UpdatedBy.ToString(), true);
            v2 = Utils.valNull(n.UpdatedBy.ToString(), true);
            if (v1 != v2) dt4 = dt4 + ", UpdatedBy = " + vm;

            vm = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            v1 = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            v2 = Utils.valNull(Utils.ToDateString(n.UpdatedOn));
            if (v1 != v2) dt4 = dt4 + ", UpdatedOn = " + vm;

            vm = Utils.valNull(o.IsDeleted.ToString(), true);
            v1 = Utils.valNull(o.IsDeleted.ToString(), true);
            v2 = Utils.valNull(n.IsDeleted.ToString(), true);
            if (v1 != v2) dt4 = dt4 + ", IsDeleted = " + vm;

            // When no column differs, nothing is sent and the caller gets null rather than an
            // empty list.
            if (dt4 == "")
            {
                return null;
            }
            var x = Utils.K("dbo.tbBankAccountMandateClass", dt4.Substring(2), dt3.Substring(5).Replace("@UpdatedBy", "0"));
            return DTO.BankAccountMandateClass(await x);
        }

        public static async Task<int> Delete(BankAccountMandateClass o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            var dt1 = "";
            // Called for its checks: a missing row, a SysRowVersion mismatch or a failed user
            // check throws before the delete is sent.
            var n = await EditMandateAsync(o);
            BankAccountMandateClass obj = n;
            n = null;
            string id = "";
            id = o.EntryID.ToString();
            if (string.IsNullOrEmpty(id)) id = "0";
            // For EntryID 42 the condition is " And EntryID = 42", and Substring(5) leaves
            // "EntryID = 42".
            dt1 = dt1 + " And EntryID = " + id;
            var x = Utils.M("dbo.tbBankAccountMandateClass", dt1.Substring(5).Replace("@UpdatedBy", "0"));
            return await x;
        }

        public static async Task<List<BankAccountMandate>> BankAccountMandate()
        {
            // Reads with an empty key and the default page number and size.
            var x = Utils.V(Models.BankAccountMandate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankAccountMandate(await x);
        }
        public static async Task<List<BankAccountMandate>> GetByFk(int pk)
        {
            // Sends only the key's decimal text, without the BankAccountMandate.ALL prefix that
            // the other readers use.
            var x = Utils.V("" + pk.ToString());
            return DTO.BankAccountMandate(await x);
        }
        public static async Task<List<BankAccountMandate>> GetByPk(string pk, int pageNumber, int pageSize)
        {
            var x = Utils.V(Models.BankAccountMandate.ALL(pk, pageNumber, pageSize));
            return DTO.BankAccountMandate(await x);
        }
        public static async Task<List<BankAccountMandate>> GetByPkAndField(string pk, string pField, int pValue, int pageNumber, int pageSize)
        {
            // pField and pValue are appended straight after the ALL text with no separator, so any
            // spacing has to come from pField itself.
            var x = Utils.V(Models.BankAccountMandate.ALL(pk, pageNumber, pageSize) + "" + pField + "" + pValue.ToString());
            return DTO.BankAccountMandate(await x);
        }
        public static async Task<List<BankAccountMandate>> GetByProcedure(string pProcedure, string pParameterString)
        {
            // pProcedure must be "vid" in any letter case or parse as an int, and pParameterString
            // must pass IsFilterCondition; the two are then joined by one space.
            if (pProcedure.ToLower() != "vid" && !int.TryParse(pProcedure, out int pkid))
            {
                throw new Exception("Invalid request pk is not valid.");
            }
            if (!IsFilterCondition(pParameterString)) throw new Exception("Invalid parameter string.");

            var x = Utils.V("" + pProcedure + " " + pParameterString);
            return DTO.BankAccountMandate(await x);
        }

        public static async Task<List<BankAccountMandate>> GetByIdString(string pk, int BankAccountMandateFK, int SignatoryCount, string x)
        {
            // x must pass IsFilterCondition before it is appended; BankAccountMandateFK and
            // SignatoryCount fill ALL's second and third arguments.
            if (!IsFilterCondition(x)) throw new Exception("Invalid filter");
            var s = Utils.V(Models.BankAccountMandate.ALL(pk, BankAccountMandateFK, SignatoryCount) + x);
            return DTO.BankAccountMandate(await s);
        }
    }
}
