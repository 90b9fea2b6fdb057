using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.KeyPerformanceIndicator-LandFeeDetails.cs
        public static async Task<List<LandFeeDetails>> Edit(LandFeeDetails obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string sqlCommand = string.Empty;
            string sqlSubCommand = string.Empty;
            string CurrentValue = string.Empty;
            string NewValue = string.Empty;

            LandFeeDetails OldobjLandFeeDetails = await CRUD.LandFeeDetails(obj);

            CurrentValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlCommand = sqlCommand + ",EntryID/" + CurrentValue;

            CurrentValue = Utils.valNull(obj.LandFeeHeaderFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(OldobjLandFeeDetails.LandFeeHeaderFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",LandFeeHeaderFK=" + CurrentValue;

            CurrentValue = Utils.valNull(obj.ItemDescription);
            NewValue = Utils.valNull(OldobjLandFeeDetails.ItemDescription);
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",ItemDescription=" + CurrentValue;

            CurrentValue = Utils.valNull(obj.Amount.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(OldobjLandFeeDetails.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",Amount=" + CurrentValue;

            CurrentValue = Utils.valNull(obj.PostingChartFK.ToString(), true);
            NewValue = Utils.valNull(OldobjLandFeeDetails.PostingChartFK.ToString(), true);
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",PostingChartFK=" + CurrentValue;

            CurrentValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(OldobjLandFeeDetails.UpdatedBy.ToString(), true);
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",UpdatedBy=" + CurrentValue;

            CurrentValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(OldobjLandFeeDetails.UpdatedOn));
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",UpdatedOn=" + CurrentValue;

            CurrentValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(OldobjLandFeeDetails.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != NewValue) sqlSubCommand = sqlSubCommand + ",IsDeleted=" + CurrentValue;

            if (sqlSubCommand == "") return null;
            SqlDataReader oReader = await Utils.K(@",SysRowVersion", sqlSubCommand.Substring(1),
                sqlCommand.Substring(5).Replace(@"XXX", @"WHERE"));
            return DTO.LandFeeDetails(oReader);
        }
        #endif

        public static async Task<int> Delete(LandFeeDetails obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            var sqlCommand = string.Empty;
            var eValue = string.Empty;
            LandFeeDetails OldobjLandFeeDetails = await CRUD.LandFeeDetails(obj);

            eValue = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(eValue)) eValue = "NULL";
            sqlCommand = sqlCommand + " AND EntryID=" + eValue;

            int r = await Utils.M(@"dbo.LandFeeDetails", sqlCommand.Substring(5).Replace(@"XXX", @"WHERE"));
            return r;
        }

        private static async Task<LandFeeDetails> LandFeeDetails(LandFeeDetails obj)
        {
            DataTable iDT;
            List<LandFeeDetails> iDTO;
            LandFeeDetails iObj;
            List<Config> iConfigDto;
            List<UserData> iUserDataDto;
            iDTO = await LandFeeDetails(obj.EntryID);
            if (iDTO == null || iDTO.Count != 1) throw (new Exception("Invalid args"));
            iObj = iDTO[0];
            if (iObj.SysRowVersion != obj.SysRowVersion) throw new Exception("Lütfen listeyi yenileyip tekrar deneyin");
            if (obj.UpdatedBy.HasValue && iObj.CreatedBy.HasValue && iObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
               iConfigDto = await DTO.Config("USN" + obj.UpdatedBy.Value + "SXADM=1");
               if (iConfigDto == null || iConfigDto.Count == 0)
               {
                   iUserDataDto = await DTO.UserData(
                        "LockupLevel=2/" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "/" +
                        Utils.GetSessionValue(Sessions.SessionID, "NULL") + "/" + iObj.CreatedBy.Value + "/" + 1 + "/" + 1);
                    if (iUserDataDto != null && iUserDataDto.Count > 0 && iUserDataDto[0].IsActive && !iUserDataDto[0].IsDeleted)
                    { 
                        iDT = await Utils.GetDTAsync("SELECT ListValue FROM TBLOKBS WHERE TTABV='USN" +
                            obj.UpdatedBy.Value + "' AND SLIST=" + iObj.CreatedBy.Value + " AND ITMF$='CNS'", false, "", "");
                        if (iDT == null || iDT.Rows.Count == 0 || iDT.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("LockupLevelErr");
                        }
                        iDT = null;
                    }
                }
               iConfigDto = null; 
               iUserDataDto = null;
            }
            return iObj;
        } 

        public static async Task<List<LandFeeDetails>> LandFeeDetails()
        { 
            return DTO.LandFeeDetails(await Utils.V(ErpWeb.Services.Models.LandFeeDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        } 

        public static async Task<List<LandFeeDetails>> LandFeeDetails(int entryID)
        {
            return DTO.LandFeeDetails(await Utils.V(@"SELECT * FROM dbo.LandFeeDetails WHERE EntryID=" +
                entryID.ToString(CultureInfo.InvariantCulture)));
        } 

        public static async Task<List<LandFeeDetails>> LandFeeDetails(string entryID, string textFilter)
        {
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out int _))
            {
                throw new Exception(@"WrongBinaryParameterReq");
            }

            if (textFilter.ToLower() != "null" && textFilter.Length > 100)
            {
                throw new Exception(@"SearchTextIsLenght");
            }

            return DTO.LandFeeDetails(await Utils.V(@"SELECT * FROM dbo.LandFeeDetails WHERE EntryID=" + entryID +
                " OR ItemDescription LIKE '%'+" + Utils.SingleQuotesExceptNull(textFilter)));
        }

        public static async Task<List<LandFeeDetails>> LandFeeDetails(string filter, int pageNumber, int pageSize)
        {
            return DTO.LandFeeDetails(await Utils.V(ErpWeb.Services.Models.LandFeeDetails.ALL(filter, pageNumber, pageSize)));
        }

        public static async Task<List<LandFeeDetails>> LandFeeDetails(string filter, int pageNumber, int pageSize,
            string toSummary)
        {
            if (!IsFilterCondition(toSummary)) throw new Exception("Invalid filter");
            return DTO.LandFeeDetails(await Utils.V(ErpWeb.Services.Models.LandFeeDetails.ALL(filter, pageNumber, pageSize) + toSummary));
        }

        public static async Task<List<LandFeeDetails>> LandFeeDetails(string filter, string orderBy, int orderType,
            int pageNumber, int pageSize)
        {
            if (orderBy != null && !Regex.IsMatch(orderBy, @"^[A-Za-z0-9_\[\]\.,]*$"))
            {
                throw new Exception(@"OperationFailed");
            }

            return DTO.LandFeeDetails(await Utils.V(ErpWeb.Services.Models.LandFeeDetails.ALL(filter, pageNumber, pageSize) + " ORDER BY " +
                                                    orderBy + " " + orderType.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
