/*
 * Builds the command for the GetSorbyFlexIntegrationBySorbyFlexIntegrationID stored procedure with
 * one 64-bit input parameter carrying the requested ID. It also maps that single parameter name
 * back to the entity property of the same name.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSorbyFlexIntegrationBySorbyFlexIntegrationIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetSorbyFlexIntegrationBySorbyFlexIntegrationIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, long SorbyFlexIntegrationID)
        {
            DbCommand command = db.GetStoredProcCommand("GetSorbyFlexIntegrationBySorbyFlexIntegrationID");
            // The parameter name here has to match the case used in the mapper below, because the
            // switch there compares names case-sensitively.
            db.AddInParameter(command, "SorbyFlexIntegrationID", DbType.Int64, SorbyFlexIntegrationID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

				case "SorbyFlexIntegrationID":
					return "SorbyFlexIntegrationID";


                // Any other name, including the same name in different case, throws
                // ArgumentException with that name as the parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
