/*
 * Builds the stored-procedure command that inserts one SampleFood row, then copies the generated
 * key back onto the entity. It also translates database parameter names into entity property
 * names. ConstructInsertCommand turns each property into one named input parameter. When the
 * property is null, the parameter is added with its type but no value. After the base
 * Repository<SampleFood> runs the command, SetNewID reads the "SampleID" parameter back into the
 * entity. When a validation error names a parameter, SampleFoodRepository uses
 * MapDbParameterToBusinessEntityProperty to report the matching property instead.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless factory used in two roles: it supplies the insert command and read-back step
    /// through IInsertFactory&lt;SampleFood&gt;, and it supplies the name mapping through
    /// IDbToBusinessEntityNameMapper, which SampleFoodRepository.HandleSqlException uses when an
    /// Add fails.
    /// </summary>
    internal sealed class SampleFoodInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleFood>
    {
        /// <summary>
        /// Nothing is initialised because the class has no fields, so a new instance per insert, as
        /// SampleFoodRepository.Add creates, costs nothing and shares nothing between calls.
        /// </summary>
        public SampleFoodInsertFactory()
        {
        }

        /// <summary>
        /// Adds one parameter per entity property in a fixed order, one after another. The
        /// parameter names must match the names the InsertSampleFood procedure declares, and they
        /// must match the cases in MapDbParameterToBusinessEntityProperty below, because validation
        /// errors are reported by parameter name.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SampleFood sampleFood)
        {
            // Only builds the command against the given Database; nothing is executed here, so
            // connection and transaction handling stay with the caller.
            DbCommand cmd = db.GetStoredProcCommand("InsertSampleFood");

            // sampleID is the one parameter added with no null check; every other property goes
            // through the null/value branch below.
            db.AddInParameter(cmd, "sampleID", DbType.Int64, sampleFood.SampleID);
            // Each optional property follows the same pattern: if it is null, the overload without
            // a value is used, so only the name and DbType are declared; otherwise the value is
            // attached. For example, BSGrade "A" yields bSGrade = "A", while a null BSGrade yields
            // a bSGrade parameter carrying no value.
            if( sampleFood.BSGrade == null )
                db.AddInParameter(cmd, "bSGrade", DbType.String);
            else
                db.AddInParameter(cmd, "bSGrade", DbType.String, sampleFood.BSGrade);

            // Date properties are sent as DbType.DateTime, with the same null handling as the
            // string properties.
            if( sampleFood.ManufactureDate == null )
                db.AddInParameter(cmd, "manufactureDate", DbType.DateTime);
            else
                db.AddInParameter(cmd, "manufactureDate", DbType.DateTime, sampleFood.ManufactureDate);

            if( sampleFood.OtherInformation == null )
                db.AddInParameter(cmd, "otherInformation", DbType.String);
            else
                db.AddInParameter(cmd, "otherInformation", DbType.String, sampleFood.OtherInformation);

            if( sampleFood.ModeOfPacking == null )
                db.AddInParameter(cmd, "modeOfPacking", DbType.String);
            else
                db.AddInParameter(cmd, "modeOfPacking", DbType.String, sampleFood.ModeOfPacking);

            if( sampleFood.ScientificName == null )
                db.AddInParameter(cmd, "scientificName", DbType.String);
            else
                db.AddInParameter(cmd, "scientificName", DbType.String, sampleFood.ScientificName);

            // Flag-like properties such as samplingByLab, isVegetarian, isRegConformed and
            // isSigned are declared as DbType.Boolean.
            if( sampleFood.SamplingByLab == null )
                db.AddInParameter(cmd, "samplingByLab", DbType.Boolean);
            else
                db.AddInParameter(cmd, "samplingByLab", DbType.Boolean, sampleFood.SamplingByLab);

            if( sampleFood.Ingredients == null )
                db.AddInParameter(cmd, "ingredients", DbType.String);
            else
                db.AddInParameter(cmd, "ingredients", DbType.String, sampleFood.Ingredients);

            if( sampleFood.Nutritions == null )
                db.AddInParameter(cmd, "nutritions", DbType.String);
            else
                db.AddInParameter(cmd, "nutritions", DbType.String, sampleFood.Nutritions);

            if( sampleFood.IsVegetarian == null )
                db.AddInParameter(cmd, "isVegetarian", DbType.Boolean);
            else
                db.AddInParameter(cmd, "isVegetarian", DbType.Boolean, sampleFood.IsVegetarian);

            if( sampleFood.Additives == null )
                db.AddInParameter(cmd, "additives", DbType.String);
            else
                db.AddInParameter(cmd, "additives", DbType.String, sampleFood.Additives);

            if( sampleFood.BestBefore == null )
                db.AddInParameter(cmd, "bestBefore", DbType.DateTime);
            else
                db.AddInParameter(cmd, "bestBefore", DbType.DateTime, sampleFood.BestBefore);

            if( sampleFood.CountryOfOrigin == null )
                db.AddInParameter(cmd, "countryOfOrigin", DbType.String);
            else
                db.AddInParameter(cmd, "countryOfOrigin", DbType.String, sampleFood.CountryOfOrigin);

            if( sampleFood.RegulationCategory == null )
                db.AddInParameter(cmd, "regulationCategory", DbType.String);
            else
                db.AddInParameter(cmd, "regulationCategory", DbType.String, sampleFood.RegulationCategory);

            if( sampleFood.RegulationNo == null )
                db.AddInParameter(cmd, "regulationNo", DbType.String);
            else
                db.AddInParameter(cmd, "regulationNo", DbType.String, sampleFood.RegulationNo);

            if( sampleFood.Remarks == null )
                db.AddInParameter(cmd, "remarks", DbType.String);
            else
                db.AddInParameter(cmd, "remarks", DbType.String, sampleFood.Remarks);

            if( sampleFood.IsRegConformed == null )
                db.AddInParameter(cmd, "isRegConformed", DbType.Boolean);
            else
                db.AddInParameter(cmd, "isRegConformed", DbType.Boolean, sampleFood.IsRegConformed);

            if( sampleFood.Brand == null )
                db.AddInParameter(cmd, "brand", DbType.String);
            else
                db.AddInParameter(cmd, "brand", DbType.String, sampleFood.Brand);

            if( sampleFood.TestRequested == null )
                db.AddInParameter(cmd, "testRequested", DbType.String);
            else
                db.AddInParameter(cmd, "testRequested", DbType.String, sampleFood.TestRequested);

            if( sampleFood.SealCondition == null )
                db.AddInParameter(cmd, "sealCondition", DbType.String);
            else
                db.AddInParameter(cmd, "sealCondition", DbType.String, sampleFood.SealCondition);

            if( sampleFood.IsSigned == null )
                db.AddInParameter(cmd, "isSigned", DbType.Boolean);
            else
                db.AddInParameter(cmd, "isSigned", DbType.Boolean, sampleFood.IsSigned);

            if( sampleFood.Standard == null )
                db.AddInParameter(cmd, "standard", DbType.String);
            else
                db.AddInParameter(cmd, "standard", DbType.String, sampleFood.Standard);

            // flags is declared as Int64 here; the repository's search method takes flags as
            // Int32? and widens it to Int64? before querying.
            if( sampleFood.Flags == null )
                db.AddInParameter(cmd, "flags", DbType.Int64);
            else
                db.AddInParameter(cmd, "flags", DbType.Int64, sampleFood.Flags);

            // The audit values (createdOn, createdBy, lastUpdatedOn, lastUpdatedBy) are taken from
            // the entity as they stand; this method does not fill in times or users itself.
            if( sampleFood.CreatedOn == null )
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, sampleFood.CreatedOn);

            if( sampleFood.CreatedBy == null )
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, sampleFood.CreatedBy);

            if( sampleFood.LastUpdatedOn == null )
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sampleFood.LastUpdatedOn);

            if( sampleFood.LastUpdatedBy == null )
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sampleFood.LastUpdatedBy);

            if( sampleFood.ApprovalNo == null )
                db.AddInParameter(cmd, "approvalNo", DbType.String);
            else
                db.AddInParameter(cmd, "approvalNo", DbType.String, sampleFood.ApprovalNo);

            if( sampleFood.DeliveredDate == null )
                db.AddInParameter(cmd, "deliveredDate", DbType.DateTime);
            else
                db.AddInParameter(cmd, "deliveredDate", DbType.DateTime, sampleFood.DeliveredDate);

            if( sampleFood.DeliveredBy == null )
                db.AddInParameter(cmd, "deliveredBy", DbType.String);
            else
                db.AddInParameter(cmd, "deliveredBy", DbType.String, sampleFood.DeliveredBy);

            if( sampleFood.Volume == null )
                db.AddInParameter(cmd, "volume", DbType.String);
            else
                db.AddInParameter(cmd, "volume", DbType.String, sampleFood.Volume);

            if( sampleFood.Preservation == null )
                db.AddInParameter(cmd, "preservation", DbType.String);
            else
                db.AddInParameter(cmd, "preservation", DbType.String, sampleFood.Preservation);

            // The unit identifiers (preservationUnitID, temperatureUnitID, volumeUnitID) are
            // Int32, while their companion quantities preservation, temperature and volume are
            // sent as strings.
            if( sampleFood.PreservationUnitID == null )
                db.AddInParameter(cmd, "preservationUnitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "preservationUnitID", DbType.Int32, sampleFood.PreservationUnitID);

            if( sampleFood.Temperature == null )
                db.AddInParameter(cmd, "temperature", DbType.String);
            else
                db.AddInParameter(cmd, "temperature", DbType.String, sampleFood.Temperature);

            if( sampleFood.TemperatureUnitID == null )
                db.AddInParameter(cmd, "temperatureUnitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "temperatureUnitID", DbType.Int32, sampleFood.TemperatureUnitID);

            if( sampleFood.Source == null )
                db.AddInParameter(cmd, "source", DbType.String);
            else
                db.AddInParameter(cmd, "source", DbType.String, sampleFood.Source);

            if( sampleFood.DeliveredTo == null )
                db.AddInParameter(cmd, "deliveredTo", DbType.String);
            else
                db.AddInParameter(cmd, "deliveredTo", DbType.String, sampleFood.DeliveredTo);

            if( sampleFood.VolumeUnitID == null )
                db.AddInParameter(cmd, "volumeUnitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "volumeUnitID", DbType.Int32, sampleFood.VolumeUnitID);

            if( sampleFood.Discipline == null )
                db.AddInParameter(cmd, "discipline", DbType.String);
            else
                db.AddInParameter(cmd, "discipline", DbType.String, sampleFood.Discipline);

            // manufactureDateOther is a string, separate from the DateTime manufactureDate
            // parameter above, so the two are passed independently and neither is derived from the
            // other.
            if( sampleFood.ManufactureDateOther == null )
                db.AddInParameter(cmd, "manufactureDateOther", DbType.String);
            else
                db.AddInParameter(cmd, "manufactureDateOther", DbType.String, sampleFood.ManufactureDateOther);

            if( sampleFood.ReceiptCondition == null )
                db.AddInParameter(cmd, "receiptCondition", DbType.String);
            else
                db.AddInParameter(cmd, "receiptCondition", DbType.String, sampleFood.ReceiptCondition);

            if( sampleFood.SampleCondition == null )
                db.AddInParameter(cmd, "sampleCondition", DbType.String);
            else
                db.AddInParameter(cmd, "sampleCondition", DbType.String, sampleFood.SampleCondition);

            // The returned command is unexecuted; SetNewID can only read a result from it after
            // the caller has run it.
            return cmd;
        }

        /// <summary>
        /// Called after the command returned by ConstructInsertCommand has been executed, and it
        /// must receive that same command, because it reads the key back from the command's
        /// parameters.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SampleFood sampleFood)
        {
            // GetParameterValue looks up "SampleID" and the result is unboxed with a cast to long,
            // so the stored value must be a boxed Int64; any other type, including DBNull, makes
            // the cast throw InvalidCastException.
            sampleFood.SampleID = (long)db.GetParameterValue(command, "SampleID");
        }

        /// <summary>
        /// Converts a parameter name, as reported in a database validation message, into the
        /// SampleFood property it came from, so errors can name the property instead of the
        /// parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "sampleID" maps, but "SampleID", as read in
            // SetNewID, is not a case here and falls to the default.
            switch (dbParameter)
            {
                // Most names differ from their property only by an upper-case first letter.
                case "sampleID": return "SampleID";
                // For example, "bSGrade" becomes "BSGrade", because only the first character
                // changes case.
                case "bSGrade": return "BSGrade";
                case "manufactureDate": return "ManufactureDate";
                case "otherInformation": return "OtherInformation";
                case "modeOfPacking": return "ModeOfPacking";
                case "scientificName": return "ScientificName";
                case "samplingByLab": return "SamplingByLab";
                case "ingredients": return "Ingredients";
                case "nutritions": return "Nutritions";
                case "isVegetarian": return "IsVegetarian";
                case "additives": return "Additives";
                case "bestBefore": return "BestBefore";
                case "countryOfOrigin": return "CountryOfOrigin";
                case "regulationCategory": return "RegulationCategory";
                case "regulationNo": return "RegulationNo";
                case "remarks": return "Remarks";
                case "isRegConformed": return "IsRegConformed";
                case "brand": return "Brand";
                case "testRequested": return "TestRequested";
                case "sealCondition": return "SealCondition";
                case "isSigned": return "IsSigned";
                case "standard": return "Standard";
                case "flags": return "Flags";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "approvalNo": return "ApprovalNo";
                case "deliveredDate": return "DeliveredDate";
                case "deliveredBy": return "DeliveredBy";
                case "volume": return "Volume";
                case "preservation": return "Preservation";
                case "preservationUnitID": return "PreservationUnitID";
                case "temperature": return "Temperature";
                case "temperatureUnitID": return "TemperatureUnitID";
                case "source": return "Source";
                case "deliveredTo": return "DeliveredTo";
                case "volumeUnitID": return "VolumeUnitID";
                case "discipline": return "Discipline";
                case "manufactureDateOther": return "ManufactureDateOther";
                case "receiptCondition": return "ReceiptCondition";
                case "sampleCondition": return "SampleCondition";


                // Any name not listed throws ArgumentException, with the message from
                // GenericResources.InvalidParameterName and dbParameter as the parameter name.
                // When this happens inside HandleSqlException, the ArgumentException replaces the
                // validation exception the caller would otherwise receive.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
