/*
 * Turns rows from the GetAllFromJobCoal stored procedure into JobCoal objects, and builds the
 * command that returns those rows. The selection factory creates a command with no parameters. The
 * caller runs it and passes the reader, positioned on each row, to Construct, which copies up to
 * three columns into a new JobCoal.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromJobCoalFactory : IDomainObjectFactory<JobCoal>
    {
        public JobCoal Construct(IDataReader reader)
        {
            JobCoal jobCoal = new JobCoal();

            // read the data from the data reader, checking that they are not nulls
            int ordinalJobCoalID = reader.GetOrdinal("JobCoalID");
            // A NULL column is skipped, so the property keeps whatever value new JobCoal() gave
            // it; nothing is converted or defaulted here.
            if(reader.IsDBNull(ordinalJobCoalID) == false)
            {
                jobCoal.JobCoalID = reader.GetInt64(ordinalJobCoalID);
            }

            int ordinalJobMasterID = reader.GetOrdinal("JobMasterID");
            if(reader.IsDBNull(ordinalJobMasterID) == false)
            {
                jobCoal.JobMasterID = reader.GetInt64(ordinalJobMasterID);
            }

            int ordinalJobCoalDescription = reader.GetOrdinal("JobCoalDescription");
            if(reader.IsDBNull(ordinalJobCoalDescription) == false)
            {
                jobCoal.JobCoalDescription = reader.GetString(ordinalJobCoalDescription);
            }

            return jobCoal;
        }
    }

    internal sealed class GetAllFromJobCoalSelectionFactory
        : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobCoal");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The procedure takes no parameters, so every name is unknown here. The mapping always
            // throws ArgumentException, with the rejected name as the exception's parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
