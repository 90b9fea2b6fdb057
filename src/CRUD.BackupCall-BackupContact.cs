/*
 * Reads BackupCall rows and creates, edits, deletes and reads BackupContact rows by building SQL
 * text from fragments held in Play and passing it to the Utils helpers V, I, K and M. DTO maps
 * each SqlDataReader into typed lists. Create, edit and delete first call
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then call
 * GetBeforeUpdate, which reloads the stored row, compares SysRowVersion and may check whether a
 * different user is allowed to change it. Edit compares every updatable field with that stored
 * copy and sends only the fields that differ.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        /// <summary>
        /// Returns one page of BackupCall rows for a device. Input is appended after the query that
        /// BackupCall.ALL builds from the device key, Skip and Take, so Input is vetted by
        /// IsFilterCondition before any database call. A rejected filter throws "Invalid filter".
        /// </summary>
        public static async Task<List<BackupCall>> BackupCall(string GarvaliaDeviceFK, int Skip, int Take, string Input = "")
        {

            if (!IsFilterCondition(Input)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.BackupCall.ALL(GarvaliaDeviceFK, Skip, Take) + Input);

            List<BackupCall> L = DTO.BackupCall(DR);

            return L;


        }



        /// <summary>
        /// Create overload. It builds four strings side by side: the column list, the value list,
        /// the name=value list and a match condition. Every fragment starts with a separator, and
        /// the Substring calls before Utils.I strip that separator. The fields are then passed to
        /// Utils.I, and the returned reader is mapped to a list.
        /// </summary>
        public static async Task<List<BackupContact>> BackupContact(BackupContact _BackupContact)
        {

            await BusinessLogic.ValidateBeforePost(_BackupContact, Utils.CrudAction.Create);


            string SqlComma = "";
            string SqlColumns = "";
            string SqlValues = "";
            string Param = "";
            string SqlValuesNameValue = "";





            //a.GarvaliaDeviceFK
            Param = Utils.valNull(_BackupContact.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the three data fields (device, name, number) go into SqlComma. The audit
            // columns below are added to the column and value lists but not to this condition.
            SqlComma = SqlComma + Play.WG73F + Param;
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.VW62H;
            SqlValuesNameValue = SqlValuesNameValue + Play.WJ28S + Param;



            //BackupContact.ContactName
            Param = Utils.valNull(_BackupContact.ContactName);
            SqlComma = SqlComma + Play.NN84T + Param;
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.N3YX7;
            SqlValuesNameValue = SqlValuesNameValue + Play.RFE8I + Param;


            //BackupContact.ContactNumber
            Param = Utils.valNull((_BackupContact.ContactNumber).ToString(CultureInfo.InvariantCulture), true);
            SqlComma = SqlComma + Play.RKFZK + Param;
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.X0PA9;
            SqlValuesNameValue = SqlValuesNameValue + Play.V64Y5 + Param;



            //a.CreatedBy
            Param = Utils.valNull((_BackupContact.CreatedBy).ToString(), true);
            // CreatedBy and CreatedOn come from the object. UpdatedBy, UpdatedOn and IsDeleted
            // below use fixed Play constants whatever the object holds.
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.KEIXN;
            SqlValuesNameValue = SqlValuesNameValue + Play.QTS6G + Param;


            //a.CreatedOn
            Param = Utils.valNull(Utils.ToDateString(_BackupContact.CreatedOn));
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.RNIRN;
            SqlValuesNameValue = SqlValuesNameValue + Play.TFUXB + Param;


            //a.UpdatedBy
            Param = Play.B46VB;
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.PLVOQ;
            SqlValuesNameValue = SqlValuesNameValue + Play.ECD29 + Param;


            //a.UpdatedOn
            Param = Play.B46VB;
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.W9W82;
            SqlValuesNameValue = SqlValuesNameValue + Play.YBNT4 + Param;

            //a.IsDeleted
            Param = Play.AF37D;
            SqlValues = SqlValues + Play.NLG3F + Param;
            SqlColumns = SqlColumns + Play.ROJGO;
            SqlValuesNameValue = SqlValuesNameValue + Play.PAL49 + Param;


            // Substring(2) removes the leading separator of each list and Substring(5) removes the
            // prefix of the first condition fragment. The Replace then swaps Play.GON9I for
            // Play.E2NQD throughout the condition.
            SqlDataReader DR = await Utils.I(Play.HUO06, SqlColumns.Substring(2), SqlValues.Substring(2), SqlValuesNameValue.Substring(2), SqlComma.Substring(5).Replace(Play.GON9I, Play.E2NQD));

            List<BackupContact> L = DTO.BackupContact(DR);

            return L;


        }



        /// <summary>
        /// Edit overload. The row is located through _BackupContact.EntryID, and only
        /// GarvaliaDeviceFK, ContactName, ContactNumber, UpdatedBy, UpdatedOn and IsDeleted can
        /// change here.
        /// </summary>
        public static async Task<List<BackupContact>> BackupContact(BackupContact _BackupContact, int EntryID)
        {


            await BusinessLogic.ValidateBeforePost(_BackupContact, Utils.CrudAction.Edit);


            string SqlComma = "";
            string ChangedFields = "";
            BackupContact _BefUpdate = null;
            string Param = "";


            // Throws if the row is missing, was changed since it was read, or the cross-user check
            // fails, so nothing is written in those cases.
            _BefUpdate = await GetBeforeUpdate(_BackupContact);


            Param = Utils.valNull((_BackupContact.EntryID).ToString(CultureInfo.InvariantCulture), true);
            SqlComma = SqlComma + Play.RFB6Q + Param;

            //a.GarvaliaDeviceFK
            Param = Utils.valNull((_BackupContact.GarvaliaDeviceFK).ToString(CultureInfo.InvariantCulture), true);
            string BeforeUpdateValue = Utils.valNull((_BefUpdate.GarvaliaDeviceFK).ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull and ToString rendering, so the test compares
            // SQL text, not typed values. A field is sent only when its rendered text differs from
            // the stored row's.
            if (Param != BeforeUpdateValue)
                ChangedFields = ChangedFields + Play.WJ28S + Param;


            //BackupContact.ContactName
            Param = Utils.valNull(_BackupContact.ContactName);
            BeforeUpdateValue = Utils.valNull(_BefUpdate.ContactName);
            if (Param != BeforeUpdateValue)
                ChangedFields = ChangedFields + Play.RFE8I + Param;


            //BackupContact.ContactNumber
            Param = Utils.valNull((_BackupContact.ContactNumber).ToString(CultureInfo.InvariantCulture), true);
            BeforeUpdateValue = Utils.valNull((_BefUpdate.ContactNumber).ToString(CultureInfo.InvariantCulture), true);
            if (Param != BeforeUpdateValue)
                ChangedFields = ChangedFields + Play.V64Y5 + Param;


            //a.UpdatedBy
            Param = Utils.valNull((_BackupContact.UpdatedBy).ToString(), true);
            BeforeUpdateValue = Utils.valNull((_BefUpdate.UpdatedBy).ToString(), true);
            if (Param != BeforeUpdateValue)
                ChangedFields = ChangedFields + Play.ECD29 + Param;


            //a.UpdatedOn
            Param = Utils.valNull(Utils.ToDateString(_BackupContact.UpdatedOn));
            BeforeUpdateValue = Utils.valNull(Utils.ToDateString(_BefUpdate.UpdatedOn));
            if (Param != BeforeUpdateValue)
                ChangedFields = ChangedFields + Play.YBNT4 + Param;


            //a.IsDeleted
            Param = Utils.valNull((_BackupContact.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            BeforeUpdateValue = Utils.valNull((_BefUpdate.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (Param != BeforeUpdateValue)
                ChangedFields = ChangedFields + Play.PAL49 + Param;


            // When no field differs, the method returns null rather than an empty list and never
            // calls Utils.K, so callers must handle null.
            if (ChangedFields == "")
                return null;

            // Utils.K receives the table fragment, the SET list without its leading separator and
            // the EntryID condition prepared the same way as on create.
            SqlDataReader DR = await Utils.K(Play.HUO06, ChangedFields.Substring(2), SqlComma.Substring(5).Replace(Play.GON9I, Play.E2NQD));


            List<BackupContact> L = DTO.BackupContact(DR);

            return L;


        }



        /// <summary>
        /// Delete overload. It runs the same validation and GetBeforeUpdate checks as edit, then
        /// deletes by EntryID through Utils.M and returns its integer result unchanged.
        /// </summary>
        public static async Task<int> BackupContact(BackupContact _BackupContact, string Delete)
        {


            await BusinessLogic.ValidateBeforePost(_BackupContact, Utils.CrudAction.Delete);


            string SqlComma = "";
            string Param = "";
            BackupContact _BefUpdate = null;

            _BefUpdate = await GetBeforeUpdate(_BackupContact);


            Param = _BackupContact.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Param))
                Param = Play.B46VB;

            SqlComma = SqlComma + Play.RFB6Q + Param;


            // The condition holds only the EntryID fragment, and it gets the same Substring(5) and
            // Replace treatment as in create and edit.
            int s = await Utils.M(Play.HUO06, SqlComma.Substring(5).Replace(Play.GON9I, Play.E2NQD));

            return s;

        }



        /// <summary>
        /// Loads the stored row by EntryID and requires exactly one match. It also requires an
        /// equal SysRowVersion, so a row saved by someone else since it was read throws. The stored
        /// row is returned as the before-image that edit compares against.
        /// </summary>
        private static async Task<BackupContact> GetBeforeUpdate(BackupContact _BackupContact)
        {


            List<BackupContact> _BackupContacts = await BackupContact(_BackupContact.EntryID);

            if (_BackupContacts == null || _BackupContacts.Count != 1)
                throw new Exception(Play.SXELQ);


            var _Existing = _BackupContacts[0];

            if (_Existing.SysRowVersion != _BackupContact.SysRowVersion)
                throw new Exception(Play.DW0AT);


            // The extra check runs only when UpdatedBy and CreatedBy both have values and differ.
            // For example, UpdatedBy 7 on a row with CreatedBy 7 skips it entirely.
            if (_BackupContact.UpdatedBy != null && _Existing.CreatedBy != null && _Existing.CreatedBy.Value != _BackupContact.UpdatedBy.Value)
            {

                var _Config = await DTO.Config(Play.KVG74 + _BackupContact.UpdatedBy.Value + Play.RL06W);
                // Any Config row returned for the updater ends the check and allows the change.
                if (_Config == null || _Config.Count == 0)
                {

                    var _UserData = await DTO.UserData(Play.E7WGB + Utils.GetSessionValue(Sessions.UserEntryID, Play.B46VB) + Play.B33JW + Utils.GetSessionValue(Sessions.SessionID, Play.B46VB) + Play.H45JC + _Existing.CreatedBy.Value + Play.U6Q68 + 1 + Play.R1XVG + 1);

                    // The last query runs only if the creator's user record exists, is active and
                    // is not deleted. Otherwise the change is allowed.
                    if (_UserData != null && _UserData.Count > 0 && (_UserData[0].IsActive == true && _UserData[0].IsDeleted != true))
                    {

                        DataTable _DT = await Utils.GetDTAsync(Play.YKPMQ + _BackupContact.UpdatedBy.Value + Play.NLG3F + _Existing.CreatedBy.Value + Play.NJ7I8, false);

                        // Throws when the query with the updater and creator IDs returns no row or
                        // its first cell equals Play.AF37D.
                        if (_DT == null || _DT.Rows.Count == 0 || _DT.Rows[0][0].ToString() == Play.AF37D)
                            throw new Exception(Play.HC3YX);


                        _DT = null;


                    }

                    _Config = null;
                    _UserData = null;

                }


            }



            return _Existing;


        }




        /// <summary>
        /// Returns the default page: an empty first argument plus Utils.PageNumberDefault and
        /// Utils.PageSizeDefault, passed to BackupContact.ALL.
        /// </summary>
        public static async Task<List<BackupContact>> BackupContact(string Input)
        {

            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.BackupContact.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<BackupContact> L = DTO.BackupContact(DR);

            return L;


        }


        /// <summary>
        /// Looks up by EntryID, formatted with the invariant culture, after the Play.XORFR prefix.
        /// GetBeforeUpdate relies on this returning exactly one row.
        /// </summary>
        public static async Task<List<BackupContact>> BackupContact(int EntryID)
        {



            SqlDataReader DR = await Utils.V(Play.XORFR + EntryID.ToString(CultureInfo.InvariantCulture));

            List<BackupContact> L = DTO.BackupContact(DR);

            return L;


        }



    }


}
