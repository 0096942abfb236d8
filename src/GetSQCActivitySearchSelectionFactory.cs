using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the construction of commands to select instances of the SQCActivity type.
    /// </summary>
    internal sealed class GetSQCActivitySearchSelectionFactory : ISelectionFactory<GetSQCActivitySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetSQCActivitySearchSelectionFactory"/> class.
        /// </summary>
        public GetSQCActivitySearchSelectionFactory()
        {
        }

		/// <summary>
        /// Constructs a <see cref="DbCommand"/> to select a collection of instances of the <see cref="SQCActivity"/> type.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance that is the target of the selection.</param>
        /// <param name="domainObject">An instance of the <see cref="GetSQCActivitySearchIdentity"/> class specifying selection conditions.</param>
        /// <returns>A <see cref="DbCommand"/> instance that can retrieve a collection of instances of the <see cref="SQCActivity"/> type.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSQCActivitySearchIdentity domainObject)
        {
			// Every filter is added even when null, so the procedure always receives all nine
			// parameters.
			DbCommand command = db.GetStoredProcCommand("GetSQCActivitySearch");

			// The nullable values are passed directly; a null becomes a database null only if the
			// data block converts it, because no DBNull substitution happens here.
			db.AddInParameter(command, "sQCActivityID", DbType.Int64, domainObject.SQCActivityID);
            db.AddInParameter(command, "chartSetID", DbType.Int64, domainObject.ChartSetID);
            db.AddInParameter(command, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(command, "activityType", DbType.String, domainObject.ActivityType);
            // CreatedOn is sent as DateTime, so whether the filter matches a whole day or an exact
            // instant is decided by the procedure.
            db.AddInParameter(command, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a <see cref="DbCommand"/> parameter to the corresponding name 
        /// of the associated <see cref="SQCActivity"/> property.
        /// </summary>
        /// <param name="dbParameter">The name of the <see cref="DbCommand"/> parameter to map.</param>
        /// <returns>The name of the corresponding property for the <see cref="SQCActivity"/> property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Turns the parameter named in a "parameterName:message" validation error into the
            // property name on the search identity; an unknown name raises ArgumentException.
            switch (dbParameter)
            {
				case "sQCActivityID":
					return "SQCActivityID";
				case "chartSetID":
					return "ChartSetID";
				case "sampleID":
					return "SampleID";
				case "activityType":
					return "ActivityType";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
