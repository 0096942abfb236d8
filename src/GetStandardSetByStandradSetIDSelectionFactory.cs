/*
 * Builds the command that fetches one standard set by its ID. It also maps the procedure's
 * parameter name back to a property name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    internal sealed class GetStandardSetByStandradSetIDSelectionFactory
        : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetStandardSetByStandradSetIDSelectionFactory()
        {

        }

        public DbCommand ConstructSelectCommand(Database db, int standradSetID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardSetByStandardSetID");
            // The ID is bound as parameter standardSetID, which is the single name the mapper
            // below accepts.
            db.AddInParameter(dbCommand, "standardSetID", DbType.Int32, standradSetID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any other name, such as one a validation error might report, throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "standardSetID":
                    return "standardSetID";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }

        }
    }
}
