/*
 * Reads check-date rows by joining ICE_CheckDate to ICE_VisaPayment and ICE_BankVisaDetails,
 * inserts payment review dates, and guards check-date updates. Each reader builds SQL text, hands
 * it to Utils.V and returns the list DTO.IceCheckDate builds from that result. The paged readers
 * start from the text IceCheckDate.ALL returns and append conditions to it. CreateIcePaymentDate
 * validates and then assembles four parallel strings for Utils.I. OpenIceCheckDateToUpdate reuses
 * the by-id reader, then enforces a row-version match and a creator-or-role rule before it returns
 * the stored row.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;


using ErpWeb.Services.MyCode;


using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty filter and the default page number and size from Utils to ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate()
        {
            return DTO.IceCheckDate(await Utils.V(ErpWeb.Services.Models.IceCheckDate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so the number carries no locale
        /// separators. The inner joins drop a check date whose payment or visa-detail row is
        /// absent. OpenIceCheckDateToUpdate needs this to return exactly one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate(int entryid)
        {
            return DTO.IceCheckDate(await Utils.V("SELECT datechk.CheckDateEntryID, datechk.CheckDate,datechk.VisaNumberFK,datechk.IcePaymentDateFK, vdtl.CustomerFk,vdtl.CustomerName FROM ICE_CheckDate as datechk INNER JOIN ICE_VisaPayment as dte on dte.PaymentEntryID=datechk.IcePaymentDateFK INNER JOIN ICE_BankVisaDetails as vdtl on vdtl.VisaDetailEntryID=dte.VisaFK WHERE datechk.CheckDateEntryID=" + entryid.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate(string api_id, string key)
        {
            // api_id must be the word null in any casing or an integer. The parsed number is not
            // used; the original text is what reaches the query.
            if (api_id.ToLower() != "null" && !int.TryParse(api_id,out int n))
            {
                throw new Exception("missing or invalid parameter: 'api_id'!");
            }
            // key must be null in any casing or text that DateTime.TryParse accepts. It is then
            // quoted as typed, not reformatted, into the CheckDate comparison.
            if (key.ToLower() != "null" && !DateTime.TryParse(key, out DateTime d))
            {
                throw new Exception("missing or invalid parameter: 'key'!");
            }

            // For api_id "NULL" the customer test becomes "vdtl.CustomerFk IS NULL", and for "42"
            // it becomes "vdtl.CustomerFk=42". In both cases rows are limited to CheckDate on or
            // before key.
            return DTO.IceCheckDate(await Utils.V("SELECT datechk.CheckDateEntryID, datechk.CheckDate,datechk.VisaNumberFK,datechk.IcePaymentDateFK, vdtl.CustomerFk,vdtl.CustomerName FROM ICE_CheckDate as datechk INNER JOIN ICE_VisaPayment as dte on dte.PaymentEntryID=datechk.IcePaymentDateFK INNER JOIN ICE_BankVisaDetails as vdtl on vdtl.VisaDetailEntryID=dte.VisaFK WHERE vdtl.CustomerFk" + (api_id.ToLower() == "null" ? " IS NULL" : "=" + api_id) + " and datechk.CheckDate<='" + key + "'"));
        }


        public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate(string api_id, int s, int e)
        {

            return DTO.IceCheckDate(await Utils.V(ErpWeb.Services.Models.IceCheckDate.ALL(api_id, s, e)));

        }

        public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate(string api_id, string key, int value, int s, int e)
        {

            // The condition is appended straight after ALL's text with only a leading space and no
            // joining keyword. The integer value is written inside quotes, so 5 becomes
            // CheckDate<='5'.
            return DTO.IceCheckDate(await Utils.V(ErpWeb.Services.Models.IceCheckDate.ALL(api_id,s,e) +" vdtl.CustomerFk=" + key + " and datechk.CheckDate<='" + value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"));

        }
        public static async System.Threading.Tasks.Task<List<IceCheckDate>> IceCheckDate(string wh, int s, int e, string filter)
        {

            // The filter is appended verbatim, so it must first pass IsFilterCondition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.IceCheckDate(await Utils.V(ErpWeb.Services.Models.IceCheckDate.ALL(wh,s,e) + filter));

        }

        /// <summary>
        /// ValidateBeforePost runs before any string is built, so a failed validation throws before
        /// any SQL exists. ncol collects values and nval the matching column names, both in the
        /// same order. valnt collects col=value pairs, and colstring an AND-joined match on
        /// IcePaymentFK and CurrentPaymentDate only.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<IcePaymentDate>> CreateIcePaymentDate(IcePaymentDate ice) 
        {
            string valstring = "";
            string colstring = "";
            string ncol = "";
            string nval = "";
            string valnt;
            await BusinessLogic.ValidateBeforePost(ice, Utils.CrudAction.Create);
            valstring = "";
            colstring = "";
            ncol = "";
            nval = "";
            valnt = "";
            valstring = Utils.valNull(ice.IcePaymentFK?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            colstring = colstring + " AND IcePaymentFK = " + valstring;
            ncol = ncol + "," + valstring;
            nval = nval + ", IcePaymentFK";
            valnt = valnt + ",IcePaymentFK=" + valstring;
            // CurrentPaymentDate is the last column added to colstring. From NewPaymentDate
            // onward, fields go only into the insert lists and valnt.
            valstring = Utils.valNull(Utils.ToDateString(ice.CurrentPaymentDate));
            colstring = colstring + " AND CurrentPaymentDate = " + valstring;
            ncol = ncol + "," + valstring;
            nval = nval + ", CurrentPaymentDate";
            valnt = valnt + ",CurrentPaymentDate=" + valstring;
            valstring = Utils.valNull(Utils.ToDateString(ice.NewPaymentDate));
            ncol = ncol + "," + valstring;
            nval = nval + ", NewPaymentDate";
            valnt = valnt + ",NewPaymentDate=" + valstring;
            valstring = Utils.valNull(ice.Notes.ToString(), true);
            ncol = ncol + "," + valstring;
            nval = nval + ", Notes";
            valnt = valnt + ",Notes=" + valstring;
            valstring = Utils.valNull(ice.ReviewedBy.ToString(), true);
            ncol = ncol + "," + valstring;
            nval = nval + ", ReviewedBy";
            valnt = valnt + ",ReviewedBy=" + valstring;
            valstring = Utils.valNull(Utils.ToDateString(ice.ReviewedOn));
            ncol = ncol + "," + valstring;
            nval = nval + ", ReviewedOn";
            valnt = valnt + ",ReviewedOn=" + valstring;
            valstring = Utils.valNull(ice.ApprovedBy.ToString(), true);
            ncol = ncol + "," + valstring;
            nval = nval + ", ApprovedBy";
            valnt = valnt + ",ApprovedBy=" + valstring;
            valstring = Utils.valNull(Utils.ToDateString(ice.ApprovedOn));
            ncol = ncol + "," + valstring;
            nval = nval + ", ApprovedOn";
            valnt = valnt + ",ApprovedOn=" + valstring;
            valstring = Utils.valNull(ice.CreatedBy.ToString(), true);
            ncol = ncol + "," + valstring;
            nval = nval + ", CreatedBy";
            valnt = valnt + ",CreatedBy=" + valstring;
            valstring = Utils.valNull(Utils.ToDateString(ice.CreatedOn));
            ncol = ncol + "," + valstring;
            nval = nval + ", CreatedOn";
            valnt = valnt + ",CreatedOn=" + valstring;
            // IsActive, IsDeleted and SysRowVersion take fixed values (null, 0 and 0) rather than
            // values from ice.
            valstring = "null";
            ncol = ncol + "," + valstring;
            nval = nval + ", IsActive";
            valnt = valnt + ",IsActive=" + valstring;
            valstring = "0";
            ncol = ncol + "," + valstring;
            nval = nval + ", IsDeleted";
            valnt = valnt + ",IsDeleted=" + valstring;
            valstring = "0";
            ncol = ncol + "," + valstring;
            nval = nval + ", SysRowVersion";
            valnt = valnt + ",SysRowVersion=" + valstring;
            // Each Substring drops the separator its string starts with: two characters (", ") for
            // nval, one (",") for ncol and valnt, and five (" AND ") for colstring. For example, "
            // AND IcePaymentFK = v AND CurrentPaymentDate = w" becomes "IcePaymentFK = v AND
            // CurrentPaymentDate = w". Replace then collapses any "==" to "=".
            return DTO.IcePaymentDate(await Utils.I("ICE_ICE_AccountPaymentReviewDate", nval.Substring(2), ncol.Substring(1), valnt.Substring(1), colstring.Substring(5).Replace("==", "=")));
        }

        /// <summary>
        /// Writes nothing. It returns the stored row, or throws when that row is missing, out of
        /// step or owned by another user without access.
        /// </summary>
        public static async System.Threading.Tasks.Task<IceCheckDate> OpenIceCheckDateToUpdate(IceCheckDate ice)
        {
            var l_ice = await IceCheckDate(ice.EntryID);
            IceCheckDate k_ice = null;
            // A null list and a count other than one (none or duplicates) raise the same
            // exception, so k_ice is only taken from a single-row result.
            if (l_ice != null)
            {
                if (l_ice.Count != 1)
                {
                    throw new Exception("W UPDATE, NO RECORD FOUND!");
                }
            }
            else
            {
                throw new Exception("W UPDATE, NO RECORD FOUND!");
            }

            k_ice = l_ice[0];

            if (!k_ice.SysRowVersion.Equals(ice.SysRowVersion))
            {
                throw new Exception("OpenRecordToUpdate out of synch!");
            }

            // The ownership branch runs only when UpdatedBy and the stored CreatedBy are both
            // present and differ.
            if (ice.UpdatedBy != null && k_ice.CreatedBy != null && !k_ice.CreatedBy.Value.Equals(ice.UpdatedBy.Value))
            {
                var r_ice = await DTO.Config("SELECT SourceName,ConfigValue from SYS_Config WHERE (SourceName='_SYS_SEC_DEE_' or SourceName='_SYS_SEC_DME_' or SourceName='_SYS_SEC_PAYCHK') and HRPersonnelCardFk=" + ice.UpdatedBy.Value.ToString());
                // A SYS_Config row for the updater under any of the three source names lets the
                // update through. Only when none exists is the creator checked.
                if (r_ice == null || r_ice.Count == 0)
                {
                    var a_ice = await DTO.UserData("SELECT SysUserEntryID,FullName,Position,HRPersonnelCardFK,IsActive,IsDeleted from SELECT_UserData(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + "," + k_ice.CreatedBy.Value.ToString() +","+1.ToString()  + ","+1.ToString()+")");
                    // The role query runs only for a creator returned active and not deleted. A
                    // missing, inactive or deleted creator lets the update proceed.
                    if (a_ice != null && a_ice.Count > 0 && (a_ice[0].IsActive && !a_ice[0].IsDeleted))
                    {
                        DataTable b_ice = await ErpWeb.Services.MyCode.Utils.GetDTAsync("ICE_VISA_ROLES " + ice.UpdatedBy.Value.ToString() + "," + k_ice.CreatedBy.Value.ToString() + ",3", false, "", "");

                        // ICE_VISA_ROLES receives the updater id, the creator id and 3. No table,
                        // no rows or a first cell of "0" refuses the update.
                        if (b_ice == null || b_ice.Rows.Count == 0 || b_ice.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Check Writing are only managed by Employee who created it or if you are an employee in DEE or DME or payment department! Nothing updated!");
                        }
                        b_ice = null;

                    }

                    r_ice = null;
                    a_ice = null;
                }
            }

            return k_ice;
        }

    }


}
