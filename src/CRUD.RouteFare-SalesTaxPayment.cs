/*
 * Reads RouteFare and SalesTaxPayment rows, and inserts, updates and deletes SalesTaxPayment rows
 * by assembling SQL text. Update and Delete first call CheckForUpdate, which reloads the row by
 * EntryID through SalesTaxPayment(int). It throws for a missing or version-mismatched row and may
 * run a cross-user rights query before it returns the stored row. Update compares that row field
 * by field with the incoming item and sends only the changed assignments. The write methods take
 * the table name from item.GetType().Name, and every read passes its SqlDataReader to a DTO
 * converter.
 */
using Microsoft.SqlServer.Server;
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
        internal static async Task<List<RouteFare>> RouteFare(string filter, int pageNo, int pageSize, string suffix)
        {
            // IsFilterCondition checks the suffix before any query is built. The suffix is then
            // appended to the RouteFare.ALL text as given.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader rs = (await Utils.V(ErpWeb.Services.Models.RouteFare.ALL(filter, pageNo, pageSize) + suffix));
            return DTO.RouteFare(rs);
        }


        public static async Task<List<SalesTaxPayment>> Insert(SalesTaxPayment item)
        {
            try
            {
                // Cols collects column names, ed the values, ee the Name = value pairs and Vals an
                // AND-joined condition. Each entry starts with a separator that is cut off at the
                // call.
                string Cols = "";
                string Vals = "";
                string Val = "";
                string ed = "";
                string ee = "";
                Val = Utils.valNull(item.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
                // Only VatFilingFK and PaymentRef are added to the Vals condition.
                Vals += " AND VatFilingFK = " + Val;
                ed += ", " + Val;
                Cols += ",VatFilingFK";
                ee += ", VatFilingFK = " + Val;

                Val = Utils.valNull(item.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
                ed += ", " + Val;
                Cols += ",AmountPaid";
                ee += ", AmountPaid = " + Val;

                Val = Utils.valNull(Utils.ToDateString(item.PaymentDate));
                ed += ", " + Val;
                Cols += ",PaymentDate";
                ee += ", PaymentDate = " + Val;

                Val = Utils.valNull(item.PaymentRef);
                Vals += " AND PaymentRef = " + Val;
                ed += ", " + Val;
                Cols += ",PaymentRef";
                ee += ", PaymentRef = " + Val;

                Val = Utils.valNull(item.ReceiptRef);
                ed += ", " + Val;
                Cols += ",ReceiptRef";
                ee += ", ReceiptRef = " + Val;

                Val = Utils.valNull(item.CreatedBy.ToString(), true);
                ed += ", " + Val;
                Cols += ",CreatedBy";
                ee += ", CreatedBy = " + Val;

                Val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
                ed += ", " + Val;
                Cols += ",CreatedOn";
                ee += ", CreatedOn = " + Val;

                // IsActive is always inserted as 1, and IsDeleted and Testdata as 0, whatever the
                // item holds.
                Val = "1";
                ed += ", " + Val;
                Cols += ",IsActive";
                ee += ", IsActive = " + Val;

                Val = "0";
                ed += ", " + Val;
                Cols += ",IsDeleted";
                ee += ", IsDeleted = " + Val;

                Val = "0";
                ed += ", " + Val;
                Cols += ",Testdata";
                ee += ", Testdata = " + Val;
                // Cols entries start with ",", so Substring(1) is used. ed and ee entries start
                // with ", ", so Substring(2) is used, and Vals starts with " AND ", so
                // Substring(5) is used. In the condition, each two-quote pair '' is then replaced
                // by null.
                SqlDataReader rs = (await Utils.I(item.GetType().Name, Cols.Substring(1), ed.Substring(2), ee.Substring(2), Vals.Substring(5).Replace("''", "null")));
                return DTO.SalesTaxPayment(rs);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<SalesTaxPayment>> Update(SalesTaxPayment item, int option)
        {
            try
            {
                string Cols = "";
                string Vals = "";
                string newVal = "";
                string oldVal = "";
                // CheckForUpdate throws for a missing, stale or refused row. The stored row it
                // returns is the baseline for the comparisons below.
                SalesTaxPayment checkedItem = await CheckForUpdate(item);
                SalesTaxPayment current = checkedItem;
                checkedItem = null;

                // EntryID feeds only the WHERE text and never the SET list. Its leading space is
                // removed by Substring(1) at the call.
                newVal = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
                Vals += " EntryID=" + newVal;
                newVal = Utils.valNull(item.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(current.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
                // An assignment is added only when the rendered text differs. For example,
                // VatFilingFK going from 3 to 4 adds ",VatFilingFK = 4".
                if (newVal != oldVal) Cols += ",VatFilingFK = " + newVal;
                newVal = Utils.valNull(item.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(current.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
                if (newVal != oldVal) Cols += ",AmountPaid = " + newVal;
                newVal = Utils.valNull(Utils.ToDateString(item.PaymentDate));
                oldVal = Utils.valNull(Utils.ToDateString(current.PaymentDate));
                if (newVal != oldVal) Cols += ",PaymentDate = " + newVal;
                newVal = Utils.valNull(item.PaymentRef);
                oldVal = Utils.valNull(current.PaymentRef);
                if (newVal != oldVal) Cols += ",PaymentRef = " + newVal;
                newVal = Utils.valNull(item.ReceiptRef);
                oldVal = Utils.valNull(current.ReceiptRef);
                if (newVal != oldVal) Cols += ",ReceiptRef = " + newVal;
                newVal = Utils.valNull(item.UpdatedBy.ToString(), true);
                oldVal = Utils.valNull(current.UpdatedBy.ToString(), true);
                if (newVal != oldVal) Cols += ",UpdatedBy = " + newVal;
                newVal = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
                oldVal = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
                if (newVal != oldVal) Cols += ",UpdatedOn = " + newVal;
                newVal = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (newVal != oldVal) Cols += ",IsDeleted = " + newVal;

                // When no field differs, null is returned and no write is made, so callers must
                // handle null.
                if (Cols == "")
                    return null;

                SqlDataReader rs = (await Utils.K(item.GetType().Name, Cols.Substring(1), Vals.Substring(1).Replace("''", "null")));
                return DTO.SalesTaxPayment(rs);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<int> Delete(SalesTaxPayment item)
        {
            try
            {
                string setCondition = "";
                string pkey = "";

                // CheckForUpdate is awaited for its checks. Only item.EntryID shapes the delete
                // condition.
                SalesTaxPayment checkedItem = await CheckForUpdate(item);
                SalesTaxPayment current = checkedItem;
                checkedItem = null;
                pkey = item.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(pkey)) pkey = "null";
                setCondition += " EntryID=" + pkey;

                // Substring(1) drops the leading space, giving for example "EntryID=12". The
                // affected count from Utils.M is returned.
                int affected = await Utils.M(item.GetType().Name, setCondition.Substring(1).Replace("''", "null"));
                return affected;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the stored row only when exactly one row has the item's EntryID and its
        /// SysRowVersion equals the item's; otherwise it throws. The cross-user check runs only
        /// when the item's UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        public static async Task<SalesTaxPayment> CheckForUpdate(SalesTaxPayment item)
        {
            try
            {
                List<SalesTaxPayment> rs = await SalesTaxPayment(item.EntryID);
                SalesTaxPayment o = null;

                if (rs == null || rs.Count != 1)
                    throw new Exception("milania aa158c3d-9585-492b-a977-a4fe68e6791c");
                else
                {
                    o = rs[0];
                    if (o.SysRowVersion != item.SysRowVersion)
                        throw new Exception("milania 958cf043-8d16-4ca9-b353-1d2b6d9c7b35");
                    else
                    {
                        if (
                            item.UpdatedBy != null &&
                            o.CreatedBy != null &&
                            (o.CreatedBy.Value != item.UpdatedBy.Value)
                            )
                        {
                            // The creator's user record is looked up with the session's user id
                            // and session id. Either one is sent as the text null when it is
                            // absent.
                            List<UserData> ud = await DTO.UserData("UserAccessibleCompany(Entryid=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",SessionId= " + Utils.GetSessionValue(Sessions.SessionID, "null") + ",ForUserEntryID= " + o.CreatedBy.Value.ToString() + ",OnlyApproved=" + 1.ToString() + ",OnlyActive=" + 1.ToString());
                            // The rights function is called only when the creator is found, active
                            // and not deleted. Otherwise the row is returned with no further
                            // check.
                            if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                            {
                                DataTable dt = await Utils.GetDTAsync("SELECT  dbo.RFC_IsDataDimentionsEqual(" + item.UpdatedBy.Value.ToString() + "," + o.CreatedBy.Value.ToString() + ")", false, "", "");
                                // An empty result and the value "1" both throw. For example,
                                // UpdatedBy 7 and CreatedBy 3 run RFC_IsDataDimentionsEqual(7,3),
                                // and a result of 0 lets the row through.
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                                {
                                    throw new Exception("milania 45506c76-eb06-4e79-8a61-dc54006223f0");
                                }
                                dt = null;
                            }
                            ud = null;
                        }
                    }
                }
                return o;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Unfiltered read using Utils' default page number and page size.
        /// </summary>
        public static async Task<List<SalesTaxPayment>> SalesTaxPayment()
        {
            SqlDataReader rs = (await Utils.V(ErpWeb.Services.Models.SalesTaxPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return DTO.SalesTaxPayment(rs);
        }
        public static async Task<List<SalesTaxPayment>> SalesTaxPayment(int entryId)
        {
            // Returns every row whose EntryID matches. CheckForUpdate requires this list to hold
            // exactly one row.
            SqlDataReader rs = (await Utils.V("SELECT * FROM SalesTaxPayment WHERE (EntryID = " + entryId.ToString(CultureInfo.InvariantCulture) + ")"));
            return DTO.SalesTaxPayment(rs);
        }
        public static async Task<List<SalesTaxPayment>> SalesTaxPayment(string field, string value)
        {
            // Null arguments become empty text and each single quote is doubled, so it's is sent
            // as 'it''s'.
            SqlDataReader rs = (await Utils.V("EXEC SalesTaxPayment_SEARCH '" + (field ?? "").Replace("'", "''") + "','" + (value ?? "").Replace("'", "''") + "'"));
            return DTO.SalesTaxPayment(rs);
        }

        public static async Task<List<SalesTaxPayment>> SalesTaxPayment(string filter, int pageNo, int pageSize)
        {
            // Paged read that passes the caller's filter directly to SalesTaxPayment.ALL.
            SqlDataReader rs = (await Utils.V(ErpWeb.Services.Models.SalesTaxPayment.ALL(filter, pageNo, pageSize)));
            return DTO.SalesTaxPayment(rs);
        }
    }

}
