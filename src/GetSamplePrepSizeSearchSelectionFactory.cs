/*
 * Sends a paged, sortable sample-prep size search to a stored procedure.
 * GetSamplePrepSizeSearchIdentity holds the five search inputs: sample key, job key, current page,
 * page size and sort text. The selection factory copies them into same-named procedure parameters.
 * A caller fills in an identity, passes it to ConstructSelectCommand, and executes the returned
 * command. Paging and sorting are decided by the procedure, not by this code.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetSamplePrepSizeSearchIdentity

	/// <summary>
	/// A mutable holder for the search inputs. The constructor copies each argument into its
	/// property unchanged, without validating ranges or checking the sort text.
	/// </summary>
	internal class GetSamplePrepSizeSearchIdentity
	{
		#region Construction

		public GetSamplePrepSizeSearchIdentity( System.Nullable<long>  sampleID, System.Nullable<long>  jobID, System.Nullable<int>  currentPage, System.Nullable<int>  pageSize, string  sortBy)
		{
			SampleID = sampleID;
			JobID = jobID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		#endregion

		#region Accessor functions

		public System.Nullable<long>  SampleID { get; set;  }
		public System.Nullable<long>  JobID { get; set;  }
		public System.Nullable<int>  CurrentPage { get; set;  }
		public System.Nullable<int>  PageSize { get; set;  }
		public string  SortBy { get; set;  }

		#endregion
	}
	#endregion // GetSamplePrepSizeSearchIdentity

	#region GetSamplePrepSizeSearchSelectionFactory

	internal sealed class GetSamplePrepSizeSearchSelectionFactory : ISelectionFactory<GetSamplePrepSizeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<GetSamplePrepSizeSearchIdentity> Members
        /// <summary>
        /// The identity must not be null, since each parameter line dereferences it. Its values are
        /// passed straight through, so a page number, page size or sort string is interpreted only
        /// by the procedure.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetSamplePrepSizeSearchIdentity domainObject)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetSamplePrepSizeSearch");

            // A Nullable with no value is boxed as null before it reaches AddInParameter. An
            // omitted sample or job key therefore reaches the procedure as a missing value rather
            // than as 0.
            db.AddInParameter(dbCommand, "sampleID", System.Data.DbType.Int64, domainObject.SampleID);
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            // The sort string goes in as an ordinary String parameter and is not inspected or
            // restricted here.
            db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return dbCommand;
        }
		#endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "sampleID" is mapped. The other four parameters added above ("jobID",
            // "currentPage", "pageSize" and "sortBy") fall through to the exception, which takes
            // its message from the resource string and carries dbParameter as its parameter name.
            if (dbParameter == "sampleID")
            {
                return "SampleID";
            }
            else
            {
                // Not supported.
                throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter );
            }
        }

        #endregion
        #endregion
	}
	#endregion // GetSamplePrepSizeSearchSelectionFactory
}
