/*
 * Builds the UpdatePulverizer command from a Pulverizer's current values. When a validation error
 * is raised, it maps the procedure's parameter names back to property names. Nine input parameters
 * are added and the mapper has a case for each, so every name this command carries can be
 * translated.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike the insert and delete factories, this class is not sealed. It holds no state, so the
    /// repository can create a new one for each Save.
    /// </summary>
    internal class PulverizerUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Pulverizer>
    {

        public PulverizerUpdateFactory() {}

        /// <summary>
        /// The parameter set matches the insert command, except that pulverizerID is an input here
        /// rather than an output.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Pulverizer pulverizer)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePulverizer");
            // A null property still adds its parameter, through the overload that takes no value,
            // so the procedure receives every parameter on each call. A set value is passed as
            // given.
            if(pulverizer.Active == null)
            { 
               db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "active", DbType.Boolean, pulverizer.Active);
            }
	        // pulverizerID and locationID are sent exactly as the object holds them, with no null
	        // check.
	        db.AddInParameter( dbCommand, "pulverizerID", DbType.Int32, pulverizer.PulverizerID );
            if(pulverizer.PulverizerName == null)
            { 
               db.AddInParameter(dbCommand, "pulverizerName", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "pulverizerName", DbType.String, pulverizer.PulverizerName);
            }
            if(pulverizer.PulverizerDescription == null)
            { 
               db.AddInParameter(dbCommand, "pulverizerDescription", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "pulverizerDescription", DbType.String, pulverizer.PulverizerDescription);
            }
            if(pulverizer.CreatedBy == null)
            { 
               db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "createdBy", DbType.String, pulverizer.CreatedBy);
            }
            if(pulverizer.CreatedOn == null)
            { 
               db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, pulverizer.CreatedOn);
            }
            if(pulverizer.LastUpdatedBy == null)
            { 
               db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, pulverizer.LastUpdatedBy);
            }
            if(pulverizer.LastUpdatedOn == null)
            { 
               db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, pulverizer.LastUpdatedOn);
            }
	        db.AddInParameter( dbCommand, "locationID", DbType.Int32, pulverizer.LocationID );
            return dbCommand;
        }

        /// <summary>
        /// The delete and ID-lookup factories return "pulverizerID" unchanged, but this mapper
        /// capitalises it to "PulverizerID" like the other properties. For example, "lastUpdatedOn"
        /// becomes "LastUpdatedOn", while an unknown name such as "portNo" throws
        /// ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch(dbParameter)
            {
                case "active":
                    return "Active";
                case "pulverizerID":
                    return "PulverizerID";
                case "pulverizerName":
                    return "PulverizerName";
                case "pulverizerDescription":
                    return "PulverizerDescription";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
