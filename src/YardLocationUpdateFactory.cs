/*
 * Turns an existing YardLocation entity into an UpdateYardLocation stored procedure command, and
 * maps its parameter names back to entity property names. YardLocationRepository.Save builds one
 * per call and passes it to the base Save. On a SqlException it passes the same object to
 * HandleSqlException for validation messages. The parameters match the insert factory's, except
 * that yardLocationID is an input that identifies the row rather than an output.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class YardLocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BusinessEntities.YardLocation>
    {
        #region Methods

        public YardLocationUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.YardLocation yardLocation)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateYardLocation");

            // A null field adds the parameter with no value, and a set field passes its value, so
            // every parameter is always present on the command.
            if (yardLocation.Active == null) db.AddInParameter(cmd, "active", DbType.Boolean); else db.AddInParameter(cmd, "active", DbType.Boolean, yardLocation.Active);
            if (yardLocation.CreatedBy == null) db.AddInParameter(cmd, "createdBy", DbType.String); else db.AddInParameter(cmd, "createdBy", DbType.String, yardLocation.CreatedBy);
            if (yardLocation.CreatedOn == null) db.AddInParameter(cmd, "createdOn", DbType.DateTime); else db.AddInParameter(cmd, "createdOn", DbType.DateTime, yardLocation.CreatedOn);
            if (yardLocation.LastUpdatedBy == null) db.AddInParameter(cmd, "lastUpdatedBy", DbType.String); else db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, yardLocation.LastUpdatedBy);
            if (yardLocation.LastUpdatedOn == null) db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime); else db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, yardLocation.LastUpdatedOn);
            db.AddInParameter(cmd, "locationID", DbType.Int32, yardLocation.LocationID);
            // The row is identified by the entity's current YardLocationID, such as one filled in
            // by YardLocationInsertFactory.SetNewID after an insert.
            db.AddInParameter(cmd, "yardLocationID", DbType.Int32, yardLocation.YardLocationID);
            if (yardLocation.YardLocationName == null) db.AddInParameter(cmd, "yardLocationName", DbType.String); else db.AddInParameter(cmd, "yardLocationName", DbType.String, yardLocation.YardLocationName);
            
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the insert mapper, this one also knows yardLocationID, so all eight
            // parameters added above map to PascalCase properties. Any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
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
                case "yardLocationID":
                    return "YardLocationID";
                case "yardLocationName":
                    return "YardLocationName";
                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
