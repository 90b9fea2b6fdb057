/*
 * Reads, checks and deletes ProcessingFeeInvoice rows and inserts ProcessingFeePayroll rows.
 * PostItem is the pre-write check: it reloads the invoice by EntryID (undeleted rows only),
 * compares SysRowVersion and, when the editor differs from the creator, runs config, user and rate
 * lookups that can throw. Delete runs the shared validation and PostItem before issuing Utils.M.
 * Create builds four strings for Utils.I: column names, values, column=value pairs, and a key
 * condition over four of the fields. The read overloads either use ProcessingFeeInvoice.ALL or
 * call a stored procedure, go through Utils.V and map with DTO.ProcessingFeeInvoice.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    
    public partial class CRUD
    {
        /// <summary>
        /// Select Method
        ///</summary>
        public async static Task<List<ProcessingFeeInvoice>> ProcessingFeeInvoice(int EntryID) // Read
        {
            // Only rows with IsDeleted = 0 come back, so a deleted invoice yields an empty list
            // and PostItem rejects it.
            return DTO.ProcessingFeeInvoice(await Utils.V("Select * From [ProcessingFeeInvoice] Where IsDeleted = 0 And EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Select Method
        ///</summary>
        public async static Task<List<ProcessingFeeInvoice>> ProcessingFeeInvoice()
        {
            // Returns the first page using Utils.PageNumberDefault and Utils.PageSizeDefault with
            // an empty condition.
            return DTO.ProcessingFeeInvoice(await Utils.V(ErpWeb.Services.Models.ProcessingFeeInvoice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Page Select Method
        ///</summary>
        public async static Task<List<ProcessingFeeInvoice>> ProcessingFeeInvoice(string where, int Page, int PageSize)
        {
            return DTO.ProcessingFeeInvoice(await Utils.V(ErpWeb.Services.Models.ProcessingFeeInvoice.ALL(where, Page, PageSize)));
        }

        /// <summary>
        /// Page Select Method
        ///</summary>
        public async static Task<List<ProcessingFeeInvoice>> GetPage(string Page, string where, string OrderBy, string PageSize)
        {
            int number;
            // Page and PageSize are spliced into the EXEC text, so each must be "null" (any case)
            // or an integer. A "null" value reaches the procedure as a SQL NULL.
            if (Page.ToLower() != "null" && !int.TryParse(Page, out number))
                throw new System.Exception("شماره صفحه معتبر نیست");
            if (PageSize.ToLower() != "null" && !int.TryParse(PageSize, out number))
                throw new System.Exception("تعداد رکوردهای صفحه معتبر نیست");
            // Where and OrderBy travel as SqlParameters; a C# null is sent as DBNull.Value.
            return DTO.ProcessingFeeInvoice(await Utils.V("Exec [dbo].[ProcessingFeeInvoicePage] @Page = " + Page + ", @Where = @Where, @OrderBy = @OrderBy, @PageSize = " + PageSize, new SqlParameter("@Where", (object)where ?? DBNull.Value), new SqlParameter("@OrderBy", (object)OrderBy ?? DBNull.Value)));
        }

        /// <summary>
        /// Page Select Method
        ///</summary>
        public async static Task<List<ProcessingFeeInvoice>> GetPage(string where, string Extra, int ExtraValue, int Page, int PageSize)
        {
            // ExtraValue is formatted with the invariant culture and joined to Extra after a " ; "
            // separator that follows the paged query.
            return DTO.ProcessingFeeInvoice(await Utils.V(ErpWeb.Services.Models.ProcessingFeeInvoice.ALL(where, Page, PageSize) + " ; " + Extra + " " + ExtraValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Page Select Method
        ///</summary>
        public async static Task<List<ProcessingFeeInvoice>> ProcessingFeeInvoice(string where, int Page, int PageSize, string Extra)
        {
            // Extra is appended directly after the ALL query, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Extra)) throw new System.Exception("Invalid filter");
            return DTO.ProcessingFeeInvoice(await Utils.V(ErpWeb.Services.Models.ProcessingFeeInvoice.ALL(where, Page, PageSize) + Extra));
        }

        /// <summary>
        /// Returns the stored invoice when the caller may write it, and throws otherwise. Delete
        /// calls it before removing a row.
        /// </summary>
        public async static Task<ProcessingFeeInvoice> PostItem(ProcessingFeeInvoice qq)
        {
            var dlls = (await CRUD.ProcessingFeeInvoice(qq.EntryID));
            // Exactly one undeleted row must match the EntryID; otherwise it throws.
            if(dlls == null || dlls.Count != 1) throw new System.Exception("دسترسی امکان پذیر نیست");
            var dll = dlls[0];
            // The incoming SysRowVersion must equal the stored one, so a copy saved by someone
            // else in the meantime is rejected.
            if(dll.SysRowVersion != qq.SysRowVersion) throw new System.Exception("دسترسی مجاز نمی باشد");
            var isOtherUser = false;

            // The extra checks apply only when both ids are present and differ.
            if(qq.UpdatedBy.HasValue && dll.CreatedBy.HasValue && dll.CreatedBy.Value != qq.UpdatedBy.Value) isOtherUser = true;
            if(isOtherUser)
            {
            var ddc = (await DTO.Config(" where EntryID <> " + qq.UpdatedBy.Value.ToString() + " and IsActive = 0 "));
                // The user and rate checks run only when the config query returns no rows. When
                // rows exist, the stored invoice is returned directly.
                if(ddc == null || ddc.Count == 0)
                {
                    /// چک کردن اینکه آیا ثبت کننده فعال و حذف نشده است؟
                    var ddu1 = (await DTO.UserData("    Select    Top 1    Id,     Username,     Email,     NormalizedEmail,     EmailConfirmed,     PasswordHash,     LockoutEnd,     LockoutEnabled,     AccessFailedCount,     IsActive,     IsDeleted,      dbo.CustomersBanks.BankID as BankID   From    UserData          Inner Join    CustomersBanks        on    UserData.Id = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "    and    UserData.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'    and    CustomersBanks.CustomerFK = " + dll.CreatedBy.Value.ToString() + "    and    CustomersBanks.IsDefault = " + 1.ToString() + "    and    CustomersBanks.IsActive = " + 1.ToString()));
                    // True only when a row came back and its first entry is active and not
                    // deleted. Otherwise the rate check is skipped and the invoice is returned.
                    var dduis = (ddu1 != null && ddu1.Count>0 && ddu1[0].IsActive && !ddu1[0].IsDeleted);
                    if(dduis)
                    {
                        // Selects rate rows whose Type is either the editor's id or the creator's
                        // id, newest EntryID first, so Rows[0] is the most recent match.
                        var ddf1 = await Utils.GetDTAsync(@"
                            SELECT 
                                dbo.BehComputedServiceRate.Computed as Computed
                            from 
                                dbo.BehComputedServiceRate                                     
                            Where 
                                  dbo.BehComputedServiceRate.Type in (" + qq.UpdatedBy.Value.ToString() + ", " + dll.CreatedBy.Value.ToString() + @")
                            ORDER BY dbo.BehComputedServiceRate.[EntryID] DESC
                        ", false, "", "");

						// Throws when no rate row exists or the newest one reads "1"; any other
						// value lets the write proceed.
						if (ddf1 == null || ddf1.Rows.Count == 0 || ddf1.Rows[0][0].ToString() == "1")
						{
							throw new System.Exception("جهت عملیات انتخاب شده شرایط لازم در بانک تسویه حساب فراهم است");
						}
                    }
                }
            }
            return dll;
        }

        public async static Task<int> Delete(ProcessingFeeInvoice obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            var dlls = "";
            var val = "";
            // The returned row is not used; the call is made so that a missing, stale or refused
            // invoice throws before the delete.
            await PostItem(obj);
            switch (obj.EntryID)
            {
                case int i:
                    val = i.ToString(CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(val))
                        val = "null";
                    // Builds " where EntryID = <id>". Substring(7) below drops the leading " where
                    // " (seven characters), so EntryID 8 becomes "EntryID = 8".
                    dlls += " where EntryID = " + val;
                    break;
            }
            return await Utils.M("ProcessingFeeInvoice", dlls.Substring(7).Replace(";;", ";"));
        }

        public async static Task<List<ProcessingFeePayroll>> Create(ProcessingFeePayroll obj)
        {
            // Validation for Create runs before any text is built. Unlike the edit paths, there is
            // no stored row to compare against.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            var Ks = "";
            var dlls1 = Utils.valNull(obj.PayrollPaymentInstructionFK.ToString(),true);
            // Each of the three lists starts with ", ", and Substring(2) removes it at the call.
            string
            _Fields = ", " + @"PayrollPaymentInstructionFK",
            _Values = ", PayrollPaymentInstructionFK=" + dlls1,
            _FromValues = "" + ", " + dlls1;
            // Ks collects the key condition from PayrollPaymentInstructionFK, MinTransAmount,
            // MaxTransAmount and IsAggregatorCharge. Substring(5) later strips the leading " AND
            // ", so " AND PayrollPaymentInstructionFK = 3 AND …" becomes
            // "PayrollPaymentInstructionFK = 3 AND …".
            Ks += " AND PayrollPaymentInstructionFK = " + dlls1;

            // Nullable amounts are formatted with the invariant culture, and null becomes ""
            // before Utils.valNull.
            dlls1 = Utils.valNull(obj.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "",true);
            _Fields += ", " + @"ProcessingFeePercent";
            _Values += ", ProcessingFeePercent=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(obj.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "",true);
            _Fields += ", " + @"ProcessingFeeMinAmount";
            _Values += ", ProcessingFeeMinAmount=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(obj.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "",true);
            _Fields += ", " + @"ProcessingFeeFixedAmount";
            _Values += ", ProcessingFeeFixedAmount=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(obj.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "",true);
            _Fields += ", " + @"ProcessingFeeMaxAmount";
            _Values += ", ProcessingFeeMaxAmount=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(obj.MinTransAmount.ToString(CultureInfo.InvariantCulture),true);
            _Fields += ", " + @"MinTransAmount";
            _Values += ", MinTransAmount=" + dlls1;
            _FromValues += "" + ", " + dlls1;
            Ks += " AND MinTransAmount = " + dlls1;

            dlls1 = Utils.valNull(obj.MaxTransAmount?.ToString(CultureInfo.InvariantCulture) ?? "",true);
            _Fields += ", " + @"MaxTransAmount";
            _Values += ", MaxTransAmount=" + dlls1;
            _FromValues += "" + ", " + dlls1;
            Ks += " AND MaxTransAmount = " + dlls1;

            // Creation metadata comes from the incoming object; the date goes through
            // Utils.ToDateString.
            dlls1 = Utils.valNull(obj.CreatedBy.ToString(),true);
            _Fields += ", " + @"CreatedBy";
            _Values += ", CreatedBy=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            _Fields += ", " + @"CreatedOn";
            _Values += ", CreatedOn=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            // currentFingerPrint and zJsonProps are always written as literal null, and IsDeleted
            // as 0, whatever the object holds.
            dlls1 = @"null";
            _Fields += ", " + @"currentFingerPrint";
            _Values += ", currentFingerPrint=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = "null";
            _Fields += ", " + @"zJsonProps";
            _Values += ", zJsonProps=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = @"0";
            _Fields += ", " + @"IsDeleted";
            _Values += ", IsDeleted=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(obj.CustomerBankAccountFK.ToString(),true);
            _Fields += ", " + @"CustomerBankAccountFK";
            _Values += ", CustomerBankAccountFK=" + dlls1;
            _FromValues += "" + ", " + dlls1;

            dlls1 = Utils.valNull(obj.IsAggregatorCharge.ToString(CultureInfo.InvariantCulture),true);
            _Fields += ", " + @"IsAggregatorCharge";
            _Values += ", IsAggregatorCharge=" + dlls1;
            _FromValues += "" + ", " + dlls1;
            Ks += " AND IsAggregatorCharge = " + dlls1;
            // Passes the table name, the column list, the values, the column=value pairs and the
            // key condition to Utils.I, then maps the returned rows with DTO.ProcessingFeePayroll.
            return DTO.ProcessingFeePayroll(await Utils.I(@"ProcessingFeePayroll",
            _Fields.Substring(2),
            _FromValues.Substring(2),
            _Values.Substring(2),
            Ks.Substring(5).Replace(";;", ";")));
        }
        
    }
}
