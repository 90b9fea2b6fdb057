using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DrivingLicense>> DrivingLicense()
        {
            SqlDataReader Reader = await Utils.V(Models.DrivingLicense.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DrivingLicense(Reader);
        }

        public static async Task<List<DrivingLicense>> DrivingLicense(int EntryID)
        {
            return DTO.DrivingLicense(await Utils.V(Common.A + "[REC_RES_DrivingLicenses] " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DrivingLicense>> DrivingLicense(string DrivingLicenseClassFKs, string DrivingLicenseAppnFKs, string DrivingSchoolFKs)
        {
            int DrivingLicenseClassFK;
            DateTime DrivingLicenseAppnFK;
            int pInt;
            if (DrivingLicenseClassFKs.ToLower() != Common.B && !int.TryParse(DrivingLicenseClassFKs, out DrivingLicenseClassFK)) throw new Exception(Common.C);
            if (DrivingLicenseAppnFKs.ToLower() != Common.B && !DateTime.TryParse(DrivingLicenseAppnFKs, out DrivingLicenseAppnFK)) throw new Exception(Common.D);
            if (DrivingSchoolFKs.ToLower() != Common.B && !int.TryParse(DrivingSchoolFKs, out pInt)) throw new Exception(Common.E);
            SqlDataReader Reader = await Utils.V(Common.F + DrivingLicenseClassFKs + Common.G + DrivingLicenseAppnFKs + Common.H + DrivingSchoolFKs + Common.I);
            return DTO.DrivingLicense(Reader);
        }

        public static async Task<List<DrivingLicense>> DrivingLicense(string searchField, int pgIndx, int pgSize)
        {
            SqlDataReader Reader = await Utils.V(Models.DrivingLicense.ALL(searchField, pgIndx, pgSize));
            return DTO.DrivingLicense(Reader);
        }

        public static async Task<List<DrivingLicense>> DrivingLicense(string searchField, string filterField, int filterID, int pgIndx, int pgSize)
        {
            if (!IsColumnName(filterField)) throw new ArgumentException(nameof(filterField));
            SqlDataReader Reader = await Utils.V(Models.DrivingLicense.ALL(searchField, pgIndx, pgSize) + Common.CO + filterField + Common.CP + filterID.ToString(CultureInfo.InvariantCulture));
            return DTO.DrivingLicense(Reader);
        }

        public static async Task<List<DrivingLicense>> DrivingLicense(string searchField, int pgIndx, int pgSize, string oSort)
        {
            string DRO_Sort, DRO_Col;
            switch (oSort)
            {
                case Common.AC: DRO_Sort = Common.J; DRO_Col = Common.K; break;
                case Common.AD: DRO_Sort = Common.L; DRO_Col = Common.M; break;
                case Common.AE: DRO_Sort = Common.N; DRO_Col = Common.O; break;
                case Common.AF: DRO_Sort = Common.P; DRO_Col = Common.Q; break;
                default: DRO_Sort = Common.R; DRO_Col = Common.S; break;
            }
            
            SqlDataReader Reader = await Utils.V(Models.DrivingLicense.ALL(searchField, pgIndx, pgSize, DRO_Col, DRO_Sort));
            return DTO.DrivingLicense(Reader);
        }
        public static async Task<DrivingLicense> DrivingLicense(DrivingLicense DrivingLicense)
        {
            List<DrivingLicense> DrivingLicenses = await CRUD.DrivingLicense(DrivingLicense.EntryID);
            if (DrivingLicenses == null || DrivingLicenses.Count != 1) throw new Exception(Common.CM);
            DrivingLicense oldDrivingLicense = DrivingLicenses[0];
            if (oldDrivingLicense.SysRowVersion != DrivingLicense.SysRowVersion) throw new Exception(Common.CN);
            if (DrivingLicense.UpdatedBy.HasValue && oldDrivingLicense.CreatedBy.HasValue && oldDrivingLicense.CreatedBy.Value != DrivingLicense.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(Common.AZ + DrivingLicense.UpdatedBy.Value + Common.BA);
                if (Configs != null && Configs.Count > 0) return oldDrivingLicense;
                List<UserData> UserDatums = await DTO.UserData(Common.BB + Utils.GetSessionValue(Sessions.UserEntryID, Common.B) + Common.BC + Utils.GetSessionValue(Sessions.SessionID, Common.B) + Common.BD + oldDrivingLicense.CreatedBy.Value + Common.BE + 1 + Common.BF + 1);
                if (UserDatums != null && UserDatums.Count > 0 && UserDatums[0].IsActive && !UserDatums[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync(Common.BG + DrivingLicense.UpdatedBy.Value + Common.BH + oldDrivingLicense.CreatedBy.Value + Common.BI, false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == Common.BJ) throw new Exception(Common.BK);
                }
            }
            return oldDrivingLicense;
        }
        public static async Task<List<DrivingLicense>> DrivingLicenseUPD(DrivingLicense DrivingLicense)
        {
            await BusinessLogic.ValidateBeforePost(DrivingLicense, Utils.CrudAction.Edit);
            string CmdText = "", paramStr = "";
            DrivingLicense oldDrivingLicense = await CRUD.DrivingLicense(DrivingLicense);

            string oldDRO = Utils.valNull(DrivingLicense.EntryID.ToString(CultureInfo.InvariantCulture), true);
            paramStr += Common.AG + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.NoncorporateFK.ToString(), true);
            string newDRO = Utils.valNull(oldDrivingLicense.NoncorporateFK.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AH + oldDRO;

            oldDRO = Utils.valNull(Utils.ToDateString(DrivingLicense.IssueDate));
            newDRO = Utils.valNull(Utils.ToDateString(oldDrivingLicense.IssueDate));
            if (oldDRO != newDRO) CmdText += Common.AI + oldDRO;

            oldDRO = Utils.valNull(Utils.ToDateString(DrivingLicense.ExpiryDate));
            newDRO = Utils.valNull(Utils.ToDateString(oldDrivingLicense.ExpiryDate));
            if (oldDRO != newDRO) CmdText += Common.AJ + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.StateOfIssue.ToString(CultureInfo.InvariantCulture), true);
            newDRO = Utils.valNull(oldDrivingLicense.StateOfIssue.ToString(CultureInfo.InvariantCulture), true);
            if (oldDRO != newDRO) CmdText += Common.AK + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.BillDetailsFK.ToString(), true);
            newDRO = Utils.valNull(oldDrivingLicense.BillDetailsFK.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AL + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.UpdatedBy.ToString(), true);
            newDRO = Utils.valNull(oldDrivingLicense.UpdatedBy.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AM + oldDRO;

            oldDRO = Utils.valNull(Utils.ToDateString(DrivingLicense.UpdatedOn));
            newDRO = Utils.valNull(Utils.ToDateString(oldDrivingLicense.UpdatedOn));
            if (oldDRO != newDRO) CmdText += Common.AN + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newDRO = Utils.valNull(oldDrivingLicense.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldDRO != newDRO) CmdText += Common.AO + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.LicenseId);
            newDRO = Utils.valNull(oldDrivingLicense.LicenseId);
            if (oldDRO != newDRO) CmdText += Common.AP + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.DrivingLicenseClassFK.ToString(), true);
            newDRO = Utils.valNull(oldDrivingLicense.DrivingLicenseClassFK.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AQ + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.DrivingSchoolFK.ToString(), true);
            newDRO = Utils.valNull(oldDrivingLicense.DrivingSchoolFK.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AR + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.DrivingLicenseAppnFK.ToString(), true);
            newDRO = Utils.valNull(oldDrivingLicense.DrivingLicenseAppnFK.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AS + oldDRO;

            oldDRO = Utils.valNull(DrivingLicense.ChatUserFK.ToString(), true);
            newDRO = Utils.valNull(oldDrivingLicense.ChatUserFK.ToString(), true);
            if (oldDRO != newDRO) CmdText += Common.AT + oldDRO;

            if (CmdText == "") return null;
            return DTO.DrivingLicense(await Utils.K(Common.AU, CmdText.Substring(2), paramStr.Substring(5).Replace(Common.AV, Common.AW)));
        }
        public static async Task<int> DrivingLicenseDEL(DrivingLicense DrivingLicense)
        {
            await BusinessLogic.ValidateBeforePost(DrivingLicense, Utils.CrudAction.Delete);

            string paramStr = "";
            DrivingLicense oldDrivingLicense = await CRUD.DrivingLicense(DrivingLicense);

            paramStr += Common.AG;
            string oldDRO = DrivingLicense.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldDRO)) oldDRO = Common.B;
            paramStr += oldDRO;

            return await Utils.M(Common.AU, paramStr.Substring(5).Replace(Common.AV, Common.AW));
        }

        #if REPEAT // built in CRUD.BoreHoleIssueDetails.cs
        private static bool IsColumnName(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_') return false;
            }
            return true;
        }
        #endif
    }
}
