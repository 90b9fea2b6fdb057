/*
 * Serves WhtOnDividend records and inserts WhtOnDividendBeneficiaries rows. Most SQL text and
 * messages are built from OTWB.B results, called with integer arguments and mixed with caller
 * values. Delete reloads a record by EntryID and enforces the row version and the ownership rule,
 * then returns the stored record. The lookup overloads pass SQL to Utils.V and convert the result
 * through DTO.WhtOnDividend. Post validates a beneficiary, builds four parallel fragments and
 * hands them to Utils.I.
 */
using A;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Data;
using System.Web.SessionState;
using System.Web.Routing;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {




        /// <summary>
        /// Issues no delete statement itself. It reloads the record, checks that SysRowVersion
        /// matches, applies the ownership checks and returns the stored record, or throws.
        /// </summary>
        public static async Task<WhtOnDividend> Delete(WhtOnDividend WhtOnDividend )
        {
            var WhtOnDividenditems = await CRUD.WhtOnDividend( WhtOnDividend.EntryID );
            try
            {
                // Anything other than exactly one reloaded row throws before the version check.
                if (WhtOnDividenditems == null || !(WhtOnDividenditems.Count == 1)) throw new Exception(OTWB.B(1492669));
                    var recordExisting = WhtOnDividenditems[0];
                if (!(recordExisting.SysRowVersion == WhtOnDividend.SysRowVersion)) throw new Exception(OTWB.B(1492740));
                // The ownership chain runs only when UpdatedBy and CreatedBy are both set and
                // differ.
                if (WhtOnDividend.UpdatedBy != null && recordExisting.CreatedBy != null && recordExisting.CreatedBy.Value != WhtOnDividend.UpdatedBy.Value)
                {
                    var Configitems = await DTO.Config( OTWB.B(14533) + WhtOnDividend.UpdatedBy.Value.ToString() + OTWB.B(14705) );
                    // Any Config row found for the updater skips the user and permission checks.
                    if (Configitems == null || Configitems.Count == 0 )
                    {
                        var UserDataitems = await DTO.UserData( OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID  , OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID  , OTWB.B(1525)) + OTWB.B(393186) + recordExisting.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString() );
                        // Only an active, non-deleted creator leads to the permission query;
                        // otherwise the stored record is returned.
                        if ( UserDataitems != null && UserDataitems.Count > 0 && UserDataitems[0].IsActive && !UserDataitems[0].IsDeleted )
                        {
                            DataTable dt2 = await Utils.GetDTAsync( OTWB.B(1492892) + WhtOnDividend.UpdatedBy.Value.ToString() + OTWB.B(2226) + recordExisting.CreatedBy.Value.ToString() + OTWB.B(1492969) );
                            // The empty block means success. The check passes only when a first
                            // cell exists and differs from OTWB.B(1534); a null or empty table
                            // throws.
                            if (dt2 != null && dt2.Rows.Count > 0 && dt2.Rows[0][0].ToString() != OTWB.B(1534)) {}
                            else throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
                return recordExisting;
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Always returns page 1 with page size 25 from WhtOnDividend.ALL, using a fixed first
        /// argument from OTWB.B(1530).
        /// </summary>
        public static async Task<List<WhtOnDividend>> WhtOnDividend(string ID )
        {
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnDividend.ALL( OTWB.B(1530) ,1,25 ));
            return DTO.WhtOnDividend(dr);
        }

        /// <summary>
        /// Passes TotalPageCount and RecordCount straight into the page number and page size
        /// positions of WhtOnDividend.ALL.
        /// </summary>
        public static async Task<List<WhtOnDividend>> WhtOnDividend(string PArent , int TotalPageCount , int RecordCount)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnDividend.ALL( PArent , TotalPageCount , RecordCount ));
            return DTO.WhtOnDividend(dr);
        }

        public static async Task<List<WhtOnDividend>> WhtOnDividend(int UserPropertyID)
        {
            // The id is formatted with the invariant culture and appended to the fixed
            // OTWB.B(2946046) fragment.
            var dr = await Utils.V( OTWB.B(2946046) + UserPropertyID.ToString(CultureInfo.InvariantCulture) );
            return DTO.WhtOnDividend(dr);
        }

        public static async Task<List<WhtOnDividend>> WhtOnDividend(string UserPropertyID ,  string IDs ,  string DateFrom)
        {
            // Each argument is accepted when its lower-cased form equals OTWB.B(1525) or when it
            // parses, as Int32 for the first two and as DateTime for DateFrom. Otherwise the
            // method throws before querying. The parsed values in x and x1 are discarded, and the
            // original strings are joined between fragments.
            int x; DateTime x1; if (UserPropertyID.ToLower() != OTWB.B(1525) && !Int32.TryParse(UserPropertyID, out x)) { throw new Exception(OTWB.B(1855702)); };if ( IDs.ToLower() != OTWB.B(1525) && !Int32.TryParse(IDs,out x)) { throw new Exception(OTWB.B(2946159)); };if ( DateFrom.ToLower() != OTWB.B(1525) && ! DateTime.TryParse(DateFrom,out x1)) { throw new Exception(OTWB.B(2946256)); };var dr = await Utils.V( OTWB.B(2946343) + UserPropertyID + OTWB.B(2945435) + IDs + OTWB.B(2945640) + DateFrom );
            return DTO.WhtOnDividend(dr);
        }

        public static async Task<List<WhtOnDividend>> WhtOnDividend(string PArent , string FieldName , int FieldValue , int TotalPageCount , int RecordCount)
        {
            // FieldName must pass IsColumnName, or an ArgumentException naming the parameter is
            // thrown. FieldValue is written as an invariant integer.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnDividend.ALL( PArent , TotalPageCount , RecordCount ) + OTWB.B(1493668) + FieldName + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnDividend(dr);
        }

        public static async Task<List<WhtOnDividend>> WhtOnDividend(string PArent , int TotalPageCount , int RecordCount , string Filter)
        {
            // Filter is appended raw only after IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.WhtOnDividend.ALL( PArent , TotalPageCount , RecordCount ) + Filter);
            return DTO.WhtOnDividend(dr);
        }

        /// <summary>
        /// After validation for Create, four strings grow in parallel: Fields, ValuesClause, Values
        /// and Vals. Only WhtOnDividendFK and Beneficiary contribute to Fields.
        /// </summary>
        public static async Task<List<WhtOnDividendBeneficiaries>> Post(WhtOnDividendBeneficiaries WhtOnDividendBeneficiaries)
        {
             try {
                 await BusinessLogic.ValidateBeforePost(WhtOnDividendBeneficiaries, Utils.CrudAction.Create);
                 string Values = "" , Fields = "" , ValuesClause = "" , Vals = "" , str = "";
                 str = Utils.valNull(WhtOnDividendBeneficiaries.WhtOnDividendFK.ToString(CultureInfo.InvariantCulture) , true);
               Fields = Fields + OTWB.B(2946470) + str;  ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(2946517);  Vals = Vals + OTWB.B(2946552) + str;
                 str = Utils.valNull(WhtOnDividendBeneficiaries.Beneficiary.ToString() , true);
               Fields = Fields + OTWB.B(1501358) + str;  ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1501397);  Vals = Vals + OTWB.B(1501424) + str;
                 str = Utils.valNull(WhtOnDividendBeneficiaries.StateOfResidence.ToString() , true);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(2410468);  Vals = Vals + OTWB.B(2410505) + str;
                 // A null DividendAmount, like a null WhtDeducted, becomes an empty string before
                 // Utils.valNull. A present amount is formatted with the invariant culture.
                 str = Utils.valNull(WhtOnDividendBeneficiaries.DividendAmount?.ToString(CultureInfo.InvariantCulture) ?? "" , true);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(2945791);  Vals = Vals + OTWB.B(2945824) + str;
                 str = Utils.valNull(WhtOnDividendBeneficiaries.WhtDeducted?.ToString(CultureInfo.InvariantCulture) ?? "" , true);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(2712391);  Vals = Vals + OTWB.B(2712418) + str;
                 str = Utils.valNull(WhtOnDividendBeneficiaries.BillDetailsFK.ToString() , true);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1547161);  Vals = Vals + OTWB.B(1547192) + str;
                 str = Utils.valNull(WhtOnDividendBeneficiaries.CreatedBy.ToString() , true);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1492285);  Vals = Vals + OTWB.B(1492308) + str;
                 str = Utils.valNull( Utils.ToDateString( WhtOnDividendBeneficiaries.CreatedOn) );
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1492337);  Vals = Vals + OTWB.B(1492360) + str;
                 // The last three values come from fixed OTWB.B fragments rather than from the
                 // beneficiary object.
                 str = OTWB.B(1525);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1492389);  Vals = Vals + OTWB.B(1492412) + str;
                 str = OTWB.B(1525);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1492441);  Vals = Vals + OTWB.B(1492464) + str;
                 str = OTWB.B(1534);
               ValuesClause = ValuesClause + OTWB.B(2226) + str;  Values = Values + OTWB.B(1492493);  Vals = Vals + OTWB.B(1492516) + str;
                 // As in the other insert builders, the first two characters are cut from Values,
                 // ValuesClause and Vals and the first five from Fields. Fields also has one
                 // fragment replaced before the call.
                 var dr = await Utils.I(OTWB.B(2946593) , Values.Substring(2) , ValuesClause.Substring(2) , Vals.Substring(2) , Fields.Substring(5).Replace(OTWB.B(1492606) , OTWB.B(1492621) ) );
                 return DTO.WhtOnDividendBeneficiaries( dr);


             }
             catch (Exception ) { throw;}
        }


    }
}
