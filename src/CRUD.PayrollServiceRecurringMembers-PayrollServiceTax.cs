/*
 * Checks and reads PayrollServiceRecurringMembers rows and creates PayrollServiceTax rows, with
 * most SQL fragments supplied by OTWB.B. C reloads a row through the EntryID read at the end,
 * requires one match and an equal SysRowVersion, then applies the same config, user and link
 * checks used for the other payroll records. RD and RG validate their text inputs before splicing
 * them into fixed fragments. UI assembles column, value, assignment and match lists for a create
 * through Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Common;
using System.Net.Http;
using System.Dynamic;
using System.Threading.Tasks;
using System.Net.Http.Formatting;
using System.Data.SqlTypes;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws when the row is missing, duplicated or has a different SysRowVersion. The later
        /// checks run only when updater and creator are both set and differ, and the stored row,
        /// not the argument, is returned.
        /// </summary>
        public static async Task<PayrollServiceRecurringMembers> C(PayrollServiceRecurringMembers payrollServiceRecurringMembers)
        {
            var Persistency = await PayrollServiceRecurringMembers(payrollServiceRecurringMembers.EntryID);
            if (Persistency == null || Persistency.Count != 1) throw new Exception(OTWB.B(1492669));
            var pr = Persistency[0];
            if (pr.SysRowVersion != payrollServiceRecurringMembers.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (payrollServiceRecurringMembers.UpdatedBy.HasValue && pr.CreatedBy.HasValue)
                if (pr.CreatedBy.Value != payrollServiceRecurringMembers.UpdatedBy.Value)
                {
                    var Config = await DTO.Config(OTWB.B(14533) + payrollServiceRecurringMembers.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    // An empty Config result leads on to the user and link checks; any Config row
                    // skips them.
                    if (Config == null || Config.Count == 0)
                    {
                        var UserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + pr.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                        // The link check runs only for an active, undeleted user record; otherwise
                        // the row is returned without it.
                        if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                        {
                            var dt = await GetDTAsync(OTWB.B(1492892) + payrollServiceRecurringMembers.UpdatedBy.Value.ToString() + OTWB.B(2226) + pr.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                            // No table, no rows, or a first cell equal to the text from
                            // OTWB.B(1534) means no link, and the change is refused.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                            {
                                throw new Exception(OTWB.B(1492988));
                            }
                            dt = null;
                        }
                    }
                }
            return pr;
        }
        public static async Task<List<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembers()
        {
            var _out = DTO.PayrollServiceRecurringMembers(await V(ErpWeb.Services.Models.PayrollServiceRecurringMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return _out;
        }

        public static async Task<List<PayrollServiceRecurringMembers>> RD(int Company)
        {
            // Company is formatted with the invariant culture and appended to a fixed query
            // prefix.
            var _out = DTO.PayrollServiceRecurringMembers(await V(OTWB.B(2036461) + Company.ToString(CultureInfo.InvariantCulture)));
            return _out;
        }
        public static async Task<List<PayrollServiceRecurringMembers>> RD(string Company, string Amount, string ServiceFrequencyTypeFk, string EventStarts, string EventEnds)
        {
            // Each argument either equals the text from OTWB.B(1525) after lowercasing or must
            // parse. Company, Amount and ServiceFrequencyTypeFk must parse as int, the two events
            // as DateTime. So Amount "12.50" is rejected while "12" passes.
            if (Company.ToLower() != OTWB.B(1525) && !int.TryParse(Company, out int itransCode))
            {
                throw new Exception(OTWB.B(2036609));
            }
            if (Amount.ToLower() != OTWB.B(1525) && !int.TryParse(Amount, out int Amount2))
            {
                throw new Exception(OTWB.B(1521893));
            }
            if (ServiceFrequencyTypeFk.ToLower() != OTWB.B(1525) && !int.TryParse(ServiceFrequencyTypeFk, out int ISA))
            {
                throw new Exception(OTWB.B(2034854));
            }
            if (EventStarts.ToLower() != OTWB.B(1525) && !DateTime.TryParse(EventStarts, out DateTime DEventStarts))
            {
                throw new Exception(OTWB.B(2036720));
            }
            if (EventEnds.ToLower() != OTWB.B(1525) && !DateTime.TryParse(EventEnds, out DateTime DEventEnds))
            {
                throw new Exception(OTWB.B(2036817));
            }
            // The checked texts are spliced in unquoted between fixed fragments, in the order
            // Company, Amount, ServiceFrequencyTypeFk, EventStarts, EventEnds.
            var _out = DTO.PayrollServiceRecurringMembers(await V(OTWB.B(2036920) + Company + OTWB.B(1521580) + Amount + OTWB.B(2035275) + ServiceFrequencyTypeFk + OTWB.B(2037104) + EventStarts + OTWB.B(2037161) + EventEnds + OTWB.B(1495838)));
            return _out;
        }

        public static async Task<List<PayrollServiceRecurringMembers>> RG(string Filter, int Paging0, int PageSize)
        {
            var _out = DTO.PayrollServiceRecurringMembers(await V(ErpWeb.Services.Models.PayrollServiceRecurringMembers.ALL(Filter, Paging0, PageSize)));
            return _out;
        }
        public static async Task<List<PayrollServiceRecurringMembers>> RG(string Filter, string OrderClause, int RowCount, int Paging0, int PageSize)
        {
            // The pattern accepts an empty clause, or an optional ORDER BY followed by
            // comma-separated names of word characters, dots and brackets, each with optional ASC
            // or DESC. "order by Amount desc, [EntryID]" passes; "Amount + 1" fails on the plus
            // sign.
            if (!Regex.IsMatch(OrderClause ?? "", @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid order clause.", nameof(OrderClause));
            }
            // The clause and RowCount are placed between fixed fragments after ALL's text.
            var _out = DTO.PayrollServiceRecurringMembers(await V(ErpWeb.Services.Models.PayrollServiceRecurringMembers.ALL(Filter, Paging0, PageSize) + OTWB.B(1493668) + OrderClause + OTWB.B(1493675) + RowCount.ToString(CultureInfo.InvariantCulture)));
            return _out;
        }
        public static async Task<List<PayrollServiceRecurringMembers>> RG(string Filter, int Paging0, int PageSize, string OrderClause)
        {
            if (!Regex.IsMatch(OrderClause ?? "", @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid order clause.", nameof(OrderClause));
            }
            // Here the checked clause is appended straight after ALL's text.
            var _out = DTO.PayrollServiceRecurringMembers(await V(ErpWeb.Services.Models.PayrollServiceRecurringMembers.ALL(Filter, Paging0, PageSize) + OrderClause));
            return _out;
        }

        public static async Task<List<PayrollServiceTax>> UI(PayrollServiceTax PayrollServiceTax1)
        {
            await BusinessLogic.ValidateBeforePost(PayrollServiceTax1, Utils.CrudAction.Create);
            string fnc;
            string flc;
            string flt;
            string fla;
            string fpr;

            {
                // fla gathers values, flc columns, fnc assignments and fpr the match predicate,
                // each piece added with a fixed leading separator.
                fnc = "";
                flc = "";
                fla = "";
                flt = valNull(PayrollServiceTax1.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
                fpr = "";
                fpr += OTWB.B(2033323) + flt;
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(2033372);
                fnc += OTWB.B(2033409) + flt;
            }

            {
                // Only PayrollServiceFK and TaxTypeFK feed fpr, so they alone form the match
                // predicate.
                flt = valNull(PayrollServiceTax1.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
                fpr += OTWB.B(1634177) + flt;
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1634212);
                fnc += OTWB.B(1634235) + flt;
            }

            {
                flt = valNull(PayrollServiceTax1.TaxAmount.ToString(CultureInfo.InvariantCulture), true);
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1799761);
                fnc += OTWB.B(1799784) + flt;
            }

            {
                flt = valNull(PayrollServiceTax1.CreatedBy.ToString(), true);
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1492285);
                fnc += OTWB.B(1492308) + flt;
            }

            {
                flt = valNull(ToDateString(PayrollServiceTax1.CreatedOn));
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1492337);
                fnc += OTWB.B(1492360) + flt;
            }

            {
                // The last three fields take fixed OTWB.B values instead of anything in
                // PayrollServiceTax1.
                flt = OTWB.B(1525);
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1492389);
                fnc += OTWB.B(1492412) + flt;
            }

            {
                flt = OTWB.B(1525);
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1492441);
                fnc += OTWB.B(1492464) + flt;
            }

            {
                flt = OTWB.B(1534);
                fla += OTWB.B(2226) + flt;
                flc += OTWB.B(1492493);
                fnc += OTWB.B(1492516) + flt;
            }

            // Substring(2) and Substring(5) cut the leading separators from the lists and the
            // predicate. The predicate also passes through a Replace before Utils.I runs.
            var _out = DTO.PayrollServiceTax(await I(OTWB.B(2037264), flc.Substring(2), fla.Substring(2), fnc.Substring(2), fpr.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            return _out;
        }

        public static async Task<List<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembers(int EntryID)
        {
            // EntryID is sent as the @EntryID SqlParameter, and C depends on this read for its
            // one-row check.
            return DTO.PayrollServiceRecurringMembers(await Utils.V("SELECT * FROM [dbo].[tbPayrollServiceRecurringMembers] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
