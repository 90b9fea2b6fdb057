/*
 * Reads PgSelf rows in filtered, paged and ordered forms and inserts PgSource rows. Query text
 * comes from PgSelf.ALL or OTWB.B pieces joined with caller input and is handed to Utils.V; the
 * result goes to DTO.PgSelf. CreateSource validates the object with
 * BusinessLogic.ValidateBeforePost and then visits each listed column once. It appends that
 * column's valNull text and OTWB.B pieces to four accumulating strings, which a single Utils.I
 * call receives.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    // ------------------------------------------------------------------
    // CRUD Stored procedure of Source and Self  e.g(Create, Read, Update, Delete) operations
    // ------------------------------------------------------------------
	
    public partial class CRUD
    {
        public static async Task<List<PgSelf>> GetAllSelf() {
            // No filter, with the Utils default page number and size.
            var r = await Utils.V(Models.PgSelf.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PgSelf(r);
        }

        public static async Task<List<PgSelf>> GetSelf(int Id) {
           // The id is appended in invariant form directly after the OTWB.B piece.
           var r = await Utils.V(OTWB.B(2288875)+Id.ToString(CultureInfo.InvariantCulture));
           return DTO.PgSelf(r);
        }

        public static async Task<List<PgSelf>> GetSelfById(string where) {
            // The 250-character limit is skipped when the lowercase where equals OTWB.B(1525), the
            // same piece CreateSource stores for two columns; otherwise longer text throws. A null
            // where throws at ToLower.
            if(where.ToLower()!=OTWB.B(1525) && (where.Length>250)){
                throw new Exception(OTWB.B(2286513));
            }
            var r = await Utils.V(OTWB.B(2288928)+Utils.SingleQuotesExceptNull(where));
            return DTO.PgSelf(r);
        }

        
        //added for pagination
        public static async Task<List<PgSelf>> GetSelf(string where, int pageNumber, int pageSize)
        {
             // where is passed to PgSelf.ALL as given; the overloads below check only orderBy.
             var r = await Utils.V(Models.PgSelf.ALL(where, pageNumber, pageSize));
             return DTO.PgSelf(r);
        }

        public static async Task<List<PgSelf>> GetSelf(string where, string orderBy, int fetchCount, int pageNumber, int pageSize) {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy must pass IsFilterCondition because it lands verbatim between two OTWB.B
            // pieces, and fetchCount follows them in invariant form.
            var r = await Utils.V(Models.PgSelf.ALL(where, pageNumber, pageSize) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + fetchCount.ToString(CultureInfo.InvariantCulture));
            return DTO.PgSelf(r);
        }

        // pagenation with filter text or orderby clause.
        public static async Task<List<PgSelf>> GetSelf(string where, int pageNumber, int pageSize, string orderBy) {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // Here orderBy follows the ALL text directly, with no piece in between.
            var r = await Utils.V(Models.PgSelf.ALL(where, pageNumber, pageSize) + orderBy);
            return DTO.PgSelf(r);
        }

        public static async Task<List<PgSource>> CreateSource(PgSource tobj) {
            // Each column step adds OTWB.B(2226) plus the valNull text to selectedrecord, one
            // OTWB.B piece to fieldlist, and another piece plus the same value to insertedrecord.
            await BusinessLogic.ValidateBeforePost(tobj, Utils.CrudAction.Create);
            string fieldlist="",selectedrecord="",insertedrecord="",schema="",selectedvalues="";
            
            // If sending c# long explicitly use L like 123l (if < max value for Int32 then internally will be int type)
            //  If sending c# decimal explicitly use m like 123m
            //  If sending c# float explicitly use 3.14F or 10f
            // If sending byte use typecast like (byte)valNull((typecasting example if originally c# is int)tobj.Row_version.ToString())

            schema = Utils.valNull(tobj.Id);
            // Because every column adds exactly one entry to each of these three strings, their
            // entries stay in the same column order.
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1877223);
            insertedrecord += OTWB.B(1877232)+ schema;

            schema = Utils.valNull(tobj.Type);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289021);
            insertedrecord += OTWB.B(2289034)+ schema;

            schema = Utils.valNull(tobj.BillingAddress);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289053);
            insertedrecord += OTWB.B(2289086)+ schema;

            schema = Utils.valNull(tobj.Phone);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1523493);
            insertedrecord += OTWB.B(1523508)+ schema;

            // Non-string properties are turned into text with ToString before going to valNull
            // with true; IsCardTypeDebit and IsPayouts use the invariant culture.
            schema = Utils.valNull(tobj.ExpiryMonth.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289125);
            insertedrecord += OTWB.B(2289152)+ schema;

            schema = Utils.valNull(tobj.ExpiryYear.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289185);
            insertedrecord += OTWB.B(2289210)+ schema;

            schema = Utils.valNull(tobj.Name);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289241);
            insertedrecord += OTWB.B(2289254)+ schema;

            schema = Utils.valNull(tobj.Scheme);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289273);
            insertedrecord += OTWB.B(2289290)+ schema;

            schema = Utils.valNull(tobj.Last4.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289313);
            insertedrecord += OTWB.B(2289328)+ schema;

            schema = Utils.valNull(tobj.Fingerprint);
            // Fingerprint is the only value also added to selectedvalues. The final
            // selectedvalues.Substring(5) needs at least five characters, so without this line
            // that call throws.
            selectedvalues+=OTWB.B(2289349)+schema;
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289388);
            insertedrecord += OTWB.B(2289415)+ schema;

            schema = Utils.valNull(tobj.Bin.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289448);
            insertedrecord += OTWB.B(2289459)+ schema;

            schema = Utils.valNull(tobj.IsCardTypeDebit.ToString(CultureInfo.InvariantCulture),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289476);
            insertedrecord += OTWB.B(2289511)+ schema;

            schema = Utils.valNull(tobj.CardCategory);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289552);
            insertedrecord += OTWB.B(2289581)+ schema;

            schema = Utils.valNull(tobj.IssuerFK.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289616);
            insertedrecord += OTWB.B(2289637)+ schema;

            schema = Utils.valNull(tobj.IssuerCountryFK.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289664);
            insertedrecord += OTWB.B(2289699)+ schema;

            schema = Utils.valNull(tobj.ProductID);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1731680);
            insertedrecord += OTWB.B(1731703)+ schema;

            schema = Utils.valNull(tobj.ProductType);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1515198);
            insertedrecord += OTWB.B(1515225)+ schema;

            schema = Utils.valNull(tobj.AvsCheck);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289740);
            insertedrecord += OTWB.B(2289761)+ schema;

            schema = Utils.valNull(tobj.CvvCheck);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289788);
            insertedrecord += OTWB.B(2289809)+ schema;

            schema = Utils.valNull(tobj.IsPayouts.ToString(CultureInfo.InvariantCulture),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289836);
            insertedrecord += OTWB.B(2289859)+ schema;

            schema = Utils.valNull(tobj.FastFunds);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289888);
            insertedrecord += OTWB.B(2289911)+ schema;

            schema = Utils.valNull(tobj.PaymentAccountReference);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(2289940);
            insertedrecord += OTWB.B(2289991)+ schema;

            schema = Utils.valNull(tobj.CreatedBy.ToString(),true);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1492285);
            insertedrecord += OTWB.B(1492308)+ schema;

            // CreatedBy and CreatedOn come from tobj, with CreatedOn passed through
            // Utils.ToDateString before valNull.
            schema = Utils.valNull(Utils.ToDateString(tobj.CreatedOn));
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1492337);
            insertedrecord += OTWB.B(1492360)+ schema;

            // The last three columns ignore tobj: two receive the OTWB.B(1525) piece and the third
            // receives OTWB.B(1534).
            schema = OTWB.B(1525);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1492389);
            insertedrecord += OTWB.B(1492412)+ schema;

            schema = OTWB.B(1525);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1492441);
            insertedrecord += OTWB.B(1492464)+ schema;

            schema = OTWB.B(1534);
            selectedrecord += OTWB.B(2226)+ schema;
            fieldlist += OTWB.B(1492493);
            insertedrecord += OTWB.B(1492516)+ schema;

            // fieldlist, selectedrecord and insertedrecord lose their first two characters and
            // selectedvalues its first five. One OTWB.B piece in selectedvalues is then replaced
            // by another, and the Utils.I result is passed to DTO.PgSource.
            var r = await Utils.I(OTWB.B(2290048), fieldlist.Substring(2),selectedrecord.Substring(2),insertedrecord.Substring(2),selectedvalues.Substring(5).Replace(OTWB.B(1492606),OTWB.B(1492621)));
            return DTO.PgSource(r);
        }
    }
}
