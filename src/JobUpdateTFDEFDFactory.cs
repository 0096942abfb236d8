/*
 * Builds the command that runs the UpdateJobTFDEFD stored procedure for one job, taking all values
 * from a JobUpdateTFDEFDIdentity. It also maps that procedure's parameter names to property names
 * for validation errors. It is written against the delete-factory interface, so it is passed
 * wherever an IDeleteFactory of that identity type is expected, even though the procedure it names
 * is an update.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class JobUpdateTFDEFDFactory : IDeleteFactory<JobUpdateTFDEFDIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructDeleteCommand(Database db, JobUpdateTFDEFDIdentity domainObject)
        {
            // All nine values are sent as inputs and no output parameter is declared, so nothing
            // is read back from the procedure.
            DbCommand command = db.GetStoredProcCommand(StoredProcedureNames.UpdateJobTFDEFD);
            db.AddInParameter(command, DatabaseParameterNames.JobID, DbType.Int32, domainObject.JobID);
            db.AddInParameter(command, DatabaseParameterNames.LocationID, DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, DatabaseParameterNames.ClientID, DbType.Int32, domainObject.ClientID);           
            db.AddInParameter(command, DatabaseParameterNames.ClientAddressID, DbType.Int32, domainObject.ClientAddressID);                        
            db.AddInParameter(command, DatabaseParameterNames.SiteID, DbType.Int32, domainObject.SiteID);
            // Nullable day counts, priority, address, site and date values that have no value
            // reach AddInParameter as null.
            db.AddInParameter(command, DatabaseParameterNames.TargetDaysToFinish, DbType.Int32, domainObject.TargetDaysToFinish);
            db.AddInParameter(command, DatabaseParameterNames.EstimatedDaysToFinish, DbType.Int32, domainObject.EstimatedDaysToFinish);
            db.AddInParameter(command, DatabaseParameterNames.ProductionListPriority, DbType.Int32, domainObject.ProductionListPriority);            
            db.AddInParameter(command, DatabaseParameterNames.DateReceived, DbType.DateTime, domainObject.DateReceived);

            return command;
        }

        /// <summary>
        /// The returned names do not always match the parameter's spelling: several come back
        /// starting with a lower-case letter. An unknown name throws a plain ArgumentException
        /// whose message is the name itself.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case DatabaseParameterNames.JobID:
                    return "JobID";
                case DatabaseParameterNames.LocationID:
                    return "LocationID";
                case DatabaseParameterNames.ClientID:
                    return "clientID";
                case DatabaseParameterNames.ClientAddressID:
                    return "clientAddressID";
                case DatabaseParameterNames.SiteID:
                    return "siteID";
                case DatabaseParameterNames.TargetDaysToFinish:
                    return "TargetDaysToFinish";
                case DatabaseParameterNames.EstimatedDaysToFinish:
                    return "EstimatedDaysToFinish";
                case DatabaseParameterNames.ProductionListPriority:
                    return "productionListPriority";
                case DatabaseParameterNames.DateReceived:
                    return "dateReceived";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
