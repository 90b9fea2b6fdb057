/*
 * Inserts a PlotOwnerShipChangeProcessingAction once BusinessLogic.ValidateBeforePost approves it
 * with CrudAction.Create. The method grows four texts in step, column by column, and passes them
 * with the table name to Utils.I. It then maps the returned reader through
 * DTO.PlotOwnerShipChangeProcessingAction into the result list.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PlotOwnerShipChangeProcessingAction>> CreatePlotOwnerShipChangeProcessingAction(PlotOwnerShipChangeProcessingAction v)
        {
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Create);

            // strQueryFields lists the columns and strQueryValuesInQuotesForSQLQuery their values
            // in the same order. strQueryRowVersionCheckFieldValuesCommatedForSQLQuery holds 'col
            // = value' pairs over those columns. strQueryFieldsValuesCommatedForSQLQuery holds an
            // ' AND col = value' match on ProcessingActionFK, ParentFK and ActionBy only.
            string strQueryFields = "";
            string strQueryFieldsValuesCommatedForSQLQuery = "";
            string strQueryValuesInQuotesForSQLQuery = "";
            string strQueryRowVersionCheckFieldValuesCommatedForSQLQuery = "";

            string strQueryField = "";

            // Every value is formatted once and appended to each text it belongs to, which keeps
            // the column list and value list aligned position by position.
            strQueryField = Utils.valNull(v.ProcessingActionFK.ToString(), true);
            strQueryFieldsValuesCommatedForSQLQuery += " AND ProcessingActionFK = " + strQueryField;
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", ProcessingActionFK";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", ProcessingActionFK = " + strQueryField;
            strQueryField = Utils.valNull(v.ParentFK.ToString(), true);
            strQueryFieldsValuesCommatedForSQLQuery += " AND ParentFK = " + strQueryField;
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", ParentFK";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", ParentFK = " + strQueryField;
            strQueryField = Utils.valNull(v.ActionBy.ToString(), true);
            strQueryFieldsValuesCommatedForSQLQuery += " AND ActionBy = " + strQueryField;
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", ActionBy";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", ActionBy = " + strQueryField;
            // From ActionRequired on, fields enter only the column, value and pair lists, not the
            // match condition.
            strQueryField = Utils.valNull(v.ActionRequired);
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", ActionRequired";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", ActionRequired = " + strQueryField;
            strQueryField = Utils.valNull(v.ExpectedDuration.ToString(), true);
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", ExpectedDuration";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", ExpectedDuration = " + strQueryField;
            strQueryField = Utils.valNull(v.DurationUnit.ToString(), true);
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", DurationUnit";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", DurationUnit = " + strQueryField;
            strQueryField = Utils.valNull(v.SortOrder);
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", SortOrder";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", SortOrder = " + strQueryField;
            strQueryField = Utils.valNull(v.IsRequired.ToString(), true);
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", IsRequired";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", IsRequired = " + strQueryField;
            strQueryField = Utils.valNull(v.CreatedBy.ToString(), true);
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", CreatedBy";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", CreatedBy = " + strQueryField;
            strQueryField = Utils.valNull(Utils.ToDateString(v.CreatedOn));
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", CreatedOn";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", CreatedOn = " + strQueryField;
            // A new row is always written with UpdatedBy and UpdatedOn as NULL and SysRowVersion
            // as the literal 0x, whatever the object holds.
            strQueryField = "NULL";
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", UpdatedBy";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", UpdatedBy = " + strQueryField;
            strQueryField = "NULL";
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", UpdatedOn";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", UpdatedOn = " + strQueryField;
            strQueryField = "0x";
            strQueryValuesInQuotesForSQLQuery += ", " + strQueryField;
            strQueryFields += ", SysRowVersion";
            strQueryRowVersionCheckFieldValuesCommatedForSQLQuery += ", SysRowVersion = " + strQueryField;

            // Substring(2) strips the leading ', ' and Substring(5) the leading ' AND ', and none
            // of the texts is ever empty because every column is appended. In the match, each
            // occurrence of the text returned by global::A.OTWB.B(1492606) is replaced by the text
            // returned for 1492621.
            SqlDataReader oSDR = await Utils.I(
                                             "Plot_OwnerShipChangeProcessing_Action",
                                             strQueryFields.Substring(2),
                                             strQueryValuesInQuotesForSQLQuery.Substring(2),
                                             strQueryRowVersionCheckFieldValuesCommatedForSQLQuery.Substring(2),
                                             strQueryFieldsValuesCommatedForSQLQuery.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                                            );

            return DTO.PlotOwnerShipChangeProcessingAction(oSDR);
        }
    }
}
