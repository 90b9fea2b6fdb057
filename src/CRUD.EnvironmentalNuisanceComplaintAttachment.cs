using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {





        /// <summary>
        /// Loads the rows whose entry id matches by appending the invariant-culture integer to
        /// SelectByEntryID. The result is a list, so callers such as the Patch method check for
        /// exactly one element themselves.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachment(int EntryID )


        {
            SqlDataReader SqlDataReader = await MyCode.Utils.V(Models.EnvironmentalNuisanceComplaintAttachment.SelectByEntryID + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EnvironmentalNuisanceComplaintAttachment(SqlDataReader);

        }


        /// <summary>
        /// Each argument may carry the Prms.Pall marker, in any letter case, instead of a real
        /// value. A non-marker NumberOrAll must parse as an int, and a non-marker TextOrAll may
        /// hold at most 250 characters; for example, a 251-character text throws the
        /// TextOrAllLenghtValidation message. NumberOrAll is appended as given after
        /// SelectByNumber, and TextOrAll follows AndText through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentOverLoad2(string NumberOrAll, string TextOrAll)


        {
            int NumberOrAllINT;
            // The parsed value is thrown away and TryParse serves only as a format test, so "12"
            // passes while "12a" throws before any query runs.
            if (NumberOrAll.ToLower() != Models.Prms.Pall && !int.TryParse(NumberOrAll, out NumberOrAllINT))
            {
                throw new Exception(Models.BusinessLogic.EnvironmentalNuisanceComplaintAttachment.ValidateError(Enums.ValidateError.NumberOrAllConvertValidation));
            }
            if (TextOrAll.ToLower() != Models.Prms.Pall && TextOrAll.Length > 250)
            {
                throw new Exception(Models.BusinessLogic.EnvironmentalNuisanceComplaintAttachment.ValidateError(Enums.ValidateError.TextOrAllLenghtValidation));
            }
            SqlDataReader SqlDataReader = await MyCode.Utils.V(Models.EnvironmentalNuisanceComplaintAttachment.SelectByNumber + NumberOrAll + Prms.AndText + MyCode.Utils.SingleQuotesExceptNull(TextOrAll));
            return DTO.EnvironmentalNuisanceComplaintAttachment(SqlDataReader);

        }

        /// <summary>
        /// Passes the search text and paging values straight to ALL, which returns the whole paged
        /// query; no argument is checked here.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentOverLoad3(string NumberOrAll, int Page, int Row)


        {
            SqlDataReader SqlDataReader = await MyCode.Utils.V(Models.EnvironmentalNuisanceComplaintAttachment.ALL(NumberOrAll, Page, Row));
            return DTO.EnvironmentalNuisanceComplaintAttachment(SqlDataReader);

        }

        /// <summary>
        /// Where is appended directly after the ALL query text, so it is first run through
        /// IsFilterCondition; a rejected filter throws before any database call.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentOverLoad4(string NumberOrAll, int Page, int Row, string Where)


        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader SqlDataReader = await MyCode.Utils.V(Models.EnvironmentalNuisanceComplaintAttachment.ALL(NumberOrAll, Page, Row) + Where);
            return DTO.EnvironmentalNuisanceComplaintAttachment(SqlDataReader);

        }

        /// <summary>
        /// The tail appended to ALL is Wand, the column name, Equal and the integer rendered with
        /// the invariant culture, so a ColumnValue of 42 ends the query with Wand + ColumnName +
        /// Equal + "42".
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentOverLoad5(string NumberOrAll, string ColumnName, int ColumnValue, int Page, int Row)


        {
            SqlDataReader SqlDataReader = await MyCode.Utils.V(Models.EnvironmentalNuisanceComplaintAttachment.ALL(NumberOrAll, Page, Row) + Prms.Wand + ColumnName + Prms.Equal + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EnvironmentalNuisanceComplaintAttachment(SqlDataReader);

        }





        /// <summary>
        /// Writes nothing: it reloads the stored row by EntryID and returns it once the checks
        /// pass, so callers get the database copy rather than the object passed in. It throws the
        /// no-data message unless exactly one row exists, and the version-error message when
        /// SysRowVersion differs, which is how a change made since the caller's read is detected.
        /// </summary>
        public static async Task<EnvironmentalNuisanceComplaintAttachment> EnvironmentalNuisanceComplaintAttachmentPatch(EnvironmentalNuisanceComplaintAttachment EnvironmentalNuisanceComplaintAttachment )


        {
            List<EnvironmentalNuisanceComplaintAttachment> EnvironmentalNuisanceComplaintAttachmentList = await Models.CRUD.EnvironmentalNuisanceComplaintAttachment(EnvironmentalNuisanceComplaintAttachment.EntryID);
            if (EnvironmentalNuisanceComplaintAttachmentList == null || EnvironmentalNuisanceComplaintAttachmentList.Count != 1)
            {
                throw new Exception(Models.Config.DisplayMessageByKey(Enums.KeyConfig.SMessageNoDataToDisplay));
            }
            EnvironmentalNuisanceComplaintAttachment tEnvironmentalNuisanceComplaintAttachment = EnvironmentalNuisanceComplaintAttachmentList[0];
            if (tEnvironmentalNuisanceComplaintAttachment.SysRowVersion != EnvironmentalNuisanceComplaintAttachment.SysRowVersion)
            {
                throw new Exception(Models.Config.DisplayMessageByKey(Enums.KeyConfig.CMessageVersionError));
            }
            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An edit by the creator, or one with either id missing, goes straight to
            // the return.
            if (EnvironmentalNuisanceComplaintAttachment.UpdatedBy != null && tEnvironmentalNuisanceComplaintAttachment.CreatedBy != null)
            {
                if (tEnvironmentalNuisanceComplaintAttachment.CreatedBy.Value != EnvironmentalNuisanceComplaintAttachment.UpdatedBy.Value)
                {
                    // A non-empty result from this Config query ends the check with no further
                    // lookups; only an empty result leads on to the user and creator queries.
                    List<Config> cadList = await DTO.Config(Models.Config.V(Enums.KeyConfig.NOT) + EnvironmentalNuisanceComplaintAttachment.UpdatedBy.Value.ToString() + Models.Config.V(Enums.KeyConfig.NEnd));
                    if (cadList == null || cadList.Count == 0)
                    {
                        // The query text is built from config fragments, the session user entry id
                        // and session id (each read with Prms.Pall as the GetSessionValue
                        // default), and the stored creator's id. The next step runs only when the
                        // first returned user is active and not deleted.
                        List<UserData> uadList = await DTO.UserData(Models.Config.V(Enums.KeyConfig.SPV) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Models.Prms.Pall) + Models.Config.V(Enums.KeyConfig.Cma) + MyCode.Utils.GetSessionValue(Sessions.SessionID, Models.Prms.Pall) + Models.Config.V(Enums.KeyConfig.SPNoComma) + tEnvironmentalNuisanceComplaintAttachment.CreatedBy.Value.ToString() + Models.Config.V(Enums.KeyConfig.SPSelectIfIsNull) + 1.ToString() + Models.Config.V(Enums.KeyConfig.SPWhereIfIsNull) + 1.ToString());
                        if (uadList != null && uadList.Count > 0 && uadList[0].IsActive && !uadList[0].IsDeleted)
                        {
                            DataTable CuserID = await MyCode.Utils.GetDTAsync(Models.Config.V(Enums.KeyConfig.SPIsRecordCreator) + EnvironmentalNuisanceComplaintAttachment.UpdatedBy.Value.ToString() + Models.Config.V(Enums.KeyConfig.Cma) + tEnvironmentalNuisanceComplaintAttachment.CreatedBy.Value.ToString() + Models.Config.V(Enums.KeyConfig.SPEnd));
                            // Rejects the edit with ForbiddenYourRole when the SPIsRecordCreator
                            // lookup gives no table, no rows, or a first cell equal to the
                            // OneNumber config value. Any other first cell lets the method return
                            // the stored row.
                            if (CuserID == null || CuserID.Rows.Count == 0 || CuserID.Rows[0][0].ToString() == Models.Config.V(Enums.KeyConfig.OneNumber))
                            {
                                throw new Exception(Models.Config.DisplayMessageByKey(Enums.KeyConfig.ForbiddenYourRole));
                            }
                            CuserID = null;
                        }
                        uadList = null;
                        cadList = null;
                    }
                }
            }

            return tEnvironmentalNuisanceComplaintAttachment;
        }






        /// <summary>
        /// Performs only a read: the ALL query with an empty search text and the default page
        /// number and page size, mapped to a list.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentCreate()


        {
            SqlDataReader SqlDataReader = await MyCode.Utils.V(Models.EnvironmentalNuisanceComplaintAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.EnvironmentalNuisanceComplaintAttachment(SqlDataReader);

        }

        /// <summary>
        /// Validates for Create, then builds four parallel strings field by field: Columns and
        /// Values for the insert, Sets as a column-equals-value list, and Where as a lookup on the
        /// type name only. The final Substring calls drop a fixed-width prefix from each string:
        /// two characters from Columns, Values and Sets, and five from Where.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentTypePost(EnvironmentalNuisanceComplaintAttachmentType EnvironmentalNuisanceComplaintAttachmentType)


        {
            await BusinessLogic.ValidateBeforePost(EnvironmentalNuisanceComplaintAttachmentType, MyCode.Utils.CrudAction.Create);
            string Columns = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Sets = "";

            Value = MyCode.Utils.valNull(EnvironmentalNuisanceComplaintAttachmentType.EnvironmentalNuisanceComplaintAttachmentTypeName);
            Where = Where + Models.EnvironmentalNuisanceComplaintAttachmentType.WhereTypeName + Value;
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Models.EnvironmentalNuisanceComplaintAttachmentType.ColumnTypeName;
            Sets = Sets + Models.EnvironmentalNuisanceComplaintAttachmentType.SetTypeName + Value;

            // valNull takes true for the bool and the CreatedBy id but no flag for the name and
            // date, so the way each value is formatted depends on that flag inside valNull.
            Value = MyCode.Utils.valNull(EnvironmentalNuisanceComplaintAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Prms.ColumnIsRequired;
            Sets = Sets + Prms.SetIsRequired + Value;

            Value = MyCode.Utils.valNull(EnvironmentalNuisanceComplaintAttachmentType.CreatedBy.ToString(), true);
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Prms.ColumnCreatedBy;
            Sets = Sets + Prms.SetCreatedBy + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(EnvironmentalNuisanceComplaintAttachmentType.CreatedOn));
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Prms.ColumnCreatedOn;
            Sets = Sets + Prms.SetCreatedOn + Value;

            // UpdatedBy and UpdatedOn are written as the Prms.Pall marker and IsActive as the
            // OneNumber config value, so this insert never takes those three from the caller's
            // object.
            Value = Models.Prms.Pall;
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Prms.ColumnUpdatedBy;
            Sets = Sets + Prms.SetUpdatedBy + Value;

            Value = Models.Prms.Pall;
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Prms.ColumnUpdatedOn;
            Sets = Sets + Prms.SetUpdatedOn + Value;

            Value = Models.Config.V(Enums.KeyConfig.OneNumber);
            Values = Values + Models.Config.V(Enums.KeyConfig.Cma) + Value;
            Columns += Prms.ColumnIsActive;
            Sets = Sets + Prms.SetIsActive + Value;

            // After the Where prefix is cut, each Prms.EqualNull in the condition is replaced with
            // Prms.IsNull before the condition is passed to I.
            SqlDataReader SqlDataReader = await MyCode.Utils.I(Models.EnvironmentalNuisanceComplaintAttachmentType.TableName, Columns.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace(Prms.EqualNull, Prms.IsNull));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(SqlDataReader);

        }

    }
}
