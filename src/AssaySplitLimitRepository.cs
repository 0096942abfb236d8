/*
 * Reads and writes AssaySplitLimit rows through named stored procedures, building on the generic
 * Repository<AssaySplitLimit> base class. Each public repository method pairs a command-building
 * factory with a row-reading factory (or an insert, update or delete factory) and hands them to
 * the matching inherited Find, FindOne, Add, Save or Remove call. Any SqlException raised on the
 * way is passed to HandleSqlException, together with the factory that built the command. That
 * factory also acts as the name mapper, so database parameter names in validation errors come back
 * as entity property names. The three reader factories copy one reader row into a new entity
 * column by column and skip DBNull values; the update factory binds every entity property as a
 * typed parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Each public method builds the factories for one stored procedure, calls the inherited
	/// repository operation and routes SqlException into HandleSqlException, which throws on every
	/// path; the constructor only forwards the database name to the base class.
	/// </summary>
	public sealed class AssaySplitLimitRepository : Repository<AssaySplitLimit>
	{
        /// <summary>
		/// Constructor, sets name of database to connect to
		/// </summary>
		/// <param name="databaseName">name of the database to connect to</param>
		public AssaySplitLimitRepository(string databaseName): base (databaseName)
		{

        }

		/// <summary>
		/// Returns the rows of the GetAllFromAssaySplitLimit procedure as entities: the selection
		/// factory supplies the command and GetAllFromAssaySplitLimitFactory supplies the Construct
		/// method that turns a reader row into an AssaySplitLimit.
		/// </summary>
		public List<AssaySplitLimit> GetAllFromAssaySplitLimit()
		{
			// Declared before the try block so that the catch block can hand the same instance to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAssaySplitLimitSelectionFactory();
			
			try
			{
				// The procedure takes no arguments; an empty NullableIdentity only fills the
				// identity slot of Find, and ConstructSelectCommand never reads it.
				NullableIdentity nullableIdentity = new NullableIdentity();				
				return (Find(selectionFactory , new GetAllFromAssaySplitLimitFactory(), nullableIdentity, null));
			}
			catch (SqlException ex)
			{
				// HandleSqlException throws on every path, so the fallback return after this block
				// exists only because the compiler cannot see that. Exceptions other than
				// SqlException are not caught here and pass straight to the caller.
				HandleSqlException(ex, selectionFactory);
			}

			/* Should never get here */
			return new List<AssaySplitLimit>();
		}

		/// <summary>
		/// Looks up one row through FindOne; the int key itself is the identity given to the
		/// selection factory, which binds it as the single AssaySplitLimitID parameter.
		/// </summary>
		public AssaySplitLimit GetAssaySplitLimitByAssaySplitLimitID(int AssaySplitLimitIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetAssaySplitLimitByAssaySplitLimitIDSelectionFactory();
			
			try
			{				
				return (FindOne(selectionFactory , new GetAssaySplitLimitByAssaySplitLimitIDFactory(), AssaySplitLimitIDField, null));
			}
			catch (SqlException ex)
			{
				// The mapper passed here is the by-ID selection factory, whose mapping knows only
				// the AssaySplitLimitID name.
				HandleSqlException(ex, selectionFactory);
			}

			/* Should never get here */
			return new AssaySplitLimit();
		}

		/// <summary>
		/// Paged, filtered search. The eighteen arguments, nullable ones included, go in the same
		/// order to the GetAssaySplitLimitSearchIdentity constructor, and that identity is what the
		/// search selection factory receives when it builds the command.
		/// </summary>
		public List<AssaySplitLimit> GetAssaySplitLimitSearch(  int? assaySplitLimitID , short? divisionID , int? locationID , 
                                          string assaySplitLimitDesc , string groupName , string calcType , int? unitID ,
                                          int? value3UnitID , int? schemeID , string elementSymbol , int? materialID , 
                                          int? gradeID , string methodName , bool? active , int? flags , int? currentPage , 
                                          int? pageSize , string sortBy )
		{
			// Created outside the try block so it can serve as the name mapper if the search
			// procedure raises a validation error.
			ISelectionFactory<GetAssaySplitLimitSearchIdentity> selectionFactory = new GetAssaySplitLimitSearchSelectionFactory();
			
			try
			{
				// The argument order must match the identity constructor. Neighbouring arguments
				// share types (several int? ids, several strings), so swapping two of them would
				// still compile.
				GetAssaySplitLimitSearchIdentity getAssaySplitLimitSearchIdentity = new GetAssaySplitLimitSearchIdentity( assaySplitLimitID ,  divisionID ,  locationID ,  assaySplitLimitDesc ,  groupName ,  calcType ,  unitID ,  value3UnitID ,  schemeID ,  elementSymbol ,  materialID ,  gradeID ,  methodName ,  active ,  flags ,  currentPage ,  pageSize ,  sortBy );				
				// Rows are built by GetAssaySplitLimitSearchFactory, which reads the RCount column
				// in addition to the columns the other readers use.
				return (Find(selectionFactory , new GetAssaySplitLimitSearchFactory(), getAssaySplitLimitSearchIdentity, null));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			/* Should never get here */
			return new List<AssaySplitLimit>();
		}

		/// <summary>
		/// Inserts through the inherited Add overload. The insert factory builds the command and is
		/// also the mapper HandleSqlException uses to name the failing property.
		/// </summary>
		public void Add(AssaySplitLimit assaySplitLimit)
		{
			AssaySplitLimitInsertFactory insertFactory = new AssaySplitLimitInsertFactory();

			try
			{
				Add(insertFactory,								assaySplitLimit, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		
		/// <summary>
		/// Deletes by key; the int ID is the identity handed to the delete factory, which is also
		/// the mapper on failure.
		/// </summary>
		public void Remove(int AssaySplitLimitID)
		{
			IDeleteFactory<int> deleteFactory = new AssaySplitLimitDeleteFactory();
			
			try
			{
				Remove(deleteFactory, AssaySplitLimitID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Updates a row through AssaySplitLimitUpdateFactory, which sends every entity property,
		/// not only changed ones, so the caller must pass a fully loaded entity.
		/// </summary>
		public void Save(AssaySplitLimit assaySplitLimit)
		{
			AssaySplitLimitUpdateFactory updateFactory = new AssaySplitLimitUpdateFactory();

			try
			{
				Save(updateFactory, assaySplitLimit, null);
			}
			catch (SqlException ex)
			{
				// A concurrency state raised by the update procedure surfaces here as
				// ConcurrencyViolationException, so callers can tell a stale save from other
				// failures.
				HandleSqlException(ex, updateFactory);
			}

		}

		/// <summary>
		/// Passes the caller's XML string as the selection identity and returns the entities built
		/// from whatever rows come back; the string is not inspected or checked here.
		/// </summary>
		public List<AssaySplitLimit> ProcessManyAssaySplitLimitXML(string itemXML)
		{
			ISelectionFactory<string> spSelectionFactory = new ProcessManyAssaySplitLimitXMLSelectionFactory();
			
			try
			{	
				// The XML text goes to the selection factory unchanged, and
				// ProcessManyAssaySplitLimitXMLFactory reads the resulting rows.
				return (Find(spSelectionFactory , new ProcessManyAssaySplitLimitXMLFactory(), itemXML, null));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, spSelectionFactory);
			}

			/* Should never get here */
			return new List<AssaySplitLimit>();
		}
		
		/// <summary>
		/// Handle a restricted SqlException so as to obtain the information
		/// required for HandleDbError.
		/// </summary>
		/// <param name="ex">the exception being thrown</param>
		/// <param name="mapper">the mapper where the exception occured</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the number given to errors raised from user defined code.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// the State tells us how we should handle the error.
				switch(ex.State)
				{
					// throw a 'ValidationException'
					case SQLServer.ErrorCodes.ValidationError:

						// The error message in the original exception contains the column name and the error
						// message separated by a  ':'.
						String[] errorMessage = ex.Errors[0].Message.Split(':');
						
						// When this exception is thrown we wish to capture the column and the associated error message
						// so that this can be displayed to the user when the exception propgates to the front end.
						// We must first map the db column name to the associated business entity property name.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]), errorMessage[1], ex);

					// throw a 'ConcurrencyViolationException'
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// The concurrency case keeps the full server message. Any other State, and
						// any error number other than the user-raised one, falls through to the
						// RepositoryFailureException below. In the validation case only the first
						// two pieces of the split message are used.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Otherwise throw a generic 'RepositoryFailureException'
			throw new RepositoryFailureException(ex);	
		}

	}

    /// <summary>
    /// Builds the UpdateAssaySplitLimit command and maps its parameter names back to entity
    /// property names; Save passes it to HandleSqlException as the mapper.
    /// </summary>
    internal class AssaySplitLimitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AssaySplitLimit>
	{
		public AssaySplitLimitUpdateFactory():base(){}
		
		/// <summary>
		/// Parameters are added by name in the order shown, each with an explicit DbType. A null
		/// nullable property takes the AddInParameter overload without a value, so the parameter is
		/// still declared with its name and type but no value comes from the entity.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, AssaySplitLimit assaySplitLimit)
		{
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateAssaySplitLimit");
			
			// The key and the division are bound without a null check, unlike every field after
			// them.
			db.AddInParameter(updateCommand, "assaySplitLimitID", DbType.Int32, assaySplitLimit.AssaySplitLimitID);
            // DivisionID goes over as Int16, matching the GetInt16 reads in the reader factories.
            db.AddInParameter(updateCommand, "divisionID", DbType.Int16, assaySplitLimit.DivisionID);

            // Example: a LocationID of null takes the overload without a value, while a LocationID
            // of 7 is bound as an Int32 parameter holding 7.
            if (assaySplitLimit.LocationID == null)
			{				
				db.AddInParameter(updateCommand, "locationID", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "locationID", DbType.Int32, assaySplitLimit.LocationID);				
			}

			if (assaySplitLimit.AssaySplitLimitDesc == null)
			{				
				db.AddInParameter(updateCommand, "assaySplitLimitDesc", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "assaySplitLimitDesc", DbType.String, assaySplitLimit.AssaySplitLimitDesc);				
			}

			if (assaySplitLimit.GroupName == null)
			{				
				db.AddInParameter(updateCommand, "groupName", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "groupName", DbType.String, assaySplitLimit.GroupName);				
			}

			if (assaySplitLimit.CalcType == null)
			{				
				db.AddInParameter(updateCommand, "calcType", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "calcType", DbType.String, assaySplitLimit.CalcType);				
			}

			if (assaySplitLimit.Equation == null)
			{				
				db.AddInParameter(updateCommand, "equation", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "equation", DbType.String, assaySplitLimit.Equation);				
			}

			// The three Value fields are sent as Decimal; no precision or scale is set on these
			// parameters here.
			if (assaySplitLimit.Value1 == null)
			{				
				db.AddInParameter(updateCommand, "value1", DbType.Decimal);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "value1", DbType.Decimal, assaySplitLimit.Value1);				
			}

			if (assaySplitLimit.Value2 == null)
			{				
				db.AddInParameter(updateCommand, "value2", DbType.Decimal);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "value2", DbType.Decimal, assaySplitLimit.Value2);				
			}

			if (assaySplitLimit.UnitID == null)
			{				
				db.AddInParameter(updateCommand, "unitID", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "unitID", DbType.Int32, assaySplitLimit.UnitID);				
			}

			if (assaySplitLimit.Value3 == null)
			{				
				db.AddInParameter(updateCommand, "value3", DbType.Decimal);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "value3", DbType.Decimal, assaySplitLimit.Value3);				
			}

			if (assaySplitLimit.Value3UnitID == null)
			{				
				db.AddInParameter(updateCommand, "value3UnitID", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "value3UnitID", DbType.Int32, assaySplitLimit.Value3UnitID);				
			}

			if (assaySplitLimit.SchemeID == null)
			{				
				db.AddInParameter(updateCommand, "schemeID", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "schemeID", DbType.Int32, assaySplitLimit.SchemeID);				
			}

			if (assaySplitLimit.ElementSymbol == null)
			{				
				db.AddInParameter(updateCommand, "elementSymbol", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "elementSymbol", DbType.String, assaySplitLimit.ElementSymbol);				
			}

			if (assaySplitLimit.MaterialID == null)
			{				
				db.AddInParameter(updateCommand, "materialID", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "materialID", DbType.Int32, assaySplitLimit.MaterialID);				
			}

			if (assaySplitLimit.GradeID == null)
			{				
				db.AddInParameter(updateCommand, "gradeID", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "gradeID", DbType.Int32, assaySplitLimit.GradeID);				
			}

			if (assaySplitLimit.MethodName == null)
			{				
				db.AddInParameter(updateCommand, "methodName", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "methodName", DbType.String, assaySplitLimit.MethodName);				
			}

			// SequenceNo is Int16 like DivisionID, and the reader factories read it back with
			// GetInt16.
			if (assaySplitLimit.SequenceNo == null)
			{				
				db.AddInParameter(updateCommand, "sequenceNo", DbType.Int16);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "sequenceNo", DbType.Int16, assaySplitLimit.SequenceNo);				
			}

			if (assaySplitLimit.Active == null)
			{				
				db.AddInParameter(updateCommand, "active", DbType.Boolean);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "active", DbType.Boolean, assaySplitLimit.Active);				
			}

			if (assaySplitLimit.Flags == null)
			{				
				db.AddInParameter(updateCommand, "flags", DbType.Int32);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32, assaySplitLimit.Flags);				
			}

			// The audit fields are sent as well, so whatever the entity holds for CreatedBy and
			// CreatedOn reaches the procedure on every update.
			if (assaySplitLimit.CreatedBy == null)
			{				
				db.AddInParameter(updateCommand, "createdBy", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String, assaySplitLimit.CreatedBy);				
			}

			if (assaySplitLimit.CreatedOn == null)
			{				
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, assaySplitLimit.CreatedOn);				
			}

			if (assaySplitLimit.LastUpdatedBy == null)
			{				
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, assaySplitLimit.LastUpdatedBy);				
			}

			if (assaySplitLimit.LastUpdatedOn == null)
			{				
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);				
			}
						
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, assaySplitLimit.LastUpdatedOn);				
			}
						
			// The command is returned without being executed; running it is left to the inherited
			// Save.
			return updateCommand;
		}
		
		/// <summary>
		/// Every case must match a parameter name added in ConstructUpdateCommand, including its
		/// lower-case first letter, because HandleSqlException passes in the text before the first
		/// colon of the server message. Example: the message "value1:out of range" splits into
		/// "value1" and "out of range"; this method returns "Value1", and the
		/// RepositoryValidationException carries Value1 and "out of range".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
		
			// A plain string switch, so matching is case-sensitive: "Value1" would not match the
			// "value1" case.
			switch(dbParameter)
			{
				case "assaySplitLimitID" : return "AssaySplitLimitID";
                case "divisionID" : return "DivisionID";
                case "locationID" : return "LocationID";
                case "assaySplitLimitDesc" : return "AssaySplitLimitDesc";
                case "groupName" : return "GroupName";
                case "calcType" : return "CalcType";
                case "equation" : return "Equation";
                case "value1" : return "Value1";
                case "value2" : return "Value2";
                case "unitID" : return "UnitID";
                case "value3" : return "Value3";
                case "value3UnitID" : return "Value3UnitID";
                case "schemeID" : return "SchemeID";
                case "elementSymbol" : return "ElementSymbol";
                case "materialID" : return "MaterialID";
                case "gradeID" : return "GradeID";
                case "methodName" : return "MethodName";
                case "sequenceNo" : return "SequenceNo";
                case "active" : return "Active";
                case "flags" : return "Flags";
                case "createdBy" : return "CreatedBy";
                case "createdOn" : return "CreatedOn";
                case "lastUpdatedBy" : return "LastUpdatedBy";
                case "lastUpdatedOn" : return "LastUpdatedOn";

				// String.Format gets no format arguments, so the message is the resource text as
				// it stands, and the unmatched name becomes the exception's parameter name.
				default : 
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}

    /// <summary>
    /// Turns the current reader row into a new AssaySplitLimit; it reads the row but does not
    /// advance the reader.
    /// </summary>
    internal class GetAllFromAssaySplitLimitFactory : IDomainObjectFactory<AssaySplitLimit>
	{
		public AssaySplitLimit Construct(System.Data.IDataReader reader)
		{			
            AssaySplitLimit assaySplitLimit = new AssaySplitLimit();

			// Each column is found by name, so column order in the result set does not matter, but
			// a missing column makes GetOrdinal throw. A DBNull value leaves the property at the
			// default of the new entity.
			int assaySplitLimitIDOrdinal = reader.GetOrdinal("AssaySplitLimitID");
			if (!reader.IsDBNull(assaySplitLimitIDOrdinal))
			{	
				assaySplitLimit.AssaySplitLimitID = reader.GetInt32(assaySplitLimitIDOrdinal);
			}

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{	
				// The typed getters do not convert between widths, so DivisionID must come back as
				// a 16-bit integer and the ID columns as 32-bit integers.
				assaySplitLimit.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{	
				assaySplitLimit.LocationID = reader.GetInt32(locationIDOrdinal);
			}

			int assaySplitLimitDescOrdinal = reader.GetOrdinal("AssaySplitLimitDesc");
			if (!reader.IsDBNull(assaySplitLimitDescOrdinal))
			{	
				assaySplitLimit.AssaySplitLimitDesc = reader.GetString(assaySplitLimitDescOrdinal);
			}

			int groupNameOrdinal = reader.GetOrdinal("GroupName");
			if (!reader.IsDBNull(groupNameOrdinal))
			{	
				assaySplitLimit.GroupName = reader.GetString(groupNameOrdinal);
			}

			int calcTypeOrdinal = reader.GetOrdinal("CalcType");
			if (!reader.IsDBNull(calcTypeOrdinal))
			{	
				assaySplitLimit.CalcType = reader.GetString(calcTypeOrdinal);
			}

			int equationOrdinal = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(equationOrdinal))
			{	
				assaySplitLimit.Equation = reader.GetString(equationOrdinal);
			}

			int value1Ordinal = reader.GetOrdinal("Value1");
			if (!reader.IsDBNull(value1Ordinal))
			{	
				// Value1, Value2 and Value3 are read with GetDecimal to match the Decimal
				// parameters the update command sends.
				assaySplitLimit.Value1 = reader.GetDecimal(value1Ordinal);
			}

			int value2Ordinal = reader.GetOrdinal("Value2");
			if (!reader.IsDBNull(value2Ordinal))
			{	
				assaySplitLimit.Value2 = reader.GetDecimal(value2Ordinal);
			}

			int unitIDOrdinal = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(unitIDOrdinal))
			{	
				assaySplitLimit.UnitID = reader.GetInt32(unitIDOrdinal);
			}

			int value3Ordinal = reader.GetOrdinal("Value3");
			if (!reader.IsDBNull(value3Ordinal))
			{	
				assaySplitLimit.Value3 = reader.GetDecimal(value3Ordinal);
			}

			int value3UnitIDOrdinal = reader.GetOrdinal("Value3UnitID");
			if (!reader.IsDBNull(value3UnitIDOrdinal))
			{	
				assaySplitLimit.Value3UnitID = reader.GetInt32(value3UnitIDOrdinal);
			}

			int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(schemeIDOrdinal))
			{	
				assaySplitLimit.SchemeID = reader.GetInt32(schemeIDOrdinal);
			}

			int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(elementSymbolOrdinal))
			{	
				assaySplitLimit.ElementSymbol = reader.GetString(elementSymbolOrdinal);
			}

			int materialIDOrdinal = reader.GetOrdinal("MaterialID");
			if (!reader.IsDBNull(materialIDOrdinal))
			{	
				assaySplitLimit.MaterialID = reader.GetInt32(materialIDOrdinal);
			}

			int gradeIDOrdinal = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(gradeIDOrdinal))
			{	
				assaySplitLimit.GradeID = reader.GetInt32(gradeIDOrdinal);
			}

			int methodNameOrdinal = reader.GetOrdinal("MethodName");
			if (!reader.IsDBNull(methodNameOrdinal))
			{	
				assaySplitLimit.MethodName = reader.GetString(methodNameOrdinal);
			}

			int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if (!reader.IsDBNull(sequenceNoOrdinal))
			{	
				assaySplitLimit.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
			}

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{	
				// Active is read as a boolean; a DBNull here leaves Active at its default rather
				// than false being written.
				assaySplitLimit.Active = reader.GetBoolean(activeOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{	
				assaySplitLimit.Flags = reader.GetInt32(flagsOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{	
				assaySplitLimit.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{	
				// CreatedOn and LastUpdatedOn are copied exactly as returned; no time-zone
				// adjustment happens here.
				assaySplitLimit.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{	
				assaySplitLimit.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{	
				assaySplitLimit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			// The entity is new on every call, so no state carries over from one row to the next.
			return assaySplitLimit;
		}
	}


	/// <summary>
	/// Builds the parameterless GetAllFromAssaySplitLimit command; the identity argument is
	/// accepted only to satisfy ISelectionFactory and is not used.
	/// </summary>
	internal sealed class GetAllFromAssaySplitLimitSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromAssaySplitLimit");		
		}

		/// <summary>
		/// The command has no parameters to map, so any name given is rejected with
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	/// <summary>
	/// Row reader for the by-ID lookup. It reads the same columns with the same types as
	/// GetAllFromAssaySplitLimitFactory, so a column change has to be made in both readers and in
	/// the search reader.
	/// </summary>
	internal sealed class GetAssaySplitLimitByAssaySplitLimitIDFactory : IDomainObjectFactory<AssaySplitLimit>
	{
		public AssaySplitLimit Construct(System.Data.IDataReader reader)
		{			
            AssaySplitLimit assaySplitLimit = new AssaySplitLimit();

			int assaySplitLimitIDOrdinal = reader.GetOrdinal("AssaySplitLimitID");
			if (!reader.IsDBNull(assaySplitLimitIDOrdinal))
			{	
				assaySplitLimit.AssaySplitLimitID = reader.GetInt32(assaySplitLimitIDOrdinal);
			}

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{	
				assaySplitLimit.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{	
				assaySplitLimit.LocationID = reader.GetInt32(locationIDOrdinal);
			}

			int assaySplitLimitDescOrdinal = reader.GetOrdinal("AssaySplitLimitDesc");
			if (!reader.IsDBNull(assaySplitLimitDescOrdinal))
			{	
				assaySplitLimit.AssaySplitLimitDesc = reader.GetString(assaySplitLimitDescOrdinal);
			}

			int groupNameOrdinal = reader.GetOrdinal("GroupName");
			if (!reader.IsDBNull(groupNameOrdinal))
			{	
				assaySplitLimit.GroupName = reader.GetString(groupNameOrdinal);
			}

			int calcTypeOrdinal = reader.GetOrdinal("CalcType");
			if (!reader.IsDBNull(calcTypeOrdinal))
			{	
				assaySplitLimit.CalcType = reader.GetString(calcTypeOrdinal);
			}

			int equationOrdinal = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(equationOrdinal))
			{	
				assaySplitLimit.Equation = reader.GetString(equationOrdinal);
			}

			int value1Ordinal = reader.GetOrdinal("Value1");
			if (!reader.IsDBNull(value1Ordinal))
			{	
				assaySplitLimit.Value1 = reader.GetDecimal(value1Ordinal);
			}

			int value2Ordinal = reader.GetOrdinal("Value2");
			if (!reader.IsDBNull(value2Ordinal))
			{	
				assaySplitLimit.Value2 = reader.GetDecimal(value2Ordinal);
			}

			int unitIDOrdinal = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(unitIDOrdinal))
			{	
				assaySplitLimit.UnitID = reader.GetInt32(unitIDOrdinal);
			}

			int value3Ordinal = reader.GetOrdinal("Value3");
			if (!reader.IsDBNull(value3Ordinal))
			{	
				assaySplitLimit.Value3 = reader.GetDecimal(value3Ordinal);
			}

			int value3UnitIDOrdinal = reader.GetOrdinal("Value3UnitID");
			if (!reader.IsDBNull(value3UnitIDOrdinal))
			{	
				assaySplitLimit.Value3UnitID = reader.GetInt32(value3UnitIDOrdinal);
			}

			int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(schemeIDOrdinal))
			{	
				assaySplitLimit.SchemeID = reader.GetInt32(schemeIDOrdinal);
			}

			int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(elementSymbolOrdinal))
			{	
				assaySplitLimit.ElementSymbol = reader.GetString(elementSymbolOrdinal);
			}

			int materialIDOrdinal = reader.GetOrdinal("MaterialID");
			if (!reader.IsDBNull(materialIDOrdinal))
			{	
				assaySplitLimit.MaterialID = reader.GetInt32(materialIDOrdinal);
			}

			int gradeIDOrdinal = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(gradeIDOrdinal))
			{	
				assaySplitLimit.GradeID = reader.GetInt32(gradeIDOrdinal);
			}

			int methodNameOrdinal = reader.GetOrdinal("MethodName");
			if (!reader.IsDBNull(methodNameOrdinal))
			{	
				assaySplitLimit.MethodName = reader.GetString(methodNameOrdinal);
			}

			int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if (!reader.IsDBNull(sequenceNoOrdinal))
			{	
				assaySplitLimit.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
			}

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{	
				assaySplitLimit.Active = reader.GetBoolean(activeOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{	
				assaySplitLimit.Flags = reader.GetInt32(flagsOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{	
				assaySplitLimit.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{	
				assaySplitLimit.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{	
				assaySplitLimit.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{	
				assaySplitLimit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			return assaySplitLimit;
		}
	}

		
	/// <summary>
	/// Binds the single key parameter. Its name starts with a capital letter, unlike the lower-case
	/// names the update command uses, and the mapper below knows only that name.
	/// </summary>
	internal sealed class GetAssaySplitLimitByAssaySplitLimitIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand(Database db, int AssaySplitLimitID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetAssaySplitLimitByAssaySplitLimitID");
		
			// The key is bound directly as Int32; an int cannot be null, so there is no null
			// branch here.
			db.AddInParameter(dbCommand, "AssaySplitLimitID", DbType.Int32, AssaySplitLimitID);
					
			return dbCommand;		
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// The parameter name and the property name are identical here, so the mapping
				// returns its input unchanged.
				case "AssaySplitLimitID" : return "AssaySplitLimitID";

				default : 
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
		
	/// <summary>
	/// Row reader for search results. It matches the other two readers except that it first reads
	/// RCount, so every row of the search result must carry that column or GetOrdinal throws.
	/// </summary>
	internal class GetAssaySplitLimitSearchFactory : IDomainObjectFactory<AssaySplitLimit>
	{
		public AssaySplitLimit Construct(System.Data.IDataReader reader)
		{			
            AssaySplitLimit assaySplitLimit = new AssaySplitLimit();

			// RCount is read from each row and stored on each entity; a DBNull leaves the property
			// unset.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountOrdinal))
			{	
				assaySplitLimit.RCount = reader.GetInt32(rCountOrdinal);
			}

			int assaySplitLimitIDOrdinal = reader.GetOrdinal("AssaySplitLimitID");
			if (!reader.IsDBNull(assaySplitLimitIDOrdinal))
			{	
				assaySplitLimit.AssaySplitLimitID = reader.GetInt32(assaySplitLimitIDOrdinal);
			}

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{	
				assaySplitLimit.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{	
				assaySplitLimit.LocationID = reader.GetInt32(locationIDOrdinal);
			}

			int assaySplitLimitDescOrdinal = reader.GetOrdinal("AssaySplitLimitDesc");
			if (!reader.IsDBNull(assaySplitLimitDescOrdinal))
			{	
				assaySplitLimit.AssaySplitLimitDesc = reader.GetString(assaySplitLimitDescOrdinal);
			}

			int groupNameOrdinal = reader.GetOrdinal("GroupName");
			if (!reader.IsDBNull(groupNameOrdinal))
			{	
				assaySplitLimit.GroupName = reader.GetString(groupNameOrdinal);
			}

			int calcTypeOrdinal = reader.GetOrdinal("CalcType");
			if (!reader.IsDBNull(calcTypeOrdinal))
			{	
				assaySplitLimit.CalcType = reader.GetString(calcTypeOrdinal);
			}

			int equationOrdinal = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(equationOrdinal))
			{	
				assaySplitLimit.Equation = reader.GetString(equationOrdinal);
			}

			int value1Ordinal = reader.GetOrdinal("Value1");
			if (!reader.IsDBNull(value1Ordinal))
			{	
				assaySplitLimit.Value1 = reader.GetDecimal(value1Ordinal);
			}

			int value2Ordinal = reader.GetOrdinal("Value2");
			if (!reader.IsDBNull(value2Ordinal))
			{	
				assaySplitLimit.Value2 = reader.GetDecimal(value2Ordinal);
			}

			int unitIDOrdinal = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(unitIDOrdinal))
			{	
				assaySplitLimit.UnitID = reader.GetInt32(unitIDOrdinal);
			}

			int value3Ordinal = reader.GetOrdinal("Value3");
			if (!reader.IsDBNull(value3Ordinal))
			{	
				assaySplitLimit.Value3 = reader.GetDecimal(value3Ordinal);
			}

			int value3UnitIDOrdinal = reader.GetOrdinal("Value3UnitID");
			if (!reader.IsDBNull(value3UnitIDOrdinal))
			{	
				assaySplitLimit.Value3UnitID = reader.GetInt32(value3UnitIDOrdinal);
			}

			int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(schemeIDOrdinal))
			{	
				assaySplitLimit.SchemeID = reader.GetInt32(schemeIDOrdinal);
			}

			int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(elementSymbolOrdinal))
			{	
				assaySplitLimit.ElementSymbol = reader.GetString(elementSymbolOrdinal);
			}

			int materialIDOrdinal = reader.GetOrdinal("MaterialID");
			if (!reader.IsDBNull(materialIDOrdinal))
			{	
				assaySplitLimit.MaterialID = reader.GetInt32(materialIDOrdinal);
			}

			int gradeIDOrdinal = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(gradeIDOrdinal))
			{	
				assaySplitLimit.GradeID = reader.GetInt32(gradeIDOrdinal);
			}

			int methodNameOrdinal = reader.GetOrdinal("MethodName");
			if (!reader.IsDBNull(methodNameOrdinal))
			{	
				assaySplitLimit.MethodName = reader.GetString(methodNameOrdinal);
			}

			int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if (!reader.IsDBNull(sequenceNoOrdinal))
			{	
				assaySplitLimit.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
			}

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{	
				assaySplitLimit.Active = reader.GetBoolean(activeOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{	
				assaySplitLimit.Flags = reader.GetInt32(flagsOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{	
				assaySplitLimit.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{	
				assaySplitLimit.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{	
				assaySplitLimit.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{	
				assaySplitLimit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			// The caller gets one entity per row; nothing here combines RCount values across rows.
			return assaySplitLimit;
		}
	}	
}
