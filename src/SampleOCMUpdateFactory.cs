/*
 * Builds the command that runs the UpdateSampleOCM stored procedure from a SampleOCM, adding one
 * typed input parameter per property. It also maps each parameter name back to its property.
 * ConstructUpdateCommand always adds the same parameters in the same order: sampleID directly, and
 * every other property through a null check that picks the overload with or without a value.
 * MapDbParameterToBusinessEntityProperty is the reverse table: it turns each camel-case parameter
 * name into the Pascal-case property name and rejects anything else. Adding a column means adding
 * a parameter in the command method and a matching case in the mapper.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Both interfaces sit in one class, so the parameter names written by the command method and
    /// the names read by the mapper stay side by side and can be kept in step.
    /// </summary>
    internal class SampleOCMUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleOCM>
    {
        #region IUpdateFactory<SampleOCM> Members

        /// <summary>
        /// Construct Update Command
        /// </summary>
        /// <param name="db">db</param>
        /// <param name="sampleOCM">sampleOCM</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, SampleOCM sampleOCM)
        {
            // The command is only built here, not executed; the caller runs it and is responsible
            // for disposing it.
            DbCommand cmd = db.GetStoredProcCommand("UpdateSampleOCM");
            // sampleID is added without a null check, so whatever value SampleID holds is always
            // sent, zero included.
            db.AddInParameter(cmd, "sampleID", DbType.Int64, sampleOCM.SampleID);
            // Each property below follows the same two-way pattern. When it is null, the parameter
            // is still added with its type but without a value; otherwise the value is attached.
            // For example, a null CollantType still produces a collantType String parameter, so
            // the procedure always receives the full parameter list.
            if (sampleOCM.CollantType == null)
            {
                // The DbType is given even without a value, so the parameter is declared with the
                // same type as in the branch that has a value.
                db.AddInParameter(cmd, "collantType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "collantType", DbType.String, sampleOCM.CollantType);
            }
            // The null test does not catch empty text: a PowerRating of "" is not null, so it is
            // sent as a value rather than left without one.
            if (sampleOCM.PowerRating == null)
            {
                db.AddInParameter(cmd, "powerRating", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "powerRating", DbType.String, sampleOCM.PowerRating);
            }
            if (sampleOCM.VoltageRating == null)
            {
                db.AddInParameter(cmd, "voltageRating", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "voltageRating", DbType.String, sampleOCM.VoltageRating);
            }
            if (sampleOCM.Rating == null)
            {
                db.AddInParameter(cmd, "rating", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "rating", DbType.String, sampleOCM.Rating);
            }
            if (sampleOCM.OilType == null)
            {
                db.AddInParameter(cmd, "oilType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "oilType", DbType.String, sampleOCM.OilType);
            }
            if (sampleOCM.FuelType == null)
            {
                db.AddInParameter(cmd, "fuelType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "fuelType", DbType.String, sampleOCM.FuelType);
            }
            if (sampleOCM.Position == null)
            {
                db.AddInParameter(cmd, "position", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "position", DbType.String, sampleOCM.Position);
            }
            // ManufacturerID is compared with null, so it can be missing. When it has a value,
            // that value is sent as Int32.
            if (sampleOCM.ManufacturerID == null)
            {
                db.AddInParameter(cmd, "manufacturerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "manufacturerID", DbType.Int32, sampleOCM.ManufacturerID);
            }
            // ManufacturerOther is a separate free-text parameter next to manufacturerID. Both are
            // always sent, so the procedure can receive an ID, a text, both or neither; brand and
            // grade below work the same way.
            if (sampleOCM.ManufacturerOther == null)
            {
                db.AddInParameter(cmd, "manufacturerOther", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "manufacturerOther", DbType.String, sampleOCM.ManufacturerOther);
            }
            if (sampleOCM.BrandID == null)
            {
                db.AddInParameter(cmd, "brandID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "brandID", DbType.Int32, sampleOCM.BrandID);
            }
            if (sampleOCM.BrandOther == null)
            {
                db.AddInParameter(cmd, "brandOther", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "brandOther", DbType.String, sampleOCM.BrandOther);
            }
            if (sampleOCM.GradeID == null)
            {
                db.AddInParameter(cmd, "gradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "gradeID", DbType.Int32, sampleOCM.GradeID);
            }
            if (sampleOCM.GradeOther == null)
            {
                db.AddInParameter(cmd, "gradeOther", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "gradeOther", DbType.String, sampleOCM.GradeOther);
            }
            // Usage, temperature, time-since, amount and capacity values travel as DbType.Decimal.
            // For example, an EquipmentUsage of 2.5 is sent as the decimal 2.5, and a null one as
            // a Decimal parameter with no value.
            if (sampleOCM.EquipmentUsage == null)
            {
                db.AddInParameter(cmd, "equipmentUsage", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "equipmentUsage", DbType.Decimal, sampleOCM.EquipmentUsage);
            }
            if (sampleOCM.OilUsage == null)
            {
                db.AddInParameter(cmd, "oilUsage", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "oilUsage", DbType.Decimal, sampleOCM.OilUsage);
            }
            // usageUnitID is sent as Int32, apart from the Decimal usage amounts above. Amount and
            // unit are set independently, so either can be missing while the other is present.
            if (sampleOCM.UsageUnitID == null)
            {
                db.AddInParameter(cmd, "usageUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "usageUnitID", DbType.Int32, sampleOCM.UsageUnitID);
            }
            if (sampleOCM.OilTemperature == null)
            {
                db.AddInParameter(cmd, "oilTemperature", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "oilTemperature", DbType.Decimal, sampleOCM.OilTemperature);
            }
            if (sampleOCM.AmbientTemperature == null)
            {
                db.AddInParameter(cmd, "ambientTemperature", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "ambientTemperature", DbType.Decimal, sampleOCM.AmbientTemperature);
            }
            if (sampleOCM.TimeSinceOverhaul == null)
            {
                db.AddInParameter(cmd, "timeSinceOverhaul", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "timeSinceOverhaul", DbType.Decimal, sampleOCM.TimeSinceOverhaul);
            }
            if (sampleOCM.TimeSinceOilChange == null)
            {
                db.AddInParameter(cmd, "timeSinceOilChange", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "timeSinceOilChange", DbType.Decimal, sampleOCM.TimeSinceOilChange);
            }
            if (sampleOCM.TimeSinceFilterChange == null)
            {
                db.AddInParameter(cmd, "timeSinceFilterChange", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "timeSinceFilterChange", DbType.Decimal, sampleOCM.TimeSinceFilterChange);
            }
            // timeSinceUnitID is a single unit parameter sent after the three time-since amounts.
            // Like the other unit IDs, it travels as Int32 separately from the values it belongs
            // with.
            if (sampleOCM.TimeSinceUnitID == null)
            {
                db.AddInParameter(cmd, "timeSinceUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "timeSinceUnitID", DbType.Int32, sampleOCM.TimeSinceUnitID);
            }
            if (sampleOCM.MakeupOilAmount == null)
            {
                db.AddInParameter(cmd, "makeupOilAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "makeupOilAmount", DbType.Decimal, sampleOCM.MakeupOilAmount);
            }
            // makeupOilAmountUnitID pairs with makeupOilAmount by name only; the command carries
            // them as two independent parameters.
            if (sampleOCM.MakeupOilAmountUnitID == null)
            {
                db.AddInParameter(cmd, "makeupOilAmountUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "makeupOilAmountUnitID", DbType.Int32, sampleOCM.MakeupOilAmountUnitID);
            }
            if (sampleOCM.FilterMaintenance == null)
            {
                db.AddInParameter(cmd, "filterMaintenance", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "filterMaintenance", DbType.String, sampleOCM.FilterMaintenance);
            }
            if (sampleOCM.OilMaintenance == null)
            {
                db.AddInParameter(cmd, "oilMaintenance", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "oilMaintenance", DbType.String, sampleOCM.OilMaintenance);
            }
            // The four client identifiers are plain String parameters with no length or format
            // check in this code.
            if (sampleOCM.ClientIdentifier1 == null)
            {
                db.AddInParameter(cmd, "clientIdentifier1", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "clientIdentifier1", DbType.String, sampleOCM.ClientIdentifier1);
            }
            if (sampleOCM.ClientIdentifier2 == null)
            {
                db.AddInParameter(cmd, "clientIdentifier2", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "clientIdentifier2", DbType.String, sampleOCM.ClientIdentifier2);
            }
            if (sampleOCM.ClientIdentifier3 == null)
            {
                db.AddInParameter(cmd, "clientIdentifier3", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "clientIdentifier3", DbType.String, sampleOCM.ClientIdentifier3);
            }
            if (sampleOCM.ClientIdentifier4 == null)
            {
                db.AddInParameter(cmd, "clientIdentifier4", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "clientIdentifier4", DbType.String, sampleOCM.ClientIdentifier4);
            }
            // Dates go as DbType.DateTime. A null LandedDate leaves the parameter without a value
            // rather than putting in a default date.
            if (sampleOCM.LandedDate == null)
            {
                db.AddInParameter(cmd, "landedDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "landedDate", DbType.DateTime, sampleOCM.LandedDate);
            }
            if (sampleOCM.WorkOrderNumber == null)
            {
                db.AddInParameter(cmd, "workOrderNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "workOrderNumber", DbType.String, sampleOCM.WorkOrderNumber);
            }
            if (sampleOCM.InspectionRef == null)
            {
                db.AddInParameter(cmd, "inspectionRef", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "inspectionRef", DbType.String, sampleOCM.InspectionRef);
            }
            // equipmentCapacity follows the Decimal pattern, and its unit goes separately as
            // equipmentCapacityUnitID right after it.
            if (sampleOCM.EquipmentCapacity == null)
            {
                db.AddInParameter(cmd, "equipmentCapacity", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(cmd, "equipmentCapacity", DbType.Decimal, sampleOCM.EquipmentCapacity);
            }
            if (sampleOCM.EquipmentCapacityUnitID == null)
            {
                db.AddInParameter(cmd, "equipmentCapacityUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "equipmentCapacityUnitID", DbType.Int32, sampleOCM.EquipmentCapacityUnitID);
            }
            if (sampleOCM.TypeOfBottle == null)
            {
                db.AddInParameter(cmd, "typeOfBottle", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "typeOfBottle", DbType.String, sampleOCM.TypeOfBottle);
            }
            if (sampleOCM.SealIntegrity == null)
            {
                db.AddInParameter(cmd, "sealIntegrity", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "sealIntegrity", DbType.String, sampleOCM.SealIntegrity);
            }
            if (sampleOCM.BottleNo == null)
            {
                db.AddInParameter(cmd, "bottleNo", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "bottleNo", DbType.String, sampleOCM.BottleNo);
            }
            if (sampleOCM.Filteration == null)
            {
                db.AddInParameter(cmd, "filteration", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "filteration", DbType.String, sampleOCM.Filteration);
            }
            // purifierModelID and purifierManufacturerID are sent as DbType.String, unlike the
            // Int32 ID parameters above, so their values travel as text.
            if (sampleOCM.PurifierModelID == null)
            {
                db.AddInParameter(cmd, "purifierModelID", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "purifierModelID", DbType.String, sampleOCM.PurifierModelID);
            }
            if (sampleOCM.PurifierManufacturerID == null)
            {
                db.AddInParameter(cmd, "purifierManufacturerID", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "purifierManufacturerID", DbType.String, sampleOCM.PurifierManufacturerID);
            }
            // field1 to field5 are generic String parameters, each sent as it is or without a
            // value when null.
            if (sampleOCM.Field1 == null)
            {
                db.AddInParameter(cmd, "field1", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "field1", DbType.String, sampleOCM.Field1);
            }
            if (sampleOCM.Field2 == null)
            {
                db.AddInParameter(cmd, "field2", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "field2", DbType.String, sampleOCM.Field2);
            }
            if (sampleOCM.Field3 == null)
            {
                db.AddInParameter(cmd, "field3", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "field3", DbType.String, sampleOCM.Field3);
            }
            if (sampleOCM.Field4 == null)
            {
                db.AddInParameter(cmd, "field4", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "field4", DbType.String, sampleOCM.Field4);
            }
            if (sampleOCM.Field5 == null)
            {
                db.AddInParameter(cmd, "field5", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "field5", DbType.String, sampleOCM.Field5);
            }
            // Flags goes as one Int64; this code does not look at its bits.
            if (sampleOCM.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int64, sampleOCM.Flags);
            }
            // The audit values are taken from the entity as they stand. Nothing here fills in the
            // current user or time, so any stamping has to happen before this call.
            if (sampleOCM.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, sampleOCM.CreatedBy);
            }
            // createdOn is sent on every update as well. An entity with a null CreatedOn passes
            // the parameter without a value, and what happens then depends on the procedure.
            if (sampleOCM.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, sampleOCM.CreatedOn);
            }
            if (sampleOCM.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sampleOCM.LastUpdatedBy);
            }
            if (sampleOCM.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sampleOCM.LastUpdatedOn);
            }
            // q refers to the same command object as cmd, so returning it returns cmd itself, not
            // a copy.
            DbCommand q = cmd;

            return q;
        }

        #endregion IUpdateFactory<SampleOCM> Members

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Reverse of the command method: each parameter name added above has a case here giving
        /// the property it came from. The switch is case-sensitive, so "sampleID" maps to
        /// "SampleID", but "SampleID" itself reaches default and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Every case changes only the first letter. For example, "timeSinceOilChange"
                // becomes "TimeSinceOilChange" and "clientIdentifier3" becomes
                // "ClientIdentifier3".
                case "sampleID":
                    return "SampleID";
                // The CollantType spelling is used in the property, the parameter and here.
                // Renaming the property means changing it in all three places.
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
                // Filteration likewise keeps exactly the property's spelling, so the two must
                // change together.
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
                // "flags" maps to Flags, the value sent as Int64 above.
                case "flags":
                    return "Flags";
                // The audit parameters map back like all the others, even though nothing in this
                // class sets their values.
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // Any name without a case, including null, lands here and throws. The message
                // comes from the shared resource text, and dbParameter is given as the exception's
                // parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion IDbToBusinessEntityNameMapper Members
    }
}
