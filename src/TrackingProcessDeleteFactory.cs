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
    /// This class has the definition of the <see cref="TrackingProcessDeleteFactory"/> type.
    /// </summary>
    internal sealed class TrackingProcessDeleteFactory :
       IDeleteFactory<int>,
       IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates an instance of <see cref="TrackingProcessDeleteFactory"/> .
        /// </summary>
        public TrackingProcessDeleteFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="trackingProcessID">Tracking Process identity.</param>

        public DbCommand ConstructDeleteCommand(Database db, int trackingProcessID)
        {
            // Deletion is by identity only; this command carries no concurrency token.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteTrackingProcess");
            
            	// The parameter name must match the one named in validation messages from the
            	// procedure, which is mapped below.
            	db.AddInParameter(
            	    dbCommand,
            	    "trackingProcessID",
            	    DbType.Int32,
            	    trackingProcessID);
            
            return dbCommand;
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
            // The returned name keeps the lower-case form of the database parameter rather than
            // the entity property name.
            switch (dbParameter)
            {
                case "trackingProcessID":
                    return "trackingProcessID";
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
