/*
 * Reads and checks DetentionRequestProcessingException records, and inserts
 * NoncorporateQualification records, as part of the shared CRUD class. Every reader builds query
 * text, passes it to MyCode.Utils.V and turns the returned SqlDataReader into a typed list through
 * DTO. CheckDetentionRequestProcessingException is an edit guard. It reloads the stored row
 * through the EntryID overload, compares row versions, and may run permission lookups when the
 * editor is not the creator. CreateNoncorporateQualification first calls
 * BusinessLogic.ValidateBeforePost. It then builds four parallel string lists and hands them to
 * MyCode.Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of the record, not the argument. It throws if the row is
        /// missing, duplicated or stale, or if the permission lookup gives a failing result.
        /// Callers can compare the incoming values with the returned old values.
        /// </summary>
        public static async Task<DetentionRequestProcessingException> CheckDetentionRequestProcessingException(DetentionRequestProcessingException DetentionRequestProcessingExceptionItem)
        {
            // Exactly one match is required. A null result, zero rows or two or more rows all
            // throw before any version check.
            List<DetentionRequestProcessingException> Old_DetentionRequestProcessingExceptionItems = await DetentionRequestProcessingException(DetentionRequestProcessingExceptionItem.EntryID);
            if (Old_DetentionRequestProcessingExceptionItems == null || Old_DetentionRequestProcessingExceptionItems.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            DetentionRequestProcessingException Old_DetentionRequestProcessingExceptionItem = Old_DetentionRequestProcessingExceptionItems[0];

            // Matching SysRowVersion values mean the caller edited the latest data. If any other
            // write landed after the caller read the row, the versions differ and the edit is
            // refused.
            if (Old_DetentionRequestProcessingExceptionItem.SysRowVersion != DetentionRequestProcessingExceptionItem.SysRowVersion) //Check RowVersion
                throw new Exception(global::A.OTWB.B(1492740));

            // The permission path runs only when both ids are present and differ. Example:
            // CreatedBy 5 and UpdatedBy 5 skip straight to the return; UpdatedBy 7 goes on to the
            // Config lookup.
            if (DetentionRequestProcessingExceptionItem.UpdatedBy.HasValue && Old_DetentionRequestProcessingExceptionItem.CreatedBy.HasValue && Old_DetentionRequestProcessingExceptionItem.CreatedBy.Value != DetentionRequestProcessingExceptionItem.UpdatedBy.Value)
            {
                // If this Config lookup on the updater's id returns any row, no further check runs
                // and the stored copy is returned.
                List<Config> sessionUserData = await DTO.Config(global::A.OTWB.B(14533) + DetentionRequestProcessingExceptionItem.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (sessionUserData == null || sessionUserData.Count == 0)
                {
                    // The query text combines the session's user id and session id with the
                    // creator's id. MyCode.Utils.GetSessionValue supplies a fallback when a
                    // session value is absent. If no active, non-deleted row comes back, the
                    // method returns without error.
                    var isAvailable = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Old_DetentionRequestProcessingExceptionItem.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (isAvailable != null && isAvailable.Count > 0 && isAvailable[0].IsActive && !isAvailable[0].IsDeleted)
                    {
                        // The last gate is a table query keyed on both the updater id and the
                        // creator id. It throws when the table is null, has no rows, or its first
                        // cell equals a fixed string.
                        DataTable dtr = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + DetentionRequestProcessingExceptionItem.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Old_DetentionRequestProcessingExceptionItem.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (dtr == null || dtr.Rows.Count == 0 || dtr.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return Old_DetentionRequestProcessingExceptionItem;
        }

        /// <summary>
        /// Returns the first default page with an empty filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException()
        {
            SqlDataReader dataReader = await MyCode.Utils.V(global::ErpWeb.Services.Models.DetentionRequestProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DetentionRequestProcessingException(dataReader);
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so the query text does not change with
        /// the server locale.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(int EntryID)
        {
            SqlDataReader dataReader = await MyCode.Utils.V(global::A.OTWB.B(1754746) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DetentionRequestProcessingException(dataReader);
        }

        /// <summary>
        /// Each argument must either equal a fixed token, compared after ToLower, or parse: the
        /// numbers as int and the date with the current culture. The parsed values are thrown away
        /// and the raw strings go into the query. A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(string Number1, string Number2, string Date)
        {
            int intValue;
            DateTime dateValue;
            if (Number1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Number1, out intValue))
                throw new Exception(global::A.OTWB.B(1753871));
            if (Number2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Number2, out intValue))
                throw new Exception(global::A.OTWB.B(1591069));
            if (Date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(Date, out dateValue))
                throw new Exception(global::A.OTWB.B(1591160));

            SqlDataReader dataReader = await MyCode.Utils.V(global::A.OTWB.B(1754904) + Number1 + global::A.OTWB.B(1590279) + Number2 + global::A.OTWB.B(1590402) + Date);
            return DTO.DetentionRequestProcessingException(dataReader);
        }

        /// <summary>
        /// Filter, PageNumber and PageSize are handed straight to ALL, which builds the paged query
        /// text.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(string Filter, int PageNumber, int PageSize)
        {
            SqlDataReader dataReader = await MyCode.Utils.V(global::ErpWeb.Services.Models.DetentionRequestProcessingException.ALL(Filter, PageNumber, PageSize));
            return DTO.DetentionRequestProcessingException(dataReader);
        }

        /// <summary>
        /// FieldName must pass IsColumnName before it is appended after the paged query, followed
        /// by the invariant-formatted FieldValue.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName))
                throw new Exception("Invalid field name.");
            SqlDataReader dataReader = await MyCode.Utils.V(global::ErpWeb.Services.Models.DetentionRequestProcessingException.ALL(Filter, PageNumber, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.DetentionRequestProcessingException(dataReader);
        }

        /// <summary>
        /// AdditionalCondition must pass IsFilterCondition; it is then appended unchanged after the
        /// paged query text.
        /// </summary>
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingException(string Filter, int PageNumber, int PageSize, string AdditionalCondition)
        {
            if (!IsFilterCondition(AdditionalCondition)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await MyCode.Utils.V(global::ErpWeb.Services.Models.DetentionRequestProcessingException.ALL(Filter, PageNumber, PageSize) + AdditionalCondition);
            return DTO.DetentionRequestProcessingException(dataReader);
        }

        /// <summary>
        /// ValidateBeforePost runs with the Create action before any text is built, so a throw
        /// there stops the insert.
        /// </summary>
        public static async Task<List<NoncorporateQualification>> CreateNoncorporateQualification(NoncorporateQualification noncorporateQualificationItem)
        {
            //Call the Business Logic static method               
            await BusinessLogic.ValidateBeforePost(noncorporateQualificationItem, MyCode.Utils.CrudAction.Create);
            // Fields collects column names, Values the formatted values, FieldsType name/value
            // pairs, and UniqueKeys the conditions used to match an existing row. sIdentity holds
            // the value of the current column.
            String Fields = "", UniqueKeys = "", sIdentity = "", Values = "", FieldsType = "";  //initiations
                                                                                                //Fill the variables
            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Each block adds a separator-prefixed piece to each list. Only NoncorporateFK,
            // QualificationTypeFK, Institution and YearObtained are added to UniqueKeys.
            UniqueKeys += global::A.OTWB.B(1538540) + sIdentity;
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1538585);
            FieldsType += global::A.OTWB.B(1538618) + sIdentity;

            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.QualificationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            UniqueKeys += global::A.OTWB.B(1755084) + sIdentity;
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755139);
            FieldsType += global::A.OTWB.B(1755182) + sIdentity;

            // FieldOfStudyFK is formatted without a culture argument, unlike its neighbours.
            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.FieldOfStudyFK.ToString(), true);
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755231);
            FieldsType += global::A.OTWB.B(1755264) + sIdentity;

            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.ClassAwardedFK.ToString(CultureInfo.InvariantCulture), true);
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755303);
            FieldsType += global::A.OTWB.B(1755336) + sIdentity;

            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.Institution.ToString(CultureInfo.InvariantCulture), true);
            UniqueKeys += global::A.OTWB.B(1755375) + sIdentity;
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755414);
            FieldsType += global::A.OTWB.B(1755441) + sIdentity;

            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.YearObtained.ToString(CultureInfo.InvariantCulture), true);
            UniqueKeys += global::A.OTWB.B(1755474) + sIdentity;
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755515);
            FieldsType += global::A.OTWB.B(1755544) + sIdentity;

            // Dates go through ToDateString first, then valNull without the flag used for numeric
            // columns.
            sIdentity = MyCode.Utils.valNull(MyCode.Utils.ToDateString(noncorporateQualificationItem.StudyStartDate));
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755579);
            FieldsType += global::A.OTWB.B(1755612) + sIdentity;

            sIdentity = MyCode.Utils.valNull(MyCode.Utils.ToDateString(noncorporateQualificationItem.StudyEndDate));
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1755651);
            FieldsType += global::A.OTWB.B(1755680) + sIdentity;

            sIdentity = MyCode.Utils.valNull(noncorporateQualificationItem.CreatedBy.ToString(), true);
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1492285);
            FieldsType += global::A.OTWB.B(1492308) + sIdentity;

            sIdentity = MyCode.Utils.valNull(MyCode.Utils.ToDateString(noncorporateQualificationItem.CreatedOn));
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1492337);
            FieldsType += global::A.OTWB.B(1492360) + sIdentity;

            // The last three columns get fixed constants, not values from the item, so the caller
            // cannot set them on create.
            sIdentity = global::A.OTWB.B(1525);
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1492389);
            FieldsType += global::A.OTWB.B(1492412) + sIdentity;

            sIdentity = global::A.OTWB.B(1525);
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1492441);
            FieldsType += global::A.OTWB.B(1492464) + sIdentity;

            sIdentity = global::A.OTWB.B(1534);
            Values += global::A.OTWB.B(2226) + sIdentity;
            Fields += global::A.OTWB.B(1492493);
            FieldsType += global::A.OTWB.B(1492516) + sIdentity;

            // Substring(2) removes the leading separator of each list and Substring(5) removes the
            // first connector from UniqueKeys. The Replace on UniqueKeys then swaps one fixed
            // substring for another.
            SqlDataReader dataReader = await MyCode.Utils.I(global::A.OTWB.B(1755715), Fields.Substring(2), Values.Substring(2), FieldsType.Substring(2), UniqueKeys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.NoncorporateQualification(dataReader);
        }
    }
}
