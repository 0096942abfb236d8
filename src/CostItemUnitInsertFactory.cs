/*
 * Builds the InsertCostItemUnit stored-procedure command from a CostItemUnit, returns the
 * generated key to the entity, and maps procedure parameter names to entity property names.
 * CostItemUnitRepository.Add hands an instance to the base repository's Add. On a SqlException it
 * passes that same instance to HandleSqlException, which uses it as the name mapper. SetNewID
 * depends on the costItemUnitID output parameter added in ConstructInsertCommand, so it belongs
 * after that command has run.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;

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

    internal sealed class CostItemUnitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CostItemUnit>
    {
        #region IInsertFactory<CostItemUnit> Members

        /// <summary>
        /// Active is added directly with no null branch. The audit and text fields keep the
        /// null-or-value pattern, so each parameter is added whether or not its value is set.
        /// </summary>
        public DbCommand ConstructInsertCommand(
            Database db,
            CostItemUnit costItemUnit)
        {
            DbCommand command = db.GetStoredProcCommand("InsertCostItemUnit");

            db.AddInParameter(command, "active", System.Data.DbType.Boolean, costItemUnit.Active);
            // The key is an output parameter that the procedure fills and SetNewID reads back. The
            // entity's current CostItemUnitID is not sent as an input.
            db.AddOutParameter(command, "costItemUnitID", System.Data.DbType.Int32, costItemUnit.CostItemUnitID);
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

            // LocationID is added without a null check, typed Int32.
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

            // Returned unexecuted; executing it is up to the caller.
            return command;
        }

        #endregion

        public void SetNewID(Database db, DbCommand command, CostItemUnit costItemUnit)
        {
            // Unboxes the output value as Int32. This is valid only after the command has executed
            // and the procedure has set costItemUnitID.
            int newID = (int)db.GetParameterValue(command, "costItemUnitID");
            costItemUnit.CostItemUnitID = newID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each of the eight input parameter names from camelCase to its property, for
            // example "unitAbbreviation" to "UnitAbbreviation". Matching is exact and
            // case-sensitive.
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

                // Unknown names raise ArgumentException with the name as ParamName. When called
                // from HandleSqlException, this exception propagates in place of a
                // RepositoryValidationException.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                                                              Generic.GenericResources.InvalidParameterName), 
                                                              dbParameter);
            }
        }
    }
}
