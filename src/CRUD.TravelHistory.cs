/*
 * Reads, edits and deletes TravelHistory rows. Reads concatenate caller values, or the paged text
 * from TravelHistory.ALL, behind A.OTWB.B pieces, then await Utils.V and convert the result with
 * DTO.TravelHistory. Q deletes and P edits; both call BusinessLogic.ValidateBeforePost and then R.
 * R reloads the row by EntryID and throws on a missing row, a changed SysRowVersion or a refused
 * owner check. P compares the input with the row R returns and sends only the differing fields to
 * Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TravelHistory>> TravelHistory()
        {
            List<TravelHistory> Result = DTO.TravelHistory(await Utils.V(ErpWeb.Services.Models.TravelHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return Result;
        }

        public static async Task<List<TravelHistory>> TravelHistory(int EntryID)
        {
            // EntryID is formatted with the invariant culture and appended after the
            // A.OTWB.B(2366586) prefix.
            List<TravelHistory> Result = DTO.TravelHistory(await Utils.V(A.OTWB.B(2366586) + EntryID.ToString(CultureInfo.InvariantCulture)));
            return Result;
        }

        public static async Task<List<TravelHistory>> TravelHistory(string NoncorporateFK, string DepartureTownFK, string DestinationTownFK, string DapartureDate)
        {
            // Each id must parse as an int unless its lower-case form equals A.OTWB.B(1525): '42'
            // passes and '4x' throws. A null argument throws NullReferenceException at ToLower.
            if (NoncorporateFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(NoncorporateFK, out _))
            {
                throw new Exception(A.OTWB.B(1617408));
            }

            if (DepartureTownFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(DepartureTownFK, out _))
            {
                throw new Exception(A.OTWB.B(2366653));
            }

            if (DestinationTownFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(DestinationTownFK, out _))
            {
                throw new Exception(A.OTWB.B(2366744));
            }

            // DateTime.TryParse here uses the current culture. The accepted text is appended
            // exactly as the caller wrote it, not reformatted.
            if (DapartureDate.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(DapartureDate, out _))
            {
                throw new Exception(A.OTWB.B(2366839));
            }

            List<TravelHistory> Result = DTO.TravelHistory(await Utils.V(A.OTWB.B(2366938) + NoncorporateFK + A.OTWB.B(2365666) + DepartureTownFK + A.OTWB.B(2365789) + DestinationTownFK + A.OTWB.B(2365924) + DapartureDate));
            return Result;
        }

        public static async Task<List<TravelHistory>> TravelHistory(string Entry, int Page, int PageSize)
        {
            List<TravelHistory> Result = DTO.TravelHistory(await Utils.V(ErpWeb.Services.Models.TravelHistory.ALL(Entry, Page, PageSize)));
            return Result;
        }

        public static async Task<List<TravelHistory>> TravelHistory(string Text, string NoncorporateFK, int ExpatriateQuotaFK, int Page, int PageSize)
        {
            // NoncorporateFK is appended unaltered, so it must pass IsFilterCondition first.
            // ExpatriateQuotaFK is an int and is formatted with the invariant culture.
            if (!IsFilterCondition(NoncorporateFK)) throw new Exception("Invalid filter");
            List<TravelHistory> Result = DTO.TravelHistory(await Utils.V(ErpWeb.Services.Models.TravelHistory.ALL(Text, Page, PageSize) + A.OTWB.B(1493668) + NoncorporateFK + A.OTWB.B(1493675) + ExpatriateQuotaFK.ToString(CultureInfo.InvariantCulture)));
            return Result;
        }

        public static async Task<int> Q(TravelHistory EE)
        {
            await BusinessLogic.ValidateBeforePost(EE,Utils.CrudAction.Delete);
            int Result;
            // R is called for its checks: any exception it throws stops the delete before Utils.M
            // runs.
            string SqlParams = ""; TravelHistory SelectData = await CRUD.R(EE);
            string RowEntry; RowEntry = EE.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RowEntry)) { RowEntry = A.OTWB.B(1525); }
            SqlParams += A.OTWB.B(1492638) + RowEntry;
            // Substring(5) drops the first five characters of the condition, and Replace swaps one
            // A.OTWB.B piece for another, before the text goes to Utils.M. The int from Utils.M is
            // returned.
            Result = await Utils.M(A.OTWB.B(2366547), SqlParams.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return Result;
        }

        public static async Task<List<TravelHistory>> P(TravelHistory EE)
        {
            List<TravelHistory> Result = null; await BusinessLogic.ValidateBeforePost(EE, Utils.CrudAction.Edit);
            string SqlParams = ""; string SqlVals = ""; string One = ""; string Another = "";
            // Man is the stored row from R and serves as the baseline for every comparison below.
            TravelHistory Man = await CRUD.R(EE);
            // SqlVals holds only the EntryID condition that selects the row to update.
            One = Utils.valNull(EE.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SqlVals += A.OTWB.B(1492638) + One;
            // Each field is formatted identically for EE and Man, and a difference appends that
            // field's column piece and new value to SqlParams. CreatedBy and CreatedOn are never
            // compared, so an edit cannot change them.
            One = Utils.valNull(EE.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); Another = Utils.valNull(Man.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (One != Another) SqlParams += A.OTWB.B(1538618) + One;
            One = Utils.valNull(EE.DepartureTownFK.ToString(CultureInfo.InvariantCulture), true); Another = Utils.valNull(Man.DepartureTownFK.ToString(CultureInfo.InvariantCulture), true);
            if (One != Another) SqlParams += A.OTWB.B(2365748) + One;
            One = Utils.valNull(EE.DestinationTownFK.ToString(CultureInfo.InvariantCulture), true); Another = Utils.valNull(Man.DestinationTownFK.ToString(CultureInfo.InvariantCulture), true);
            if (One != Another) SqlParams += A.OTWB.B(2365879) + One;
            One = Utils.valNull(Utils.ToDateString(EE.DapartureDate)); Another = Utils.valNull(Utils.ToDateString(Man.DapartureDate));
            if (One != Another) SqlParams += A.OTWB.B(2365998) + One;
            One = Utils.valNull(Utils.ToDateString(EE.ArrivalDate)); Another = Utils.valNull(Utils.ToDateString(Man.ArrivalDate));
            if (One != Another) SqlParams += A.OTWB.B(1809210) + One;
            One = Utils.valNull(EE.TransporterFK.ToString(), true); Another = Utils.valNull(Man.TransporterFK.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(2366066) + One;
            One = Utils.valNull(EE.TransporterTripRef); Another = Utils.valNull(Man.TransporterTripRef);
            if (One != Another) SqlParams += A.OTWB.B(2366144) + One;
            One = Utils.valNull(EE.EmployerFK.ToString(), true); Another = Utils.valNull(Man.EmployerFK.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(2031943) + One;
            One = Utils.valNull(EE.TravellingPassport.ToString(), true); Another = Utils.valNull(Man.TravellingPassport.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(2366232) + One;
            One = Utils.valNull(EE.DepartureResidence.ToString(), true); Another = Utils.valNull(Man.DepartureResidence.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(2366320) + One;
            One = Utils.valNull(EE.DestinationResidence.ToString(), true); Another = Utils.valNull(Man.DestinationResidence.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(2366412) + One;
            One = Utils.valNull(EE.ExpatriateQuotaFK.ToString(), true); Another = Utils.valNull(Man.ExpatriateQuotaFK.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(2366502) + One;
            One = Utils.valNull(EE.UpdatedBy.ToString(), true); Another = Utils.valNull(Man.UpdatedBy.ToString(), true);
            if (One != Another) SqlParams += A.OTWB.B(1492412) + One;
            One = Utils.valNull(Utils.ToDateString(EE.UpdatedOn)); Another = Utils.valNull(Utils.ToDateString(Man.UpdatedOn));
            if (One != Another) SqlParams += A.OTWB.B(1492464) + One;
            One = Utils.valNull((EE.IsDeleted).ToString(CultureInfo.InvariantCulture), true); Another = Utils.valNull((Man.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (One != Another) SqlParams += A.OTWB.B(1492516) + One;
            // When nothing differs, Utils.K is not called and the result is null, which callers
            // must expect.
            if (SqlParams == "") { return null; }
            // SqlParams loses its first two characters and SqlVals its first five before both go
            // to Utils.K with the table piece.
            Result = DTO.TravelHistory(await Utils.K(A.OTWB.B(2366547), SqlParams.Substring(2), SqlVals.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
            return Result;
        }

        /// <summary>
        /// Returns the stored row once its checks pass: exactly one row for EE.EntryID and the same
        /// SysRowVersion. When UpdatedBy and CreatedBy are both set and differ, an owner check
        /// follows, and a Config match for the updater passes it. Otherwise an active, undeleted
        /// session user row leads to a GetDTAsync query, and that query throws on missing rows or a
        /// first cell equal to A.OTWB.B(1534). With no such user row, the row is returned without
        /// that query.
        /// </summary>
        public static async Task<TravelHistory> R(TravelHistory EE) { List<TravelHistory> SelectData = await CRUD.TravelHistory(EE.EntryID); if (SelectData == null || SelectData.Count != 1) throw new Exception(A.OTWB.B(1492669)); TravelHistory Then = SelectData[0]; if (Then.SysRowVersion != EE.SysRowVersion) throw new Exception(A.OTWB.B(1492740)); if (EE.UpdatedBy.HasValue && Then.CreatedBy.HasValue && Then.CreatedBy.Value != EE.UpdatedBy.Value) { List<Config> StaffNo = await DTO.Config(A.OTWB.B(14533) + EE.UpdatedBy.Value.ToString() + A.OTWB.B(14705)); if (StaffNo == null || StaffNo.Count == 0) { List<UserData> Man = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + Then.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1); if (Man != null && Man.Count > 0 && Man[0].IsActive && !Man[0].IsDeleted) { System.Data.DataTable dtRoles; dtRoles = await Utils.GetDTAsync(A.OTWB.B(1492892) + EE.UpdatedBy.Value + A.OTWB.B(2226) + Then.CreatedBy.Value + A.OTWB.B(1492969), false, "", ""); if (dtRoles == null || dtRoles.Rows.Count == 0 || dtRoles.Rows[0][0].ToString() == A.OTWB.B(1534)) { throw new Exception(A.OTWB.B(1492988)); } dtRoles = null; } } } return Then; }
    }
}
