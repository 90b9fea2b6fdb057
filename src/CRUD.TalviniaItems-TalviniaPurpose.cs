/*
 * Loads, pages, inserts, updates and deletes TalviniaItems and TalviniaPurpose rows by building
 * SQL text, handing it to the Utils helpers and mapping each result through the matching DTO
 * method. Talvinia_UPDATE fetches the stored item through the parameterized TalviniaItems(int)
 * query, then runs row-version and creator checks before returning it. The TalviniaPurpose insert
 * and update assemble column, value, assignment and condition lists as strings that each begin
 * with a separator, and cut that separator off just before the call. Deleting a purpose first asks
 * TalviniaItems_SELECT for items whose Purpose points at it and refuses while any exist.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using static ErpWeb.Services.MyCode.Utils;
    public partial class CRUD
    {
        public static async Task<TalviniaItems> Talvinia_UPDATE(TalviniaItems A)
        {
            // Requires exactly one stored row for A.EntryID; zero rows, several rows or a null
            // list all throw before any comparison.
            var C=await TalviniaItems(A.EntryID);
            TalviniaItems B;
            if(C==null||C.Count!=1)throw new Exception(@"کد مورد نظر یافت نشد.");
            B=C[0];
            // The row version A carried when it was loaded must still equal the stored one; any
            // mismatch throws before the user checks run.
            if(B.SysRowVersion!=A.SysRowVersion)throw new Exception(@"رکورد جاری پس از بازکردن فرم توسط سایر کاربران به هنگام شده است");
            // The checks below run only when both user ids are present and the editor differs from
            // the creator; an edit by the creator, or with either id missing, falls straight
            // through to return B.
            if(A.UpdatedBy!=null&&B.CreatedBy!=null&&B.CreatedBy.Value!=A.UpdatedBy.Value)
            {
                var D=await DTO.Config(@"select CntrFldName from config where Contractor_Data="+A.UpdatedBy.Value.ToString()+@" and CntrFldName like '%پد کارشناس%'");
                // Any config row found for the editor ends the checks at once and returns the
                // stored record without the permission function.
                if(D!=null && D.Count > 0)return B;
                var G=await DTO.UserData(@"select emp_name,emp_family,birth_date,email from [staffSql].[Staff.DB].dbo.emp_code where SessionID_PublicParam="+Utils.GetSessionValue(Sessions.UserEntryID,@"NULL")+@" and SessionID="+Utils.GetSessionValue(Sessions.SessionID,@"NULL")+@" and emp_code="+B.CreatedBy.Value.ToString()+@" and prg_emp="+1.ToString()+@" and regim="+1.ToString());
                // Talvinia_IsCRUDValid is consulted only when the creator's user row exists, is
                // active and is not deleted; otherwise B is returned without that check.
                if(G!=null&&G.Count>0&&G[0].IsActive&&!G[0].IsDeleted)
                {
                    var Z=await Utils.GetDTAsync(@"select dbo.Talvinia_IsCRUDValid("+A.UpdatedBy.Value.ToString()+@","+B.CreatedBy.Value.ToString()+@")");
                    // No row, or a scalar rendered as "0", throws; any other value lets the edit
                    // through.
                    if(Z==null||Z.Rows.Count==0||Z.Rows[0][0].ToString()=="0")
                    {
                        throw new Exception(@"این کارشناس مجاز به ویرایش این رکورد نمی باشد.");
                    }
                    Z=null;
                   
                }
                D=null;
                G=null;
            }
            // Returns the stored copy B rather than A, so the caller gets database values,
            // including the current SysRowVersion.
            return B;
        }
        async public static Task<List<TalviniaItems>> Talvinia_SELECT()
        {
            var A=await Utils.V(Models.TalviniaItems.ALL());
            return DTO.TalviniaItems(A);
        }
        async public static Task<List<TalviniaItems>> Talvinia_SELECT(int KeyValue)
        {
            var B=await Utils.V(@"dbo.Talvinia_GetRecord "+KeyValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaItems(B);
        }
        async public static Task<List<TalviniaItems>> Talvinia_SELECT(string MinVal,string MaxVal)
        {
            int N;
            // Each bound must be the literal null in any letter case or parse as an int, and a
            // null argument throws NullReferenceException from ToLower. Example: MinVal "5" and
            // MaxVal "NULL" pass and yield "Talvinia_BetweenAND 5,NULL".
            if(MinVal.ToLower()!="null" && ! int.TryParse(MinVal,out N))
            {
                throw new Exception(@"لطفا مقدار انتهایی معتبر وارد کنید");
            }
            if(MaxVal.ToLower()!="null" && ! int.TryParse(MaxVal,out N))
            {
                throw new Exception(@"لطفا مقدار انتهایی معتبر وارد کنید");
            }
            var A=await Utils.V(@"Talvinia_BetweenAND "+MinVal+","+MaxVal);
            return DTO.TalviniaItems(A);
        }
        async public static Task<List<TalviniaItems>> Talvinia_SELECT(string WHEREClause,int pageNum,int maxRow)
        {
            var A=await Utils.V(Models.TalviniaItems.ALL(WHEREClause,pageNum,maxRow));
            return DTO.TalviniaItems(A);
        }
        async public static Task<List<TalviniaItems>> Talvinia_SELECT(string WHEREClause,string ORDERClause,int orderNum,int pageNum,int maxRow)
        {
            if (!IsFilterCondition(ORDERClause)) throw new Exception("Invalid filter");
            // IsFilterCondition must accept ORDERClause, and orderNum follows it as a second sort
            // term: ORDERClause "EntryID" with orderNum 2 appends " Order By EntryID,2".
            var A=await Utils.V(Models.TalviniaItems.ALL(WHEREClause,pageNum,maxRow)+@" Order By "+ORDERClause+@","+orderNum.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaItems(A);
        }
        async public static Task<List<TalviniaItems>> Talvinia_SELECT(string WHEREClause,int pageNum,int maxRow,string extraClause)
        {
            if (!IsFilterCondition(extraClause)) throw new System.Exception("Invalid filter");
            // extraClause is concatenated directly after the generated text, with no separator
            // added here.
            var A=await Utils.V(Models.TalviniaItems.ALL(WHEREClause,pageNum,maxRow)+extraClause);
            return DTO.TalviniaItems(A);
        }
        async public static Task<List<TalviniaPurpose>> TalviniaPurpose_INSERT(TalviniaPurpose A)
        {
            await Models.BusinessLogic.ValidateBeforePost(A,Utils.CrudAction.Create);
            // B collects column names, F the values in the same order, G column=value assignments
            // and C the match condition; B and F must stay aligned position by position.
            var B="";
            var C="";
                    var E="";
                    var F="";
var G="";
            
            E=Utils.valNull(A.TalviniaPurposeName);
            // Only the name is added to C, so the condition passed last to Utils.I tests the name
            // alone.
            C=C+@" AND TalviniaPurposeName=N"+E;
            F=F+@","+E;
            B+=@",TalviniaPurposeName";
            G=G+@",TalviniaPurposeName=N"+E;
            E=Utils.valNull(A.CreatedBy.ToString(),true);
            F=F+@","+E;
            B+=@",CreatedBy";
            G=G+@",CreatedBy="+E;
            E=Utils.valNull(Utils.ToDateString(A.CreatedOn));
            F=F+@","+E;
            B+=@",CreatedOn";
            G=G+@",CreatedOn="+E;
            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 whatever A holds.
            E=@"NULL";
            F=F+@","+E;
            B+=@",UpdatedBy";
            G=G+@",UpdatedBy="+E;
            E=@"NULL";
            F=F+@","+E;
            B+=@",UpdatedOn";
            G=G+@",UpdatedOn="+E;
            E=@"0";
            F=F+@","+E;
            B+=@",IsDeleted";
            G=G+@",IsDeleted="+E;
            // Substring(1) drops the leading comma of B, F and G, and Substring(5) the five
            // characters of the leading " AND " in C, so the condition starts at
            // TalviniaPurposeName=N; every list gets entries above, so none is empty when cut.
            var H=await Utils.I(@"TalviniaPurpose",B.Substring(1),F.Substring(1),G.Substring(1),C.Substring(5).Replace(@",@",@","));
            return DTO.TalviniaPurpose(H);
        } 
        async public static Task<List<TalviniaPurpose>> TalviniaPurpose_UPDATE(TalviniaPurpose A)
        {

                await Models.BusinessLogic.ValidateBeforePost(A,Utils.CrudAction.Edit);
                var C="";
                    var E="";
	                var F="";
                    var G="";
    // The record from TalviniaPurpose_GetRecord becomes the baseline I, and each field below joins
    // the SET list C only when its formatted value differs from I's.
    var H=await Models.CRUD.TalviniaPurpose_GetRecord(A);
                    var I=H;
                    H=null;
                        E=Utils.valNull(A.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
                        F=F+@" AND EntryID="+E;
E=Utils.valNull(A.TalviniaPurposeName);
G=Utils.valNull(I.TalviniaPurposeName);
                    if(E!=G)C=C+@","+@"TalviniaPurposeName=N"+E;
// CreatedBy and CreatedOn are never compared, so this update cannot change them.
E=Utils.valNull(A.UpdatedBy.ToString(),true);
G=Utils.valNull(I.UpdatedBy.ToString(),true);
                    if(E!=G)C=C+@","+@"UpdatedBy="+E;
E=Utils.valNull(Utils.ToDateString(A.UpdatedOn));
G=Utils.valNull(Utils.ToDateString(I.UpdatedOn));
                    if(E!=G)C=C+@","+@"UpdatedOn="+E;
E=Utils.valNull(A.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
G=Utils.valNull(I.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
                    if(E!=G)C=C+@","+@"IsDeleted="+E;

                    // With no differing field the method returns null rather than an empty list,
                    // and callers must handle that.
                    if(C=="")
	                return null;

// C.Substring(1) removes the first comma, and F.Substring(5) leaves a condition starting at
// EntryID=.
var K=await Utils.K(@"TalviniaPurpose",C.Substring(1),F.Substring(5).Replace(@",@",@","));
return DTO.TalviniaPurpose(K);
        }  
        async public static Task<int> TalviniaPurpose_DELETE(TalviniaPurpose A)
        {
            var B=await Models.CRUD.TalviniaItems_SELECT(@"Purpose="+A.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Any TalviniaItems row whose Purpose equals this EntryID blocks the delete with an
            // exception.
            if(B.Count>0)
            throw new Exception(@"این علت درخواست دارای زیر مجموعه است قابل حذف نمی باشد");
            return await Utils.M(@"TalviniaPurpose",@"EntryID="+A.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }


        public static async Task<List<TalviniaItems>> TalviniaItems(int EntryID)
        {
            // EntryID is sent as a SqlParameter, and Talvinia_UPDATE expects exactly one row back
            // per existing id.
            return DTO.TalviniaItems(await Utils.V("SELECT * FROM [dbo].[tbTalviniaItems] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
