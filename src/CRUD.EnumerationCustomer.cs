/*
 * Edits, deletes, verifies and reads EnumerationCustomer rows, with Utils aliased as D50. Edit and
 * delete both run BusinessLogic.ValidateBeforePost and then EnumerationCustomerVerify, which
 * reloads the stored row, rejects a stale SysRowVersion, and may refuse a change made by someone
 * other than the creator. Edit compares each field's new and stored forms and sends only the
 * changed ones. The reads build query text from OTWB.B fragments plus numbers or vetted filters,
 * pass it to D50.V, and convert the result with DTO.EnumerationCustomer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using D50 = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EnumerationCustomer>> EnumerationCustomerEdit(EnumerationCustomer o)
        {
            await BusinessLogic.ValidateBeforePost(o, D50.CrudAction.Edit);
            // c1 collects assignments for the changed columns only, and c2 holds the key
            // condition.
            var c1 = ""; var c2 = ""; string newValue, oldValue;
            // Verify must run before the diff because it supplies the stored values, and its
            // exceptions stop the edit.
            var old = await EnumerationCustomerVerify(o);
            // EntryID goes only into the key condition and is never offered as a changed column.
            newValue = o.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            c2 += global::A.OTWB.B(1492638) + newValue;
            newValue = o.EnumerationAreaFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = old.EnumerationAreaFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Both sides pass through the same valNull and ToDateString calls, so equal values
            // produce equal text. For example, if only Notes differs, c1 ends up with a single
            // fragment. CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            if (newValue != oldValue) c1 += global::A.OTWB.B(1764425) + newValue;
            newValue = o.CustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = old.CustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) c1 += global::A.OTWB.B(1498208) + newValue;
            newValue = o.DateEnumerated.ToDateString().valNull();
            oldValue = old.DateEnumerated.ToDateString().valNull();
            if (newValue != oldValue) c1 += global::A.OTWB.B(1764503) + newValue;
            newValue = o.Notes.valNull();
            oldValue = old.Notes.valNull();
            if (newValue != oldValue) c1 += global::A.OTWB.B(1493964) + newValue;
            newValue = o.UpdatedBy.ToString().valNull(true);
            oldValue = old.UpdatedBy.ToString().valNull(true);
            if (newValue != oldValue) c1 += global::A.OTWB.B(1492412) + newValue;
            newValue = o.UpdatedOn.ToDateString().valNull();
            oldValue = old.UpdatedOn.ToDateString().valNull();
            if (newValue != oldValue) c1 += global::A.OTWB.B(1492464) + newValue;
            newValue = o.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = old.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) c1 += global::A.OTWB.B(1492516) + newValue;
            // When nothing differs, null is returned and D50.K is never called, so callers must
            // handle null.
            if (c1 == "") return null;
            // c1 loses its first two characters and c2 its first five. The OTWB.B Replace is
            // applied only to the key condition.
            var sqr = await D50.K(global::A.OTWB.B(1764542), c1.Substring(2), c2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.EnumerationCustomer(sqr);
        }

        public static async Task<int> EnumerationCustomerDelete(EnumerationCustomer o)
        {
            await BusinessLogic.ValidateBeforePost(o, D50.CrudAction.Delete);
            var c2 = ""; string id;
            // The verify result is discarded here; the call only lets its exceptions block the
            // delete.
            await EnumerationCustomerVerify(o);
            id = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = global::A.OTWB.B(1525);
            c2 += global::A.OTWB.B(1492638) + id;
            // The int result of D50.M is returned as it comes.
            return await D50.M(global::A.OTWB.B(1764542), c2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public static async Task<EnumerationCustomer> EnumerationCustomerVerify(EnumerationCustomer o)
        {
            // The stored row is reloaded by EntryID, and anything other than exactly one row
            // throws.
            List<EnumerationCustomer> xo = await EnumerationCustomer(o.EntryID);
            if (xo is null || xo.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            // A mismatched SysRowVersion means another write came first, so the change is refused.
            var x = xo[0]; if (x.SysRowVersion != o.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (o.UpdatedBy.HasValue && x.CreatedBy.HasValue && x.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // Any Config row found for the updater ends the checks and returns the stored row.
                var LG = await DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (LG == null || LG.Count == 0)
                {
                    // The UserData lookup combines the current session's user and session values,
                    // each read with OTWB.B(1525) given to GetSessionValue, with the creator's id
                    // and two flags appended as the literal 1.
                    var jk = await DTO.UserData(global::A.OTWB.B(393123) +
                                                D50.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                                global::A.OTWB.B(16392) +
                                                D50.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                                global::A.OTWB.B(393186) + x.CreatedBy.Value + global::A.OTWB.B(16452) + 1 +
                                                global::A.OTWB.B(16477) + 1);
                    // Only an active, undeleted first row leads to the scalar check; otherwise the
                    // stored row is returned.
                    if (jk != null && jk.Count > 0 && jk[0].IsActive == true && jk[0].IsDeleted == false)
                    {
                        // The scalar query receives the updater id, then the creator id. An empty
                        // result, or a first cell equal to the OTWB.B(1534) string, throws.
                        var sh = await D50.GetDTAsync(global::A.OTWB.B(1492892) +
                                    o.UpdatedBy.Value + global::A.OTWB.B(2226) + x.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                        if (sh is null || sh.Rows.Count == 0 || sh.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return x;
        }
        public static async Task<List<EnumerationCustomer>> EnumerationCustomerAll()
        {
            // Uses an empty filter and the default page number and size.
            var sqr = await D50.V(ErpWeb.Services.Models.EnumerationCustomer.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.EnumerationCustomer(sqr);
        }

        public static async Task<List<EnumerationCustomer>> EnumerationCustomer(int EntryID)
        {
            var sqr = await D50.V($"{A.OTWB.B(1764593)}{EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.EnumerationCustomer(sqr);
        }
        public static async Task<List<EnumerationCustomer>> EnumerationCustomerByID(string EntryID)
        {
            // EntryID must equal the OTWB.B(1525) string, ignoring case, or parse as an int. The
            // parsed value is unused and the raw string is appended. A null EntryID throws at
            // ToLower.
            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out int MasterEntryID))
            {
                throw new Exception(global::A.OTWB.B(1562533));
            }
            var sqr = await D50.V(global::A.OTWB.B(1764718) + EntryID);
            return DTO.EnumerationCustomer(sqr);
        }
        public static async Task<List<EnumerationCustomer>> EnumerationCustomerAll(string ContainerNbr, int Skip, int Take)
        {
            // ContainerNbr, Skip and Take go to EnumerationCustomer.ALL unchanged.
            var sqr = await D50.V(ErpWeb.Services.Models.EnumerationCustomer.ALL(ContainerNbr, Skip, Take));
            return DTO.EnumerationCustomer(sqr);
        }
        public static async Task<List<EnumerationCustomer>> EnumerationCustomerAll(string ContainerNbr, string Filter, int UserEntryID, int Skip, int Take)
        {
            // Filter is vetted by IsFilterCondition before it is spliced in, and UserEntryID
            // follows as an invariant-culture number.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var sqr = await D50.V(ErpWeb.Services.Models.EnumerationCustomer.ALL(ContainerNbr, Skip, Take) + global::A.OTWB.B(1493668) + Filter + global::A.OTWB.B(1493675) + UserEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EnumerationCustomer(sqr);
        }

        public static async Task<List<EnumerationCustomer>> EnumerationCustomerAll(string ContainerNbr, int Skip, int Take, string Filter)
        {
            // Filter is appended directly after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var sqr = await D50.V(ErpWeb.Services.Models.EnumerationCustomer.ALL(ContainerNbr, Skip, Take) + Filter);
            {
                return DTO.EnumerationCustomer(sqr);
            }
        }
    }
}
