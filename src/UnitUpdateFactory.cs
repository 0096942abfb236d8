using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database command for the UpdateUnit stored proc.
    /// </summary>
    internal class UnitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Unit>
    {

        #region Public methods

        /// <summary>
        /// Constructs the update database command for the Unit business object.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance that holds the <see cref="DbCommand"/> instance.
        /// </param>
        /// <param name="unit">
        /// The Unit object to update.
        /// </param>
        /// <returns>
        /// A <see cref="DbCommand"/> instance.
        /// </returns>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Unit unit)
		{
            // Unlike insert, unitID is an input here and identifies the row to change.
            const string DB_NAME = "UpdateUnit";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);
                
            // Active and LocationID are passed straight through, so a null in either goes to the
            // parameter value as it stands.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, unit.Active);
             
            if (unit.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, unit.CreatedBy);
             
            if (unit.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, unit.CreatedOn);
             
            if (unit.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, unit.LastUpdatedBy);

             
            if (unit.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, unit.LastUpdatedOn);
                 
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, unit.LocationID);

             
            if (unit.UnitAbbreviation == null)
                db.AddInParameter(dbCommand, "unitAbbreviation", DbType.String);
            else
                db.AddInParameter(dbCommand, "unitAbbreviation", DbType.String, unit.UnitAbbreviation);
                 
            // The procedure relies on this key; a value with no matching row is left for the
            // procedure to report.
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, unit.UnitID);

             
            if (unit.UnitName == null)
                db.AddInParameter(dbCommand, "unitName", DbType.String);
            else
                db.AddInParameter(dbCommand, "unitName", DbType.String, unit.UnitName);

             
            if (unit.UnitTypeID == null)
                db.AddInParameter(dbCommand, "unitTypeID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "unitTypeID", DbType.Int32, unit.UnitTypeID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database update parameters to their corresponding business entity properties.
        /// </summary>
        /// <param name="dbParameter">
        /// The database update parameter to map to its corresponding business entity property.
        /// </param>
        /// <returns>
        /// The business entity property that corresponds to the database update parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Includes unitID, since an update validation error may concern the key being changed.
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

                case "unitAbbreviation":
                    return "UnitAbbreviation";

                case "unitID":
                    return "UnitID";

                case "unitName":
                    return "UnitName";

                case "unitTypeID":
                    return "UnitTypeID";

                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }

        #endregion
    }
}
