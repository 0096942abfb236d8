using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods required to execute the GetInstrumentRunDetailSearch
    /// stored procedure on the LIMS database. The query parameters are taken from
    /// a <see cref="GetInstrumentRunDetailSearchIdentity"/>.
    /// </summary>
    internal sealed class GetInstrumentRunDetailSearchSelectionFactory : ISelectionFactory<GetInstrumentRunDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {        
        #region ISelectionFactory Members
        /// <summary>
        /// For a given business entity, it constructs a Database.DbCommand with the
        /// needed parameters to pass to the server.
        /// </summary>
        /// <param name="db">The MS Enterprise Library
        /// Microsoft.Practices.EnterpriseLibrary.Data.Database
        /// object being used by the provider.</param>
        /// <param name="domainObject">A GetInstrumentRunDetailSearchIdentity containing the search criteria.</param>
        /// <returns>DbCommand with parameters for the server.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetInstrumentRunDetailSearchIdentity domainObject)
        {
            // The parameters are always all added, and a null criterion is passed as the parameter
            // with a null value; how null is treated as a filter depends on the procedure.
            DbCommand selectCommand = db.GetStoredProcCommand("GetInstrumentRunDetailSearch");
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(selectCommand, "instrumentRunID", DbType.Int32, domainObject.InstrumentRunID);
            db.AddInParameter(selectCommand, "processStepID", DbType.Int32, domainObject.ProcessStepID);
            db.AddInParameter(selectCommand, "sequenceNo", DbType.Int32, domainObject.SequenceNo);
            db.AddInParameter(selectCommand, "statusID", DbType.Int32, domainObject.StatusID);
            // Strings are passed as they stand, so an empty string and null reach the procedure as
            // different values.
            db.AddInParameter(selectCommand, "fileName", DbType.String, domainObject.FileName);
            db.AddInParameter(selectCommand, "processStepMode", DbType.String, domainObject.ProcessStepMode);
            db.AddInParameter(selectCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // Adding a criterion here also needs a property on
            // GetInstrumentRunDetailSearchIdentity and a case in the mapper below.
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
            return selectCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the parameter to build the InstrumentRunDetail select statement 
        /// from the GetInstrumentRunDetailSearchSelectionFactory to
        /// the name of the property on the <see cref="InstrumentRunDetail"/>. This method is provided
        /// both for convenience, and if an exception is thrown, and the parameter name must
        /// be mapped back to a business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the parameter provided to ConstructSelectCommand.</param>
        /// <returns>Name of the parameter to the stored procedure.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case returns the camel-cased parameter name unchanged rather than a PascalCase
            // property name.
            switch (dbParameter)
            {
                case "flags":
                    return "flags";

                case "flagsOperator":
                    return "flagsOperator";

                case "instrumentRunID":
                    return "instrumentRunID";

                case "processStepID":
                    return "processStepID";

                case "sequenceNo":
                    return "sequenceNo";

                case "statusID":
                    return "statusID";

                case "fileName":
                    return "fileName";

                case "processStepMode":
                    return "processStepMode";

                case "active":
                    return "active";

                case "currentPage":
                    return "currentPage";

                case "pageSize":
                    return "pageSize";

                case "sortBy":
                    return "sortBy";

                // Any name not listed above, including null, throws an ArgumentException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
