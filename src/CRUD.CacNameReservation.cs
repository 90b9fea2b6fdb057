/*
 * Reads name reservations and writes name reservation applications. The read methods JOM, KOM,
 * GOM, HOM and IOM build query text from Models.CacNameReservation.ALL or IN constants, pass it to
 * Utils.V, and map the reader through DTO.CacNameReservation. LOM inserts an application, MOM
 * updates only the fields that differ from the row returned by CRUD.A, and NOM deletes by EntryID
 * after CRUD.A. Each of these three first awaits BusinessLogic.ValidateBeforePost with the
 * matching action. OOM inserts through LOM, then fills display fields on the returned item from
 * config, user, bill and order lookups.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CacNameReservation>> JOM(string filter, string column, int value, int start, int count)
        {
            // column is concatenated between IN.F and IN.G without any check in this method, while
            // value is an int formatted with the invariant culture.
            SqlDataReader reader = await Utils.V(Models.CacNameReservation.ALL(filter, start, count) + IN.F + column + IN.G + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CacNameReservation(reader);
        }

        public async static Task<List<CacNameReservation>> KOM(string filter, int start, int count, string condition)
        {
            // The extra condition is appended as raw text after ALL, so IsFilterCondition must
            // accept it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.CacNameReservation.ALL(filter, start, count) + condition);
            return DTO.CacNameReservation(reader);
        }

        public async static Task<List<CacNameReservation>> GOM(int id)
        {
            SqlDataReader reader = await Utils.V(IN.B + id.ToString(CultureInfo.InvariantCulture));
            List<CacNameReservation> root = DTO.CacNameReservation(reader);
            return root;
        }

        public async static Task<List<CacNameReservation>> HOM(string first, string second)
        {
            int result;
            // Each argument is accepted only if its lower-cased text equals IN.Z or it parses as
            // an int; otherwise IN.A or IN.C is thrown, so "12" passes while "12x" fails. result
            // serves only as the TryParse target and is never read.
            if (first.ToLower() != IN.Z && !int.TryParse(first, out result))
            {
                throw new Exception(IN.A);
            }
            if (second.ToLower() != IN.Z && !int.TryParse(second, out result))
            {
                throw new Exception(IN.C);
            }
            // Both checked texts are spliced into the query between IN.D, IN.E and IN.J.
            SqlDataReader reader = await Utils.V(IN.D + first + IN.E + second + IN.J);
            List<CacNameReservation> root = DTO.CacNameReservation(reader);
            return root;
        }

        public async static Task<List<CacNameReservation>> IOM(string filter, int start, int count)
        {
            SqlDataReader reader = await Utils.V(Models.CacNameReservation.ALL(filter, start, count));
            return DTO.CacNameReservation(reader);
        }

        public async static Task<List<CacNameReservationAppn>> LOM(CacNameReservationAppn item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // columns, values and updates grow in step, one fragment per field, while condition
            // collects only ApplicantFK and ApplicationDate as the match condition passed to
            // Utils.I.
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string updates = "";
            value = Utils.valNull(item.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + IN.at + value;
            values = values + IN.au + value;
            columns = columns + IN.ax;
            updates = updates + IN.av + value;
            value = Utils.valNull(Utils.ToDateString(item.ApplicationDate));
            condition = condition + IN.aw + value;
            values = values + IN.au + value;
            columns = columns + IN.bq;
            updates = updates + IN.bs + value;
            // The null-conditional operator keeps a missing IncorporationTypeFK as null, which
            // valNull then receives instead of a number.
            value = Utils.valNull(item.IncorporationTypeFK?.ToString(CultureInfo.InvariantCulture), true);
            values = values + IN.au + value;
            columns = columns + IN.by;
            updates = updates + IN.bt + value;
            value = Utils.valNull(item.BillDetailsFK.ToString(), true);
            values = values + IN.au + value;
            columns = columns + IN.bz;
            updates = updates + IN.bu + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + IN.au + value;
            columns = columns + IN.ca;
            updates = updates + IN.bv + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + IN.au + value;
            columns = columns + IN.cb;
            updates = updates + IN.bw + value;
            // The last three fields take fixed values, IN.Z twice and IN.Y once, so those columns
            // never come from the caller.
            value = IN.Z;
            values = values + IN.au + value;
            columns = columns + IN.cc;
            updates = updates + IN.bx + value;
            value = IN.Z;
            values = values + IN.au + value;
            columns = columns + IN.cd;
            updates = updates + IN.ci + value;
            value = IN.Y;
            values = values + IN.au + value;
            columns = columns + IN.ce;
            updates = updates + IN.cj + value;
            // Substring(2) trims each list's leading separator, and Substring(5) trims the
            // condition's leading fragment before the IN.cg to IN.ch replacement.
            SqlDataReader reader = await Utils.I(IN.cf, columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(IN.cg, IN.ch));
            return DTO.CacNameReservationAppn(reader);
        }

        public async static Task<List<CacNameReservationAppn>> MOM(CacNameReservationAppn item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string updates = "";
            string condition = "";
            string value = "";
            string oldValue = "";
            // old is the row returned by CRUD.A and is the baseline each field below is compared
            // against; any exception from CRUD.A stops the edit.
            CacNameReservationAppn old = await CRUD.A(item);
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + IN.ai + value;
            value = Utils.valNull(item.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            // A field enters updates only when its valNull text differs from the stored one; with
            // only ApplicationDate changed, updates ends up as the IN.bs fragment plus the new
            // date.
            if (value != oldValue)
            {
                updates = updates + IN.av + value;
            }
            value = Utils.valNull(Utils.ToDateString(item.ApplicationDate));
            oldValue = Utils.valNull(Utils.ToDateString(old.ApplicationDate));
            if (value != oldValue)
            {
                updates = updates + IN.bs + value;
            }
            value = Utils.valNull(item.IncorporationTypeFK?.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.IncorporationTypeFK?.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
            {
                updates = updates + IN.bt + value;
            }
            value = Utils.valNull(item.BillDetailsFK.ToString(), true);
            oldValue = Utils.valNull(old.BillDetailsFK.ToString(), true);
            if (value != oldValue)
            {
                updates = updates + IN.bu + value;
            }
            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (value != oldValue)
            {
                updates = updates + IN.bx + value;
            }
            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (value != oldValue)
            {
                updates = updates + IN.ci + value;
            }
            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
            {
                updates = updates + IN.cj + value;
            }
            // No differences means no statement, so null is returned without calling Utils.K.
            if (updates == "")
            {
                return null;
            }
            SqlDataReader reader = await Utils.K(IN.cf, updates.Substring(2), condition.Substring(5).Replace(IN.cg, IN.ch));
            return DTO.CacNameReservationAppn(reader);
        }

        public async static Task<int> NOM(CacNameReservationAppn item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string condition = "";
            string entryID = "";
            // The returned row is ignored; CRUD.A is awaited so that its exceptions stop the
            // delete before Utils.M is called.
            await CRUD.A(item);
            entryID = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = IN.Z;
            }
            condition = condition + IN.ai + entryID;
            // Passes through the int that Utils.M produces.
            int result = await Utils.M(IN.cf, condition.Substring(5).Replace(IN.cg, IN.ch));
            return result;
        }

        public async static Task<CacNameReservationAppn> OOM(CacNameReservationAppn item)
        {
            List<CacNameReservationAppn> list = await CRUD.LOM(item);
            // First throws when LOM returned an empty list; after this line, item is the row read
            // back from the insert, not the argument.
            item = list.First();
            List<Config> list2 = await Utils.A("BackOffice", "NameReservation");
            List<UserData> list3 = await Models.UserData.A();
            item.ApplicantEN = (from i in list
                                where i.EntryID == item.ApplicantFK
                                select i).ToList().FirstOrDefault()
                               .EN;
            // EN is read straight off FirstOrDefault, so an IncorporationTypeFK with no matching
            // config entry throws a NullReferenceException here.
            item.IncorporationTypeEN = (from i in list2
                                        where i.EntryID == item.IncorporationTypeFK
                                        select i).ToList().FirstOrDefault()
                                       .EN;
            UserData u = (from i in list3
                          where i.EntryID == item.CreatedBy
                          select i).ToList().FirstOrDefault();
            // Unlike the EN lookups, the user names fall back to IN.Z when no user in list3
            // matches.
            item.CreatedByName = ((u == null) ? IN.Z : u.FullName);
            u = (from i in list3
                 where i.EntryID == item.UpdatedBy
                 select i).ToList().FirstOrDefault();
            item.UpdatedByName = ((u == null) ? IN.Z : u.FullName);
            // The bill description is taken from the bill table's EN value through
            // Utils.getVal(root, "EN", 0).
            DataTable root = await Models.BillDetails.ALL(item.BillDetailsFK);
            item.BillDetailsDesc = Utils.getVal(root, "EN", 0);
            root = await Order.ALL(0, item.EntryID, item.ApplicantFK, item.ApplicantEN, null, null, null, null, 0, 0, false, 0, false);
            // HasOrder is true when the order query for this reservation and applicant returns at
            // least one row.
            item.HasOrder = ((root.Rows.Count > 0) ? true : false);
            return item;
        }
    }
}
