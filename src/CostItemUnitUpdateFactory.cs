namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data.Common;
    using System;

    using BraveNor.LIMS.DAL.BusinessEntities;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE FILE
    // -- REGION Code Generation: User Added Usings with Begin/End Region Tags -- DO NOT MODIFY
    #region Code Generation: User Added Usings with Begin/End Region Tags

    // -- ENDREGION
    #endregion

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE REGION
    // -- REGION Code Generation: Code Change Log -- DO NOT MODIFY
    #region Code Generation: Code Change Log

    // -- ENDREGION
    #endregion

    internal class CostItemUnitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CostItemUnit>
    {
        /// <summary>
        /// Holds no state, so a new instance per call is enough.
        /// </summary>
        public CostItemUnitUpdateFactory()
        {
        }

        #region IUpdateFactory<CostItemUnit> Members

        /// <summary> 
        /// This function updates a <see cref="CostItemUnit"/> record in the database
        /// </summary>
        /// <param name="db"> database that is needed to add paramenter </param>
        /// <param name="costItemUnit"> a <see cref="CostItemUnit"/> object </param>
        /// <returns> A <see cref="DbCommand"/> object which holds the update command </returns>
        public DbCommand ConstructUpdateCommand(
            Database db,
            CostItemUnit costItemUnit)
        {
            // Every column, including the created fields, is sent back to the procedure. Whether
            // the procedure overwrites them is decided in the database.
            DbCommand command = db.GetStoredProcCommand("UpdateCostItemUnit");

            db.AddInParameter(command, "active", System.Data.DbType.Boolean, costItemUnit.Active);
            // Here the key is an input parameter and picks the row to update, unlike the output
            // parameter used on insert.
            db.AddInParameter(command, "costItemUnitID", System.Data.DbType.Int32, costItemUnit.CostItemUnitID);
            // Null strings and dates are still added as explicit null parameters, so the parameter
            // list stays fixed.
            if (costItemUnit.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String, costItemUnit.CreatedBy);
            }

            if (costItemUnit.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, costItemUnit.CreatedOn);
            }

            if (costItemUnit.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, costItemUnit.LastUpdatedBy);
            }

            if (costItemUnit.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, costItemUnit.LastUpdatedOn);
            }

            // LocationID and Active are passed without null checks.
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, costItemUnit.LocationID);
            if (costItemUnit.UnitAbbreviation == null)
            {
                db.AddInParameter(command, "unitAbbreviation", System.Data.DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "unitAbbreviation", System.Data.DbType.String, costItemUnit.UnitAbbreviation);
            }

            if (costItemUnit.UnitName == null)
            {
                db.AddInParameter(command, "unitName", System.Data.DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "unitName", System.Data.DbType.String, costItemUnit.UnitName);
            }

            return command;
        }

        #endregion

        // this should remain apart of the factory

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names here must match the parameters added above so that validation errors map to
            // properties. Unknown names throw ArgumentException, which reaches the caller
            // uncaught.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                    
                // Included because the update sends the key as an input, so the procedure may
                // report errors against it.
                case "costItemUnitID":
                    return "CostItemUnitID";
                    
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

                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                                                              Generic.GenericResources.InvalidParameterName), 
                                                              dbParameter);
            }
        }

        #endregion

        // -- REGION Code Generation: Custom Region -- DO NOT MODIFY
        #region Code Generation: Custom Region
        // -- ENDREGION
        #endregion
    }
}
