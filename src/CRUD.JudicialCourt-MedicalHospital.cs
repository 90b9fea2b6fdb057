/*
 * Reads JudicialCourt rows and creates, updates and deletes MedicalHospital rows, building query
 * text from global::A.OTWB.B fragments and passing it to Utils helpers whose results DTO maps into
 * lists. The court reads check their inputs first: length and int checks on the search arguments,
 * a pattern on the sort column, or IsFilterCondition on an appended filter. The hospital methods
 * validate with BusinessLogic.ValidateBeforePost. Update and delete then call
 * CRUD.VerifyMedicalHospitalUpdate, and update sends only the fields that differ from the stored
 * copy it returns.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Judicial
        public async Task<List<JudicialCourt>> FindJudicialCourts(string _qt, string _id)
        {
            try
            {
                int _n;

                // _qt may be at most 250 characters unless it equals B(1525) ignoring case. _id
                // must parse as an int or equal that same constant. A null argument fails at
                // ToLower.
                if (_qt.ToLower() != global::A.OTWB.B(1525) && _qt.Length > 250) throw (new Exception(global::A.OTWB.B(1717666)));

                if (_id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(_id, out _n)) throw (new Exception(global::A.OTWB.B(1562614)));

                // _qt is wrapped by SingleQuotesExceptNull, while _id is appended as written and
                // relies on the int check above.
                return (DTO.JudicialCourt(await (Utils.V(global::A.OTWB.B(1717779) + Utils.SingleQuotesExceptNull(_qt) + global::A.OTWB.B(1562190) + _id))));
            }
            catch (Exception) { throw; }
        }
        #endregion


        #region Query
        public async Task<List<JudicialCourt>> QueryJudicialCourts(string _QUO, int _CLS, int _PGE)
        {
            try
            {
                return (DTO.JudicialCourt(await (Utils.V(Models.JudicialCourt.ALL(_QUO, _CLS, _PGE)))));
            }
            catch (Exception) { throw; }
        }
        public async Task<List<JudicialCourt>> QueryJudicialCourts(string _QUO, string _OB, int _OT, int _CLS, int _PGE)
        {
            try
            {
                // A non-empty sort column may contain only letters, digits, underscores, dots and
                // square brackets. For example, "[Courts].Name" passes, while "Name desc" fails on
                // the space. An empty or null _OB skips the check and contributes no name.
                if (!string.IsNullOrEmpty(_OB) && !Regex.IsMatch(_OB, @"^[\w\.\[\]]+$")) throw (new ArgumentException("Invalid sort column."));

                return (DTO.JudicialCourt(await (Utils.V(Models.JudicialCourt.ALL(_QUO, _CLS, _PGE) + global::A.OTWB.B(1493668) + _OB + global::A.OTWB.B(1493675) + _OT.ToString(CultureInfo.InvariantCulture)))));
            }
            catch (Exception) { throw; }
        }

        public async Task<List<JudicialCourt>> QueryJudicialCourts(string _QUO, int _CLS, int _PGE, string _OB)
        {
            // The filter check runs before the try and before any query text is built; a rejected
            // _OB throws a plain Exception.
            if (!IsFilterCondition(_OB)) throw new Exception("Invalid filter");
            try
            {
                return (DTO.JudicialCourt(await (Utils.V(Models.JudicialCourt.ALL(_QUO, _CLS, _PGE) + _OB))));
            }
            catch (Exception) { throw; }
        }
        #endregion

        #region MedicalHospital
        /// <summary>
        /// Four strings grow in step, with _pd holding the current value. _pn collects the values
        /// behind B(2226), _qt a fragment per column, and _gn a per-column fragment with its value.
        /// _ss collects only HospitalSectionName, AddressLocationFK, DepartmentFK and
        /// HospitalOwnerFK, so BedCapacity and the audit columns are left out of _ss.
        /// </summary>
        public async Task<List<MedicalHospital>> CreateMedicalHospital(MedicalHospital mh)
        {
            await BusinessLogic.ValidateBeforePost(mh, Utils.CrudAction.Create);

            string _qt = "", _ss = "", _pd = "", _pn = "", _gn = "";

            _pd = Utils.valNull(mh.HospitalSectionName); _ss += global::A.OTWB.B(1717896) + _pd; _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1717951); _gn += global::A.OTWB.B(1717994) + _pd;

            _pd = Utils.valNull(mh.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);

            _ss += global::A.OTWB.B(1562190) + _pd; _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1562241); _gn += global::A.OTWB.B(1562280) + _pd;

            _pd = Utils.valNull(mh.DepartmentFK.ToString(), true);

            _ss += global::A.OTWB.B(1596423) + _pd; _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1596464); _gn += global::A.OTWB.B(1596493) + _pd;

            _pd = Utils.valNull(mh.BedCapacity.ToString(), true);

            _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1675282); _gn += global::A.OTWB.B(1675309) + _pd;

            _pd = Utils.valNull(mh.HospitalOwnerFK.ToString(CultureInfo.InvariantCulture), true);

            _ss += global::A.OTWB.B(1718043) + _pd; _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1718090); _gn += global::A.OTWB.B(1718125) + _pd;

            _pd = Utils.valNull(mh.CreatedBy.ToString(), true);

            _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1492285); _gn += global::A.OTWB.B(1492308) + _pd;

            _pd = Utils.valNull(Utils.ToDateString(mh.CreatedOn));

            _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1492337); _gn += global::A.OTWB.B(1492360) + _pd;

            // The three audit columns that UpdateMedicalHospital labels UpdatedBy, UpdatedOn and
            // IsDeleted start from the fixed constants B(1525), B(1525) and B(1534), not from mh.
            _pd = global::A.OTWB.B(1525);

            _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1492389); _gn += global::A.OTWB.B(1492412) + _pd;

            _pd = global::A.OTWB.B(1525);

            _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1492441); _gn += global::A.OTWB.B(1492464) + _pd;

            _pd = global::A.OTWB.B(1534);

            _pn = _pn + global::A.OTWB.B(2226) + _pd; _qt += global::A.OTWB.B(1492493); _gn += global::A.OTWB.B(1492516) + _pd;

            // Each Substring cuts the leading characters of its string's first fragment, and the
            // Replace is applied only to _ss.
            return (DTO.MedicalHospital(await (Utils.I(global::A.OTWB.B(1718166), _qt.Substring(2), _pn.Substring(2), _gn.Substring(2), _ss.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))));
        }
        /// <summary>
        /// Here _qt carries the EntryID condition and _ss the changed-column fragments, which is
        /// not how CreateMedicalHospital uses these names. VerifyMedicalHospitalUpdate supplies the
        /// stored copy used in every comparison.
        /// </summary>
        public async Task<List<MedicalHospital>> UpdateMedicalHospital(MedicalHospital mh)
        {
            await BusinessLogic.ValidateBeforePost(mh, Utils.CrudAction.Edit);

            string _ss = "", _qt = "", _pd = "", _gd = "";

            MedicalHospital _cmh = await CRUD.VerifyMedicalHospitalUpdate(mh);

            _pd = Utils.valNull(mh.EntryID.ToString(CultureInfo.InvariantCulture), true); _qt = _qt + global::A.OTWB.B(1492638) + _pd;

            _pd = Utils.valNull(mh.HospitalSectionName); _gd = Utils.valNull(_cmh.HospitalSectionName);

            // For example, if HospitalSectionName is unchanged but BedCapacity goes from 40 to 60,
            // only the B(1675309) fragment with the valNull text for 60 is added.
            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1717994) + _pd;

            _pd = Utils.valNull(mh.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);

            _gd = Utils.valNull(_cmh.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1562280) + _pd;

            _pd = Utils.valNull(mh.DepartmentFK.ToString(), true);

            _gd = Utils.valNull(_cmh.DepartmentFK.ToString(), true);

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1596493) + _pd;

            _pd = Utils.valNull(mh.BedCapacity.ToString(), true);

            _gd = Utils.valNull(_cmh.BedCapacity.ToString(), true);

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1675309) + _pd;

            _pd = Utils.valNull(mh.HospitalOwnerFK.ToString(CultureInfo.InvariantCulture), true);

            _gd = Utils.valNull(_cmh.HospitalOwnerFK.ToString(CultureInfo.InvariantCulture), true);

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1718125) + _pd;

            _pd = Utils.valNull(mh.UpdatedBy.ToString(), true);

            _gd = Utils.valNull(_cmh.UpdatedBy.ToString(), true);

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1492412) + _pd;

            _pd = Utils.valNull(Utils.ToDateString(mh.UpdatedOn));

            _gd = Utils.valNull(Utils.ToDateString(_cmh.UpdatedOn));

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1492464) + _pd;

            _pd = Utils.valNull(mh.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            _gd = Utils.valNull(_cmh.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (_pd != _gd) _ss = _ss + global::A.OTWB.B(1492516) + _pd;

            // If no field differs, the method returns null and skips Utils.K entirely.
            if (_ss == "") return (null);

            return (DTO.MedicalHospital(await (Utils.K(global::A.OTWB.B(1718166), _ss.Substring(2), _qt.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))));
        }

        public async Task<int> DeleteMedicalHospital(MedicalHospital mh)
        {
            await BusinessLogic.ValidateBeforePost(mh, Utils.CrudAction.Delete);

            string _ss = "", _ee = "";

            // Awaited so that its checks can throw before the delete; the record it returns is not
            // needed here.
            await CRUD.VerifyMedicalHospitalUpdate(mh);

            _ee = mh.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(_ee)) _ee = global::A.OTWB.B(1525);


            // The single condition is keyed on the caller's EntryID, and Substring(5) below trims
            // the start of the B(1492638) fragment.
            _ss = _ss + global::A.OTWB.B(1492638) + _ee;


            return (await (Utils.M(global::A.OTWB.B(1718166), _ss.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))));
        }
        #endregion
    }
}
