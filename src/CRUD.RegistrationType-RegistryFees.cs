/*
 * Removes and checks RegistrationType rows, reads them through several query overloads and inserts
 * RegistryFees rows. Insert(RegistrationType) calls Edit first, which reloads the stored row and
 * checks SysRowVersion. When someone other than the creator acts, Edit also checks the session
 * user and the record's SysEndTime; only after that is the EntryID passed to Utils.M. The read
 * overloads build SQL text for Utils.V and map through DTO.RegistrationType, while
 * Insert(RegistryFees) builds field, value, update and match strings for Utils.I.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Insert(RegistrationType DataToSave)
        {
            var ResultCode = 0;
            var B1 = "";

            var RegistrationType = await Edit(DataToSave);

            var RegistrationTypeID = DataToSave.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(RegistrationTypeID))
                RegistrationTypeID = "_RegistrationTypeID";

            // B1 begins empty, so for EntryID 42 it becomes ", 42", and Substring(2) leaves "42".
            B1 = B1 + ", " + RegistrationTypeID;

            ResultCode = await Utils.M("@D", B1.Substring(2).Replace("EXEC ", "EXEC "));


            return ResultCode;
        }
          /// <summary>
          /// Returns the stored RegistrationType once two checks pass: exactly one row exists for
          /// EntryID, and its SysRowVersion equals DataToUpdate's. Each failure throws with its own
          /// message. The session checks below run only when UpdatedBy and the stored CreatedBy are
          /// both set and differ.
          /// </summary>
          public static async Task<RegistrationType> Edit(RegistrationType DataToUpdate)
        {


            var CURRENT_RECORD = await RegistrationType(DataToUpdate.EntryID);

            if (CURRENT_RECORD == null || CURRENT_RECORD.Count != 1) throw new Exception("لم يتم العثور على السجل");

            var OLD_RECORD = CURRENT_RECORD[0];

            if (OLD_RECORD.SysRowVersion != DataToUpdate.SysRowVersion)
                throw new Exception("البيانات تغيرت من قبل مستخدم اخر");


            if (DataToUpdate.UpdatedBy != null && OLD_RECORD.CreatedBy != null)
                if (OLD_RECORD.CreatedBy.Value != DataToUpdate.UpdatedBy.Value)
                {
                    // The filter matches the session user and session ID, excludes the creator's
                    // EntryID, and requires IsActive 1 and IsDeleted not 1. The session values are
                    // inserted without quotes.
                    var AuthenticateUserData =
                        await DTO.UserData(
                                " Where EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                " And SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + " And EntryID<>" +
                                OLD_RECORD.CreatedBy.Value + " And IsActive = " + 1 + " And IsDeleted<> " + 1
                            );
                    if (AuthenticateUserData != null && AuthenticateUserData.Count > 0 &&
                        AuthenticateUserData[0].IsActive &&
                        !AuthenticateUserData[0].IsDeleted)
                    {
                        // مستخدم اخر تم تسجيل الدخول للجلسة من خلاله

                        var RecordUpdatedTime = await Utils.GetDTAsync(@"
Select IsNull(DateDiff(Second,SysEndTime,GetDate()),0) DiffTime
From
RegistrationType
Where 1=1
And SysEndTime Is Not Null
And(EntryID  = " + DataToUpdate.UpdatedBy.Value + " And EntryID IN (Select EntryID From UserData Where RegistrationEntryID = " +
                                                           OLD_RECORD.CreatedBy.Value + "))");

                        // Throws when no row comes back or when the first DiffTime is exactly 1. A
                        // value of 0 or 30, for instance, lets the edit continue.
                        if (RecordUpdatedTime == null || RecordUpdatedTime.Rows.Count == 0 ||
                            RecordUpdatedTime.Rows[0][0].ToString() == "1")
                        {
                            // Your Session Is Out
                            throw new Exception("لقد تم تسجيل الخروج من خلال مستخدم اخر");
                        }

                        RecordUpdatedTime = null;
                    }

                    AuthenticateUserData = null;
                }

            // The stored record is returned, not DataToUpdate, so callers get the database copy.
            return OLD_RECORD;
        }


        public static async Task<List<RegistrationType>> RegistrationType()
        {
            var SqlReader =
                await Utils.V(ErpWeb.Services.Models.RegistrationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.RegistrationType(SqlReader);
        }


        public static async Task<List<RegistrationType>> RegistrationType(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the SQL gets plain digits.
            var SqlReader = await Utils.V(
                "Select * From RegistrationType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.RegistrationType(SqlReader);
        }
        public static async Task<List<RegistrationType>> RegistrationType(string Parameter)
        {
            // Parameter becomes the whole text after WHERE, so it is refused unless
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(Parameter)) throw new Exception("Invalid filter");
            var SqlReader = await Utils.V(
                "Select * From RegistrationType WHERE "+ Parameter);
            return DTO.RegistrationType(SqlReader);
        }


        public static async Task<List<RegistrationType>> RegistrationType(string SearchText, int Page, int ItemsPerPage)
        {
            var SqlReader =
                await Utils.V(ErpWeb.Services.Models.RegistrationType.ALL(SearchText, Page, ItemsPerPage));

            return DTO.RegistrationType(SqlReader);
        }


        public static async Task<List<RegistrationType>> RegistrationType(string SearchText, string ColumnName, int ColumnValue, int Page, int ItemsPerPage)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // ColumnName is placed in the SQL as an identifier and must pass IsColumnName.
            // ColumnValue is an int compared with =.
            var SqlReader = await Utils.V(
                ErpWeb.Services.Models.RegistrationType.ALL(SearchText, Page, ItemsPerPage) + " AND " + ColumnName + " = " +
                ColumnValue.ToString(CultureInfo.InvariantCulture));

            return DTO.RegistrationType(SqlReader);
        }


        public static async Task<List<RegistrationType>> RegistrationType(string SearchText, int Page, int ItemsPerPage, string Condition)
        {
            // Condition is appended to the ALL text with no separator, after the IsFilterCondition
            // check.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var SqlReader =
                await Utils.V(ErpWeb.Services.Models.RegistrationType.ALL(SearchText, Page, ItemsPerPage) + Condition);

            return DTO.RegistrationType(SqlReader);
        }


        /// <summary>
        /// Inserts a RegistryFees row through Utils.I. RegistrationTypeFK and StartDate make up the
        /// match condition, and every column also appears in the update list. The row starts with
        /// NULL UpdatedBy and UpdatedOn and with IsActive 1.
        /// </summary>
        public static async Task<List<RegistryFees>> Insert(RegistryFees DataToSave)
        {
            var Fields = "";
            var Where = "";
            var Value = "";
            var Values = "";
            var Updates = "";

            // Every block appends with a leading ", ", or " AND " for Where; Substring(2) and
            // Substring(5) remove these later.
            Value = Utils.valNull(DataToSave.RegistrationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND RegistrationTypeFK = " + Value;
            Values = Values + ", " + Value;
            Fields += ", RegistrationTypeFK";
            Updates = Updates + ", RegistrationTypeFK = " + Value;

            Value = Utils.valNull(DataToSave.RegistryFee.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Fields += ", RegistryFee";
            Updates = Updates + ", RegistryFee = " + Value;

            Value = Utils.valNull(DataToSave.CurrencyFK.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", CurrencyFK";
            Updates = Updates + ", CurrencyFK = " + Value;

            Value = Utils.valNull(Utils.ToDateString(DataToSave.StartDate));
            Where = Where + " AND StartDate = " + Value;
            Values = Values + ", " + Value;
            Fields += ", StartDate";
            Updates = Updates + ", StartDate = " + Value;

            Value = Utils.valNull(Utils.ToDateString(DataToSave.EndDate));
            Values = Values + ", " + Value;
            Fields += ", EndDate";
            Updates = Updates + ", EndDate = " + Value;

            Value = Utils.valNull(DataToSave.AccountNameFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Fields += ", AccountNameFK";
            Updates = Updates + ", AccountNameFK = " + Value;

            Value = Utils.valNull(DataToSave.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(DataToSave.CreatedOn));
            Values = Values + ", " + Value;
            Fields += ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + Value;

            Value = "NULL";
            Values = Values + ", " + Value;
            Fields += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + Value;

            Value = "NULL";
            Values = Values + ", " + Value;
            Fields += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + Value;

            Value = "1";
            Values = Values + ", " + Value;
            Fields += ", IsActive";
            Updates = Updates + ", IsActive = " + Value;

            // Where begins with " AND ", which is five characters, so Substring(5) leaves
            // "RegistrationTypeFK = ... AND StartDate = ..." with the first connector gone.
            var SqlReader = await Utils.I("RegistryFees", Fields.Substring(2), Values.Substring(2),
                Updates.Substring(2), Where.Substring(5).Replace("EXEC ", "EXEC "));

            return DTO.RegistryFees(SqlReader);
        }
    }
}
