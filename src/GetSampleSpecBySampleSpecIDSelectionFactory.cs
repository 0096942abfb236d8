/*
 * Builds the command for the procedure that fetches one sample spec by its 64-bit SampleSpecID. It
 * also maps that single parameter name back to the entity property when the database reports a
 * validation error.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleSpecBySampleSpecIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {

        public DbCommand
        ConstructSelectCommand(Database db, long SampleSpecID)
        {
            DbCommand command
            = db.GetStoredProcCommand("GetSampleSpecBySampleSpecID");

            // The parameter name must equal the one checked in the mapper below, so that an error
            // naming "SampleSpecID" maps to the property.
            db.AddInParameter(command, "SampleSpecID", DbType.Int64, SampleSpecID);

            return command;
        }

        public String
        MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is exact and case-sensitive, so "sampleSpecID" falls through and
            // throws.
            if (dbParameter == "SampleSpecID")
            {
                return "SampleSpecID";
            }

            // The format string is passed as the message and dbParameter as ArgumentException's
            // parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
