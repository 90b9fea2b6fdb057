/*
 * Inserts CustomerTaxAuthorityAttachment rows and reads CustomerIdentification rows, with a
 * concurrency and permission check for CustomerIdentification. The static import of Utils lets
 * valNull, I, V and ReplaceQuote be called unqualified. CRUDMethod builds parallel column, value
 * and match strings for Utils.I. Every reader appends its condition to the text from
 * CustomerIdentification.ALL. Update runs its checks against the stored row and returns that row
 * without issuing any write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// vls collects column names, each followed by ", ". vlc and cnc receive the same value
        /// literals, each preceded by ", ". fds is an AND-joined match on CustomerTaxAuthorityFK
        /// and Filename only.
        /// </summary>
        public static async Task<List<CustomerTaxAuthorityAttachment>> CRUDMethod(CustomerTaxAuthorityAttachment e)
        {
            await BusinessLogic.ValidateBeforePost(e, CrudAction.Create);
            string vls = "",
            fds = "",
            cnc = "", // column name to concatenate
            vlc = "", // value to concatenate
            vle = "";
            vle = valNull(e.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            fds += " and CustomerTaxAuthorityFK = " + vle;
            vlc += ", " + vle;
            vls += "CustomerTaxAuthorityFK, ";
            cnc += ", " + vle;
            vle = valNull(e.Filename);
            fds += " and Filename = " + vle;
            vlc += ", " + vle;
            vls += "Filename, ";
            cnc += ", " + vle;
            vle = valNull(e.FileSize.ToString(), true);
            vls += "FileSize, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = valNull(e.MimeType);
            vls += "MimeType, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = valNull(e.Notes);
            vls += "Notes, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = valNull(e.AttachmentType.ToString(), true);
            vls += "AttachmentType, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = valNull(e.CreatedBy.ToString(), true);
            vls += "CreatedBy, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = valNull(e.CreatedOn.ToDateString());
            vls += "CreatedOn, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            // UpdatedOn and SysStartTime are set to getdate() on the server, and SysRowVersion
            // starts at 0, for every insert.
            vle = "getdate()";
            vls += "UpdatedOn, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = "getdate()";
            vls += "SysStartTime, ";
            vlc += ", " + vle;
            cnc += ", " + vle;
            vle = "0";
            vls += "SysRowVersion, ";
            vlc += ", " + vle;
            cnc += ", " + vle;

            // TrimEnd removes the trailing ", " of the column list, and Substring(2) drops the
            // leading ", " of both value strings. Substring(5) cuts the leading " and " of the
            // match condition.
            SqlDataReader rd = await I("CustomerTaxAuthorityAttachment"
              , vls.TrimEnd(',', ' ') // fields
              , vlc.Substring(2) // values
              , cnc.Substring(2) // column name string to execute
              , fds.Substring(5).Replace("0, 1, getdate()", "0,1")
            );

            return DTO.CustomerTaxAuthorityAttachment(rd);
        }

        public static async Task<List<CustomerIdentification>> CustomerIdentification()
        {
            // Reads the default first page with no extra condition.
            SqlDataReader rd = await V(Models.CustomerIdentification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<CustomerIdentification> a = DTO.CustomerIdentification(rd);
            return a;
        }

        /// <summary>
        /// Appends " and entryid = n" to the default page query. Update relies on this call
        /// returning exactly one row.
        /// </summary>
        public static async Task<List<CustomerIdentification>> CustomerIdentification(int entryId)
        {
            // Gets the data from DB.
            SqlDataReader rd = await V(Models.CustomerIdentification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " and entryid = " + entryId.ToString(CultureInfo.InvariantCulture));

            List<CustomerIdentification> a = DTO.CustomerIdentification(rd);
            return a;
        }

        public static async Task<List<CustomerIdentification>> CustomerIdentification(string sortColumn, int pageIndex, int pageSize)
        {
            SqlDataReader rd = await V(Models.CustomerIdentification.ALL(sortColumn, pageIndex, pageSize));

            List<CustomerIdentification> a = DTO.CustomerIdentification(rd);


            return a;
        }

        public static async Task<List<CustomerIdentification>> CustomerIdentification(string sortColumn, int pageIndex, int pageSize, string where)
        {
            // where is appended raw, so any text that IsFilterCondition refuses throws first.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader rd = await V(Models.CustomerIdentification.ALL(sortColumn, pageIndex, pageSize) + where);

            List<CustomerIdentification> a = DTO.CustomerIdentification(rd);
            return a;
        }

        /// <summary>
        /// col and scol must parse as int unless they read "undefined" in any letter case, and val
        /// may be at most 100 characters. val passes through ReplaceQuote and is wrapped in '%…%'
        /// for LIKE, and rows are ordered by scol descending.
        /// </summary>
        public static async Task<List<CustomerIdentification>> GetManyLike(string col, string val, string scol)
        {

            if (col.ToLower() != "undefined")
            {
                if (!int.TryParse(col, out _))
                    throw new Exception("La columna debe ser de tipo int.");
            }

            if (val.ToLower() != "undefined")
            {
                // A length of exactly 100 is accepted; 101 throws.
                if (val.Length > 100)
                    throw new Exception("El valor debe ser de menos de 101 bytes.");
            }

            if (scol.ToLower() != "undefined")
            {
                if (!int.TryParse(scol, out _))
                    throw new Exception("La columna de ordenamiento debe ser numérica.");
            }

            SqlDataReader rd = await V(Models.CustomerIdentification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                + " and " + col + " like '%" + ReplaceQuote(val) + "%'"
                + " order by " + scol + " desc"
                );

            List<CustomerIdentification> a = DTO.CustomerIdentification(rd);

            return a;
        }

        public static async Task<List<CustomerIdentification>> GetByCols(string sortColumn, string col, int val, int pageIndex, int pageSize)
        {
            // col is placed into the SQL as raw text, so IsColumnName must accept it; val is an
            // int, formatted with the invariant culture.
            if (!IsColumnName(col)) throw new ArgumentException("Invalid column name.", nameof(col));
            SqlDataReader rd = await V(Models.CustomerIdentification.ALL(sortColumn, pageIndex, pageSize
                ) + " and " + col + " = " + val.ToString(CultureInfo.InvariantCulture)
          );
            List<CustomerIdentification> a = DTO.CustomerIdentification(rd);
            return a;
        }

        /// <summary>
        /// Checks rather than writes. The method throws unless exactly one stored row exists with
        /// the caller's SysRowVersion. When the updater differs from the creator, an updater listed
        /// under the Config parameter 'administrators' returns early. Otherwise, if the session
        /// user is the creator and is active, the updater must be an admin of the creator's
        /// customer. Every non-throwing path returns the stored row.
        /// </summary>
        public static async Task<CustomerIdentification> Update(CustomerIdentification e)
        {

            // first lets check if it is allowed to change data with current user
            List<CustomerIdentification> l = await CustomerIdentification(e.EntryID);

            if (l == null || l.Count != 1) throw new Exception("No se encontró el registro.");

            CustomerIdentification dta = l[0];

            if (dta.SysRowVersion != e.SysRowVersion) throw new Exception("Los datos fueron cambiados mientras usted hacía los cambios. Refresque el navegador.");

            // data not changed ... lets check we can update it.
            if (e.UpdatedBy.HasValue && dta.CreatedBy.HasValue && dta.CreatedBy.Value != e.UpdatedBy.Value)
            {
                // Any Config row naming the updater as an active administrator skips the remaining
                // checks.
                List<Config> cnf = await DTO.Config("select numericvalue from Config where ltrim(rtrim(parameter)) = 'administrators' and numericvalue = " + e.UpdatedBy.Value.ToString() + " and  isdeleted = 0 and isactive = 1");

                if (cnf != null && cnf.Count > 0)
                    return dta;

                // Matches the current session's user and session id to the creator, and requires
                // customerfk 1 and a created profile. If no such user is found, the admin check
                // below is skipped.
                List<UserData> usr = await DTO.UserData("select entryid, isadmin, isdeleted, sysrowversion, revision, userid, isactive, parentid, branchfk, sessionid, languagefk, fontsize, themes, linktheme, customerfk, agent, isprofilecreated, ecommerceperfil, usertypefk, wispsitefk from userdata where entryid = "
                + Utils.GetSessionValue(Sessions.UserEntryID) + " and sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " and userdata.entryid = " + dta.CreatedBy.Value.ToString() + " and userdata.customerfk = " + 1.ToString() + " and userdata.isprofilecreated = " + 1.ToString());
                if (usr != null)
                    if (usr.Count > 0)
                        if (usr[0].IsActive && !usr[0].IsDeleted)
                        {
                            // Reads the updater's isadmin scoped to the creator's customerfk, with
                            // 0 used when the creator has no row.
                            DataTable dt = await Utils.GetDTAsync("select isadmin from UserData where entryid = " + e.UpdatedBy.Value.ToString() + " and customerfk = isnull((select customerfk from userdata where entryid = " + dta.CreatedBy.Value.ToString() + "),0) and isactive = 1 and isdeleted = 0", false);
                            if (dt == null || dt.Rows.Count == 0)
                                throw new Exception("No tiene autorización de modificar este registro"); // quiere decir que este usuario no existe o no tiene ese customerfk o no está activo o record está no disponible
                            if (dt.Rows[0][0].ToString() == "0")
                                // 0 es booleano para esta columna  ;  quiere decir que no es usuario admin de ese customerfk
                                throw new Exception("No tiene autorización de modificar este registro");
                            dt = null;
                        }
            }

            // Reached after a passed check, or when a check was skipped, so the stored row is
            // returned unchanged.
            return dta;
        }
    }
}
