using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="TrackingProcessInsertFactory"/> type.
    /// </summary>
    internal sealed class TrackingProcessInsertFactory :
       IDbToBusinessEntityNameMapper,
       IInsertFactory<BusinessEntities.TrackingProcess>
    {
        /// <summary>
        /// Creates an instance of <see cref="TrackingProcessInsertFactory"/> .
        /// </summary>
        public TrackingProcessInsertFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="trackingProcess">Business Entity</param>

        public DbCommand ConstructInsertCommand(Database db, BusinessEntities.TrackingProcess trackingProcess)
        {
            // The parameters sent here must stay in step with the mapper below, which decodes
            // validation errors raised by this procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertTrackingProcess");
            
            	db.AddInParameter(
            	    dbCommand,
            	    "processTypeID",
            	    DbType.Int32,
            	    trackingProcess.ProcessTypeID);
            	// SetNewID reads this same parameter back after execution, so it must keep this
            	// name; the new identity comes back through it.
            	db.AddOutParameter(
            	    dbCommand,
            	    "trackingProcessID",
            	    DbType.Int32,
            	    4);
            	// A null name is added without a value, so the database receives no name value
            	// rather than a C# null.
            	if (trackingProcess.TrackingProcessName == null)
            	{
            	    db.AddInParameter(
            	        dbCommand,
            	        "trackingProcessName",
            	        DbType.String);
            	}
            	else
            	{
            	    db.AddInParameter(
            	        dbCommand,
            	        "trackingProcessName",
            	        DbType.String,
            	        trackingProcess.TrackingProcessName);
            	}
            
            return dbCommand;
        }

        /// <summary>
        /// Sets the new identity to the inserted entity.
        /// </summary>
        /// <param name="db">Database that holds the entity.</param>
        /// <param name="command">Command that was executed for adding
        /// the entity.</param>
        /// <param name="trackingProcess">Inserted entity whose identity
        /// contains the new identity.</param>
        public void SetNewID(Database db, DbCommand command, BusinessEntities.TrackingProcess trackingProcess)
        {
            // The cast is a direct unbox, so it throws if the procedure leaves the parameter as
            // DBNull or returns a non-Int32 value.
            int parameterValue = (int) db.GetParameterValue(command, "trackingProcessID");
            trackingProcess.TrackingProcessID = parameterValue;
        }

        /// <summary>
        /// Maps a parameter name in the storage to
        /// a property name in the business entity.
        /// </summary>
        /// <param name="dbParameter">Parameter name in the database.</param>
        /// <returns>
        /// Name of the corresponding property 
        /// in the business entity.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only processTypeID and trackingProcessName can be named in insert validation errors;
            // any other name throws.
            switch (dbParameter)
            {
                case "processTypeID":
                    return "ProcessTypeID";
                case "trackingProcessName":
                    return "TrackingProcessName";
                default:
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] {}),
                        dbParameter);
            }
        }
    }
}
