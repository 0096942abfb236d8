/*
 * Builds the command for the GetAllFromJobTemplateElement stored procedure, which gets no
 * parameters. The NullableIdentity argument is part of the ISelectionFactory signature but is
 * never read.
 */
using System;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobTemplateElementSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so no name can map to a property, and every call
            // throws ArgumentException naming the given parameter.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("GetAllFromJobTemplateElement");

            return cmd;
        }
    }
}
