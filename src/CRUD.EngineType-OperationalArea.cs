using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region EngineType

        #if REPEAT // built in CRUD.EngineType.cs
        public static async Task<List<EngineType>> EngineType(string SearchTerm = "", int IsActive = 1, int IsDeleted = 0)
        {
            SqlDataReader ReadStructure = await Utils.V(ErpWeb.Services.Models.EngineType.ALL(SearchTerm, IsActive, IsDeleted));
            return DTO.EngineType(ReadStructure);
        }
        #endif
         
        public static async Task<List<EngineType>> EngineType(string SearchTerm, string FieldName, int FieldValue, int IsActive = 1, int IsDeleted = 0)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader ReadStructure = await Utils.V(ErpWeb.Services.Models.EngineType.ALL(SearchTerm, IsActive, IsDeleted) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EngineType(ReadStructure);
        }

        public static async Task<List<EngineType>> EngineType(string SearchTerm, int IsActive, int IsDeleted, string srch)
        {
            if (!IsFilterCondition(srch)) throw new Exception("Invalid filter");
            SqlDataReader ReadStructure = await Utils.V(ErpWeb.Services.Models.EngineType.ALL(SearchTerm, IsActive, IsDeleted) + srch);
            return DTO.EngineType(ReadStructure);
        }

        #endregion

        #region OperationalArea

        public static async Task<List<OperationalArea>> ADD(OperationalArea OA)
        {
            await BusinessLogic.ValidateBeforePost(OA, Utils.CrudAction.Create);
            var Q = "";
            var Pm = "";
            var FldNm = "";
            var B = "";
            var Val = "";
            Val = Utils.valNull(OA.OperationalAreaName);
            FldNm = FldNm + " AND OperationalAreaName=" + Val;
            B = B + ", " + Val;
            Pm = Pm + ", OperationalAreaName";
            Q += ", OperationalAreaName=" + Val;
            Val = Utils.valNull(OA.CreatedBy.ToString(), true);
            B = B + ", " + Val;
            Pm = Pm + ", CreatedBy";
            Q += ", CreatedBy=" + Val;
            Val = Utils.valNull(Utils.ToDateString(OA.CreatedOn));
            B = B + ", " + Val;
            Pm = Pm + ", CreatedOn";
            Q += ", CreatedOn=" + Val;
            Val = "NULL";
            B = B + ", " + Val;
            Pm = Pm + ", UpdatedBy";
            Q += ", UpdatedBy=" + Val;
            Val = "NULL";
            B = B + ", " + Val;
            Pm = Pm + ", UpdatedOn";
            Q += ", UpdatedOn=" + Val;
            Val = "0";
            B = B + ", " + Val;
            Pm = Pm + ", IsDeleted";
            Q += ", IsDeleted=" + Val;
            SqlDataReader ReadStructure = await Utils.I("OperationalArea", Pm.Substring(2), B.Substring(2), Q.Substring(2), FldNm.Substring(5));
            return DTO.OperationalArea(ReadStructure);
        }

        public static async Task<List<OperationalArea>> UPDATE(OperationalArea OA)
        {
            await BusinessLogic.ValidateBeforePost(OA, Utils.CrudAction.Edit);
            var Q = "";
            var FldNm = "";
            var Val = "";
            var OldVal = "";
            var Old = await CheckBeforeChange(OA);
            Val = Utils.valNull(OA.EntryID.ToString(CultureInfo.InvariantCulture), true);
            FldNm = FldNm + " AND EntryID=" + Val;
            Val = Utils.valNull(OA.OperationalAreaName);
            OldVal = Utils.valNull(Old.OperationalAreaName);
            if (Val != OldVal) Q = Q + ", OperationalAreaName=" + Val;
            Val = Utils.valNull(OA.UpdatedBy.ToString(), true);
            OldVal = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (Val != OldVal) Q = Q + ", UpdatedBy=" + Val;
            Val = Utils.valNull(Utils.ToDateString(OA.UpdatedOn));
            OldVal = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (Val != OldVal) Q = Q + ", UpdatedOn=" + Val;
            Val = Utils.valNull(OA.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != OldVal) Q = Q + ", IsDeleted=" + Val;
            if (Q == "") return null;
            SqlDataReader ReadStructure = await Utils.K("OperationalArea", Q.Substring(2), FldNm.Substring(5).Replace("\'", "\'\'"));
            return DTO.OperationalArea(ReadStructure);
        }

        public static async Task<int> DELETE(OperationalArea OA)
        {
            await BusinessLogic.ValidateBeforePost(OA, Utils.CrudAction.Delete);
            var FldNm = "";
            var Val = "";
            await CheckBeforeChange(OA);
            Val = OA.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val)) Val = "NULL";
            FldNm = FldNm + " AND EntryID=" + Val;
            return await Utils.M("OperationalArea", FldNm.Substring(5).Replace("\'", "\'\'"));
        }

        private static async Task<OperationalArea> CheckBeforeChange(OperationalArea OA)
        {
            var Lst = await OperationalArea(OA.EntryID);
            if (Lst == null || Lst.Count != 1) throw new Exception("Record not found.");
            var Old = Lst[0];
            if (Old.SysRowVersion != OA.SysRowVersion) throw new Exception("Record has been modified by another user.");
            if (OA.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != OA.UpdatedBy.Value)
            {
                var Cfg = await DTO.Config(" AND UserID=" + OA.UpdatedBy.Value.ToString() + " AND IsActive=1");
                if (Cfg != null && Cfg.Count > 0) return Old;
                var Usr = await DTO.UserData(" AND SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND EntryID=" + Old.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsManager=" + 1.ToString());
                if (Usr != null && Usr.Count > 0 && Usr[0].IsActive && !Usr[0].IsDeleted)
                {
                    var Dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + OA.UpdatedBy.Value.ToString() + ", " + Old.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return Old;
        }

        public static async Task<List<OperationalArea>> ALLOperationalArea()
        {
            SqlDataReader ReadStructure = await Utils.V(ErpWeb.Services.Models.OperationalArea.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.OperationalArea(ReadStructure);
        }

        public static async Task<List<OperationalArea>> OperationalArea(int EntryID)
        {
            SqlDataReader ReadStructure = await Utils.V(" Select * FROM OperationalArea WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.OperationalArea(ReadStructure);
        }

        #endregion
    }
}
