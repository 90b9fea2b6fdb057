/*
 * Reads billboard rate rows and creates, updates and deletes billboard size rows. Each rate read
 * builds query text, passes it to Utils.V and turns the returned reader into a list through
 * DTO.BillBoardRate. The size writes share one order: BusinessLogic.ValidateBeforePost runs first,
 * update and delete then load the stored row through BillBoardSizeFIND, and only after that is the
 * text for Utils.I, Utils.K or Utils.M put together. Column lists, values and conditions are
 * collected with a leading separator on each piece, and a fixed Substring cuts that separator off
 * just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Security.Cryptography;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Globalization;
using System.IO;
using System.Dynamic;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Security.Policy;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Rate Card
        #region HUB
        /// <summary>
        /// The ID is appended in invariant culture to Config.USP_BillBoardRateCRUD, so 1234 always
        /// yields the plain digits 1234 with no group separator, whatever the thread culture.
        /// </summary>
        public static async Task<List<BillBoardRate>> BillBoardRate(int EntryID)
        {
            SqlDataReader rd = await Utils.V(Models.Config.USP_BillBoardRateCRUD + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardRate(rd);
        }
        public static async Task<List<BillBoardRate>> BillBoardRate(string ClientID, int AgencyID, int BillBoardSizeID, string sqlWhere)
        {
            // sqlWhere is appended verbatim after the ALL text, so it must pass IsFilterCondition
            // first; a rejected value throws "Invalid filter" before any text is sent.
            if (!IsFilterCondition(sqlWhere)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V(Models.BillBoardRate.ALL(ClientID, AgencyID, BillBoardSizeID) + sqlWhere);
            return DTO.BillBoardRate(rd);
        }
        public static async Task<List<BillBoardRate>> BillBoardRate(string ClientID, int AgencyID, int BillBoardSizeID)
        {
            SqlDataReader rd = await Utils.V(Models.BillBoardRate.ALL(ClientID, AgencyID, BillBoardSizeID));
            return DTO.BillBoardRate(rd);
        }
        public static async Task<List<BillBoardRate>> BillBoardRate(string ClientID, string FieldName, int FieldValue, int AgencyID, int BillBoardSizeID)
        {
            // The condition is built from the given column name and the integer value; for
            // example, FieldName "AgencyID" with FieldValue 5 appends " WHERE AgencyID = 5" to the
            // ALL text for the three keys.
            SqlDataReader rd = await Utils.V(Models.BillBoardRate.ALL(ClientID, AgencyID, BillBoardSizeID) + $@" WHERE {FieldName} = {FieldValue.ToString(CultureInfo.InvariantCulture)}");
            return DTO.BillBoardRate(rd);
        }
        public static async Task<List<BillBoardRate>> BillBoardRate(string ClientID, string AgencyID, string BillBoardSizeID , string Rate, string Discount, string ApplicableDate)
        {
            // Each argument arrives as text and must either equal Config.Actions.Null after
            // lower-casing or parse as an int; otherwise the exception names the failing field.
            // Rate and Discount follow the int rule too, so "12.5" is rejected while "12" passes.
            if (ClientID.ToLower() != Models.Config.Actions.Null && !int.TryParse(ClientID, out _)) throw new Exception("Client not defined.");

            if (AgencyID.ToLower() != Models.Config.Actions.Null && !int.TryParse(AgencyID, out _)) throw new Exception("AgencyID not defined.");

            if (BillBoardSizeID.ToLower() != Models.Config.Actions.Null && !int.TryParse(BillBoardSizeID, out _)) throw new Exception("BillBoardSizeID not defined.");

            if (Rate.ToLower() != Models.Config.Actions.Null && !int.TryParse(Rate, out _)) throw new Exception("Rate not defined.");

            if (Discount.ToLower() != Models.Config.Actions.Null && !int.TryParse(Discount, out _)) throw new Exception("Discount not defined.");
            // ApplicableDate uses DateTime.TryParse instead, which reads the text under the
            // current culture, so the same string can pass under one culture setting and fail
            // under another.
            if (ApplicableDate.ToLower() != Models.Config.Actions.Null && !DateTime.TryParse(ApplicableDate, out _)) throw new Exception("Appilicable Date not defined.");


            SqlDataReader rd = await Utils.V($@" 
WHERE ClientID = {ClientID} AND AgencyID = {AgencyID}
AND BillBoardSizeID = {BillBoardSizeID} AND Rate = {Rate}
AND Discount = {Discount} AND ApplicableDate like '{ApplicableDate}");
            return DTO.BillBoardRate(rd);
        }
        #endregion

        #endregion

        #region BillBoard Size CRUD
        #region HUB
        public static async Task<List<BillBoardSize>> BillBoardSizeCREATE(BillBoardSize model)
        {
            string sqlValues = "", sqlData = "", id, sqlParams;
            string _CreatedBy;
            string _CreatedOn;
            string _Height;
            string _SizeName;
            string _UpdatedBy;
            string _UpdatedOn;
            string _Width;
            string _IsDeleted;

            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            sqlValues = "";
            sqlData = "";
            id = "";
            sqlParams = "";

            // -------------------------
            _SizeName = Utils.valNull(model.SizeName);
            // Every block starts its piece with ", " so the three lists stay aligned, each growing
            // by one entry per block.
            sqlValues += $@", {_SizeName}";
            sqlData += $@", SizeName";
            sqlParams += $@", @SizeName = {_SizeName}";

            // -------------------------
            _Height = Utils.valNull(model.HeightInCm.ToString(CultureInfo.InvariantCulture), true);
            // Height and width are the only fields added to id, each as " AND column = value", so
            // the match condition covers the size pair and not the name.
            id += $@" AND SizeInCM = {_Height}";
            sqlValues += $@", {_Height}";
            sqlData += $@", SizeInCM";
            sqlParams += $@", @Height = {_Height}";
            // -------------------------
            _Width = Utils.valNull(model.WidthInCm.ToString(CultureInfo.InvariantCulture), true);
            id += $@" AND SizeInInch = {_Width}";
            sqlValues += $@", {_Width}";
            sqlData += $@", SizeInInch";
            sqlParams += $@", @Width = {_Width}";
            // -------------------------
            _CreatedBy = Utils.valNull(model.CreatedBy.ToString(), true);
            sqlValues += $@", {_CreatedBy}";
            sqlData += $@", CreatedBy";
            sqlParams += $@", @CreatedBy = {_CreatedBy}";

            // -------------------------
            _CreatedOn = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            sqlValues += $@", {_CreatedOn}";
            sqlData += $@", CreatedOn";
            sqlParams += $@", @CreatedOn = {_CreatedOn}";

            // -------------------------
            _UpdatedBy = Models.Config.Actions.Null;
            // UpdatedBy and UpdatedOn come from Config.Actions.Null rather than from the model, so
            // a new row never carries the model's update values.
            sqlValues += $@", {_UpdatedBy}";
            sqlData += $@", UpdatedBy";
            sqlParams += $@", @UpdatedBy = {_UpdatedBy}";

            // -------------------------
            _UpdatedOn = Models.Config.Actions.Null;
            sqlValues += $@", {_UpdatedOn}";
            sqlData += $@", UpdatedOn";
            sqlParams += $@", @UpdatedOn = {_UpdatedOn}";

            // -------------------------
            _IsDeleted = $@"NULL";
            sqlValues += $@", {_IsDeleted}";
            sqlData += $@", IsDeleted";
            sqlParams += $@", @IsDeleted = {_IsDeleted}";

            // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
            // leading " AND " from id; for example, " AND SizeInCM = 300 AND SizeInInch = 600"
            // becomes "SizeInCM = 300 AND SizeInInch = 600". These cuts cannot fail here because
            // every block above appends unconditionally, so no string is empty.
            SqlDataReader rd = await
                Utils.I(
                Usp.BillBoardLocationSizeCRUD.NAME,
                sqlData.Substring(2), sqlValues.Substring(2), sqlParams.Substring(2), id.Substring(5).Replace(", ,", ",")
                );

            return DTO.BillBoardSize(rd);
        }
        /// <summary>
        /// Sends only the fields whose formatted new value differs from the stored row's formatted
        /// value, so an unchanged field is left out of the text passed to Utils.K.
        /// </summary>
        public static async Task<List<BillBoardSize>> BillBoardSizeUPDATE(BillBoardSize model)
        {
            string sqlValues = "", id = "";
            string _EntryID;
            string _Height;
            string _SizeName;
            string _UpdatedBy;
            string _UpdatedOn;
            string _Width;
            string _IsDeleted;

            string _OldHeight;
            string _OldSizeName;
            string _OldWidth;
            string _OldUpdatedBy;
            string _OldUpdatedOn;
            string _OldIsDeleted;

            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            sqlValues = "";
            id = "";

            // The stored row is read after validation; when no row has this EntryID,
            // BillBoardSizeFIND returns null and the first oldModel property read below throws
            // NullReferenceException.
            var _data = await BillBoardSizeFIND(model);
            var oldModel = _data;
            _data = null;
            // -------------------------
            _EntryID = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            id = $@"{id} AND EntryID = {_EntryID}";

            // -------------------------
            _SizeName = Utils.valNull(model.SizeName);
            _OldSizeName = Utils.valNull(oldModel.SizeName);
            if(_SizeName != _OldSizeName)
            sqlValues += $@", @SizeName = {_SizeName}";

            // -------------------------
            _Height = Utils.valNull(model.HeightInCm.ToString(CultureInfo.InvariantCulture), true);
            _OldHeight = Utils.valNull(oldModel.HeightInCm.ToString(CultureInfo.InvariantCulture), true);
            if(_Height != _OldHeight)
            sqlValues += $@", @Height = {_Height}";

            // -------------------------
            _Width = Utils.valNull(model.WidthInCm.ToString(CultureInfo.InvariantCulture), true);
            _OldWidth = Utils.valNull(oldModel.WidthInCm.ToString(CultureInfo.InvariantCulture), true);
            if(_Width != _OldWidth)
            sqlValues += $@", @Width = {_Width}";

            // -------------------------
            _UpdatedBy = Utils.valNull(model.UpdatedBy.ToString(), true);
            _OldUpdatedBy = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
            if(_UpdatedBy != _OldUpdatedBy)
            sqlValues += $@", @UpdatedBy = {_UpdatedBy}";

            // -------------------------
            _UpdatedOn = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            _OldUpdatedOn = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
            if(_UpdatedOn != _OldUpdatedOn)
            sqlValues += $@", @UpdatedOn = {_UpdatedOn}";

            // -------------------------
            _IsDeleted = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _OldIsDeleted = Utils.valNull(oldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(_IsDeleted != _OldIsDeleted)
            sqlValues += $@", @IsDeleted = {_IsDeleted}";

            // When nothing differs, the method returns null rather than an empty list and sends
            // nothing; this return also keeps Substring(2) below from running on an empty string,
            // which would throw.
            if (sqlValues == "") return null;

            SqlDataReader rd = await
                Utils.K(
                Usp.BillBoardLocationSizeCRUD.NAME,
                sqlValues.Substring(2), id.Substring(5).Replace(", ,", ",")
                );

            return DTO.BillBoardSize(rd);
        }
        /// <summary>
        /// Deletes by EntryID alone: after validation and the stored-row read, the condition " AND
        /// EntryID = 42" is cut to "EntryID = 42" and passed to Utils.M, whose int is returned as
        /// is.
        /// </summary>
        public static async Task<int> BillBoardSizeDELETE(BillBoardSize model)
        {
            string sqlValues = "";
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            sqlValues = "";

            var _data = await BillBoardSizeFIND(model);
            var oldModel = _data;
            _data = null;
            string _EntryID = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) _EntryID = Models.Config.Actions.Null;
            sqlValues += $@" AND EntryID = {_EntryID}";

            return await
                Utils.M(
                Usp.BillBoardLocationSizeCRUD.NAME,
                sqlValues.Substring(5).Replace(", ,", ",")
                );
        }
        #endregion
        #endregion

        // The stored row of the model's EntryID, which the update and delete compare with (BillBoardSizeFIND(model)).
        private static async Task<BillBoardSize> BillBoardSizeFIND(BillBoardSize model)
        {
            List<BillBoardSize> rows = await BillBoardSize(model.EntryID);
            // A null or empty result gives null; when more than one row comes back, only the first
            // is used.
            return rows == null || rows.Count == 0 ? null : rows[0];
        }
    }
}
