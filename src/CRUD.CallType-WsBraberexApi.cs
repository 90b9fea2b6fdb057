/*
 * Reads CallType rows, and creates, edits and deletes WsBraberexApi rows. It assembles SQL text
 * from OTWB.B fragments and caller values, hands the text to MyCode.Utils.V, I, K or M, and maps
 * each reader through DTO. Add builds a column list, a value list and an assignment list in one
 * pass over fourteen entries. Edit awaits SetWsBraberexApi for a baseline record and emits only
 * changed assignments, while Delete filters by EntryID. Each writing method runs
 * BusinessLogic.ValidateBeforePost before building anything.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Globalization;
    using A;

    public partial class CRUD {
        #region All
        /// <summary>
        /// Uses an empty filter with the default page number and size, so only that page is
        /// returned.
        /// </summary>
        public static async Task<List<CallType>> CallType() {
            SqlDataReader rdr = await MyCode.Utils.V(Models.CallType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<CallType> o = DTO.CallType(rdr);
            return o;
        }
        #endregion

        public static async Task<List<CallType>> AllActive(int vParam)
        {
            // vParam is appended in invariant form directly after the OTWB.B(2338382) text.
            SqlDataReader rdr = await MyCode.Utils.V(OTWB.B( 2338382 ) + vParam.ToString(CultureInfo.InvariantCulture));
            List<CallType> o = DTO.CallType(rdr);
            return o;
        }

        #region Search
        public static async Task<List<CallType>> SearchByName(string vParam)
        {
            // A name longer than 150 characters throws unless it lowercases to the OTWB.B(1525)
            // string: 150 passes and 151 throws. A null vParam throws NullReferenceException at
            // ToLower.
            if (vParam.ToLower() != OTWB.B( 1525 ) && vParam.Length > 150)
            {
                throw new Exception( OTWB.B( 2338485 ));
            }
            // The name goes through SingleQuotesExceptNull before it is appended.
            SqlDataReader rdr = await MyCode.Utils.V(OTWB.B( 2338604 ) + MyCode.Utils.SingleQuotesExceptNull(vParam));
            List<CallType> o = DTO.CallType(rdr);
            return o;
        }
        #endregion

        #region Column oriented Fetches
        public static async Task<List<CallType>> CallType(string vParam, int PageNow, int PageSize)
        {
            SqlDataReader rdr = await MyCode.Utils.V(Models.CallType.ALL(vParam, PageNow, PageSize));
            List<CallType> o = DTO.CallType(rdr);
            return o;
        }

        public static async Task<List<CallType>> CallType(string vParam, string ColName, int ColVal, int PageNow, int PageSize)
        {
            // ColName and ColVal are appended between OTWB.B fragments after ALL's text, and
            // ColVal is written in invariant form.
            SqlDataReader rdr = await MyCode.Utils.V(Models.CallType.ALL(vParam, PageNow, PageSize) + OTWB.B( 1493668 ) + ColName + OTWB.B( 1493675 ) + ColVal.ToString(CultureInfo.InvariantCulture));
            List<CallType> o = DTO.CallType(rdr);
            return o;
        }

        public static async Task<List<CallType>> CallType(string vParam, int PageNow, int PageSize, string Filter)
        {
            // Filter must pass IsFilterCondition, or the call throws before querying.
            if (!IsFilterCondition(Filter)) throw new System.Exception("Invalid filter");
            SqlDataReader rdr = await MyCode.Utils.V(Models.CallType.ALL(vParam, PageNow, PageSize) + Filter);
            List<CallType> o = DTO.CallType(rdr);
            return o;
        }
        #endregion

        #region Create
        /// <summary>
        /// Each entry is formatted once with valNull and reused in vals and plmCols, while its
        /// column text goes to T. Only FunctionName also goes to fields, which becomes the last
        /// argument to Utils.I.
        /// </summary>
        public static async Task<List<WsBraberexApi>> Add( WsBraberexApi ca ) {
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Create);
            string T = "";
            string fields = "";
            string plmfields = "";
            string vals = "";
            string plmCols = "";


            var FunctionName = MyCode.Utils.valNull(ca.FunctionName);

            fields = fields + OTWB.B( 1932021 ) + FunctionName;
            vals = vals + OTWB.B( 2226 ) + FunctionName;
            T = T + OTWB.B( 1932062 );

            plmCols = plmCols + OTWB.B( 1932091 ) + FunctionName;

            var HttpEndPoint = MyCode.Utils.valNull(ca.HttpEndPoint);

            vals = vals + OTWB.B( 2226 ) + HttpEndPoint;
            T = T + OTWB.B( 1932190 );

            plmCols = plmCols + OTWB.B( 1932219 ) + HttpEndPoint;

            var HttpMethod = MyCode.Utils.valNull(ca.HttpMethod);

            vals = vals + OTWB.B( 2226 ) + HttpMethod;
            T = T + OTWB.B( 1932254 );

            plmCols = plmCols + OTWB.B( 1932279 ) + HttpMethod;

            var XmlRoot = MyCode.Utils.valNull(ca.XmlRoot);

            vals = vals + OTWB.B( 2226 ) + XmlRoot;
            T = T + OTWB.B( 1952689 );

            plmCols = plmCols + OTWB.B( 1952708 ) + XmlRoot;

            var XmlRootHdr = MyCode.Utils.valNull(ca.XmlRootHdr);

            vals = vals + OTWB.B( 2226 ) + XmlRootHdr;
            T = T + OTWB.B( 1952733 );

            plmCols = plmCols + OTWB.B( 1952758 ) + XmlRootHdr;

            var XmlRootIn = MyCode.Utils.valNull(ca.XmlRootIn);

            vals = vals + OTWB.B( 2226 ) + XmlRootIn;
            T = T + OTWB.B( 1952789 );

            plmCols = plmCols + OTWB.B( 1952812 ) + XmlRootIn;

            var XmlRootOut = MyCode.Utils.valNull(ca.XmlRootOut);

            vals = vals + OTWB.B( 2226 ) + XmlRootOut;
            T = T + OTWB.B( 1952841 );

            plmCols = plmCols + OTWB.B( 1952866 ) + XmlRootOut;

            var Notes = MyCode.Utils.valNull(ca.Notes);

            vals = vals + OTWB.B( 2226 ) + Notes;
            T = T + OTWB.B( 1493949 );

            plmCols = plmCols + OTWB.B( 1493964 ) + Notes;

            var HttpResponseEndPoint = MyCode.Utils.valNull(ca.HttpResponseEndPoint);

            vals = vals + OTWB.B( 2226 ) + HttpResponseEndPoint;
            T = T + OTWB.B( 1932310 );

            plmCols = plmCols + OTWB.B( 1932355 ) + HttpResponseEndPoint;

            // CreatedBy is converted with ToString and passed to valNull with true. CreatedOn goes
            // through ToDateString first, unlike the string columns above.
            var CreatedBy = MyCode.Utils.valNull(ca.CreatedBy.ToString(),true);

            vals = vals + OTWB.B( 2226 ) + CreatedBy;
            T = T + OTWB.B( 1492285 );

            plmCols = plmCols + OTWB.B( 1492308 ) + CreatedBy;

            var CreatedOn = MyCode.Utils.valNull(ca.CreatedOn.ToDateString());

            vals = vals + OTWB.B( 2226 ) + CreatedOn;
            T = T + OTWB.B( 1492337 );

            plmCols = plmCols + OTWB.B( 1492360 ) + CreatedOn;
            // The locals UpdatedBy and UpdatedOn take the fixed OTWB.B(1525) string and IsDeleted
            // takes OTWB.B(1534), so a new row ignores whatever ca holds for those.
            string UpdatedBy = OTWB.B( 1525 );

            vals = vals + OTWB.B( 2226 ) + UpdatedBy;
            T = T + OTWB.B( 1492389 );

            plmCols = plmCols + OTWB.B( 1492412 ) + UpdatedBy;
            string UpdatedOn = OTWB.B( 1525 );

            vals = vals + OTWB.B( 2226 ) + UpdatedOn;
            T = T + OTWB.B( 1492441 );

            plmCols = plmCols + OTWB.B( 1492464 ) + UpdatedOn;
            string IsDeleted = OTWB.B( 1534 );

            vals = vals + OTWB.B( 2226 ) + IsDeleted;
            T = T + OTWB.B( 1492493 );

            plmCols = plmCols + OTWB.B( 1492516 ) + IsDeleted;

                // T, vals and plmCols lose their first two characters and fields its first five,
                // then each OTWB.B(1492606) in fields becomes OTWB.B(1492621). Every append runs
                // unconditionally, so no cut sees an empty string.
                SqlDataReader Rdr = await MyCode.Utils.I(OTWB.B( 2338717 ),T.Substring(2), vals.Substring(2), plmCols.Substring(2), fields.Substring(5).Replace(OTWB.B( 1492606 ), OTWB.B( 1492621 )));
                List<WsBraberexApi> o = DTO.WsBraberexApi(Rdr);
                return o;
        }
        #endregion

        #region Edit garvalia Update
        /// <summary>
        /// Returns null when no compared column changed; otherwise it returns the list read back
        /// after MyCode.Utils.K.
        /// </summary>
        public static async Task<List<WsBraberexApi>> Edit( WsBraberexApi ca ) {
         
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Edit);
            string T = "";
            string fields = "";
            string plmfields = "";

            // SetWsBraberexApi supplies the baseline record. Moving it to CalBef and nulling
            // OrigCal leaves CalBef holding the same object. If the baseline is null, the first
            // CalBef access throws NullReferenceException.
            WsBraberexApi OrigCal = await SetWsBraberexApi(ca);
            WsBraberexApi CalBef = OrigCal;
            OrigCal = null;

            // plmfields holds the EntryID filter and is cut with Substring(5) before use.
            string sFld = MyCode.Utils.valNull(ca.EntryID.ToString(CultureInfo.InvariantCulture), true);
            plmfields = plmfields + OTWB.B( 1492638 ) + sFld;
            // Both sides of each pair go through the same valNull call, so only differing text
            // adds an assignment to T. CreatedBy and CreatedOn are never compared, so Edit cannot
            // change them.
            var FunctionName = MyCode.Utils.valNull(ca.FunctionName);
            var FunctionName__ = MyCode.Utils.valNull(CalBef.FunctionName);
            if (FunctionName != FunctionName__) T = T + OTWB.B( 1932091 ) + FunctionName;
            var HttpEndPoint = MyCode.Utils.valNull(ca.HttpEndPoint);
            var HttpEndPoint__ = MyCode.Utils.valNull(CalBef.HttpEndPoint);
            if (HttpEndPoint != HttpEndPoint__) T = T + OTWB.B( 1932219 ) + HttpEndPoint;
            var HttpMethod = MyCode.Utils.valNull(ca.HttpMethod);
            var HttpMethod__ = MyCode.Utils.valNull(CalBef.HttpMethod);
            if (HttpMethod != HttpMethod__) T = T + OTWB.B( 1932279 ) + HttpMethod;
            var XmlRoot = MyCode.Utils.valNull(ca.XmlRoot);
            var XmlRoot__ = MyCode.Utils.valNull(CalBef.XmlRoot);
            if (XmlRoot != XmlRoot__) T = T + OTWB.B( 1952708 ) + XmlRoot;
            var XmlRootHdr = MyCode.Utils.valNull(ca.XmlRootHdr);
            var XmlRootHdr__ = MyCode.Utils.valNull(CalBef.XmlRootHdr);
            if (XmlRootHdr != XmlRootHdr__) T = T + OTWB.B( 1952758 ) + XmlRootHdr;
            var XmlRootIn = MyCode.Utils.valNull(ca.XmlRootIn);
            var XmlRootIn__ = MyCode.Utils.valNull(CalBef.XmlRootIn);
            if (XmlRootIn != XmlRootIn__) T = T + OTWB.B( 1952812 ) + XmlRootIn;
            var XmlRootOut = MyCode.Utils.valNull(ca.XmlRootOut);
            var XmlRootOut__ = MyCode.Utils.valNull(CalBef.XmlRootOut);
            if (XmlRootOut != XmlRootOut__) T = T + OTWB.B( 1952866 ) + XmlRootOut;
            var Notes = MyCode.Utils.valNull(ca.Notes);
            var Notes__ = MyCode.Utils.valNull(CalBef.Notes);
            if (Notes != Notes__) T = T + OTWB.B( 1493964 ) + Notes;
            var HttpResponseEndPoint = MyCode.Utils.valNull(ca.HttpResponseEndPoint);
            var HttpResponseEndPoint__ = MyCode.Utils.valNull(CalBef.HttpResponseEndPoint);
            if (HttpResponseEndPoint != HttpResponseEndPoint__) T = T + OTWB.B( 1932355 ) + HttpResponseEndPoint;
            var UpdatedBy = MyCode.Utils.valNull(ca.UpdatedBy.ToString(),true);
            var UpdatedBy__ = MyCode.Utils.valNull(CalBef.UpdatedBy.ToString(),true);
            if (UpdatedBy != UpdatedBy__) T = T + OTWB.B( 1492412 ) + UpdatedBy;
            var UpdatedOn = MyCode.Utils.valNull(ca.UpdatedOn.ToDateString());
            var UpdatedOn__ = MyCode.Utils.valNull(CalBef.UpdatedOn.ToDateString());
            if (UpdatedOn != UpdatedOn__) T = T + OTWB.B( 1492464 ) + UpdatedOn;
            var IsDeleted = MyCode.Utils.valNull(ca.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            var IsDeleted__ = MyCode.Utils.valNull(CalBef.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (IsDeleted != IsDeleted__) T = T + OTWB.B( 1492516 ) + IsDeleted;
            // An empty T means nothing differs. Returning here keeps T.Substring(2) away from an
            // empty string.
            if (T == "") return null;
            SqlDataReader Rdr = await MyCode.Utils.K(OTWB.B( 2338717 ), T.Substring(2), plmfields.Substring(5).Replace(OTWB.B( 1492606 ), OTWB.B( 1492621 )));
            List<WsBraberexApi> o = DTO.WsBraberexApi(Rdr);
            return o;
        }
        #endregion

        #region Delete garvalia Destroy
        public static async Task<int> Delete( WsBraberexApi ca ) {
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Delete);
            string T = "";
            string PlmCols = "";


            // SetWsBraberexApi is awaited before the filter is built, so anything it throws stops
            // the delete.
            WsBraberexApi priorVal = await SetWsBraberexApi(ca);
            WsBraberexApi priorVal__ = priorVal;
            priorVal = null;

            string FieldVal = ca.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text becomes the OTWB.B(1525) string. The filter is then cut with
            // Substring(5) and gets the same Replace as in Edit.
            if (string.IsNullOrEmpty(FieldVal)) FieldVal = OTWB.B( 1525 );
            T = T + OTWB.B( 1492638 ) + FieldVal;
            int o = await MyCode.Utils.M(OTWB.B( 2338717 ), T.Substring(5).Replace(OTWB.B( 1492606 ), OTWB.B( 1492621 )));
            return o;
        }
        #endregion
    }
}
