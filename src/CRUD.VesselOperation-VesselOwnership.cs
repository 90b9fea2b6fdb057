/*
 * Reads VesselOperation rows in several ways, checks a VesselOperation before it is changed, and
 * inserts VesselOwnership rows, all as static members of CRUD. Each read builds query text, passes
 * it to Utils.V and maps the reader through DTO.VesselOperation. The EntryID overload is the one
 * VerifyBeforePATCH uses to reload a stored row. VerifyBeforePATCH in turn is awaited by
 * UpdateVesselOperation and DeleteVesselOperation. Create validates through
 * BusinessLogic.ValidateBeforePost, then builds field, value, log and key text for Utils.I in the
 * same layout as the other insert methods.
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
        /// <summary>
        /// Vessel Operations (All)
        /// </summary>
        /// <returns></returns>
        public static async Task<List<VesselOperation>> VOAll()
        {
            // Uses an empty condition with the Utils default page number and page size.
            return DTO.VesselOperation(
                await ErpWeb.Services.MyCode.Utils.V(
                    Models.VesselOperation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                    )
                );
        }

        public static async Task<List<VesselOperation>> VesselOperation(int EntryID)
        {
            // EntryID is an int rendered with the invariant culture, so only digits and a sign
            // reach the query text. The table is named directly rather than through ALL.
            return DTO.VesselOperation(
                await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM vsl.VesselOperation WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))
                );
        }

        public static async Task<List<VesselOperation>> VesselOperation(string PageIndex, string PageSize, string SysRowVersion)
        {
            int pi = 0;
            // Each argument is accepted either as "undefined" in any letter case or when it
            // parses; otherwise the method throws before any query is built.
            if(PageIndex.ToLower() != "undefined" && !int.TryParse(PageIndex, out pi))
            {
                throw new Exception("Fields PageIndex must be a number.");
            }
            int ps = 0;
            if(PageSize.ToLower() != "undefined" && !int.TryParse(PageSize, out ps))
            {
                throw new Exception("Fields PageSize must be a number.");
            }
            DateTime srv;
            if(SysRowVersion.ToLower() != "undefined" && !DateTime.TryParse(SysRowVersion, out srv))
            {
                throw new Exception("Fields SysRowVersion must be a date.");
            }
            // The three strings become the @PageIndex, @PageSize and @SysRowVersion arguments of
            // vsl.uspVesselOperationRead, in that order and without quotes.
            return DTO.VesselOperation(
                    await ErpWeb.Services.MyCode.Utils.V("EXEC vsl.uspVesselOperationRead @PageIndex = " + PageIndex + ", @PageSize = " + PageSize + ", @SysRowVersion = " + SysRowVersion));
        }

        public static async Task<List<VesselOperation>> VesselOperation(string Where, int PageIndex, int PageSize)
        {
            return DTO.VesselOperation(
                    await ErpWeb.Services.MyCode.Utils.V(Models.VesselOperation.ALL(Where, PageIndex, PageSize)));
        }

        public static async Task<List<VesselOperation>> VesselOperation(string Where, string ColumnName, int Value, int PageIndex, int PageSize)
        {
            // ColumnName is placed into the query as an identifier, so IsColumnName has to accept
            // it. Value is an int rendered with the invariant culture.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.VesselOperation(
                    await ErpWeb.Services.MyCode.Utils.V(Models.VesselOperation.ALL(Where, PageIndex, PageSize) + " AND " + ColumnName + " = " + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<VesselOperation>> VesselOperation(string Where, int PageIndex, int PageSize, string OrderBy)
        {
            // OrderBy is appended right after ALL's output, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.VesselOperation(
                    await ErpWeb.Services.MyCode.Utils.V(Models.VesselOperation.ALL(Where, PageIndex, PageSize) + OrderBy));
        }

        /// <summary>
        /// All the Business Logic funcion goes here...
        /// 
        /// Comparing sysrowversion and then Verifying if it if its not created by the current and not belong to the same company
        /// </summary>
        /// <param name="VesselOperation"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<VesselOperation> VerifyBeforePATCH(VesselOperation VesselOperation)
        {
            // Reloads through the EntryID overload. A null list or any count other than one
            // throws.
            List<VesselOperation> VesselOperationDT = await CRUD.VesselOperation(VesselOperation.EntryID);
            
            if (VesselOperationDT == null || VesselOperationDT.Count != 1)
                throw new Exception("Is expected this record exsist once only. It has a problem, take contact with your administrator");

            VesselOperation VO = VesselOperationDT[0];

            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the change is refused.
            if (VO.SysRowVersion != VesselOperation.SysRowVersion)
                throw new Exception("Not the same sysrowversion");

            // The rights checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. Otherwise the stored row is returned at once.
            if(VesselOperation.UpdatedBy != null && VO.CreatedBy != null && VO.CreatedBy.Value != VesselOperation.UpdatedBy.Value)
            {
                // Any Config row found for the editor with IsActive=1 lets the change through
                // immediately.
                List<Config> Config = await DTO.Config("UserID=" + VesselOperation.UpdatedBy.Value.ToString() + "&IsActive=1");
                if (Config != null && Config.Count > 0)
                    return VO;

                // The UserData lookup combines the session's user entry id and session id, each
                // "undefined" when absent, with the creator's id.
                List<UserData> UserData = await DTO.UserData("UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "undefined") + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + "&UserID=" + VO.CreatedBy.Value.ToString() + "&setIframeQuery=" + 1.ToString() + "&setIframeStaticColumn=" + 1.ToString());
                // If no active, non-deleted UserData row comes back, the company check is skipped
                // and the stored row is returned.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    // The function is called with the editor id first, then the creator id. No
                    // row, or a first value of 0, refuses the change with "Not Allowed".
                    DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT NumberAux FROM ufn.tfnFindIntervalBetweenTwoCompaniesConsideringConfig(" + VesselOperation.UpdatedBy.Value.ToString() + ", " + VO.CreatedBy.Value.ToString() +  ") OS", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Not Allowed");
                    } else
                    {
                        DT = null;
                    }
                }
            }

            return VO;
        }

        public static async Task<List<VesselOwnership>> Create(VesselOwnership VesselOwnership)
        {
            await BusinessLogic.ValidateBeforePost(VesselOwnership, MyCode.Utils.CrudAction.Create);
            string Fields = ""
                , Column = ""
                , Values = ""
                , ParamsField = ""
                , TPSR = "";

            Fields += ", VesselRegisterFK";
            TPSR = MyCode.Utils.valNull(VesselOwnership.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), true);
            Column += " AND VesselRegisterFK = " + TPSR;
            ParamsField += ", VesselRegisterFK=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", CustomerFK";
            TPSR = MyCode.Utils.valNull(VesselOwnership.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            Column += " AND CustomerFK = " + TPSR;
            ParamsField += ", CustomerFK=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", PercentHolding";
            TPSR = MyCode.Utils.valNull(VesselOwnership.PercentHolding.ToString(CultureInfo.InvariantCulture), true);
            ParamsField += ", PercentHolding=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", MainColumn";
            // The MainColumn field is filled from VesselOwnershipAppnFK, rendered with ToString
            // without a culture argument and then passed to valNull with true.
            TPSR = MyCode.Utils.valNull(VesselOwnership.VesselOwnershipAppnFK.ToString(), true);
            ParamsField += ", MainColumn=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", CreatedBy";
            TPSR = MyCode.Utils.valNull(VesselOwnership.CreatedBy.ToString(), true);
            ParamsField += ", CreatedBy=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", CreatedOn";
            TPSR = MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VesselOwnership.CreatedOn));
            ParamsField += ", CreatedOn=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", IsActive";
            // IsActive and IsDeleted are written as the literals b'1' and b'0', and IsError as 0,
            // whatever the item holds.
            TPSR = "b'1'";
            ParamsField += ", IsActive=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", IsDeleted";
            TPSR = "b'0'";
            ParamsField += ", IsDeleted=" + TPSR;
            Values += ", " + TPSR;

            Fields += ", IsError";
            TPSR = "0";
            ParamsField += ", IsError=" + TPSR;
            Values += ", " + TPSR;

            return DTO.VesselOwnership(
                await ErpWeb.Services.MyCode.Utils.I("vsl.VesselOwnership", Fields.Substring(2), Values.Substring(2), ParamsField.Substring(2), Column.Substring(5).Replace("EntryID,", "")));
        }
    }
}
