using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.BiometricFaceProcessingAction-BiometricFaceProcessingException.cs
        public static async Task<int> Delete(BiometricFaceProcessingException C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string R = "";
            string G = "";

            {
                var currentBiometricFaceProcessingException = await CRUD.A(C);
                { G = C.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(G)) G = global::A.OTWB.B(1525); } 
                R += global::A.OTWB.B(1492638) + G;
            }

            return await Utils.M(global::A.OTWB.B(1619980), R.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endif


        public static async Task<BiometricFaceProcessingException> Put(BiometricFaceProcessingException C)
        {
            var currentBiometricFaceProcessingException = await CRUD.BiometricFaceProcessingException(C.EntryID);
            {
                var J = currentBiometricFaceProcessingException;

                if (J == null || J.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
                var oldBiometricFaceProcessingException = J[0];

                if (!(oldBiometricFaceProcessingException.SysRowVersion == C.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

                if (C.UpdatedBy.HasValue && oldBiometricFaceProcessingException.CreatedBy.HasValue && oldBiometricFaceProcessingException.CreatedBy.Value != C.UpdatedBy.Value)
                {
                    List<Config> x = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    if (x == null || x.Count == 0)
                    {
                        List<UserData> xU = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldBiometricFaceProcessingException.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                        if (xU != null && xU.Count > 0 && xU[0].IsActive && !xU[0].IsDeleted)
                        { 
                            DataTable mydt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oldBiometricFaceProcessingException.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                            if (mydt == null || mydt.Rows.Count == 0 || mydt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            {
                                throw new Exception(global::A.OTWB.B(1492988));
                            }
                            mydt = null;
                        } 
                        xU = null;
                    }
                    x = null;
                }

                return oldBiometricFaceProcessingException;
            }
        }
        public static async Task<List<BiometricFaceProcessingException>> add(BiometricFaceProcessingException C)
        {
            var R = await Utils.V(ErpWeb.Services.Models.BiometricFaceProcessingException.ALL(global::A.OTWB.B(1525),1,25)); return DTO.BiometricFaceProcessingException(R);
        }

        public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(int I)
        {
            var R = await Utils.V(global::A.OTWB.B(1620057) + I.ToString(CultureInfo.InvariantCulture)); return DTO.BiometricFaceProcessingException(R);
        }

        public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(string PersonID="",string IsActive="",string CheckinDate="")
        {
            {if (PersonID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PersonID, out int xI)) { throw new Exception(global::A.OTWB.B(1617940)); } } { if (IsActive.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(IsActive, out int xI)) { throw new Exception(global::A.OTWB.B(1591069)); } } { if (CheckinDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(CheckinDate, out DateTime xDT)) { throw new  Exception(global::A.OTWB.B(1591160));  } } var R =    await Utils.V(global::A.OTWB.B(1620209) + PersonID + global::A.OTWB.B(1590279) + IsActive + global::A.OTWB.B(1590402) + CheckinDate); return DTO.BiometricFaceProcessingException(R);
        }

        public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(string PersonID, int EmployeeID, int DeviceID)
        {
            var R = await Utils.V(ErpWeb.Services.Models.BiometricFaceProcessingException.ALL(PersonID, EmployeeID, DeviceID)); return DTO.BiometricFaceProcessingException(R);
        }
        public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(string PersonID, string IsActive, int EntryID, int EmployeeID, int DeviceID)
        {
            if (!IsColumnName(IsActive)) throw new ArgumentException("Invalid field name.", nameof(IsActive));
            var R = await Utils.V(ErpWeb.Services.Models.BiometricFaceProcessingException.ALL(PersonID, EmployeeID, DeviceID) + global::A.OTWB.B(1493668) + IsActive + global::A.OTWB.B(1493675) + EntryID.ToString(CultureInfo.InvariantCulture));
            {
                return DTO.BiometricFaceProcessingException(R);
            }
        }

        public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(string PersonID, int EmployeeID, int DeviceID, int IsActive, string CheckinDateTime)
        {
            if (!IsFilterCondition(CheckinDateTime)) throw new Exception("Invalid filter");
            {
                var R = await Utils.V(ErpWeb.Services.Models.BiometricFaceProcessingException.ALL(PersonID, EmployeeID, DeviceID) + CheckinDateTime);
                {
                    return DTO.BiometricFaceProcessingException(R);
                }
            }
         
        }
    }
}
