using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Mail;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbProbateAssetsEquipmentDistribution",Schema ="dbo")]
    #endif
    public partial class ProbateAssetsEquipmentDistribution
	{
		#if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
		public int EntryID { get; set; }
		public int ProbateAssetsEquipmentFK { get; set; }
		public int ProbateRelativesFK { get; set; }
		public decimal AmountDue { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif
		// Column written by CRUD.ProbateAssetsEquipment.cs that no file declared.
		public bool IsActive { get; set; }
		private ProbateAssetsEquipment _ProbateAssetsEquipmentProbateAssetsEquipmentFK;
		private ProbateRelatives _ProbateRelativesProbateRelativesFK;
		
        public ProbateAssetsEquipmentDistribution(){}

        private static string _SysDataSP  = "spProbateAssetsEquipmentDistribution_SEL ";

		public string _ModelName{
			get{return "ProbateAssetsEquipmentDistribution";}
		}
		
		public string _TableName{
			get{return "tbProbateAssetsEquipmentDistribution";}
		}
		
		public string _SelectSQL{
			get{return "SELECT * FROM vwProbateAssetsEquipmentDistribution";}
		}
		
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{","").Replace("http://schemas.datacontract.org/2004/07/","{").Replace("\"\"","");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{","").Replace("http://schemas.datacontract.org/2004/07/","{").Replace("':'",":").Replace("','",",").Replace("'","\"");
		}
		
		#if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"
			+ (EntryID < 1 ? ",'EntryID':" : ",'EntryID':" + EntryID.ToString() + "\"\"")
			+ (ProbateAssetsEquipmentFK < 1 ? "" : withParents ? ",'ProbateAssetsEquipmentFK':" + ProbateAssetsEquipmentProbateAssetsEquipmentFK.ToStringUrlParameters(withParents) + "'" : ",'ProbateAssetsEquipmentFK':" + ProbateAssetsEquipmentFK.ToString() + "\"\"")
			+ (ProbateRelativesFK < 1 ? "" : withParents ? ",'ProbateRelativesFK':" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "'" : ",'ProbateRelativesFK':" + ProbateRelativesFK.ToString() + "\"\"")
			+ (AmountDue == 0 ? ",'AmountDue':" : ",'AmountDue':" + AmountDue.ToString() + "\"\"")
			+ (!CreatedBy.HasValue ? ",'CreatedBy':" : ",'CreatedBy':" + CreatedBy.ToString() + "\"\"")
			+ (!CreatedOn.HasValue ? ",'CreatedOn':" : ",'CreatedOn':" + CreatedOn.ToString() + "\"\"")
			+ (!UpdatedBy.HasValue ? ",'UpdatedBy':" : ",'UpdatedBy':" + UpdatedBy.ToString() + "\"\"")
			+ (!UpdatedOn.HasValue ? ",'UpdatedOn':" : ",'UpdatedOn':" + UpdatedOn.ToString() + "\"\"")
			+ ",'IsDeleted':" + IsDeleted.ToString()
			+ ",'SysRowVersion':" + SysRowVersion.ToString() + "\"\""
			+ (String.IsNullOrEmpty(SysRef) ? ",'SysRef':" : ",'SysRef':'" + SysRef + "\"\"")
			+ "}";
		}
		#endif
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{","").Replace("}","").Replace("\"\"","");
		}

        #if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
        [InverseProperty("ProbateAssetsEquipmentDistributionProbateAssetsEquipmentFKs")]
		[ForeignKey("ProbateAssetsEquipmentFK")]
		public virtual ProbateAssetsEquipment ProbateAssetsEquipmentProbateAssetsEquipmentFK
        {
            get{	if(ProbateAssetsEquipmentFK >= 1)
                    return _ProbateAssetsEquipmentProbateAssetsEquipmentFK ?? (_ProbateAssetsEquipmentProbateAssetsEquipmentFK = DTO.ProbateAssetsEquipment_X("exec spProbateAssetsEquipment_Get " + ProbateAssetsEquipmentFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif
        
        #if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
        [InverseProperty("ProbateAssetsEquipmentDistributionProbateRelativesFKs")]
		[ForeignKey("ProbateRelativesFK")]
		public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            get{	if(ProbateRelativesFK >= 1)
                    return _ProbateRelativesProbateRelativesFK ?? (_ProbateRelativesProbateRelativesFK = DTO.ProbateRelatives_X("exec spProbateRelatives_Get " + ProbateRelativesFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif
        
        #if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
        public static string SysDataSP { private get { return _SysDataSP; }set { _SysDataSP = value; } }
        #endif
        

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec "
            + SysDataSP
            + "@" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@" + Utils.GetSessionValue(Sessions.SessionID)
            + ",@Search=" + Utils.valNull(search)
            + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
            + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id,string search = "")
		{
			return "exec "
            + SysDataSP
            + "@" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@" + Utils.GetSessionValue(Sessions.SessionID)
            + ",@Search=" + Utils.valNull(search)
            + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id,string search = "")
		{
			return "exec "
            + SysDataSP
            + "@" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@" + Utils.GetSessionValue(Sessions.SessionID)
            + ",@Search=" + Utils.valNull(search)
            + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id,string search = "")
		{
			return "exec "
            + SysDataSP
            + "@" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@" + Utils.GetSessionValue(Sessions.SessionID)
            + ",@Search=" + Utils.valNull(search)
            + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id,string search = "")
		{
			return "exec "
            + SysDataSP
            + "@" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@" + Utils.GetSessionValue(Sessions.SessionID)
            + ",@Search=" + Utils.valNull(search)
            + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
