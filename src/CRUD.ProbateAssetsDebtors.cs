using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// For DML Processing
        /// </summary>
        /// <param name="ProbateAssetsDebtors">ProbateAssetsDebtors Object</param>
        /// <returns>Asynchronous operation returning the saved rows, or null when nothing changed</returns>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtors(ProbateAssetsDebtors ProbateAssetsDebtors)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsDebtors, Utils.CrudAction.Edit);
            string c = @"";
            string v = @"";

            string o = "",
                   n = "";

            var sCurrentStatus = await ProbateAssetsDebtorsVerify(ProbateAssetsDebtors);

			o = valNull(ProbateAssetsDebtors.EntryID.ToString(CultureInfo.InvariantCulture), true);
			c += @"[EntryID]=" + o;
			o = valNull(ProbateAssetsDebtors.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
			n = valNull(sCurrentStatus.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
			if (o != n) v += @",[ProbateFK]=" + o;
			o = valNull(ProbateAssetsDebtors.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
			n = valNull(sCurrentStatus.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
			if (o != n) v += @",[CustomerFK]=" + o;
			o = valNull(ProbateAssetsDebtors.AmountReceivable.ToString(CultureInfo.InvariantCulture), true);
			n = valNull(sCurrentStatus.AmountReceivable.ToString(CultureInfo.InvariantCulture), true);
			if (o != n) v += @",[AmountReceivable]=" + o;
			o = valNull(ProbateAssetsDebtors.DateDue.ToDateString());
			n = valNull(sCurrentStatus.DateDue.ToDateString());
			if (o != n) v += @",[DateDue]=" + o;
			o = valNull(ProbateAssetsDebtors.Notes);
			n = valNull(sCurrentStatus.Notes);
			if (o != n) v += @",[Notes]=" + o;
			o = valNull(ProbateAssetsDebtors.ProbateAttachmentFK.ToString(), true);
			n = valNull(sCurrentStatus.ProbateAttachmentFK.ToString(), true);
			if (o != n) v += @",[ProbateAttachmentFK]=" + o;
			o = valNull(ProbateAssetsDebtors.UpdatedBy.ToString(), true);
			n = valNull(sCurrentStatus.UpdatedBy.ToString(), true);
			if (o != n) v += @",[UpdatedBy]=" + o;
			o = valNull(ProbateAssetsDebtors.UpdatedOn.ToDateString());
			n = valNull(sCurrentStatus.UpdatedOn.ToDateString());
			if (o != n) v += @",[UpdatedOn]=" + o;
			o = valNull(ProbateAssetsDebtors.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			n = valNull(sCurrentStatus.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (o != n) v += @",[IsDeleted]=" + o;

            if (v == "")
                return null;

            SqlDataReader Result = await Utils.K(@"ProbateAssetsDebtorsPost", v.Substring(1), c.Substring(0).Replace(@"[EntryID]=", @"[EntryID]="));

			return DTO.ProbateAssetsDebtors(Result);
        }

        /// <summary>
        /// For DELETE DML Processing
        /// </summary>
        /// <param name="ProbateAssetsDebtors">ProbateAssetsDebtors Object</param>
        /// <returns>Asynchronous operation of INTeger Type, results in an affected changed row or row error code</returns>
        public static async Task<int> ProbateAssetsDebtorsDelete(ProbateAssetsDebtors ProbateAssetsDebtors)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsDebtors, Utils.CrudAction.Delete);
            string c = @"";

            string o = "";

            var sCurrentStatus = await ProbateAssetsDebtorsVerify(ProbateAssetsDebtors);

			o = ProbateAssetsDebtors.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(o))
			{
				o = @"NULL";
			}
			c = c + @"[EntryID]=" + o;

            int Result = await Utils.M(@"ProbateAssetsDebtorsPost", c.Substring(0).Replace(@"[EntryID]=", @"[EntryID]="));
            return Result;
        }

        /// <summary>
        /// Reloads the stored record and checks that it may be changed by the posting user
        /// </summary>
        /// <param name="Posted">The posted ProbateAssetsDebtors Object</param>
        /// <returns>The stored ProbateAssetsDebtors Object</returns>
        private static async Task<ProbateAssetsDebtors> ProbateAssetsDebtorsVerify(ProbateAssetsDebtors Posted)
        {
            var Rows = await ProbateAssetsDebtors(Posted.EntryID);
            if (Rows == null || Rows.Count != 1)
                throw new Exception(@"");

            var Current = Rows[0];
            if (Current.SysRowVersion != Posted.SysRowVersion)
                throw new Exception(@"");

            if (Posted.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Posted.UpdatedBy.Value)
            {
                var Configs = await DTO.Config(@"" + Posted.UpdatedBy.Value.ToString() + @"");
                if (Configs != null && Configs.Count > 0)
                    return Current;

                var Users = await DTO.UserData(@"" + Utils.GetSessionValue(Sessions.UserEntryID, @"null") + @"" + Utils.GetSessionValue(Sessions.SessionID, @"null") + @"" + Current.CreatedBy.Value.ToString() + @"" + 1.ToString() + @"" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Rights = await Utils.GetDTAsync(@"" + Posted.UpdatedBy.Value.ToString() + @"" + Current.CreatedBy.Value.ToString() + @"", false, "", "");
                    if (Rights == null || Rights.Rows.Count == 0 || Rights.Rows[0][0].ToString() == @"")
                        throw new Exception(@"");
                }
            }

            return Current;
        }

		#region GET Processing
        /// <summary>
        /// Returns a List of ProbateAssetsDebtors object for one EntryID
        /// <param name="EntryID">value for column EntryID</param>
        /// </summary>
        /// <returns>A List of ProbateAssetsDebtors Object</returns>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtors(int EntryID)
		{
            SqlDataReader Result = await Utils.V(@"ProbateAssetsDebtorsGETByEntryID:where[EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsDebtors(Result);
		}

        /// <summary>
        /// Retrieves the first page of data records from ProbateAssetsDebtors
        /// </summary>
        /// <returns>A List of ProbateAssetsDebtors Object</returns>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtors()
		{
            SqlDataReader Result = await Utils.V(ErpWeb.Services.Models.ProbateAssetsDebtors.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateAssetsDebtors(Result);
        }

        /// <summary>
        /// Retrieves data records from ProbateAssetsDebtors with condition
        /// <param name="WhereCondition">The condition of Statement</param>
        /// <param name="PageNumber">Page to Get</param>
        /// <param name="PageSize">Number of row per Page</param>
        /// </summary>
        /// <returns>A List of ProbateAssetsDebtors Object</returns>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtors(string WhereCondition, int PageNumber, int PageSize)
        {
            SqlDataReader Result = await Utils.V(ErpWeb.Services.Models.ProbateAssetsDebtors.ALL(WhereCondition, PageNumber, PageSize));
            return DTO.ProbateAssetsDebtors(Result);
        }

        /// <summary>
        /// Retrieves data records from ProbateAssetsDebtors with condition and extra arguments
        /// <param name="WhereCondition">The condition of Statement</param>
        /// <param name="SkipCount">First extra argument</param>
        /// <param name="TakeCount">Second extra argument</param>
        /// <param name="PageNumber">Page to Get</param>
        /// <param name="PageSize">Number of row per Page</param>
        /// </summary>
        /// <returns>A List of ProbateAssetsDebtors Object</returns>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtors(string WhereCondition, string SkipCount, int TakeCount, int PageNumber, int PageSize)
		{
            if (SkipCount == null || (SkipCount.ToLower() != @"null" && !int.TryParse(SkipCount, out int SkipCountIntParse)))
                throw new Exception("@SkipCount must be Int32, Unable to Parse");
            SqlDataReader Result = await Utils.V(ErpWeb.Services.Models.ProbateAssetsDebtors.ALL(WhereCondition, PageNumber, PageSize) + @",@SkipCount=" + SkipCount + @",@TakeCount=" + TakeCount.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsDebtors(Result);
        }

        /// <summary>
        /// Asynchronously Retrieves all data records from ProbateAssetsDebtors with Exact conditions
        /// <param name="ProbateFK">value for column ProbateFK</param>
        /// <param name="CustomerFK">value for column CustomerFK</param>
        /// <param name="DateDue">value for column DateDue</param>
        /// </summary>
        /// <returns>A List of ProbateAssetsDebtors Object</returns>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtorsByExactColumn(string ProbateFK, string CustomerFK, string DateDue)
        {
            if (ProbateFK.ToLower() != @"null" && !int.TryParse(ProbateFK, out int ProbateFKIntParse))
                throw new Exception("@ProbateFK must be Int32, Unable to Parse");
            if (CustomerFK.ToLower() != @"null" && !int.TryParse(CustomerFK, out int CustomerFKIntParse))
                throw new Exception("@CustomerFK must be Int32, Unable to Parse");
            if (DateDue.ToLower() != @"null" && !DateTime.TryParse(DateDue, out DateTime DateDueDateTimeParse))
                throw new Exception("@DateDue must be DateTime, Unable to Parse");
            SqlDataReader Result = await Utils.V(@"GetByExactProbateAssetsDebtor:@ProbateFK=" + ProbateFK + @",@CustomerFK=" + CustomerFK + @",@DateDue=" + DateDue + @"");
            return DTO.ProbateAssetsDebtors(Result);
        }
		#endregion

    }
}
