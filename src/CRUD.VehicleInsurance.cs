/*
 * Reads vehicle insurance records from dbo.tbVehicleInsurance through a set of overloads. Each
 * overload builds one SQL string, passes it to Utils.V and hands the awaited SqlDataReader to
 * DTO.VehicleInsurance, which turns it into a list. The paged overloads start from the text that
 * VehicleInsurance.ALL returns and may append a column test or a filter, screened first by
 * IsColumnName or IsFilterCondition. InsertVehicleInsurancePayments assembles column, value,
 * update and match lists for one payment row and passes them to Utils.I. UpdateVehicleInsurance
 * only runs selects: it reloads the stored record, rejects a stale row version and, when someone
 * other than the creator edits, checks that person's standing before returning the stored copy.
 */
using ErpWeb.Services.MyCode;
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
        /// Uses an empty keyword with Utils.PageNumberDefault and Utils.PageSizeDefault, so the
        /// result is the single page that ALL produces for those defaults.
        /// </summary>
        public static async Task<List<VehicleInsurance>> VehicleInsurance()
        {
            SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.VehicleInsurance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleInsurance(Rdr);
        }

        /// <summary>
        /// The key is written with the invariant culture so it appears as plain digits in the SQL
        /// text. UpdateVehicleInsurance calls this overload and treats any count other than one as
        /// a missing record.
        /// </summary>
        public static async Task<List<VehicleInsurance>> VehicleInsurance(int EntryID)
        {
            SqlDataReader Rdr = await Utils.V("SELECT * FROM dbo.tbVehicleInsurance VehicleInsurance where VehicleInsurance.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInsurance(Rdr);
        }

        /// <summary>
        /// Each argument is either the literal undefined, in any letter case, or it must parse:
        /// Keyword as an int and Date as a DateTime. Otherwise the call throws before any SQL is
        /// built. A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<VehicleInsurance>> VehicleInsurance(string Keyword
                                                       , string Date)
        {
            // The parsed values in result and dateTime are discarded, since only whether parsing
            // succeeded matters. DateTime.TryParse here follows the current culture, so which date
            // texts pass depends on the server's settings.
            int result;
            if (Keyword.ToLower() != "undefined" && !int.TryParse(Keyword, out result))
                throw new Exception("Keyword is incorrect");
            DateTime dateTime;
            if (Date.ToLower() != "undefined" && !DateTime.TryParse(Date, out dateTime))
                throw new Exception("Date is incorrect");
            // Both strings go into the SQL exactly as received, not their parsed forms: CustomerFK
            // is compared with the Keyword text and CreatedOn with the Date text.
            SqlDataReader Rdr = await Utils.V("SELECT * FROM dbo.tbVehicleInsurance where CustomerFK = " + Keyword
                    + " and CreatedOn = " + Date);
            return DTO.VehicleInsurance(Rdr);
        }

        public static async Task<List<VehicleInsurance>> VehicleInsurance(string Keyword, int PageNumber, int PageSize)
        {
            SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.VehicleInsurance.ALL(Keyword, PageNumber, PageSize));
            return DTO.VehicleInsurance(Rdr);
        }

        /// <summary>
        /// FieldName must pass IsColumnName before it is placed in the SQL as a column name, and
        /// FieldValue is an int written with the invariant culture. The appended text begins with
        /// and, so it only forms a valid statement when the ALL text ends where one more condition
        /// can follow.
        /// </summary>
        public static async Task<List<VehicleInsurance>> VehicleInsurance(string Keyword, string FieldName, int FieldValue
                                                       , int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.VehicleInsurance.ALL(Keyword, PageNumber, PageSize)
                    + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInsurance(Rdr);
        }

        /// <summary>
        /// Filter is appended right after the ALL text with no separator, so it must carry its own
        /// leading space and keyword. IsFilterCondition has to accept it first or the call throws.
        /// </summary>
        public static async Task<List<VehicleInsurance>> VehicleInsurance(string Keyword, int PageNumber, int PageSize
                                                       , string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.VehicleInsurance.ALL(Keyword, PageNumber, PageSize) + Filter);
            return DTO.VehicleInsurance(Rdr);
        }

        /// <summary>
        /// Builds four strings in step as it walks the fields. Fields holds column names, Values
        /// the rendered values, Updates the column = value pairs and Where the match condition.
        /// Each piece is added with a leading comma and space or a leading and, and these are
        /// stripped off before the call to Utils.I.
        /// </summary>
        public static async Task<List<VehicleInsurancePayments>> InsertVehicleInsurancePayments(VehicleInsurancePayments Obj)
        {
            string Fields = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            // Only VehicleInsuranceFK and TransDate feed Where, so these two values alone form the
            // match condition given to Utils.I. Every later field goes only into the value and
            // update lists. The true flag to valNull is passed for numeric fields, not for dates
            // or text.
            Value = Utils.valNull(Obj.VehicleInsuranceFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " and VehicleInsuranceFK = " + Value;
            Values = Values + ", " + Value;
            Fields += ", VehicleInsuranceFK";
            Updates = Updates + ", VehicleInsuranceFK = " + Value;

            Value = Utils.valNull(Utils.ToDateString(Obj.TransDate));
            Where = Where + " and TransDate = " + Value;
            Values = Values + ", " + Value;
            Fields += ", TransDate";
            Updates = Updates + ", TransDate = " + Value;

            Value = Utils.valNull(Utils.ToDateString(Obj.ValueDate));
            Values = Values + ", " + Value;
            Fields += ", ValueDate";
            Updates = Updates + ", ValueDate = " + Value;

            Value = Utils.valNull(Obj.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Fields += ", BankAccountFK";
            Updates = Updates + ", BankAccountFK = " + Value;

            Value = Utils.valNull(Obj.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Fields += ", Amount";
            Updates = Updates + ", Amount = " + Value;

            Value = Utils.valNull(Obj.PaymentRef);
            Values = Values + ", " + Value;
            Fields += ", PaymentRef";
            Updates = Updates + ", PaymentRef = " + Value;

            Value = Utils.valNull(Obj.ReceiptRef);
            Values = Values + ", " + Value;
            Fields += ", ReceiptRef";
            Updates = Updates + ", ReceiptRef = " + Value;

            Value = Utils.valNull(Obj.CurrencyFK.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", CurrencyFK";
            Updates = Updates + ", CurrencyFK = " + Value;

            Value = Utils.valNull(Obj.PaidBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", PaidBy";
            Updates = Updates + ", PaidBy = " + Value;

            Value = Utils.valNull(Obj.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
            Values = Values + ", " + Value;
            Fields += ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + Value;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever Obj
            // holds, in both the insert values and the update pairs.
            Value = "null";
            Values = Values + ", " + Value;
            Fields += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Fields += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Fields += ", IsDeleted";
            Updates = Updates + ", IsDeleted = " + Value;

            // Substring(2) drops the leading comma and space from the three lists, and
            // Substring(5) drops the leading and from Where. The Replace turns = null into is
            // null, because a SQL comparison with null is never true. For example, and
            // VehicleInsuranceFK = 7 and TransDate = null becomes VehicleInsuranceFK = 7 and
            // TransDate is null.
            SqlDataReader Rdr = await Utils.I("VehicleInsurancePayments", Fields.Substring(2), Values.Substring(2), Updates.Substring(2)
                    , Where.Substring(5).Replace("= null", "is null"));
            return DTO.VehicleInsurancePayments(Rdr);
        }

        public static async Task<VehicleInsurance> UpdateVehicleInsurance(VehicleInsurance Obj)
        {
            List<VehicleInsurance> temp = await VehicleInsurance(Obj.EntryID);
            // Finding no row or several rows for the key throws Record not found.
            if (temp == null || !(temp.Count == 1)) throw new Exception("Record not found");
            VehicleInsurance DBObj = temp[0];
            // A stored row version that differs from the caller's means the row changed after the
            // caller read it, so the edit is refused as obsolete.
            if (!(DBObj.SysRowVersion == Obj.SysRowVersion)) throw new Exception("Record is Obsolete");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. The creator editing their own record, or a missing id on either side,
            // returns the stored record at once.
            if (Obj.UpdatedBy.HasValue && DBObj.CreatedBy.HasValue && DBObj.CreatedBy.Value != Obj.UpdatedBy.Value) {
                // Any active, undeleted IsCompanyResManager entry in dbo.Config for the updater
                // ends the check and returns the stored record.
                List<Config> EmpData = await DTO.Config(@"select ConfigValue from dbo.Config where ConfigKey = 'IsCompanyResManager' and EmployeeFK = " + Obj.UpdatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0");
                if (EmpData != null && EmpData.Count > 0) return DBObj;
                // The batch holds two selects. The first finds the current user by the session's
                // user id and session id, requiring an unexpired session that is not disabled. The
                // second finds the record's creator while active and not deleted. Only the first
                // row DTO.UserData returns is tested below.
                List<UserData> ObjUserData = await DTO.UserData(@"select Users.*, UserAlias = trim(replace(UserFullName, '  ', ' ')),
                       IsMale =
                       case
                           when ProfileGender = 'Male' then 1
                           else 0
                       end,
                       IsMarried =
                       case
                           when MaritalStatus = 'Married' then 1
                           else 0
                       end,
                       ProfileBirthDate = format(ProfileBirthDate, 'yyyy-MM-dd'),
                       ProfileContactPreferenceMethod = ProfileContactPreference,
                       CreatedOn = format(CreatedOn, 'yyyy-MM-dd'),
                       UpdatedOn = format(UpdatedOn, 'yyyy-MM-dd'),
                       LastUpdated = format(LastUpdated, 'yyyy-MM-dd')from dbo. Users where Users.EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "undefined") + "' and SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + "' and ExpireDate > getdate() and DisableOn is null" + @"
select * from dbo.Users where EntryID = " + DBObj.CreatedBy.Value.ToString() + @" and IsActive = '" + 1.ToString() + @"' and IsDeleted = '" + 0.ToString() + "'");
                // If that row is missing, inactive or deleted, the manager test is skipped and the
                // stored record is returned.
                if (ObjUserData != null && ObjUserData.Count > 0 && ObjUserData[0].IsActive && !ObjUserData[0].IsDeleted) {
                    // Counts active, undeleted dbo.Employees rows whose EntryID is the updater and
                    // whose ResManagerFK is the record's creator.
                    DataTable EmpCount = await Utils.GetDTAsync(@"select count(*) from dbo.Employees where EntryID = " + Obj.UpdatedBy.Value.ToString() + " and ResManagerFK = " + DBObj.CreatedBy.Value.ToString() + @" and IsActive = 1 and IsDeleted = 0", false, "", "");
                    // A null or empty table, or a count of 0, throws and refuses the update.
                    if (EmpCount == null || EmpCount.Rows.Count == 0 || EmpCount.Rows[0][0].ToString() == "0") {
                        throw new Exception("You can not update as you are not authorized, you are not the RESPONSIBLE MANAGER for the respective EMPLOYEE");
                    }
                    EmpCount = null;
                }
                EmpData = null;
                ObjUserData = null;
            }
            return DBObj;
        }

    }
}
