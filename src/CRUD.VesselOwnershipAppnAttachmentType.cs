/*
 * Partial CRUD members for attachment-type rows. The list and lookup queries map Utils.V readers
 * through DTO.VesselOwnershipAppnAttachmentType. A load-and-check method is called by other
 * writers before they change a row, and a further routine finishes with Utils.M.
 * UpdateVesselOwnershipAppnAttachmentType is the shared gate: Update in the attachment file and
 * CreateVesselOwnershipAppnAttachmentType both call it first, so a stale SysRowVersion or a denied
 * permission stops them before any write.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {    
//----------------------------------------------------------------------------     
        public async static Task<List<VesselOwnershipAppnAttachmentType>> 
                            VesselOwnershipAppnAttachmentType()
        {
            // Fetches the default page with an empty filter.
            SqlDataReader o = await Utils.V(
                    ErpWeb.Services.Models.VesselOwnershipAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselOwnershipAppnAttachmentType(o);                    
        }

//----------------------------------------------------------------------------     
        public async static Task<VesselOwnershipAppnAttachmentType> 
                        UpdateVesselOwnershipAppnAttachmentType(
                                VesselOwnershipAppnAttachmentType o)
        {
            // Requires exactly one stored row for o.EntryID and an equal SysRowVersion, then
            // applies the same creator/updater chain as read. Any Config row for the updater
            // allows the change; otherwise an active, undeleted creator triggers a permission
            // query that throws on no rows or on the fixed denial value.
            List<VesselOwnershipAppnAttachmentType> l =
                            await VesselOwnershipAppnAttachmentType(o.EntryID);
            if (l == null || l.Count != 1) 
                            throw new Exception(global::A.OTWB.B(1492669));

            VesselOwnershipAppnAttachmentType c = l[0];
            if(c.SysRowVersion != o.SysRowVersion) 
                        throw new Exception(global::A.OTWB.B(1492740));

            //----------
            if(o.UpdatedBy.HasValue && c.CreatedBy.HasValue)
                if(c.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // Entered only when both ids exist and differ; the ids are concatenated using
                // their default ToString.
                List<Config> Entry1 = await DTO.Config(
                global::A.OTWB.B(14533) + o.UpdatedBy.Value + global::A.OTWB.B(14705));

                if (Entry1 == null || Entry1.Count == 0)
                {
                    // Unlike read, GetSessionValue is called here without a default argument.
                    List<UserData> a1 = 
                        await DTO.UserData(global::A.OTWB.B(393123) + 
                        Utils.GetSessionValue(Sessions.UserEntryID)  
                            + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                        + global::A.OTWB.B(393186) + c.CreatedBy.Value +
                        global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);

                    // If the creator lookup returns nothing, or returns an inactive or deleted
                    // user, c is returned without the permission query.
                    if(a1 != null && a1.Count > 0 && a1[0].IsActive 
                                    && !a1[0].IsDeleted)
                    {
                        DataTable dt1 = await Utils.GetDTAsync(
                            global::A.OTWB.B(1492892) + o.UpdatedBy.Value 
                    + global::A.OTWB.B(2226) + c.CreatedBy.Value + global::A.OTWB.B(1492969));

                        if(dt1 == null || dt1.Rows.Count == 0 
                                || dt1.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }

            //----------

            return c;
        }

//----------------------------------------------------------------------------     
        public async static Task<int> 
                CreateVesselOwnershipAppnAttachmentType(
                        VesselOwnershipAppnAttachmentType o)
        {
            // Runs validation with CrudAction.Delete and then the shared load-and-check, so a
            // missing, stale or protected row throws before Utils.M runs.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);            

            string w = global::A.OTWB.B(1525);
            
            VesselOwnershipAppnAttachmentType el = 
                        await UpdateVesselOwnershipAppnAttachmentType(o);
            string ewv = o.EntryID.ToString(CultureInfo.InvariantCulture);

            if(string.IsNullOrEmpty(ewv)) ewv = global::A.OTWB.B(1525);
            // w starts as the sentinel string with the EntryID condition appended; Substring(5)
            // then drops its first five characters before the fixed replacement.
            w += global::A.OTWB.B(1492638) + ewv;

            // Returns the int result of Utils.M, the same call DELETE makes for attachments.
            return await Utils.M(global::A.OTWB.B(1907950), 
            w.Substring(5).Replace(global::A.OTWB.B(1492606),  
                                    global::A.OTWB.B(1492621)));            
        }

//----------------------------------------------------------------------------     
        public async static Task<List<VesselOwnershipAppnAttachmentType>> 
                    VesselOwnershipAppnAttachmentType(int EntryID)
        {
            // Returns a list; callers such as the load-and-check method require it to hold exactly
            // one entry.
            SqlDataReader o = await 
            Utils.V(global::A.OTWB.B(1908029) + 
                        EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.VesselOwnershipAppnAttachmentType(o);
        }
        
//----------------------------------------------------------------------------     
        public async static Task<List<VesselOwnershipAppnAttachmentType>> 
            VesselOwnershipAppnAttachmentTypeByName(string Name)
        {
           // Name must be the sentinel or at most 150 characters long; a null Name throws from
           // ToLower.
           if(Name.ToLower() != global::A.OTWB.B(1525)  && 
                                    Name.Length > 150) 
                throw new Exception(global::A.OTWB.B(1908136));

           SqlDataReader o = await Utils.V(
                global::A.OTWB.B(1908306) + 
                Utils.SingleQuotesExceptNull(Name));

           return DTO.VesselOwnershipAppnAttachmentType(o);
        }
//----------------------------------------------------------------------------     
    public async static Task<List<VesselOwnershipAppnAttachmentType>> 
        VesselOwnershipAppnAttachmentType(string Where, int PageSize, int PageNo)
    {
        // This overload takes PageSize before PageNo but passes them to ALL as (Where, PageNo,
        // PageSize), so callers must follow this overload's order.
        SqlDataReader o = 
            await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnAttachmentType.ALL(
                                                    Where, 
                                                    PageNo, PageSize));

        return DTO.VesselOwnershipAppnAttachmentType(o);            
    } 
        
//----------------------------------------------------------------------------     
    public async static Task<List<VesselOwnershipAppnAttachmentType>> 
        VesselOwnershipAppnAttachmentType(string Where, string SortExpression, 
                int Top, int PageSize, int PageNo)
    {
        // SortExpression and Top are concatenated after the paged ALL query between two fixed
        // fragments, and SortExpression goes into the text as given.
        SqlDataReader o = 
        await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnAttachmentType.ALL(Where, PageNo, 
        PageSize) + global::A.OTWB.B(1493668) + SortExpression + 
        global::A.OTWB.B(1493675) + Top.ToString(CultureInfo.InvariantCulture));

        return DTO.VesselOwnershipAppnAttachmentType(o);            
    }
        
//----------------------------------------------------------------------------     
    public async static Task<List<VesselOwnershipAppnAttachmentType>> 
                    VesselOwnershipAppnAttachmentType(string Where, int PageSize, 
                    int PageNo, string Filter)
    {
        // Filter must pass IsFilterCondition before it is appended to the query.
        if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
        SqlDataReader o = await Utils.V(
                    ErpWeb.Services.Models.VesselOwnershipAppnAttachmentType.ALL(Where, PageNo, 
                    PageSize) + Filter);

        return DTO.VesselOwnershipAppnAttachmentType(o);            
    }
    } 
}
