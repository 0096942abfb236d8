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
    /// This class has the definition of the <see cref="TrackingProcessUpdateFactory"/> type.
    /// </summary>
    internal class TrackingProcessUpdateFactory : 
        IDbToBusinessEntityNameMapper,
        IUpdateFactory<BusinessEntities.TrackingProcess>
    {
        /// <summary>
        /// Creates an instance of <see cref="TrackingProcessUpdateFactory"/> .
        /// </summary>
        public TrackingProcessUpdateFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="trackingProcess">Business object.</param>

        public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.TrackingProcess trackingProcess)
        {
            // This builds the same parameter set as the insert factory, so the two must change
            // together.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateTrackingProcess");
            
            	db.AddInParameter(
            	    dbCommand,
            	    "processTypeID",
            	    DbType.Int32,
            	    trackingProcess.ProcessTypeID);
            	db.AddInParameter(
            	    dbCommand,
            	    "trackingProcessID",
            	    DbType.Int32,
            	    trackingProcess.TrackingProcessID);
            	// A null name is added without a value, which avoids passing a C# null as the
            	// parameter value.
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
            // Unlike the insert mapper, this one also maps trackingProcessID, since an update can
            // fail validation on the identity.
            switch (dbParameter)
            {
                case "processTypeID":
                    return "ProcessTypeID";
                case "trackingProcessID":
                    return "TrackingProcessID";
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
