/*
 * Reads, inserts and deletes account lookup rows: WsElvedorGetAccountInElvedor rows are read and
 * deleted, and WsElvedorGetAccountInOther rows are inserted. Reads go through Utils.V with readers
 * mapped by DTO; the insert goes through Utils.I and the delete through Utils.M. The ReadV
 * overloads differ only in the query text they send. DeleteV first calls CheckRowAccess, which
 * reloads the row by id and compares SysRowVersion. When someone other than the creator acts, it
 * also checks config, the session user and the branch before the delete is sent.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Web.Mvc;
using System.Net.Http;
using System.IO;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the table directly by EntryID; CheckRowAccess relies on this overload to fetch the
        /// stored row.
        /// </summary>
        public static async Task<List<WsElvedorGetAccountInElvedor>> WsElvedorGetAccountInElvedor(int entryid)
        {
            List<WsElvedorGetAccountInElvedor> rowList = new List<WsElvedorGetAccountInElvedor>();
            SqlDataReader reader = await Utils.V("SELECT * FROM tbWsElvedorGetAccountInElvedor WHERE EntryID = " + entryid.ToString(CultureInfo.InvariantCulture));
            rowList = DTO.WsElvedorGetAccountInElvedor(reader);

            return rowList;
        }

        public static async Task<List<WsElvedorGetAccountInElvedor>> ReadV(int entryid)
        {
            List<WsElvedorGetAccountInElvedor> rowList = new List<WsElvedorGetAccountInElvedor>();
            // The query is a fixed literal followed directly by the invariant-formatted id.
            SqlDataReader reader = await Utils.V("~A.OTWB(13) AND Ws.Id IN ~A.OTWB(14'*'), ~A.OTWB(14'*'), ~A.OTWB(14)" + entryid.ToString(CultureInfo.InvariantCulture));
            rowList = DTO.WsElvedorGetAccountInElvedor(reader);

            return rowList;
        }


        public static async Task<List<WsElvedorGetAccountInElvedor>> ReadV(string refnum, string userid)
        {
            // refnum is lowercased and compared with a fixed literal; any other value must parse
            // as an int, or the method throws before querying. A null refnum or userid throws on
            // ToLower.
            if (refnum.ToLower() != "~A.OTWB(15" && !int.TryParse(refnum, out int RefnumTry))
                throw (new Exception("~A.OTWB(16"));

            // userid goes through the same literal comparison and is otherwise capped at 50
            // characters. It is quoted by SingleQuotesExceptNull, while refnum goes in bare.
            if (userid.ToLower() != "~A.OTWB(15" && userid.Length > 50)
                throw (new Exception("~A.OTWB(17"));

            List<WsElvedorGetAccountInElvedor> rowList = new List<WsElvedorGetAccountInElvedor>();
            SqlDataReader reader = await Utils.V("~A.OTWB(13) AND Ws.Id IN ~A.OTWB(130," + refnum + "~A.OTWB(14) AND ~A.OTWB(13) NOT IN ~A.OTWB(130" + Utils.SingleQuotesExceptNull(userid));
            rowList = DTO.WsElvedorGetAccountInElvedor(reader);

            return rowList;
        }

        public static async Task<List<WsElvedorGetAccountInElvedor>> ReadV(string refnum, int page, int pageCount)
        {
            List<WsElvedorGetAccountInElvedor> rowList = new List<WsElvedorGetAccountInElvedor>();
            SqlDataReader reader = await Utils.V(Models.WsElvedorGetAccountInElvedor.ALL(refnum, page, pageCount));
            rowList = DTO.WsElvedorGetAccountInElvedor(reader);

            return rowList;
        }

        public static async Task<List<WsElvedorGetAccountInElvedor>> ReadV(string refnum, int page, int pageCount, string orderbystring)
        {
            // orderbystring is appended with no separator, so it must contain its own clause text
            // and pass IsFilterCondition.
            if (!IsFilterCondition(orderbystring)) throw new Exception("Invalid filter");
            List<WsElvedorGetAccountInElvedor> rowList = new List<WsElvedorGetAccountInElvedor>();
            SqlDataReader reader = await Utils.V(Models.WsElvedorGetAccountInElvedor.ALL(refnum, page, pageCount) + orderbystring);
            rowList = DTO.WsElvedorGetAccountInElvedor(reader);

            return rowList;
        }

        public static async Task<List<WsElvedorGetAccountInElvedor>> ReadV(string refnum, string orderbystring, int agentid, int page, int pageCount)
        {
            List<WsElvedorGetAccountInElvedor> rowList = new List<WsElvedorGetAccountInElvedor>();
            // orderbystring follows "ORDER BY Ws.", so it must start with a column of the Ws
            // alias. agentid, an int, is written after a fixed literal.
            SqlDataReader reader = await Utils.V(Models.WsElvedorGetAccountInElvedor.ALL(refnum, page, pageCount) + " ORDER BY Ws." + orderbystring + " ~A.OTWB(28)" + agentid.ToString(CultureInfo.InvariantCulture));
            rowList = DTO.WsElvedorGetAccountInElvedor(reader);

            return rowList;
        }

        /// <summary>
        /// Inserts one WsElvedorGetAccountInOther built from row and returns what DTO maps from the
        /// Utils.I reader. ValidateBeforePost is awaited for the Create action first.
        /// </summary>
        public static async Task<List<WsElvedorGetAccountInOther>> PostV(WsElvedorGetAccountInOther row)
        {
            //region Begin Pre-Post Validation

            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);

            //Get Default
            string strFields = "";

            string strValues = "";

            string Buff = "";

            // Only WsElvedorApiFK, Bankcode and AccountNumber are added to strWC, so those three
            // form the match condition passed to Utils.I; every field goes into strFields,
            // strValues and strUpdate. Before the call, strFields loses its first character,
            // strValues and strUpdate their first two, and strWC its leading " AND ".
            string strWC = "";

            string strUpdate = "";


            Buff = Utils.valNull(row.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), true);
            strFields += ",WsElvedorApiFK";
            strWC += " AND WsElvedorApiFK=" + Buff;
            strValues += ",'" + Buff;
            strUpdate += ", WsElvedorApiFK = " + Buff;

                            Buff = Utils.valNull(row.Bankcode);
            strFields += ",Bankcode";
            strWC += " AND Bankcode=" + Buff;
            strValues += "," + Buff;
            strUpdate += ", Bankcode = " + Buff;

                            Buff = Utils.valNull(row.AccountNumber);
            strFields += ",AccountNumber";
            strWC += " AND AccountNumber=" + Buff;
            strValues += "," + Buff;
            strUpdate += ", AccountNumber = " + Buff;

                            Buff = Utils.valNull(row.Hash);
            strFields += ",Hash";
            strValues += "," + Buff;
            strUpdate += ", Hash = " + Buff;

                            Buff = Utils.valNull(row.Responsecode);
            strFields += ",Responsecode";
            strValues += "," + Buff;
            strUpdate += ", Responsecode = " + Buff;

                            Buff = Utils.valNull(row.Responsedesc);
            strFields += ",Responsedesc";
            strValues += "," + Buff;
            strUpdate += ", Responsedesc = " + Buff;

                            Buff = Utils.valNull(row.AccountName);
            strFields += ",AccountName";
            strValues += "," + Buff;
            strUpdate += ", AccountName = " + Buff;

                            Buff = Utils.valNull(row.CreatedBy.ToString(), true);
            strFields += ",CreatedBy";
            strValues += ",'" + Buff;
            strUpdate += ", CreatedBy = " + Buff;

                            Buff = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            strFields += ",CreatedOn";
            strValues += "," + Buff;
            strUpdate += ", CreatedOn = " + Buff;

                            // The last three columns get fixed literals; none of them is read from
                            // row.
                            Buff = "~A.OTWB(15";
            strFields += "~A.OTWB(41";
            strValues += ",'" + Buff;
            strUpdate += "~A.OTWB(42" + Buff;

                            Buff = "~A.OTWB(15";
            strFields += "~A.OTWB(43";
            strValues += ",'" + Buff;
            strUpdate += "~A.OTWB(44" + Buff;

                            Buff = "~A.OTWB(16";
            strFields += "~A.OTWB(45";
            strValues += ",'" + Buff;
            strUpdate += "~A.OTWB(46" + Buff;
            
            //endregion End Pre-Post Validation

            SqlDataReader reader = await Utils.I("tbWsElvedorGetAccountInOther", strFields.Substring(1), strValues.Substring(2), strUpdate.Substring(2), strWC.Substring(5).Replace("~A.OTWB(18", "~A.OTWB(19"));
            return DTO.WsElvedorGetAccountInOther(reader);
        }

        /// <summary>
        /// Returns the integer Utils.M yields. CheckRowAccess runs first, so a missing row, a
        /// changed SysRowVersion or a failed branch check throws before any delete is sent.
        /// </summary>
        public static async Task<int> DeleteV(WsElvedorGetAccountInElvedor row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);

            string strWC = "";

            string Buff = "";

            WsElvedorGetAccountInElvedor current = await CRUD.CheckRowAccess(row);

            // EntryID is an int, so for EntryID 42 strWC becomes " AND EntryID=42", and
            // Substring(5) leaves "EntryID=42".
            Buff = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Buff))
                Buff = "~A.OTWB(15";
            strWC += " AND EntryID=" + Buff;

            int result = await Utils.M("~A.OTWB(40", strWC.Substring(5).Replace("~A.OTWB(18", "~A.OTWB(19"));
            return result;
        }

        /// <summary>
        /// Returns the stored row. It throws when the id matches zero or several rows, or when
        /// SysRowVersion no longer equals the caller's.
        /// </summary>
        public static async Task<WsElvedorGetAccountInElvedor> CheckRowAccess(WsElvedorGetAccountInElvedor updatedRow)
        {
            //Row Level Check before Update
            List<WsElvedorGetAccountInElvedor> WsElvedorGetAccountInGtbind = await CRUD.WsElvedorGetAccountInElvedor(updatedRow.EntryID);
            if (WsElvedorGetAccountInGtbind == null || WsElvedorGetAccountInGtbind.Count != 1) throw (new Exception("~A.OTWB(20"));
            WsElvedorGetAccountInElvedor row = WsElvedorGetAccountInGtbind[0];
            if (row.SysRowVersion != updatedRow.SysRowVersion) throw (new Exception("~A.OTWB(21"));
            // The access checks below run only when the updater and the stored creator are both
            // known and differ.
            if (updatedRow.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value != updatedRow.UpdatedBy.Value) {
                List<Models.Config> UserConfig = await DTO.Config("~A.OTWB(22"+updatedRow.UpdatedBy.Value.ToString()+"~A.OTWB(23");
                // Any config row for the updater returns the stored row at once, skipping the user
                // and branch checks.
                if (UserConfig != null && UserConfig.Count > 0)
                {
                        return row;
                }
                List<Models.UserData> AuditBy = await DTO.UserData("SELECT TOP 1 * FROM UserData WHERE UserData.Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "~A.OTWB(24") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "~A.OTWB(24") +"' AND UniSecAbstract.GetUserSecurity(UserData.Site,SecFNC,"+ row.CreatedBy.Value.ToString()+",2,1)='Y' AND UniSecAbstract.GetUserSecurityV(UserData.Site,SecFNC," + 1.ToString() + ",1)='Y' AND UniSecAbstract.GetUserSecurityS(UserData.Site,SecFNC," + 1.ToString());
                // The branch check runs only for an active, non-deleted session user; otherwise
                // the stored row is returned without it.
                if (AuditBy != null && AuditBy.Count > 0 && AuditBy[0].IsActive && !AuditBy[0].IsDeleted)
                    {
                    // The inner select reads the creator's BranchCode, so a row comes back only
                    // when updater and creator share a branch. Different branches give no row, and
                    // the method throws.
                    DataTable dt =  await Utils.GetDTAsync(@"SELECT UserData.BranchCode FROM UserData WHERE UserData.ID=" + updatedRow.UpdatedBy.Value.ToString() + @" AND UserData.BranchCode=
                            (SELECT UserData.BranchCode FROM UserData WHERE UserData.ID=" + row.CreatedBy.Value.ToString() + @")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "~A.OTWB(25")
                    {
                        throw (new Exception("~A.OTWB(26"));
                    }
                    dt = null;
                }
             }
             return row;
        }
    }
}
