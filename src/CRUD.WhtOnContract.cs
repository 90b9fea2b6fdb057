/*
 * Reads and changes WhtOnContract data, mapping each SqlDataReader through DTO. The list, ordered,
 * filtered and first-page reads start from the query text of Models.WhtOnContract.ALL and append
 * to it. The search and report reads send calls to the rptWhtOnContractList and rptWhtOnContract
 * procedures. CheckWhtOnContractChange reloads a contract through the parameterised
 * WhtOnContract(int) query, rejects a stale SysRowVersion and applies a permission check;
 * DeleteWhtOnContract calls it before building its delete. InsertWhtOnContractRemittance sends one
 * batch that inserts a remittance row and selects it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

using Newtonsoft.Json;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        static public async Task<List<WhtOnContract>> WhtOnContractList(
            string Value,
            int Offset,
            int Limit)
        {
            string q = Models.WhtOnContract.ALL(Value, Offset, Limit);
            SqlDataReader oSDR = await V(q);
            List<WhtOnContract> list = DTO.WhtOnContract(oSDR);
            return list;
        }
        static public async Task<List<WhtOnContract>> WhtOnContractListOrdered(
            string Value,
            string SearchField,
            int OrderByColumnIdx,
            int Offset,
            int Limit)
        {
            // Keeps only letters, digits, underscore, dot, comma, square brackets and spaces. A
            // null SearchField becomes empty, and "Amount;" becomes "Amount".
            string safeSearchField = new string((SearchField ?? "")
                .Where(ch => char.IsLetterOrDigit(ch) ||
                    ch == '_' || ch == '.' || ch == ',' ||
                    ch == '[' || ch == ']' || ch == ' ')
                .ToArray());
            // With SearchField "Amount" and OrderByColumnIdx 2, this appends " ORDER BY Amount 2"
            // after ALL's text.
            string q = Models.WhtOnContract.ALL(
                Value, 
                Offset, 
                Limit) + " ORDER BY " + 
                    safeSearchField + " " 
                    + OrderByColumnIdx.ToString(CultureInfo.InvariantCulture);
            SqlDataReader oSDR = await V(q);
            List<WhtOnContract> list = DTO.WhtOnContract(oSDR);
            return list;
        }
        static public async Task<List<WhtOnContract>> WhtOnContractListFiltered(
            string Value,
            int Offset,
            int Limit,
            string filter)
        {
            // filter is appended to ALL's text exactly as given, with no separator or check, so
            // the caller must supply its own leading space and keyword.
            string q = Models.WhtOnContract.ALL(
                Value,
                Offset,
                Limit) + filter;
            SqlDataReader oSDR = await V(q);
            List<WhtOnContract> list = DTO.WhtOnContract(oSDR);
            return list;
        }
        static public async Task<List<WhtOnContract>> WhtOnContractSearch(
            string CustomerID,
            string SecurityCompanyTypeID,
            string Customer_RSSStaffID, 
            string Agent_RssStaffID, 
            string DateFrom,
            string DateTo)
        {
            // The text "xx", in any letter case, skips the format check for that argument and is
            // still sent to the procedure as given. A null argument throws at ToLower.
            if(CustomerID.ToLower() != "xx")
            {
                int nn;
                if(!int.TryParse(CustomerID, out nn)) throw new Exception("CustomerID must be integer");
            }
            if (SecurityCompanyTypeID.ToLower() != "xx")
            {
                int nn;
                if (!int.TryParse(SecurityCompanyTypeID, out nn)) throw new Exception("SecurityCompanyTypeID must be integer");
            }
            // Unlike the other ids, Customer_RSSStaffID is checked only for length (at most 150
            // characters). It is quoted by SingleQuotesExceptNull instead of being wrapped in
            // quotes directly.
            if (Customer_RSSStaffID.ToLower() != "xx")
            {
                if (Customer_RSSStaffID.Length > 150) throw new Exception("Customer_RSSStaffID too long");
            }
            if (Agent_RssStaffID.ToLower() != "xx")
            {
                int nn;
                if (!int.TryParse(Agent_RssStaffID, out nn)) throw new Exception("Agent_RssStaffID must be integer");
            }
            // DateTime.TryParse uses the current culture, so the same text can pass under one
            // culture and fail under another. The caller's original string is sent, not the parsed
            // value.
            if (DateFrom.ToLower() != "xx")
            {
                DateTime nn;
                if (!DateTime.TryParse(DateFrom, out nn)) throw new Exception("DateFrom be Date");
            }
            if (DateTo.ToLower() != "xx")
            {
                DateTime nn;
                if (!DateTime.TryParse(DateTo, out nn)) throw new Exception("DateTo be Date");
            }
            // Arguments are positional in this order: customer, security company type, customer
            // staff, agent staff, date from, date to.
            SqlDataReader oSDR = await V(
                "[rptWhtOnContractList] '" + CustomerID +
                "', '" + SecurityCompanyTypeID +
                "', " + SingleQuotesExceptNull(Customer_RSSStaffID) +
                ", '" + Agent_RssStaffID +
                "', '" + DateFrom +
                "', '" + DateTo +
                "' ");
            List<WhtOnContract> list = DTO.WhtOnContract(oSDR);
            return list;
        }

        static public async Task<WhtOnContract> CheckWhtOnContractChange(WhtOnContract oWhtOnContract)
        {
            // This uses the parameterised EntryID query; anything other than exactly one row stops
            // the change.
            List<WhtOnContract> rows = await WhtOnContract(oWhtOnContract.EntryID);
            if (rows is null || rows.Count != 1) throw new Exception("Record cannot be retrieved.");
            WhtOnContract old = rows[0];
            if (old.SysRowVersion != oWhtOnContract.SysRowVersion)
                throw new Exception("Record was changed by other user. Close dialogue. And do change again in fresh dialogue.");

            // The further checks apply only when UpdatedBy and CreatedBy are both set and differ,
            // so editing one's own record skips them.
            if (oWhtOnContract.UpdatedBy.HasValue &&
                old.CreatedBy.HasValue &&
                old.CreatedBy.Value != oWhtOnContract.UpdatedBy.Value)
            {
                List<Config> listConfig = await DTO.Config(
                        "Where Entryid = " + oWhtOnContract.UpdatedBy.Value.ToString() +
                        " and [type] = 'IsAllowedUpdateOwnCreateSale'");
                // A config row of type IsAllowedUpdateOwnCreateSale for the updater skips every
                // further check.
                if (listConfig is null || listConfig.Count == 0)
                {
                    // The session UserEntryID is placed inside a quoted literal, so its single
                    // quotes are doubled first.
                    List<UserData> aUserData = await DTO.UserData(
                        "WHERE UserName = '" +
                        (GetSessionValue(Sessions.UserEntryID, "xx") + "").Replace("'", "''") +
                        "' AND UserID = " +
                        GetSessionValue(Sessions.SessionID, "xx") +
                        " AND [EntryID] = " +
                        old.CreatedBy.Value.ToString() +
                        " and UserRoleId = " +
                        1.ToString() +
                        " and accountingtype = " +
                        1.ToString());
                    // The accounting check runs only when the creator's user data is found, active
                    // and not deleted; otherwise the change is allowed.
                    if (!(aUserData is null ||
                        aUserData.Count == 0 ||
                        !aUserData[0].IsActive ||
                        aUserData[0].IsDeleted))
                    {
                        // This throws unless the updater has a tblUserData row created by the
                        // creator that is active, not deleted, has UserRoleId 2, and has a
                        // non-empty AccType after COALESCE.
                        DataTable dT = await GetDTAsync(
                            "SELECT COALESCE(AccType, '') AccType " +
                            " FROM tblUserData WHERE " +
                            "     EntryID = " + oWhtOnContract.UpdatedBy.Value.ToString() +
                            " and CreatedBy = " +
                            old.CreatedBy.Value.ToString() +
                            "     and IsDeleted = 0     and IsActive = 1 and UserRoleId = 2 ");
                        // 2 indicates account user
                        if (dT is null || dT.Rows.Count == 0 ||
                            (dT.Rows[0][0].ToString() == "") // role was not account
                        )
                        {
                            throw new Exception("must have accounting permission to change");
                        }
                    }
                }
            }
            // Returns the stored row as loaded, not the caller's copy.
            return old;
        }

        static public async Task<List<WhtOnContract>> WhtOnContractFirstPage()
        {
            SqlDataReader oSDR = await V(
                Models.WhtOnContract.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<WhtOnContract> list = DTO.WhtOnContract(oSDR);
            return list;
        }
        static public async Task<List<WhtOnContract>> WhtOnContractReport(int EntryID)
        {
            // Report rows come from rptWhtOnContract, called with the EntryID in invariant format
            // as its only argument.
            SqlDataReader oSDR = await V(
                "[rptWhtOnContract] " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<WhtOnContract> list = DTO.WhtOnContract(oSDR);
            return list;
        }


        static public async Task<int> DeleteWhtOnContract(WhtOnContract oWhtOnContract)
        {
            await BusinessLogic.ValidateBeforePost(oWhtOnContract, CrudAction.Delete);
            string q = "";
            string x = "";
            // Runs the version and permission checks; a refusal throws before anything is passed
            // to Utils.M.
            WhtOnContract ofcpsale = await CheckWhtOnContractChange(oWhtOnContract);
            x = oWhtOnContract.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(x))
            {
                x = "-1";
            }
            q = q + "DELETE " + " FROM TblWhtOnContract WHERE EntryID = " + x;
            int nSaved = await Utils.M("TblWhtOnContract", q.Substring(5).Replace("delete from", "")); // return number of items deleted
            return nSaved;
        }

        static public async Task<List<WhtOnContractRemittance>> InsertWhtOnContractRemittance(
            WhtOnContractRemittance oWhtOnContractRemittance)
        {
            string q = "";
            string x = "";
            string d = "";
            string c = "";
            string u = "";

            // The VALUES below are positional, so they line up only while ColumnList's result
            // names the columns in the same order as the values written here, starting with
            // EntryID.
            x = ColumnList("tbWhtOnContractRemittance", 0, 0, "CreatedBy");
            d = oWhtOnContractRemittance.EntryID.ToString(
                CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(d))
            {
                d = "null";
            }
            // A null CreatedBy or UpdatedBy yields null through ?. and so becomes the SQL literal
            // null.
            c = oWhtOnContractRemittance.CreatedBy?.ToString(
                CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(c))
            {
                c = "null";
            }
            u = oWhtOnContractRemittance.UpdatedBy?.ToString(
                CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(u))
            {
                u = "null";
            }

            // The remaining values are concatenated with their default ToString, which follows the
            // current culture. CreatedOn and UpdatedOn both come from GetDate() on the server.
            q = "INSERT INTO tbWhtOnContractRemittance " +
                " (" + x + ")" + "VALUES(" + d + "," +
                oWhtOnContractRemittance.WhtOnContractEntryID +
                "," + oWhtOnContractRemittance.WhtOnContractPartyTypeID +
                "," +
                oWhtOnContractRemittance.ProductCategoryID +
                "," + oWhtOnContractRemittance.ProductTypeID +
                "," +
                oWhtOnContractRemittance.SecurityCompanyTypeID +
                "," +
                oWhtOnContractRemittance.RemittancePercentage +
                "," +
                oWhtOnContractRemittance.SyntheticNumberOfPersonel +
                "," +
                oWhtOnContractRemittance.RemittanceAmount +
                "," +
                oWhtOnContractRemittance.RemittanceTakasAmount +
                "," +
                oWhtOnContractRemittance.RemittanceTakasQuantity +
                "," + oWhtOnContractRemittance.ReversedEntryID +
                "," + c + ", GetDate(), " + u + ", GetDate()); ";

            // The SELECT runs in the same batch, so Scope_Identity() refers to the identity
            // created by the INSERT above, and the reader returns just the new row.
            q += "select EntryID, " +
                "WhtOnContractEntryID, " +
                "WhtOnContractPartyTypeID," +
                " ProductCategoryID," +
                "ProductTypeID, " +
                "SecurityCompanyTypeID," +
                "RemittancePercentage," +
                "SyntheticNumberOfPersonel, " +
                "RemittanceAmount, " +
                "RemittanceTakasAmount, " +
                "RemittanceTakasQuantity, " +
                "ReversedEntryID," +
                "CreatedBy," +
                "CreatedOn," +
                "UpdatedBy," +
                "UpdatedOn " +
                " from tbWhtOnContractRemittance " +
                " where EntryID = Scope_Identity() ";
            SqlDataReader oSDR = await V(q);
            List<WhtOnContractRemittance> list =
                DTO.WhtOnContractRemittance(oSDR);

            return list;
        }


        public static async Task<List<WhtOnContract>> WhtOnContract(int EntryID)
        {
            // EntryID is passed as a SqlParameter, so no value text is built into this query.
            return DTO.WhtOnContract(await Utils.V("SELECT * FROM tbWhtOnContract WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
