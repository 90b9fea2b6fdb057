/*
 * Reads CorporateIndustryClassification rows, either as a default page, a single entry, a searched
 * page or an ordered page. It also deletes one row after checking that the caller holds its
 * current version and may change it. Queries are built from
 * Models.CorporateIndustryClassification.ALL or from A.OTWB.B fragments, run through Utils.V or
 * Utils.M, and mapped by DTO.CorporateIndustryClassification. ValidateBeforeDelete is the shared
 * gate: Delete calls it, and ValidateBeforeEdit also uses it to get the stored row it compares
 * against.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Data; // for Datatable
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassification()
        {
            return DTO.CorporateIndustryClassification(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorporateIndustryClassification.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The id is formatted with the invariant culture and appended to the A.OTWB.B(2602575)
        /// fragment, so 15 is always added as the digits 15.
        /// </summary>
        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassification(int EntryID)
        {
            return DTO.CorporateIndustryClassification(await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2602575) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// OrderBy is appended exactly as given, unlike in the overload that also takes Sort.
        /// </summary>
        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassificationPAGE(string IndustryClassificationName, int StartRow, int PageLength, string OrderBy)
        {
            var SQLStringWithParams = ErpWeb.Services.Models.CorporateIndustryClassification.ALL(IndustryClassificationName, StartRow, PageLength) + OrderBy;
            return DTO.CorporateIndustryClassification(await ErpWeb.Services.MyCode.Utils.V(SQLStringWithParams));
        }

        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassificationPAGE(string IndustryClassificationName, int StartRow, int PageLength)
        {
            var SQLStringWithParams = ErpWeb.Services.Models.CorporateIndustryClassification.ALL(IndustryClassificationName, StartRow, PageLength);
            return DTO.CorporateIndustryClassification(await ErpWeb.Services.MyCode.Utils.V(SQLStringWithParams));
        }

        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassificationPAGE(string IndustryClassificationName, string OrderBy, int Sort, int StartRow, int PageLength)
        {
            // Only letters, digits, _, ., [ and ] are kept, and a null OrderBy becomes empty. For
            // example, "Name DESC; x" becomes "NameDESCx". Sort is then appended as an
            // invariant-culture integer.
            OrderBy = new string((OrderBy ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']').ToArray());

            var SQLStringWithParams = ErpWeb.Services.Models.CorporateIndustryClassification.ALL(IndustryClassificationName, StartRow, PageLength) + A.OTWB.B(1493668) + OrderBy + A.OTWB.B(1493675) + Sort.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return DTO.CorporateIndustryClassification(await ErpWeb.Services.MyCode.Utils.V(SQLStringWithParams));
        }


        /// <summary>
        /// Each argument must parse as an integer unless, lowercased, it equals the A.OTWB.B(1525)
        /// value; otherwise the method throws before any query runs. The parsed number is
        /// discarded, and the original text is what gets spliced into the query.
        /// </summary>
        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassificationPrevNext(string IndustryClassificationName, string EntryID, string OrderBy = "", int Sort = 0)
        {
            int i;

            if (IndustryClassificationName.ToLower() != A.OTWB.B(1525))
            {
                if (!int.TryParse(IndustryClassificationName, out i))
                {
                    throw new Exception(A.OTWB.B(1574840));
                }
            }



            if (EntryID.ToLower() != A.OTWB.B(1525))
            {
                if (!int.TryParse(EntryID, out i))
                {
                    throw new Exception(A.OTWB.B(1596757));
                }
            }


            var SQLStringWithParams = A.OTWB.B(2602725) + IndustryClassificationName + A.OTWB.B(1596246) + EntryID;
            return DTO.CorporateIndustryClassification(await ErpWeb.Services.MyCode.Utils.V(SQLStringWithParams));
        }




        /// <summary>
        /// The Delete action is checked first, then ValidateBeforeDelete runs; an exception from
        /// either stops the delete before Utils.M is reached. The filter is the B(1492638) fragment
        /// followed by the EntryID, with its first five characters removed by Substring(5).
        /// </summary>
        static async Task<int> Delete(ErpWeb.Services.Models.CorporateIndustryClassification item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);



            var ReferenceList = "";
            var ReferenceString = "";

            var currentRec = await CRUD.ValidateBeforeDelete(item);
            ReferenceString = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(ReferenceString))
            {
                ReferenceString = A.OTWB.B(1525);
            }


            ReferenceList = ReferenceList + A.OTWB.B(1492638) + ReferenceString;


            return await ErpWeb.Services.MyCode.Utils.M(A.OTWB.B(2602500), ReferenceList.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }



        /// <summary>
        /// There must be exactly one stored row for item.EntryID, with the same SysRowVersion as
        /// item, so a stale copy fails. The remaining checks apply only when item.UpdatedBy and the
        /// stored CreatedBy are both set and differ.
        /// </summary>
        static async Task<ErpWeb.Services.Models.CorporateIndustryClassification> ValidateBeforeDelete(ErpWeb.Services.Models.CorporateIndustryClassification item)
        {
            var List = await ErpWeb.Services.Models.CRUD.CorporateIndustryClassification(item.EntryID);



            if (List == null || List.Count != 1)
            {
                throw new Exception(A.OTWB.B(1492669));
            }

            var CorporateIndustryClassification = List[0];



            if (CorporateIndustryClassification.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(A.OTWB.B(1492740));
            }


            if (!item.UpdatedBy.HasValue || !CorporateIndustryClassification.CreatedBy.HasValue || CorporateIndustryClassification.CreatedBy.Value == item.UpdatedBy.Value)
            {
                return CorporateIndustryClassification;
            }
            var currConfigList = await DTO.Config(A.OTWB.B(14533) + item.UpdatedBy.Value + A.OTWB.B(14705));



            // Any row from this config lookup for the updating user ends the checks and allows the
            // change.
            if (currConfigList != null && currConfigList.Count > 0)
            {
                return CorporateIndustryClassification;
            }



            var userDataList = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + CorporateIndustryClassification.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);



            // If the session user lookup returns nothing, or an inactive or deleted user, the
            // stored row is returned and the change goes ahead. Only an active match leads on to
            // the final query.
            if (userDataList == null || userDataList.Count == 0 || !userDataList[0].IsActive || userDataList[0].IsDeleted)
            {
                return CorporateIndustryClassification;
            }
            var userDataDataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + item.UpdatedBy.Value + A.OTWB.B(2226) + CorporateIndustryClassification.CreatedBy.Value + A.OTWB.B(1492969), false);



            // The final query must return a row whose first cell differs from the B(1534) value;
            // an empty table or a matching value throws.
            if (userDataDataTable == null || userDataDataTable.Rows.Count == 0 || userDataDataTable.Rows[0][0].ToString() == A.OTWB.B(1534))
            {
                throw new Exception(A.OTWB.B(1492988));
            }
            return CorporateIndustryClassification;
        }


    } // End of Class CRUD
} // End of Namespace


// ENDOFFILE
