/*
 * Inserts WsElvedorApiUploadFile rows and reads WsElvedorApi rows. All of it works through SQL
 * text built in memory and handed to Utils.I or Utils.V, and DTO maps each reader back to a list.
 * The create path first awaits BusinessLogic.ValidateBeforePost, then builds four parallel strings
 * field by field and trims their leading separators just before the call.
 * ValidateWsElvedorApiUpdate reloads the stored row by id and checks its version; when a different
 * user edits, it also checks company access before returning the stored copy. The read overloads
 * differ only in the query they send: the default page, a single id, extra columns, a paged query,
 * a filtered one, or one ordered by column position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the list DTO builds from the reader that Utils.I yields. Validation is awaited
        /// first, so an exception from it stops the insert before any SQL is built.
        /// </summary>
        public static async Task<List<WsElvedorApiUploadFile>> CreateWsElvedorApiUploadFile(WsElvedorApiUploadFile C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // Columns, Values, Update and Parameters each collect one fragment per field, each
            // with a leading separator. strId is reused as the formatted value for each field in
            // turn.
            string Columns = "", Values = "", strId = "", Update = "", Parameters = "";

            

            // Only WsElvedorApiFK, Filename and SenderFK are appended to Update, so these three
            // are the only columns carried into the last text handed to Utils.I.
            strId = Utils.valNull(C.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), true); Columns += ", WsElvedorApiFK"; Values += ",''" + strId; Update += ",WsElvedorApiFK='" + strId;
            Parameters += @"
                , WsElvedorApiFK=''" + strId;
            strId = Utils.valNull(C.Filename); Columns += ", Filename"; Values += "," + strId; Update += ",Filename=" + strId;
            Parameters += @"
                , Filename=''" + strId;
            // Non-string fields go through ToString first and pass true as the second valNull
            // argument; string fields are passed as they are. Where the invariant culture is
            // given, the text does not vary with the server locale.
            strId = Utils.valNull(C.IsBinary.ToString(CultureInfo.InvariantCulture), true); Columns += ", IsBinary"; Values += ",''" + strId;
            Parameters += @"
                , IsBinary=''" + strId;
            strId = Utils.valNull(C.CustomerId); Columns += ", CustomerId"; Values += "," + strId;
            Parameters += @"
                , CustomerId=''" + strId;
            strId = Utils.valNull(C.Username); Columns += ", Username"; Values += "," + strId;
            Parameters += @"
                , Username=''" + strId;
            strId = Utils.valNull(C.Password); Columns += ", Password"; Values += "," + strId;
            Parameters += @"
                , Password=''" + strId;
            strId = Utils.valNull(C.UploadFileResult.ToString(), true); Columns += ", UploadFileResult"; Values += ",''" + strId;
            Parameters += @"
                , UploadFileResult=''" + strId;
            strId = Utils.valNull(C.SenderFK.ToString(CultureInfo.InvariantCulture), true); Columns += ", SenderFK"; Values += ",''" + strId; Update += ",SenderFK='" + strId;
            Parameters += @"
                , SenderFK=''" + strId;
            strId = Utils.valNull(C.CreatedBy.ToString(), true); Columns += ", CreatedBy"; Values += ",''" + strId;
            Parameters += @"
                , CreatedBy=''" + strId;
            // Dates are turned into text by Utils.ToDateString before valNull sees them.
            strId = Utils.valNull(Utils.ToDateString(C.CreatedOn)); Columns += ", CreatedOn"; Values += "," + strId;
            Parameters += @"
                , CreatedOn=''" + strId;
            // The deletion columns are not read from C. A new row always gets null DeletedBy and
            // DeletedOn, and IsDeleted set to 0, whatever the object holds.
            strId = "null"; Columns += ", DeletedBy"; Values += ",''" + strId;
            Parameters += @"
                , DeletedBy=''" + strId;
            strId = "null"; Columns += ", DeletedOn"; Values += ",''" + strId;
            Parameters += @"
                , DeletedOn=''" + strId;
            strId = "0"; Columns += ", IsDeleted"; Values += ",''" + strId;
            Parameters += @"
                , IsDeleted=''" + strId;
            strId = Utils.valNull(C.CustomerMandateFK.ToString(), true); Columns += ", CustomerMandateFK"; Values += ",''" + strId;
            Parameters += @"
                , CustomerMandateFK=''" + strId;
            strId = Utils.valNull(C.IppFundingAccountFK.ToString(), true); Columns += ", IppFundingAccountFK"; Values += ",''" + strId;
            Parameters += @"
                , IppFundingAccountFK=''" + strId;
            strId = Utils.valNull(C.IceCheckFK.ToString(), true); Columns += ", IceCheckFK"; Values += ",''" + strId;
            Parameters += @"
                , IceCheckFK=''" + strId;
            strId = Utils.valNull(Utils.ToDateString(C.DateConfirmed)); Columns += ", DateConfirmed"; Values += "," + strId;
            Parameters += @"
                , DateConfirmed=''" + strId;
            strId = Utils.valNull(C.IcePaymentFK.ToString(), true); Columns += ", IcePaymentFK"; Values += ",''" + strId;
            Parameters += @"
                , IcePaymentFK=''" + strId;


            // Columns loses its leading ", " and Values its first two characters. Parameters loses
            // a fixed 19 characters from the front, a count tied to the exact whitespace inside
            // the verbatim literals above, so re-indenting them or changing their line endings
            // alters what is cut. Update loses its first comma and any "xyz_x_zyx," marker.
            SqlDataReader DR = await Utils.I(@"CRUD.WsElvedorApiUploadFile", Columns.Substring(2), Values.Substring(2), Parameters.Substring(19), Update.Substring(1).Replace("xyz_x_zyx,","")); return DTO.WsElvedorApiUploadFile(DR);
        }

        /// <summary>
        /// Reloads the stored WsElvedorApi by C.EntryID and, once the checks pass, returns that
        /// stored copy rather than C. It throws when no single row matches, or when SysRowVersion
        /// differs, as it does if the row changed after C was read.
        /// </summary>
        public static async System.Threading.Tasks.Task<WsElvedorApi> ValidateWsElvedorApiUpdate(WsElvedorApi C)
        {
            // The company-access queries run only when UpdatedBy and the stored CreatedBy both
            // have values and differ. Editing a record you created, or a row with no creator,
            // skips them.
            var a = await WsElvedorApi(C.EntryID); if (a == null || a.Count != 1) throw new Exception("Selected record is not unique or does not exist in database!"); var d = a[0]; if (d.SysRowVersion != C.SysRowVersion) throw new Exception("Selected record could not be updated because the SysRowVersion has changed."); if (C.UpdatedBy.HasValue && d.CreatedBy.HasValue && d.CreatedBy.Value != C.UpdatedBy.Value) //The record to update was not entered by the same user!
            { var b = await DTO.Config("select MILID from UsrCompanyData" + C.UpdatedBy.Value + " where MILId='146533WI1'"); if (b == null || b.Count == 0) { var e = await DTO.UserData("select CompanyFK,UsrCompanyFK,IsAdmin from WebUsr18558Data where EntryId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "/* and CompanyFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + @"*/ and UsrCompanyFK=" + d.CreatedBy.Value + " and IsActive=" + 1.ToString() + " and IsAdmin=" + 1.ToString()); if (e != null && e.Count > 0 && e[0].IsActive && !e[0].IsDeleted) { var c = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select CompanyFK from UsrCompanyData" + C.UpdatedBy.Value + " where EntryId=(select UsrCompanyFK from WebUsrCompanyData" + d.CreatedBy.Value + " where EntryID=0)"); if (c == null || c.Rows.Count == 0 || c.Rows[0][0].ToString() == "0") throw new Exception("Access to unauthorized record denied!"); c = null; } e = null; 
                }

                b = null; 
            } return d;
        }

        /// <summary>
        /// Returns the first page at the default size, using the paging defaults from Utils with an
        /// empty request id.
        /// </summary>
        public static async Task<List<WsElvedorApi>> WsElvedorApi()
        {
            SqlDataReader DR = await Utils.V(Models.WsElvedorApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.WsElvedorApi(DR);
        }
        public static async Task<List<WsElvedorApi>> WsElvedorApi(int QID)
        {
            // QID is an int formatted with the invariant culture, so the WHERE clause holds only a
            // number.
            SqlDataReader DR = await Utils.V("Select * from WsElvedorApiData where EntryId=" + QID.ToString(CultureInfo.InvariantCulture)); return DTO.WsElvedorApi(DR);
        }
        public static async Task<List<WsElvedorApi>> WsElvedorApi(string extracolumns)
        {
            // The string "null" in any letter case skips the 250-character limit; any other value
            // longer than 250 characters is rejected before a query is built. A null reference
            // throws on ToLower.
            if (extracolumns.ToLower() != "null")
            {
                if (extracolumns.Length > 250)
                    throw new Exception("Not allowed.");
            }
            SqlDataReader DR = await Utils.V("Select EntryId,WsElvedorApiFK," + Utils.SingleQuotesExceptNull(extracolumns)); return DTO.WsElvedorApi(DR);
        }

        public static async Task<List<WsElvedorApi>> WsElvedorApi(string requestid, int page, int pagesize)
        {
            SqlDataReader DR = await Utils.V(Models.WsElvedorApi.ALL(requestid, page, pagesize)); return DTO.WsElvedorApi(DR);
        }

        public static async Task<List<WsElvedorApi>> WsElvedorApi(string requestid, int page, int pagesize, string where)
        {
            // where is appended straight after the generated query with no keyword added, so it
            // must carry its own clause text and must pass IsFilterCondition.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.WsElvedorApi.ALL(requestid, page, pagesize) + where); return DTO.WsElvedorApi(DR);
        }

        public static async Task<List<WsElvedorApi>> WsElvedorApi(string requestid, string where, int orderby, int page, int pagesize)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            // orderby is an int, so ORDER BY sorts by column position: a value of 2 sorts by the
            // second selected column.
            SqlDataReader DR = await Utils.V(Models.WsElvedorApi.ALL(requestid, page, pagesize) + " where " + where + " order by " + orderby.ToString(CultureInfo.InvariantCulture)); return DTO.WsElvedorApi(DR);
        }
    }
}
