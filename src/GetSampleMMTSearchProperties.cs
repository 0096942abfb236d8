/*
 * Holds search criteria and paging options in GetSampleMMTSearchIdentity and turns them into a
 * GetSampleMMTSearch stored-procedure command with six parameters. The command's parameter names
 * are camel case, and the mapper turns each back into the Pascal-case property it came from. The
 * two lists must stay in step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The nullable members let a caller leave any numeric criterion or paging value unset.
	/// </summary>
	internal class GetSampleMMTSearchIdentity
	{
		/// <summary>
		/// JobID is not a constructor argument, so it stays null unless it is set through its
		/// property before the command is built.
		/// </summary>
		public GetSampleMMTSearchIdentity(String packageStatus, Int64? flags, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			this.PackageStatus = packageStatus;
			this.Flags = flags;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		public String PackageStatus { get; set; }
		public Int64? Flags { get; set; }
		public Int64? JobID { get; set; }
		public Int32? CurrentPage { get; set; }
		public Int32? PageSize { get; set; }
		public String SortBy { get; set; }
	}
	
	internal sealed class GetSampleMMTSearchSelectionFactory : ISelectionFactory<GetSampleMMTSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetSampleMMTSearchIdentity domainObject)
        {
            // Each property is bound as it stands, nulls included, in the order jobID,
            // packageStatus, flags, currentPage, pageSize, sortBy.
            DbCommand dbCammand = db.GetStoredProcCommand("GetSampleMMTSearch");
			db.AddInParameter(dbCammand, "jobID", DbType.Int64, domainObject.JobID);			
			db.AddInParameter(dbCammand, "packageStatus", DbType.String, domainObject.PackageStatus);			
            db.AddInParameter(dbCammand, "flags", DbType.Int64, domainObject.Flags);
            db.AddInParameter(dbCammand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCammand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCammand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCammand;
        }

        #endregion

		#region IDbParameterToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is case-sensitive. "jobID" returns "JobID", but "JobID" itself falls to
			// the default and throws ArgumentException.
			switch (dbParameter)
			{
				case "packageStatus":
				{
					return "PackageStatus";
				}
                case "jobID":
				{
					return "JobID";
				}
				case "flags":
				{
					return "Flags";
				}
				case "currentPage":
				{
					return "CurrentPage";
				}
				case "pageSize":
				{
					return "PageSize";
				}
				case "sortBy":
				{
					return "SortBy";
				}
				default:
				{
					ArgumentException ex = new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					throw ex;
				}
			}
		}

		#endregion
	}
}
