/*
 * Reads, edits and deletes CmsHtml rows. It assembles query text from pieces returned by OTWB.B
 * and the caller's values, passes that text to Utils helpers, and maps each returned SqlDataReader
 * to a list through DTO.CmsHtml. Edit and Delete always call BusinessLogic.ValidateBeforePost
 * first and then GetEditableRecord. GetEditableRecord reloads the row by EntryID through the
 * single-entry CmsHtml overload and refuses a copy whose SysRowVersion no longer matches. Edit
 * sends only the columns whose formatted value differs from the stored row, and returns null when
 * none differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region READ

        #region CmsHtml
        /// <summary>
        /// Uses the model's ALL text with an empty filter and the default page number and page size
        /// from Utils, so the result is one default page.
        /// </summary>
        public static async Task<List<CmsHtml>> CmsHtml()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CmsHtml.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CmsHtml(dr);
        }

        /// <summary>
        /// Entry is formatted with the invariant culture, so the digits carry no locale grouping.
        /// GetEditableRecord relies on this list holding exactly one element for an existing key.
        /// </summary>
        public static async Task<List<CmsHtml>> CmsHtml(int Entry)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1996986) + Entry.ToString(CultureInfo.InvariantCulture));
            return DTO.CmsHtml(dr);
        }

        /// <summary>
        /// Each argument is either the word null, matched in any case, or a real value. The word
        /// null skips that argument's check. A null reference instead of the word throws
        /// NullReferenceException at ToLower. The checks run as an else-if chain, so only the first
        /// failing one throws. For example, CmsFileFK "12" and "NULL" both pass, but "abc" throws.
        /// </summary>
        public static async Task<List<CmsHtml>> FilterCmsHtml(string HtmlName, string CmsFileFK, string CmsSiteFK, string CmsClientFK, string ParentFK)
        {
            int UserEntryID;

            if (HtmlName.ToLower() != "null" && HtmlName.Length > 800)
            {
                throw new Exception(global::A.OTWB.B(1997041));
            }
            else if (CmsFileFK.ToLower() != "null" && !int.TryParse(CmsFileFK, out UserEntryID))
            {
                throw new Exception(global::A.OTWB.B(1997152));
            }
            else if (CmsSiteFK.ToLower() != "null" && !int.TryParse(CmsSiteFK, out UserEntryID))
            {
                throw new Exception(global::A.OTWB.B(1997241));
            }
            else if (CmsClientFK.ToLower() != "null" && !int.TryParse(CmsClientFK, out UserEntryID))
            {
                throw new Exception(global::A.OTWB.B(1997330));
            }
            else if (ParentFK.ToLower() != "null" && !int.TryParse(ParentFK, out UserEntryID))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }

            // The four key strings go into the text unquoted, so the integer checks above are what
            // hold them to digits or the word null. HtmlName alone is wrapped by
            // Utils.SingleQuotesExceptNull.
            string Sql = global::A.OTWB.B(1997423) + Utils.SingleQuotesExceptNull(HtmlName) + global::A.OTWB.B(1997526) + CmsFileFK + global::A.OTWB.B(1997597) + CmsSiteFK + global::A.OTWB.B(1997676) + CmsClientFK + global::A.OTWB.B(1997759) + ParentFK + global::A.OTWB.B(1508159);

            SqlDataReader dr = await Utils.V(Sql);
            return DTO.CmsHtml(dr);
        }

        public static async Task<List<CmsHtml>> PageCmsHtml(string Filter, int PageNbr, int PageSize)
        {
            string Sql = ErpWeb.Services.Models.CmsHtml.ALL(Filter, PageNbr, PageSize);
            SqlDataReader dr = await Utils.V(Sql);
            return DTO.CmsHtml(dr);
        }

        /// <summary>
        /// Order is placed into the text verbatim, so CheckOrderText must run before the
        /// concatenation. Entry follows Order and is formatted invariantly.
        /// </summary>
        public static async Task<List<CmsHtml>> PageCmsHtml(string Filter, string Order, int Entry, int PageNbr, int PageSize)
        {
            CheckOrderText(Order);
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CmsHtml.ALL(Filter, PageNbr, PageSize) + global::A.OTWB.B(1493668) + Order + global::A.OTWB.B(1493675)
            + Entry.ToString(CultureInfo.InvariantCulture));
            return DTO.CmsHtml(dr);
        }
        #endregion

        #endregion

        #region EDIT

        #region CmsHtml
        public static async Task<List<CmsHtml>> Edit(CmsHtml Input)
        {
            string ColNames = "";
            string PK = "";
            string PK2 = "";
            string PK3 = "";
            // Validation runs before the stored row is loaded, so a rejected input never reaches
            // the database read.
            await BusinessLogic.ValidateBeforePost(Input, Utils.CrudAction.Edit);

            ColNames = "";
            PK = "";
            PK2 = "";
            PK3 = "";

            // GetEditableRecord throws if the row is missing, has changed since it was read, or
            // fails the permission check. Every comparison below is therefore made against a
            // current copy.
            CmsHtml i = await GetEditableRecord(Input);

            // PK later loses its first five characters through Substring(5). If the leading OTWB.B
            // piece changes, that offset must be kept in step with it.
            PK2 = Utils.valNull(Input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            PK = PK + global::A.OTWB.B(1492638) + PK2;

            // Each block formats the sent value and the stored value with the same valNull call
            // and flag, so equal values give equal strings. Only a differing column is appended to
            // ColNames. For example, a stored CmsSiteFK of 4 with 4 sent adds nothing, while 5
            // sent adds the CmsSiteFK piece followed by 5.
            PK2 = Utils.valNull(Input.HtmlName);
            PK3 = Utils.valNull(i.HtmlName);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996562) + PK2;

            // For a nullable key with no value, ToString() returns an empty string. That empty
            // string reaches valNull on both sides alike.
            PK2 = Utils.valNull(Input.CmsFileFK.ToString(), true);
            PK3 = Utils.valNull(i.CmsFileFK.ToString(), true);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996647) + PK2;

            PK2 = Utils.valNull(Input.CmsSiteFK.ToString(), true);
            PK3 = Utils.valNull(i.CmsSiteFK.ToString(), true);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996109) + PK2;

            PK2 = Utils.valNull(Input.CmsClientFK.ToString(), true);
            PK3 = Utils.valNull(i.CmsClientFK.ToString(), true);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996742) + PK2;

            PK2 = Utils.valNull(Input.ParentFK.ToString(), true);
            PK3 = Utils.valNull(i.ParentFK.ToString(), true);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1515456) + PK2;

            PK2 = Utils.valNull(Input.HtmlContent);
            PK3 = Utils.valNull(i.HtmlContent);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996802) + PK2;

            PK2 = Utils.valNull(Input.Notes);
            PK3 = Utils.valNull(i.Notes);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1493964) + PK2;

            PK2 = Utils.valNull(Input.UpdatedBy.ToString(), true);
            PK3 = Utils.valNull(i.UpdatedBy.ToString(), true);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1492412) + PK2;

            // Dates are compared as the text produced by Utils.ToDateString, not as DateTime
            // values.
            PK2 = Utils.valNull(Utils.ToDateString(Input.UpdatedOn));
            PK3 = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1492464) + PK2;

            PK2 = Utils.valNull(Input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            PK3 = Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1492516) + PK2;

            PK2 = Utils.valNull(Utils.ToDateString(Input.StartDisplay));
            PK3 = Utils.valNull(Utils.ToDateString(i.StartDisplay));
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996864) + PK2;

            PK2 = Utils.valNull(Utils.ToDateString(Input.StopDisplay));
            PK3 = Utils.valNull(Utils.ToDateString(i.StopDisplay));
            if (PK2 != PK3) ColNames = ColNames + global::A.OTWB.B(1996926) + PK2;

            List<CmsHtml> Rows;
            // An empty ColNames means no column differs. In that case nothing is sent and the
            // method returns null rather than an empty list, so callers must check for null.
            if (ColNames == "")
            {
                Rows = null;
            }
            else
            {
                // Substring(2) strips the separator that begins the first appended column piece.
                // Delete applies the same Replace pair to the key text.
                SqlDataReader dr = await Utils.K(global::A.OTWB.B(1996959), ColNames.Substring(2),
                    PK.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                Rows = DTO.CmsHtml(dr);
            }

            return Rows;
        }
        #endregion

        #endregion

        #region DELETE

        #region CmsHtml
        public static async Task<int> Delete(CmsHtml Entry)
        {
            string ColNames = "";
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Delete);

            ColNames = "";

            // Called only for its checks: it throws when the row is gone, when its SysRowVersion
            // has moved on, or when the editor lacks permission.
            CmsHtml i = await GetEditableRecord(Entry);

            string PK = Entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(PK)) PK = global::A.OTWB.B(1525);
            ColNames = ColNames + global::A.OTWB.B(1492638) + PK;

            int Rows = await Utils.M(global::A.OTWB.B(1996959),
                ColNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return Rows;
        }
        #endregion

        #endregion

        #region Other

        /// <summary>
        /// Requires exactly one stored row for the key. Both zero rows and duplicates throw. The
        /// stored row is returned for the caller to compare against.
        /// </summary>
        private static async Task<CmsHtml> GetEditableRecord(CmsHtml Input)
        {
            List<CmsHtml> RecExist = await CmsHtml(Input.EntryID);
            if (RecExist == null || RecExist.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            CmsHtml Rec = RecExist[0];
            // Row-version check. An input read before another save carries an older SysRowVersion
            // and is refused here.
            if (Rec.SysRowVersion != Input.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The permission path applies only when the editor id and the creator id are both
            // known and they differ.
            if (Input.UpdatedBy.HasValue && Rec.CreatedBy.HasValue && Rec.CreatedBy.Value != Input.UpdatedBy.Value)
            {
                // The Config lookup is keyed by the editor's id. Any row found skips the remaining
                // checks and returns the record.
                List<Config> ListConfig =
                    await DTO.Config(global::A.OTWB.B(14533) + Input.UpdatedBy.Value + global::A.OTWB.B(14705));
                if (ListConfig == null || ListConfig.Count == 0)
                {
                    // Looks up the session's user together with the record's creator.
                    // GetSessionValue receives the OTWB.B(1525) text as its second argument.
                    List<UserData> ListProject = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID,
                                                    global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                                global::A.OTWB.B(393186) + Rec.CreatedBy.Value + global::A.OTWB.B(16452) + 1 +
                                                global::A.OTWB.B(16477) + 1);
                    // If no user row is found, or the row is inactive or deleted, no further check
                    // runs and the record is returned.
                    if (ListProject != null && ListProject.Count > 0 && ListProject[0].IsActive &&
                        !ListProject[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Input.UpdatedBy.Value + global::A.OTWB.B(2226)
                        + Rec.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the permission query yields no table, no rows, or a first
                        // cell equal to the OTWB.B(1534) text.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString()==global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return Rec;
        }

        #endregion

    }
}
