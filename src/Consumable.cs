/*
 * Reads and writes Consumable rows through stored procedures, using the same pattern as
 * CoalTypeRepository. ConsumableRepository creates a factory on each call and passes it to an
 * inherited Find, FindOne, Add, Remove or Save. Any SqlException is rethrown through
 * HandleSqlException as a repository exception. The update and insert factories bind IsPurchased,
 * UNNumber, Type, Concentration and ConcentrationUnitID, and the insert factory adds an output
 * parameter for the ID. Its SetNewID writes an ID read from the command into the entity.
 * ProcessManyConsumableXML passes one XML string to a query that returns a list of consumables.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;


	/// <summary>
	/// Provides data access functions that are related to Consumable.
	/// </summary>

	public sealed class ConsumableRepository
		: Repository<Consumable>
	{
		/// <summary>
		///  Creates an instance of the ConsumableRepository class.
		/// </summary>
		/// <param name="databaseName">The name of the database to be used by the
		/// Consumable repository.</param>
		
		public ConsumableRepository(string databaseName)
			: base(databaseName)
		{
		}


        /// <summary>
        /// Gets all consumables.
        /// </summary>
        public List<Consumable> GetAllFromConsumable()
        {
            // Created before the try so the catch can pass it to HandleSqlException as the name
            // mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromConsumableSelectionFactory();
            try
            {
                // A new NullableIdentity fills the identity argument that Find takes.
                NullableIdentity nullableId = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromConsumableFactory(), nullableId);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Consumable>();
        }

        /// <summary>
        /// Gets the Consumable with specified ConsumableID.
        /// </summary>
        public Consumable GetConsumableByConsumableID(int ConsumableIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetConsumableByConsumableIDSelectionFactory();
            try
            {
                // FindOne pairs the ID-bound command with GetConsumableByConsumableIDFactory to
                // build a single Consumable.
                return FindOne(selectionFactory, new GetConsumableByConsumableIDFactory(), ConsumableIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Consumable();
        }

        /// <summary>
        /// Gets all the consumables that match the specified search criteria.
        /// </summary>
        public List<Consumable> GetConsumableSearch(bool? isPurchased, string uNNumber, string concentration, int? concentrationUnitID, string itemCode, string description, bool? active, string type, string subType, string manufacturer, decimal? defaultCost, int? defaultCurrencyID, int? defaultQuantity, int? defaultVendorID, string defaultStorageLocation, int? defaultUnitID, int? thresholdMinQty, int? thresholdMaxQty, string barcode, bool? enableInventory, int? locationID, short? divisionID, string belongsTo, string recordID, int? flags, DateTime? receivedOnStartDate, DateTime? receivedOnEndDate, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetConsumableSearchIdentity> selectionFactory = new GetConsumableSearchSelectionFactory();
            try
            {
                // All thirty arguments are packed, in order, into one identity because Find takes
                // a single criteria object. The order must match the constructor position by
                // position: neighbours such as defaultQuantity and defaultVendorID share a type,
                // so swapping them would still compile.
                GetConsumableSearchIdentity identity = new GetConsumableSearchIdentity(isPurchased, uNNumber, concentration, concentrationUnitID, itemCode, description, active, type, subType, manufacturer, defaultCost, defaultCurrencyID, defaultQuantity, defaultVendorID, defaultStorageLocation, defaultUnitID, thresholdMinQty, thresholdMaxQty, barcode, enableInventory, locationID, divisionID, belongsTo, recordID, flags, receivedOnStartDate, receivedOnEndDate, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetConsumableSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Consumable>();
        }

        /// <summary>
        /// Adds a new row to the Consumable table.
        /// </summary>
        /// <param name="consumable">Consumable</param>
        public void Add(Consumable consumable)
        {
            // ConsumableInsertFactory also serves as the mapper in the catch below.
            ConsumableInsertFactory factory = new ConsumableInsertFactory();

            try
            {
                // The two-argument call resolves to the inherited Add(factory, entity), not to
                // this method.
                Add(factory, consumable);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Deletes the specified Consumable.
        /// </summary>
        /// <param name="ConsumableID">ConsumableID</param>
        public void Remove(int ConsumableID)
        {
            IDeleteFactory<int> factory = new ConsumableDeleteFactory();
            try
            {
                // The two-argument call selects the inherited Remove overload.
                Remove(factory, ConsumableID);
            }
            catch (SqlException ex)
            {
                // The delete factory's mapper only recognises PropertyConsumableID, the same
                // string it uses as the parameter name.
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Updates a row in the Consumable table.
        /// </summary>
        /// <param name="consumable">Consumable</param>
        public void Save(Consumable consumable)
        {
            // ConsumableUpdateFactory binds six values: ConsumableID, IsPurchased, UNNumber, Type,
            // Concentration and ConcentrationUnitID.
            ConsumableUpdateFactory factory = new ConsumableUpdateFactory();

            try
            {
                // This resolves to the inherited Save(factory, entity) overload.
                Save(factory, consumable);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Sends itemXML as the only criterion and returns the consumables the query produces. The
        /// string is neither parsed nor checked here.
        /// </summary>
        public List<Consumable> ProcessManyConsumableXML(string itemXML)
		{
			// Created outside the try so it can be the mapper when a SqlException is caught.
			ISelectionFactory<string> selectionFactory = new ProcessManyConsumableXMLSelectionFactory();
			try
			{
				// The XML string itself is the identity passed to Find.
				return Find(selectionFactory, new ProcessManyConsumableXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<Consumable>();
		}

		/// <summary>
		/// Handles SQL exceptions thrown by the database.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Applies the same translation as CoalTypeRepository. A user-raised error with state 1
			// becomes RepositoryValidationException, state 2 becomes
			// ConcurrencyViolationException, and anything else becomes RepositoryFailureException,
			// so this method throws on every path.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch ((int)ex.State)
				{
					case 1:
						// The message must hold parameter:text. For example, "P:required" maps "P"
						// through the mapper, which throws ArgumentException if it does not know
						// "P". With no colon, reading errorText[1] throws
						// IndexOutOfRangeException.
						string[] errorText = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorText[0]), errorText[1], ex);
					case 2:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
	
	/// <summary>
	/// Builds the update command from a Consumable. A field that is null is declared without a
	/// value.
	/// </summary>
	internal class ConsumableUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Consumable>
	{
		/// <summary>
		/// Constructs the database command and supplies the parameter
		/// information required to update a row in the database.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, Consumable consumable)
		{
		    DbCommand commandWrapper = db.GetStoredProcCommand(ConsumableResources.UpdateConsumable);

			// ConsumableID and IsPurchased are bound directly; the three text fields and the unit
			// ID go through null checks.
			db.AddInParameter(commandWrapper, ConsumableResources.ParameterConsumableID, DbType.Int32, consumable.ConsumableID);
			db.AddInParameter(commandWrapper, ConsumableResources.ParameterIsPurchased, DbType.Boolean, consumable.IsPurchased);
			if (consumable.UNNumber == null)
			{
				db.AddInParameter(commandWrapper, ConsumableResources.ParameterUNNumber, DbType.String);
			}
			else
			{
			    db.AddInParameter(commandWrapper, ConsumableResources.ParameterUNNumber, DbType.String, consumable.UNNumber);
			}
			if (consumable.Type == null)
			{
				db.AddInParameter(commandWrapper, ConsumableResources.ParameterType, DbType.String);
			}
			else
			{
			    db.AddInParameter(commandWrapper, ConsumableResources.ParameterType, DbType.String, consumable.Type);
			}
			if (consumable.Concentration == null)
			{
				db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentration, DbType.String);
			}
			else
			{
			    db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentration, DbType.String, consumable.Concentration);
			}
			// ConcentrationUnitID is nullable, so HasValue decides which AddInParameter overload
			// is used.
			if (!consumable.ConcentrationUnitID.HasValue)
			{
				db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentrationUnitID, DbType.Int32);
			}
			else
			{
			    db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentrationUnitID, DbType.Int32, consumable.ConcentrationUnitID);
			}
            return commandWrapper;
		}

		/// <summary>
		/// Maps the name of a command parameter to the name of a property on the data object.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers exactly the six parameters bound above. Any other name throws
			// ArgumentException carrying that name as ParamName.
			switch (dbParameter)
			{
				case ConsumableResources.ParameterConsumableID:
					return ConsumableResources.PropertyConsumableID; 
				case ConsumableResources.ParameterIsPurchased:
					return ConsumableResources.PropertyIsPurchased; 
				case ConsumableResources.ParameterUNNumber:
					return ConsumableResources.PropertyUNNumber; 
				case ConsumableResources.ParameterType:
					return ConsumableResources.PropertyType; 
				case ConsumableResources.ParameterConcentration:
					return ConsumableResources.PropertyConcentration; 
				case ConsumableResources.ParameterConcentrationUnitID:
					return ConsumableResources.PropertyConcentrationUnitID; 
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}

    /// <summary>
    /// Builds the delete command with the ID as its only parameter.
    /// </summary>
    internal sealed class ConsumableDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the database command and supplies the parameter
        /// information required to delete a row from the database.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ConsumableID)
        {
            DbCommand commandWrapper = db.GetStoredProcCommand(ConsumableResources.DeleteConsumable);
            // The parameter is named with PropertyConsumableID, and the mapper below matches that
            // same string, so the two must stay in step.
            db.AddInParameter(commandWrapper, ConsumableResources.PropertyConsumableID, DbType.Int32, ConsumableID);
            return commandWrapper;
        }

        /// <summary>
        /// Maps the name of a command parameter to the name of a property on the domain object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The only known name maps to itself.
            switch (dbParameter)
            {
                case ConsumableResources.PropertyConsumableID:
                    return ConsumableResources.PropertyConsumableID;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    
    /// <summary>
    /// Builds the insert command and reads the generated ID back into the entity through SetNewID.
    /// </summary>
    internal sealed class ConsumableInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Consumable>
    {
        /// <summary>
        /// Constructs the database command and supplies the parameter
        /// information required to add a new row to the database.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Consumable consumable)
        {
            DbCommand commandWrapper = db.GetStoredProcCommand(ConsumableResources.InsertConsumable);
            // No ConsumableID is bound as input here; the ID comes back through the output
            // parameter added last.
            db.AddInParameter(commandWrapper, ConsumableResources.ParameterIsPurchased, DbType.Boolean, consumable.IsPurchased);
            if (consumable.UNNumber == null)
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterUNNumber, DbType.String);
            }
            else
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterUNNumber, DbType.String, consumable.UNNumber);
            }
            if (consumable.Type == null)
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterType, DbType.String);
            }
            else
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterType, DbType.String, consumable.Type);
            }
            if (consumable.Concentration == null)
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentration, DbType.String);
            }
            else
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentration, DbType.String, consumable.Concentration);
            }
            if (!consumable.ConcentrationUnitID.HasValue)
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentrationUnitID, DbType.Int32);
            }
            else
            { 
                db.AddInParameter(commandWrapper, ConsumableResources.ParameterConcentrationUnitID, DbType.Int32, consumable.ConcentrationUnitID);
            }
            // A four-byte Int32 output parameter, declared so the procedure can return the new ID.
            db.AddOutParameter(commandWrapper, ConsumableResources.ParameterConsumableID, DbType.Int32, 4);
            return commandWrapper;
        }

        /// <summary>
        /// Assigns the new identity from the database command to the data object.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Consumable consumable)
        {
            // The parameter value is cast straight to int, so a DBNull value would make this cast
            // throw InvalidCastException.
            int id = (int)db.GetParameterValue(command, ConsumableResources.PropertyConsumableID);
            consumable.ConsumableID = id;
        }

        /// <summary>
        /// Maps the name of a command parameter to the name of a property on the data object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Includes the output ID parameter, so a validation error that names it maps to
            // ConsumableID.
            switch (dbParameter)
            {
                case ConsumableResources.ParameterConsumableID:
                    return ConsumableResources.PropertyConsumableID; 
                case ConsumableResources.ParameterIsPurchased:
                    return ConsumableResources.PropertyIsPurchased; 
                case ConsumableResources.ParameterUNNumber:
                    return ConsumableResources.PropertyUNNumber; 
                case ConsumableResources.ParameterType:
                    return ConsumableResources.PropertyType; 
                case ConsumableResources.ParameterConcentration:
                    return ConsumableResources.PropertyConcentration; 
                case ConsumableResources.ParameterConcentrationUnitID:
                    return ConsumableResources.PropertyConcentrationUnitID; 
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                               GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
