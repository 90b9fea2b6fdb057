/*
 * Creates Religion rows, and deletes and reads PublicEventPermitProcessingException rows; the
 * query text is assembled from A.OTWB.B values joined with field values. Create builds the column,
 * value, assignment and WHERE lists together and passes them to Utils.I. Delete first calls
 * GetPublicEventPermitProcessingException, which loads the stored row, requires a matching
 * SysRowVersion, checks cross-user edit rights, and throws to stop the removal. The read overloads
 * validate or pass their arguments into query text and map the reader with DTO.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<Religion>> CreateReligion(Religion PRA)
        {
            SqlDataReader dr;
            await BusinessLogic.ValidateBeforePost(PRA, MyCode.Utils.CrudAction.Create);
            // tv1 holds the WHERE text, built from ReligionName alone; fld holds the values, tv2
            // the column names and flv the assignments.
            string tv1 = "", tv2 = "", fd = "", fld = "", flv = "";
            fd = MyCode.Utils.valNull(PRA.ReligionName);
            tv1 += A.OTWB.B(2019836) + fd;
            fld += A.OTWB.B(2226) + fd;
            tv2 += A.OTWB.B(2019877);
            flv += A.OTWB.B(2019906) + fd;


            fd = MyCode.Utils.valNull(PRA.CreatedBy.ToString(), true);
            fld += A.OTWB.B(2226) + fd;
            tv2 += A.OTWB.B(1492285);
            flv += A.OTWB.B(1492308) + fd;

            fd = MyCode.Utils.valNull(MyCode.Utils.ToDateString( PRA.CreatedOn));
            fld += A.OTWB.B(2226) + fd;
            tv2 += A.OTWB.B(1492337);
            flv += A.OTWB.B(1492360) + fd;

            // The last three fields get fixed values rather than values taken from PRA.
            fd = A.OTWB.B(1525);
            fld += A.OTWB.B(2226) + fd;
            tv2 += A.OTWB.B(1492389);
            flv += A.OTWB.B(1492412) + fd;

            fd = A.OTWB.B(1525);
            fld += A.OTWB.B(2226) + fd;
            tv2 += A.OTWB.B(1492441);
            flv += A.OTWB.B(1492464) + fd;

            fd = A.OTWB.B(1534);
            fld += A.OTWB.B(2226) + fd;
            tv2 += A.OTWB.B(1492493);
            flv += A.OTWB.B(1492516) + fd;

            // Leading separators are cut with Substring(2) for the lists and Substring(5) for the
            // WHERE text. Utils.I receives the columns, values, assignments and condition, in that
            // order.
            dr = await MyCode.Utils.I(A.OTWB.B(2019941), tv2.Substring(2), fld.Substring(2), flv.Substring(2), tv1.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.Religion(dr);
        }

        internal static async Task<int> DeletePublicEventPermitProcessing(PublicEventPermitProcessingException PRA)
        {
            await BusinessLogic.ValidateBeforePost(PRA, MyCode.Utils.CrudAction.Delete);
            string tv1 = "", fld = "";
            // Runs for its checks only: a missing or stale row, or a lack of rights, throws before
            // the delete.
            PublicEventPermitProcessingException olddata = await GetPublicEventPermitProcessingException(PRA);

            string fil = PRA.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fil)) fil = A.OTWB.B(1525);
            fld += A.OTWB.B(1492638) + fil; ; //Entry ID

            // Returns the integer that Utils.M reports for the EntryID condition.
            int da = await MyCode.Utils.M(A.OTWB.B(2019407), fld.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return da;
        }

        private static async Task<PublicEventPermitProcessingException> GetPublicEventPermitProcessingException(PublicEventPermitProcessingException PRA)
        {
            // Anything other than exactly one stored row throws, and so does a SysRowVersion
            // mismatch on the next line.
            List<PublicEventPermitProcessingException> olddata = await PublicEventPermitProcessingException(PRA.EntryID);
            if (olddata == null || olddata.Count != 1) throw new Exception(A.OTWB.B(1492669));
            PublicEventPermitProcessingException eppe = olddata[0];
            if (eppe.SysRowVersion != PRA.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            if (PRA.UpdatedBy.HasValue && eppe.CreatedBy.HasValue && eppe.CreatedBy.Value != PRA.UpdatedBy.Value)
            {
                // Any Config row for the updater returns the stored row at once and skips the user
                // checks.
                List<Config> Prg_Prs_PRI = await DTO.Config(A.OTWB.B(14533) + PRA.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (Prg_Prs_PRI != null && Prg_Prs_PRI.Count > 0) return eppe;

                // The creator lookup passes the session user, the session id and the creator id,
                // with true.ToString() for the last two values. The permission query below only
                // runs if the creator is found, active and not deleted.
                List<UserData> Reps = await DTO.UserData(A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + eppe.CreatedBy.Value.ToString() + A.OTWB.B(16452) + true.ToString() + A.OTWB.B(16477) + true.ToString());
                if (Reps != null && Reps.Count > 0 && Reps[0].IsActive && !Reps[0].IsDeleted)
                {
                    DataTable priv = await MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + PRA.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + eppe.CreatedBy.Value.ToString() + A.OTWB.B(1492969));
                    // A null table, no rows, or a first cell equal to A.OTWB.B(1534) all throw.
                    if (priv == null || priv.Rows.Count == 0 || priv.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                    priv = null;
                }
                Prg_Prs_PRI = null;
                Reps = null;
            }
            return eppe;
        }

        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException()
        {
            // Returns only the first page, using the default page number and size.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PublicEventPermitProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PublicEventPermitProcessingException(dr);
        }

        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException(int ID)
        {
            // May return any number of rows; the Get check requires exactly one.
            var dr = await MyCode.Utils.V(A.OTWB.B(2019492) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.PublicEventPermitProcessingException(dr);
        }

        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException(string fld, string value, string date)
        {
            
            // Each argument must either equal A.OTWB.B(1525) after lower-casing or parse, as an
            // int for fld and value and as a DateTime for date. DateTime.TryParse here uses the
            // current culture.
            if (fld.ToLower() != A.OTWB.B(1525) && !int.TryParse(fld, out int ff))
            {
                throw new Exception(A.OTWB.B(2017190));
            }
            if (value.ToLower() != A.OTWB.B(1525) && !int.TryParse(value, out ff))
            {
                throw new Exception(A.OTWB.B(1591069));
            }
            if (date.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(date, out DateTime dd))
            {
                throw new Exception(A.OTWB.B(1591160));
            }
            // The checked strings are inserted exactly as given; the parsed numbers and date are
            // not used.
            var dr = await MyCode.Utils.V(A.OTWB.B(2019652) + fld + A.OTWB.B(1590279) + value + A.OTWB.B(1590402) + date);
            return DTO.PublicEventPermitProcessingException(dr);
        }

        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException(string fld, int page, int size)
        {
            // fld is passed to ALL as its filter, together with the page number and size.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PublicEventPermitProcessingException.ALL(fld, page, size));
            return DTO.PublicEventPermitProcessingException(dr);
        }
        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException(string fld, int page, int size, string endsBy)
        {
            // endsBy must pass IsFilterCondition before it is appended to the paged ALL query
            // text.
            if (!IsFilterCondition(endsBy)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PublicEventPermitProcessingException.ALL(fld, page, size) + endsBy);
            return DTO.PublicEventPermitProcessingException(dr);
        }
        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException(string fld, string endsBy, int caller, int page, int size)
        {
            if (!IsFilterCondition(endsBy)) throw new Exception("Invalid filter");
            // endsBy is validated first, and caller is written in invariant culture between the
            // two fixed fragments.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PublicEventPermitProcessingException.ALL(fld, page, size) + A.OTWB.B(1493668) + endsBy + A.OTWB.B(1493675) + caller.ToString(CultureInfo.InvariantCulture));
            return DTO.PublicEventPermitProcessingException(dr);
        }

      
    }

    
}
