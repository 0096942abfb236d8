/*
 * Builds the command for the parameterless GetAllFromCalibration procedure and ignores its
 * identity argument.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromCalibrationSelectionFactory : ISelectionFactory<NullableIdentity>
    {

        public GetAllFromCalibrationSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromCalibration");
        }

        /// <summary>
        /// Every parameter name is rejected with an ArgumentException whose message is the name
        /// itself, since this procedure sends no parameters.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    }
}
