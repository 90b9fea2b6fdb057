/*
 * Loads JobBandwidth rows through Utils.V, checks whether a posted JobBandwidth may still be
 * edited, and inserts JobBuildingMtce rows. Each JobBandwidth read builds SQL text and maps the
 * reader with DTO.JobBandwidth. ForEdit reuses the by-EntryID read, then applies the version check
 * and the sales-access checks. JobBuildingMtce validates the post, builds column, value,
 * assignment and condition strings in parallel, and hands them with the table name to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{

    #region " CRUD "

    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored row when the posted one may be edited. It throws (2) when the row is
        /// missing or duplicated, (1) on a version mismatch, and (3) when the team check refuses
        /// access.
        /// </summary>
        public static async Task<JobBandwidth> ForEdit(JobBandwidth ssPost)
        {
            List<JobBandwidth> rslt;
            JobBandwidth _AdSpace;
            rslt = await JobBandwidth(ssPost.EntryID);
            if (rslt == null || rslt.Count != 1) { throw new Exception("Record has been changed or deleted by other user (2)"); }
            else
            {
                _AdSpace = rslt[0];
                // The posted SysRowVersion must equal the stored one, so a row changed by someone
                // else after it was read is rejected.
                if (_AdSpace.SysRowVersion != ssPost.SysRowVersion) { throw new Exception("Record has been changed or deleted by other user (1)"); }
                // Access checks apply only when both ids are present and differ. For example,
                // updater 9 on a row created by 4 enters them, and updater 4 does not.
                if (ssPost.UpdatedBy.HasValue == true && _AdSpace.CreatedBy.HasValue == true && _AdSpace.CreatedBy.Value != ssPost.UpdatedBy.Value)
                {
                    // A SpecialAccessSales config row with value '1' for the updater skips all
                    // further checks.
                    List<Config> _lC = await DTO.Config("select 1 from Config where EntryID = " + ssPost.UpdatedBy.Value.ToString() + " and ConfigName = 'SpecialAccessSales' AND ConfigValue = '1'");
                    if (_lC == null || _lC.Count == 0)
                    {
                        // A missing session value is inserted as the word null. The row's
                        // CreatedBy value is matched against CompanyFK.
                        List<UserData> _lU = await DTO.UserData("select * from vw_User where UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and EntryID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and CompanyFK = " + _AdSpace.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                        // The sales-team check runs only for a found, active, non-deleted user.
                        // Otherwise no exception is raised and the row is returned.
                        if (_lU != null && _lU.Count > 0 && _lU[0].IsActive == true && _lU[0].IsDeleted == false)
                        {
                            // The stored procedure receives the updater first and the creator
                            // second.
                            DataTable _dt = await Utils.GetDTAsync("EXEC advsys_IsManagerPartOfCustomerSalesTeam " + ssPost.UpdatedBy.Value.ToString() + ", " + _AdSpace.CreatedBy.Value.ToString(), false, "", "");
                            // No result, or a first cell of "0", means the manager is not on the
                            // customer's sales team.
                            if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0") { throw new Exception("You do not have access to update this record (3)"); }
                            _dt = null;
                        }
                        _lU = null;
                    }
                    _lC = null;
                }
            }
            return _AdSpace;
        }

        public static async Task<List<JobBandwidth>> JobBandwidth()
        {
            // Empty action with the default page number and page size.
            var sQry = await Utils.V(Models.JobBandwidth.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobBandwidth(sQry);
        }

        public static async Task<List<JobBandwidth>> JobBandwidth(int EntryID)
        {
            // Invariant culture keeps the id as plain digits.
            var sQry = await Utils.V("SELECT * FROM tbJobBandwidth WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobBandwidth(sQry);
        }

        public static async Task<List<JobBandwidth>> JobBandwidth(string Action, int StartIndex, int EndIndex)
        {
            var sQry = await Utils.V(Models.JobBandwidth.ALL(Action, StartIndex, EndIndex));
            return DTO.JobBandwidth(sQry);
        }

        public static async Task<List<JobBandwidth>> JobBandwidth(string Action, string FieldName, int FieldValue, int StartIndex, int EndIndex)
        {
            // FieldName has its single quotes doubled and is wrapped in quotes, with null becoming
            // ''. For example, O'Brien is sent as 'O''Brien'. FieldValue follows as a plain
            // number.
            var sQry = await Utils.V(Models.JobBandwidth.ALL(Action, StartIndex, EndIndex) + ", '" + (FieldName ?? "").Replace("'", "''") + "', " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.JobBandwidth(sQry);
        }

        public static async Task<List<JobBandwidth>> JobBandwidth(string Action, int StartIndex, int EndIndex, string sReq)
        {
            // sReq must pass IsFilterCondition before it is appended to the ALL text.
            if (!IsFilterCondition(sReq)) throw new Exception("Invalid filter");
            var sQry = await Utils.V(Models.JobBandwidth.ALL(Action, StartIndex, EndIndex) + sReq);
            return DTO.JobBandwidth(sQry);
        }

        /// <summary>
        /// Each argument must be the word null (any case) or parse as its type. "NULL" passes, but
        /// "" throws because it neither equals "null" nor parses. A null argument fails at ToLower
        /// with NullReferenceException.
        /// </summary>
        public static async Task<List<JobBandwidth>> JobBandwidth(string EntryID, string JobFK, string FiscalYear, string FiscalPeriod, string ServiceTypeFK, string TransDate, string ConnectionTypeFK, string CustomerFK)
        {
            if (EntryID.ToLower() != "null" && int.TryParse(EntryID, out int for_int) == false) { throw new Exception("EntryID parameter is invalid"); }
            if (JobFK.ToLower() != "null" && int.TryParse(JobFK, out for_int) == false) { throw new Exception("JobFK parameter is invalid"); }
            if (FiscalYear.ToLower() != "null" && int.TryParse(FiscalYear, out for_int) == false) { throw new Exception("FiscalYear parameter is invalid"); }
            if (FiscalPeriod.ToLower() != "null" && int.TryParse(FiscalPeriod, out for_int) == false) { throw new Exception("FiscalPeriod parameter is invalid"); }
            if (ServiceTypeFK.ToLower() != "null" && int.TryParse(ServiceTypeFK, out for_int) == false) { throw new Exception("ServiceTypeFK is invalid"); }
            // TransDate is parsed with the current culture, which only validates it; the original
            // text is still what gets sent.
            if (TransDate.ToLower() != "null" && DateTime.TryParse(TransDate, out DateTime for_date) == false) { throw new Exception("TransDate parameter is invalid"); }
            if (ConnectionTypeFK.ToLower() != "null" && int.TryParse(ConnectionTypeFK, out for_int) == false) { throw new Exception("ConnectionTypeFK is invalid"); }
            if (CustomerFK.ToLower() != "null" && int.TryParse(CustomerFK, out for_int) == false) { throw new Exception("CustomerFK parameter is invalid"); }

            // Arguments go in as given, so "null" yields text such as EntryID = null. Only
            // TransDate passes through SingleQuotesExceptNull.
            return DTO.JobBandwidth(await Utils.V("EntryID = " + EntryID + " and JobFK = " + JobFK + " and FiscalYear = " + FiscalYear + " and FiscalPeriod = " + FiscalPeriod + " and ServiceTypeFK = " + ServiceTypeFK + " and TransDate = " + Utils.SingleQuotesExceptNull(TransDate) + " and ConnectionTypeFK = " + ConnectionTypeFK + " and CustomerFK = " + CustomerFK));
        }

        #region " JobBuildingMtce "

        /// <summary>
        /// Validates for Create, then builds sNm (column names), sJob (values), sColValue (name =
        /// value pairs) and sColValue2 (" and " conditions). Each begins with a separator that
        /// Substring removes before the call to Utils.I.
        /// </summary>
        public static async Task<List<JobBuildingMtce>> JobBuildingMtce(JobBuildingMtce ssPost)
        {

            await BusinessLogic.ValidateBeforePost(ssPost, Utils.CrudAction.Create);
            string sNm = "";
            string sJob = "";
            string sValue = "";
            string sColValue = "";
            string sColValue2 = "";
            // Every column follows this pattern. sColValue2 includes only JobFK,
            // AddressLocationFK, MaintenanceTypeFK, CurrencyFK, TransDate, CostAllocation and
            // ItemCount.
            sValue = Utils.valNull(ssPost.JobFK.ToString(CultureInfo.InvariantCulture), true);
            sNm = sNm + ", JobFK";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", JobFK = " + sValue;
            sColValue2 = sColValue2 + " and JobFK = " + sValue;
            sValue = Utils.valNull(ssPost.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sNm = sNm + ", AddressLocationFK";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", AddressLocationFK = " + sValue;
            sColValue2 = sColValue2 + " and AddressLocationFK = " + sValue;
            sValue = Utils.valNull(ssPost.MaintenanceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sNm = sNm + ", MaintenanceTypeFK";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", MaintenanceTypeFK = " + sValue;
            sColValue2 = sColValue2 + " and MaintenanceTypeFK = " + sValue;
            // ServiceProviderFK, Amount, Reference, Notes and the audit columns are left out of
            // sColValue2.
            sValue = Utils.valNull(ssPost.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            sNm = sNm + ", ServiceProviderFK";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", ServiceProviderFK = " + sValue;
            sValue = Utils.valNull(ssPost.Amount.ToString(CultureInfo.InvariantCulture), true);
            sNm = sNm + ", Amount";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", Amount = " + sValue;
            sValue = Utils.valNull(ssPost.CurrencyFK.ToString(), true);
            sNm = sNm + ", CurrencyFK";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", CurrencyFK = " + sValue;
            sColValue2 = sColValue2 + " and CurrencyFK = " + sValue;
            sValue = Utils.valNull(Utils.ToDateString(ssPost.TransDate));
            sNm = sNm + ", TransDate";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", TransDate = " + sValue;
            sColValue2 = sColValue2 + " and TransDate = " + sValue;
            sValue = Utils.valNull(ssPost.Reference);
            sNm = sNm + ", Reference";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", Reference = " + sValue;
            sValue = Utils.valNull(ssPost.Notes);
            sNm = sNm + ", Notes";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", Notes = " + sValue;
            sValue = Utils.valNull(ssPost.CreatedBy.ToString(), true);
            sNm = sNm + ", CreatedBy";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", CreatedBy = " + sValue;
            sValue = Utils.valNull(Utils.ToDateString(ssPost.CreatedOn));
            sNm = sNm + ", CreatedOn";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", CreatedOn = " + sValue;
            // On create, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever was posted.
            sValue = "null";
            sNm = sNm + ", UpdatedBy";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", UpdatedBy = " + sValue;
            sValue = "null";
            sNm = sNm + ", UpdatedOn";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", UpdatedOn = " + sValue;
            sValue = "0";
            sNm = sNm + ", IsDeleted";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", IsDeleted = " + sValue;
            sValue = Utils.valNull(ssPost.CostAllocation.ToString(), true);
            sNm = sNm + ", CostAllocation";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", CostAllocation = " + sValue;
            sColValue2 = sColValue2 + " and CostAllocation = " + sValue;
            sValue = Utils.valNull(ssPost.ItemCount.ToString(), true);
            sNm = sNm + ", ItemCount";
            sJob = sJob + ", " + sValue;
            sColValue = sColValue + ", ItemCount = " + sValue;
            sColValue2 = sColValue2 + " and ItemCount = " + sValue;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ", so "
            // and JobFK = 5 and ..." becomes "JobFK = 5 and ...". Every ", '" sequence is then
            // removed from the condition text.
            SqlDataReader qry = await Utils.I("tblJobBuildingMtce", sNm.Substring(2), sJob.Substring(2), sColValue.Substring(2), sColValue2.Substring(5).Replace(", '", ""));
            return DTO.JobBuildingMtce(qry);
        }
        #endregion
    }
    #endregion
}
