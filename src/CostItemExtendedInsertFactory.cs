/*
 * Turns a CostItemExtended into the InsertCostItemExtended stored procedure command and reads back
 * the identifier the procedure returns. It also maps procedure parameter names to entity property
 * names for validation errors. CostItemExtendedRepository.Add creates one instance and passes it
 * both to the base Add and to HandleSqlException. ConstructInsertCommand has to come first,
 * because SetNewID reads the output parameter from that same command after it has run. Every field
 * except the ID is sent as an input, and the ID comes back only as an output.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.Resources;

namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class CostItemExtendedInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CostItemExtended>
    {
        
        public CostItemExtendedInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, CostItemExtended costItemExtended)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertCostItemExtended");
            // A null string field is added through the overload without a value, so the parameter
            // still exists on the command when the entity has nothing to send.
            if (costItemExtended.CostCode == null)
            {
                db.AddInParameter(dbCommand, "costCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "costCode", DbType.String, costItemExtended.CostCode);
            }
            if (costItemExtended.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, costItemExtended.BelongsTo);
            }
            if (costItemExtended.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, costItemExtended.RecordID);
            }
            if (costItemExtended.CostDesc == null)
            {
                db.AddInParameter(dbCommand, "costDesc", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "costDesc", DbType.String, costItemExtended.CostDesc);
            }
            // The decimal and integer fields are nullable, so HasValue picks the overload; a value
            // of zero is sent as zero, not left empty.
            if (!costItemExtended.FromQty.HasValue)
            {
                db.AddInParameter(dbCommand, "fromQty", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "fromQty", DbType.Decimal, costItemExtended.FromQty);
            }
            if (!costItemExtended.ToQty.HasValue)
            {
                db.AddInParameter(dbCommand, "toQty", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "toQty", DbType.Decimal, costItemExtended.ToQty);
            }
            if (!costItemExtended.CostAmount.HasValue)
            {
                db.AddInParameter(dbCommand, "costAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "costAmount", DbType.Decimal, costItemExtended.CostAmount);
            }
            if (!costItemExtended.PortionSize.HasValue)
            {
                db.AddInParameter(dbCommand, "portionSize", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "portionSize", DbType.Decimal, costItemExtended.PortionSize);
            }
            if (!costItemExtended.MinCostAmount.HasValue)
            {
                db.AddInParameter(dbCommand, "minCostAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "minCostAmount", DbType.Decimal, costItemExtended.MinCostAmount);
            }
            if (!costItemExtended.MaxCostAmount.HasValue)
            {
                db.AddInParameter(dbCommand, "maxCostAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxCostAmount", DbType.Decimal, costItemExtended.MaxCostAmount);
            }
            // PriceByValueUnit, Sequence and Flags go out as Int32, while the quantity and amount
            // fields above go out as Decimal.
            if (!costItemExtended.PriceByValueUnit.HasValue)
            {
                db.AddInParameter(dbCommand, "priceByValueUnit", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "priceByValueUnit", DbType.Int32, costItemExtended.PriceByValueUnit);
            }
            if (!costItemExtended.Sequence.HasValue)
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32, costItemExtended.Sequence);
            }
            if (!costItemExtended.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, costItemExtended.Flags);
            }
            // CreatedOn and LastUpdatedOn are sent exactly as the caller set them; this factory
            // adds no timestamps of its own.
            if (!costItemExtended.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, costItemExtended.CreatedOn);
            }
            if (costItemExtended.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, costItemExtended.CreatedBy);
            }
            if (!costItemExtended.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, costItemExtended.LastUpdatedOn);
            }
            if (costItemExtended.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, costItemExtended.LastUpdatedBy);
            }
            // The new identifier comes back through this Int32 output parameter, whose size is 4
            // bytes.
            db.AddOutParameter(dbCommand, "costItemExtendedID", DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// Copies the returned identifier onto the entity so the caller's object holds its new key;
        /// the cast to int requires the parameter to contain an integer.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, CostItemExtended costItemExtended)
        {
			var costItemExtendedIDCookie = (int)db.GetParameterValue(command, "CostItemExtendedID");
            costItemExtended.CostItemExtendedID = costItemExtendedIDCookie;
		}

        #region IDBParameterNameToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each procedure parameter name in a validation error to the CostItemExtended
        /// property with the same spelling and a capital first letter, e.g. 'minCostAmount' gives
        /// 'MinCostAmount'. The lookup is case-sensitive.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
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
                    // Any unlisted name throws ArgumentException with the unknown name as the
                    // parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
