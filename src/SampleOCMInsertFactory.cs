/*
 * Builds the stored-procedure command that inserts one SampleOCM record, copying each of the
 * entity's fields into an input parameter, and afterwards writes a key read from the executed
 * command back into the entity. ConstructInsertCommand returns the command without running it, and
 * SetNewID expects that same command after it has been executed.
 * MapDbParameterToBusinessEntityProperty turns the camel-case parameter names used here into the
 * entity's property names, so a database error that names a parameter can be reported against a
 * property. The two lists are kept in step: every parameter name added to the command has a
 * matching case in the switch, in the same order.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Insert Factory class for
    /// <see cref="SampleOCM">
    /// </see>
    /// Object
    /// </summary>
    internal sealed class SampleOCMInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleOCM>
    {
        #region Constructor
        /// <summary>
        /// Constructor for the factory
        /// </summary>
        public SampleOCMInsertFactory() { }

        #endregion

        #region IInsertFactory Members

        /// <summary>
        /// This method will construct an instance of DbCommand using the passed in arguments.
        /// </summary>
        /// <param name="db">Database instance.</param> 
        /// <param name="sampleOCM">SampleOCM whose persistent state is 
        /// being held by this Factory.</param>
        /// <returns>DbCommand returned based on the underlying database.</returns>      
        public DbCommand ConstructInsertCommand(Database db, SampleOCM sampleOCM)
        {
            // Mapping code to call stored procedure for the 
            // Insert operation
            DbCommand command = db.GetStoredProcCommand("InsertSampleOCM");


            // The key is the only field sent without a null check, as Int64. A null sampleOCM
            // fails here with NullReferenceException before any parameter is added.
            db.AddInParameter(command, "sampleID", DbType.Int64, sampleOCM.SampleID);
            // Each remaining field follows one pattern. When the field has no value, the
            // three-argument AddInParameter overload declares the parameter with its DbType but no
            // value. Otherwise the four-argument overload supplies the value. Either way the
            // command always carries the same parameter set, whichever fields are empty.
            if (sampleOCM.CollantType == null)
            {
                // The name collantType is spelled exactly as in the mapper's case below. Renaming
                // it here means renaming that case too, in both branches.
                db.AddInParameter(command, "collantType", DbType.String);
            }
            else
            {
                // An empty string is not null, so it takes this branch and is sent as an actual
                // empty value rather than left without one.
                db.AddInParameter(command, "collantType", DbType.String, sampleOCM.CollantType);
            }
            // PowerRating, VoltageRating and Rating all go as DbType.String. The factory does no
            // parsing or validation, so any text the entity holds is passed through unchanged.
            if (sampleOCM.PowerRating == null)
            {
                db.AddInParameter(command, "powerRating", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "powerRating", DbType.String, sampleOCM.PowerRating);
            }
            if (sampleOCM.VoltageRating == null)
            {
                db.AddInParameter(command, "voltageRating", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "voltageRating", DbType.String, sampleOCM.VoltageRating);
            }
            if (sampleOCM.Rating == null)
            {
                db.AddInParameter(command, "rating", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "rating", DbType.String, sampleOCM.Rating);
            }
            if (sampleOCM.OilType == null)
            {
                db.AddInParameter(command, "oilType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "oilType", DbType.String, sampleOCM.OilType);
            }
            if (sampleOCM.FuelType == null)
            {
                db.AddInParameter(command, "fuelType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "fuelType", DbType.String, sampleOCM.FuelType);
            }
            if (sampleOCM.Position == null)
            {
                db.AddInParameter(command, "position", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "position", DbType.String, sampleOCM.Position);
            }
            // Fields tested with HasValue follow the same pattern. The value-less overload still
            // fixes the DbType to Int32, so the parameter is typed even when it carries nothing.
            if (sampleOCM.ManufacturerID.HasValue == false)
            {
                db.AddInParameter(command, "manufacturerID", DbType.Int32);
            }
            else
            {
                // Passing the nullable as object boxes only the underlying int, because boxing a
                // Nullable<T> that has a value yields a boxed T. For example, a ManufacturerID of
                // 7 arrives as a plain boxed Int32 7.
                db.AddInParameter(command, "manufacturerID", DbType.Int32, sampleOCM.ManufacturerID);
            }
            // The Other text fields are null-checked independently of the ID fields beside them.
            // Nothing here requires exactly one of a pair to be set, so both or neither may be
            // sent.
            if (sampleOCM.ManufacturerOther == null)
            {
                db.AddInParameter(command, "manufacturerOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "manufacturerOther", DbType.String, sampleOCM.ManufacturerOther);
            }
            if (sampleOCM.BrandID.HasValue == false)
            {
                db.AddInParameter(command, "brandID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "brandID", DbType.Int32, sampleOCM.BrandID);
            }
            if (sampleOCM.BrandOther == null)
            {
                db.AddInParameter(command, "brandOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "brandOther", DbType.String, sampleOCM.BrandOther);
            }
            if (sampleOCM.GradeID.HasValue == false)
            {
                db.AddInParameter(command, "gradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "gradeID", DbType.Int32, sampleOCM.GradeID);
            }
            if (sampleOCM.GradeOther == null)
            {
                db.AddInParameter(command, "gradeOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "gradeOther", DbType.String, sampleOCM.GradeOther);
            }
            // Usage, temperature, time-since, amount and capacity fields are sent as Decimal. No
            // rounding or unit conversion happens in this factory, so the value goes out exactly
            // as the entity holds it.
            if (sampleOCM.EquipmentUsage.HasValue == false)
            {
                db.AddInParameter(command, "equipmentUsage", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "equipmentUsage", DbType.Decimal, sampleOCM.EquipmentUsage);
            }
            if (sampleOCM.OilUsage.HasValue == false)
            {
                db.AddInParameter(command, "oilUsage", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "oilUsage", DbType.Decimal, sampleOCM.OilUsage);
            }
            // Unit ID parameters are null-checked separately from the quantity parameters around
            // them. A quantity can therefore be sent without its unit, or a unit without its
            // quantity.
            if (sampleOCM.UsageUnitID.HasValue == false)
            {
                db.AddInParameter(command, "usageUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "usageUnitID", DbType.Int32, sampleOCM.UsageUnitID);
            }
            if (sampleOCM.OilTemperature.HasValue == false)
            {
                db.AddInParameter(command, "oilTemperature", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "oilTemperature", DbType.Decimal, sampleOCM.OilTemperature);
            }
            if (sampleOCM.AmbientTemperature.HasValue == false)
            {
                db.AddInParameter(command, "ambientTemperature", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "ambientTemperature", DbType.Decimal, sampleOCM.AmbientTemperature);
            }
            if (sampleOCM.TimeSinceOverhaul.HasValue == false)
            {
                db.AddInParameter(command, "timeSinceOverhaul", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "timeSinceOverhaul", DbType.Decimal, sampleOCM.TimeSinceOverhaul);
            }
            if (sampleOCM.TimeSinceOilChange.HasValue == false)
            {
                db.AddInParameter(command, "timeSinceOilChange", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "timeSinceOilChange", DbType.Decimal, sampleOCM.TimeSinceOilChange);
            }
            if (sampleOCM.TimeSinceFilterChange.HasValue == false)
            {
                db.AddInParameter(command, "timeSinceFilterChange", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "timeSinceFilterChange", DbType.Decimal, sampleOCM.TimeSinceFilterChange);
            }
            if (sampleOCM.TimeSinceUnitID.HasValue == false)
            {
                db.AddInParameter(command, "timeSinceUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "timeSinceUnitID", DbType.Int32, sampleOCM.TimeSinceUnitID);
            }
            if (sampleOCM.MakeupOilAmount.HasValue == false)
            {
                db.AddInParameter(command, "makeupOilAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "makeupOilAmount", DbType.Decimal, sampleOCM.MakeupOilAmount);
            }
            if (sampleOCM.MakeupOilAmountUnitID.HasValue == false)
            {
                db.AddInParameter(command, "makeupOilAmountUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "makeupOilAmountUnitID", DbType.Int32, sampleOCM.MakeupOilAmountUnitID);
            }
            if (sampleOCM.FilterMaintenance == null)
            {
                db.AddInParameter(command, "filterMaintenance", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "filterMaintenance", DbType.String, sampleOCM.FilterMaintenance);
            }
            if (sampleOCM.OilMaintenance == null)
            {
                db.AddInParameter(command, "oilMaintenance", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "oilMaintenance", DbType.String, sampleOCM.OilMaintenance);
            }
            // The four client identifiers are independent string parameters. Each may be null on
            // its own, and an empty one is sent as an empty string rather than left without a
            // value.
            if (sampleOCM.ClientIdentifier1 == null)
            {
                db.AddInParameter(command, "clientIdentifier1", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "clientIdentifier1", DbType.String, sampleOCM.ClientIdentifier1);
            }
            if (sampleOCM.ClientIdentifier2 == null)
            {
                db.AddInParameter(command, "clientIdentifier2", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "clientIdentifier2", DbType.String, sampleOCM.ClientIdentifier2);
            }
            if (sampleOCM.ClientIdentifier3 == null)
            {
                db.AddInParameter(command, "clientIdentifier3", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "clientIdentifier3", DbType.String, sampleOCM.ClientIdentifier3);
            }
            if (sampleOCM.ClientIdentifier4 == null)
            {
                db.AddInParameter(command, "clientIdentifier4", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "clientIdentifier4", DbType.String, sampleOCM.ClientIdentifier4);
            }
            // Dates use DbType.DateTime, and a present value is passed as it stands, with no
            // change to its time zone or Kind.
            if (sampleOCM.LandedDate.HasValue == false)
            {
                db.AddInParameter(command, "landedDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "landedDate", DbType.DateTime, sampleOCM.LandedDate);
            }
            if (sampleOCM.WorkOrderNumber == null)
            {
                db.AddInParameter(command, "workOrderNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "workOrderNumber", DbType.String, sampleOCM.WorkOrderNumber);
            }
            if (sampleOCM.InspectionRef == null)
            {
                db.AddInParameter(command, "inspectionRef", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "inspectionRef", DbType.String, sampleOCM.InspectionRef);
            }
            // EquipmentCapacity follows the same Decimal pattern as the usage quantities. Its unit
            // ID is checked on its own immediately after it.
            if (sampleOCM.EquipmentCapacity.HasValue == false)
            {
                db.AddInParameter(command, "equipmentCapacity", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "equipmentCapacity", DbType.Decimal, sampleOCM.EquipmentCapacity);
            }
            if (sampleOCM.EquipmentCapacityUnitID.HasValue == false)
            {
                db.AddInParameter(command, "equipmentCapacityUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "equipmentCapacityUnitID", DbType.Int32, sampleOCM.EquipmentCapacityUnitID);
            }
            if (sampleOCM.TypeOfBottle == null)
            {
                db.AddInParameter(command, "typeOfBottle", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "typeOfBottle", DbType.String, sampleOCM.TypeOfBottle);
            }
            if (sampleOCM.SealIntegrity == null)
            {
                db.AddInParameter(command, "sealIntegrity", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sealIntegrity", DbType.String, sampleOCM.SealIntegrity);
            }
            if (sampleOCM.BottleNo == null)
            {
                db.AddInParameter(command, "bottleNo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "bottleNo", DbType.String, sampleOCM.BottleNo);
            }
            if (sampleOCM.Filteration == null)
            {
                db.AddInParameter(command, "filteration", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "filteration", DbType.String, sampleOCM.Filteration);
            }
            // PurifierModelID and PurifierManufacturerID are tested with == null and sent with
            // DbType.String. This differs from the Int32 DbType used for ManufacturerID, BrandID
            // and GradeID.
            if (sampleOCM.PurifierModelID == null)
            {
                db.AddInParameter(command, "purifierModelID", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "purifierModelID", DbType.String, sampleOCM.PurifierModelID);
            }
            if (sampleOCM.PurifierManufacturerID == null)
            {
                db.AddInParameter(command, "purifierManufacturerID", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "purifierManufacturerID", DbType.String, sampleOCM.PurifierManufacturerID);
            }
            // The five numbered generic fields are passed as strings in numeric order, each with
            // its own null check. Their contents are not interpreted here.
            if (sampleOCM.Field1 == null)
            {
                db.AddInParameter(command, "field1", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "field1", DbType.String, sampleOCM.Field1);
            }
            if (sampleOCM.Field2 == null)
            {
                db.AddInParameter(command, "field2", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "field2", DbType.String, sampleOCM.Field2);
            }
            if (sampleOCM.Field3 == null)
            {
                db.AddInParameter(command, "field3", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "field3", DbType.String, sampleOCM.Field3);
            }
            if (sampleOCM.Field4 == null)
            {
                db.AddInParameter(command, "field4", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "field4", DbType.String, sampleOCM.Field4);
            }
            if (sampleOCM.Field5 == null)
            {
                db.AddInParameter(command, "field5", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "field5", DbType.String, sampleOCM.Field5);
            }
            // Flags is sent as Int64, the same width as the key. When HasValue is false it is left
            // without a value, like the other nullable fields.
            if (sampleOCM.Flags.HasValue == false)
            {
                db.AddInParameter(command, "flags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int64, sampleOCM.Flags);
            }
            // The audit fields createdBy, createdOn, lastUpdatedBy and lastUpdatedOn are copied
            // from the entity exactly as set. The factory fills in no user or timestamp of its
            // own, so an unset CreatedOn is sent without a value.
            if (sampleOCM.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, sampleOCM.CreatedBy);
            }
            if (sampleOCM.CreatedOn.HasValue == false)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, sampleOCM.CreatedOn);
            }
            if (sampleOCM.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, sampleOCM.LastUpdatedBy);
            }
            // LastUpdatedOn is the final parameter. When adding a field, append its own
            // null-checked parameter and a matching case in
            // MapDbParameterToBusinessEntityProperty, so a database error naming it can still be
            // mapped.
            if (sampleOCM.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sampleOCM.LastUpdatedOn);
            }
            // The command is returned unexecuted, so any output value SetNewID reads exists only
            // after it has been run.
            return command;
        }


        /// <summary>
        /// This method will set the new ID in the BusinessEntity
        /// </summary>
        /// <param name="db">Database object</param>
        /// <param name="command">DbCommand whose execution has returned the new Primary Key</param>
        /// <param name="sampleOCM">SampleOCM whose persistent state is being held by this Factory</param>
        public void SetNewID(Database db, DbCommand command, SampleOCM sampleOCM)
        {
            // Reads the parameter named SampleID from the executed command. The cast is an
            // unboxing to long, so it succeeds only when the stored value is a boxed Int64; DBNull
            // or any other type throws InvalidCastException.
            long newSampleID = (long)db.GetParameterValue(command, "SampleID");



            // The entity is updated in place and nothing is returned, so every reference the
            // caller holds to sampleOCM sees the new key.
            sampleOCM.SampleID = newSampleID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This method will map the database columns to the BusinessEntity properties, 
        /// supposedly, the database naming convention would be different from the 
        /// BusinessEntity naming convention and the ADO.net needs a mapping scheme.
        /// </summary>
        /// <param name="dbParameter">Name of the Database parameter</param>
        /// <returns>The mapped BusinessEntity property name</returns> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares strings exactly, so matching is case-sensitive. For example,
            // sampleID maps to SampleID, while SampleID or SAMPLEID falls through to the default.
            switch (dbParameter)
            {
                // Each case gives the entity property for a parameter name, in every case here by
                // upper-casing the first letter. For example, collantType becomes CollantType, so
                // a validation error naming collantType is reported against that property.
                case "sampleID":
                    return "SampleID";
                case "collantType":
                    return "CollantType";
                case "powerRating":
                    return "PowerRating";
                case "voltageRating":
                    return "VoltageRating";
                case "rating":
                    return "Rating";
                case "oilType":
                    return "OilType";
                case "fuelType":
                    return "FuelType";
                case "position":
                    return "Position";
                case "manufacturerID":
                    return "ManufacturerID";
                case "manufacturerOther":
                    return "ManufacturerOther";
                case "brandID":
                    return "BrandID";
                case "brandOther":
                    return "BrandOther";
                case "gradeID":
                    return "GradeID";
                case "gradeOther":
                    return "GradeOther";
                case "equipmentUsage":
                    return "EquipmentUsage";
                case "oilUsage":
                    return "OilUsage";
                case "usageUnitID":
                    return "UsageUnitID";
                case "oilTemperature":
                    return "OilTemperature";
                case "ambientTemperature":
                    return "AmbientTemperature";
                case "timeSinceOverhaul":
                    return "TimeSinceOverhaul";
                case "timeSinceOilChange":
                    return "TimeSinceOilChange";
                case "timeSinceFilterChange":
                    return "TimeSinceFilterChange";
                case "timeSinceUnitID":
                    return "TimeSinceUnitID";
                case "makeupOilAmount":
                    return "MakeupOilAmount";
                case "makeupOilAmountUnitID":
                    return "MakeupOilAmountUnitID";
                case "filterMaintenance":
                    return "FilterMaintenance";
                case "oilMaintenance":
                    return "OilMaintenance";
                case "clientIdentifier1":
                    return "ClientIdentifier1";
                case "clientIdentifier2":
                    return "ClientIdentifier2";
                case "clientIdentifier3":
                    return "ClientIdentifier3";
                case "clientIdentifier4":
                    return "ClientIdentifier4";
                case "landedDate":
                    return "LandedDate";
                case "workOrderNumber":
                    return "WorkOrderNumber";
                case "inspectionRef":
                    return "InspectionRef";
                case "equipmentCapacity":
                    return "EquipmentCapacity";
                case "equipmentCapacityUnitID":
                    return "EquipmentCapacityUnitID";
                case "typeOfBottle":
                    return "TypeOfBottle";
                case "sealIntegrity":
                    return "SealIntegrity";
                case "bottleNo":
                    return "BottleNo";
                case "filteration":
                    return "Filteration";
                case "purifierModelID":
                    return "PurifierModelID";
                case "purifierManufacturerID":
                    return "PurifierManufacturerID";
                case "field1":
                    return "Field1";
                case "field2":
                    return "Field2";
                case "field3":
                    return "Field3";
                case "field4":
                    return "Field4";
                case "field5":
                    return "Field5";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // Any name without a case ends here, including null, because a switch on a null
                // string selects the default. A parameter added to the insert command without a
                // case here would make a database validation error that names it surface as
                // ArgumentException instead.
                default:
                    // The message comes from GenericResources.InvalidParameterName formatted with
                    // the current culture and no arguments. dbParameter is passed as the
                    // exception's parameter name, not inserted into the message text.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
