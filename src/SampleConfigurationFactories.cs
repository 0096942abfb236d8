/*
 * Gives typed read, insert, update and delete access to sample configurations. Each operation
 * pairs a factory that builds a stored-procedure command with the inherited Find, FindOne, Add,
 * Remove or Save call. Read paths also pass a factory that turns one reader row into a
 * SampleConfiguration, and the three row factories here copy the same twelve columns in the same
 * way. When a SqlException escapes, the repository hands it to HandleSqlException along with the
 * operation's factory, which acts as a name mapper, and gets back a validation, concurrency or
 * general repository exception. Parameter names in validation errors are translated through that
 * mapper, so each factory's mapping has to match its procedure's parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region Repository

	/// <summary>
	/// Every public method follows one pattern: create the factory, call the base operation inside
	/// try, and route a SqlException to HandleSqlException. Other exception types pass through
	/// untouched.
	/// </summary>
	public sealed class SampleConfigurationRepository : Repository<SampleConfiguration>
	{
		/// <summary>
		/// Holds the same name that is handed to the base constructor.
		/// </summary>
		private string databaseName;

		public SampleConfigurationRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		/// <summary>
		/// Returns the rows the GetAllFromSampleConfiguration procedure yields, each one built by
		/// GetAllFromSampleConfigurationFactory.
		/// </summary>
		public List<SampleConfiguration> GetAllFromSampleConfiguration()
		{
			// The factory is created outside the try so the catch can pass it to
			// HandleSqlException as the mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSampleConfigurationSelectionFactory();

			try
			{
				// An empty NullableIdentity only fills the identity slot; the selection factory
				// ignores it and adds no parameters.
				NullableIdentity identity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromSampleConfigurationFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				// HandleSqlException throws on every path, so the caller sees a translated
				// exception rather than a partial result.
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SampleConfiguration>();
		}

		/// <summary>
		/// Looks up the configuration for one job type at one location. Both IDs travel in a single
		/// identity object because the selection factory takes one argument.
		/// </summary>
		public SampleConfiguration GetSampleConfigurationByJobTypeIDAndByLocationID(int jobTypeIDField, int locationIDField)
		{
			ISelectionFactory<GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity> selectionFactory = new GetSampleConfigurationByJobTypeIDAndByLocationIDSelectionFactory();

			try
			{
				GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity identity = new GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity(jobTypeIDField, locationIDField);
				// The identity supplies the jobTypeID and locationID parameters in
				// ConstructSelectCommand.
				return FindOne(selectionFactory, new GetSampleConfigurationByJobTypeIDAndByLocationIDFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new SampleConfiguration();
		}

		/// <summary>
		/// Fetches one configuration by its ID. The plain int serves directly as the identity, so
		/// no wrapper class is needed.
		/// </summary>
		public SampleConfiguration GetSampleConfigurationBySampleConfigurationID(int sampleConfigurationIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetSampleConfigurationBySampleConfigurationIDSelectionFactory();

			try
			{
				return FindOne(selectionFactory, new GetSampleConfigurationBySampleConfigurationIDFactory(), sampleConfigurationIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new SampleConfiguration();
		}

		/// <summary>
		/// Inserts a new configuration. The insert factory declares an output parameter for the
		/// generated ID and offers SetNewID to copy it back onto the entity.
		/// </summary>
		public void Add(SampleConfiguration sampleConfiguration)
		{
			// Declared as the concrete class because the same object is both the insert factory
			// and the mapper passed to HandleSqlException.
			SampleConfigurationInsertFactory insertFactory = new SampleConfigurationInsertFactory();

			try
			{
				Add(insertFactory, sampleConfiguration, null);
			}
			catch (SqlException ex)
			{
				// The insert mapper has no case for sampleConfigurationID, so a validation error
				// that names that parameter surfaces as ArgumentException instead of
				// RepositoryValidationException.
				HandleSqlException(ex, insertFactory);
			}
		}
		
		/// <summary>
		/// Deletes by ID alone; no entity is needed, so the delete factory is typed on int.
		/// </summary>
		public void Remove(int sampleConfigurationID)
		{
			IDeleteFactory<int> deleteFactory = new SampleConfigurationDeleteFactory();

			try
			{
				Remove(deleteFactory, sampleConfigurationID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		
		/// <summary>
		/// Updates an existing configuration. Unlike the insert, sampleConfigurationID goes in as
		/// an input parameter, and the update mapper does map it.
		/// </summary>
		public void Save(SampleConfiguration sampleConfiguration)
		{
			SampleConfigurationUpdateFactory updateFactory = new SampleConfigurationUpdateFactory();

			try
			{
				Save(updateFactory, sampleConfiguration, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Always throws. A user-raised SQL error is sorted by its State into a validation or
		/// concurrency exception. Every other error, including a user-raised one with a different
		/// State, becomes RepositoryFailureException wrapping the original.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
				        {
					        // Translate the db parameter into the corresponding object property
					        string[] values = ex.Errors[0].Message.Split(':');
					        // The first error message must read as parameter:text. For
					        // "cycleSize:must be positive" the mapper turns "cycleSize" into
					        // "CycleSize", and "must be positive" becomes the message. Split cuts
					        // at every colon, so only the part between the first and second colon
					        // is kept. A name the mapper does not know makes the mapper throw
					        // ArgumentException instead.
					        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
				        }
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// The original SqlException is kept as the inner exception.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Reached for any other error number, or for a user-raised error whose State matches
			// neither case.
			throw new RepositoryFailureException(ex);
		}
	}

	#endregion
	#region GetAllFromSampleConfigurationSelectionFactory
	
	/// <summary>
	/// Selection factory for the list query. The procedure takes no parameters, so the identity
	/// argument is ignored.
	/// </summary>
	internal sealed class GetAllFromSampleConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromSampleConfiguration");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// With no parameters there is nothing to translate, so every name throws. A validation
		/// error on the list query therefore surfaces as ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(dbParameter);
		}
	
		#endregion
	}
	#endregion
	#region GetAllFromSampleConfigurationFactory

	/// <summary>
	/// Maps one reader row to a SampleConfiguration. It does not call Read, so the caller must
	/// position the reader on a row first.
	/// </summary>
	internal class GetAllFromSampleConfigurationFactory : IDomainObjectFactory<SampleConfiguration>
	{
		#region IDomainObjectFactory<SampleConfiguration> Members

		public SampleConfiguration Construct(IDataReader reader)
		{
			SampleConfiguration sampleConfiguration = new SampleConfiguration();

			// GetOrdinal looks each column up by name, so column order in the result set does not
			// matter, but a missing column throws IndexOutOfRangeException.
			int ordinalCycleSize = reader.GetOrdinal("CycleSize");
			// A DBNull column leaves the property at whatever new SampleConfiguration() gave it.
			if (!reader.IsDBNull(ordinalCycleSize))
			{
				sampleConfiguration.CycleSize = reader.GetInt32(ordinalCycleSize);
			}
			int ordinalExtraBlank = reader.GetOrdinal("ExtraBlank");
			if (!reader.IsDBNull(ordinalExtraBlank))
			{
				sampleConfiguration.ExtraBlank = reader.GetInt32(ordinalExtraBlank);
			}
			int ordinalFixedDupsAt = reader.GetOrdinal("FixedDupsAt");
			if (!reader.IsDBNull(ordinalFixedDupsAt))
			{
				sampleConfiguration.FixedDupsAt = reader.GetInt32(ordinalFixedDupsAt);
			}
			int ordinalFixedStandard = reader.GetOrdinal("FixedStandard");
			if (!reader.IsDBNull(ordinalFixedStandard))
			{
				sampleConfiguration.FixedStandard = reader.GetInt32(ordinalFixedStandard);
			}
			int ordinalIncrementBetween = reader.GetOrdinal("IncrementBetween");
			if (!reader.IsDBNull(ordinalIncrementBetween))
			{
				sampleConfiguration.IncrementBetween = reader.GetInt32(ordinalIncrementBetween);
			}
			int ordinalJobTypeID = reader.GetOrdinal("JobTypeID");
			if (!reader.IsDBNull(ordinalJobTypeID))
			{
				sampleConfiguration.JobTypeID = reader.GetInt32(ordinalJobTypeID);
			}
			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				sampleConfiguration.LocationID = reader.GetInt32(ordinalLocationID);
			}
			int ordinalNumberInRanges = reader.GetOrdinal("NumberInRanges");
			if (!reader.IsDBNull(ordinalNumberInRanges))
			{
				// NumberInRanges is the only column read with GetBoolean; every other column here
				// is read with GetInt32, so the provider's column types must match those getters.
				sampleConfiguration.NumberInRanges = reader.GetBoolean(ordinalNumberInRanges);
			}
			int ordinalRandomDups = reader.GetOrdinal("RandomDups");
			if (!reader.IsDBNull(ordinalRandomDups))
			{
				sampleConfiguration.RandomDups = reader.GetInt32(ordinalRandomDups);
			}
			int ordinalRandomSplits = reader.GetOrdinal("RandomSplits");
			if (!reader.IsDBNull(ordinalRandomSplits))
			{
				sampleConfiguration.RandomSplits = reader.GetInt32(ordinalRandomSplits);
			}
			int ordinalRandomStandardCycle = reader.GetOrdinal("RandomStandardCycle");
			if (!reader.IsDBNull(ordinalRandomStandardCycle))
			{
				sampleConfiguration.RandomStandardCycle = reader.GetInt32(ordinalRandomStandardCycle);
			}
			int ordinalSampleConfigurationID = reader.GetOrdinal("SampleConfigurationID");
			if (!reader.IsDBNull(ordinalSampleConfigurationID))
			{
				// The ID gets the same null check as every other column, so a null ID leaves the
				// default in place.
				sampleConfiguration.SampleConfigurationID = reader.GetInt32(ordinalSampleConfigurationID);
			}
			return sampleConfiguration;
		}

		#endregion
	}
	#endregion
	#region GetSampleConfigurationByJobTypeIDAndByLocationIDSelectionFactory
	
	/// <summary>
	/// Builds the lookup command from the two IDs held in the identity object.
	/// </summary>
	internal sealed class GetSampleConfigurationByJobTypeIDAndByLocationIDSelectionFactory : ISelectionFactory<GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetSampleConfigurationByJobTypeIDAndByLocationID");

			// Both parameters are plain ints with no null branch, so a zero ID is sent as it is.
			db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, domainObject.JobTypeID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);

			return dbCommand;
		}

		#endregion
	
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Returns each name unchanged rather than capitalising it, unlike the insert and update
		/// mappers.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobTypeID":
				    return "jobTypeID";
				case "locationID":
				    return "locationID";
			}

			// Any other name throws ArgumentException carrying that name.
			throw new ArgumentException(dbParameter);
		}
	
		#endregion
	}
	#endregion
	#region GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity
	
	/// <summary>
	/// Carries the two lookup keys as one value, since ISelectionFactory takes a single identity
	/// argument.
	/// </summary>
	internal class GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity
	{
		private int jobTypeIDField;
		private int locationIDField;
		
		/// <summary>
		/// Stores both keys; the setters below allow them to be changed after construction.
		/// </summary>
		public GetSampleConfigurationByJobTypeIDAndByLocationIDIdentity(int jobTypeIDField, int locationIDField)
		{
			this.jobTypeIDField = jobTypeIDField;
			this.locationIDField = locationIDField;
		}
		
		public int JobTypeID 
		{ 
			get 
			{ 
				return jobTypeIDField; 
			} 

			set
			{
				jobTypeIDField = value;
			}
		}

		public int LocationID 
		{ 
			get 
			{ 
				return locationIDField; 
			} 

			set
			{
				locationIDField = value;
			}
		}
	}
	#endregion
	#region GetSampleConfigurationByJobTypeIDAndByLocationIDFactory
	
	/// <summary>
	/// Row mapping for the job type and location lookup, column for column the same as
	/// GetAllFromSampleConfigurationFactory. A change to the column set has to be made in all three
	/// row factories.
	/// </summary>
	internal sealed class GetSampleConfigurationByJobTypeIDAndByLocationIDFactory : IDomainObjectFactory<SampleConfiguration>
	{
		#region IDomainObjectFactory<SampleConfiguration> Members

		public SampleConfiguration Construct(IDataReader reader)
		{
			SampleConfiguration sampleConfiguration = new SampleConfiguration();

			// Columns are matched by name and DBNull values are skipped, as in the list factory.
			int ordinalCycleSize = reader.GetOrdinal("CycleSize");
			if (!reader.IsDBNull(ordinalCycleSize))
			{
				sampleConfiguration.CycleSize = reader.GetInt32(ordinalCycleSize);
			}
			int ordinalExtraBlank = reader.GetOrdinal("ExtraBlank");
			if (!reader.IsDBNull(ordinalExtraBlank))
			{
				sampleConfiguration.ExtraBlank = reader.GetInt32(ordinalExtraBlank);
			}
			int ordinalFixedDupsAt = reader.GetOrdinal("FixedDupsAt");
			if (!reader.IsDBNull(ordinalFixedDupsAt))
			{
				sampleConfiguration.FixedDupsAt = reader.GetInt32(ordinalFixedDupsAt);
			}
			int ordinalFixedStandard = reader.GetOrdinal("FixedStandard");
			if (!reader.IsDBNull(ordinalFixedStandard))
			{
				sampleConfiguration.FixedStandard = reader.GetInt32(ordinalFixedStandard);
			}
			int ordinalIncrementBetween = reader.GetOrdinal("IncrementBetween");
			if (!reader.IsDBNull(ordinalIncrementBetween))
			{
				sampleConfiguration.IncrementBetween = reader.GetInt32(ordinalIncrementBetween);
			}
			int ordinalJobTypeID = reader.GetOrdinal("JobTypeID");
			if (!reader.IsDBNull(ordinalJobTypeID))
			{
				sampleConfiguration.JobTypeID = reader.GetInt32(ordinalJobTypeID);
			}
			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				sampleConfiguration.LocationID = reader.GetInt32(ordinalLocationID);
			}
			int ordinalNumberInRanges = reader.GetOrdinal("NumberInRanges");
			if (!reader.IsDBNull(ordinalNumberInRanges))
			{
				sampleConfiguration.NumberInRanges = reader.GetBoolean(ordinalNumberInRanges);
			}
			int ordinalRandomDups = reader.GetOrdinal("RandomDups");
			if (!reader.IsDBNull(ordinalRandomDups))
			{
				sampleConfiguration.RandomDups = reader.GetInt32(ordinalRandomDups);
			}
			int ordinalRandomSplits = reader.GetOrdinal("RandomSplits");
			if (!reader.IsDBNull(ordinalRandomSplits))
			{
				sampleConfiguration.RandomSplits = reader.GetInt32(ordinalRandomSplits);
			}
			int ordinalRandomStandardCycle = reader.GetOrdinal("RandomStandardCycle");
			if (!reader.IsDBNull(ordinalRandomStandardCycle))
			{
				sampleConfiguration.RandomStandardCycle = reader.GetInt32(ordinalRandomStandardCycle);
			}
			int ordinalSampleConfigurationID = reader.GetOrdinal("SampleConfigurationID");
			if (!reader.IsDBNull(ordinalSampleConfigurationID))
			{
				sampleConfiguration.SampleConfigurationID = reader.GetInt32(ordinalSampleConfigurationID);
			}
			return sampleConfiguration;
		}

		#endregion
	}
	#endregion
	#region GetSampleConfigurationBySampleConfigurationIDSelectionFactory
	
	/// <summary>
	/// Selection factory keyed by the configuration ID alone.
	/// </summary>
	internal sealed class GetSampleConfigurationBySampleConfigurationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int sampleConfigurationID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetSampleConfigurationBySampleConfigurationID");

			// The ID is sent as it is; no range check is made here.
			db.AddInParameter(dbCommand, "sampleConfigurationID", DbType.Int32, sampleConfigurationID);

			return dbCommand;
		}

		#endregion
	
		#region IDbToBusinessEntityNameMapper Members
		
		/// <summary>
		/// Same pass-through mapping as the delete factory uses for this parameter name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "sampleConfigurationID":
				    return "sampleConfigurationID";
			}

			throw new ArgumentException(dbParameter);
		}
	
		#endregion
	}
	#endregion
	#region GetSampleConfigurationBySampleConfigurationIDFactory
	
	/// <summary>
	/// Third copy of the row mapping, used by the lookup by ID. Its columns, getters and null
	/// handling match the other two exactly.
	/// </summary>
	internal sealed class GetSampleConfigurationBySampleConfigurationIDFactory : IDomainObjectFactory<SampleConfiguration>
	{
		#region IDomainObjectFactory<SampleConfiguration> Members

		public SampleConfiguration Construct(IDataReader reader)
		{
			SampleConfiguration sampleConfiguration = new SampleConfiguration();

			int ordinalCycleSize = reader.GetOrdinal("CycleSize");
			if (!reader.IsDBNull(ordinalCycleSize))
			{
				sampleConfiguration.CycleSize = reader.GetInt32(ordinalCycleSize);
			}
			int ordinalExtraBlank = reader.GetOrdinal("ExtraBlank");
			if (!reader.IsDBNull(ordinalExtraBlank))
			{
				sampleConfiguration.ExtraBlank = reader.GetInt32(ordinalExtraBlank);
			}
			int ordinalFixedDupsAt = reader.GetOrdinal("FixedDupsAt");
			if (!reader.IsDBNull(ordinalFixedDupsAt))
			{
				sampleConfiguration.FixedDupsAt = reader.GetInt32(ordinalFixedDupsAt);
			}
			int ordinalFixedStandard = reader.GetOrdinal("FixedStandard");
			if (!reader.IsDBNull(ordinalFixedStandard))
			{
				sampleConfiguration.FixedStandard = reader.GetInt32(ordinalFixedStandard);
			}
			int ordinalIncrementBetween = reader.GetOrdinal("IncrementBetween");
			if (!reader.IsDBNull(ordinalIncrementBetween))
			{
				sampleConfiguration.IncrementBetween = reader.GetInt32(ordinalIncrementBetween);
			}
			int ordinalJobTypeID = reader.GetOrdinal("JobTypeID");
			if (!reader.IsDBNull(ordinalJobTypeID))
			{
				sampleConfiguration.JobTypeID = reader.GetInt32(ordinalJobTypeID);
			}
			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				sampleConfiguration.LocationID = reader.GetInt32(ordinalLocationID);
			}
			int ordinalNumberInRanges = reader.GetOrdinal("NumberInRanges");
			if (!reader.IsDBNull(ordinalNumberInRanges))
			{
				sampleConfiguration.NumberInRanges = reader.GetBoolean(ordinalNumberInRanges);
			}
			int ordinalRandomDups = reader.GetOrdinal("RandomDups");
			if (!reader.IsDBNull(ordinalRandomDups))
			{
				sampleConfiguration.RandomDups = reader.GetInt32(ordinalRandomDups);
			}
			int ordinalRandomSplits = reader.GetOrdinal("RandomSplits");
			if (!reader.IsDBNull(ordinalRandomSplits))
			{
				sampleConfiguration.RandomSplits = reader.GetInt32(ordinalRandomSplits);
			}
			int ordinalRandomStandardCycle = reader.GetOrdinal("RandomStandardCycle");
			if (!reader.IsDBNull(ordinalRandomStandardCycle))
			{
				sampleConfiguration.RandomStandardCycle = reader.GetInt32(ordinalRandomStandardCycle);
			}
			int ordinalSampleConfigurationID = reader.GetOrdinal("SampleConfigurationID");
			if (!reader.IsDBNull(ordinalSampleConfigurationID))
			{
				sampleConfiguration.SampleConfigurationID = reader.GetInt32(ordinalSampleConfigurationID);
			}
			return sampleConfiguration;
		}

		#endregion
	}
	#endregion
	#region SampleConfigurationInsertFactory
	
	/// <summary>
	/// Builds the insert command and, once that command has run, copies the generated ID back onto
	/// the entity through SetNewID.
	/// </summary>
	internal sealed class SampleConfigurationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleConfiguration>
	{
		#region IInsertFactory<SampleConfiguration> Members

		public DbCommand ConstructInsertCommand(Database db, SampleConfiguration sampleConfiguration)
		{
			// Define the database command and type
			DbCommand dbCommand = db.GetStoredProcCommand("InsertSampleConfiguration");

			// Add In parameters
			if (sampleConfiguration.CycleSize == null)
			{
				// A null property still declares its parameter, through the overload that takes no
				// value, so every insert carries the same parameter list.
				db.AddInParameter(dbCommand, "cycleSize", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "cycleSize", DbType.Int32, sampleConfiguration.CycleSize);
			}
			if (sampleConfiguration.ExtraBlank == null)
			{
				db.AddInParameter(dbCommand, "extraBlank", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "extraBlank", DbType.Int32, sampleConfiguration.ExtraBlank);
			}
			if (sampleConfiguration.FixedDupsAt == null)
			{
				db.AddInParameter(dbCommand, "fixedDupsAt", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "fixedDupsAt", DbType.Int32, sampleConfiguration.FixedDupsAt);
			}
			if (sampleConfiguration.FixedStandard == null)
			{
				db.AddInParameter(dbCommand, "fixedStandard", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "fixedStandard", DbType.Int32, sampleConfiguration.FixedStandard);
			}
			if (sampleConfiguration.IncrementBetween == null)
			{
				db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32, sampleConfiguration.IncrementBetween);
			}
			// JobTypeID and LocationID are passed straight through with no null branch.
			db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, sampleConfiguration.JobTypeID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, sampleConfiguration.LocationID);
			if (sampleConfiguration.NumberInRanges == null)
			{
				db.AddInParameter(dbCommand, "numberInRanges", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "numberInRanges", DbType.Boolean, sampleConfiguration.NumberInRanges);
			}
			if (sampleConfiguration.RandomDups == null)
			{
				db.AddInParameter(dbCommand, "randomDups", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "randomDups", DbType.Int32, sampleConfiguration.RandomDups);
			}
			if (sampleConfiguration.RandomSplits == null)
			{
				db.AddInParameter(dbCommand, "randomSplits", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "randomSplits", DbType.Int32, sampleConfiguration.RandomSplits);
			}
			if (sampleConfiguration.RandomStandardCycle == null)
			{
				db.AddInParameter(dbCommand, "randomStandardCycle", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "randomStandardCycle", DbType.Int32, sampleConfiguration.RandomStandardCycle);
			}
			// sampleConfigurationID is declared as an output parameter, and SetNewID reads it back
			// after the command has run.
			db.AddOutParameter(dbCommand, "sampleConfigurationID", DbType.Int32, sampleConfiguration.SampleConfigurationID);

			return dbCommand;
		}

		/// <summary>
		/// Only meaningful after the insert command has executed, and it must be given the same db
		/// and command.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, SampleConfiguration sampleConfiguration)
		{
			// The unboxing cast requires an int. If the output came back as DBNull, the cast
			// throws InvalidCastException before the assignment, and the entity keeps its old ID.
			int sampleConfigurationID = (int)db.GetParameterValue(command, "sampleConfigurationID");
			sampleConfiguration.SampleConfigurationID = sampleConfigurationID;
		}
	
		#endregion
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Covers the eleven input parameters. sampleConfigurationID, the output parameter, has no
		/// case, so an error naming it throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "cycleSize":
				    return "CycleSize";
				case "extraBlank":
				    return "ExtraBlank";
				case "fixedDupsAt":
				    return "FixedDupsAt";
				case "fixedStandard":
				    return "FixedStandard";
				case "incrementBetween":
				    return "IncrementBetween";
				case "jobTypeID":
				    return "JobTypeID";
				case "locationID":
				    return "LocationID";
				case "numberInRanges":
				    return "NumberInRanges";
				case "randomDups":
				    return "RandomDups";
				case "randomSplits":
				    return "RandomSplits";
				case "randomStandardCycle":
				    return "RandomStandardCycle";
			}

			throw new ArgumentException(dbParameter);
		}
	
		#endregion
	}
	#endregion
	#region SampleConfigurationUpdateFactory
	
	/// <summary>
	/// Builds the update command. It mirrors the insert factory except that sampleConfigurationID
	/// is an input and there is no ID to read back.
	/// </summary>
	internal class SampleConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleConfiguration>
	{
		#region IUpdateFactory<SampleConfiguration> Members

		public DbCommand ConstructUpdateCommand(Database db, SampleConfiguration sampleConfiguration)
		{
			// Define the database command and type
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleConfiguration");

			// Add In parameters
			if (sampleConfiguration.CycleSize == null)
			{
				// As in the insert, a null value still declares the parameter through the overload
				// that takes no value.
				db.AddInParameter(dbCommand, "cycleSize", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "cycleSize", DbType.Int32, sampleConfiguration.CycleSize);
			}
			if (sampleConfiguration.ExtraBlank == null)
			{
				db.AddInParameter(dbCommand, "extraBlank", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "extraBlank", DbType.Int32, sampleConfiguration.ExtraBlank);
			}
			if (sampleConfiguration.FixedDupsAt == null)
			{
				db.AddInParameter(dbCommand, "fixedDupsAt", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "fixedDupsAt", DbType.Int32, sampleConfiguration.FixedDupsAt);
			}
			if (sampleConfiguration.FixedStandard == null)
			{
				db.AddInParameter(dbCommand, "fixedStandard", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "fixedStandard", DbType.Int32, sampleConfiguration.FixedStandard);
			}
			if (sampleConfiguration.IncrementBetween == null)
			{
				db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32, sampleConfiguration.IncrementBetween);
			}
			db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, sampleConfiguration.JobTypeID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, sampleConfiguration.LocationID);
			if (sampleConfiguration.NumberInRanges == null)
			{
				db.AddInParameter(dbCommand, "numberInRanges", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "numberInRanges", DbType.Boolean, sampleConfiguration.NumberInRanges);
			}
			if (sampleConfiguration.RandomDups == null)
			{
				db.AddInParameter(dbCommand, "randomDups", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "randomDups", DbType.Int32, sampleConfiguration.RandomDups);
			}
			if (sampleConfiguration.RandomSplits == null)
			{
				db.AddInParameter(dbCommand, "randomSplits", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "randomSplits", DbType.Int32, sampleConfiguration.RandomSplits);
			}
			if (sampleConfiguration.RandomStandardCycle == null)
			{
				db.AddInParameter(dbCommand, "randomStandardCycle", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "randomStandardCycle", DbType.Int32, sampleConfiguration.RandomStandardCycle);
			}
			// The ID goes in as an input here, passed straight through like JobTypeID and
			// LocationID.
			db.AddInParameter(dbCommand, "sampleConfigurationID", DbType.Int32, sampleConfiguration.SampleConfigurationID);

			return dbCommand;
		}
	
		#endregion
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Unlike the insert mapper, this one also maps sampleConfigurationID, twelve names in all.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "cycleSize":
				    return "CycleSize";
				case "extraBlank":
				    return "ExtraBlank";
				case "fixedDupsAt":
				    return "FixedDupsAt";
				case "fixedStandard":
				    return "FixedStandard";
				case "incrementBetween":
				    return "IncrementBetween";
				case "jobTypeID":
				    return "JobTypeID";
				case "locationID":
				    return "LocationID";
				case "numberInRanges":
				    return "NumberInRanges";
				case "randomDups":
				    return "RandomDups";
				case "randomSplits":
				    return "RandomSplits";
				case "randomStandardCycle":
				    return "RandomStandardCycle";
				case "sampleConfigurationID":
				    return "SampleConfigurationID";
			}

			// Any unmatched name, including one that differs only in casing, throws
			// ArgumentException.
			throw new ArgumentException(dbParameter);
		}
	
		#endregion
	}
	#endregion
}
