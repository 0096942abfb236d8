using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database command for the InsertUnit stored proc.
    /// </summary>
    internal sealed class UnitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.Unit>
    {

        #region Public methods

        /// <summary>
        /// Constructs the insert database command for the Unit business object.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance that holds the <see cref="DbCommand"/> instance.
        /// </param>
        /// <param name="unit">
        /// The Unit object to insert.
        /// </param>
        /// <returns>
        /// A <see cref="DbCommand"/> instance.
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Unit unit)
        {
            // Nullable or reference members are sent as typed parameters with no value when null,
            // so the procedure receives NULL; Active and LocationID are always passed as given.
            const string DB_NAME = "InsertUnit";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);
                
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
             
            // unitID is an output parameter; the database assigns the new key and SetNewID reads
            // it back after the insert runs.
            db.AddOutParameter(dbCommand, "unitID", DbType.Int32, unit.UnitID);

             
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

        #region IInsertFactory<Unit> Members

        /// <summary>
        /// Sets the unit's newly assigned id into the supplied item.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The insert command.</param>
        /// <param name="unit">The specific item instance.</param>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.Unit unit)
        {
            // The cast assumes the procedure always sets unitID; if it is left NULL the value is
            // DBNull and the cast throws.
            unit.UnitID = (int)db.GetParameterValue(command, "unitID");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database insert parameters to their corresponding business entity properties.
        /// </summary>
        /// <param name="dbParameter">
        /// The database insert parameter to map to its corresponding business entity property.
        /// </param>
        /// <returns>
        /// The business entity property that corresponds to the database insert parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys must be the exact parameter names the procedure puts before the colon in a
            // validation message; unitID is absent because callers never supply it on insert.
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
