using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TripRating

        public static async Task<List<TripRating>> TripRating()
        {
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.TripRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TripRating(_dr);
        }

        #if REPEAT // built in CRUD.TripRating-TripRatingItem.cs
        public static async Task<List<TripRating>> TripRating(string _W, int _PageIndex, int _PageSize)
        {
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.TripRating.ALL(_W, _PageIndex, _PageSize));
            return DTO.TripRating(_dr);
        }
        #endif
        
        public async static Task<List<TripRating>> C(TripRating _rec)
        {
            await BusinessLogic.ValidateBeforePost(_rec, Utils.CrudAction.Create);

            string _Fields = "", _FieldsC = "", _FieldsU = "", _FieldsI = "";

            string _f;
            _f = Utils.valNull(_rec.TripFK.ToString(CultureInfo.InvariantCulture), true);
            {
                _FieldsC = _FieldsC + " AND TripFK=" + _f;
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[TripFK]";
                _FieldsU += ",TripFK=" + _f;
            }
            _f = Utils.valNull(_rec.TripRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            {
                _FieldsC = _FieldsC + " AND TripRatingItemFK=" + _f;
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[TripRatingItemFK]";
                _FieldsU += ",TripRatingItemFK=" + _f;
            }
            _f = Utils.valNull(_rec.AssignedRating.ToString(CultureInfo.InvariantCulture), true);
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[AssignedRating]";
                _FieldsU += ",AssignedRating=" + _f;
            }
            _f = Utils.valNull(_rec.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            {
                _FieldsC = _FieldsC + " AND RatedBy=" + _f;
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[RatedBy]";
                _FieldsU += ",RatedBy=" + _f;
            }
            _f = Utils.valNull(_rec.Notes);
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[Notes]";
                _FieldsU += ",Notes=" + _f;
            }
            _f = Utils.valNull(_rec.CreatedBy.ToString(), true);
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[CreatedBy]";
                _FieldsU += ",CreatedBy=" + _f;
            }
            _f = Utils.valNull(Utils.ToDateString(_rec.CreatedOn));
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[CreatedOn]";
                _FieldsU += ",CreatedOn=" + _f;
            }

            _f = "null";
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[UpdatedBy]";
                _FieldsU += ",UpdatedBy=" + _f;
            }

            _f = "null";
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[UpdatedOn]";
                _FieldsU += ",UpdatedOn=" + _f;
            }

            _f = "0";
            {
                _FieldsI = _FieldsI + ", " + _f;
                _Fields += ",[IsDeleted]";
                _FieldsU += ",IsDeleted=" + _f;
            }

      
            var _dr = await Utils.I("TripRating",
                        _Fields.Substring(1), _FieldsI.Substring(2), _FieldsU.Substring(1), _FieldsC.Substring(5).Replace(",", "','"));
            return DTO.TripRating(_dr);
        }

        public async static Task<List<TripRating>> U(TripRating _rec)
        {
            await BusinessLogic.ValidateBeforePost(_rec, Utils.CrudAction.Edit);

            string _Fields = "", _FieldsC = "";
            TripRating _OldTripRating = await TripRatingCheck(_rec);
            TripRating _OldEntity = _OldTripRating;
            _OldTripRating = null;
            string _f = Utils.valNull(_rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            {
                _FieldsC = _FieldsC + " AND EntryID=" + _f;
            }
            {
                string _a = Utils.valNull(_rec.TripFK.ToString(CultureInfo.InvariantCulture), true);
                string _b = Utils.valNull(_OldEntity.TripFK.ToString(CultureInfo.InvariantCulture), true);
                if (_a != _b) _Fields += ",TripFK=" + _a;
            }
            {
                string _a = Utils.valNull(_rec.TripRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
                string _b = Utils.valNull(_OldEntity.TripRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
                if (_a != _b) _Fields += ",TripRatingItemFK=" + _a;
            }
            {
                string _a = Utils.valNull(_rec.AssignedRating.ToString(CultureInfo.InvariantCulture), true);
                string _b = Utils.valNull(_OldEntity.AssignedRating.ToString(CultureInfo.InvariantCulture), true);
                if (_a != _b) _Fields += ",AssignedRating=" + _a;
            }
            {
                string _a = Utils.valNull(_rec.RatedBy.ToString(CultureInfo.InvariantCulture), true);
                string _b = Utils.valNull(_OldEntity.RatedBy.ToString(CultureInfo.InvariantCulture), true);
                if (_a != _b) _Fields += ",RatedBy=" + _a;
            }
            {
                string _a = Utils.valNull(_rec.Notes);
                string _b = Utils.valNull(_OldEntity.Notes);
                if (_a != _b) _Fields += ",Notes=" + _a;
            }
            {
                string _a = Utils.valNull(_rec.UpdatedBy.ToString(), true);
                string _b = Utils.valNull(_OldEntity.UpdatedBy.ToString(), true);
                if (_a != _b) _Fields += ",UpdatedBy=" + _a;
            }
            {
                string _a = Utils.valNull(Utils.ToDateString(_rec.UpdatedOn));
                string _b = Utils.valNull(Utils.ToDateString(_OldEntity.UpdatedOn));

                if (_a != _b) _Fields += ",UpdatedOn=" + _a;
            }
            {
                string _a = Utils.valNull(_rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                string _b = Utils.valNull(_OldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (_a != _b) _Fields += ",IsDeleted=" + _a;
            }


            if (_Fields == "") return null;

            SqlDataReader _dr = await Utils.K("TripRating",
                        _Fields.Substring(1), _FieldsC.Substring(5).Replace(",", "','"));

            return DTO.TripRating(_dr);
        }

        public async static Task<int> D(TripRating _rec)
        {
            await BusinessLogic.ValidateBeforePost(_rec, Utils.CrudAction.Delete);

            string _Fields = "";
            TripRating _OldTripRating = await TripRatingCheck(_rec);
            TripRating _OldEntity = _OldTripRating;
            _OldTripRating = null;
            string _f = _rec.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(_f))
            {
                _f = "";
            }

            _Fields = _Fields + " AND EntryID=" + _f;

            int result = await Utils.M("TripRating", _Fields.Substring(5).Replace(",", "','"));
            return result;
        }

        public static async Task<TripRating> TripRatingCheck(TripRating _rec)
        {
            var _M = await TripRating(_rec.EntryID);

            if (_M == null || _M.Count != 1) throw new Exception(Resources.vb1.TripRatingNotFound);

            TripRating _OldTripRating = _M[0];
            if (_OldTripRating.SysRowVersion != _rec.SysRowVersion) throw new Exception(Resources.vb1.RecordHasBeenModifiedSinceDataWasFetched);

            if (_rec.UpdatedBy.HasValue && _OldTripRating.CreatedBy.HasValue && _OldTripRating.CreatedBy.Value != _rec.UpdatedBy.Value)
            {
                List<Config> _DummyCompanySet = await DTO.Config("Select * From Config Where Company=" + _rec.UpdatedBy.Value.ToString() + " and BranchFK is Null");
                if (_DummyCompanySet == null || _DummyCompanySet.Count == 0)
                {
                    List < UserData > _CreatorUserSet = await DTO.UserData(" Where Company=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " And Branch=" + Utils.GetSessionValue(Sessions.SessionID, "") + " and EntryID=" + _OldTripRating.CreatedBy.Value.ToString() + " And BranchFK=" + 1.ToString() + " And IsSystemGeneratedAccount=" + 1.ToString() );
                    if (_CreatorUserSet != null && _CreatorUserSet.Count > 0 && _CreatorUserSet[0].IsActive == true && _CreatorUserSet[0].IsDeleted == false)
                    {
                        DataTable _PolicyRules = await Utils.GetDTAsync("Select dbo.fCanUpdateCompanyRecord ( " + _rec.UpdatedBy.Value.ToString() + ", " + _OldTripRating.CreatedBy.Value.ToString() + ", NULL)", false, "", "");
                        if (_PolicyRules == null || _PolicyRules.Rows.Count == 0 || _PolicyRules.Rows[0][0].ToString() == "0")
                            throw new Exception(Resources.vb1.RecordIsRegisteredInAnotherBranch);
                        _PolicyRules = null;
                    }
                }
                _DummyCompanySet = null;
            }

            return _OldTripRating;
        }
        #endregion
    }
}
