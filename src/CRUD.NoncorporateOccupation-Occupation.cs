/*
 * Reads, creates and updates NoncorporateOccupation and Occupation rows by joining text pieces
 * from OTWB.B with entity values into SQL, passing the text to Utils.V, I, K or GetDTAsync, and
 * mapping results with DTO converters. NoncorporateOccupationCheck loads the stored row through
 * the EntryID overload, then applies a version check and a layered permission check. Occupation
 * and OccupationUpdate validate first; the update compares new values with a row from CRUD.Update
 * and sends only changed columns. Each catch block clears its locals and rethrows with a bare
 * throw, which keeps the original stack trace.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, or throws when the lookup does not give exactly one row or when
        /// SysRowVersion differs from the caller's copy.
        /// </summary>
        public static async System.Threading.Tasks.Task<NoncorporateOccupation> NoncorporateOccupationCheck(NoncorporateOccupation C)
        {
            List<NoncorporateOccupation> a = null; NoncorporateOccupation U = null;
            try
            {
                a = await NoncorporateOccupation(C.EntryID);
                if (a == null || !(a.Count == 1)) { throw (new Exception(OTWB.B(1492669))); }
                U = a[0];
                if (!(U.SysRowVersion == C.SysRowVersion)) { throw (new Exception(OTWB.B(1492740))); }
                // Permission checks run only when UpdatedBy and CreatedBy are both set and differ;
                // the comparisons work on the nullable values.
                if (C.UpdatedBy != null && U.CreatedBy != null && U.CreatedBy != C.UpdatedBy)
                {
                    var o = await DTO.Config(OTWB.B(14533) + C.UpdatedBy + OTWB.B(14705));
                    // A non-empty Config result ends the checks and the row is returned.
                    if (o == null || o.Count == 0)
                    {
                        var t = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(393186) + U.CreatedBy + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                        // The last check throws only when an active, undeleted user was found and
                        // the first cell from GetDTAsync differs from OTWB.B(1534); when no user
                        // is found, the row is returned.
                        if (t != null && t.Count > 0 && t[0].IsActive && !t[0].IsDeleted)
                        {
                            var k = await Utils.GetDTAsync(OTWB.B(1492892) + C.UpdatedBy + OTWB.B(2226) + U.CreatedBy + OTWB.B(1492969));
                            if (k == null || k.Rows.Count == 0 || k.Rows[0][0].ToString() != OTWB.B(1534)) { throw (new Exception(OTWB.B(1492988))); }
                        }
                    }
                }
                return U;
            }
            catch (Exception u)
            {
                // throw; rethrows the caught exception unchanged after the locals are cleared.
                a = null; U = null;
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<NoncorporateOccupation>> NoncorporateOccupation()
        {
            try
            {
                // Uses empty search text with the default page number and page size.
                var a = await Utils.V(Models.NoncorporateOccupation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.NoncorporateOccupation(a);
            }
            catch (Exception a)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<NoncorporateOccupation>> NoncorporateOccupation(int EntryID)
        {
            try
            {
                // EntryID is formatted with the invariant culture before it is joined to the query
                // text.
                var a = await Utils.V(OTWB.B(2006645) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.NoncorporateOccupation(a);
            }
            catch (Exception a)
            {
                throw;
            }
        }
        /// <summary>
        /// Each argument must equal OTWB.B(1525) after lowercasing or else parse: userText and
        /// pageSize as int, pageNumber as DateTime. Any other value throws before a query is built.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NoncorporateOccupation>> NoncorporateOccupation(string userText, string pageSize, string pageNumber)
        {
            int userInt; DateTime userDate;
            try
            {
                if (userText.ToLower() != OTWB.B(1525) && !int.TryParse(userText, out userInt))
                {
                    throw new Exception(OTWB.B(1617408));
                }
                if (pageSize.ToLower() != OTWB.B(1525) && !int.TryParse(pageSize, out userInt))
                {
                    throw new Exception(OTWB.B(2006777));
                }
                if (pageNumber.ToLower() != OTWB.B(1525) && !DateTime.TryParse(pageNumber, out userDate))
                {
                    throw new Exception(OTWB.B(1495405));
                }
                // The checked texts are placed unchanged between the fixed pieces.
                var a = await Utils.V(OTWB.B(2006862) + userText + OTWB.B(2006419) + pageSize + OTWB.B(1494544) + pageNumber);
                return DTO.NoncorporateOccupation(a);
            }
            catch (Exception a)
            {
                throw;
            }
        }

        /// <summary>
        /// ALL takes the page number before the page size, so the arguments are passed in the
        /// reverse of this method's parameter order.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NoncorporateOccupation>> NoncorporateOccupation(string userText, int pageSize, int pageNumber)
        {
            try
            {
                var a = await Utils.V(Models.NoncorporateOccupation.ALL(userText, pageNumber, pageSize));
                return DTO.NoncorporateOccupation(a);
            }
            catch (Exception a)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<NoncorporateOccupation>> NoncorporateOccupation(string userText, int pageSize, int pageNumber, string extraConditions)
        {
            // The IsFilterCondition check sits outside the try, and extraConditions is appended
            // unchanged once it passes.
            if (!IsFilterCondition(extraConditions)) throw new Exception("Invalid filter");
            try
            {
                var a = await Utils.V(Models.NoncorporateOccupation.ALL(userText, pageNumber, pageSize) + extraConditions);
                return DTO.NoncorporateOccupation(a);
            }
            catch (Exception a)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<NoncorporateOccupation>> NoncorporateOccupationAudit(string userText, string keyField, int keyValue, int pageSize, int pageNumber)
        {
            // keyField must pass IsColumnName before it is placed between fixed pieces; keyValue
            // is an int formatted with the invariant culture.
            if (!IsColumnName(keyField)) throw new ArgumentException("Invalid column name.", nameof(keyField));
            try
            {
                var a = await Utils.V(Models.NoncorporateOccupation.ALL(userText, pageNumber, pageSize) + OTWB.B(1493668) + keyField + OTWB.B(1493675) + keyValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.NoncorporateOccupation(a);
            }
            catch (Exception a)
            {
                throw;
            }
        }


        public static async System.Threading.Tasks.Task<List<Occupation>> Occupation(Occupation C)
        {
            string fldlist, vallist, now, user, remote;

            try
            {
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

                fldlist = ""; vallist = "";
                now = ""; user = ""; remote = "";
                // Each field adds its value to user, a column piece to vallist and a piece plus
                // value to now. Only OccupationName also feeds fldlist, which becomes the last
                // argument to I.
                remote = Utils.valNull(C.OccupationName); fldlist += OTWB.B(2007008) + remote; user += OTWB.B(2226) + remote; vallist += OTWB.B(2007053); now += OTWB.B(2007086) + remote;
                remote = Utils.valNull(C.CreatedBy.ToString(), true); user += OTWB.B(2226) + remote; vallist += OTWB.B(1492285); now += OTWB.B(1492308) + remote;
                remote = Utils.valNull(C.CreatedOn.ToDateString()); user += OTWB.B(2226) + remote; vallist += OTWB.B(1492337); now += OTWB.B(1492360) + remote;
                // The last three values are fixed pieces from OTWB.B and are not taken from C.
                remote = OTWB.B(1525); user += OTWB.B(2226) + remote; vallist += OTWB.B(1492389); now += OTWB.B(1492412) + remote;
                remote = OTWB.B(1525); user += OTWB.B(2226) + remote; vallist += OTWB.B(1492441); now += OTWB.B(1492464) + remote;
                remote = OTWB.B(1534); user += OTWB.B(2226) + remote; vallist += OTWB.B(1492493); now += OTWB.B(1492516) + remote;

                // Substring(2) and Substring(5) cut the leading characters of the first piece
                // added to each string, so those piece lengths and the cut lengths must stay
                // matched.
                var D = await Utils.I(OTWB.B(2007125), vallist.Substring(2), user.Substring(2), now.Substring(2), fldlist.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.Occupation(D);
            }
            catch (Exception E)
            {
                vallist = null; fldlist = null; remote = null; user = null; now = null;
                throw;
            }
        }

        public static async System.Threading.Tasks.Task<List<Occupation>> OccupationUpdate(Occupation C)
        {
            string now, where, fldlist, old; Occupation DB;

            try
            {
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

                now = ""; where = ""; fldlist = ""; old = "";
                // The row from CRUD.Update is the baseline that each new value is compared
                // against.
                DB = await CRUD.Update(C);
                where = where + OTWB.B(1492638) + Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                fldlist = Utils.valNull(C.OccupationName);
                old = Utils.valNull(DB.OccupationName);
                if (fldlist != old) { now += OTWB.B(2007086) + fldlist; }
                fldlist = Utils.valNull(C.UpdatedBy.ToString(), true);
                old = Utils.valNull(DB.UpdatedBy.ToString(), true);
                if (fldlist != old) { now += OTWB.B(1492412) + fldlist; }
                fldlist = Utils.valNull(C.UpdatedOn.ToDateString());
                old = Utils.valNull(DB.UpdatedOn.ToDateString());
                if (fldlist != old) { now += OTWB.B(1492464) + fldlist; }
                fldlist = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                old = Utils.valNull(DB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (fldlist != old) { now += OTWB.B(1492516) + fldlist; }
                // When nothing differs, null is returned before K is called.
                if (now == "") { return null; }

                // K receives the table piece, the changed columns without their first two
                // characters, and the EntryID condition without its first five.
                var D = await Utils.K(OTWB.B(2007125), now.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

                return DTO.Occupation(D);
            }
            catch (Exception E)
            {
                now = null; where = null; fldlist = null; old = null; DB = null;
                throw;
            }
        }
    }
}
