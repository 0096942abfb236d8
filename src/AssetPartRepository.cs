/*
 * Reads and writes asset-part records through named stored procedures and turns SQL Server errors
 * into repository exceptions. Each public method of AssetPartRepository creates a factory object
 * and passes it, with an argument, to a base-class helper: Find, FindOne, Add, Remove or Save. If
 * a SqlException is thrown, that same factory goes to HandleSqlException, where it maps
 * stored-procedure parameter names to entity property names. AssetPartUpdateFactory builds the
 * update command from the entity's properties and maps its parameter names back.
 * GetAllFromAssetPartFactory turns one reader row into an AssetPart, and
 * GetAllFromAssetPartSelectionFactory builds the parameterless list-all command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Globalization;
    
    /// <summary>
    /// Every public method follows one pattern. It builds a factory for the command, calls the
    /// matching base-class helper inside a try, and on SqlException passes the exception and that
    /// factory to HandleSqlException, which throws. Exceptions other than SqlException are not
    /// caught here and reach the caller unchanged.
    /// </summary>
    public sealed class AssetPartRepository : Repository<AssetPart>
    {
        /// <summary>
        /// The database name goes to the base Repository unchanged; this class declares no fields
        /// of its own.
        /// </summary>
        public AssetPartRepository(string databaseName) : base(databaseName)
        {
        }
        
        /// <summary>
        /// Lists asset parts by running the GetAllFromAssetPart procedure, with
        /// GetAllFromAssetPartFactory building an entity from a row.
        /// </summary>
        public List<AssetPart> GetAllFromAssetPart()
        {
            // The factory is created before the try so the catch block can pass the same object to
            // HandleSqlException as the name mapper. This factory's mapper rejects every name,
            // because its command has no parameters.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAssetPartSelectionFactory();
            try
            {
                // The list-all command takes no arguments, but Find's signature takes an identity
                // value, so an empty NullableIdentity is passed and the selection factory ignores
                // it.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromAssetPartFactory(), nullableIdentity);
            }
            catch(SqlException ex)
            {
                // HandleSqlException turns the SqlException into one of the repository exceptions
                // and throws it; it has no path that returns.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AssetPart>();
        }
        
        /// <summary>
        /// Fetches one asset part by key through the base FindOne. GetAssetPartByAssetPartIDFactory
        /// builds the entity from the returned row.
        /// </summary>
        public AssetPart GetAssetPartByAssetPartID(int AssetPartIDField)
        {
            // Kept in a local outside the try so the object that built the command can also
            // translate parameter names if the procedure raises a validation error.
            ISelectionFactory<int> selectionFactory = new GetAssetPartByAssetPartIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetAssetPartByAssetPartIDFactory(), AssetPartIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new AssetPart();
        }
        
        /// <summary>
        /// Packs all nineteen arguments, in this order, into one GetAssetPartSearchIdentity, since
        /// the selection interface takes a single identity value. Nullable types let a caller leave
        /// any of them empty.
        /// </summary>
        public List<AssetPart> GetAssetPartSearch(Nullable<int> assetPartID, Nullable<int> assetID, Nullable<int> partID, string usageType, Nullable<decimal> fuelViscosity, Nullable<int> fuelViscosityUnitID, Nullable<decimal> fuelViscosityTemp, Nullable<int> fuelViscosityTempUnitID, Nullable<bool> isScrubberInstalled, string scrubberType, Nullable<short> noOfSettlingTanks, Nullable<short> noOfServiceTanks, string isoFuelGrade, Nullable<bool> isHomogenizerinstalled, string homogenizerLocation, string configuration, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetAssetPartSearchIdentity> selectionFactory = new GetAssetPartSearchSelectionFactory();
            try
            {
                // The argument order must match the GetAssetPartSearchIdentity constructor
                // exactly. Several neighbours share a type, such as assetPartID, assetID and
                // partID, or the string filters. Swapping two of them would still compile but send
                // values to the wrong fields.
                GetAssetPartSearchIdentity getassetpartsearchIdentity = new GetAssetPartSearchIdentity(assetPartID, assetID, partID, usageType, fuelViscosity, fuelViscosityUnitID, fuelViscosityTemp, fuelViscosityTempUnitID, isScrubberInstalled, scrubberType, noOfSettlingTanks, noOfServiceTanks, isoFuelGrade, isHomogenizerinstalled, homogenizerLocation, configuration, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetAssetPartSearchFactory(), getassetpartsearchIdentity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AssetPart>();
        }
        
        /// <summary>
        /// Inserts a new asset part with AssetPartInsertFactory. That factory also serves as the
        /// mapper for any validation error the insert raises.
        /// </summary>
        public void Add(AssetPart assetPart)
        {
            AssetPartInsertFactory insertFactory = new AssetPartInsertFactory();
            try
            {
                // This calls the base Add overload that takes a factory and an entity. It differs
                // in parameters from this method, so the call does not recurse.
                Add(insertFactory, assetPart);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        
        /// <summary>
        /// Deletes one asset part by its key using the command AssetPartDeleteFactory builds.
        /// </summary>
        public void Remove(int AssetPartID)
        {
            IDeleteFactory<int> deleteFactory = new AssetPartDeleteFactory();
            try
            {
                // Resolves to the base Remove taking a delete factory and an int, not to this
                // one-argument method.
                Remove(deleteFactory, AssetPartID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
        /// <summary>
        /// Uses the same base Remove overload as Remove. Only the factory differs, so here the int
        /// is an asset ID rather than an asset-part ID.
        /// </summary>
        public void RemoveByAssetID(int assetID)
        {
            IDeleteFactory<int> deleteFactory = new AssetPartDeleteByAssetIDFactory();
            try
            {
                Remove(deleteFactory, assetID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
        /// <summary>
        /// Updates an existing asset part. AssetPartUpdateFactory sends a parameter for every
        /// property it lists, so a property the caller left null is sent without a value rather
        /// than left out of the command.
        /// </summary>
        public void Save(AssetPart assetPart)
        {
            AssetPartUpdateFactory updateFactory = new AssetPartUpdateFactory();
            try
            {
                // Calls the base Save overload with the factory and entity, not this method again.
                Save(updateFactory, assetPart);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        
        /// <summary>
        /// Translates a SqlException into a repository exception and throws on every path. Only
        /// errors carrying the user-raised number are inspected further, and their State picks the
        /// kind: validation, concurrency, or, for any other state, the generic failure. Every other
        /// error number also becomes RepositoryFailureException. In each case the SqlException is
        /// kept as the inner exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Number identifies the SQL Server error, while State is a small value supplied by
            // whoever raised it. Together they tell a procedure's own validation and concurrency
            // errors apart from other failures.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Only the first error in the collection is read, and its message is split on
                    // colons. For example, "assetID:must be set" splits into "assetID" and "must
                    // be set". With the update factory's mapper, "assetID" becomes the property
                    // name AssetID.
                    string[] parts = ex.Errors[0].Message.Split(':');
                    // Only parts[1] becomes the message, so any text after a second colon is not
                    // carried over. If the mapper does not know the name, the mappers shown here
                    // throw ArgumentException instead of this exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);;
                }
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // Uses the SqlException's own message as it is; unlike the validation case,
                    // the text is not split or remapped.
                    throw new ConcurrencyViolationException(ex.Message, ex);;
                }
            }
            // Reached for any other error number, and for a user-raised error whose State matches
            // neither code above.
            throw new RepositoryFailureException(ex);;
        }
    }
    
    /// <summary>
    /// Builds the UpdateAssetPart stored-procedure command from an AssetPart. It also maps that
    /// command's parameter names back to property names, so a validation error from the procedure
    /// can name the entity property concerned.
    /// </summary>
    internal class AssetPartUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AssetPart>
    {
        public AssetPartUpdateFactory()
        {
        }
        
        /// <summary>
        /// Adds one named input parameter per property, in a fixed order. Each optional property
        /// takes one of two branches. A null string or an empty Nullable uses the AddInParameter
        /// overload with no value; otherwise the value is passed. Both branches use the same
        /// DbType, so the parameter's declared type does not depend on whether a value is present.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, AssetPart assetPart)
        {
            // The command is only built here; nothing in this method executes it.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateAssetPart");
            // AssetPartID, AssetID and PartID are sent without a null check, unlike every property
            // after them.
            db.AddInParameter(dbCommand, "assetPartID", DbType.Int32, assetPart.AssetPartID);
            db.AddInParameter(dbCommand, "assetID", DbType.Int32, assetPart.AssetID);
            db.AddInParameter(dbCommand, "partID", DbType.Int32, assetPart.PartID);
            // Strings are tested against null only, so an empty string takes the value branch and
            // is sent as an empty string.
            if (assetPart.UsageType == null)
            {
                db.AddInParameter(dbCommand, "usageType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "usageType", DbType.String, assetPart.UsageType);
            }
            // Nullable value types are tested with HasValue. In the value branch, boxing the
            // Nullable yields the underlying decimal.
            if (assetPart.FuelViscosity.HasValue == false)
            {
                db.AddInParameter(dbCommand, "fuelViscosity", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "fuelViscosity", DbType.Decimal, assetPart.FuelViscosity);
            }
            if (assetPart.FuelViscosityUnitID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "fuelViscosityUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "fuelViscosityUnitID", DbType.Int32, assetPart.FuelViscosityUnitID);
            }
            if (assetPart.FuelViscosityTemp.HasValue == false)
            {
                db.AddInParameter(dbCommand, "fuelViscosityTemp", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "fuelViscosityTemp", DbType.Decimal, assetPart.FuelViscosityTemp);
            }
            if (assetPart.FuelViscosityTempUnitID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "fuelViscosityTempUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "fuelViscosityTempUnitID", DbType.Int32, assetPart.FuelViscosityTempUnitID);
            }
            if (assetPart.IsScrubberInstalled.HasValue == false)
            {
                db.AddInParameter(dbCommand, "isScrubberInstalled", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "isScrubberInstalled", DbType.Boolean, assetPart.IsScrubberInstalled);
            }
            if (assetPart.ScrubberType == null)
            {
                db.AddInParameter(dbCommand, "scrubberType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "scrubberType", DbType.String, assetPart.ScrubberType);
            }
            // Sent as DbType.Int16, the same width the row factory reads back with GetInt16.
            if (assetPart.NoOfSettlingTanks.HasValue == false)
            {
                db.AddInParameter(dbCommand, "noOfSettlingTanks", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "noOfSettlingTanks", DbType.Int16, assetPart.NoOfSettlingTanks);
            }
            if (assetPart.NoOfServiceTanks.HasValue == false)
            {
                db.AddInParameter(dbCommand, "noOfServiceTanks", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "noOfServiceTanks", DbType.Int16, assetPart.NoOfServiceTanks);
            }
            if (assetPart.IsoFuelGrade == null)
            {
                db.AddInParameter(dbCommand, "isoFuelGrade", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "isoFuelGrade", DbType.String, assetPart.IsoFuelGrade);
            }
            if (assetPart.IsHomogenizerinstalled.HasValue == false)
            {
                db.AddInParameter(dbCommand, "isHomogenizerinstalled", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "isHomogenizerinstalled", DbType.Boolean, assetPart.IsHomogenizerinstalled);
            }
            if (assetPart.HomogenizerLocation == null)
            {
                db.AddInParameter(dbCommand, "homogenizerLocation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "homogenizerLocation", DbType.String, assetPart.HomogenizerLocation);
            }
            if (assetPart.Configuration == null)
            {
                db.AddInParameter(dbCommand, "configuration", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "configuration", DbType.String, assetPart.Configuration);
            }
            // NumberOf also travels as Int16, matching its GetInt16 read in
            // GetAllFromAssetPartFactory.
            if (assetPart.NumberOf.HasValue == false)
            {
                db.AddInParameter(dbCommand, "numberOf", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "numberOf", DbType.Int16, assetPart.NumberOf);
            }
            if (assetPart.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, assetPart.CreatedBy);
            }
            // Nothing here stamps the current time. CreatedOn and LastUpdatedOn are sent exactly
            // as the entity holds them, or without a value when empty.
            if (assetPart.CreatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, assetPart.CreatedOn);
            }
            // The property is lastUpdatedBy with a lower-case l, and the mapper returns that same
            // spelling for this parameter.
            if (assetPart.lastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, assetPart.lastUpdatedBy);
            }
            if (assetPart.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, assetPart.LastUpdatedOn);
            }
            if (assetPart.Position == null)
            {
                db.AddInParameter(dbCommand, "position", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "position", DbType.String, assetPart.Position);
            }
            if (assetPart.FuelType == null)
            {
                db.AddInParameter(dbCommand, "fuelType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fuelType", DbType.String, assetPart.FuelType);
            }
            if (assetPart.PartType == null)
            {
                db.AddInParameter(dbCommand, "partType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "partType", DbType.String, assetPart.PartType);
            }
            if (assetPart.PartName == null)
            {
                db.AddInParameter(dbCommand, "partName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "partName", DbType.String, assetPart.PartName);
            }
            if (assetPart.SampleMatrix == null)
            {
                db.AddInParameter(dbCommand, "sampleMatrix", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleMatrix", DbType.String, assetPart.SampleMatrix);
            }
            if (assetPart.ManufacturerID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "manufacturerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "manufacturerID", DbType.Int32, assetPart.ManufacturerID);
            }
            if (assetPart.ManufacturerOther == null)
            {
                db.AddInParameter(dbCommand, "manufacturerOther", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "manufacturerOther", DbType.String, assetPart.ManufacturerOther);
            }
            // The two branches name this parameter with different letter case: "ModelID" when
            // empty and "modelID" when set. The mapper has a case for each spelling.
            if (assetPart.ModelID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "ModelID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "modelID", DbType.Int32, assetPart.ModelID);
            }
            if (assetPart.ModelOther == null)
            {
                db.AddInParameter(dbCommand, "modelOther", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "modelOther", DbType.String, assetPart.ModelOther);
            }
            if (assetPart.SerialNo == null)
            {
                db.AddInParameter(dbCommand, "serialNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "serialNo", DbType.String, assetPart.SerialNo);
            }
            if (assetPart.ClientAssetIdentifier == null)
            {
                db.AddInParameter(dbCommand, "clientAssetIdentifier", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "clientAssetIdentifier", DbType.String, assetPart.ClientAssetIdentifier);
            }
            if (assetPart.OilManufacturerID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "oilManufacturerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilManufacturerID", DbType.Int32, assetPart.OilManufacturerID);
            }
            if (assetPart.OilManufacturerOther == null)
            {
                db.AddInParameter(dbCommand, "oilManufacturerOther", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilManufacturerOther", DbType.String, assetPart.OilManufacturerOther);
            }
            if (assetPart.OilBrandID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "oilBrandID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilBrandID", DbType.Int32, assetPart.OilBrandID);
            }
            if (assetPart.OilBrandOther == null)
            {
                db.AddInParameter(dbCommand, "oilBrandOther", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilBrandOther", DbType.String, assetPart.OilBrandOther);
            }
            if (assetPart.OilGradeID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "oilGradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilGradeID", DbType.Int32, assetPart.OilGradeID);
            }
            if (assetPart.OilGradeOther == null)
            {
                db.AddInParameter(dbCommand, "oilGradeOther", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilGradeOther", DbType.String, assetPart.OilGradeOther);
            }
            if (assetPart.OilAmount.HasValue == false)
            {
                db.AddInParameter(dbCommand, "oilAmount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilAmount", DbType.Decimal, assetPart.OilAmount);
            }
            if (assetPart.OilUnitID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "oilUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilUnitID", DbType.Int32, assetPart.OilUnitID);
            }
            // OilGallons is tested against null like the other strings and sent as DbType.String,
            // while OilAmount next to it is a decimal.
            if (assetPart.OilGallons == null)
            {
                db.AddInParameter(dbCommand, "oilGallons", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "oilGallons", DbType.String, assetPart.OilGallons);
            }
            if (assetPart.OverhaulDate.HasValue == false)
            {
                db.AddInParameter(dbCommand, "overhaulDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "overhaulDate", DbType.DateTime, assetPart.OverhaulDate);
            }
            // The parameter name and the mapper case use this same spelling, so the two must
            // change together.
            if (assetPart.CollantType == null)
            {
                db.AddInParameter(dbCommand, "collantType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "collantType", DbType.String, assetPart.CollantType);
            }
            if (assetPart.Filters.HasValue == false)
            {
                db.AddInParameter(dbCommand, "filters", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "filters", DbType.Int16, assetPart.Filters);
            }
            if (assetPart.FilterType == null)
            {
                db.AddInParameter(dbCommand, "filterType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "filterType", DbType.String, assetPart.FilterType);
            }
            if (assetPart.CostItemID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "costItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "costItemID", DbType.Int32, assetPart.CostItemID);
            }
            if (assetPart.Price.HasValue == false)
            {
                db.AddInParameter(dbCommand, "price", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "price", DbType.Decimal, assetPart.Price);
            }
            if (assetPart.SubPartType == null)
            {
                db.AddInParameter(dbCommand, "subPartType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "subPartType", DbType.String, assetPart.SubPartType);
            }
            // YearOfManufacturer goes as Int16, matching GetInt16 in the row factory.
            if (assetPart.YearOfManufacturer.HasValue == false)
            {
                db.AddInParameter(dbCommand, "yearOfManufacturer", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "yearOfManufacturer", DbType.Int16, assetPart.YearOfManufacturer);
            }
            // Returned without being run; the caller decides when the command executes.
            return dbCommand;
        }
        
        /// <summary>
        /// Inverse of the parameter names used above, used to label validation errors. Matching is
        /// case-sensitive, so both "ModelID" and "modelID" map.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names here are the ones ConstructUpdateCommand adds. For example, an error
            // naming "oilAmount" resolves to OilAmount, while "OilAmount" has no case of its own
            // and falls to the default.
            switch (dbParameter)
            {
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
                // Returns the lower-case spelling because that is how both the update code and the
                // row factory name the entity property.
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
                // Matched like any other case. Only the empty-value ModelID branch of
                // ConstructUpdateCommand produces this capitalised spelling.
                case "ModelID":
                    return "ModelID";
                default:
                    // An unknown name becomes an ArgumentException that carries the offending name
                    // as its parameter name. Thrown from inside HandleSqlException, it propagates
                    // in place of the validation exception being built.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    
    /// <summary>
    /// Turns the current row of a reader into one AssetPart. It reads only the row the reader is
    /// positioned on and never advances the reader.
    /// </summary>
    internal class GetAllFromAssetPartFactory : IDomainObjectFactory<AssetPart>
    {
        /// <summary>
        /// Each column is located by name with GetOrdinal, so column order in the result set does
        /// not matter. Every column named here must be present, or GetOrdinal throws. A NULL column
        /// is skipped, leaving the property as new AssetPart() set it.
        /// </summary>
        public AssetPart Construct(IDataReader reader)
        {
            // Starts from a fresh entity, so skipped NULL columns keep the constructor's defaults.
            AssetPart assetPart = new AssetPart();
            int assetPartIDIndex = reader.GetOrdinal("AssetPartID");
            // Each column is guarded this way because a typed getter such as GetInt32 returns a
            // plain value type and cannot hand back a NULL.
            if ((reader.IsDBNull(assetPartIDIndex) == false))
            {
                assetPart.AssetPartID = reader.GetInt32(assetPartIDIndex);
            }
            int assetIDIndex = reader.GetOrdinal("AssetID");
            if ((reader.IsDBNull(assetIDIndex) == false))
            {
                assetPart.AssetID = reader.GetInt32(assetIDIndex);
            }
            int partIDIndex = reader.GetOrdinal("PartID");
            if ((reader.IsDBNull(partIDIndex) == false))
            {
                assetPart.PartID = reader.GetInt32(partIDIndex);
            }
            int usageTypeIndex = reader.GetOrdinal("UsageType");
            if ((reader.IsDBNull(usageTypeIndex) == false))
            {
                assetPart.UsageType = reader.GetString(usageTypeIndex);
            }
            int fuelViscosityIndex = reader.GetOrdinal("FuelViscosity");
            if ((reader.IsDBNull(fuelViscosityIndex) == false))
            {
                assetPart.FuelViscosity = reader.GetDecimal(fuelViscosityIndex);
            }
            int fuelViscosityUnitIDIndex = reader.GetOrdinal("FuelViscosityUnitID");
            if ((reader.IsDBNull(fuelViscosityUnitIDIndex) == false))
            {
                assetPart.FuelViscosityUnitID = reader.GetInt32(fuelViscosityUnitIDIndex);
            }
            int fuelViscosityTempIndex = reader.GetOrdinal("FuelViscosityTemp");
            if ((reader.IsDBNull(fuelViscosityTempIndex) == false))
            {
                assetPart.FuelViscosityTemp = reader.GetDecimal(fuelViscosityTempIndex);
            }
            int fuelViscosityTempUnitIDIndex = reader.GetOrdinal("FuelViscosityTempUnitID");
            if ((reader.IsDBNull(fuelViscosityTempUnitIDIndex) == false))
            {
                assetPart.FuelViscosityTempUnitID = reader.GetInt32(fuelViscosityTempUnitIDIndex);
            }
            int isScrubberInstalledIndex = reader.GetOrdinal("IsScrubberInstalled");
            if ((reader.IsDBNull(isScrubberInstalledIndex) == false))
            {
                assetPart.IsScrubberInstalled = reader.GetBoolean(isScrubberInstalledIndex);
            }
            int scrubberTypeIndex = reader.GetOrdinal("ScrubberType");
            if ((reader.IsDBNull(scrubberTypeIndex) == false))
            {
                assetPart.ScrubberType = reader.GetString(scrubberTypeIndex);
            }
            // Read with GetInt16, so the column must come back as a 16-bit integer, the same width
            // the update command sends.
            int noOfSettlingTanksIndex = reader.GetOrdinal("NoOfSettlingTanks");
            if ((reader.IsDBNull(noOfSettlingTanksIndex) == false))
            {
                assetPart.NoOfSettlingTanks = reader.GetInt16(noOfSettlingTanksIndex);
            }
            int noOfServiceTanksIndex = reader.GetOrdinal("NoOfServiceTanks");
            if ((reader.IsDBNull(noOfServiceTanksIndex) == false))
            {
                assetPart.NoOfServiceTanks = reader.GetInt16(noOfServiceTanksIndex);
            }
            int isoFuelGradeIndex = reader.GetOrdinal("IsoFuelGrade");
            if ((reader.IsDBNull(isoFuelGradeIndex) == false))
            {
                assetPart.IsoFuelGrade = reader.GetString(isoFuelGradeIndex);
            }
            int isHomogenizerinstalledIndex = reader.GetOrdinal("IsHomogenizerinstalled");
            if ((reader.IsDBNull(isHomogenizerinstalledIndex) == false))
            {
                assetPart.IsHomogenizerinstalled = reader.GetBoolean(isHomogenizerinstalledIndex);
            }
            int homogenizerLocationIndex = reader.GetOrdinal("HomogenizerLocation");
            if ((reader.IsDBNull(homogenizerLocationIndex) == false))
            {
                assetPart.HomogenizerLocation = reader.GetString(homogenizerLocationIndex);
            }
            int configurationIndex = reader.GetOrdinal("Configuration");
            if ((reader.IsDBNull(configurationIndex) == false))
            {
                assetPart.Configuration = reader.GetString(configurationIndex);
            }
            int numberOfIndex = reader.GetOrdinal("NumberOf");
            if ((reader.IsDBNull(numberOfIndex) == false))
            {
                assetPart.NumberOf = reader.GetInt16(numberOfIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if ((reader.IsDBNull(createdByIndex) == false))
            {
                assetPart.CreatedBy = reader.GetString(createdByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if ((reader.IsDBNull(createdOnIndex) == false))
            {
                assetPart.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            // Looked up as lastUpdatedBy with a lower-case l, the same spelling as the entity
            // property and the update parameter, unlike the capitalised names around it.
            int lastUpdatedByIndex = reader.GetOrdinal("lastUpdatedBy");
            if ((reader.IsDBNull(lastUpdatedByIndex) == false))
            {
                assetPart.lastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if ((reader.IsDBNull(lastUpdatedOnIndex) == false))
            {
                assetPart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            int positionIndex = reader.GetOrdinal("Position");
            if ((reader.IsDBNull(positionIndex) == false))
            {
                assetPart.Position = reader.GetString(positionIndex);
            }
            int fuelTypeIndex = reader.GetOrdinal("FuelType");
            if ((reader.IsDBNull(fuelTypeIndex) == false))
            {
                assetPart.FuelType = reader.GetString(fuelTypeIndex);
            }
            int partTypeIndex = reader.GetOrdinal("PartType");
            if ((reader.IsDBNull(partTypeIndex) == false))
            {
                assetPart.PartType = reader.GetString(partTypeIndex);
            }
            int partNameIndex = reader.GetOrdinal("PartName");
            if ((reader.IsDBNull(partNameIndex) == false))
            {
                assetPart.PartName = reader.GetString(partNameIndex);
            }
            int sampleMatrixIndex = reader.GetOrdinal("SampleMatrix");
            if ((reader.IsDBNull(sampleMatrixIndex) == false))
            {
                assetPart.SampleMatrix = reader.GetString(sampleMatrixIndex);
            }
            int manufacturerIDIndex = reader.GetOrdinal("ManufacturerID");
            if ((reader.IsDBNull(manufacturerIDIndex) == false))
            {
                assetPart.ManufacturerID = reader.GetInt32(manufacturerIDIndex);
            }
            int manufacturerOtherIndex = reader.GetOrdinal("ManufacturerOther");
            if ((reader.IsDBNull(manufacturerOtherIndex) == false))
            {
                assetPart.ManufacturerOther = reader.GetString(manufacturerOtherIndex);
            }
            int modelIDIndex = reader.GetOrdinal("ModelID");
            if ((reader.IsDBNull(modelIDIndex) == false))
            {
                assetPart.ModelID = reader.GetInt32(modelIDIndex);
            }
            int modelOtherIndex = reader.GetOrdinal("ModelOther");
            if ((reader.IsDBNull(modelOtherIndex) == false))
            {
                assetPart.ModelOther = reader.GetString(modelOtherIndex);
            }
            int serialNoIndex = reader.GetOrdinal("SerialNo");
            if ((reader.IsDBNull(serialNoIndex) == false))
            {
                assetPart.SerialNo = reader.GetString(serialNoIndex);
            }
            int clientAssetIdentifierIndex = reader.GetOrdinal("ClientAssetIdentifier");
            if ((reader.IsDBNull(clientAssetIdentifierIndex) == false))
            {
                assetPart.ClientAssetIdentifier = reader.GetString(clientAssetIdentifierIndex);
            }
            int oilManufacturerIDIndex = reader.GetOrdinal("OilManufacturerID");
            if ((reader.IsDBNull(oilManufacturerIDIndex) == false))
            {
                assetPart.OilManufacturerID = reader.GetInt32(oilManufacturerIDIndex);
            }
            int oilManufacturerOtherIndex = reader.GetOrdinal("OilManufacturerOther");
            if ((reader.IsDBNull(oilManufacturerOtherIndex) == false))
            {
                assetPart.OilManufacturerOther = reader.GetString(oilManufacturerOtherIndex);
            }
            int oilBrandIDIndex = reader.GetOrdinal("OilBrandID");
            if ((reader.IsDBNull(oilBrandIDIndex) == false))
            {
                assetPart.OilBrandID = reader.GetInt32(oilBrandIDIndex);
            }
            int oilBrandOtherIndex = reader.GetOrdinal("OilBrandOther");
            if ((reader.IsDBNull(oilBrandOtherIndex) == false))
            {
                assetPart.OilBrandOther = reader.GetString(oilBrandOtherIndex);
            }
            int oilGradeIDIndex = reader.GetOrdinal("OilGradeID");
            if ((reader.IsDBNull(oilGradeIDIndex) == false))
            {
                assetPart.OilGradeID = reader.GetInt32(oilGradeIDIndex);
            }
            int oilGradeOtherIndex = reader.GetOrdinal("OilGradeOther");
            if ((reader.IsDBNull(oilGradeOtherIndex) == false))
            {
                assetPart.OilGradeOther = reader.GetString(oilGradeOtherIndex);
            }
            int oilAmountIndex = reader.GetOrdinal("OilAmount");
            if ((reader.IsDBNull(oilAmountIndex) == false))
            {
                assetPart.OilAmount = reader.GetDecimal(oilAmountIndex);
            }
            int oilUnitIDIndex = reader.GetOrdinal("OilUnitID");
            if ((reader.IsDBNull(oilUnitIDIndex) == false))
            {
                assetPart.OilUnitID = reader.GetInt32(oilUnitIDIndex);
            }
            // Read as text with GetString, matching the string parameter the update command sends
            // for OilGallons.
            int oilGallonsIndex = reader.GetOrdinal("OilGallons");
            if ((reader.IsDBNull(oilGallonsIndex) == false))
            {
                assetPart.OilGallons = reader.GetString(oilGallonsIndex);
            }
            int overhaulDateIndex = reader.GetOrdinal("OverhaulDate");
            if ((reader.IsDBNull(overhaulDateIndex) == false))
            {
                assetPart.OverhaulDate = reader.GetDateTime(overhaulDateIndex);
            }
            int collantTypeIndex = reader.GetOrdinal("CollantType");
            if ((reader.IsDBNull(collantTypeIndex) == false))
            {
                assetPart.CollantType = reader.GetString(collantTypeIndex);
            }
            int filtersIndex = reader.GetOrdinal("Filters");
            if ((reader.IsDBNull(filtersIndex) == false))
            {
                assetPart.Filters = reader.GetInt16(filtersIndex);
            }
            int filterTypeIndex = reader.GetOrdinal("FilterType");
            if ((reader.IsDBNull(filterTypeIndex) == false))
            {
                assetPart.FilterType = reader.GetString(filterTypeIndex);
            }
            int costItemIDIndex = reader.GetOrdinal("CostItemID");
            if ((reader.IsDBNull(costItemIDIndex) == false))
            {
                assetPart.CostItemID = reader.GetInt32(costItemIDIndex);
            }
            int priceIndex = reader.GetOrdinal("Price");
            if ((reader.IsDBNull(priceIndex) == false))
            {
                assetPart.Price = reader.GetDecimal(priceIndex);
            }
            int subPartTypeIndex = reader.GetOrdinal("SubPartType");
            if ((reader.IsDBNull(subPartTypeIndex) == false))
            {
                assetPart.SubPartType = reader.GetString(subPartTypeIndex);
            }
            // The last column read. The entity is returned whether or not any column held a value,
            // so an all-NULL row yields an AssetPart with only its default values.
            int yearOfManufacturerIndex = reader.GetOrdinal("YearOfManufacturer");
            if ((reader.IsDBNull(yearOfManufacturerIndex) == false))
            {
                assetPart.YearOfManufacturer = reader.GetInt16(yearOfManufacturerIndex);
            }
            return assetPart;
        }
    }
    
    /// <summary>
    /// Builds the list-all command. It implements the name mapper so it can be passed to
    /// HandleSqlException. Its mapping always throws, because the command has no parameters to
    /// name.
    /// </summary>
    internal sealed class GetAllFromAssetPartSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromAssetPartSelectionFactory()
        {
        }
        
        /// <summary>
        /// The identity argument is ignored, and the procedure is called with no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromAssetPart");
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A validation error raised by GetAllFromAssetPart therefore reaches the caller as
            // this ArgumentException, carrying the name from the error message, rather than as
            // RepositoryValidationException.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
