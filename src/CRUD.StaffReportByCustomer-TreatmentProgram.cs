/*
 * Reads and checks StaffReportByCustomer rows and inserts TreatmentProgram rows in the partial
 * CRUD class. QueryBySerialPK loads the stored row by EntryID and insists on exactly one match and
 * an equal SysRowVersion. When the updater is not the creator, it also runs a config, user and
 * database-function check before returning the stored row. The StaffReportByCustomer overloads
 * build query text, pass it to Utils.V and map the result through DTO. TreatmentProgram validates
 * for Create, then grows four parallel strings per column and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// 按sysVersion抓取
        /// </summary>
        /// <param name="MVM"></param>
        /// <returns></returns>
        public static async Task<StaffReportByCustomer> QueryBySerialPK(StaffReportByCustomer MVM)
        {
            //按EntryID抓取
            var Rows=await CRUD.StaffReportByCustomer(MVM.EntryID);
            // Both zero and several matches throw; only an exact single row continues.
            if (Rows==null || Rows.Count!=1)
                throw new Exception(Utils.V(RID.MustQueryByPK));
            var Row = Rows[0];

            //验证SysRowVersion
            if (Row.SysRowVersion!=MVM.SysRowVersion)
                throw new Exception(Utils.V(RID.ExpiredFromLost));

            //验证：更新者与创建者不同时，检查更新者的权限
            if (MVM.UpdatedBy.HasValue && Row.CreatedBy.HasValue && Row.CreatedBy.Value!=MVM.UpdatedBy.Value)
            {
                // A config row for the updater with IsForcedSpanningLavishly=1 skips the remaining
                // checks entirely.
                var Configs=await DTO.Config($@"
SELECT * FROM Config WHERE EntryID={MVM.UpdatedBy.Value} AND IsForcedSpanningLavishly=1
");
                if (Configs==null || Configs.Count == 0)
                {
                    // Session values default to Sessions._NULL_, and the session id has its single
                    // quotes doubled. The interpolated {1} makes the test Rights&1=1, so only
                    // users whose lowest rights bit is set match. Rights 5 gives 5&1=1 and
                    // matches; Rights 4 gives 0 and does not.
                    var UserData=await DTO.UserData($@"
SELECT * FROM ViewUser WHERE EntryID={Utils.GetSessionValue(Sessions.UserEntryID, Sessions._NULL_)} AND SessionID='{Utils.GetSessionValue(Sessions.SessionID, Sessions._NULL_).Replace("'", "''")}' AND CreatedBy={Row.CreatedBy.Value} AND Rights&{1}={1}");
                    // No matching user, or an inactive or deleted one, ends the checks without
                    // throwing, and the stored row is returned.
                    if (UserData!=null && UserData.Count> 0 && (UserData[0]).IsActive && !UserData[0].IsDeleted)
                    {
                        var MyDataTable=await Utils.GetDTAsync($@"
SELECT dbo.GetTheCreatedByUpdatedBy({MVM.UpdatedBy.Value}, {Row.CreatedBy.Value})
");
                        // A null table, no rows, or a first cell equal to Sessions._FALSE_ throws;
                        // any other value lets the caller proceed.
                        if (MyDataTable==null || MyDataTable.Rows.Count==0 || MyDataTable.Rows[0][0].ToString()==Sessions._FALSE_)
                            throw new Exception(Utils.V(RID.EnsureUsersRights));
                    }
                }
            }

            // Returns the stored row rather than MVM, so callers see database values.
            return Row;
        }

        /// <summary>
        /// Reads the default page with an empty filter and the default page number and size.
        /// </summary>
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(){ return DTO.StaffReportByCustomer(await Utils.V(ErpWeb.Services.Models.StaffReportByCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(int EntryID) { return DTO.StaffReportByCustomer(await Utils.V($@"SELECT * FROM StaffReportByCustomer WHERE [EntryID]={EntryID.ToString(CultureInfo.InvariantCulture)}")); }
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(string CustomerFK, string StartOn, string StopOn)
        {
            // Each argument may be the Sessions._NULL_ text, compared case-insensitively;
            // otherwise it must parse as int, so StartOn and StopOn are integer values, not dates.
            // The later checks reuse the same out variable.
            if (CustomerFK.ToLower()!=Sessions._NULL_ && !int.TryParse(CustomerFK, out int val)) throw new Exception(@"invalid custumer");
            if (StartOn.ToLower()!=Sessions._NULL_ && !int.TryParse(StartOn, out val)) throw new Exception(@"invalid start");
            if (StopOn.ToLower()!=Sessions._NULL_ && !int.TryParse(StopOn, out val)) throw new Exception(@"invalid end");

            // The raw argument strings go into the text. The range is inclusive at both ends, so a
            // row whose StartOn equals the given start and whose StopOn equals the given stop is
            // returned.
            return DTO.StaffReportByCustomer(await Utils.V($@"SELECT * FROM StaffReportByCustomer WHERE CustomerFK={CustomerFK} AND StartOn>={StartOn} AND StopOn<={StopOn}"));
        }
        /// <summary>
        /// The parameters arrive as Rows then PageNumber, but ALL takes the page number before the
        /// size, hence the swapped order.
        /// </summary>
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(string CustomerFK, int Rows, int PageNumber) { return DTO.StaffReportByCustomer(await Utils.V(ErpWeb.Services.Models.StaffReportByCustomer.ALL(CustomerFK, PageNumber, Rows))); }
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(string CustomerFK, string ValueField, int Value, int Rows, int PageNumber) { return DTO.StaffReportByCustomer(await Utils.V(ErpWeb.Services.Models.StaffReportByCustomer.ALL(CustomerFK, PageNumber, Rows) + $@" AND {ValueField}={Value.ToString(CultureInfo.InvariantCulture)}")); }
        /// <summary>
        /// The throw expression fires before Utils.V is called, so an invalid ValueField sends no
        /// query.
        /// </summary>
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(string CustomerFK, int Rows, int PageNumber, string ValueField) { return DTO.StaffReportByCustomer(await Utils.V(ErpWeb.Services.Models.StaffReportByCustomer.ALL(CustomerFK, PageNumber, Rows) + (IsFilterCondition(ValueField) ? ValueField : throw new Exception("Invalid filter")))); }
        /// <summary>
        /// Inserts one TreatmentProgram row after ValidateBeforePost with Create. For each column,
        /// SQL gets ", [Col]", ValuesSQL gets ", value" and LogValues gets ", [Col]=value".
        /// LogFields gets " AND [Col]=value" only for PatientFK and TreatmentStarted.
        /// </summary>
        public static async Task<List<TreatmentProgram>> TreatmentProgram(TreatmentProgram MVM)
        {
            await BusinessLogic.ValidateBeforePost(MVM, Utils.CrudAction.Create);

            string SQL = "", ValuesSQL = "", ValueField="", LogFields="", LogValues="";
            // With PatientFK 7, if valNull renders it as 7, the strings begin ", [PatientFK]", ",
            // 7", ", [PatientFK]=7" and " AND [PatientFK]=7".
            ValueField=Utils.valNull(MVM.PatientFK.ToString(CultureInfo.InvariantCulture),true); SQL+=$@", [PatientFK]"; LogFields+=$@" AND [PatientFK]={ValueField}"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [PatientFK]={ValueField}";
            ValueField=Utils.valNull(MVM.IsAdmitted.ToString(CultureInfo.InvariantCulture),true); SQL+=$@", [IsAdmitted]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [IsAdmitted]={ValueField}";
            ValueField=Utils.valNull(Utils.ToDateString(MVM.TreatmentStarted)); SQL+=$@", [TreatmentStarted]"; LogFields+=$@" AND [TreatmentStarted]={ValueField}"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [TreatmentStarted]={ValueField}";
            ValueField=Utils.valNull(Utils.ToDateString(MVM.TreatmentStopped)); SQL+=$@", [TreatmentStopped]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [TreatmentStopped]={ValueField}";
            ValueField=Utils.valNull(MVM.TreatmentStopReasonFK.ToString(),true); SQL+=$@", [TreatmentStopReasonFK]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [TreatmentStopReasonFK]={ValueField}";
            ValueField=Utils.valNull(MVM.HealthInsuranceFK.ToString(),true); SQL+=$@", [HealthInsuranceFK]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [HealthInsuranceFK]={ValueField}";
            ValueField=Utils.valNull(MVM.RetainershipFK.ToString(),true); SQL+=$@", [RetainershipFK]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [RetainershipFK]={ValueField}";
            ValueField=Utils.valNull(MVM.NextOfKin01.ToString(),true); SQL+=$@", [NextOfKin01]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [NextOfKin01]={ValueField}";
            ValueField=Utils.valNull(MVM.NextOfKin02.ToString(),true); SQL+=$@", [NextOfKin02]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [NextOfKin02]={ValueField}";
            ValueField=Utils.valNull(MVM.NextOfKin03.ToString(),true); SQL+=$@", [NextOfKin03]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [NextOfKin03]={ValueField}";
            ValueField=Utils.valNull(MVM.Notes); SQL+=$@", [Notes]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [Notes]={ValueField}";
            ValueField=Utils.valNull(MVM.CreatedBy.ToString(),true); SQL+=$@", [CreatedBy]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [CreatedBy]={ValueField}";
            ValueField=Utils.valNull(Utils.ToDateString(MVM.CreatedOn)); SQL+=$@", [CreatedOn]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [CreatedOn]={ValueField}";
            // UpdatedBy, UpdatedOn and IsDeleted take fixed Sessions values and ignore what MVM
            // carries.
            ValueField=Sessions._NULL_; SQL+=$@", [UpdatedBy]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [UpdatedBy]={ValueField}";
            ValueField=Sessions._NULL_; SQL+=$@", [UpdatedOn]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [UpdatedOn]={ValueField}";
            ValueField=Sessions._FALSE_; SQL+=$@", [IsDeleted]"; ValuesSQL+=$@", {ValueField}"; LogValues+=$@", [IsDeleted]={ValueField}";

            // Substring(2) strips the leading ", " from the three comma lists, and Substring(5)
            // strips the leading " AND " from LogFields. The example above therefore becomes
            // "[PatientFK]=7 AND [TreatmentStarted]=...".
            return DTO.TreatmentProgram(await Utils.I(@"INSERT INTO TreatmentProgram ", SQL.Substring(2), ValuesSQL.Substring(2), LogValues.Substring(2), LogFields.Substring(5).Replace(@",CreatedOn", @"")));
        }
    }
}
