/*
 * Inserts and updates VatPayment rows by building SQL fragments from model values. Create
 * assembles a column list, a value list, an update-set list and a match condition, then passes
 * them to Utils.I. Update compares each new value with the stored copy and passes only the changed
 * assignments, matched on EntryID, to Utils.K. DTO.VatPayment converts the returned reader into a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VatPayment>> VatPaymentCreate(VatPayment M)
        {
            // c holds column names, j values, k "col = value" assignments, and w the match
            // condition. Each piece starts with ", " or " And ", which the Substring calls strip.
            string c = "";
            string w = "";
            string F = "";
            string j = "";
            string k = "";

            F = Utils.valNull(M.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
            // Only VatFilingFK and PaymentRef go into w, so these two columns identify the row to
            // match.
            w = w + " And VatFilingFK = " + F;
            j = j + ", " + F;
            c = c + ", VatFilingFK";
            k = k + ", VatFilingFK = " + F;

            F = Utils.valNull(M.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            j = j + ", " + F;
            c = c + ", AmountPaid";
            k = k + ", AmountPaid = " + F;

            F = Utils.valNull(Utils.ToDateString(M.PaymentDate));
            j = j + ", " + F;
            c = c + ", PaymentDate";
            k = k + ", PaymentDate = " + F;

            F = Utils.valNull(M.PaymentRef);
            w = w + " And PaymentRef = " + F;
            j = j + ", " + F;
            c = c + ", PaymentRef";
            k = k + ", PaymentRef = " + F;

            F = Utils.valNull(M.ReceiptRef);
            j = j + ", " + F;
            c = c + ", ReceiptRef";
            k = k + ", ReceiptRef = " + F;

            F = Utils.valNull(M.CreatedBy.ToString(), true);
            j = j + ", " + F;
            c = c + ", CreatedBy";
            k = k + ", CreatedBy = " + F;

            F = Utils.valNull(Utils.ToDateString(M.CreatedOn));
            j = j + ", " + F;
            c = c + ", CreatedOn";
            k = k + ", CreatedOn = " + F;

            // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the model holds.
            F = "null";
            j = j + ", " + F;
            c = c + ", UpdatedBy";
            k = k + ", UpdatedBy = " + F;

            F = "null";
            j = j + ", " + F;
            c = c + ", UpdatedOn";
            k = k + ", UpdatedOn = " + F;

            F = "0";
            j = j + ", " + F;
            c = c + ", IsDeleted";
            k = k + ", IsDeleted = " + F;

            // Substring(2) drops the leading ", " and Substring(5) the leading " And ". Any " =
            // null" becomes " is null" so null keys compare correctly. Example: " And VatFilingFK
            // = 7 And PaymentRef = null" becomes "VatFilingFK = 7 And PaymentRef is null".
            SqlDataReader r = await Utils.I(nameof(VatPayment), c.Substring(2), j.Substring(2), k.Substring(2), w.Substring(5).Replace(" = null", " is null"));
            return DTO.VatPayment(r);
        }

        public static async Task<List<VatPayment>> VatPaymentUpdate(VatPayment N)
        {
            string k = "";
            string w = "";
            string F = "";
            string F1 = "";

            // O is the stored copy used as the baseline. A field is written only when its
            // formatted value differs from O's.
            VatPayment O = await TakeVatPayment(N);

            F = Utils.valNull(N.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The update matches on EntryID alone.
            w = w + " And EntryID = " + F;

            F = Utils.valNull(N.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
            F1 = Utils.valNull(O.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
            if (F != F1) k = k + ", VatFilingFK = " + F;

            F = Utils.valNull(N.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            F1 = Utils.valNull(O.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            if (F != F1) k = k + ", AmountPaid = " + F;

            F = Utils.valNull(Utils.ToDateString(N.PaymentDate));
            F1 = Utils.valNull(Utils.ToDateString(O.PaymentDate));
            if (F != F1) k = k + ", PaymentDate = " + F;

            F = Utils.valNull(N.PaymentRef);
            F1 = Utils.valNull(O.PaymentRef);
            if (F != F1) k = k + ", PaymentRef = " + F;

            F = Utils.valNull(N.ReceiptRef);
            F1 = Utils.valNull(O.ReceiptRef);
            if (F != F1) k = k + ", ReceiptRef = " + F;

            // CreatedBy and CreatedOn are never compared, so an update never changes them.
            F = Utils.valNull(N.UpdatedBy.ToString(), true);
            F1 = Utils.valNull(O.UpdatedBy.ToString(), true);
            if (F != F1) k = k + ", UpdatedBy = " + F;

            F = Utils.valNull(Utils.ToDateString(N.UpdatedOn));
            F1 = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
            if (F != F1) k = k + ", UpdatedOn = " + F;

            F = Utils.valNull(N.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            F1 = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != F1) k = k + ", IsDeleted = " + F;

            // Returns null rather than an empty list when nothing changed, so callers must handle
            // null.
            if (k == "") return null;

            // The ", " and " And " prefixes are stripped the same way as in create.
            SqlDataReader r = await Utils.K(nameof(VatPayment), k.Substring(2), w.Substring(5).Replace(" = null", " is null"));
            return DTO.VatPayment(r);
        }
    }
}
