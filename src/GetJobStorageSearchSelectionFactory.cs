using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Instances of this class are specialized in constructing ADO.NET selection
    /// commands. The commands are constructed for a given type of identity-class.
    /// Each instance of this class is only suited for one particular identity type.
    /// </summary>
    internal sealed class GetJobStorageSearchSelectionFactory : ISelectionFactory<GetJobStorageSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region Construction

		public GetJobStorageSearchSelectionFactory()
		{
		}
           
		#endregion

		#region Methods

		/// <summary>
		/// Constructs a <see cref="DbCommand"/> that, when executed, should return
		/// a set of rows that the <see cref="GetJobStorageSearchFactory"/> can create <see cref="JobStorage"/>
		/// instances from.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobStorageSearchIdentity domainObject)
        {
            // The procedure name must match the stored procedure exactly. The parameter names
            // added below must match that procedure's parameter names.
            const string spName = "GetJobStorageSearch";

            DbCommand dbCommand = db.GetStoredProcCommand(spName);
            // The casts to GetJobStorageSearchIdentity have no effect, because the parameter
            // already has that type.
            db.AddInParameter(dbCommand,"jobID",DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand,"clientStorageConfigurationID",DbType.Int32, domainObject.ClientStorageConfigurationID);
            db.AddInParameter(dbCommand,"flags",DbType.Int32, domainObject.Flags);
            // Null nullable values are handed to AddInParameter as they are, so each procedure
            // parameter must accept an unset value for a filter the caller leaves out.
            db.AddInParameter(dbCommand,"flagsOperator",DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(dbCommand,"currentPage",DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand,"pageSize",DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand,"sortBy",DbType.String, domainObject.SortBy);
            // SampleID is capitalised here, while the other parameters start with a lower-case
            // letter. The case used must match the parameter name in the procedure.
            db.AddInParameter(dbCommand,"SampleID",DbType.Int64, domainObject.SampleID);
            
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps procedure parameter names back to identity property names. A name that is not
        /// listed throws an ArgumentException that carries the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";

                case "clientStorageConfigurationID":
                    return "ClientStorageConfigurationID";

                case "jobStorageDescription":
                    return "jobStorageDescription";

                case "flags":
                    return "Flags";

                case "flagsOperator":
                    return "FlagsOperator";

                case "SampleID":
                    return "sampleID";

                case "currentPage":
                    return "currentPage";

                case "pageSize":
                    return "pageSize";

                case "sortBy":
                    return "sortBy";

                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
