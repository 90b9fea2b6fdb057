/*
 * Reads delivery progress attachment lists, and creates, edits, deletes and looks up delivery
 * progress attachment type rows. Each method builds text fragments, passes them to Utils helpers,
 * and turns the returned reader into objects with the matching DTO method. The four
 * DeliveryProgressAttachment overloads differ only in how the query text is built: a raw entry id
 * with a sort, the model's ALL text alone, ALL followed by a checked where clause, or ALL followed
 * by an ordering with an offset. Post, Put and Delete run BusinessLogic.ValidateBeforePost first;
 * Put and Delete then load the stored row through GetByPK, and Put compares that row with the new
 * values field by field.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.IO;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System.Net.Http;
using System.Web;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(string entryID, string orderBy)
        {
            // The literal text "null" in any letter case skips the number check, so entryID can be
            // passed on as a bare null. Any other value must parse as an int, but the parsed value
            // is discarded and the original string is what goes into the text.
            int __entryID;
            if (entryID.ToLower() != "null") if (!int.TryParse(entryID, out __entryID)) throw new Exception("EntryID is not a number");
            // An orderBy longer than 250 characters is rejected unless it is "null", so a
            // 251-character column list throws here.
            if (orderBy.ToLower() != "null" && orderBy.Length > 250) throw new Exception("OrderBy invalid");
            // With entryID "12" and orderBy "Name", the text starts
            // "Models.CRUD.DeliveryProgressAttachmentType.All(12," and is followed by whatever
            // SingleQuotesExceptNull returns for "Name".
            var _Dr = await Utils.V("Models.CRUD.DeliveryProgressAttachmentType.All(" + entryID + "," + (Utils.SingleQuotesExceptNull(orderBy)));
            return DTO.DeliveryProgressAttachment(_Dr);
        }
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(string companyID, int locationID, int roleID)
        {
            var _Dr = await Utils.V(Models.DeliveryProgressAttachment.ALL(companyID, locationID, roleID));
            return DTO.DeliveryProgressAttachment(_Dr);
        }
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(string companyID, int locationID, int roleID, string where)
        {
            // The where text is concatenated straight after the ALL text with no separator, so any
            // leading space or connector must be part of it. IsFilterCondition has to accept it
            // first, or the call throws before any text is built.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var _Dr = await Utils.V(Models.DeliveryProgressAttachment.ALL(companyID, locationID, roleID) + where);
            return DTO.DeliveryProgressAttachment(_Dr);
        }
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(string companyID, string orderBy, int skip, int locationID, int roleID)
        {
            // The same IsFilterCondition check guards orderBy. Skip is formatted with the
            // invariant culture so the offset is plain digits; skip 40 with "Name" appends " Order
            // By Name Offset 40".
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var _Dr = await Utils.V(Models.DeliveryProgressAttachment.ALL(companyID, locationID, roleID) + " Order By " + orderBy + " Offset " + skip.ToString(CultureInfo.InvariantCulture));
            return DTO.DeliveryProgressAttachment(_Dr);
        }

        public static async Task<List<DeliveryProgressAttachmentType>> Post(DeliveryProgressAttachmentType _DeliveryProgressAttachmentType)
        {
            // Validation comes first, so nothing below runs for an entity it rejects.
            await BusinessLogic.ValidateBeforePost(_DeliveryProgressAttachmentType, Utils.CrudAction.Create);
            // Four parallel strings grow per column: column names, values, "column = value" pairs,
            // and an " And "-joined match condition. Each piece starts with its separator, which
            // is why two characters (", ") or five (" And ") are cut off at the end.
            var _ColNames = "";
            var _WhereQuery = "";
            var _ColValues = "";
            var _PostQuery = "";
            var _DeliveryProgressAttachmentTypeName = Utils.valNull(_DeliveryProgressAttachmentType.DeliveryProgressAttachmentTypeName);
            // Only the type name is added to the match condition passed as the last argument.
            _WhereQuery += " And DeliveryProgressAttachmentTypeName = " + _DeliveryProgressAttachmentTypeName;
            _ColNames += ", DeliveryProgressAttachmentTypeName";
            _ColValues += ", " + _DeliveryProgressAttachmentTypeName;
            _PostQuery += ", DeliveryProgressAttachmentTypeName = " + _DeliveryProgressAttachmentTypeName;
            var _IsRequired = Utils.valNull(_DeliveryProgressAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _ColNames += ", IsRequired";
            _ColValues += ", " + _IsRequired;
            _PostQuery += ", IsRequired = " + _IsRequired;
            var _CreatedBy = Utils.valNull(_DeliveryProgressAttachmentType.CreatedBy.ToString(), true);
            _ColNames += ", CreatedBy";
            _ColValues += ", " + _CreatedBy;
            _PostQuery += ", CreatedBy = " + _CreatedBy;
            var _CreatedOn = Utils.valNull(Utils.ToDateString(_DeliveryProgressAttachmentType.CreatedOn));
            _ColNames += ", CreatedOn";
            _ColValues += ", " + _CreatedOn;
            _PostQuery += ", CreatedOn = " + _CreatedOn;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the incoming object holds.
            var _UpdatedBy = "null";
            _ColNames += ", UpdatedBy";
            _ColValues += ", " + _UpdatedBy;
            _PostQuery += ", UpdatedBy = " + _UpdatedBy;
            var _UpdatedOn = "null";
            _ColNames += ", UpdatedOn";
            _ColValues += ", " + _UpdatedOn;
            _PostQuery += ", UpdatedOn = " + _UpdatedOn;
            var _IsDeleted = "0";
            _ColNames += ", IsDeleted";
            _ColValues += ", " + _IsDeleted;
            _PostQuery += ", IsDeleted = " + _IsDeleted;

            // Substring(5) drops the leading " And ", so " And DeliveryProgressAttachmentTypeName
            // = X" becomes "DeliveryProgressAttachmentTypeName = X".
            var _Dr = await Utils.I(
                "Models.CRUD.DeliveryProgressAttachmentType.Put",
                _ColNames.Substring(2),
                _ColValues.Substring(2),
                _PostQuery.Substring(2),
                _WhereQuery.Substring(5).Replace("DeliveryProgressAttachmentType = ,", ""));

            return DTO.DeliveryProgressAttachmentType(_Dr);
        }
        public static async Task<List<DeliveryProgressAttachmentType>> Put(DeliveryProgressAttachmentType _DeliveryProgressAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_DeliveryProgressAttachmentType, Utils.CrudAction.Edit);

            var _SetQuery = "";
            var _WhereQuery = "";
            string _OldValue, _NewValue;
            var _OldDeliveryProgressAttachmentType = await CRUD.GetByPK(_DeliveryProgressAttachmentType);
            // EntryID alone forms the condition for the edit.
            _WhereQuery += " And EntryID = " + Utils.valNull(_DeliveryProgressAttachmentType.EntryID.ToString(), true);
            // Both the stored and the new value of each field are rendered through valNull, and a
            // field goes into the set list only when the two strings differ. CreatedBy and
            // CreatedOn are never compared, so an edit cannot change them.
            _OldValue = Utils.valNull(_OldDeliveryProgressAttachmentType.DeliveryProgressAttachmentTypeName); _NewValue = Utils.valNull(_DeliveryProgressAttachmentType.DeliveryProgressAttachmentTypeName); if (_OldValue != _NewValue) _SetQuery += ", DeliveryProgressAttachmentTypeName = " + _NewValue;
            _OldValue = Utils.valNull(_OldDeliveryProgressAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); _NewValue = Utils.valNull(_DeliveryProgressAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (_OldValue != _NewValue) _SetQuery += ", IsRequired = " + _NewValue;
            _OldValue = Utils.valNull(_OldDeliveryProgressAttachmentType.UpdatedBy.ToString(), true); _NewValue = Utils.valNull(_DeliveryProgressAttachmentType.UpdatedBy.ToString(), true); if (_OldValue != _NewValue) _SetQuery += ", UpdatedBy = " + _NewValue;
            _OldValue = Utils.valNull(Utils.ToDateString(_OldDeliveryProgressAttachmentType.UpdatedOn)); _NewValue = Utils.valNull(Utils.ToDateString(_DeliveryProgressAttachmentType.UpdatedOn)); if (_OldValue != _NewValue) _SetQuery += ", UpdatedOn = " + _NewValue;
            _OldValue = Utils.valNull(_OldDeliveryProgressAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); _NewValue = Utils.valNull(_DeliveryProgressAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (_OldValue != _NewValue) _SetQuery += ", IsDeleted = " + _NewValue;

            // When nothing differs, no update text is sent and the method returns null rather than
            // an empty list, so callers must handle null.
            if (_SetQuery == "") return null;

            var _Dr = await Utils.K(
                "Models.CRUD.DeliveryProgressAttachmentType.Put",
                _SetQuery.Substring(2), _WhereQuery.Substring(5).Replace("DeliveryProgressAttachmentType = ,", ""));

            return DTO.DeliveryProgressAttachmentType(_Dr);
        }

        public static async Task<int> Delete(DeliveryProgressAttachmentType _DeliveryProgressAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_DeliveryProgressAttachmentType, Utils.CrudAction.Delete);

            var _WhereQuery = "";
            var _OldDeliveryProgressAttachmentType = await CRUD.GetByPK(_DeliveryProgressAttachmentType);
            // A null EntryID prints as an empty string. It is replaced by the word null so the
            // condition reads "EntryID = null" instead of ending at the equals sign.
            var _EntryID = _DeliveryProgressAttachmentType.EntryID.ToString();
            if (string.IsNullOrEmpty(_EntryID)) _EntryID = "null";
            _WhereQuery += " And EntryID = " + _EntryID;

            var _RowsAffected = await Utils.M(
                "Models.CRUD.DeliveryProgressAttachmentType.Put", _WhereQuery.Substring(5).Replace("DeliveryProgressAttachmentType = ,", ""));

            return _RowsAffected;
        }
        public static async Task<DeliveryProgressAttachmentType> GetByPK(DeliveryProgressAttachmentType _DeliveryProgressAttachmentType)
        {
            var whereQuery = "";
            // With a null EntryID no condition is added and ALL receives only the literal "null"
            // strings, so the first row of that unfiltered result is returned. An empty result
            // gives null through FirstOrDefault.
            if (_DeliveryProgressAttachmentType.EntryID != null)
            {
                whereQuery += " And EntryID = " + _DeliveryProgressAttachmentType.EntryID.ToString();
            }

            var _Dr = await Utils.V(Models.DeliveryProgressAttachmentType.ALL("null", "null", "null", whereQuery));

            var list = DTO.DeliveryProgressAttachmentType(_Dr);
            return list.FirstOrDefault();
        }
        #endregion CRUD
    }
}
