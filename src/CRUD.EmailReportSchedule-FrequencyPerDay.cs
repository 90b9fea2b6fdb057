/*
 * Reads EmailReportSchedule rows and creates, updates and deletes FrequencyPerDay rows by joining
 * fixed strings from A.OTWB.B calls with field values into SQL text, then turning each reader into
 * a list through DTO. One read overload validates each filter argument as an int or a fixed value.
 * The others extend EmailReportSchedule.ALL, with any caller text first accepted by
 * IsFilterCondition. Create, Update and Delete run BusinessLogic.ValidateBeforePost, and every
 * field goes through Utils.valNull so new and stored values compare as the same kind of text.
 * Update and Delete load the stored row through EFrequencyPerDay before building their statements.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmailReportSchedule>> ReadEmailReportSchedule(int EntryID)
        {
            // EntryID is written with the invariant culture, so the number reads the same under
            // any current culture.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2451932) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailReportSchedule(dr);
        }
        /// <summary>
        /// Each of the six arguments must either equal, after ToLower, the same fixed value used in
        /// every check, or parse as an int. The first argument that fails throws its own message,
        /// and the parsed n is discarded.
        /// </summary>
        public static async Task<List<EmailReportSchedule>> ReadEmailReportSchedule(string EntryID, string GenerateTime, string EmailTo, string SubjectLine, string ReportLink, string ReportName)
        {
            int n;
            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out n)) throw new Exception(global::A.OTWB.B(2445501));
            if (GenerateTime.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(GenerateTime, out n)) throw new Exception(global::A.OTWB.B(2452057));
            if (EmailTo.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EmailTo, out n)) throw new Exception(global::A.OTWB.B(2452166));
            if (SubjectLine.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SubjectLine, out n)) throw new Exception(global::A.OTWB.B(2452273));
            if (ReportLink.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ReportLink, out n)) throw new Exception(global::A.OTWB.B(2452378));
            if (ReportName.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ReportName, out n)) throw new Exception(global::A.OTWB.B(2452485));

            // The six raw argument strings are spliced between fixed pieces in parameter order.
            // Text accepted by int.TryParse, which allows surrounding spaces and a sign, goes in
            // unchanged.
            string Q = global::A.OTWB.B(2452596) + EntryID + global::A.OTWB.B(2452734) + GenerateTime + global::A.OTWB.B(2452825) + EmailTo + global::A.OTWB.B(2452922) + SubjectLine + global::A.OTWB.B(2453017) + ReportLink + global::A.OTWB.B(2453114) + ReportName + global::A.OTWB.B(1508159);
            SqlDataReader dr = await Utils.V(Q);
            return DTO.EmailReportSchedule(dr);
        }
        public static async Task<List<EmailReportSchedule>> ReadEmailReportSchedule(string EntryID, int PageIndex, int PageSize)
        {
            // Paging and the EntryID filter are left entirely to EmailReportSchedule.ALL, which
            // receives the arguments in the same order.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmailReportSchedule.ALL(EntryID, PageIndex, PageSize));
            return DTO.EmailReportSchedule(dr);
        }
        public static async Task<List<EmailReportSchedule>> ReadEmailReportSchedule(string EntryID, string strWhr, int Top, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(strWhr)) throw new Exception("Invalid filter");
            // Once IsFilterCondition accepts strWhr, the query is the ALL output, a fixed piece,
            // strWhr, another fixed piece and Top written as an invariant number.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmailReportSchedule.ALL(EntryID, PageIndex, PageSize) + global::A.OTWB.B(1493668) + strWhr + global::A.OTWB.B(1493675) + Top.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailReportSchedule(dr);
        }
        public static async Task<List<EmailReportSchedule>> ReadEmailReportSchedule(string EntryID, int PageIndex, int PageSize, string strWhr)
        {
            if (!IsFilterCondition(strWhr)) throw new Exception("Invalid filter");
            // strWhr is appended directly after the ALL output, with nothing placed between them.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmailReportSchedule.ALL(EntryID, PageIndex, PageSize) + strWhr);
            return DTO.EmailReportSchedule(dr);
        }

        public static async Task<List<FrequencyPerDay>> CreateFrequencyPerDay(FrequencyPerDay DAT)
        {
            // Validation runs before any text is built, so a rejected entity never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(DAT, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string Q = global::A.OTWB.B(286);
            string columns = global::A.OTWB.B(286);
            string strval = global::A.OTWB.B(286);
            string Flds = global::A.OTWB.B(286);

            {
                // Four lists grow in parallel from the same starting value. Flds collects every
                // value, columns a fixed piece per column, and strval a fixed piece plus the
                // value. Q gets pieces only for DaysInterval, HourOfDay, MinuteOfHour and
                // SecondOfMinute.
                string strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.FrequencyName);
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(2453215);
                strval = strval + global::A.OTWB.B(2453246) + strV;
                // The numeric fields pass true to valNull, while FrequencyName, a string, is
                // passed without it.
                strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.DaysInterval.ToString(CultureInfo.InvariantCulture), true);
                Q = Q + global::A.OTWB.B(2453283) + strV;
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(2453324);
                strval = strval + global::A.OTWB.B(2453353) + strV;
                strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.HourOfDay.ToString(CultureInfo.InvariantCulture), true);
                Q = Q + global::A.OTWB.B(2453388) + strV;
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(2453423);
                strval = strval + global::A.OTWB.B(2453446) + strV;
                strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
                Q = Q + global::A.OTWB.B(2453475) + strV;
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(2453516);
                strval = strval + global::A.OTWB.B(2453545) + strV;
                strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
                Q = Q + global::A.OTWB.B(2453580) + strV;
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(2453625);
                strval = strval + global::A.OTWB.B(2453658) + strV;
                //////// created by ///////////////
                strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.CreatedBy.ToString(), true);
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(1492285);
                strval = strval + global::A.OTWB.B(1492308) + strV;
                ////// created on ///////////
                strV = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DAT.CreatedOn));
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(1492337);
                strval = strval + global::A.OTWB.B(1492360) + strV;

                ///// updated by /////////
                strV = global::A.OTWB.B(1525);
                // UpdatedBy takes a fixed value instead of anything from DAT, so a new row's
                // update audit fields never come from the caller.
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(1492389);
                strval = strval + global::A.OTWB.B(1492412) + strV;
                //// updated On ///////
                strV = global::A.OTWB.B(1525);
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                // UpdatedOn uses the same fixed value as UpdatedBy just above.
                columns = columns + global::A.OTWB.B(1492441);
                strval = strval + global::A.OTWB.B(1492464) + strV;
                /// IsDeleted  ///////
                strV = global::A.OTWB.B(1534);
                // IsDeleted likewise comes from a fixed value, not from DAT.IsDeleted.
                Flds = Flds + global::A.OTWB.B(2226) + strV;
                columns = columns + global::A.OTWB.B(1492493);
                strval = strval + global::A.OTWB.B(1492516) + strV;
            }
            // Substring(2) trims the first two characters of columns, Flds and strval, and
            // Substring(5) the first five of Q before the Replace. Substring throws if a list is
            // shorter than that, so the first field appended to each list must stay in place.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2453697), columns.Substring(2), Flds.Substring(2), strval.Substring(2), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.FrequencyPerDay(dr);
        }
        /// <summary>
        /// Only fields whose new valNull text differs from the stored row's go into Flds. Q holds
        /// only the EntryID condition, so EntryID itself is never part of Flds.
        /// </summary>
        public static async Task<List<FrequencyPerDay>> UpdateFrequencyPerDay(FrequencyPerDay DAT)
        {
            await BusinessLogic.ValidateBeforePost(DAT, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string Q = global::A.OTWB.B(286);
            string Flds = global::A.OTWB.B(286);
            string val2 = global::A.OTWB.B(286);

            // EFrequencyPerDay supplies the stored row that every comparison below reads from, and
            // it is awaited before any field is examined.
            FrequencyPerDay _OriginalDAT = await EFrequencyPerDay(DAT);
            FrequencyPerDay OriginalDAT = _OriginalDAT; _OriginalDAT = null;

            //////// EntryID ////////////
            string strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Q = Q + global::A.OTWB.B(1492638) + strV;

            ///////////// FrequencyName  ////////////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.FrequencyName);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.FrequencyName);
            // Each changed column gets the same fixed piece that Create used for that column in
            // strval, so both methods pair columns with values the same way.
            if (strV != val2) Flds = Flds + global::A.OTWB.B(2453246) + strV;
            //////////// DaysInterval ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.DaysInterval.ToString(CultureInfo.InvariantCulture), true);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.DaysInterval.ToString(CultureInfo.InvariantCulture), true);
            if (strV != val2) Flds = Flds + global::A.OTWB.B(2453353) + strV;

            //////////// HourOfDay ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.HourOfDay.ToString(CultureInfo.InvariantCulture), true);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.HourOfDay.ToString(CultureInfo.InvariantCulture), true);
            if (strV != val2) Flds = Flds + global::A.OTWB.B(2453446) + strV;

            //////////// MinuteOfHour ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            if (strV != val2) Flds = Flds + global::A.OTWB.B(2453545) + strV;

            //////////// SecondOfMinute ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            if (strV != val2) Flds = Flds + global::A.OTWB.B(2453658) + strV;

            //////////// UpdatedBy ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.UpdatedBy.ToString(), true);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like data columns, so they go into Flds only
            // when the caller's values differ from the stored ones.
            if (strV != val2) Flds = Flds + global::A.OTWB.B(1492412) + strV;

            //////////// UpdatedOn ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DAT.UpdatedOn));
            val2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OriginalDAT.UpdatedOn));
            if (strV != val2) Flds = Flds + global::A.OTWB.B(1492464) + strV;

            //////////// IsDeleted ///////
            strV = ErpWeb.Services.MyCode.Utils.valNull(DAT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = ErpWeb.Services.MyCode.Utils.valNull(OriginalDAT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strV != val2) Flds = Flds + global::A.OTWB.B(1492516) + strV;

            // Flds still equal to its starting value means no field changed. Null is returned and
            // Utils.K is not called.
            if (Flds == global::A.OTWB.B(286)) return null; //There is nothing to save

            // Flds loses its first two characters and Q its first five. Both go to Utils.K with
            // the same table piece Create passed to Utils.I.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2453697), Flds.Substring(2), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.FrequencyPerDay(dr);
        }
        public static async Task<int> DeleteFrequencyPerDay(FrequencyPerDay DAT)
        {
            await BusinessLogic.ValidateBeforePost(DAT, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string Q = global::A.OTWB.B(286);
            string strV = global::A.OTWB.B(286);

            // The stored row is loaded before the key condition is built, the same ordering Update
            // uses.
            FrequencyPerDay _OriginalDAT = await EFrequencyPerDay(DAT);
            FrequencyPerDay OriginalDAT = _OriginalDAT; _OriginalDAT = null;

            //////// EntryID ////////////
            strV = DAT.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strV)) strV = global::A.OTWB.B(1525);
            // Only the EntryID condition is built, using the same fixed piece Update uses for its
            // key.
            Q = Q + global::A.OTWB.B(1492638) + strV;

            // Q gets the same five-character trim and Replace as in Create and Update. The int
            // from Utils.M is returned unchanged.
            return await Utils.M(global::A.OTWB.B(2453697), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

    }
}
