/*
 * Turns an AssetPart into a command for the "InsertAssetPart" stored procedure, then copies the
 * key the database generates back onto the same object. ConstructInsertCommand binds every field
 * as an input parameter, declaring it even when the property is null, and registers an output
 * parameter for the new id. After the caller executes that command, SetNewID reads the output and
 * stores it in AssetPartID. MapDbParameterToBusinessEntityProperty translates the procedure's
 * parameter names into AssetPart property names. The calls must run in that order: build the
 * command, execute it, then call SetNewID.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of inserts; each call works only on
    /// the command and entity passed to it.
    /// </summary>
    internal sealed class AssetPartInsertFactory : IDbToBusinessEntityNameMapper
            , IInsertFactory<AssetPart>
    {
        public AssetPartInsertFactory()
        {
        }

        #region IInsertFactory<AssetPart> Members

        /// <summary>
        /// Returns an unexecuted command built with one pattern per field. A null property adds the
        /// parameter with its DbType but no value, and a set property adds it with type and value.
        /// Every call therefore adds one parameter per field, whichever fields are empty. The
        /// assetPart argument is not checked, so passing null throws NullReferenceException on the
        /// first property read.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, AssetPart assetPart)
        {
            // The procedure name must match the database object exactly, and the parameters are
            // added to this command in the order written below.
            DbCommand command = db.GetStoredProcCommand("InsertAssetPart");

            // Unlike every field below, these two keys are bound without a null check, so whatever
            // value the properties hold is sent unchanged.
            db.AddInParameter(command, "assetID", DbType.Int32, assetPart.AssetID);
            db.AddInParameter(command, "partID", DbType.Int32, assetPart.PartID);




            // The three-argument overload declares the parameter with its type but supplies no
            // value, and the else branch passes the property itself. Example: a null UsageType
            // gives a valueless String parameter "usageType", while a UsageType of "X" gives the
            // same parameter holding "X".
            if (assetPart.UsageType == null)
            {
                db.AddInParameter(command, "usageType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "usageType", DbType.String, assetPart.UsageType);
            }

            // Decimal fields such as FuelViscosity go out under DbType.Decimal, so a value like
            // 12.5 is sent as a number, not as text.
            if (assetPart.FuelViscosity == null)
            {
                db.AddInParameter(command, "fuelViscosity", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "fuelViscosity", DbType.Decimal, assetPart.FuelViscosity);
            }

            // Each measurement and its unit id are bound separately, so a viscosity can be sent
            // with a null unit or the reverse; nothing here checks that they come in pairs.
            if (assetPart.FuelViscosityUnitID == null)
            {
                db.AddInParameter(command, "fuelViscosityUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "fuelViscosityUnitID", DbType.Int32, assetPart.FuelViscosityUnitID);
            }

            if (assetPart.FuelViscosityTemp == null)
            {
                db.AddInParameter(command, "fuelViscosityTemp", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "fuelViscosityTemp", DbType.Decimal, assetPart.FuelViscosityTemp);
            }

            if (assetPart.FuelViscosityTempUnitID == null)
            {
                db.AddInParameter(command, "fuelViscosityTempUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "fuelViscosityTempUnitID", DbType.Int32, assetPart.FuelViscosityTempUnitID);
            }

            // Booleans follow the same rule, so a null IsScrubberInstalled differs from false:
            // null adds a valueless parameter, while false adds one holding false.
            if (assetPart.IsScrubberInstalled == null)
            {
                db.AddInParameter(command, "isScrubberInstalled", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "isScrubberInstalled", DbType.Boolean, assetPart.IsScrubberInstalled);
            }

            if (assetPart.ScrubberType == null)
            {
                db.AddInParameter(command, "scrubberType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "scrubberType", DbType.String, assetPart.ScrubberType);
            }

            // Int16 limits these tank counts to the 16-bit range, -32768 to 32767, when the
            // provider converts the value.
            if (assetPart.NoOfSettlingTanks == null)
            {
                db.AddInParameter(command, "noOfSettlingTanks", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "noOfSettlingTanks", DbType.Int16, assetPart.NoOfSettlingTanks);
            }

            if (assetPart.NoOfServiceTanks == null)
            {
                db.AddInParameter(command, "noOfServiceTanks", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "noOfServiceTanks", DbType.Int16, assetPart.NoOfServiceTanks);
            }

            // Only null takes the valueless branch; an empty string is not null, so "" is sent as
            // a real value.
            if (assetPart.IsoFuelGrade == null)
            {
                db.AddInParameter(command, "isoFuelGrade", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "isoFuelGrade", DbType.String, assetPart.IsoFuelGrade);
            }

            if (assetPart.IsHomogenizerinstalled == null)
            {
                db.AddInParameter(command, "isHomogenizerinstalled", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "isHomogenizerinstalled", DbType.Boolean, assetPart.IsHomogenizerinstalled);
            }

            if (assetPart.HomogenizerLocation == null)
            {
                db.AddInParameter(command, "homogenizerLocation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "homogenizerLocation", DbType.String, assetPart.HomogenizerLocation);
            }

            if (assetPart.Configuration == null)
            {
                db.AddInParameter(command, "configuration", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "configuration", DbType.String, assetPart.Configuration);
            }

            if (assetPart.NumberOf == null)
            {
                db.AddInParameter(command, "numberOf", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "numberOf", DbType.Int16, assetPart.NumberOf);
            }

            // Audit fields are taken from the entity as the caller set them; this method fills in
            // no user name or timestamp of its own, so a null CreatedOn stays valueless.
            if (assetPart.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, assetPart.CreatedBy);
            }

            if (assetPart.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, assetPart.CreatedOn);
            }

            // The entity property here is spelled lastUpdatedBy with a lowercase first letter, and
            // the mapper below returns that same spelling.
            if (assetPart.lastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, assetPart.lastUpdatedBy);
            }

            if (assetPart.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, assetPart.LastUpdatedOn);
            }

            if (assetPart.Position == null)
            {
                db.AddInParameter(command, "position", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "position", DbType.String, assetPart.Position);
            }

            if (assetPart.FuelType == null)
            {
                db.AddInParameter(command, "fuelType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "fuelType", DbType.String, assetPart.FuelType);
            }

            if (assetPart.PartType == null)
            {
                db.AddInParameter(command, "partType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "partType", DbType.String, assetPart.PartType);
            }

            if (assetPart.PartName == null)
            {
                db.AddInParameter(command, "partName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "partName", DbType.String, assetPart.PartName);
            }

            if (assetPart.SampleMatrix == null)
            {
                db.AddInParameter(command, "sampleMatrix", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleMatrix", DbType.String, assetPart.SampleMatrix);
            }

            // Each lookup id has a matching "...Other" text field bound just after it, and both
            // are sent as given, so an id and a free-text value can be supplied together.
            if (assetPart.ManufacturerID == null)
            {
                db.AddInParameter(command, "manufacturerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "manufacturerID", DbType.Int32, assetPart.ManufacturerID);
            }

            if (assetPart.ManufacturerOther == null)
            {
                db.AddInParameter(command, "manufacturerOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "manufacturerOther", DbType.String, assetPart.ManufacturerOther);
            }

            // The null branch names this parameter "ModelID" and the value branch names it
            // "modelID"; the mapper accepts both spellings and maps each one to ModelID.
            if (assetPart.ModelID == null)
            {
                db.AddInParameter(command, "ModelID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "modelID", DbType.Int32, assetPart.ModelID);
            }

            if (assetPart.ModelOther == null)
            {
                db.AddInParameter(command, "modelOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "modelOther", DbType.String, assetPart.ModelOther);
            }

            if (assetPart.SerialNo == null)
            {
                db.AddInParameter(command, "serialNo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "serialNo", DbType.String, assetPart.SerialNo);
            }

            if (assetPart.ClientAssetIdentifier == null)
            {
                db.AddInParameter(command, "clientAssetIdentifier", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "clientAssetIdentifier", DbType.String, assetPart.ClientAssetIdentifier);
            }

            if (assetPart.OilManufacturerID == null)
            {
                db.AddInParameter(command, "oilManufacturerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "oilManufacturerID", DbType.Int32, assetPart.OilManufacturerID);
            }

            if (assetPart.OilManufacturerOther == null)
            {
                db.AddInParameter(command, "oilManufacturerOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "oilManufacturerOther", DbType.String, assetPart.OilManufacturerOther);
            }

            if (assetPart.OilBrandID == null)
            {
                db.AddInParameter(command, "oilBrandID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "oilBrandID", DbType.Int32, assetPart.OilBrandID);
            }

            if (assetPart.OilBrandOther == null)
            {
                db.AddInParameter(command, "oilBrandOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "oilBrandOther", DbType.String, assetPart.OilBrandOther);
            }

            if (assetPart.OilGradeID == null)
            {
                db.AddInParameter(command, "oilGradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "oilGradeID", DbType.Int32, assetPart.OilGradeID);
            }

            if (assetPart.OilGradeOther == null)
            {
                db.AddInParameter(command, "oilGradeOther", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "oilGradeOther", DbType.String, assetPart.OilGradeOther);
            }

            if (assetPart.OilAmount == null)
            {
                db.AddInParameter(command, "oilAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "oilAmount", DbType.Decimal, assetPart.OilAmount);
            }

            if (assetPart.OilUnitID == null)
            {
                db.AddInParameter(command, "oilUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "oilUnitID", DbType.Int32, assetPart.OilUnitID);
            }

            // OilGallons is bound as a String, unlike OilAmount, which is Decimal, so whatever
            // text the property holds is sent as text.
            if (assetPart.OilGallons == null)
            {
                db.AddInParameter(command, "oilGallons", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "oilGallons", DbType.String, assetPart.OilGallons);
            }

            if (assetPart.OverhaulDate == null)
            {
                db.AddInParameter(command, "overhaulDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "overhaulDate", DbType.DateTime, assetPart.OverhaulDate);
            }

            if (assetPart.CollantType == null)
            {
                db.AddInParameter(command, "collantType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "collantType", DbType.String, assetPart.CollantType);
            }

            // Filters is a count bound as Int16, while FilterType beside it is text; the two are
            // independent and either may be null.
            if (assetPart.Filters == null)
            {
                db.AddInParameter(command, "filters", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "filters", DbType.Int16, assetPart.Filters);
            }

            if (assetPart.FilterType == null)
            {
                db.AddInParameter(command, "filterType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "filterType", DbType.String, assetPart.FilterType);
            }

            if (assetPart.CostItemID == null)
            {
                db.AddInParameter(command, "costItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "costItemID", DbType.Int32, assetPart.CostItemID);
            }

            if (assetPart.Price == null)
            {
                db.AddInParameter(command, "price", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "price", DbType.Decimal, assetPart.Price);
            }

            if (assetPart.SubPartType == null)
            {
                db.AddInParameter(command, "subPartType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "subPartType", DbType.String, assetPart.SubPartType);
            }

            // YearOfManufacturer is also Int16, and any four-digit year fits well inside the
            // 16-bit range.
            if (assetPart.YearOfManufacturer == null)
            {
                db.AddInParameter(command, "yearOfManufacturer", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "yearOfManufacturer", DbType.Int16, assetPart.YearOfManufacturer);
            }

            // Registers the output parameter that the procedure fills with the new key; the size 4
            // is the byte width of an Int32. Until the command runs, this parameter holds no id,
            // which is why SetNewID must come after execution.
            db.AddOutParameter(command, "assetPartID", DbType.Int32, 4);
            return command;
        }

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has executed; it writes the
        /// generated key into the same AssetPart instance that supplied the inputs.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, AssetPart assetPart)
        {
            // The value is unboxed straight to int, so a DBNull output makes the cast throw
            // InvalidCastException and leaves AssetPartID as it was.
            int id = (int)db.GetParameterValue(command, "AssetPartID");
            assetPart.AssetPartID = id;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each parameter name used by ConstructInsertCommand, plus the output name
        /// "assetPartID", to the AssetPart property it carries. Matching is exact and
        /// case-sensitive, because a C# string switch compares ordinally.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                // The output key is listed too, so the name of any parameter on the command, input
                // or output, resolves.
                case "assetPartID":
                    return "AssetPartID";
                case "assetID":
                    return "AssetID";
                case "partID":
                    return "PartID";
                case "usageType":
                    return "UsageType";
                case "fuelViscosity":
                    return "FuelViscosity";
                case "fuelViscosityUnitID":
                    return "FuelViscosityUnitID";
                case "fuelViscosityTemp":
                    return "FuelViscosityTemp";
                case "fuelViscosityTempUnitID":
                    return "FuelViscosityTempUnitID";
                case "isScrubberInstalled":
                    return "IsScrubberInstalled";
                case "scrubberType":
                    return "ScrubberType";
                case "noOfSettlingTanks":
                    return "NoOfSettlingTanks";
                case "noOfServiceTanks":
                    return "NoOfServiceTanks";
                case "isoFuelGrade":
                    return "IsoFuelGrade";
                case "isHomogenizerinstalled":
                    return "IsHomogenizerinstalled";
                case "homogenizerLocation":
                    return "HomogenizerLocation";
                case "configuration":
                    return "Configuration";
                case "numberOf":
                    return "NumberOf";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                // Returns the lowercase-led property name, matching the entity member read when
                // the command is built.
                case "lastUpdatedBy":
                    return "lastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "position":
                    return "Position";
                case "fuelType":
                    return "FuelType";
                case "partType":
                    return "PartType";
                case "partName":
                    return "PartName";
                case "sampleMatrix":
                    return "SampleMatrix";
                case "manufacturerID":
                    return "ManufacturerID";
                case "manufacturerOther":
                    return "ManufacturerOther";
                case "modelID":
                    return "ModelID";
                case "modelOther":
                    return "ModelOther";
                case "serialNo":
                    return "SerialNo";
                case "clientAssetIdentifier":
                    return "ClientAssetIdentifier";
                case "oilManufacturerID":
                    return "OilManufacturerID";
                case "oilManufacturerOther":
                    return "OilManufacturerOther";
                case "oilBrandID":
                    return "OilBrandID";
                case "oilBrandOther":
                    return "OilBrandOther";
                case "oilGradeID":
                    return "OilGradeID";
                case "oilGradeOther":
                    return "OilGradeOther";
                case "oilAmount":
                    return "OilAmount";
                case "oilUnitID":
                    return "OilUnitID";
                case "oilGallons":
                    return "OilGallons";
                case "overhaulDate":
                    return "OverhaulDate";
                case "collantType":
                    return "CollantType";
                case "filters":
                    return "Filters";
                case "filterType":
                    return "FilterType";
                case "costItemID":
                    return "CostItemID";
                case "price":
                    return "Price";
                case "subPartType":
                    return "SubPartType";
                case "yearOfManufacturer":
                    return "YearOfManufacturer";
                // This second spelling of the model key, together with "modelID", covers both
                // names that ConstructInsertCommand can add.
                case "ModelID":
                    return "ModelID";

                default:
                    // Any other name, a case variant such as "AssetID" included, throws
                    // ArgumentException; its message comes from
                    // GenericResources.InvalidParameterName and its parameter name is the
                    // unrecognised input.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

}
