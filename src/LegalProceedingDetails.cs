using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web.Http;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbLegalProceedingDetails", Schema = "dbo")]
    public partial class LegalProceedingDetails
    {
		#region NonDatabase Properties

		//--------------------------------
		//Non Database Properties
		//--------------------------------
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private int _EntryID;
        public int EntryID 
			{ 
			get { return _EntryID;} 
			set
				{
                _EntryID = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private int _LegalProceedingFK;
        public int LegalProceedingFK 
			{ 
			get { return _LegalProceedingFK;} 
			set
				{
                _LegalProceedingFK = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private DateTime _HearingDate;
        public DateTime HearingDate 
			{ 
			get { return _HearingDate;} 
			set
				{
                _HearingDate = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<DateTime> _NextAdjournedDate;
        public Nullable<DateTime> NextAdjournedDate 
			{ 
			get { return _NextAdjournedDate;} 
			set
				{
                _NextAdjournedDate = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private bool _IsConcluded;
        public bool IsConcluded 
			{ 
			get { return _IsConcluded;} 
			set
				{
                _IsConcluded = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private string _Notes;
        public string Notes 
			{ 
			get { return _Notes;} 
			set
				{
                _Notes = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<int> _CreatedBy;
        public Nullable<int> CreatedBy 
			{ 
			get { return _CreatedBy;} 
			set
				{
                _CreatedBy = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<DateTime> _CreatedOn;
        public Nullable<DateTime> CreatedOn 
			{ 
			get { return _CreatedOn;} 
			set
				{
                _CreatedOn = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<int> _UpdatedBy;
        public Nullable<int> UpdatedBy 
			{ 
			get { return _UpdatedBy;} 
			set
				{
                _UpdatedBy = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<DateTime> _UpdatedOn;
        public Nullable<DateTime> UpdatedOn 
			{ 
			get { return _UpdatedOn;} 
			set
				{
                _UpdatedOn = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private bool _IsDeleted;
        public bool IsDeleted 
			{ 
			get { return _IsDeleted;} 
			set
				{
                _IsDeleted = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private long _SysRowVersion;
        public long SysRowVersion 
			{ 
			get { return _SysRowVersion;} 
			set
				{
                _SysRowVersion = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private string _SysRef;
        public string SysRef 
			{ 
			get { return _SysRef;} 
			set
				{
                _SysRef = value;
				}
			}

		//--------------------------------
		//End Of Non Database Properties
		//--------------------------------
		#endregion
		
		private static string _SysDataSP = "";
		
		
		public string _ModelName
		{
			get { return "LegalProceedingDetails_M";}
		}
			
		public string _TableName
		{
			get { return "tbLegalProceedingDetails";}
		}
			
		#if REPEAT // built in LegalProceedingDetails.Mapped.cs
		public string _SelectSQL
		{
			get { return "SELECT EntryID, LegalProceedingFK, HearingDate, NextAdjournedDate, IsConcluded, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbLegalProceedingDetails";}
		}
		#endif

		#if REPEAT // built in LegalProceedingDetails.Mapped.cs
		public override string ToString()
		{
            return ToStringUrlParameters().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace(")~+~(", "");
		}
		#endif

        #if REPEAT // built in LegalProceedingDetails.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("''", "'").Replace("'", "\\'").Replace("{", "");
        }
        #endif

		public string ToStringUrlParameters(bool withParents = false)
		{
            return ")~+~(" +
                 "&EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString() + "")
                 + (LegalProceedingFK < 1 ? "" : withParents ? "&LegalProceedingLegalProceedingFK=" + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + ")~+~(" : "&LegalProceedingFK=" + LegalProceedingFK.ToString() + "")
                 + "&HearingDate=" + (HearingDate.ToString() + "")
                 + "&NextAdjournedDate=" + (!NextAdjournedDate.HasValue ? "null" : NextAdjournedDate.ToString() + "")
                 + "&IsConcluded=" + (IsConcluded.ToString() + "")
                 + "&Notes=" + (string.IsNullOrEmpty(Notes) ? "null" : "" + Notes + "")
                 + "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "")
                 + "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString() + "")
                 + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "")
                 + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "")
                 + "&IsDeleted=" + (IsDeleted.ToString() + "")
                 + "&SysRowVersion=" + (SysRowVersion.ToString() + "")
                 + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "" + SysRef + "")
                 + "~+~("
				;
		}
		
		#if REPEAT // built in LegalProceedingDetails.Mapped.cs
		public string ToStringUrl()
		{
            return ToStringUrlParameters().Replace(")~+~(", "").Replace("~+~(", "").Replace("''", "");
		}
		#endif



		#region Parent DataSource(s)

		[InverseProperty("LegalProceedingDetailsLegalProceedingFKs")]
		[ForeignKey("LegalProceedingFK")]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK
        {
			get
			{
				if (LegalProceedingFK < 1)
				{
					return null;
				}
				else
				{
					if (_LegalProceedingLegalProceedingFK == null)
					{
						_LegalProceedingLegalProceedingFK = DTO.LegalProceeding_X("SELECT * FROM tbLegalProceeding WHERE EntryID=" + LegalProceedingFK.ToString()).FirstOrDefault();
					}
					return _LegalProceedingLegalProceedingFK;
				}
			}
		}
		#if REPEAT // built in LegalProceedingDetails.Mapped.cs
		private LegalProceeding _LegalProceedingLegalProceedingFK;
		#endif

        #endregion

		#region SQLs

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingDetails_ALL', @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

        public static string RowFirst(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingDetails_ONE', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='TOP 1', @DataSource='LegalProceedingDetails_LAST', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingDetails_PREV', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingDetails_NEXT', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

	}
}
