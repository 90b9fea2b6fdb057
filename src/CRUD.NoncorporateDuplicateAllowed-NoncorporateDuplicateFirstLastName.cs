using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.NoncorporateDuplicateAllowed.cs
        public static async Task<List<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowed(
              string removedWords,
            int startRowIndex,
            int maximumRows,
            string orderBy
        ) => !IsOrderByClause(orderBy) ? throw new ArgumentException("Invalid order clause.", nameof(orderBy)) : DTO.NoncorporateDuplicateAllowed(await V(Models.NoncorporateDuplicateAllowed.ALL(removedWords, startRowIndex, maximumRows) + (IsFilterCondition(orderBy) ? orderBy : throw new Exception("Invalid filter"))));
        #endif
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastName(
        ) => DTO.NoncorporateDuplicateFirstLastName(await V(Models.NoncorporateDuplicateFirstLastName.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastName(
            int Id
        )
        {
            SqlDataReader reader = await V("spNoncorporateDuplicateFirstLastName " + Id.ToString(CultureInfo.InvariantCulture));

            return DTO.NoncorporateDuplicateFirstLastName(reader);
        }
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastNameSearch(
            String FirstName,
            String SurName
        )
        {
            if (FirstName.ToLower() != "null" && FirstName.Length > 150)
            {
                throw new Exception("FirstName must not exceed 150 characters!");
            }
            if (SurName.ToLower() != "null" && SurName.Length > 150)
            {
                throw new Exception("SurName must not exceed 150 characters!");
            }

            SqlDataReader reader = await V("spNoncorporateDuplicateFirstLastNameSearch " + SingleQuotesExceptNull(FirstName) + "," + SingleQuotesExceptNull(SurName));

            return DTO.NoncorporateDuplicateFirstLastName(reader);
        }

        private static async Task<NoncorporateDuplicateFirstLastName> GetVerifiedNoncorporateDuplicateFirstLastName(
            NoncorporateDuplicateFirstLastName o
        )
        {
            var objects = await CRUD.NoncorporateDuplicateFirstLastName(o.EntryID);
            if (objects == null || objects.Count != 1) throw new Exception("NoncorporateDuplicateAllowed record not found!");
            var e = objects[0];

            if (e.SysRowVersion != o.SysRowVersion) throw new Exception("Record has changed!. You should take a fresh copy!");
            if (o.UpdatedBy != null && e.CreatedBy != null && e.CreatedBy.Value != o.UpdatedBy.Value)
            {
                var config = await DTO.Config("SELECT TOP 1 * FROM vwErpConfig WHERE CreatedBy=" + o.UpdatedBy.Value + " ORDER BY Id DESC");
                if (config == null || config.Count == 0)
                {
                    var users = await DTO.UserData("spUserData " + Sessions.UserEntryID.GetSessionValue("null") + "," + Sessions.SessionID.GetSessionValue("null") + "," + e.CreatedBy.Value + "," + 1 + "," + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dtabel = await GetDTAsync("SELECT IsCorporate FROM AreaDepartmentDesignationBranch WHERE CreatedBy IN (" + o.UpdatedBy.Value + ", " + e.CreatedBy.Value + ")");

                        if (dtabel == null || dtabel.Rows.Count == 0 || dtabel.Rows[0][0].ToString() == "False")
                        {
                            throw new Exception("Upadater and Creator of this record is not in a same corporate.");
                        }

                        dtabel = null;
                    }

                    users = null;
                }


                config = null;
            }


            return e;
        }


        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastNameCreate(NoncorporateDuplicateFirstLastName o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Create);

            string _ColVals = "";
            string _Ids = "", _Vals = "", _Cols = "";

            string _FirstName = "";

            _FirstName = valNull(o.FirstName);
            _ColVals = _ColVals + " AND FirstName = " + _FirstName;
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", FirstName";
            _Ids = _Ids + ", FirstName=" + _FirstName;

            _FirstName = valNull(o.SurName);
            _ColVals = _ColVals + " AND SurName = " + _FirstName;
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", SurName";
            _Ids = _Ids + ", SurName=" + _FirstName;

            _FirstName = valNull(o.CreatedBy.ToString(), true);
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", CreatedBy";
            _Ids = _Ids + ", CreatedBy=" + _FirstName;

            _FirstName = valNull(o.CreatedOn.ToDateString());
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", CreatedOn";
            _Ids = _Ids + ", CreatedOn=" + _FirstName;

            _FirstName = "null";
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", UpdatedBy";
            _Ids = _Ids + ", UpdatedBy=" + _FirstName;

            _FirstName = "null";
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", UpdatedOn";
            _Ids = _Ids + ", UpdatedOn=" + _FirstName;

            _FirstName = "0";
            _Vals = _Vals + ", " + _FirstName;
            _Cols = _Cols + ", IsDeleted";
            _Ids = _Ids + ", IsDeleted=" + _FirstName;

            SqlDataReader reader = await I("tbNoncorporateDuplicateFirstLastName", _Cols.Substring(2), _Vals.Substring(2), _Ids.Substring(2), _ColVals.Substring(5).Replace("###", ","));

            return DTO.NoncorporateDuplicateFirstLastName(reader);
        }
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastNameEdit(NoncorporateDuplicateFirstLastName o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Edit);

            string _messageErpString = "";
            string _ColVals = "";

            string _FirstName = "";
            string _XFirstName = "";

            var dbEntry = await GetVerifiedNoncorporateDuplicateFirstLastName(o);
            var dbObj = dbEntry;
            dbEntry = null;


            _FirstName = valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _ColVals = _ColVals + ", EntryID=" + _FirstName;

            _FirstName = valNull(o.FirstName);
            _XFirstName = valNull(dbObj.FirstName);
            if (_FirstName != _XFirstName) _messageErpString = _messageErpString + ", FirstName=" + _FirstName;

            _FirstName = valNull(o.SurName);
            _XFirstName = valNull(dbObj.SurName);
            if (_FirstName != _XFirstName) _messageErpString = _messageErpString + ", SurName=" + _FirstName;

            _FirstName = valNull(o.UpdatedBy.ToString(), true);
            _XFirstName = valNull(dbObj.UpdatedBy.ToString(), true);
            if (_FirstName != _XFirstName) _messageErpString = _messageErpString + ", UpdatedBy=" + _FirstName;

            _FirstName = valNull(o.UpdatedOn.ToDateString());
            _XFirstName = valNull(dbObj.UpdatedOn.ToDateString());
            if (_FirstName != _XFirstName) _messageErpString = _messageErpString + ", UpdatedOn=" + _FirstName;

            _FirstName = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _XFirstName = valNull(dbObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_FirstName != _XFirstName) _messageErpString = _messageErpString + ", IsDeleted=" + _FirstName;

            if (_messageErpString == "") return null;

            SqlDataReader reader = await K("tbNoncorporateDuplicateFirstLastName", _messageErpString.Substring(2), _ColVals.Substring(2).Replace("###", ","));

            return DTO.NoncorporateDuplicateFirstLastName(reader);
        }
        public static async Task<int> NoncorporateDuplicateFirstLastNameDelete(NoncorporateDuplicateFirstLastName o)
        {
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Delete);

            string sp = "";
            string param = "";

            var dbEntry = await GetVerifiedNoncorporateDuplicateFirstLastName(o);
            var dbObj = dbEntry;
            dbEntry = null;


            param = o.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(param))
            {
                param = "null";
            }

            sp = sp + ", EntryID=" + param;

            return await M("tbNoncorporateDuplicateFirstLastName", sp.Substring(2).Replace("###", ","));
        }

    }
}
