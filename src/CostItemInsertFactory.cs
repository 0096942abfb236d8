/*
 * Builds the InsertCostItem stored-procedure command from a CostItem, writes the database-assigned
 * key back onto the entity, and translates the procedure's parameter names into entity property
 * names. ConstructInsertCommand adds one parameter per CostItem property. The only output
 * parameter is costItemID. SetNewID reads that output back, so it has a value to read only after
 * the command built here has been executed. MapDbParameterToBusinessEntityProperty serves error
 * handling like CostItemUnitRepository.HandleSqlException, where a parameter name taken from a
 * validation message is turned into the property name reported to callers.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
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

    /// <summary>
    /// CostItem Insert Factory Class.
    /// </summary>
    internal sealed class CostItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CostItem>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CostItemInsertFactory()
        {
        }

        #region IInsertFactory<CostItem> Members

        /// <summary>
        /// Construct CostItem insert command.
        /// </summary>
        /// <param name="db">Database context.</param>
        /// <param name="costItem">An instance of CostItem.</param>
        /// <returns>
        ///     <see cref="DbCommand"/>
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, CostItem costItem)
        {
            // Parameters are matched to InsertCostItem by name, not position. Each name here must
            // agree with the procedure's parameter and with a case in
            // MapDbParameterToBusinessEntityProperty below, or validation errors naming it cannot
            // be translated.
            DbCommand command;
            command = db.GetStoredProcCommand("InsertCostItem");
            // Each nullable-looking property gets its own branch. A missing value is added as null
            // and a present one as the property value, so the parameter is added in both cases and
            // the procedure never sees a shorter parameter list.
            if (costItem.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean, null);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, costItem.Active);
            }
            // CostAmount is added with no null check and typed as Currency. CostItemCategoryID,
            // CostItemUnitID and LocationID below are likewise passed straight through.
            db.AddInParameter(command, "costAmount", DbType.Currency, costItem.CostAmount);
            if (costItem.CostCode == null)
            {
                db.AddInParameter(command, "costCode", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "costCode", DbType.String, costItem.CostCode);
            }

            if (costItem.CostDesc == null)
            {
                db.AddInParameter(command, "costDesc", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "costDesc", DbType.String, costItem.CostDesc);
            }

            db.AddInParameter(command, "costItemCategoryID", DbType.Int32, costItem.CostItemCategoryID);
            // costItemID is the one output parameter. The procedure supplies the new key here, and
            // SetNewID reads it back once the command has run.
            db.AddOutParameter(command, "costItemID", DbType.Int32, costItem.CostItemID);
            db.AddInParameter(command, "costItemUnitID", DbType.Int32, costItem.CostItemUnitID);
            // Audit values are copied exactly as the caller set them. This factory fills in no
            // user name or timestamp itself, so a null CreatedBy or CreatedOn reaches the
            // procedure as null.
            if (costItem.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, costItem.CreatedBy);
            }

            if (costItem.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, costItem.CreatedOn);
            }

            if (costItem.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, costItem.LastUpdatedBy);
            }

            if (costItem.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, costItem.LastUpdatedOn);
            }

            db.AddInParameter(command, "locationID", DbType.Int32, costItem.LocationID);
            // ObjectKey, ObjectType, ObjectVal and the text fields that follow all use the same
            // null-or-value pattern. A new column added here needs the same branch plus a matching
            // case in the mapper.
            if (costItem.ObjectKey == null)
            {
                db.AddInParameter(command, "objectKey", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "objectKey", DbType.String, costItem.ObjectKey);
            }

            if (costItem.ObjectType == null)
            {
                db.AddInParameter(command, "objectType", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "objectType", DbType.String, costItem.ObjectType);
            }

            if (costItem.ObjectVal == null)
            {
                db.AddInParameter(command, "objectVal", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "objectVal", DbType.String, costItem.ObjectVal);
            }

            // Flags is typed Int32, unlike the string fields around it. The null test still
            // decides between a null parameter and the value.
            if (costItem.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, costItem.Flags);
            }

            if (costItem.FlexItemNo == null)
            {
                db.AddInParameter(command, "flexItemNo", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "flexItemNo", DbType.String, costItem.FlexItemNo);
            }

            if (costItem.AdditionalDesc == null)
            {
                db.AddInParameter(command, "additionalDesc", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "additionalDesc", DbType.String, costItem.AdditionalDesc);
            }

            if (costItem.QuoteDesc == null)
            {
                db.AddInParameter(command, "quoteDesc", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "quoteDesc", DbType.String, costItem.QuoteDesc);
            }

            if (costItem.QuoteAdditionalDesc == null)
            {
                db.AddInParameter(command, "quoteAdditionalDesc", DbType.String, null);
            }
            else
            {
                db.AddInParameter(command, "quoteAdditionalDesc", DbType.String, costItem.QuoteAdditionalDesc);
            }

            // The command is returned unexecuted. Running it, and calling SetNewID afterwards on
            // the same command and entity, is left to the caller.
            return command;
        }

        #endregion

        /// <summary>
        /// Set new CostItem ID.
        /// </summary>
        /// <param name="db">Database context.</param>
        /// <param name="command">DbCommand</param>
        /// <param name="costItem">CostItem instance.</param>
        public void SetNewID(Database db, DbCommand command, CostItem costItem)
        {
            // Reads the costItemID output value the procedure set. The unboxing cast needs an
            // Int32 there, so this works only after the command has executed and the procedure has
            // assigned the key.
            int newID = (int)db.GetParameterValue(command, "costItemID");
            // Writing the key back lets the caller go on using the same CostItem instance as the
            // inserted row, for example for a later update or delete by ID.
            costItem.CostItemID = newID;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Map database to business entity property.
        /// </summary>
        /// <param name="dbParameter">Database property name.</param>
        /// <returns>
        ///     <see cref="string"/>
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each InsertCostItem parameter name to its CostItem property, for example
            // "costItemCategoryID" to "CostItemCategoryID". The switch compares strings exactly
            // and case-sensitively, so "CostCode" with a capital C falls through to the default.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "costAmount":
                    return "CostAmount";
                case "costCode":
                    return "CostCode";
                case "costDesc":
                    return "CostDesc";
                case "costItemCategoryID":
                    return "CostItemCategoryID";
                // costItemID is mapped too, even though it is an output parameter, so an error
                // message naming it still resolves to CostItemID.
                case "costItemID":
                    return "CostItemID";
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
                case "objectKey":
                    return "ObjectKey";
                case "objectType":
                    return "ObjectType";
                case "objectVal":
                    return "ObjectVal";
                case "flags":
                    return "Flags";
                case "flexItemNo":
                    return "FlexItemNo";
                case "additionalDesc":
                    return "AdditionalDesc";
                case "quoteDesc":
                    return "QuoteDesc";
                case "quoteAdditionalDesc":
                    return "QuoteAdditionalDesc";
                default:
                    // Any other name, null included, raises ArgumentException with the
                    // unrecognised name as its ParamName. The message text comes from the shared
                    // InvalidParameterName resource.
                    throw new ArgumentException(
                    string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), 
                                                                             dbParameter);
            }
        }

        #endregion
    }
}
