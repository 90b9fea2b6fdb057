/*
 * Loads EmployeeAttachmentType rows in several ways, checks one before update or removal, and
 * inserts EmployeeBankAccount rows. Many SQL fragments come from global::A.OTWB.B called with
 * numeric arguments and are joined with parameter values. CheckEmployeeAttachmentTypeForUpdate
 * reloads by EntryID, compares SysRowVersion and, when the updater is not the creator, consults
 * Config, UserData and a final query. InsertEmployeeBankAccount validates the item, then builds
 * four parallel strings and a key for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored EmployeeAttachmentType for the caller's EntryID once the version and
        /// ownership checks pass; every failure is an exception.
        /// </summary>
        public static async Task<EmployeeAttachmentType> CheckEmployeeAttachmentTypeForUpdate(EmployeeAttachmentType Param01)
        {
            // Uses the EmployeeAttachmentType(int) overload below, so the lookup is that B prefix
            // followed by the id.
            List<EmployeeAttachmentType> oEmployeeAttachmentType = await CRUD.EmployeeAttachmentType(Param01.EntryID);
            // Exactly one row must come back; none or several throw.
            if (oEmployeeAttachmentType == null || oEmployeeAttachmentType.Count != 1) throw new Exception("Record is not available for Update or Remove. May be updated or removed");
            EmployeeAttachmentType oEmployeeAttachmentType2 = oEmployeeAttachmentType[0];
            // A different SysRowVersion means the server row is newer than the caller's copy, so
            // the update or removal is refused.
            if (oEmployeeAttachmentType2.SysRowVersion != Param01.SysRowVersion)
            {
                throw new Exception("New version record is available at server for this transaction. Please do a refresh or re-query, and make latest data appearing on Grid sync with server before proceeding this Update or Remove");
            }
            // The ownership checks run only when UpdatedBy and the stored CreatedBy both have
            // values and those values differ.
            if (Param01.UpdatedBy.HasValue && oEmployeeAttachmentType2.CreatedBy.HasValue && oEmployeeAttachmentType2.CreatedBy.Value != Param01.UpdatedBy.Value)
            {
                List<Config> array = await DTO.Config("select o.ConfigTypeFK from UserData o where o.EntryID= "
                    + Param01.UpdatedBy.Value.ToString() + ";");
                // Any Config row returned for the updater's id ends the checks and allows the
                // change.
                if (array != null && array.Count > 0)
                {
                    return oEmployeeAttachmentType2;
                }
                // The query text includes the session user id, the session id, the creator's id
                // and the number 1 twice as columns. Both session lookups default to the same
                // B(1525) string.
                List<UserData> array2 = await DTO.UserData("select o.*, " 
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + " as _JobUserID, " 
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + " as _SessionID, o.EntryID as _UserProfileEntryFK, "
                    + oEmployeeAttachmentType2.CreatedBy.Value.ToString()
                    + " as _EntityFK, "
                    + 1.ToString()
                    + " as _TableName, "
                    + 1.ToString());
                // Only an active, non-deleted first UserData row leads to the final query.
                if (array2 != null && array2.Count > 0 && array2[0].IsActive && !array2[0].IsDeleted)
                {
                    // The final query is built from B strings around the updater's id and the
                    // creator's id. No rows, or a first value equal to B(1534), refuses the
                    // change.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892)
                        + Param01.UpdatedBy.Value.ToString()
                        + global::A.OTWB.B(2226)
                        + oEmployeeAttachmentType2.CreatedBy.Value.ToString()
                        + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception("You are not the same user who created it, unable to proceed.");
                    }
                }
            }
            EmployeeAttachmentType result = oEmployeeAttachmentType2;
            return result;
        }
        
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentType()
        {
            // Uses an empty name and the default page number and page size from Utils.
            SqlDataReader hdr = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeAttachmentType(hdr);
        }
        
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentType(int Param01)
        {
            // The id is appended in invariant-culture form to a B-string prefix.
            SqlDataReader hdr = await MyCode.Utils.V(global::A.OTWB.B(2648452) + Param01.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeAttachmentType(hdr);
        }
        
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentTypeByMobile(string Mobile)
        {
            // A value equal to B(1525) after lowercasing is accepted at any length; any other
            // value longer than 150 characters throws.
            if (Mobile.ToLower() != global::A.OTWB.B(1525) && Mobile.Length > 150)
            {
                throw new Exception("param 01 is invalid and might be tempared by hacker. It should be maximum 150 characters.");
            }
            // The value goes through Utils.SingleQuotesExceptNull before it is appended to the
            // B-string prefix.
            SqlDataReader hdr = await MyCode.Utils.V(global::A.OTWB.B(2648732) + MyCode.Utils.SingleQuotesExceptNull(Mobile));
            return DTO.EmployeeAttachmentType(hdr);
        }
        
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentType(string Name, int Param02, int Param03)
        {
            // Name and the two integers go straight to ALL, in that order.
            SqlDataReader hdr = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeAttachmentType.ALL(Name, Param02, Param03));
            return DTO.EmployeeAttachmentType(hdr);
        }
        
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentType(string Name, int Param02, int Param03, string filter)
        {
            // filter must pass IsFilterCondition and is appended directly after the ALL output.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader hdr = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeAttachmentType.ALL(Name, Param02, Param03) + filter);
            return DTO.EmployeeAttachmentType(hdr);
        }
        
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentType(string Name, string Param02, int Param03, int Param04, int Param05)
        {
            if (!IsFilterCondition(Param02)) throw new Exception("Invalid filter");
            // Param02 is checked, then placed between two B strings and followed by Param03.
            // Param04 and Param05 go to ALL as the paging arguments.
            SqlDataReader hdr = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeAttachmentType.ALL(Name, Param04, Param05) + global::A.OTWB.B(1493668) + Param02 + global::A.OTWB.B(1493675) + Param03.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeAttachmentType(hdr);
        }
        
        public static async Task<List<EmployeeBankAccount>> InsertEmployeeBankAccount(EmployeeBankAccount Param01)
        {
            // Validation runs with the Create action before any text is built.
            await BusinessLogic.ValidateBeforePost(Param01, MyCode.Utils.CrudAction.Create);
            // value gets one B string per column, and value4 gets each literal after B(2226).
            // value5 gets a B string plus the literal for each column. value2 gets entries for
            // BankNameFK and AccountNumber only. value6 holds the current literal.
            string value = "";
            string value2 = "";
            string value4 = "";
            string value5 = "";
            // EmployeeFK is added to value4 and value5 but not to value2.
            string value6 = MyCode.Utils.valNull(Param01.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1521617);
            value5 = value5 + global::A.OTWB.B(1521642) + value6;
            value6 = MyCode.Utils.valNull(Param01.BankNameFK.ToString(CultureInfo.InvariantCulture), true);
            // BankNameFK is the first entry in value2; AccountNumber is the only other column
            // added to it.
            value2 = value2 + global::A.OTWB.B(2538493) + value6;
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(2345647);
            value5 = value5 + global::A.OTWB.B(2345672) + value6;
            value6 = MyCode.Utils.valNull(Param01.AccountName);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1858342);
            value5 = value5 + global::A.OTWB.B(1858369) + value6;
            value6 = MyCode.Utils.valNull(Param01.AccountNumber);
            value2 = value2 + global::A.OTWB.B(1858465) + value6;
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1858508);
            value5 = value5 + global::A.OTWB.B(1858539) + value6;
            value6 = MyCode.Utils.valNull(Param01.IBAN);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(2538530);
            value5 = value5 + global::A.OTWB.B(2538543) + value6;
            // CurrencyFK, like CreatedBy, is converted with plain ToString and valNull's second
            // argument true; the other numeric keys use the invariant culture.
            value6 = MyCode.Utils.valNull(Param01.CurrencyFK.ToString(), true);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1506533);
            value5 = value5 + global::A.OTWB.B(1506558) + value6;
            value6 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Param01.DateOpened));
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1858699);
            value5 = value5 + global::A.OTWB.B(1858724) + value6;
            value6 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Param01.DateClosed));
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1858755);
            value5 = value5 + global::A.OTWB.B(1858780) + value6;
            value6 = MyCode.Utils.valNull(Param01.BVN);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(2538834);
            value5 = value5 + global::A.OTWB.B(2538845) + value6;
            value6 = MyCode.Utils.valNull(Param01.AccountID);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(2340878);
            value5 = value5 + global::A.OTWB.B(2340901) + value6;
            value6 = MyCode.Utils.valNull(Param01.Notes);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1493949);
            value5 = value5 + global::A.OTWB.B(1493964) + value6;
            value6 = MyCode.Utils.valNull(Param01.CreatedBy.ToString(), true);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1492285);
            value5 = value5 + global::A.OTWB.B(1492308) + value6;
            value6 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Param01.CreatedOn));
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1492337);
            value5 = value5 + global::A.OTWB.B(1492360) + value6;
            // The last three columns take fixed B strings rather than item values: B(1525) twice,
            // then B(1534).
            value6 = global::A.OTWB.B(1525);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1492389);
            value5 = value5 + global::A.OTWB.B(1492412) + value6;
            value6 = global::A.OTWB.B(1525);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1492441);
            value5 = value5 + global::A.OTWB.B(1492464) + value6;
            value6 = global::A.OTWB.B(1534);
            value4 = value4 + global::A.OTWB.B(2226) + value6;
            value += global::A.OTWB.B(1492493);
            value5 = value5 + global::A.OTWB.B(1492516) + value6;
            // Substring(2) trims the start of value, value4 and value5, and Substring(5) trims
            // value2, so each first fragment must be at least that long. In value2, one B string
            // is also replaced with another before the call.
            SqlDataReader hdr = await MyCode.Utils.I(global::A.OTWB.B(2648902), value.Substring(2), value4.Substring(2), value5.Substring(2), value2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.EmployeeBankAccount(hdr);
        }
    }
}
