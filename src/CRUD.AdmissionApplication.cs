/*
 * Turns an AdmissionApplication object into delete, update and insert requests assembled as text,
 * and passes that text with a table-name string from B to M, K or I, mapping any returned reader
 * through DTO.AdmissionApplication. Delete and Update first run ValidateBeforePost and then the
 * AdmissionApplication(ItemObj) overload, which reloads the stored row by EntryID and throws on a
 * missing row, a changed SysRowVersion or a failed permission lookup. Update then sends only the
 * columns whose formatted text differs from the reloaded row, and the other overloads build read
 * filters for V.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region CRUD
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs first, so a rejected delete never reaches the reload or M; the int
        /// returned is whatever M reports.
        /// </summary>
        public async static Task<int> Delete(AdmissionApplication ItemObj)
        {
            //Begin business validation
            await BusinessLogic.ValidateBeforePost(ItemObj, Utils.CrudAction.Delete);
            //End business validation
            string sQ = "";
            string EntryID;
            // PrevObj is not read again, but the call must stay: it throws when the row is gone,
            // its SysRowVersion has moved on, or the editor may not change another user's record.
            var PrevObj = await AdmissionApplication(ItemObj);
            EntryID = ItemObj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // For EntryID 5, sQ becomes ", EntryID=5", and Substring(2) below trims the leading ",
            // " to leave "EntryID=5" before the Replace pair is applied.
            sQ = sQ + ", EntryID=" + EntryID;
            return await M(global::A.OTWB.B(1737572), sQ.Substring(2).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public async static Task<List<AdmissionApplication>> Update(AdmissionApplication ItemObj)
        {
            //Begin business validation
            await BusinessLogic.ValidateBeforePost(ItemObj, Utils.CrudAction.Edit);
            //End business validation
            string sQ = "", sQP = "", sQT = "", Tbl = "";
            var PrevObj = await AdmissionApplication(ItemObj);
            Tbl = valNull(ItemObj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sQ = sQ + ", EntryID=" + Tbl;
            // Each line formats the new value into Tbl and the stored one into sQT, and appends to
            // sQP only when the two strings differ: stored SchoolClassFK 3 and sent 4 adds ",
            // SchoolClassFK=4", while equal values add nothing.
            Tbl = valNull(ItemObj.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true); sQT = valNull(PrevObj.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true); if (Tbl != sQT) sQP = sQP + ", SchoolClassFK=" + Tbl;
            Tbl = valNull(ItemObj.ApplicantFK.ToString(CultureInfo.InvariantCulture), true); sQT = valNull(PrevObj.ApplicantFK.ToString(CultureInfo.InvariantCulture), true); if (Tbl != sQT) sQP = sQP + ", ApplicantFK=" + Tbl;
            Tbl = valNull(ItemObj.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true); sQT = valNull(PrevObj.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true); if (Tbl != sQT) sQP = sQP + ", AcademicPeriodFK=" + Tbl;
            Tbl = valNull(ItemObj.ApplicationDate.ToDateString()); sQT = valNull(PrevObj.ApplicationDate.ToDateString()); if (Tbl != sQT) sQP = sQP + ", ApplicationDate=" + Tbl;
            Tbl = valNull(ItemObj.BillingServiceItemFK.ToString(), true); sQT = valNull(PrevObj.BillingServiceItemFK.ToString(), true); if (Tbl != sQT) sQP = sQP + ", BillingServiceItemFK=" + Tbl;
            // UpdatedBy and UpdatedOn follow the same rule, so they are written only when the
            // caller changed them; nothing here stamps them.
            Tbl = valNull(ItemObj.UpdatedBy.ToString(), true); sQT = valNull(PrevObj.UpdatedBy.ToString(), true); if (Tbl != sQT) sQP = sQP + ", UpdatedBy=" + Tbl;
            Tbl = valNull(ItemObj.UpdatedOn.ToDateString()); sQT = valNull(PrevObj.UpdatedOn.ToDateString()); if (Tbl != sQT) sQP = sQP + ", UpdatedOn=" + Tbl;
            Tbl = valNull(ItemObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); sQT = valNull(PrevObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Tbl != sQT) sQP = sQP + ", IsDeleted=" + Tbl;
            // An empty sQP means every column matched, so null is returned and K is never called;
            // otherwise Substring(2) strips the leading ", " from both lists.
            if (sQP == "") { return null; } else { return DTO.AdmissionApplication(await K(global::A.OTWB.B(1737572), sQP.Substring(2), sQ.Substring(2).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))); }

        }
        /// <summary>
        /// One pass builds four parallel strings: sQ for column pieces, sQP for values joined with
        /// the B(2226) separator, sQT for column-and-value pieces, and Param for a filter from only
        /// ApplicantFK and AcademicPeriodFK.
        /// </summary>
        public async static Task<List<AdmissionApplication>> PostNew(AdmissionApplication ItemObj)
        {
            //Begin business validation
            await BusinessLogic.ValidateBeforePost(ItemObj, Utils.CrudAction.Create);
            //End business validation
            string sQ = "", sQP = "", sQT = "", Param = "", Tbl = "";

            // SchoolClassFK goes into sQ, sQP and sQT but not into Param, so it takes no part in
            // the filter passed to I.
            Tbl = valNull(ItemObj.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
            sQ = sQ + global::A.OTWB.B(1699660);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1699691) + Tbl;
            Tbl = valNull(ItemObj.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            Param = Param + global::A.OTWB.B(1654516) + Tbl;
            sQ = sQ + global::A.OTWB.B(1654555);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1654582) + Tbl;
            Tbl = valNull(ItemObj.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            Param = Param + global::A.OTWB.B(1699728) + Tbl;
            sQ = sQ + global::A.OTWB.B(1699777);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1699814) + Tbl;
            Tbl = ItemObj.ApplicationDate.ToDateString();
            Tbl = valNull(Tbl); sQ = sQ + global::A.OTWB.B(1737496);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1737531) + Tbl;
            Tbl = valNull(ItemObj.BillingServiceItemFK.ToString(), true);
            sQ = sQ + global::A.OTWB.B(1679306);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1679351) + Tbl;
            Tbl = valNull(ItemObj.CreatedBy.ToString(), true);
            sQ = sQ + global::A.OTWB.B(1492285);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1492308) + Tbl;
            Tbl = ItemObj.CreatedOn.ToDateString();
            Tbl = valNull(Tbl); sQ = sQ + global::A.OTWB.B(1492337);
            sQP = sQP + global::A.OTWB.B(2226) + Tbl;
            sQT = sQT + global::A.OTWB.B(1492360) + Tbl;

            // The last three columns take fixed values from B instead of from ItemObj, so whatever
            // the caller set there is ignored on insert; the first two share one value.
            Tbl = global::A.OTWB.B(1525); sQ = sQ + global::A.OTWB.B(1492389); sQP = sQP + global::A.OTWB.B(2226) + Tbl; sQT = sQT + global::A.OTWB.B(1492412) + Tbl;
            Tbl = global::A.OTWB.B(1525); sQ = sQ + global::A.OTWB.B(1492441); sQP = sQP + global::A.OTWB.B(2226) + Tbl; sQT = sQT + global::A.OTWB.B(1492464) + Tbl;
            Tbl = global::A.OTWB.B(1534); sQ = sQ + global::A.OTWB.B(1492493); sQP = sQP + global::A.OTWB.B(2226) + Tbl; sQT = sQT + global::A.OTWB.B(1492516) + Tbl;

            // Substring(2) drops the first two characters of sQ, sQP and sQT, and Substring(5) the
            // first five of Param, so each list must begin with its separator.
            return DTO.AdmissionApplication(await I(global::A.OTWB.B(1737572), sQ.Substring(2), sQP.Substring(2), sQT.Substring(2), Param.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Returns the stored row for ItemObj.EntryID once it is confirmed current and editable by
        /// the caller; every failed check is an exception, never a null result.
        /// </summary>
        async public static Task<AdmissionApplication> AdmissionApplication(AdmissionApplication ItemObj)
        {
            var DT = await AdmissionApplication(ItemObj.EntryID);
            if (DT == null) throw new Exception(global::A.OTWB.B(1492669));
            if (DT.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var PrevObj = DT[0];
            // The caller's SysRowVersion must equal the stored one, so a row changed by someone
            // else since it was read is rejected.
            if (!(PrevObj.SysRowVersion == ItemObj.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            // The permission path runs only when UpdatedBy and CreatedBy are both set and differ;
            // editing one's own record, or one with no creator, returns PrevObj at once.
            if (ItemObj.UpdatedBy.HasValue && PrevObj.CreatedBy.HasValue && PrevObj.CreatedBy.Value != ItemObj.UpdatedBy.Value)
            {
                // Finds the Config row linked through the editor's UserData.ConfigFK; if one
                // exists, no further check is made and PrevObj is returned.
                var DTConfig = await DTO.Config("select * from Config where EntryID=(select ConfigFK from UserData where EntryID = " + ItemObj.UpdatedBy.Value.ToString() + ")");
                if (DTConfig == null || DTConfig.Count == 0)
                {
                    var DataUser = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                                                      + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                                                      + global::A.OTWB.B(393186) + PrevObj.CreatedBy.Value.ToString()
                                                      + global::A.OTWB.B(16452) + 1.ToString()
                                                      + global::A.OTWB.B(16477) + 1.ToString());
                    // The BePG query runs only for a creator who is active and not deleted; if the
                    // creator's record is missing or inactive, the edit goes through.
                    if (DataUser != null && DataUser.Count > 0 && DataUser[0].IsActive == true && DataUser[0].IsDeleted == false)
                    {
                        var SecurityCheck = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"select Config.BePG from
                                                                                           UserData
                                                                                           INNER JOIN Config ON UserData.ConfigFK = Config.EntryID
                                                                                           where UserData.EntryID= " + ItemObj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + PrevObj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the query returns no row or its first cell equals the
                        // B(1534) string; any other value lets the edit proceed.
                        if (SecurityCheck == null || SecurityCheck.Rows.Count == 0 || SecurityCheck.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return PrevObj;
        }

        async public static Task<List<AdmissionApplication>> AdmissionApplication()
        {
            return DTO.AdmissionApplication(await V(ErpWeb.Services.Models.AdmissionApplication.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        async public static Task<List<AdmissionApplication>> AdmissionApplication(int EntryID)
        {
            return DTO.AdmissionApplication(await V(global::A.OTWB.B(1737625) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        async public static Task<List<AdmissionApplication>> AdmissionApplication(string FromDate, string ToDate)
        {
            int I;
            // Each bound must equal the B(1525) string ignoring case or parse as an int: "12"
            // passes, "abc" throws. The original text, not the parsed number, goes into the query,
            // and a null argument throws at ToLower.
            if (FromDate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FromDate, out I)) { throw new Exception(global::A.OTWB.B(1654932)); }
            if (ToDate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ToDate, out I)) { throw new Exception(global::A.OTWB.B(1700191)); }
            return DTO.AdmissionApplication(await V(global::A.OTWB.B(1737752) + FromDate + global::A.OTWB.B(1699728) + ToDate));
        }

    }
    #endregion
}
