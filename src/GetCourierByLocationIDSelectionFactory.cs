/*
 * Builds the GetCourierByLocationID command with the location as its single input parameter. As a
 * name mapper it recognises only locationID, which it returns unchanged in lower case.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCourierByLocationIDSelectionFactory
        : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand command = db.GetStoredProcCommand("GetCourierByLocationID");
            db.AddInParameter(command, "locationID", DbType.Int32, locationID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                default:
                    // Any name other than locationID throws ArgumentException, with that name
                    // carried as the exception's parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
