/*
 * Reads courier phone rows, and creates, updates and deletes courier street rows by building SQL
 * fragments as strings. The phone overloads pass text from A.OTWB.B or CourierPhone.ALL to Utils.V
 * and map the reader through DTO.CourierPhone. Post, Put and Del each first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Put and Del then load the stored
 * row through the private CourierStreet(CourierStreet) overload, which enforces the row-version
 * match and the cross-user rights check before any write. Put sends only the columns whose values
 * differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CourierPhone>> CourierPhone(string enty)
        {
            // enty is appended as given to the text from A.OTWB.B(1527666).
            SqlDataReader dr = await Utils.V(A.OTWB.B(1527666) + enty);
            return DTO.CourierPhone(dr);
        }

        public static async Task<List<CourierPhone>> CourierPhone(string enty, int ID, int skip)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierPhone.ALL(enty, ID, skip));
            return DTO.CourierPhone(dr);
        }

        public static async Task<List<CourierPhone>> CourierPhone(string enty, int ID, int skip, String whereANDRaw)
        {
            // whereANDRaw must pass IsFilterCondition or the call throws before Utils.V. Accepted
            // text follows ALL's output unchanged.
            if (!IsFilterCondition(whereANDRaw)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierPhone.ALL(enty, ID, skip) + whereANDRaw);
            return DTO.CourierPhone(dr);
        }

        public static async Task<List<CourierPhone>> CourierPhone(string enty, string field, int cnt, int ID, int skip)
        {
            // field is placed into the query as a bare identifier, so it must pass IsColumnName.
            // cnt is formatted with the invariant culture.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierPhone.ALL(enty, ID, skip) + A.OTWB.B(1493668) + field + A.OTWB.B(1493675) + cnt.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierPhone(dr);
        }

        /// <summary>
        /// Builds four strings in step: f1 is the column list, f2 the value list, f3 the column =
        /// value pairs and whr an AND-joined match condition. Every piece starts with a separator
        /// that is cut off at the call to Utils.I.
        /// </summary>
        public static async Task<List<CourierStreet>> CourierStreetPost(CourierStreet obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string whr = "";
            string f1 = "";
            string f2 = "";
            string f3 = "";

            string _AddressTownFK = ErpWeb.Services.MyCode.Utils.valNull(obj.AddressTownFK.ToString(), true);
            f1 += " ,AddressTownFK";
            f2 += " ," + _AddressTownFK;
            f3 += " ,AddressTownFK = " + _AddressTownFK;
            // Only AddressTownFK and StreetAreaName add to whr, so the match condition handed to
            // Utils.I uses just these two columns. ZipCode and the audit columns are left out of
            // it.
            whr += " AND AddressTownFK = " + _AddressTownFK;

            string _StreetAreaName = ErpWeb.Services.MyCode.Utils.valNull(obj.StreetAreaName);
            f1 += " ,StreetAreaName";
            f2 += " ," + _StreetAreaName;
            f3 += " ,StreetAreaName = " + _StreetAreaName;
            whr += " AND StreetAreaName = " + _StreetAreaName;

            string _ZipCode = ErpWeb.Services.MyCode.Utils.valNull(obj.ZipCode);
            f1 += " ,ZipCode";
            f2 += " ," + _ZipCode;
            f3 += " ,ZipCode = " + _ZipCode;

            string _CreatedBy = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);  //created by is the posting user only, no session 
            f1 += " ,CreatedBy";
            f2 += " ," + _CreatedBy;
            f3 += A.OTWB.B(1492308) + _CreatedBy;

            string _CreatedOn = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            f1 += " ,CreatedOn";
            f2 += " ," + _CreatedOn;
            f3 += A.OTWB.B(1492360) + _CreatedOn;

            // UpdatedBy and UpdatedOn take the fixed text from A.OTWB.B(1525), and IsDeleted takes
            // the text from B(1534), instead of values from obj. A new row therefore ignores those
            // input properties.
            string _UpdatedBy = A.OTWB.B(1525);
            f1 += " ,UpdatedBy";
            f2 += " ," + _UpdatedBy;
            f3 += " ,UpdatedBy = " + _UpdatedBy;

            string _UpdatedOn = A.OTWB.B(1525);
            f1 += " ,UpdatedOn";
            f2 += " ," + _UpdatedOn;
            f3 += " ,UpdatedOn = " + _UpdatedOn;

            string _IsDeleted = A.OTWB.B(1534);
            f1 += " ,IsDeleted";
            f2 += " ," + _IsDeleted;
            f3 += " ,IsDeleted = " + _IsDeleted;


            // Substring(2) drops the leading " ," of f1, f2 and f3, and Substring(5) drops the
            // leading " AND " of whr. For example, if _AddressTownFK were 7, " AND AddressTownFK =
            // 7 AND StreetAreaName = ..." becomes "AddressTownFK = 7 AND ...". The Replace then
            // swaps the B(1492606) text for the B(1492621) text in the condition.
            SqlDataReader dr = await Utils.I(A.OTWB.B(1528045), f1.Substring(2), f2.Substring(2), f3.Substring(2), whr.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.CourierStreet(dr);

        }

        /// <summary>
        /// The stored row from the private loader is the baseline for the update. For each column,
        /// the new and stored values are formatted the same way and compared as strings, and only
        /// differing columns are added to f as " ,col = value". EntryID is used only to form the
        /// WHERE condition.
        /// </summary>
        public static async Task<List<CourierStreet>> CourierStreetPut(CourierStreet obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string whr = "";
            string f = "";

            // The loader throws if the row is missing, its SysRowVersion differs or the rights
            // check fails. In any of those cases no update is attempted.
            CourierStreet oobj = await CourierStreet(obj);
            CourierStreet dbobj = oobj;
            oobj = null;

            string _EntryID = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whr += " AND EntryID = " + _EntryID;


            string _AddressTownFK = ErpWeb.Services.MyCode.Utils.valNull(obj.AddressTownFK.ToString(), true);
            string _AddressTownFKDB = ErpWeb.Services.MyCode.Utils.valNull(dbobj.AddressTownFK.ToString(), true);
            if (_AddressTownFK != _AddressTownFKDB) f = f + " ,AddressTownFK = " + _AddressTownFK;

            string _StreetAreaName = ErpWeb.Services.MyCode.Utils.valNull(obj.StreetAreaName);
            string _StreetAreaNameDB = ErpWeb.Services.MyCode.Utils.valNull(dbobj.StreetAreaName);
            if (_StreetAreaName != _StreetAreaNameDB) f = f + " ,StreetAreaName = " + _StreetAreaName;

            string _ZipCode = ErpWeb.Services.MyCode.Utils.valNull(obj.ZipCode);
            string _ZipCodeDB = ErpWeb.Services.MyCode.Utils.valNull(dbobj.ZipCode);
            if (_ZipCode != _ZipCodeDB) f = f + " ,ZipCode = " + _ZipCode;

            string _UpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            string _UpdatedByDB = ErpWeb.Services.MyCode.Utils.valNull(dbobj.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like the other columns, so a request that
            // differs only in these audit values still produces an update.
            if (_UpdatedBy != _UpdatedByDB) f = f + " ,UpdatedBy = " + _UpdatedBy;

            string _UpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            string _UpdatedOnDB = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(dbobj.UpdatedOn));
            if (_UpdatedOn != _UpdatedOnDB) f = f + " ,UpdatedOn = " + _UpdatedOn;

            string _IsDeleted = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string _IsDeletedDB = ErpWeb.Services.MyCode.Utils.valNull(dbobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_IsDeleted != _IsDeletedDB) f = f + " ,IsDeleted = " + _IsDeleted;


            // When no column differs, the method returns null instead of a list and sends nothing
            // to Utils.K, so callers must handle null.
            if (f == "") return null;

            SqlDataReader dr = await Utils.K(A.OTWB.B(1528045), f.Substring(2), whr.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.CourierStreet(dr);
        }

        /// <summary>
        /// Validates the object, then loads the stored row so the version and rights checks run
        /// before deletion. It then sends "EntryID = id" as the condition to Utils.M and returns
        /// the count it gives back.
        /// </summary>
        public static async Task<int> CourierStreetDel(CourierStreet obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string whr = "";
            string csdb;
            CourierStreet oobj = await CourierStreet(obj);
            CourierStreet dbobj = oobj;
            oobj = null;

            csdb = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(csdb)) csdb = A.OTWB.B(1525);
            whr = whr + " AND EntryID = " + csdb;


            int cnt = await Utils.M(A.OTWB.B(1528045), whr.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return cnt;
        }

        /// <summary>
        /// Fetches by EntryID and requires exactly one row; zero rows and several rows both throw
        /// with the B(1492669) text.
        /// </summary>
        private static async Task<CourierStreet> CourierStreet(CourierStreet ObjIn)
        {
            List<CourierStreet> objs = await CourierStreet(ObjIn.EntryID);
            if (objs == null || objs.Count != 1) throw new Exception(A.OTWB.B(1492669));
            CourierStreet obj = objs[0];

            // The caller's SysRowVersion must equal the stored one, so an edit based on a stale
            // read throws before any write.
            if (!(obj.SysRowVersion == ObjIn.SysRowVersion)) throw new Exception(A.OTWB.B(1492740));
            

            // table based rights: for a record created by another user, check edit rights of the logged in user
            // admin users bypass the check
            if (ObjIn.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != ObjIn.UpdatedBy.Value)
            {

                // Check if edit rights
                List<Config> cAdmin = await DTO.Config(A.OTWB.B(14533) + ObjIn.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // A null or empty Config result means the updater is not treated as admin, and the
                // user-rights queries below run.
                if (cAdmin == null || cAdmin.Count == 0)
                {

                    // rightcode edit 
                    List<UserData> ages = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + obj.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // The DataTable check runs only when the session user lookup returns a first
                    // row that is active and not deleted. If no such row comes back, the stored
                    // row is returned without throwing.
                    if (ages != null && ages.Count > 0 && ages[0].IsActive && !ages[0].IsDeleted)
                    {

                        DataTable age = await Utils.GetDTAsync(A.OTWB.B(1492892) + ObjIn.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + obj.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);

                        // A null table, zero rows, or a first cell equal to the B(1534) text all
                        // count as no edit right and throw.
                        if (age == null || age.Rows.Count == 0 || (age.Rows[0][0].ToString() == A.OTWB.B(1534))) throw new Exception(A.OTWB.B(1492988));
                        age = null;

                    }
                    ages = null;

                }
            }

            return obj;
        }
    }
}
