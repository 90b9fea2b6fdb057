/*
 * Loads patron records, checks edit rights on them and, through the CpRider-named methods, writes
 * TcPatrons rows from a CpRider. CRPatron is the shared guard: it reloads a row by EntryID,
 * compares SysRowVersion and, when another user edits the row, runs a chain of permission lookups
 * before returning the stored copy. The read methods build SQL text, await Utils.V and map the
 * reader with DTO.CpPatron. The two write methods build column, value and assignment lists, send
 * them to Utils.I or Utils.K for table TcPatrons and map the result with DTO.CpRider.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws MsgRecordNotFound unless exactly one row comes back, and
        /// msgRowHasBeenModifiedOrDeleted when the caller's SysRowVersion differs from the stored
        /// one, so edits based on an old copy fail. The permission chain runs only when UpdatedBy
        /// and the stored CreatedBy both have values and differ. The stored record, not the
        /// incoming one, is returned.
        /// </summary>
        public async static System.Threading.Tasks.Task<Models.CpPatron> CRPatron(Models.CpPatron Patron)
        {
            List<Models.CpPatron> Patrons = await CpPatron(Patron.EntryID);
            if (Patrons == null || Patrons.Count != 1) throw new Exception(Languages.Culture.MsgRecordNotFound);
            Models.CpPatron PatronBD = Patrons[0];
            if (PatronBD.SysRowVersion != Patron.SysRowVersion) throw new Exception(Languages.Culture.msgRowHasBeenModifiedOrDeleted);
            if (Patron.UpdatedBy.HasValue && PatronBD.CreatedBy.HasValue && PatronBD.CreatedBy.Value != Patron.UpdatedBy.Value)
            {
                // A config row of the named type whose StringValue contains the editor's id as a
                // substring grants the edit. For example, UpdatedBy 12 gives the pattern '%12%'.
                List<Config> configs = await DTO.Config("WHERE ConfigType='ConfigPatron_CanUpdatePatronCreatedByOtherUsers' AND StringValue LIKE CONCAT('%','" + Patron.UpdatedBy.Value + "','%')");
                if (configs == null || configs.Count == 0)
                {
                    // Without that grant, the user lookup combines the session login and session
                    // ID with the creator's EntryID. In SQL, AND binds tighter than OR, so the
                    // IsActive and IsDeleted tests attach only to the EntryID branch.
                    List<UserData> userDatas = await DTO.UserData("{fn user}='sa' OR (LoginName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ") OR EntryID=" + PatronBD.CreatedBy.Value + " AND IsActive=" + 1 + " AND IsDeleted<>" + 1);
                    // Only the first returned row is checked. If no active, undeleted row comes
                    // back, no exception is raised and the stored record is returned.
                    if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && !userDatas[0].IsDeleted)
                    {
                        // The script yields '0' when no TcPatrons row has UpdatedBy equal to
                        // either the editor or the creator, and '1' otherwise.
                        DataTable dt = await Utils.GetDTAsync(@"MOSTART byYou IF NOT EXISTS (SELECT * FROM TcPatrons WHERE UpdatedBy IN (" + Patron.UpdatedBy.Value + ", " + PatronBD.CreatedBy.Value + @")) BEGIN SELECT N'0' END ELSE BEGIN SELECT N'1' END MOEND byYou", false);
                        // An empty result, or a first cell of "0", refuses the edit with
                        // msgYouDonHavePermissionCreatedByOtherUser.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(Languages.Culture.msgYouDonHavePermissionCreatedByOtherUser);
                        }
                        dt = null;
                    }
                    configs = null;
                    userDatas = null;
                }
            }
            return PatronBD;
        }

        public async static System.Threading.Tasks.Task<List<Models.CpPatron>> CpPatron()
        {
            SqlDataReader dr = await Utils.V(Models.CpPatron.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CpPatron(dr);
        }

        public async static System.Threading.Tasks.Task<List<Models.CpPatron>> CpPatron(int EntryID)
        {
            // Reads TcPatrons directly by EntryID, formatted in the invariant culture; CRPatron
            // accepts the result only when it holds exactly one row.
            SqlDataReader dr = await Utils.V(@"SELECT * FROM TcPatrons WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CpPatron(dr);
        }

        /// <summary>
        /// D3 must be "sa" in any letter case or parse as an int; otherwise msgInvalidIDLoggedIn is
        /// thrown. Single quotes are doubled before the value is quoted, so O'B becomes 'O''B'. The
        /// SELECT renames columns (D3 to D5, D2 to D1, D1 to D2) before the reader reaches
        /// DTO.CpPatron.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Models.CpPatron>> CpPatronByD3(string D3)
        {
            int ID;
            if (D3.ToLower() != "sa") { if (!int.TryParse(D3, out ID)) { throw new Exception(Languages.Culture.msgInvalidIDLoggedIn); } }
            SqlDataReader dr = await Utils.V(@"SELECT UserDatas.D3 AS D5, UserDatas.D2 AS D1, UserDatas.D1 AS D2, UserDatas.D, Business 
                FROM UserDatas WHERE UserDatas.D3 = '" + D3.Replace("'", "''") + "'");
            return DTO.CpPatron(dr);
        }

        /// <summary>
        /// The parameters arrive as PageSize then PageNumber, but the call passes them in ALL's
        /// order of number then size.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Models.CpPatron>> TodasLasUserDatasByInicialConFiltro(string Inicial, int PageSize, int PageNumber)
        {
            SqlDataReader dr = await Utils.V(Models.CpPatron.ALL(Inicial, PageNumber, PageSize));
            return DTO.CpPatron(dr);
        }

        public async static System.Threading.Tasks.Task<List<Models.CpPatron>> TodasLasUserDatasByInicialConFiltro(string Inicial, int PageSize, int PageNumber, string cd3)
        {
            // cd3 is appended after the ALL text only if IsFilterCondition accepts it; otherwise
            // "Invalid filter" is thrown.
            if (!IsFilterCondition(cd3)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.CpPatron.ALL(Inicial, PageNumber, PageSize) + cd3);
            return DTO.CpPatron(dr);
        }

        public async static System.Threading.Tasks.Task<List<Models.CpPatron>> TodasLasUserDatasByCD5(string Inicial, string D3, int CD5, int PageSize, int PageNumber)
        {
            // A null D3 becomes an empty string and its single quotes are doubled. CD5 is
            // formatted in the invariant culture. The WHERE clause is appended after the ALL text.
            SqlDataReader dr = await Utils.V(Models.CpPatron.ALL(Inicial, PageNumber, PageSize) + " WHERE D5='" + (D3 ?? "").Replace("'", "''") + "' AND CD5=" + CD5.ToString(CultureInfo.InvariantCulture));
            return DTO.CpPatron(dr);
        }

        /// <summary>
        /// Validates with CrudAction.Create, then builds the arguments Utils.I receives for table
        /// TcPatrons from a CpRider. strFields, strValues and IniField grow in step, while
        /// strConfig gets only PatronFK and RiderName. UpdatedBy and UpdatedOn are fixed to NULL
        /// and IsDeleted to 0, whatever the CpRider holds.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Models.CpRider>> CPValidateBeforePost(Models.CpRider CpRider)
        {
            await BusinessLogic.ValidateBeforePost(CpRider, Utils.CrudAction.Create);
            string IniField = "";
            string strFields = "";
            string strValues = "";
            string strConfig = "";
            string strTemp = "";
            // Substring(2) later removes the leading ", " from each list, and Substring(5) removes
            // the leading " AND " from strConfig. Example: " AND PatronFK=p AND RiderName=r"
            // becomes "PatronFK=p AND RiderName=r".
            strTemp = CpRider.PatronFK.ToString(CultureInfo.InvariantCulture).valNull(true); strConfig += " AND PatronFK=" + strTemp; strFields += ", PatronFK"; strValues += ", " + strTemp; IniField += ", PatronFK=" + strTemp;
            strTemp = CpRider.RiderName.valNull(); strConfig += " AND RiderName=" + strTemp; strFields += ", RiderName"; strValues += ", " + strTemp; IniField += ", RiderName=" + strTemp;
            strTemp = CpRider.DestinationFK.ToString(CultureInfo.InvariantCulture).valNull(true); strFields += ", DestinationFK"; strValues += ", " + strTemp; IniField += ", DestinationFK=" + strTemp;
            strTemp = CpRider.CreatedBy.ToString().valNull(true); strFields += ", CreatedBy"; strValues += ", " + strTemp; IniField += ", CreatedBy=" + strTemp;
            strTemp = CpRider.CreatedOn.ToDateString().valNull(); strFields += ", CreatedOn"; strValues += ", " + strTemp; IniField += ", CreatedOn=" + strTemp;
            strTemp = "NULL"; strFields += ", UpdatedBy"; strValues += ", " + strTemp; IniField += ", UpdatedBy=" + strTemp;
            strTemp = "NULL"; strFields += ", UpdatedOn"; strValues += ", " + strTemp; IniField += ", UpdatedOn=" + strTemp;
            strTemp = "0"; strFields += ", IsDeleted"; strValues += ", " + strTemp; IniField += ", IsDeleted=" + strTemp;
            // Replace removes any occurrence of the word WHERE from the condition text before it
            // is passed on.
            SqlDataReader dr = await Utils.I("TcPatrons", strFields.Substring(2), strValues.Substring(2), IniField.Substring(2), strConfig.Substring(5).Replace("WHERE", ""));
            return DTO.CpRider(dr);
        }

        /// <summary>
        /// Validates as Edit, then gets the stored CpRider from GetCpRiderForUpdate, which throws
        /// on a missing row, a stale SysRowVersion or a refused edit. Each field is compared in its
        /// valNull form and only differences go into IniField. strValues holds the EntryID
        /// condition.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Models.CpRider>> CPReValidateBeforePost(Models.CpRider CpRider)
        {
            await BusinessLogic.ValidateBeforePost(CpRider, Utils.CrudAction.Edit);
            string IniField = "";
            string strValues = "";
            // The comparison uses the row read by CRUD.CpRider(int) from table CpRider, while the
            // assignments are sent for table TcPatrons.
            Models.CpRider CpRiderNew = await GetCpRiderForUpdate(CpRider);
            string strNewValue;
            string strCurrentValue;
            strNewValue = CpRider.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            strValues += " AND EntryID=" + strNewValue;

            strNewValue = CpRider.PatronFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            strCurrentValue = CpRiderNew.PatronFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strNewValue != strCurrentValue) IniField += ", PatronFK=" + strNewValue;

            strNewValue = CpRider.RiderName.valNull();
            strCurrentValue = CpRiderNew.RiderName.valNull();
            if (strNewValue != strCurrentValue) IniField += ", RiderName=" + strNewValue;

            strNewValue = CpRider.DestinationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            strCurrentValue = CpRiderNew.DestinationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strNewValue != strCurrentValue) IniField += ", DestinationFK=" + strNewValue;

            // CreatedBy and CreatedOn are not compared, so this method never changes them.
            strNewValue = CpRider.UpdatedBy.ToString().valNull(true);
            strCurrentValue = CpRiderNew.UpdatedBy.ToString().valNull(true);
            if (strNewValue != strCurrentValue) IniField += ", UpdatedBy=" + strNewValue;

            strNewValue = CpRider.UpdatedOn.ToDateString().valNull();
            strCurrentValue = CpRiderNew.UpdatedOn.ToDateString().valNull();
            if (strNewValue != strCurrentValue) IniField += ", UpdatedOn=" + strNewValue;

            strNewValue = CpRider.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            strCurrentValue = CpRiderNew.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strNewValue != strCurrentValue) IniField += ", IsDeleted=" + strNewValue;

            // When nothing changed, the method returns null rather than an empty list, and Utils.K
            // is not called.
            if (IniField == "") return null;
            SqlDataReader dr = await Utils.K("TcPatrons", IniField.Substring(2), strValues.Substring(5).Replace("WHERE", ""));
            return DTO.CpRider(dr);
        }

    }
}
