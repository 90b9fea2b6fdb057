/*
 * Reads venues and courts, and creates, edits and deletes courts, for the shared CRUD class. It
 * builds SQL text from fragments returned by A.OTWB.B and runs it through Utils. Each reader is
 * wrapped in using, so it is disposed once DTO has mapped it. Create, Edit and Delete all start
 * with BusinessLogic.ValidateBeforePost. Edit and Delete then call GetVerifiedCourt, which reloads
 * the court through the parameterised lookup at the end of the file, rejects a changed
 * SysRowVersion and runs the ownership checks when the editor is not the creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Keyword and paging filter only, delegated to CourseVenue.ALL.
        /// </summary>
        public async Task<List<CourseVenue>> CourseVenueFiltered(string keywords, int pageNumber, int pageSize)
        {
            using (SqlDataReader result = await Utils.V(ErpWeb.Services.Models.CourseVenue.ALL(keywords, pageNumber, pageSize)))
            {
                List<CourseVenue> list = DTO.CourseVenue(result);

                return list;
            }
        }

        public async Task<List<CourseVenue>> CourseVenue(string keywords, int pageNumber, int pageSize, string where)
        {
            // where is appended verbatim, so it must pass IsFilterCondition or the call throws.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            using (SqlDataReader result = await Utils.V(ErpWeb.Services.Models.CourseVenue.ALL(keywords, pageNumber, pageSize) + where))
            {
                List<CourseVenue> list = DTO.CourseVenue(result);

                return list;
            }
        }

        public async Task<List<CourseVenue>> CourseVenueVisitLogin(string keywords, string userName, int corporateFK, int pageNumber, int pageSize)
        {
            // Single quotes in userName are doubled, and a null userName adds nothing to the text.
            // corporateFK is formatted with the invariant culture.
            using (SqlDataReader result = await Utils.V(ErpWeb.Services.Models.CourseVenue.ALL(keywords, pageNumber, pageSize) + global::A.OTWB.B(1493668) + userName?.Replace("'", "''") + global::A.OTWB.B(1493675) + corporateFK.ToString(CultureInfo.InvariantCulture)))
            {
                List<CourseVenue> list = DTO.CourseVenue(result);

                return list;
            }
        }

        public async Task<List<Court>> Courts()
        {
            // Unfiltered court list with the default page number and page size.
            using (SqlDataReader result = await Utils.V(ErpWeb.Services.Models.Court.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                List<Court> list = DTO.Court(result);

                return list;
            }
        }

        /// <summary>
        /// Assembles four strings: text, text2, text3 and text4. Every field value goes into text3
        /// and text4, and CorporateFK and AddressLocationFK also go into text2. CreatedBy and
        /// CreatedOn come from the item, while the last three fields use fixed fragments instead of
        /// item values.
        /// </summary>
        public async Task<List<Court>> Create(Court item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string text = "";
            string text2 = "";
            string str = "";
            string text3 = "";
            string text4 = "";
            str = valNull(item.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + global::A.OTWB.B(1573513) + str;
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1573552);
            text4 = text4 + global::A.OTWB.B(1573579) + str;
            str = valNull(item.AddressLocationFK.ToString(), true);
            text2 = text2 + global::A.OTWB.B(1562190) + str;
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1562241);
            text4 = text4 + global::A.OTWB.B(1562280) + str;
            str = valNull(item.CreatedBy.ToString(), true);
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1492285);
            text4 = text4 + global::A.OTWB.B(1492308) + str;
            str = valNull(ToDateString(item.CreatedOn));
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1492337);
            text4 = text4 + global::A.OTWB.B(1492360) + str;
            str = global::A.OTWB.B(1525);
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1492389);
            text4 = text4 + global::A.OTWB.B(1492412) + str;
            str = global::A.OTWB.B(1525);
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1492441);
            text4 = text4 + global::A.OTWB.B(1492464) + str;
            str = global::A.OTWB.B(1534);
            text3 = text3 + global::A.OTWB.B(2226) + str;
            text += global::A.OTWB.B(1492493);
            text4 = text4 + global::A.OTWB.B(1492516) + str;
            // text, text3 and text4 lose their first two characters and text2 its first five
            // before Utils.I receives them with the table name. One fragment in text2 is also
            // replaced by another.
            using (SqlDataReader result = await Utils.I(global::A.OTWB.B(2616272), text.Substring(2), text3.Substring(2), text4.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                List<Court> list = DTO.Court(result);

                return list;
            }
        }

        /// <summary>
        /// Only fields whose formatted new value differs from the stored one are appended to text,
        /// while text2 holds the EntryID condition. With no changes it returns null and skips the
        /// update.
        /// </summary>
        public async Task<List<Court>> Edit(Court item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string text = "";
            string text2 = "";
            string text5 = "";
            string text6 = "";
            // Must come before the comparisons: it supplies the stored values and throws on a
            // stale or unauthorised edit.
            Court item2 = await GetVerifiedCourt(item);
            Court court = item2;
            item2 = null;
            text5 = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + global::A.OTWB.B(1492638) + text5;
            text5 = valNull(item.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            text6 = valNull(court.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, so string inequality means the
            // value changed.
            if (text5 != text6)
            {
                text = text + global::A.OTWB.B(1573579) + text5;
            }

            text5 = valNull(item.AddressLocationFK.ToString(), true);
            text6 = valNull(court.AddressLocationFK.ToString(), true);
            if (text5 != text6)
            {
                text = text + global::A.OTWB.B(1562280) + text5;
            }

            text5 = valNull(item.UpdatedBy.ToString(), true);
            text6 = valNull(court.UpdatedBy.ToString(), true);
            if (text5 != text6)
            {
                text = text + global::A.OTWB.B(1492412) + text5;
            }

            text5 = valNull(ToDateString(item.UpdatedOn));
            text6 = valNull(ToDateString(court.UpdatedOn));
            if (text5 != text6)
            {
                text = text + global::A.OTWB.B(1492464) + text5;
            }

            text5 = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            text6 = valNull(court.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (text5 != text6)
            {
                text = text + global::A.OTWB.B(1492516) + text5;
            }

            if (text != "")
            {
                // text loses its first two characters and text2 its first five before Utils.K
                // runs, and the same fragment replacement as in Create is applied to text2.
                using (SqlDataReader result = await Utils.K(global::A.OTWB.B(2616272), text.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
                {
                    List<Court> list = DTO.Court(result);

                    return list;
                }
            }

            return null;
        }

        /// <summary>
        /// GetVerifiedCourt is called for its checks, which throw and stop the delete. Returns the
        /// integer from Utils.M.
        /// </summary>
        public async Task<int> Delete(Court item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string sql = "";
            string text = "";
            Court item2 = await GetVerifiedCourt(item);
            Court court = item2;
            item2 = null;
            text = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text))
            {
                text = global::A.OTWB.B(1525);
            }

            sql = sql + global::A.OTWB.B(1492638) + text;
            return await Utils.M(global::A.OTWB.B(2616272), sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored court after requiring exactly one match and an equal SysRowVersion.
        /// Only when UpdatedBy and CreatedBy are both set and differ does it query Config. An empty
        /// result leads to a user lookup for the creator. If that user is active and not deleted, a
        /// data-table query follows, and a missing row or a first cell equal to B(1534) throws.
        /// </summary>
        private static async Task<Court> GetVerifiedCourt(Court court)
        {
            List<Court> list = await Court(court.EntryID);
            List<Court> list2 = list;
            list = null;
            if (list2 == null || list2.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            Court result = list2[0];
            if (result.SysRowVersion != court.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            if (court.UpdatedBy.HasValue && result.CreatedBy.HasValue && result.CreatedBy.Value != court.UpdatedBy.Value)
            {
                List<Config> list3 = await DTO.Config(global::A.OTWB.B(14533) + court.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                List<Config> list4 = list3;
                list3 = null;
                if (list4 == null || list4.Count == 0)
                {
                    List<UserData> list5 = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + result.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    List<UserData> list6 = list5;
                    list5 = null;
                    // When the creator's user row is missing, inactive or deleted, the edit
                    // proceeds without the final query.
                    if (list6 != null && list6.Count > 0 && list6[0].IsActive && !list6[0].IsDeleted)
                    {
                        DataTable dataTable = await GetDTAsync(global::A.OTWB.B(1492892) + court.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + result.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        DataTable dataTable2 = dataTable;
                        dataTable = null;
                        if (dataTable2 == null || dataTable2.Rows.Count == 0 || dataTable2.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }

                        dataTable2 = null;
                    }

                    list6 = null;
                }

                list4 = null;
            }

            return result;
        }

        /// <summary>
        /// Parameterised by-key read that GetVerifiedCourt relies on.
        /// </summary>
        public static async Task<List<Court>> Court(int EntryID)
        {
            return DTO.Court(await Utils.V("SELECT * FROM [dbo].[tbCourt] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
