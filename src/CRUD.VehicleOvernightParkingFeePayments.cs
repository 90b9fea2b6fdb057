/*
 * Reads, updates and deletes rows of dbo.VehicleOvernightParkingFeePayments for the partial CRUD
 * class. It builds SQL text, passes it to V, and turns each returned reader into a list through
 * DTO.VehicleOvernightParkingFeePayments. The read overloads differ only in how the WHERE text is
 * formed: a default page from the model's ALL, a foreign-key match, a single column match, or ALL
 * with an extra paged filter or condition. Update and delete first call
 * CheckVehicleOvernightParkingFeePayments, which reloads the row by EntryID and rejects it when it
 * is missing or its SysRowVersion differs. The same check applies a site rule when someone other
 * than the creator edits the row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models

{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with the default page number and size from Utils, so the result is
        /// the first page that ALL produces.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments()
        {
            SqlDataReader dr;
            dr = await V(Models.VehicleOvernightParkingFeePayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleOvernightParkingFeePayments(dr);
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(int VehicleOvernightParkingFeeFK)
        {
            SqlDataReader dr;
            // The key is formatted with the invariant culture, so the number reaches the SQL with
            // no culture-specific grouping or sign characters.
            dr = await V("select * from dbo.VehicleOvernightParkingFeePayments where VehicleOvernightParkingFeeFK=" + VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleOvernightParkingFeePayments(dr);
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(string FieldName, string FieldValue)
        {
            // IsColumnName must accept FieldName before it is spliced into the SQL, or an
            // ArgumentException naming the parameter is thrown. FieldValue is appended exactly as
            // passed, so a text value must already carry its own quotes.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr;
            dr = await V("select * from dbo.VehicleOvernightParkingFeePayments where " + FieldName + "=" + FieldValue);
            return DTO.VehicleOvernightParkingFeePayments(dr);
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(string Filter, int PageNumber, int PageSize)
        {
            SqlDataReader dr;
            dr = await V(Models.VehicleOvernightParkingFeePayments.ALL(Filter, PageNumber, PageSize));
            return DTO.VehicleOvernightParkingFeePayments(dr);
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            SqlDataReader dr;
            // The column check runs before any SQL is built. The extra match is joined with ' and
            // ', so this only forms valid SQL if ALL's text can be continued by a further
            // and-condition.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            dr = await V(Models.VehicleOvernightParkingFeePayments.ALL(Filter, PageNumber, PageSize) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleOvernightParkingFeePayments(dr);
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(string Filter, int PageNumber, int PageSize, string Condition)
        {
            // Condition is appended directly after ALL's text, so IsFilterCondition must accept it
            // first. A rejected condition raises a plain Exception rather than an
            // ArgumentException.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await V(Models.VehicleOvernightParkingFeePayments.ALL(Filter, PageNumber, PageSize) + Condition);
            return DTO.VehicleOvernightParkingFeePayments(dr);
        }
		public static async Task<int> DeleteVehicleOvernightParkingFeePayments(VehicleOvernightParkingFeePayments ci) {
            string z = "";
            string El = "";
            // The result is not used. The call is made for its checks, which throw if the row is
            // gone, was changed since it was read, or fails the site rule.
            var x = await CRUD.CheckVehicleOvernightParkingFeePayments(ci);

            El=ci.EntryID.ToString(CultureInfo.InvariantCulture);
            // Falls back to the literal 1 when the text is empty.
            if (String.IsNullOrEmpty(El))
            {
                El = $"{1}";
            }
            // Example: EntryID 42 gives ' and EntryID=42'. Substring(5) below strips the leading '
            // and ' to leave 'EntryID=42', and any '[' is turned into a single quote before M
            // receives the table name and condition.
            z = $"{z}{" and EntryID=" + El}";

            return await M("dbo.VehicleOvernightParkingFeePayments", z.Substring(5).Replace("[","'"));
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> UpdateVehicleOvernightParkingFeePayments(VehicleOvernightParkingFeePayments ci) {
				// l collects the key condition and z1 the changed assignments. z2 and z3 hold the
				// new and the stored text of the column being compared.
				string l="",z1="",z2="",z3="";
                // z is the stored row returned by the check. Every field below is compared against
                // it, so only changed columns are written.
                var z = await CRUD.CheckVehicleOvernightParkingFeePayments(ci);


						z2 = Utils.valNull(ci.EntryID.ToString(CultureInfo.InvariantCulture), true);
						l = $"{l}{ " and EntryID="+ z2}";


						z2 = Utils.valNull(ci.VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture), true);
						z3 = Utils.valNull(z.VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture), true);
						// A column is added only when its normalised new text differs from the
						// stored text, so unchanged columns never appear in the statement.
						if (z2 != z3)
                    							z1 = $"{z1}{", VehicleOvernightParkingFeeFK=" + z2}";


						// Dates are compared after ToDateString, so two values that format to the
						// same string count as unchanged.
						z2= Utils.valNull(Utils.ToDateString(ci.TransDate));
						z3= Utils.valNull(Utils.ToDateString(z.TransDate));
						if (z2 != z3)
                    							z1 = $"{z1}{", TransDate=" + z2}";


						z2= Utils.valNull(Utils.ToDateString(ci.ValueDate));
						z3= Utils.valNull(Utils.ToDateString(z.ValueDate));
						if (z2 != z3)
                    							z1 = $"{z1}{", ValueDate=" + z2}";


						z2 = Utils.valNull(ci.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
						z3 = Utils.valNull(z.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
						if (z2 != z3)
                    							z1 = $"{z1}{", BankAccountFK=" + z2}";


						z2 = Utils.valNull(ci.Amount.ToString(CultureInfo.InvariantCulture), true);
						z3 = Utils.valNull(z.Amount.ToString(CultureInfo.InvariantCulture), true);
						if (z2 != z3)
                    							z1 = $"{z1}{", Amount=" + z2}";


						z2= Utils.valNull(ci.PaymentRef);
						z3= Utils.valNull(z.PaymentRef);
						if (z2 != z3)
                    							z1 = $"{z1}{", PaymentRef=" + z2}";


						z2= Utils.valNull(ci.ReceiptRef);
						z3= Utils.valNull(z.ReceiptRef);
						if (z2 != z3)
                    							z1 = $"{z1}{", ReceiptRef=" + z2}";


						z2 = Utils.valNull(ci.CurrencyFK.ToString(), true);
						z3 = Utils.valNull(z.CurrencyFK.ToString(), true);
						if (z2 != z3)
                    							z1 = $"{z1}{", CurrencyFK=" + z2}";


						z2 = Utils.valNull(ci.PaidBy.ToString(), true);
						z3 = Utils.valNull(z.PaidBy.ToString(), true);
						if (z2 != z3)
                    							z1 = $"{z1}{", PaidBy=" + z2}";


						z2 = Utils.valNull(ci.UpdatedBy.ToString(), true);
						z3 = Utils.valNull(z.UpdatedBy.ToString(), true);
						if (z2 != z3)
                    							z1 = $"{z1}{", UpdatedBy=" + z2}";


						z2= Utils.valNull(Utils.ToDateString(ci.UpdatedOn));
						z3= Utils.valNull(Utils.ToDateString(z.UpdatedOn));
						if (z2 != z3)
                    							z1 = $"{z1}{", UpdatedOn=" + z2}";


						z2 = Utils.valNull(ci.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
						z3 = Utils.valNull(z.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
						if (z2 != z3)
                    							z1 = $"{z1}{", IsDeleted=" + z2}";


                // When nothing differs, the method returns null instead of an empty list and sends
                // nothing, so callers must handle null.
                if(String.IsNullOrEmpty(z1))
                    return null;

                // Example: if only Amount moves from 10 to 12, z1 is ', Amount=12' and l is ' and
                // EntryID=5'. Substring(2) and Substring(5) leave 'Amount=12' and 'EntryID=5', and
                // the key text has '[' replaced by a single quote.
                SqlDataReader dr= await K("dbo.VehicleOvernightParkingFeePayments", z1.Substring(2), l.Substring(5).Replace("[","'"));
                return DTO.VehicleOvernightParkingFeePayments(dr);
        }
        private static async Task<VehicleOvernightParkingFeePayments> CheckVehicleOvernightParkingFeePayments(VehicleOvernightParkingFeePayments ci) {
                // Reloads the row through the FieldName/FieldValue overload, so IsColumnName has
                // to accept EntryID.
                var x = await CRUD.VehicleOvernightParkingFeePayments("EntryID", ci.EntryID.ToString(CultureInfo.InvariantCulture));
                var y = x;
                // No match and several matches are both treated as the record being gone.
                if (y is null || y.Count!=1)
                    throw new Exception("Record no longer exists on the database");
                var z = y[0];
                // SysRowVersion must equal the version the caller read. Any difference means
                // another save happened in between, and the edit is refused.
                if (z.SysRowVersion != ci.SysRowVersion)
                    throw new Exception("Record has been updated by another user. Please try again");
				// The site rule only applies when both editor and creator are known and they
				// differ.
				if ( ci.UpdatedBy.HasValue && z.CreatedBy.HasValue && z.CreatedBy.Value != ci.UpdatedBy.Value)
                {
                    // Looks up the creator as an active, non-deleted administrator, by designation
                    // or group, tied to the current session values. If no such user is found, no
                    // further check is made and the edit goes on.
                    var xc=await DTO.UserData("Where 1=1 AND SessionToken = '"+ Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' AND SessionID = '"+Utils.GetSessionValue(Sessions.SessionID, "1")+"' AND EntryID = " + z.CreatedBy.Value.ToString() + @" AND ( UPPER(Designation) = UPPER('ADMINISTRATOR') OR UPPER(Group_) = UPPER('ADMINISTRATORS')) AND IsActive = " + 1 + " AND IsDeleted <> " + 1);
                    var xcn = xc != null && xc.Count>0 && xc[0].IsActive && !xc[0].IsDeleted;
                    if (xcn)
                    {
                        // Counts the editor's assigned sites that are also assigned to the creator
                        // and returns 'Yes' if there is any overlap. Example: editor on sites 1
                        // and 2 and creator on site 2 give a count of 1, so the answer is 'Yes'
                        // and the edit is allowed.
                        var dt = await GetDTAsync(@"declare @c int;
                    SELECT @c = count(*) FROM fc_get_Assigned_Sites(" + ci.UpdatedBy.Value.ToString() + @") x where SiteFK IN (SELECT y.SiteFK FROM fc_get_Assigned_Sites(" + z.CreatedBy.Value.ToString() + @") y)
                    select CASE WHEN @c=0 THEN 'No' ELSE 'Yes' END ");
                        // A missing result or a 'No' blocks the change.
                        if (dt is null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "No")
                        {
                            throw new Exception("You are not allowed to modify records that you didn't create in another site");
                        }
                        dt = null;
                    }
                }
                return z;
        }
    }
}
