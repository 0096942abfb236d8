/*
 * Turns a YardLocation entity into an InsertYardLocation stored procedure command, then copies the
 * generated key back onto the entity. ConstructInsertCommand must run first, because SetNewID
 * reads the yardLocationID output parameter. Only ConstructInsertCommand adds that parameter, and
 * it holds a value only after the command has executed. YardLocationRepository.Add also uses this
 * object to translate parameter names in validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class YardLocationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BusinessEntities.YardLocation>
    {
        #region Methods

        public YardLocationInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, BusinessEntities.YardLocation yardLocation)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertYardLocation");

            // For each nullable or reference field, a null value takes the overload that adds the
            // parameter without a value, and a set value is passed in. Both branches add the same
            // name and type, so the parameter is always present.
            if (yardLocation.Active == null) db.AddInParameter(cmd, "active", DbType.Boolean); else db.AddInParameter(cmd, "active", DbType.Boolean, yardLocation.Active);
            if (yardLocation.CreatedBy == null) db.AddInParameter(cmd, "createdBy", DbType.String); else db.AddInParameter(cmd, "createdBy", DbType.String, yardLocation.CreatedBy);
            if (yardLocation.CreatedOn == null) db.AddInParameter(cmd, "createdOn", DbType.DateTime); else db.AddInParameter(cmd, "createdOn", DbType.DateTime, yardLocation.CreatedOn);
            if (yardLocation.LastUpdatedBy == null) db.AddInParameter(cmd, "lastUpdatedBy", DbType.String); else db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, yardLocation.LastUpdatedBy);
            if (yardLocation.LastUpdatedOn == null) db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime); else db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, yardLocation.LastUpdatedOn);
            // LocationID and the output yardLocationID are added without a null check.
            db.AddInParameter(cmd, "locationID", DbType.Int32, yardLocation.LocationID);
            db.AddOutParameter(cmd, "yardLocationID", DbType.Int32, yardLocation.YardLocationID);
            if (yardLocation.YardLocationName == null) db.AddInParameter(cmd, "yardLocationName", DbType.String); else db.AddInParameter(cmd, "yardLocationName", DbType.String, yardLocation.YardLocationName);
            
            return cmd;
        }

        public void SetNewID(Database db, DbCommand command, BusinessEntities.YardLocation yardLocation)
        {
            // The cast succeeds only if the procedure set the output parameter to an integer. The
            // result overwrites whatever ID the entity carried before.
            int id = (int)db.GetParameterValue(command, "yardLocationID");
            yardLocation.YardLocationID = id;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps camelCase parameter names to the entity's PascalCase property names, for
            // example createdOn to CreatedOn. yardLocationID has no case here, so a validation
            // error naming it raises ArgumentException.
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
                case "yardLocationName":
                    return "YardLocationName";
                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
