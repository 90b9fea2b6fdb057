/*
 * Adds range queries over tax registration processing exceptions, plus the create, update and
 * delete paths for vacancy processing exceptions. The range method and the
 * GetTaxRegistrationProcessing overloads build SELECT text, hand it to Utils.V and convert the
 * reader with DTO. The vacancy methods all follow one sequence: BusinessLogic.ValidateBeforePost
 * first, then VerifyRecordForUpdate for update and delete to get the stored row. SQL fragments are
 * then assembled field by field with leading separators, which Substring removes before Utils.I, K
 * or M runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Net.Mail;
using System.Net.Http;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument must be the word null in any letter case or parse as its type. Example:
        /// startId "NULL" and "42" both pass, while "4x" throws.
        /// </summary>
        public async static Task<List<TaxRegistrationProcessingException>> GetTaxRegistrationProcessingRange(string startId, string endId, string startYearMonth)
        {
            // The word null is let through unchanged, so it ends up in the SQL text as the keyword
            // null rather than as a number.
            if (startId.ToLower() != "null" && (!int.TryParse(startId, out int value)))
                throw new Exception("Some parameter/s are of incorrect value");
            if (endId.ToLower() != "null" && (!int.TryParse(endId, out value)))
                throw new Exception("Some parameter/s are of incorrect value");
            if (startYearMonth.ToLower() != "null" && (!DateTime.TryParse(startYearMonth, out DateTime valueDT)))
                throw new Exception("Some parameter/s are of incorrect value");

            // The checked strings are joined exactly as the caller wrote them, so a date accepted
            // by DateTime.TryParse goes into the SQL in its original format, not a reformatted
            // one.
            SqlDataReader reader = await Utils.V(@"SELECT  IdFrom " + startId + @", IdTo " + endId + @", StartYearMonth " + startYearMonth + @"");

            return DTO.TaxRegistrationProcessingException(reader);
        }

        /// <summary>
        /// Passes null for both IDs; startYearMonth is an int, so it needs no parse check.
        /// </summary>
        public async static Task<List<TaxRegistrationProcessingException>> GetTaxRegistrationProcessing(int startYearMonth)
        {
            SqlDataReader reader = await Utils.V(@"SELECT  null IdFrom, null IdTo, StartYearMonth " + startYearMonth + @"");

            return DTO.TaxRegistrationProcessingException(reader);
        }

        /// <summary>
        /// The clause must pass IsFilterCondition before it is appended after ALL's query text.
        /// </summary>
        public async static Task<List<TaxRegistrationProcessingException>> GetTaxRegistrationProcessing(string idFrom, int idTo, int startYearMonth, string clause)
        {
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.TaxRegistrationProcessingException.ALL(idFrom, idTo, startYearMonth) + clause);

            return DTO.TaxRegistrationProcessingException(reader);
        }

        public async static Task<List<TaxRegistrationProcessingException>> GetTaxRegistrationProcessing(string idFrom, int idTo, int startYearMonth)
        {
            SqlDataReader reader = await Utils.V(Models.TaxRegistrationProcessingException.ALL(idFrom, idTo, startYearMonth));

            return DTO.TaxRegistrationProcessingException(reader);
        }

        /// <summary>
        /// Joins ALL's query text, the clause and the integer parameter with single spaces.
        /// Example: clause "AND EntryID &gt;" with parameter 5 ends the text with " AND EntryID
        /// &gt; 5".
        /// </summary>
        public async static Task<List<TaxRegistrationProcessingException>> GetTaxRegistrationProcessing(string idFrom, string clause, int parameter, int idTo, int startYearMonth)
        {
            SqlDataReader reader = await Utils.V(Models.TaxRegistrationProcessingException.ALL(idFrom, idTo, startYearMonth) + " " + clause + " " + parameter);

            return DTO.TaxRegistrationProcessingException(reader);
        }

        /// <summary>
        /// Inserts a vacancy processing exception. Four strings are built side by side: the column
        /// list, the value list, the column = value pairs, and an AND condition on VacancyFK,
        /// ExceptionTypeFK and DateRaised only.
        /// </summary>
        public async static Task<List<VacancyProcessingException>> CreateVacancyProcessingException(VacancyProcessingException NewItem)
        {
            await BusinessLogic.ValidateBeforePost(NewItem, Utils.CrudAction.Create);
            String ColumnNamesToInsertString = "", valAttribute = "";

            String ColumnNamesToCompareString = "", ColumnNamesToCompareString1 = "", ColumnNamesToCompareString2 = "";

            valAttribute = Utils.valNull(NewItem.VacancyFK.ToString(), true);
            // Each fragment starts with its separator, " AND " (five characters) or ", " (two
            // characters), which the Substring calls before Utils.I strip from the first entry.
            ColumnNamesToCompareString += " AND VacancyFK = " + valAttribute;
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", VacancyFK";
            ColumnNamesToCompareString2 += ", VacancyFK = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.ExceptionTypeFK.ToString(), true);
            ColumnNamesToCompareString += " AND ExceptionTypeFK = " + valAttribute;
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", ExceptionTypeFK";
            ColumnNamesToCompareString2 += ", ExceptionTypeFK = " + valAttribute;

            valAttribute = Utils.valNull(Utils.ToDateString(NewItem.DateRaised));
            ColumnNamesToCompareString += " AND DateRaised = " + valAttribute;
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", DateRaised";
            ColumnNamesToCompareString2 += ", DateRaised = " + valAttribute;

            // From DateResolved on, fields go into the column, value and pair lists but not into
            // the AND condition.
            valAttribute = Utils.valNull(Utils.ToDateString(NewItem.DateResolved));
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", DateResolved";
            ColumnNamesToCompareString2 += ", DateResolved = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.ExceptionNotes);
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", ExceptionNotes";
            ColumnNamesToCompareString2 += ", ExceptionNotes = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.ResolutionNotes);
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", ResolutionNotes";
            ColumnNamesToCompareString2 += ", ResolutionNotes = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.CreatedBy.ToString(), true);
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", CreatedBy";
            ColumnNamesToCompareString2 += ", CreatedBy = " + valAttribute;

            valAttribute = Utils.valNull(Utils.ToDateString(NewItem.CreatedOn));
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", CreatedOn";
            ColumnNamesToCompareString2 += ", CreatedOn = " + valAttribute;

            // UpdatedBy and UpdatedOn are inserted as null and IsDeleted as 0, whatever NewItem
            // holds, so a new row starts undeleted with no update stamp.
            valAttribute = "null";
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", UpdatedBy";
            ColumnNamesToCompareString2 += ", UpdatedBy = " + valAttribute;

            valAttribute = "null";
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", UpdatedOn";
            ColumnNamesToCompareString2 += ", UpdatedOn = " + valAttribute;

            valAttribute = "0";
            ColumnNamesToCompareString1 += ", " + valAttribute;
            ColumnNamesToInsertString += ", IsDeleted";
            ColumnNamesToCompareString2 += ", IsDeleted = " + valAttribute;

            // The condition string begins " AND VacancyFK = " followed by the value, and
            // Substring(5) drops the leading " AND " so the condition starts at VacancyFK.
            SqlDataReader reader = await Utils.I("VacancyProcessingException", ColumnNamesToInsertString.Substring(2), ColumnNamesToCompareString1.Substring(2), ColumnNamesToCompareString2.Substring(2), ColumnNamesToCompareString.Substring(5).Replace(", null", ""));
            return DTO.VacancyProcessingException(reader);
        }
        /// <summary>
        /// Sends only the changed columns, or returns null without calling Utils.K when every
        /// formatted value equals the stored one.
        /// </summary>
        public async static Task<List<VacancyProcessingException>> UpdateVacancyProcessingException(VacancyProcessingException NewItem)
        {
            await BusinessLogic.ValidateBeforePost(NewItem, Utils.CrudAction.Edit);
            String ColumnNamesToCompareString = "", ColumnNamesToCompareString1 = "", valAttribute = "", valREFERENCE = "";
            // oldValues supplies the stored values that each field is compared with; it is fetched
            // after validation and before any fragment is built.
            VacancyProcessingException oldValues = await VerifyRecordForUpdate(NewItem);

            // EntryID alone forms the condition; Substring(5) later removes its leading " AND ".
            valAttribute = Utils.valNull(NewItem.EntryID.ToString(), true);
            ColumnNamesToCompareString1 += " AND EntryID = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.VacancyFK.ToString(), true);
            valREFERENCE = Utils.valNull(oldValues.VacancyFK.ToString(), true);
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", VacancyFK = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.ExceptionTypeFK.ToString(), true);
            valREFERENCE = Utils.valNull(oldValues.ExceptionTypeFK.ToString(), true);
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", ExceptionTypeFK = " + valAttribute;

            valAttribute = Utils.valNull(Utils.ToDateString(NewItem.DateRaised));
            valREFERENCE = Utils.valNull(Utils.ToDateString(oldValues.DateRaised));
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", DateRaised = " + valAttribute;

            valAttribute = Utils.valNull(Utils.ToDateString(NewItem.DateResolved));
            valREFERENCE = Utils.valNull(Utils.ToDateString(oldValues.DateResolved));
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", DateResolved = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.ExceptionNotes);
            valREFERENCE = Utils.valNull(oldValues.ExceptionNotes);
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", ExceptionNotes = " + valAttribute;

            valAttribute = Utils.valNull(NewItem.ResolutionNotes);
            valREFERENCE = Utils.valNull(oldValues.ResolutionNotes);
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", ResolutionNotes = " + valAttribute;

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields, while
            // CreatedBy and CreatedOn are never part of the update.
            valAttribute = Utils.valNull(NewItem.UpdatedBy.ToString(), true);
            valREFERENCE = Utils.valNull(oldValues.UpdatedBy.ToString(), true);
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", UpdatedBy = " + valAttribute;

            valAttribute = Utils.valNull(Utils.ToDateString(NewItem.UpdatedOn));
            valREFERENCE = Utils.valNull(Utils.ToDateString(oldValues.UpdatedOn));
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", UpdatedOn = " + valAttribute;

            // bool.ToString gives True or False, so the comparison is between those words after
            // valNull.
            valAttribute = Utils.valNull(NewItem.IsDeleted.ToString(), true);
            valREFERENCE = Utils.valNull(oldValues.IsDeleted.ToString(), true);
            if (valAttribute != valREFERENCE) ColumnNamesToCompareString += ", IsDeleted = " + valAttribute;

            // Null, not an empty list, signals that nothing changed.
            if (ColumnNamesToCompareString == "") return null;

            SqlDataReader reader = await Utils.K("VacancyProcessingException", ColumnNamesToCompareString.Substring(2), ColumnNamesToCompareString1.Substring(5).Replace(", null", ""));
            return DTO.VacancyProcessingException(reader);
        }
        /// <summary>
        /// Deletes by EntryID only, after the same validation and VerifyRecordForUpdate call as the
        /// update, and returns the integer from Utils.M.
        /// </summary>
        public async static Task<int> DeleteVacancyProcessingException(VacancyProcessingException itemToDelete)
        {
            await BusinessLogic.ValidateBeforePost(itemToDelete, Utils.CrudAction.Delete);
            VacancyProcessingException oldValues = await VerifyRecordForUpdate(itemToDelete);
            String whereClause = "";

            String EntryIDstring = Convert.ToString(itemToDelete.EntryID);
            if (string.IsNullOrEmpty(EntryIDstring))
                EntryIDstring = "null";
            whereClause += " AND EntryID = " + EntryIDstring;

            // Substring(5) removes the leading " AND ", so the condition reads as EntryID = n.
            // Example: EntryID 12 gives "EntryID = 12".
            return await Utils.M("VacancyProcessingException", whereClause.Substring(5).Replace(", null", ""));
        }
    }
}
