/*
 * Builds the GetCourierByCourierID command with the key as its single input parameter. As a name
 * mapper it recognises only courierID, which it returns unchanged in lower case.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCourierByCourierIDSelectionFactory
        : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int courierID)
        {
            DbCommand command = db.GetStoredProcCommand("GetCourierByCourierID");
            db.AddInParameter(command, "courierID", DbType.Int32, courierID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "courierID":
                    return "courierID";
                default:
                    // Any name other than courierID throws ArgumentException, with that name
                    // carried as the exception's parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
