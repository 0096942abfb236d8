/*
 * Supplies the command for the procedure that returns every sample spec. It takes no filter, and
 * its name mapper recognises no parameter names.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSampleSpecSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand
        ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not read, so the command carries no parameters.
            return db.GetStoredProcCommand("GetAllFromSampleSpec");
        }

        public String
        MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name throws here, so a validation error raised through this factory ends as
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
