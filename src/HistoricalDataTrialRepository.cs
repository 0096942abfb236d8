/*
 * Reads and writes historical-data trial rows, plus historical-data rows, through stored
 * procedures run by the Enterprise Library Database object. Each repository method pairs a
 * selection or write factory, which builds the DbCommand, with a domain object factory, which
 * turns each reader row into an entity. It hands both to the Repository base class. Any
 * SqlException is passed to HandleSqlException, which uses the same factory as a name mapper to
 * turn database parameter names into entity property names. The HistoricalData factories lower
 * down follow the same command-plus-row-reader split for a second entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Bravenor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Wraps each base Repository call in the same shape: build the factory before the try, call
    /// the base, and on SqlException hand the exception and that factory to HandleSqlException.
    /// Since HandleSqlException throws in every case, a SQL error always reaches the caller as a
    /// repository exception and never as a normal return.
    /// </summary>
    public sealed  class HistoricalDataTrialRepository : Repository<HistoricalDataTrial>
    {
        /// <summary>
        /// The database name is passed straight to the base class, which resolves the Database that
        /// every factory receives.
        /// </summary>
        public HistoricalDataTrialRepository(string databaseName) : base(databaseName){ }

        /// <summary>
        /// Returns every trial row as a list, with one entity per row built by the
        /// GetAllFromHistoricalDataTrialFactory row reader.
        /// </summary>
        public List<HistoricalDataTrial> GetAllFromHistoricalDataTrial()
        {
            // The factory is declared outside the try so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            var factory = new GetAllFromHistoricalDataTrialSelectionFactory();

            try
            {
                    // A NullableIdentity fills the criteria slot of Find when the selection takes
                    // no arguments.
                    var nullableIdentity = new NullableIdentity();
                    return  Find(factory, new GetAllFromHistoricalDataTrialFactory(), nullableIdentity);

            }
            catch(SqlException ex)
            {
                // HandleSqlException never returns normally; it always throws a validation,
                // concurrency or general repository exception.
                HandleSqlException(ex, factory);
            }
            // C# needs a value on the path after the catch; because the catch always throws,
            // callers get an exception here and not this empty list.
            return new List<HistoricalDataTrial>();
        }

        /// <summary>
        /// Fetches a single trial by its Int64 key through FindOne; the key is the only selection
        /// criterion.
        /// </summary>
        public HistoricalDataTrial GetHistoricalDataTrialByHistoricalDataTrialID(Int64 HistoricalDataTrialIDField)
        {
            var factory = new GetHistoricalDataTrialByHistoricalDataTrialIDSelectionFactory();

            try
            {
               return FindOne(factory, new GetHistoricalDataTrialByHistoricalDataTrialIDFactory(), HistoricalDataTrialIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // As with the list methods, this new empty entity is never handed back after a SQL
            // error, since HandleSqlException throws first.
            return new HistoricalDataTrial();
        }

        /// <summary>
        /// The nullable arguments are criteria for a search procedure; currentPage, pageSize and
        /// sortBy travel with them. Argument order matters because they go to the identity
        /// constructor by position.
        /// </summary>
        public List<HistoricalDataTrial> GetHistoricalDataTrialSearch(Nullable<Int64> historicalDataTrialID, Nullable<Int64> historicalDataID, Nullable<Int32> jobTypeID, Nullable<Int16> noOfTrial, Nullable<DateTime> firstResultDate, Nullable<DateTime> lastResultDate, Nullable<Int32> totalResult, Nullable<Decimal> minResult, Nullable<Decimal> maxResult, Nullable<Decimal> minOutlier, Nullable<Decimal> maxOutlier, Nullable<Int32> totalOutlier, Nullable<Decimal> sTDDev, Nullable<Decimal> mean, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy)
        {
            var factory = new GetHistoricalDataTrialSearchSelectionFactory();

            try
            {
                   // Bundles all seventeen arguments into one identity object, because Find takes
                   // a single criteria value that the selection factory then turns into command
                   // parameters.
                   var getHistoricalDataTrialSearchSelectionIdentity = new GetHistoricalDataTrialSearchIdentity(
                    historicalDataTrialID, historicalDataID, jobTypeID, noOfTrial, firstResultDate, lastResultDate, totalResult, minResult, maxResult, minOutlier, maxOutlier, totalOutlier, sTDDev, mean, currentPage, pageSize, sortBy);

                return Find(factory, new GetHistoricalDataTrialSearchFactory(), getHistoricalDataTrialSearchSelectionIdentity);

            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<HistoricalDataTrial>();
        }

        /// <summary>
        /// Inserts through HistoricalDataTrialInsertFactory. The factory must also implement
        /// IDbToBusinessEntityNameMapper, as HandleSqlException requires, so that validation errors
        /// from the insert procedure can be mapped to property names.
        /// </summary>
        public void Add(HistoricalDataTrial historicalDataTrial)
        {
            var factory = new HistoricalDataTrialInsertFactory();

            try
            {
                Add(factory, historicalDataTrial);
                
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Deletes by key. The local void method and the inherited Remove are told apart by their
        /// arguments: this one takes only the key, and the base call also takes the delete factory.
        /// </summary>
        public void Remove(Int64 HistoricalDataTrialID)
        {
            var factory = new HistoricalDataTrialDeleteFactory();

            try
            {
                Remove(factory, HistoricalDataTrialID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Updates an existing trial. HistoricalDataTrialUpdateFactory below builds the command, so
        /// the update stored procedure receives every field of the entity, including empty ones.
        /// </summary>
        public void Save(HistoricalDataTrial historicalDataTrial)
        {
            var factory = new HistoricalDataTrialUpdateFactory();

            try
            {
                Save(factory, historicalDataTrial);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
         
        /// <summary>
        /// Sends an XML string of many trials to one procedure and returns the rows it produces.
        /// Each row is read by ProcessManyHistoricalDataTrialXMLFactory, which also fills
        /// ActionRequired.
        /// </summary>
        public List<HistoricalDataTrial> ProcessManyHistoricalDataTrialXML(string itemXML)
        {
            var factory = new ProcessManyHistoricalDataTrialXMLSelectionFactory();

            try
            {
                return Find(factory, new ProcessManyHistoricalDataTrialXMLFactory(), itemXML);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<HistoricalDataTrial>();
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and always throws. The mapper is the
        /// factory behind the failing command, so that a database parameter name can be reported as
        /// an entity property name.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors carry a meaningful State. Any other error number goes
            // straight to the general failure exception at the end.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The state chooses the kind of error. A user-raised error whose state matches
                // neither case falls out of the switch to the general failure exception.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects the first error message in the form "parameter:text". For
                        // example, "noOfTrial:must be positive" splits into "noOfTrial" and "must
                        // be positive".
                        var tokens = ex.Errors[0].Message.Split(':');
                        // The first token is mapped to a property name, so with the update factory
                        // "noOfTrial" becomes "NoOfTrial". A name the mapper does not list makes
                        // the mapper throw ArgumentException in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for every error that is not a user-raised validation or concurrency error,
            // so no SqlException escapes this method unwrapped.
            throw new RepositoryFailureException(ex);
        }
    }
    
    /// <summary>
    /// Builds the update command for one trial and maps the update procedure's camel-case parameter
    /// names back to entity property names for HandleSqlException.
    /// </summary>
    internal class HistoricalDataTrialUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<HistoricalDataTrial>
    {


    #region IUpdateFactory Members

    /// <summary>
    /// Adds one input parameter per entity field, always in the same order and with the same names.
    /// Each nullable field is added in both branches of its check, so the command carries the full
    /// parameter set whatever fields are empty.
    /// </summary>
    public DbCommand ConstructUpdateCommand(Database db, HistoricalDataTrial historicalDataTrial)
    {
        DbCommand command = db.GetStoredProcCommand("UpdateHistoricalDataTrial");



        // These four fields are passed with their values and have no missing-value branch.
        db.AddInParameter(command, "historicalDataTrialID", DbType.Int64, historicalDataTrial.HistoricalDataTrialID);
        db.AddInParameter(command, "historicalDataID", DbType.Int64, historicalDataTrial.HistoricalDataID);
        db.AddInParameter(command, "jobTypeID", DbType.Int32, historicalDataTrial.JobTypeID);
        db.AddInParameter(command, "noOfTrial", DbType.Int16, historicalDataTrial.NoOfTrial);
					// When a nullable field has no value, the parameter is added with only a name
					// and a type, so no entity value is sent for it. Otherwise the nullable itself
					// is passed as the value.
					if (!historicalDataTrial.FirstResultDate.HasValue)
					{
						db.AddInParameter(command, "firstResultDate", DbType.DateTime);
					}
					else
					{
						db.AddInParameter(command, "firstResultDate", DbType.DateTime, historicalDataTrial.FirstResultDate);
					}
					if (!historicalDataTrial.LastResultDate.HasValue)
					{
						db.AddInParameter(command, "lastResultDate", DbType.DateTime);
					}
					else
					{
						db.AddInParameter(command, "lastResultDate", DbType.DateTime, historicalDataTrial.LastResultDate);
					}
					if (!historicalDataTrial.TotalResult.HasValue)
					{
						db.AddInParameter(command, "totalResult", DbType.Int32);
					}
					else
					{
						db.AddInParameter(command, "totalResult", DbType.Int32, historicalDataTrial.TotalResult);
					}
					if (!historicalDataTrial.MinResult.HasValue)
					{
						db.AddInParameter(command, "minResult", DbType.Decimal);
					}
					else
					{
						db.AddInParameter(command, "minResult", DbType.Decimal, historicalDataTrial.MinResult);
					}
					if (!historicalDataTrial.MaxResult.HasValue)
					{
						db.AddInParameter(command, "maxResult", DbType.Decimal);
					}
					else
					{
						db.AddInParameter(command, "maxResult", DbType.Decimal, historicalDataTrial.MaxResult);
					}
					if (!historicalDataTrial.MinOutlier.HasValue)
					{
						db.AddInParameter(command, "minOutlier", DbType.Decimal);
					}
					else
					{
						db.AddInParameter(command, "minOutlier", DbType.Decimal, historicalDataTrial.MinOutlier);
					}
					if (!historicalDataTrial.MaxOutlier.HasValue)
					{
						db.AddInParameter(command, "maxOutlier", DbType.Decimal);
					}
					else
					{
						db.AddInParameter(command, "maxOutlier", DbType.Decimal, historicalDataTrial.MaxOutlier);
					}
					if (!historicalDataTrial.TotalOutlier.HasValue)
					{
						db.AddInParameter(command, "totalOutlier", DbType.Int32);
					}
					else
					{
						db.AddInParameter(command, "totalOutlier", DbType.Int32, historicalDataTrial.TotalOutlier);
					}
					if (!historicalDataTrial.STDDev.HasValue)
					{
						db.AddInParameter(command, "sTDDev", DbType.Decimal);
					}
					else
					{
						db.AddInParameter(command, "sTDDev", DbType.Decimal, historicalDataTrial.STDDev);
					}
					if (!historicalDataTrial.Mean.HasValue)
					{
						db.AddInParameter(command, "mean", DbType.Decimal);
					}
					else
					{
						db.AddInParameter(command, "mean", DbType.Decimal, historicalDataTrial.Mean);
					}
					if (!historicalDataTrial.Flags.HasValue)
					{
						db.AddInParameter(command, "flags", DbType.Int32);
					}
					else
					{
						db.AddInParameter(command, "flags", DbType.Int32, historicalDataTrial.Flags);
					}
					// CreatedBy is a string, so it is tested against null, not HasValue. An empty
					// string counts as present and is sent as a value.
					if (historicalDataTrial.CreatedBy == null)
					{
						db.AddInParameter(command, "createdBy", DbType.String);
					}
					else
					{
						db.AddInParameter(command, "createdBy", DbType.String, historicalDataTrial.CreatedBy);
					}
					if (!historicalDataTrial.CreatedOn.HasValue)
					{
						db.AddInParameter(command, "createdOn", DbType.DateTime);
					}
					else
					{
						db.AddInParameter(command, "createdOn", DbType.DateTime, historicalDataTrial.CreatedOn);
					}      

        return command;
    }
    #endregion

    #region IDbToBusinessEntityNameMapper Members

    /// <summary>
    /// Covers the same seventeen names that ConstructUpdateCommand adds. The cases differ from
    /// their results only in the case of the first letter, as in "sTDDev" to "STDDev".
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // The match is case-sensitive, so an already converted name such as "JobTypeID" falls to
        // the default case.
        switch (dbParameter)
	    {
            				case "historicalDataTrialID":
					return "HistoricalDataTrialID";

                case "historicalDataID":
					return "HistoricalDataID";

                case "jobTypeID":
					return "JobTypeID";

                case "noOfTrial":
					return "NoOfTrial";

                case "firstResultDate":
					return "FirstResultDate";

                case "lastResultDate":
					return "LastResultDate";

                case "totalResult":
					return "TotalResult";

                case "minResult":
					return "MinResult";

                case "maxResult":
					return "MaxResult";

                case "minOutlier":
					return "MinOutlier";

                case "maxOutlier":
					return "MaxOutlier";

                case "totalOutlier":
					return "TotalOutlier";

                case "sTDDev":
					return "STDDev";

                case "mean":
					return "Mean";

                case "flags":
					return "Flags";

                case "createdBy":
					return "CreatedBy";

                case "createdOn":
					return "CreatedOn";
            
            default:
                // The formatted resource text becomes the message and dbParameter becomes the
                // ArgumentException's parameter name.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    } 	

    #endregion

    }      

    /// <summary>
    /// Turns one result row from the XML processing procedure into a HistoricalDataTrial. It reads
    /// the same columns as the update factory writes, plus ActionRequired.
    /// </summary>
    internal class ProcessManyHistoricalDataTrialXMLFactory : IDomainObjectFactory<HistoricalDataTrial>
    {
        public HistoricalDataTrial Construct(IDataReader reader)
        {
            var obj = new HistoricalDataTrial();



				        
					// Every column is looked up by name. A missing column makes GetOrdinal throw,
					// so the result set must contain every column read here, even when the value
					// is null. A null value leaves the property as the new entity set it.
					int indexhistoricalDataTrialID = reader.GetOrdinal("HistoricalDataTrialID");
					if (!reader.IsDBNull(indexhistoricalDataTrialID))
					{
						obj.HistoricalDataTrialID = reader.GetInt64(indexhistoricalDataTrialID);
					}

							
						        
					int indexhistoricalDataID = reader.GetOrdinal("HistoricalDataID");
					if (!reader.IsDBNull(indexhistoricalDataID))
					{
						obj.HistoricalDataID = reader.GetInt64(indexhistoricalDataID);
					}

							
						        
					int indexjobTypeID = reader.GetOrdinal("JobTypeID");
					if (!reader.IsDBNull(indexjobTypeID))
					{
						obj.JobTypeID = reader.GetInt32(indexjobTypeID);
					}

							
						        
					int indexnoOfTrial = reader.GetOrdinal("NoOfTrial");
					if (!reader.IsDBNull(indexnoOfTrial))
					{
						// NoOfTrial is read as a 16-bit value, which matches the DbType.Int16 used
						// for it in the update command.
						obj.NoOfTrial = reader.GetInt16(indexnoOfTrial);
					}

							
						        
					int indexfirstResultDate = reader.GetOrdinal("FirstResultDate");
					if (!reader.IsDBNull(indexfirstResultDate))
					{
						obj.FirstResultDate = reader.GetDateTime(indexfirstResultDate);
					}

							
						        
					int indexlastResultDate = reader.GetOrdinal("LastResultDate");
					if (!reader.IsDBNull(indexlastResultDate))
					{
						obj.LastResultDate = reader.GetDateTime(indexlastResultDate);
					}

							
						        
					int indextotalResult = reader.GetOrdinal("TotalResult");
					if (!reader.IsDBNull(indextotalResult))
					{
						obj.TotalResult = reader.GetInt32(indextotalResult);
					}

							
						        
					int indexminResult = reader.GetOrdinal("MinResult");
					if (!reader.IsDBNull(indexminResult))
					{
						obj.MinResult = reader.GetDecimal(indexminResult);
					}

							
						        
					int indexmaxResult = reader.GetOrdinal("MaxResult");
					if (!reader.IsDBNull(indexmaxResult))
					{
						obj.MaxResult = reader.GetDecimal(indexmaxResult);
					}

							
						        
					int indexminOutlier = reader.GetOrdinal("MinOutlier");
					if (!reader.IsDBNull(indexminOutlier))
					{
						obj.MinOutlier = reader.GetDecimal(indexminOutlier);
					}

							
						        
					int indexmaxOutlier = reader.GetOrdinal("MaxOutlier");
					if (!reader.IsDBNull(indexmaxOutlier))
					{
						obj.MaxOutlier = reader.GetDecimal(indexmaxOutlier);
					}

							
						        
					int indextotalOutlier = reader.GetOrdinal("TotalOutlier");
					if (!reader.IsDBNull(indextotalOutlier))
					{
						obj.TotalOutlier = reader.GetInt32(indextotalOutlier);
					}

							
						        
					int indexsTDDev = reader.GetOrdinal("STDDev");
					if (!reader.IsDBNull(indexsTDDev))
					{
						obj.STDDev = reader.GetDecimal(indexsTDDev);
					}

							
						        
					int indexmean = reader.GetOrdinal("Mean");
					if (!reader.IsDBNull(indexmean))
					{
						obj.Mean = reader.GetDecimal(indexmean);
					}

							
						        
					int indexflags = reader.GetOrdinal("Flags");
					if (!reader.IsDBNull(indexflags))
					{
						obj.Flags = reader.GetInt32(indexflags);
					}

							
						        
					int indexcreatedBy = reader.GetOrdinal("CreatedBy");
					if (!reader.IsDBNull(indexcreatedBy))
					{
						obj.CreatedBy = reader.GetString(indexcreatedBy);
					}

							
						        
					int indexcreatedOn = reader.GetOrdinal("CreatedOn");
					if (!reader.IsDBNull(indexcreatedOn))
					{
						obj.CreatedOn = reader.GetDateTime(indexcreatedOn);
					}

							
						        
					// ActionRequired is read only by this factory and has no parameter in the
					// update command.
					int indexActionRequired = reader.GetOrdinal("ActionRequired");
					if (!reader.IsDBNull(indexActionRequired))
					{
						obj.ActionRequired = reader.GetString(indexActionRequired);
					}      
            return obj;
        }
    }

    /// <summary>
    /// Builds the XML processing command with a single string parameter, "XML", which carries the
    /// whole itemXML argument as given.
    /// </summary>
    internal sealed class ProcessManyHistoricalDataTrialXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyHistoricalDataTrialXML");

            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }
        /// <summary>
        /// Maps only "XML", to itself, because it is the command's only parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this one passes dbParameter as the exception
                    // message, not as the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }

    /// <summary>
    /// Turns one historical-data row into a HistoricalData entity. Each column is looked up by name
    /// and copied only when it is not null; the last two columns go through GetDataValue.
    /// </summary>
    internal class GetAllFromHistoricalDataFactory : IDomainObjectFactory<HistoricalData>
    {
        public HistoricalData Construct(IDataReader reader)
        {
            var obj = new HistoricalData();



				        
					int indexhistoricalDataID = reader.GetOrdinal("HistoricalDataID");
					if (!reader.IsDBNull(indexhistoricalDataID))
					{
						obj.HistoricalDataID = reader.GetInt64(indexhistoricalDataID);
					}

							
						        
					int indexdivisionID = reader.GetOrdinal("DivisionID");
					if (!reader.IsDBNull(indexdivisionID))
					{
						// DivisionID is read as a 16-bit value, while the other identifier columns
						// here are read as 32-bit, except HistoricalDataID, which is 64-bit.
						obj.DivisionID = reader.GetInt16(indexdivisionID);
					}

							
						        
					int indexlocationID = reader.GetOrdinal("LocationID");
					if (!reader.IsDBNull(indexlocationID))
					{
						obj.LocationID = reader.GetInt32(indexlocationID);
					}

							
						        
					int indexclientID = reader.GetOrdinal("ClientID");
					if (!reader.IsDBNull(indexclientID))
					{
						obj.ClientID = reader.GetInt32(indexclientID);
					}

							
						        
					int indexproductID = reader.GetOrdinal("ProductID");
					if (!reader.IsDBNull(indexproductID))
					{
						obj.ProductID = reader.GetInt32(indexproductID);
					}

							
						        
					int indexproductSubCategory = reader.GetOrdinal("ProductSubCategory");
					if (!reader.IsDBNull(indexproductSubCategory))
					{
						obj.ProductSubCategory = reader.GetString(indexproductSubCategory);
					}

							
						        
					int indexgradeID = reader.GetOrdinal("GradeID");
					if (!reader.IsDBNull(indexgradeID))
					{
						obj.GradeID = reader.GetInt32(indexgradeID);
					}

							
						        
					int indexschemeID = reader.GetOrdinal("SchemeID");
					if (!reader.IsDBNull(indexschemeID))
					{
						obj.SchemeID = reader.GetInt32(indexschemeID);
					}

							
						        
					int indexelementName = reader.GetOrdinal("ElementName");
					if (!reader.IsDBNull(indexelementName))
					{
						obj.ElementName = reader.GetString(indexelementName);
					}

							
						        
					int indexpreformedHeaderID = reader.GetOrdinal("PreformedHeaderID");
					if (!reader.IsDBNull(indexpreformedHeaderID))
					{
						obj.PreformedHeaderID = reader.GetInt32(indexpreformedHeaderID);
					}

							
						        
					int indexunitID = reader.GetOrdinal("UnitID");
					if (!reader.IsDBNull(indexunitID))
					{
						obj.UnitID = reader.GetInt32(indexunitID);
					}

							
						        
					int indexcalculation = reader.GetOrdinal("Calculation");
					if (!reader.IsDBNull(indexcalculation))
					{
						obj.Calculation = reader.GetString(indexcalculation);
					}

							
						        
					int indexPrepWeight = reader.GetOrdinal("PrepWeight");
					if (!reader.IsDBNull(indexPrepWeight))
					{
						obj.PrepWeight = reader.GetString(indexPrepWeight);
					}

							
						        
					int indexpilotType = reader.GetOrdinal("PilotType");
					if (!reader.IsDBNull(indexpilotType))
					{
						obj.PilotType = reader.GetString(indexpilotType);
					}

							
						        
					int indexpilotFrequency = reader.GetOrdinal("PilotFrequency");
					if (!reader.IsDBNull(indexpilotFrequency))
					{
						obj.PilotFrequency = reader.GetString(indexpilotFrequency);
					}

							
						        
					int indexlastPilotDate = reader.GetOrdinal("LastPilotDate");
					if (!reader.IsDBNull(indexlastPilotDate))
					{
						obj.LastPilotDate = reader.GetDateTime(indexlastPilotDate);
					}

							
						        
					int indexisPilotFirstSample = reader.GetOrdinal("IsPilotFirstSample");
					if (!reader.IsDBNull(indexisPilotFirstSample))
					{
						obj.IsPilotFirstSample = reader.GetBoolean(indexisPilotFirstSample);
					}

							
						        
					int indexlCL = reader.GetOrdinal("LCL");
					if (!reader.IsDBNull(indexlCL))
					{
						obj.LCL = reader.GetDecimal(indexlCL);
					}

							
						        
					int indexlCLWarning = reader.GetOrdinal("LCLWarning");
					if (!reader.IsDBNull(indexlCLWarning))
					{
						obj.LCLWarning = reader.GetDecimal(indexlCLWarning);
					}

							
						        
					int indexuCL = reader.GetOrdinal("UCL");
					if (!reader.IsDBNull(indexuCL))
					{
						obj.UCL = reader.GetDecimal(indexuCL);
					}

							
						        
					int indexuCLWarning = reader.GetOrdinal("UCLWarning");
					if (!reader.IsDBNull(indexuCLWarning))
					{
						obj.UCLWarning = reader.GetDecimal(indexuCLWarning);
					}

							
						        
					int indexactive = reader.GetOrdinal("Active");
					if (!reader.IsDBNull(indexactive))
					{
						obj.Active = reader.GetBoolean(indexactive);
					}

							
						        
					int indexflags = reader.GetOrdinal("Flags");
					if (!reader.IsDBNull(indexflags))
					{
						obj.Flags = reader.GetInt32(indexflags);
					}

							
						        
					int indexcreatedOn = reader.GetOrdinal("CreatedOn");
					if (!reader.IsDBNull(indexcreatedOn))
					{
						obj.CreatedOn = reader.GetDateTime(indexcreatedOn);
					}

							
						        
					int indexcreatedBy = reader.GetOrdinal("CreatedBy");
					if (!reader.IsDBNull(indexcreatedBy))
					{
						obj.CreatedBy = reader.GetString(indexcreatedBy);
					}

							
						        
					int indexlastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
					if (!reader.IsDBNull(indexlastUpdatedOn))
					{
						obj.LastUpdatedOn = reader.GetDateTime(indexlastUpdatedOn);
					}

							
						        
					int indexlastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
					if (!reader.IsDBNull(indexlastUpdatedBy))
					{
						obj.LastUpdatedBy = reader.GetString(indexlastUpdatedBy);
					}

							
						        
					int indextotalResult = reader.GetOrdinal("TotalResult");
					if (!reader.IsDBNull(indextotalResult))
					{
						obj.TotalResult = reader.GetInt32(indextotalResult);
					}

							
						        
					int indexevaluatedResult = reader.GetOrdinal("EvaluatedResult");
					if (!reader.IsDBNull(indexevaluatedResult))
					{
						obj.EvaluatedResult = reader.GetInt32(indexevaluatedResult);
					}

							
						        
					int indexDepartmentID = reader.GetOrdinal("DepartmentID");
					if (!reader.IsDBNull(indexDepartmentID))
					{
						obj.DepartmentID = reader.GetInt32(indexDepartmentID);
					}

                    // These two columns are read through the GetDataValue extension into nullable
                    // decimals, not through the ordinal and IsDBNull pattern used above.
                    obj.STDDEV = reader.GetDataValue<decimal?>("STDDEV");
                    obj.MeanValue = reader.GetDataValue<decimal?>("MeanValue");

            return obj;
        }
    }

    /// <summary>
    /// Builds the command that selects all historical-data rows. The NullableIdentity argument is
    /// ignored.
    /// </summary>
    internal sealed class GetAllFromHistoricalDataSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command has no parameters, so no criteria reach the procedure.
            return db.GetStoredProcCommand("GetAllFromHistoricalData");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No case is listed because the command has no parameters, so every name reaches the
            // default and throws.
            switch (dbParameter)
            {
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Reads the same columns, with the same types and in the same order, as
    /// GetAllFromHistoricalDataFactory, so a column change must be made in both to keep the
    /// entities built from the two selections alike.
    /// </summary>
    internal sealed class GetHistoricalDataByHistoricalDataIDFactory : IDomainObjectFactory<HistoricalData>
    {
        public HistoricalData Construct(IDataReader reader)
        {
            var obj = new HistoricalData();



				        
					int indexhistoricalDataID = reader.GetOrdinal("HistoricalDataID");
					if (!reader.IsDBNull(indexhistoricalDataID))
					{
						obj.HistoricalDataID = reader.GetInt64(indexhistoricalDataID);
					}

							
						        
					int indexdivisionID = reader.GetOrdinal("DivisionID");
					if (!reader.IsDBNull(indexdivisionID))
					{
						obj.DivisionID = reader.GetInt16(indexdivisionID);
					}

							
						        
					int indexlocationID = reader.GetOrdinal("LocationID");
					if (!reader.IsDBNull(indexlocationID))
					{
						obj.LocationID = reader.GetInt32(indexlocationID);
					}

							
						        
					int indexclientID = reader.GetOrdinal("ClientID");
					if (!reader.IsDBNull(indexclientID))
					{
						obj.ClientID = reader.GetInt32(indexclientID);
					}

							
						        
					int indexproductID = reader.GetOrdinal("ProductID");
					if (!reader.IsDBNull(indexproductID))
					{
						obj.ProductID = reader.GetInt32(indexproductID);
					}

							
						        
					int indexproductSubCategory = reader.GetOrdinal("ProductSubCategory");
					if (!reader.IsDBNull(indexproductSubCategory))
					{
						obj.ProductSubCategory = reader.GetString(indexproductSubCategory);
					}

							
						        
					int indexgradeID = reader.GetOrdinal("GradeID");
					if (!reader.IsDBNull(indexgradeID))
					{
						obj.GradeID = reader.GetInt32(indexgradeID);
					}

							
						        
					int indexschemeID = reader.GetOrdinal("SchemeID");
					if (!reader.IsDBNull(indexschemeID))
					{
						obj.SchemeID = reader.GetInt32(indexschemeID);
					}

							
						        
					int indexelementName = reader.GetOrdinal("ElementName");
					if (!reader.IsDBNull(indexelementName))
					{
						obj.ElementName = reader.GetString(indexelementName);
					}

							
						        
					int indexpreformedHeaderID = reader.GetOrdinal("PreformedHeaderID");
					if (!reader.IsDBNull(indexpreformedHeaderID))
					{
						obj.PreformedHeaderID = reader.GetInt32(indexpreformedHeaderID);
					}

							
						        
					int indexunitID = reader.GetOrdinal("UnitID");
					if (!reader.IsDBNull(indexunitID))
					{
						obj.UnitID = reader.GetInt32(indexunitID);
					}

							
						        
					int indexcalculation = reader.GetOrdinal("Calculation");
					if (!reader.IsDBNull(indexcalculation))
					{
						obj.Calculation = reader.GetString(indexcalculation);
					}

							
						        
					int indexPrepWeight = reader.GetOrdinal("PrepWeight");
					if (!reader.IsDBNull(indexPrepWeight))
					{
						obj.PrepWeight = reader.GetString(indexPrepWeight);
					}

							
						        
					int indexpilotType = reader.GetOrdinal("PilotType");
					if (!reader.IsDBNull(indexpilotType))
					{
						obj.PilotType = reader.GetString(indexpilotType);
					}

							
						        
					int indexpilotFrequency = reader.GetOrdinal("PilotFrequency");
					if (!reader.IsDBNull(indexpilotFrequency))
					{
						obj.PilotFrequency = reader.GetString(indexpilotFrequency);
					}

							
						        
					int indexlastPilotDate = reader.GetOrdinal("LastPilotDate");
					if (!reader.IsDBNull(indexlastPilotDate))
					{
						obj.LastPilotDate = reader.GetDateTime(indexlastPilotDate);
					}

							
						        
					int indexisPilotFirstSample = reader.GetOrdinal("IsPilotFirstSample");
					if (!reader.IsDBNull(indexisPilotFirstSample))
					{
						obj.IsPilotFirstSample = reader.GetBoolean(indexisPilotFirstSample);
					}

							
						        
					int indexlCL = reader.GetOrdinal("LCL");
					if (!reader.IsDBNull(indexlCL))
					{
						obj.LCL = reader.GetDecimal(indexlCL);
					}

							
						        
					int indexlCLWarning = reader.GetOrdinal("LCLWarning");
					if (!reader.IsDBNull(indexlCLWarning))
					{
						obj.LCLWarning = reader.GetDecimal(indexlCLWarning);
					}

							
						        
					int indexuCL = reader.GetOrdinal("UCL");
					if (!reader.IsDBNull(indexuCL))
					{
						obj.UCL = reader.GetDecimal(indexuCL);
					}

							
						        
					int indexuCLWarning = reader.GetOrdinal("UCLWarning");
					if (!reader.IsDBNull(indexuCLWarning))
					{
						obj.UCLWarning = reader.GetDecimal(indexuCLWarning);
					}

							
						        
					int indexactive = reader.GetOrdinal("Active");
					if (!reader.IsDBNull(indexactive))
					{
						obj.Active = reader.GetBoolean(indexactive);
					}

							
						        
					int indexflags = reader.GetOrdinal("Flags");
					if (!reader.IsDBNull(indexflags))
					{
						obj.Flags = reader.GetInt32(indexflags);
					}

							
						        
					int indexcreatedOn = reader.GetOrdinal("CreatedOn");
					if (!reader.IsDBNull(indexcreatedOn))
					{
						obj.CreatedOn = reader.GetDateTime(indexcreatedOn);
					}

							
						        
					int indexcreatedBy = reader.GetOrdinal("CreatedBy");
					if (!reader.IsDBNull(indexcreatedBy))
					{
						obj.CreatedBy = reader.GetString(indexcreatedBy);
					}

							
						        
					int indexlastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
					if (!reader.IsDBNull(indexlastUpdatedOn))
					{
						obj.LastUpdatedOn = reader.GetDateTime(indexlastUpdatedOn);
					}

							
						        
					int indexlastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
					if (!reader.IsDBNull(indexlastUpdatedBy))
					{
						obj.LastUpdatedBy = reader.GetString(indexlastUpdatedBy);
					}

							
						        
					int indextotalResult = reader.GetOrdinal("TotalResult");
					if (!reader.IsDBNull(indextotalResult))
					{
						obj.TotalResult = reader.GetInt32(indextotalResult);
					}

							
						        
					int indexevaluatedResult = reader.GetOrdinal("EvaluatedResult");
					if (!reader.IsDBNull(indexevaluatedResult))
					{
						obj.EvaluatedResult = reader.GetInt32(indexevaluatedResult);
					}

							
						        
					int indexDepartmentID = reader.GetOrdinal("DepartmentID");
					if (!reader.IsDBNull(indexDepartmentID))
					{
						obj.DepartmentID = reader.GetInt32(indexDepartmentID);
					}

                    obj.STDDEV = reader.GetDataValue<decimal?>("STDDEV");
                    obj.MeanValue = reader.GetDataValue<decimal?>("MeanValue");

            return obj;
        }
    }

    /// <summary>
    /// Builds the single-row historical-data selection from the Int64 key alone.
    /// </summary>
    internal sealed class GetHistoricalDataByHistoricalDataIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int64 HistoricalDataID)
        {
            DbCommand command = db.GetStoredProcCommand("GetHistoricalDataByHistoricalDataID");

            // The parameter name is Pascal case here, unlike the camel-case names in the update
            // command, and the mapper below matches it exactly.
            db.AddInParameter(command, "HistoricalDataID", DbType.Int64, HistoricalDataID);

            return command;
        }
        /// <summary>
        /// Maps "HistoricalDataID" to itself. Any other name, including "historicalDataID", throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "HistoricalDataID":
                    return "HistoricalDataID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
