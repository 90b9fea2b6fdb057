/*
 * Reads, updates and deletes FacilityType rows, passing literal query text to Utils helpers and
 * turning the results into lists with DTO.FacilityType. Update and Delete both validate first and
 * then call CheckAccess. CheckAccess loads the stored row and requires a matching row version.
 * When the updater is not the creator, it may also query configuration, user and payment-template
 * data before allowing the change. The read overloads select by id, by name, or through
 * FacilityType.ALL with row ranges and optional ordering text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async Task<FacilityType> CheckAccess(FacilityType value)
        {
            List<FacilityType> L;
            FacilityType s = null;

            try
            {
                L = await CRUD.FacilityType(value.EntryID);
                // Zero rows, or more than one, for the EntryID throws, so a missing or duplicated
                // id stops the change.
                if (L == null || L.Count != 1) throw new Exception("خطا در واکشی");
                s = L[0];

                // Row versions must match exactly; otherwise the call throws before any permission
                // lookup.
                if (s.SysRowVersion != value.SysRowVersion) throw new Exception("نسخه منبع بروز نشده");
                if (value.UpdatedBy.HasValue && s.CreatedBy.HasValue)
                {
                    if (s.CreatedBy.Value != value.UpdatedBy.Value)
                    {
                        // A configuration row with EntryID 87 whose trimmed StrValue equals the
                        // updater's id skips every further check. The match uses a case- and
                        // accent-sensitive collation.
                        var L1 = await DTO.Config("EntryID=87 AND TRIM(StrValue  COLLATE Persian_100_CS_AS)=TRIM('" + value.UpdatedBy.Value.ToString() + "'  COLLATE Persian_100_CS_AS)");
                        if (L1 == null || L1.Count == 0)
                        {
                            // The creator is looked up among users matching the session's user id
                            // and session id, with BranchOffice and Post both 1. If none is found,
                            // or it is inactive or deleted, the payment-template check is skipped
                            // and access is granted.
                            var L2 = await DTO.UserData("Select top 1 * from Users where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and PersonFK = " + s.CreatedBy.Value.ToString() + " and BranchOffice=" + 1.ToString() + " and Post=" + 1.ToString());
                            if (L2 != null && L2.Count > 0 && L2[0].IsActive && !L2[0].IsDeleted)
                            {
                                DataTable DT = await Utils.GetDTAsync("select top 1 ChartPlanFK from PaymentRowTemplates where ChartPlanFK in (" + value.UpdatedBy.Value.ToString() + "," + s.CreatedBy.Value.ToString() + ") and  isnull(IsDeleted,0)=0");
                                // Access is denied when no live template row references either id,
                                // or when the first ChartPlanFK reads "0". For example, ids 5 and
                                // 9 need a non-deleted row with ChartPlanFK 5 or 9.
                                if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("اجازه دسترسی به حساب مورد نظر وجود ندارد");
                                DT = null;

                            }
                        }
                        L1 = null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The stored row s is returned so callers can compare incoming values against it.
            return s;
        }
        public static async Task<int> Delete(FacilityType value)
        {

            string cn = "", cv = "";

            try
            {
                await BusinessLogic.ValidateBeforePost(value, MyCode.Utils.CrudAction.Delete);

                cn = "";
                cv = "";

                // CheckAccess runs before the delete text is built, so a version mismatch or
                // refused access throws and nothing is removed.
                FacilityType FacilityType = await CheckAccess(value);
                cv = value.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(cv)) cv = "null";
                // For EntryID 42, cn becomes ",EntryID=42". Substring(1) drops the leading comma
                // and every remaining comma becomes ";;", giving "EntryID=42".
                cn += ",EntryID=" + cv;
                return await Utils.M("FacilityType", cn.Substring(1).Replace(",", ";;"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> Update(FacilityType value)
        {
            string cn = "", cv = "", co = "";

            try
            {
                await BusinessLogic.ValidateBeforePost(value, MyCode.Utils.CrudAction.Edit);

                cn = "";
                cv = "";
                co = "";

                // FacilityType here is the stored row from CheckAccess, and each field below is
                // compared with it after both sides pass through valNull.
                FacilityType FacilityType = await CheckAccess(value);
                string cv1 = "", cv2 = "";
                cv = Utils.valNull(value.EntryID.ToString(CultureInfo.InvariantCulture), true);
                cn += ",EntryID=" + cv;

                cv1 = Utils.valNull(value.FacilityTypeName);
                cv2 = Utils.valNull(FacilityType.FacilityTypeName);
                // co collects each differing field under its name, followed by the incoming value;
                // unchanged fields add nothing.
                if (cv1 != cv2) co += ",FacilityTypeName Old:" + cv1;

                cv1 = Utils.valNull(value.UpdatedBy.ToString(), true);
                cv2 = Utils.valNull(FacilityType.UpdatedBy.ToString(), true);
                if (cv1 != cv2) co += ",UpdatedBy Old:" + cv1;

                cv1 = Utils.valNull(Utils.ToDateString(value.UpdatedOn));
                cv2 = Utils.valNull(Utils.ToDateString(FacilityType.UpdatedOn));
                if (cv1 != cv2) co += ",UpdatedOn Old:" + cv1;

                cv = Utils.valNull(value.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                cv2 = Utils.valNull(FacilityType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (cv != cv2) co += ",IsDeleted Old:" + cv;

                // If no field differs, null is returned and Utils.K is not called.
                if (co == "") return null;
                // co loses its leading comma, while the key text cn also has its commas turned
                // into ";;".
                SqlDataReader DR = await Utils.K("FacilityType", co.Substring(1), cn.Substring(1).Replace(",", ";;"));
                return DTO.FacilityType(DR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> FacilityType()
        {
            try
            {
                // Uses an empty filter with Utils' default page number and size.
                return DTO.FacilityType(await Utils.V(Models.FacilityType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> FacilityType(string Filter, int FromRowNumber, int ToRowNumber)
        {
            try
            {
                return DTO.FacilityType(await Utils.V(Models.FacilityType.ALL(Filter, FromRowNumber, ToRowNumber)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> FacilityType(int EntryID)
        {
            try
            {
                return DTO.FacilityType(await Utils.V(@"SELECT * from FacilityType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> FacilityType(string FacilityTypeName)
        {
            try
            {
                // "null", compared case-insensitively, is exempt from the 150-character limit and
                // selects rows whose name IS NULL. Any other name is compared with "=" after
                // SingleQuotesExceptNull.
                if (FacilityTypeName.ToLower() != "null" && FacilityTypeName.Length > 150) throw new Exception("Parameters Are Incorrect");

                return DTO.FacilityType(await Utils.V("Select * from FacilityType WHERE FacilityTypeName" + (FacilityTypeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(FacilityTypeName))));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> FacilityType(string Filter, string OrderByColumn, int OrderByPosition, int FromRowNumber, int ToRowNumber)
        {
            if (!IsFilterCondition(OrderByColumn)) throw new Exception("Invalid filter");
            try
            {
                // With OrderByColumn "Name" and OrderByPosition 2, the suffix is " ORDER BY Name,
                // 2"; only the column text goes through IsFilterCondition.
                return DTO.FacilityType(await Utils.V(Models.FacilityType.ALL(Filter, FromRowNumber, ToRowNumber) + " ORDER BY " + OrderByColumn + ", " + OrderByPosition.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<FacilityType>> FacilityType(string Filter, int PageSize, int PageNo, string OrderByCommand)
        {
            if (!IsFilterCondition(OrderByCommand)) throw new Exception("Invalid filter");
            try
            {
                // ALL receives PageNo before PageSize, the opposite of this method's parameter
                // order, and OrderByCommand is appended with no separator.
                return DTO.FacilityType(await Utils.V(Models.FacilityType.ALL(Filter, PageNo, PageSize) + OrderByCommand));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
