/*
 * Searches email templates, and creates, edits and deletes emergency reports, by assembling SQL
 * text. The template search checks each argument with an int or length rule unless it is the text
 * null, then calls spEMTemplateCRUD; the paged reads build on EmailTemplate.ALL. Emergency report
 * writes run ValidateBeforePost first. They then build parallel strings of columns, values,
 * assignments and a filter, each fragment led by a separator that is trimmed before the call. Edit
 * and delete load the current record through CRUD.EmergencyReport before building their SQL.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Email Template
        /// <summary>
        /// Each argument may be the text null in any letter case to skip its check. Otherwise Keys
        /// must be an int, TemplateCode and Subject at most 50 characters, and Descript at most
        /// 500.
        /// </summary>
        public async static Task<List<EmailTemplate>> EmailTemplate(string Keys, string TemplateCode, string Descript, string Subject)
        {
            #region Serch For Key Constraints

            if (Keys.ToLower() != "null")
            {
                int id = 0;
                // Keys has to parse as an int because it goes into the call without quotes; for
                // example "12" passes and "12a" throws.
                if (!int.TryParse(Keys, out id))
                    throw new Exception("Invalid ID");
            }

            if (TemplateCode.ToLower() != "null")
            {
                if (TemplateCode.Length > 50)
                    throw new Exception("Template Code exceeds maximum length");
            }

            if (Descript.ToLower() != "null")
            {
                if (Descript.Length > 500)
                    throw new Exception("Description exceeds maximum length");
            }
            if (Subject.ToLower() != "null")
            {
                if (Subject.Length > 50)
                    throw new Exception("Subject exceeds maximum length");
            }


            #endregion

            // Arguments follow in the order Keys, TemplateCode, Descript, Subject, separated by
            // commas; the three text arguments go through SingleQuotesExceptNull.
            SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.V("spEMTemplateCRUD " + Keys + ","
                         + MyCode.Utils.SingleQuotesExceptNull(TemplateCode) + ","
                         + MyCode.Utils.SingleQuotesExceptNull(Descript) + ","
                         + MyCode.Utils.SingleQuotesExceptNull(Subject));

            return DTO.EmailTemplate(RD);
        }
        public async static Task<List<EmailTemplate>> EmailTemplateGet(string Keys, int FilterCode, int PageIndex)
        {
            // Keys, FilterCode and PageIndex are handed to EmailTemplate.ALL, which supplies the
            // whole query text.
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.EmailTemplate.ALL(Keys, FilterCode, PageIndex));

            return DTO.EmailTemplate(RD);
        }
        public async static Task<List<EmailTemplate>> EmailTemplateGet(string Keys, int FilterCode, int PageIndex, string sqlAftr)
        {
            // sqlAftr is appended directly after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(sqlAftr)) throw new Exception("Invalid filter");
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.EmailTemplate.ALL(Keys, FilterCode, PageIndex) + sqlAftr);

            return DTO.EmailTemplate(RD);
        }
        public async static Task<List<EmailTemplate>> EmailTemplateGet(string Keys, string sqlAftr, Int32 perPage, int FilterCode, int PageIndex)
        {
            // perPage becomes a FETCH NEXT clause after sqlAftr. T-SQL accepts FETCH only after
            // ORDER BY ... OFFSET, so the ALL text and sqlAftr together must end with one. For
            // example, perPage 25 appends " FETCH NEXT 25 ROWS ONLY".
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.EmailTemplate.ALL(Keys, FilterCode, PageIndex) + " " + sqlAftr
                + " FETCH NEXT " + perPage.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"
                );

            return DTO.EmailTemplate(RD);
        } 
        #endregion
    }
    public partial class CRUD
    {
        #region EmergencyReport
        /// <summary>
        /// Vname collects column names, Parms the values and Vss the column=value pairs. Vs holds
        /// the filter over NonCorporateFK, ReportedBy and EmergencyDate, which is passed as the
        /// last argument.
        /// </summary>
        public static async Task<List<EmergencyReport>> EmergencyReportCreate(EmergencyReport Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, MyCode.Utils.CrudAction.Create);

            string Vs = "";
            string Vss = "";
            string V = "";
            string Parms = "";
            string Vname = "";



            V = MyCode.Utils.valNull(Rec.NonCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            Vs = Vs + " AND NonCorporateFK=" + V;
            Parms = Parms + ", " + V;
            Vname += ", NonCorporateFK";
            Vss = Vss + ", NonCorporateFK=" + V;
            V = MyCode.Utils.valNull(Rec.ReportedBy.ToString(CultureInfo.InvariantCulture), true);
            Vs = Vs + " AND ReportedBy=" + V;
            Parms = Parms + ", " + V;
            Vname += ", ReportedBy";
            Vss = Vss + ", ReportedBy=" + V;
            V = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.EmergencyDate));
            Vs = Vs + " AND EmergencyDate=" + V;
            Parms = Parms + ", " + V;
            Vname += ", EmergencyDate";
            Vss = Vss + ", EmergencyDate=" + V;
            // From EmergencyLocation on, fields are added to columns, values and assignments but
            // not to the filter.
            V = MyCode.Utils.valNull(Rec.EmergencyLocation.ToString(CultureInfo.InvariantCulture), true);
            Parms = Parms + ", " + V;
            Vname += ", EmergencyLocation";
            Vss = Vss + ", EmergencyLocation=" + V;
            V = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.PoliceReportDate));
            Parms = Parms + ", " + V;
            Vname += ", PoliceReportDate";
            Vss = Vss + ", PoliceReportDate=" + V;
            V = MyCode.Utils.valNull(Rec.CreatedBy.ToString(), true);
            Parms = Parms + ", " + V;
            Vname += ", CreatedBy";
            Vss = Vss + ", CreatedBy=" + V;
            V = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.CreatedOn));
            Parms = Parms + ", " + V;
            Vname += ", CreatedOn";
            Vss = Vss + ", CreatedOn=" + V;
            // UpdatedBy and UpdatedOn are forced to null, and IsDeleted to 'False', whatever Rec
            // holds.
            V = "null";
            Parms = Parms + ", " + V;
            Vname += ", UpdatedBy";
            Vss = Vss + ", UpdatedBy=" + V;
            V = "null";
            Parms = Parms + ", " + V;
            Vname += ", UpdatedOn";
            Vss = Vss + ", UpdatedOn=" + V;
            V = "'False'";
            Parms = Parms + ", " + V;
            Vname += ", IsDeleted";
            Vss = Vss + ", IsDeleted=" + V;


            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". Every
            // comma left in the filter then becomes "^^", including a comma inside a value. For
            // example, " AND NonCorporateFK=5 AND ReportedBy=7" becomes "NonCorporateFK=5 AND
            // ReportedBy=7".
            SqlDataReader RD = await MyCode.Utils.I("spEntERPEmergencyReport",
                Vname.Substring(2), Parms.Substring(2), Vss.Substring(2), Vs.Substring(5).Replace(",", "^^"));


            return DTO.EmergencyReport(RD);
        }

        /// <summary>
        /// Validates with the Edit action, then compares each formatted field of Rec with the
        /// stored record. Only the fields that differ go into the SET list.
        /// </summary>
        public static async Task<List<EmergencyReport>> EmergencyReportEdit(EmergencyReport Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, MyCode.Utils.CrudAction.Edit);


            string Upd = "";
            string Vx = "";

            EmergencyReport DAT;
            // DATX holds the stored record each field is compared against.
            DAT = await ErpWeb.Services.Models.CRUD.EmergencyReport(Rec);
            EmergencyReport DATX = DAT;
            DAT = null;

            string V, Vo;

            // EntryID builds the WHERE filter only and is never part of the changes.
            Vx = Vx + " AND EntryID=" + MyCode.Utils.valNull(Rec.EntryID.ToString(CultureInfo.InvariantCulture), true);

            V = MyCode.Utils.valNull(Rec.NonCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            Vo = MyCode.Utils.valNull(DATX.NonCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != Vo)
                Upd = Upd + ", NonCorporateFK=" + V;
            V = MyCode.Utils.valNull(Rec.ReportedBy.ToString(CultureInfo.InvariantCulture), true);
            Vo = MyCode.Utils.valNull(DATX.ReportedBy.ToString(CultureInfo.InvariantCulture), true);
            if (V != Vo)
                Upd = Upd + ", ReportedBy=" + V;

            V = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.EmergencyDate));
            Vo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DATX.EmergencyDate));
            if (V != Vo)
                Upd = Upd + ", EmergencyDate=" + V;

            V = MyCode.Utils.valNull(Rec.EmergencyLocation.ToString(CultureInfo.InvariantCulture), true);
            Vo = MyCode.Utils.valNull(DATX.EmergencyLocation.ToString(CultureInfo.InvariantCulture), true);
            if (V != Vo)
                Upd = Upd + ", EmergencyLocation=" + V;

            V = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.PoliceReportDate));
            Vo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DATX.PoliceReportDate));
            if (V != Vo)
                Upd = Upd + ", PoliceReportDate=" + V;

            // CreatedBy and CreatedOn are not compared, so an edit never changes them.
            V = MyCode.Utils.valNull(Rec.UpdatedBy.ToString(), true);
            Vo = MyCode.Utils.valNull(DATX.UpdatedBy.ToString(), true);
            if (V != Vo)
                Upd = Upd + ", UpdatedBy=" + V;

            V = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.UpdatedOn));
            Vo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DATX.UpdatedOn));
            if (V != Vo)
                Upd = Upd + ", UpdatedOn=" + V;

            V = MyCode.Utils.valNull(Rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Vo = MyCode.Utils.valNull(DATX.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != Vo)
                Upd = Upd + ", IsDeleted=" + V;

            // When nothing differs, the method returns null without calling Utils.K; callers must
            // treat null as no change.
            if (Upd == "")
                return null;

            // The filter is trimmed of its leading " AND " and its commas become "^^", as in
            // create.
            SqlDataReader RD = await MyCode.Utils.K("spEntERPEmergencyReport",
                Upd.Substring(2), Vx.Substring(5).Replace(",", "^^"));


            return DTO.EmergencyReport(RD);
        }

        /// <summary>
        /// Validates with the Delete action, loads the stored record, then builds a filter on
        /// EntryID alone.
        /// </summary>
        public static async Task<int> EmergencyReportDelete(EmergencyReport Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, MyCode.Utils.CrudAction.Delete);
            string Vs = "";
            string Vx = "";
            EmergencyReport DAT;
            DAT = await ErpWeb.Services.Models.CRUD.EmergencyReport(Rec);
            EmergencyReport DATX = DAT;
            DAT = null;

            // EntryID is written in invariant format, so after trimming, the filter reads, for
            // example, "EntryID=42".
            Vx = Rec.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Vx))
                Vx = "null";

            Vs = Vs + " AND EntryID=" + Vx;


            // The integer from Utils.M is returned unchanged.
            int RD = await MyCode.Utils.M("spEntERPEmergencyReport",
                Vs.Substring(5).Replace(",", "^^"));


            return RD;
        }
        #endregion
    }
}
