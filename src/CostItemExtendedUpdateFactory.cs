/*
 * Builds an Enterprise Library stored-procedure command that sends every field of a
 * CostItemExtended to UpdateCostItemExtended, and maps that procedure's parameter names back to
 * entity property names. ConstructUpdateCommand adds eighteen input parameters in a fixed order,
 * one per entity field. For each field it uses the overload that carries the entity value, or the
 * overload with no value when the string is null or the nullable has no value.
 * MapDbParameterToBusinessEntityProperty covers the same eighteen names, so adding or renaming a
 * parameter in one method means doing the same in the other. The factory holds no state, so one
 * instance can build any number of commands.
 */
using System;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Factory that supplies the Database command to update the DB with the data from a CostItemExtended.
	/// </summary>
	class CostItemExtendedUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CostItemExtended>
    {
        /// <summary>
		/// Constructs a CommandBuilder that calls the stored procedure UpdateCostItemExtended.
		/// </summary>
		/// <param name="db">The Database used to create parameters and stored procedure commands.</param>
		/// <param name="costItemExtended">The CostItemExtended whose data is used to build the command.</param>
		/// <returns>A windows.Database command to update update the CostItemExtended.</returns>
        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, CostItemExtended costItemExtended)
        {
            // Every parameter below is added by name, and each name must match a parameter
            // declared by UpdateCostItemExtended, because that is how the provider binds them to
            // the procedure call.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateCostItemExtended");
            // The ID is passed straight from the entity with no null or HasValue test, unlike
            // every field after it.
            db.AddInParameter(updateCommand, "costItemExtendedID", DbType.Int32, costItemExtended.CostItemExtendedID);
            // String fields are tested against null, while the decimal, int and DateTime fields
            // further down test HasValue. In both cases the three-argument AddInParameter overload
            // adds the parameter without an entity value, so every parameter name is still present
            // on the command.
            if (costItemExtended.CostCode == null)
            {
                db.AddInParameter(updateCommand, "costCode", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "costCode", DbType.String, costItemExtended.CostCode);
            }
            if (costItemExtended.BelongsTo == null)
            {
                db.AddInParameter(updateCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "belongsTo", DbType.String, costItemExtended.BelongsTo);
            }
            if (costItemExtended.RecordID == null)
            {
                db.AddInParameter(updateCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "recordID", DbType.String, costItemExtended.RecordID);
            }
            if (costItemExtended.CostDesc == null)
            {
                db.AddInParameter(updateCommand, "costDesc", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "costDesc", DbType.String, costItemExtended.CostDesc);
            }
            // From here the fields are nullable value types. A field without a value takes the
            // valueless branch instead of passing a null Nullable to the value overload.
            if (!costItemExtended.FromQty.HasValue)
            {
                db.AddInParameter(updateCommand, "fromQty", DbType.Decimal);
            }
            else
            {
                // A nullable with a value is boxed to its underlying decimal, so the parameter
                // holds the plain number. For example, FromQty = 12.50m gives a parameter value of
                // 12.50m, while FromQty = null takes the branch above and adds fromQty with no
                // value.
                db.AddInParameter(updateCommand, "fromQty", DbType.Decimal, costItemExtended.FromQty);
            }
            if (!costItemExtended.ToQty.HasValue)
            {
                db.AddInParameter(updateCommand, "toQty", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(updateCommand, "toQty", DbType.Decimal, costItemExtended.ToQty);
            }
            if (!costItemExtended.CostAmount.HasValue)
            {
                db.AddInParameter(updateCommand, "costAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(updateCommand, "costAmount", DbType.Decimal, costItemExtended.CostAmount);
            }
            if (!costItemExtended.PortionSize.HasValue)
            {
                db.AddInParameter(updateCommand, "portionSize", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(updateCommand, "portionSize", DbType.Decimal, costItemExtended.PortionSize);
            }
            if (!costItemExtended.MinCostAmount.HasValue)
            {
                db.AddInParameter(updateCommand, "minCostAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(updateCommand, "minCostAmount", DbType.Decimal, costItemExtended.MinCostAmount);
            }
            if (!costItemExtended.MaxCostAmount.HasValue)
            {
                db.AddInParameter(updateCommand, "maxCostAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(updateCommand, "maxCostAmount", DbType.Decimal, costItemExtended.MaxCostAmount);
            }
            // PriceByValueUnit, Sequence and Flags are declared as DbType.Int32. This matches the
            // GetInt32 reads that the reader factories in this document use for the same columns.
            if (!costItemExtended.PriceByValueUnit.HasValue)
            {
                db.AddInParameter(updateCommand, "priceByValueUnit", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "priceByValueUnit", DbType.Int32, costItemExtended.PriceByValueUnit);
            }
            if (!costItemExtended.Sequence.HasValue)
            {
                db.AddInParameter(updateCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequence", DbType.Int32, costItemExtended.Sequence);
            }
            if (!costItemExtended.Flags.HasValue)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, costItemExtended.Flags);
            }
            // The date fields pass through unchanged. This method sets no timestamps itself, so
            // CreatedOn and LastUpdatedOn carry whatever the caller left on the entity.
            if (!costItemExtended.CreatedOn.HasValue)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, costItemExtended.CreatedOn);
            }
            if (costItemExtended.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, costItemExtended.CreatedBy);
            }
            if (!costItemExtended.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, costItemExtended.LastUpdatedOn);
            }
            if (costItemExtended.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, costItemExtended.LastUpdatedBy);
            }

            // The command is returned unexecuted; running it against the database is left to the
            // caller.
            return updateCommand;
        }

        /// <summary>
        /// Maps the name of a CostItemExtended class property to the name of a 
        /// corresponding database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// <returns>A string that represents the name of the CostItemExtended class
        /// property that corresponds to the specified database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A C# string switch matches exactly and case-sensitively. For example, "costCode"
            // returns "CostCode", but "CostCode" falls to default and throws.
            switch (dbParameter)
            {
                case "costItemExtendedID":
                    return "CostItemExtendedID";
                case "costCode":
                    return "CostCode";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "costDesc":
                    return "CostDesc";
                case "fromQty":
                    return "FromQty";
                case "toQty":
                    return "ToQty";
                case "costAmount":
                    return "CostAmount";
                case "portionSize":
                    return "PortionSize";
                case "minCostAmount":
                    return "MinCostAmount";
                case "maxCostAmount":
                    return "MaxCostAmount";
                case "priceByValueUnit":
                    return "PriceByValueUnit";
                case "sequence":
                    return "Sequence";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    // Any unmatched name, including null, raises an ArgumentException. Its message
                    // comes from the GenericResources.InvalidParameterName resource and its
                    // ParamName is the unmatched name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
