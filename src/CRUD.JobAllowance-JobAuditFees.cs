/*
 * Reads job allowance records and inserts job audit fee records through the shared Utils and DTO
 * helpers. The readers either page through JobAllowance.ALL or join validated arguments with fixed
 * SQL fragments returned by OTWB.B, and each result is mapped by DTO.JobAllowance. POST runs
 * validation first, then builds four parallel strings field by field, trims their leading
 * fragments and passes them with a table name to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;
using A;
using ErpWeb.Services.MyCode;
#pragma warning disable IDE1006 // Naming Styles
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// These readers are instance methods. Each hands the SQL from Utils.V straight to
        /// DTO.JobAllowance.
        /// </summary>
        public async Task<List<JobAllowance>> JobAllowance()
        {
            var r = await Utils.V(Models.JobAllowance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobAllowance(r);
        }
        public async Task<List<JobAllowance>> JobAllowance(int Pkid)
        {
            // Appends the invariant-culture id to a fixed query prefix.
            var r = await Utils.V(OTWB.B(2148315) + Pkid.ToString(CultureInfo.InvariantCulture));
            return DTO.JobAllowance(r);
        }
        public async Task<List<JobAllowance>> JobAllowance(string sF, string sS, string Pkid, string TransDate, string JobFK, string Notes)
        {
            // Each argument is accepted when its lower-case form equals OTWB.B(1525) or when it
            // parses. TransDate must parse as a date and the rest as an int; otherwise an
            // exception is thrown with a message from OTWB.B.
            if (sF.ToLower() != OTWB.B(1525) && !int.TryParse(sF, out _)) throw new Exception(OTWB.B(2127917));
            if (sS.ToLower() != OTWB.B(1525) && !int.TryParse(sS, out _)) throw new Exception(OTWB.B(1617408));
            if (Pkid.ToLower() != OTWB.B(1525) && !int.TryParse(Pkid, out _)) throw new Exception(OTWB.B(1853001));
            if (TransDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(TransDate, out _)) throw new Exception(OTWB.B(2128186));
            if (JobFK.ToLower() != OTWB.B(1525) && !int.TryParse(JobFK, out _)) throw new Exception(OTWB.B(2128269));
            if (Notes.ToLower() != OTWB.B(1525) && !int.TryParse(Notes, out _)) throw new Exception(OTWB.B(2128368));
            // The six checked values are placed between fixed OTWB.B fragments in argument order.
            var r = await Utils.V(OTWB.B(2148426) + sF + OTWB.B(1538540) + sS + OTWB.B(1854488) + Pkid + OTWB.B(2128823) + TransDate + OTWB.B(2128866) + JobFK + OTWB.B(2128947) + Notes + OTWB.B(1508159));
            return DTO.JobAllowance(r);
        }
        /// <summary>
        /// sS and iD take the positions where the parameterless overload passes the default page
        /// number and page size.
        /// </summary>
        public async Task<List<JobAllowance>> JobAllowance(string sF, int sS, int iD)
        {
            var r = await Utils.V(Models.JobAllowance.ALL(sF, sS, iD));
            return DTO.JobAllowance(r);
        }
        public async Task<List<JobAllowance>> JobAllowance(string sF, string sField, int iValue, int sS, int iD)
        {
            // Rejects the column name with ArgumentException before any SQL is built.
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            var r = await Utils.V(Models.JobAllowance.ALL(sF, sS, iD) + OTWB.B(1493668) + sField + OTWB.B(1493675) + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.JobAllowance(r);
        }
        public async Task<List<JobAllowance>> JobAllowance(string sF, int sS, int iD, string sWhere)
        {
            // The condition is appended as it stands once IsFilterCondition accepts it.
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            var r = await Utils.V(Models.JobAllowance.ALL(sF, sS, iD) + sWhere);
            return DTO.JobAllowance(r);
        }
        /// <summary>
        /// Inserts one audit fee row after Create validation and returns the rows from
        /// DTO.JobAuditFees.
        /// </summary>
        public async Task<List<JobAuditFees>> POST(JobAuditFees f)
        {
            await BusinessLogic.ValidateBeforePost(f, MyCode.Utils.CrudAction.Create);
            string sColumn, sWhere, s, sValue, sPL;
            sColumn = "";
            sWhere = "";
            s = "";
            sValue = "";
            sPL = "";
            // Each field's valNull literal goes into sValue, a column fragment into sColumn and a
            // payload fragment into sPL. Seven fields also feed sWhere: JobFK, Auditors,
            // FinancialAuditFK, CurrencyFK, TransDate, CostAllocation and ItemCount.
            s = Utils.valNull(f.JobFK.ToString(CultureInfo.InvariantCulture), true);
            sWhere += OTWB.B(2127287) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1547125);
            sPL += OTWB.B(1547140) + s;
            s = Utils.valNull(f.Auditors.ToString(CultureInfo.InvariantCulture), true);
            sWhere += OTWB.B(2148533) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2148566);
            sPL += OTWB.B(2148587) + s;
            s = Utils.valNull(f.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2146258);
            sPL += OTWB.B(2146279) + s;
            s = Utils.valNull(f.FinancialAuditFK.ToString(CultureInfo.InvariantCulture), true);
            sWhere += OTWB.B(2148614) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2148663);
            sPL += OTWB.B(2148700) + s;
            // A null BillingRate becomes an empty string before valNull.
            s = Utils.valNull(f.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2146306);
            sPL += OTWB.B(2146333) + s;
            s = Utils.valNull(f.BillingFrequencyFK.ToString(), true);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2146366);
            sPL += OTWB.B(2146407) + s;
            s = Utils.valNull(f.Amount.ToString(CultureInfo.InvariantCulture), true);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1501457);
            sPL += OTWB.B(1501474) + s;
            s = Utils.valNull(f.CurrencyFK.ToString(), true);
            sWhere += OTWB.B(1852210) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1506533);
            sPL += OTWB.B(1506558) + s;
            s = Utils.valNull(Utils.ToDateString(f.TransDate));
            sWhere += OTWB.B(1499595) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1499630);
            sPL += OTWB.B(1499653) + s;
            s = Utils.valNull(f.Reference);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1962711);
            sPL += OTWB.B(1962734) + s;
            s = Utils.valNull(f.Notes);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1493949);
            sPL += OTWB.B(1493964) + s;
            s = Utils.valNull(f.CreatedBy.ToString(), true);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1492285);
            sPL += OTWB.B(1492308) + s;
            s = Utils.valNull(Utils.ToDateString(f.CreatedOn));
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1492337);
            sPL += OTWB.B(1492360) + s;
            // Three columns take fixed OTWB.B values rather than properties of f; the first two
            // share OTWB.B(1525).
            s = OTWB.B(1525);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1492389);
            sPL += OTWB.B(1492412) + s;
            s = OTWB.B(1525);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1492441);
            sPL += OTWB.B(1492464) + s;
            s = OTWB.B(1534);
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(1492493);
            sPL += OTWB.B(1492516) + s;
            s = Utils.valNull(f.CostAllocation.ToString(), true);
            sWhere += OTWB.B(2127565) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2127610);
            sPL += OTWB.B(2127643) + s;
            s = Utils.valNull(f.ItemCount.ToString(), true);
            sWhere += OTWB.B(2127682) + s;
            sValue += OTWB.B(2226) + s;
            sColumn += OTWB.B(2127717);
            sPL += OTWB.B(2127740) + s;
            // The first two characters of the column, value and payload strings and the first five
            // of the match clause are removed, and one OTWB.B value in the clause is replaced with
            // another before Utils.I runs.
            var r = await Utils.I(OTWB.B(2148743), sColumn.Substring(2), sValue.Substring(2), sPL.Substring(2), sWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.JobAuditFees(r);
        }
    }
}
