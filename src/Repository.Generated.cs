#region GENERATED - GENERATION TEMPLATE.
//*********************GENERATED - {DateTime.Now.ToString()}************************
//*******This code was generated.                                      *************
//*******Do not modify the contents of this file.                       *************
//*********************GENERATED - {DateTime.Now.ToString()}************************
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     SorbyIntegrationInsertFactory is responsible for constructing an insert command for SorbyIntegration entities.
	/// </summary>
	internal sealed class SorbyIntegrationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SorbyIntegration>
	{
		#region IInsertFactory<SorbyIntegration> Members
	
		/// <summary>
		///     Construct the insert command for the domain entity.
		/// </summary>
		/// <param name="db">Database instance.</param>
		/// <param name="sorbyIntegration">Instance of SorbyIntegration whose details should be used to populate command parameters.</param>
		/// <returns>DBCommand instance containing a stored procedure and its parameters.</returns>
	    public DbCommand ConstructInsertCommand(Database db, SorbyIntegration sorbyIntegration)
		{
			DbCommand command = db.GetStoredProcCommand("InsertSorbyIntegration");
			//Populate the commands parameters with the object data
            if (sorbyIntegration.DateTime == null)
            {
            	// Null properties still get a parameter, with no value, so the procedure receives
            	// the same set of named parameters whether or not a field is filled.
            	db.AddInParameter(command, "dateTime", DbType.DateTime);
            }
            else
            {    		
				db.AddInParameter(command, "dateTime", DbType.DateTime, sorbyIntegration.DateTime);
            }
            if (sorbyIntegration.Action == null)
            {
            	db.AddInParameter(command, "action", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "action", DbType.String, sorbyIntegration.Action);
            }
            if (sorbyIntegration.Type == null)
            {
            	db.AddInParameter(command, "type", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "type", DbType.String, sorbyIntegration.Type);
            }
            if (sorbyIntegration.ObjectXML == null)
            {
            	db.AddInParameter(command, "objectXML", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "objectXML", DbType.String, sorbyIntegration.ObjectXML);
            }
            // IsIntegrated is added without a null branch and always carries the entity's value.
            db.AddInParameter(command, "isIntegrated", DbType.Boolean, sorbyIntegration.IsIntegrated);
            if (sorbyIntegration.ID == null)
            {
            	db.AddInParameter(command, "iD", DbType.Int32);
            }
            else
            {    		
				db.AddInParameter(command, "iD", DbType.Int32, sorbyIntegration.ID);
            }
            if (sorbyIntegration.ResultID == null)
            {
            	db.AddInParameter(command, "resultID", DbType.Int64);
            }
            else
            {    		
				db.AddInParameter(command, "resultID", DbType.Int64, sorbyIntegration.ResultID);
            }
            if (sorbyIntegration.BelongsTo == null)
            {
            	db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "belongsTo", DbType.String, sorbyIntegration.BelongsTo);
            }
            if (sorbyIntegration.RecordID == null)
            {
            	db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "recordID", DbType.String, sorbyIntegration.RecordID);
            }
            if (sorbyIntegration.ResponseMessage == null)
            {
            	db.AddInParameter(command, "responseMessage", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "responseMessage", DbType.String, sorbyIntegration.ResponseMessage);
            }
            if (sorbyIntegration.Flags == null)
            {
            	db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {    		
				db.AddInParameter(command, "flags", DbType.Int32, sorbyIntegration.Flags);
            }
            if (sorbyIntegration.ProcessedBy == null)
            {
            	db.AddInParameter(command, "processedBy", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "processedBy", DbType.String, sorbyIntegration.ProcessedBy);
            }
            if (sorbyIntegration.ProcessedOn == null)
            {
            	db.AddInParameter(command, "processedOn", DbType.DateTime);
            }
            else
            {    		
				db.AddInParameter(command, "processedOn", DbType.DateTime, sorbyIntegration.ProcessedOn);
            }
            // SourceSystemResponse is passed as it stands, with no null branch, unlike the other
            // string fields.
            db.AddInParameter(command, "sourceSystemResponse", DbType.String, sorbyIntegration.SourceSystemResponse);
		    // The stored procedure returns the new key through this output parameter. Its size of
		    // 8 is the byte width of an Int64.
		    db.AddOutParameter(command, "sorbyIntegrationID", DbType.Int64, 8);
			return command;
		}
        
        /// <summary>
        ///     Sets the new ID of the SorbyIntegration instance from the value return from the stored procedure call during the insert command execution.
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="command">Command instance representing stored procedure.</param>
        /// <param name="sorbyIntegration">Instance of SorbyIntegration that was inserted.</param>
        public void SetNewID(Database db, DbCommand command, SorbyIntegration sorbyIntegration)
        {
			// This reads back the output parameter declared in ConstructInsertCommand, so it must
			// run after the command has executed. The cast to long assumes the procedure always
			// sets a value.
			long newSorbyIntegrationID = (long) db.GetParameterValue(command, "SorbyIntegrationID");
		    sorbyIntegration.SorbyIntegrationID = newSorbyIntegrationID; 
        }        
		#endregion
    
    	#region IDbToBusinessEntityNameMapper Members
    
    	/// <summary>
    	/// Mapping between the database parameter name and the business entity property name.
    	/// </summary>
    	/// <param name="dbParameter">Database parameter name to be mapped to the business entity's property name</param>
    	/// <returns>The name of the business entity's property that matches the database parameter.</returns>
    	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    	{
    		// The keys are the stored procedure parameter names used above. HandleSqlException
    		// passes the text before the colon of a validation error here, so a new parameter
    		// needs a matching case or the validation error ends in an ArgumentException instead.
    		switch (dbParameter)
    		{
                case "sorbyIntegrationID":
                    return "SorbyIntegrationID";
                case "dateTime":
                    return "DateTime";
                case "action":
                    return "Action";
                case "type":
                    return "Type";
                case "objectXML":
                    return "ObjectXML";
                case "isIntegrated":
                    return "IsIntegrated";
                case "iD":
                    return "ID";
                case "resultID":
                    return "ResultID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "responseMessage":
                    return "ResponseMessage";
                case "flags":
                    return "Flags";
                case "processedBy":
                    return "ProcessedBy";
                case "processedOn":
                    return "ProcessedOn";
                case "sourceSystemResponse":
                    return "SourceSystemResponse";
    		}
    		// The lookup is case-sensitive, so a name that matches only apart from case also ends
    		// here.
    		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    	}        
		#endregion    
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     SorbyIntegrationRepository manages SorbyIntegration instance data.
	/// </summary>
	public sealed class SorbyIntegrationRepository : Repository<SorbyIntegration>
	{
		/// <summary>
		///     Creates a new instance of SorbyIntegrationRepository
		/// </summary>
		/// <param name="databaseName">Database name from configuration.</param>
		public SorbyIntegrationRepository(string databaseName)
			: base(databaseName)
		{
		}  
		#region Read methods               
        
        /// <summary>
        ///     Selects all SorbyIntegration instances filtered by the specified criteria.
        /// </summary>
		/// <returns>List containing SorbyIntegration instances.</returns>
		/// <remarks>
		///     Populates a base SorbyIntegration entity with data from the SorbyIntegration entity table.
		/// </remarks>
        public List<SorbyIntegration> GetAllFromSorbyIntegration()
        {     
		    // The factory is created outside the try block so the catch block can pass it to
		    // HandleSqlException as the name mapper.
		    ISelectionFactory<NullableIdentity> getAllFromSorbyIntegrationSelectionFactory = new GetAllFromSorbyIntegrationSelectionFactory();            
		    try
		    {
        		// GetAllFromSorbyIntegration takes no filter; an empty identity is passed only to
        		// satisfy the Find signature.
        		NullableIdentity param = new NullableIdentity();
		        return Find(getAllFromSorbyIntegrationSelectionFactory, new GetAllFromSorbyIntegrationFactory(), param);  
		    }
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, getAllFromSorbyIntegrationSelectionFactory);
		    }   
		    // HandleSqlException always throws, so this line is not reached from the catch block.
		    // It only gives the method a return on every path, which the compiler requires.
		    return new List<SorbyIntegration>();         
        }
        
        /// <summary>
        ///     Selects a single SorbyIntegration instance filtered by the specified criteria.
        /// </summary>
		/// <returns>SorbyIntegration instance.</returns>
		/// <remarks>
		///     Populates a complete SorbyIntegration entity with data from the SorbyIntegration entity table.
		/// </remarks>
        public SorbyIntegration GetSorbyIntegrationBySorbyIntegrationID(long SorbyIntegrationIDField)
        {     
			GetSorbyIntegrationBySorbyIntegrationIDSelectionFactory getSorbyIntegrationBySorbyIntegrationIDSelectionFactory = new GetSorbyIntegrationBySorbyIntegrationIDSelectionFactory();            
		    try
            {
                // The selection factory is created outside the try block so the catch block can
                // use it as the name mapper.
                return FindOne(getSorbyIntegrationBySorbyIntegrationIDSelectionFactory, new GetSorbyIntegrationBySorbyIntegrationIDFactory(), SorbyIntegrationIDField);
            }
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, getSorbyIntegrationBySorbyIntegrationIDSelectionFactory);
		    }  		    
            // HandleSqlException always throws, so this empty entity is never returned from the
            // catch path. It only gives the method a return on every path.
            return new SorbyIntegration();
        }
        
        /// <summary>
        ///     Selects all GetSorbyIntegrationSearch SorbyIntegration instances filtered by the specified criteria.
        /// </summary>
		/// <returns>List containing SorbyIntegration instances.</returns>
		/// <remarks>
		///     Populates a base SorbyIntegration entity with data from the GetSorbyIntegrationSearch entity table.
		/// </remarks>
        public List<SorbyIntegration> GetSorbyIntegrationSearch(long? sorbyIntegrationID, DateTime? dateTime, string action, string type, bool? isIntegrated, string belongsTo, string recordID, string responseMessage, int? flags, string processedBy, DateTime? processedOn, int? currentPage, int? pageSize, string sortBy)
        {     
		    ISelectionFactory<GetSorbyIntegrationSearchIdentity> getSorbyIntegrationSearchSelectionFactory = new GetSorbyIntegrationSearchSelectionFactory();            
		    try
		    {
		        // Null filter values are passed through as they are. CurrentPage, PageSize and
		        // SortBy carry paging and ordering for the same query.
		        GetSorbyIntegrationSearchIdentity param = new GetSorbyIntegrationSearchIdentity(sorbyIntegrationID, dateTime, action, type, isIntegrated, belongsTo, recordID, responseMessage, flags, processedBy, processedOn, currentPage, pageSize, sortBy);
                return Find(getSorbyIntegrationSearchSelectionFactory, new GetSorbyIntegrationSearchFactory(), param);  
		    }
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, getSorbyIntegrationSearchSelectionFactory);
		    }   
		    // HandleSqlException always throws, so this line is not reached from the catch block.
		    return new List<SorbyIntegration>();         
        }
        
		#endregion
		#region Insert        
        
        /// <summary>
        ///     Adds a new SorbyIntegration instance.
        /// </summary>
        /// <param name="sorbyIntegration">SorbyIntegration instance that needs to be persisted.</param>
		public void Add(SorbyIntegration sorbyIntegration)
        {    
		    // Created before the try block so HandleSqlException can map validation errors raised
		    // by the insert procedure back to entity properties.
		    SorbyIntegrationInsertFactory insertFactory = new SorbyIntegrationInsertFactory(); 
		    try
		    {
				Add(insertFactory, sorbyIntegration);
            }
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, insertFactory);
		    }            
        }                    
		#endregion
  		#region Delete       
        
        /// <summary>
        ///     Removes an instance of SorbyIntegration.
        /// </summary>
        /// <param name="SorbyIntegrationID">ID of SorbyIntegrationID.</param>
        public void Remove(long SorbyIntegrationID)
        {       
		    // Created before the try block so the catch block can pass it to HandleSqlException.
		    SorbyIntegrationDeleteFactory deleteFactory = new SorbyIntegrationDeleteFactory(); 
		    try
		    {    		
				Remove(deleteFactory, SorbyIntegrationID);
    		}
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, deleteFactory);
		    }            
        }        
		#endregion
		#region Update
        
        /// <summary>
        ///     Saves changes made to the SorbyIntegration instance.
        /// </summary>
        /// <param name="sorbyIntegration">SorbyIntegration instance towhich changes need to be persisted.</param>
        public void Save(SorbyIntegration sorbyIntegration)
        {              
		    // Created before the try block so validation errors from the update procedure map
		    // through this factory's parameter names.
		    SorbyIntegrationUpdateFactory updateFactory = new SorbyIntegrationUpdateFactory();
		    try
		    {     	
				Save(updateFactory, sorbyIntegration);
            }
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, updateFactory);
		    }                                                   
        }        
		#endregion
        #region ProcessManySorbyIntegrationXML        
        
        /// <summary>
        ///     Adds and changes made to the SorbyIntegration table using a delimited XML string.
        /// </summary>
        /// <param name="itemXML">XML string holding the SorbyIntegration items to be persisted.</param>
		/// <returns>List containing SorbyIntegration instances.</returns>
		/// <remarks>
		///     Populates a base SorbyIntegration entity with data from the ProcessManySorbyIntegrationXML entity table.
		/// </remarks>
        public List<SorbyIntegration> ProcessManySorbyIntegrationXML(string itemXML)
        {     
		    ISelectionFactory<string> processManySorbyIntegrationXMLSelectionFactory = new ProcessManySorbyIntegrationXMLSelectionFactory();            
		    try
		    {        
                // The whole batch goes to the database as one XML string, and the rows it returns
                // are mapped into entities.
                return Find(processManySorbyIntegrationXMLSelectionFactory, new ProcessManySorbyIntegrationXMLFactory(), itemXML);  
		    }
		    catch(SqlException ex) 
		    {
		       HandleSqlException(ex, processManySorbyIntegrationXMLSelectionFactory);
		    }   
		    // HandleSqlException always throws, so this line is not reached from the catch block.
		    return new List<SorbyIntegration>();         
        }                  
		#endregion
        #region Private methods
        /// <summary>
        /// Turns a SqlException from a stored procedure call into a repository exception. The
        /// mapper passed in must be the factory that built the failing command, so that parameter
        /// names in validation messages resolve against that command's parameters.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            //User thrown exceptions in triggers, ex:
            //raiserror('Test.Deposit amount cannot be negative.',16,2) or raiserror('Test.ConcurrencyViolation',16,1)
            //the returned state identifies the type of violation
            
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 marks a field-level validation error. The first error's text must have
                // the form "parameterName:message", where the part before the colon is a stored
                // procedure parameter name known to the mapper; the mapper turns it into the
                // entity property name reported to the caller.
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Only the first error in the collection is read; any further errors raised in
                    // the same batch are ignored here.
                    string[] arr = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(arr[0]), arr[1], ex);
                }
                // State 2 marks a concurrency violation, which callers can handle apart from other
                // failures by catching ConcurrencyViolationException.
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other error number or state, including error 50000 with a state other than 1 or
            // 2, becomes a general repository failure. Every path through this method throws, so
            // it never returns normally.
            throw new RepositoryFailureException(ex);            
        }
        #endregion
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     SorbyIntegrationUpdateFactory is responsible for constructing an update command for SorbyIntegration entities.
	/// </summary>
	internal class SorbyIntegrationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SorbyIntegration>
	{
		#region IUpdateFactory<SorbyIntegration> Members
		/// <summary>
		///     Construct the Update command for the domain entity.
		/// </summary>
		/// <param name="db">Database instance.</param>
		/// <param name="sorbyIntegration">Instance of SorbyIntegration whose details should be used to populate command parameters.</param>
		/// <returns>DBCommand instance containing a stored procedure and its parameters.</returns>
		public DbCommand ConstructUpdateCommand(Database db, SorbyIntegration sorbyIntegration)
		{
			// The update builds the same parameters as the insert, in the same order, plus the key
			// first and no output parameter.
			DbCommand command = db.GetStoredProcCommand("UpdateSorbyIntegration");
			//Populate the commands parameters with the object data
            db.AddInParameter(command, "sorbyIntegrationID", DbType.Int64, sorbyIntegration.SorbyIntegrationID);
            // A missing value still produces a parameter, with no value, so the procedure always
            // receives every named parameter.
            if (sorbyIntegration.DateTime == null)
            {
            	db.AddInParameter(command, "dateTime", DbType.DateTime);
            }
            else
            {    		
				db.AddInParameter(command, "dateTime", DbType.DateTime, sorbyIntegration.DateTime);
            }
            if (sorbyIntegration.Action == null)
            {
            	db.AddInParameter(command, "action", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "action", DbType.String, sorbyIntegration.Action);
            }
            if (sorbyIntegration.Type == null)
            {
            	db.AddInParameter(command, "type", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "type", DbType.String, sorbyIntegration.Type);
            }
            if (sorbyIntegration.ObjectXML == null)
            {
            	db.AddInParameter(command, "objectXML", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "objectXML", DbType.String, sorbyIntegration.ObjectXML);
            }
            // IsIntegrated is added without a null branch and always carries the entity's value.
            db.AddInParameter(command, "isIntegrated", DbType.Boolean, sorbyIntegration.IsIntegrated);
            if (sorbyIntegration.ID == null)
            {
            	db.AddInParameter(command, "iD", DbType.Int32);
            }
            else
            {    		
				db.AddInParameter(command, "iD", DbType.Int32, sorbyIntegration.ID);
            }
            if (sorbyIntegration.ResultID == null)
            {
            	db.AddInParameter(command, "resultID", DbType.Int64);
            }
            else
            {    		
				db.AddInParameter(command, "resultID", DbType.Int64, sorbyIntegration.ResultID);
            }
            if (sorbyIntegration.BelongsTo == null)
            {
            	db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "belongsTo", DbType.String, sorbyIntegration.BelongsTo);
            }
            if (sorbyIntegration.RecordID == null)
            {
            	db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "recordID", DbType.String, sorbyIntegration.RecordID);
            }
            if (sorbyIntegration.ResponseMessage == null)
            {
            	db.AddInParameter(command, "responseMessage", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "responseMessage", DbType.String, sorbyIntegration.ResponseMessage);
            }
            if (sorbyIntegration.Flags == null)
            {
            	db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {    		
				db.AddInParameter(command, "flags", DbType.Int32, sorbyIntegration.Flags);
            }
            if (sorbyIntegration.ProcessedBy == null)
            {
            	db.AddInParameter(command, "processedBy", DbType.String);
            }
            else
            {    		
				db.AddInParameter(command, "processedBy", DbType.String, sorbyIntegration.ProcessedBy);
            }
            if (sorbyIntegration.ProcessedOn == null)
            {
            	db.AddInParameter(command, "processedOn", DbType.DateTime);
            }
            else
            {    		
				db.AddInParameter(command, "processedOn", DbType.DateTime, sorbyIntegration.ProcessedOn);
            }
            // SourceSystemResponse is passed as it stands, with no null branch.
            db.AddInParameter(command, "sourceSystemResponse", DbType.String, sorbyIntegration.SourceSystemResponse);
			return command;
		}
		#endregion
	
		#region IDbToBusinessEntityNameMapper Members
	
		/// <summary>
		/// Mapping between the database parameter name and the business entity property name.
		/// </summary>
		/// <param name="dbParameter">Database parameter name to be mapped to the business entity's property name</param>
		/// <returns>The name of the business entity's property that matches the database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Must list every parameter name the update procedure can report in a validation
            // error; any other name ends in an ArgumentException.
            switch (dbParameter)
            {
                case "sorbyIntegrationID":
                    return "SorbyIntegrationID";
                case "dateTime":
                    return "DateTime";
                case "action":
                    return "Action";
                case "type":
                    return "Type";
                case "objectXML":
                    return "ObjectXML";
                case "isIntegrated":
                    return "IsIntegrated";
                case "iD":
                    return "ID";
                case "resultID":
                    return "ResultID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "responseMessage":
                    return "ResponseMessage";
                case "flags":
                    return "Flags";
                case "processedBy":
                    return "ProcessedBy";
                case "processedOn":
                    return "ProcessedOn";
                case "sourceSystemResponse":
                    return "SourceSystemResponse";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	} 
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     GetAllFromSourceSystemFactory provides a way to define the properties of the SourceSystem that should be retrieved from the SourceSystem data source.
	///		Creates a new SourceSystem on when data from a datasource is requested.
	/// </summary>
	internal class GetAllFromSourceSystemFactory : IDomainObjectFactory<SourceSystem>
	{
		#region IDomainObjectFactory<SourceSystem> Members
	
		/// <summary>
		///     Define the SourceSystem  properties that should be retrieved from its data source.
		/// </summary>
		/// <param name="reader">Data reader containing SourceSystem values.</param>
		/// <returns>A new SourceSystem instance constructed from the reader.</returns>
	    public SourceSystem Construct(IDataReader reader)
        {
			// GetOrdinal throws if a column is absent from the result set, so the procedure must
			// return every column read below. Columns that are DBNull leave the property at its
			// default.
			SourceSystem sourceSystem = new SourceSystem();
            int sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
            if (reader.IsDBNull(sourceSystemIDIndex) == false)
            {
				sourceSystem.SourceSystemID = reader.GetInt64(sourceSystemIDIndex);
            }
            int sourceSystemNameIndex = reader.GetOrdinal("SourceSystemName");
            if (reader.IsDBNull(sourceSystemNameIndex) == false)
            {
				sourceSystem.SourceSystemName = reader.GetString(sourceSystemNameIndex);
            }
            int userNameIndex = reader.GetOrdinal("UserName");
            if (reader.IsDBNull(userNameIndex) == false)
            {
				sourceSystem.UserName = reader.GetString(userNameIndex);
            }
            int userPasswardIndex = reader.GetOrdinal("UserPassward");
            if (reader.IsDBNull(userPasswardIndex) == false)
            {
				sourceSystem.UserPassward = reader.GetString(userPasswardIndex);
            }
            int connectionStringIndex = reader.GetOrdinal("ConnectionString");
            if (reader.IsDBNull(connectionStringIndex) == false)
            {
				sourceSystem.ConnectionString = reader.GetString(connectionStringIndex);
            }
            int methodTypeIndex = reader.GetOrdinal("MethodType");
            if (reader.IsDBNull(methodTypeIndex) == false)
            {
				sourceSystem.MethodType = reader.GetString(methodTypeIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsIndex) == false)
            {
				sourceSystem.Flags = reader.GetInt32(flagsIndex);
            }
            int activeIndex = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeIndex) == false)
            {
				sourceSystem.Active = reader.GetBoolean(activeIndex);
            }
            int lastUpdatedIndex = reader.GetOrdinal("LastUpdated");
            if (reader.IsDBNull(lastUpdatedIndex) == false)
            {
				sourceSystem.LastUpdated = reader.GetDateTime(lastUpdatedIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByIndex) == false)
            {
				sourceSystem.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnIndex) == false)
            {
				sourceSystem.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByIndex) == false)
            {
				sourceSystem.CreatedBy = reader.GetString(createdByIndex);
            }
			return sourceSystem;
		}
		#endregion
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     GetAllFromSourceSystemSelectionFactory is responsible for defining a select command for SourceSystem entities.
	/// </summary>
	internal sealed class GetAllFromSourceSystemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members
	
		/// <summary>
		///     Construct the select command for the domain entity.
		/// </summary>
		/// <param name="db">Database instance.</param>
		/// <param name="nullableIdentity">Instance of nullableIdentity whose details should be used to populate command parameters.</param>
		/// <returns>DBCommand instance containing a stored procedure and its parameters.</returns>
	    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters; the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromSourceSystem");
		}
		#endregion
    
    	#region IDbToBusinessEntityNameMapper Members
    
    	/// <summary>
        ///     Mapping between the database parameter name and the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database parameter name to be mapped to the business entity's property name</param>
        /// <returns>The name of the business entity's property that matches the database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
    		// This command has no parameters, so every name is rejected.
    		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
		#endregion
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     GetSourceSystemBySourceSystemIDFactory provides a way to define the properties of the SourceSystem that should be retrieved from the SourceSystem data source.
	///		Creates a new SourceSystem on when data from a datasource is requested.
	/// </summary>
	internal sealed class GetSourceSystemBySourceSystemIDFactory : IDomainObjectFactory<SourceSystem>
	{
		#region IDomainObjectFactory<SourceSystem> Members
	
		/// <summary>
		///     Define the SourceSystem  properties that should be retrieved from its data source.
		/// </summary>
		/// <param name="reader">Data reader containing SourceSystem values.</param>
		/// <returns>A new SourceSystem instance constructed from the reader.</returns>
	    public SourceSystem Construct(IDataReader reader)
        {
			// Every column read below must be present in the result of
			// GetSourceSystemBySourceSystemID, or GetOrdinal throws. DBNull values leave the
			// property at its default.
			SourceSystem sourceSystem = new SourceSystem();
            int sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
            if (reader.IsDBNull(sourceSystemIDIndex) == false)
            {
				sourceSystem.SourceSystemID = reader.GetInt64(sourceSystemIDIndex);
            }
            int sourceSystemNameIndex = reader.GetOrdinal("SourceSystemName");
            if (reader.IsDBNull(sourceSystemNameIndex) == false)
            {
				sourceSystem.SourceSystemName = reader.GetString(sourceSystemNameIndex);
            }
            int userNameIndex = reader.GetOrdinal("UserName");
            if (reader.IsDBNull(userNameIndex) == false)
            {
				sourceSystem.UserName = reader.GetString(userNameIndex);
            }
            int userPasswardIndex = reader.GetOrdinal("UserPassward");
            if (reader.IsDBNull(userPasswardIndex) == false)
            {
				sourceSystem.UserPassward = reader.GetString(userPasswardIndex);
            }
            int connectionStringIndex = reader.GetOrdinal("ConnectionString");
            if (reader.IsDBNull(connectionStringIndex) == false)
            {
				sourceSystem.ConnectionString = reader.GetString(connectionStringIndex);
            }
            int methodTypeIndex = reader.GetOrdinal("MethodType");
            if (reader.IsDBNull(methodTypeIndex) == false)
            {
				sourceSystem.MethodType = reader.GetString(methodTypeIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsIndex) == false)
            {
				sourceSystem.Flags = reader.GetInt32(flagsIndex);
            }
            int activeIndex = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeIndex) == false)
            {
				sourceSystem.Active = reader.GetBoolean(activeIndex);
            }
            int lastUpdatedIndex = reader.GetOrdinal("LastUpdated");
            if (reader.IsDBNull(lastUpdatedIndex) == false)
            {
				sourceSystem.LastUpdated = reader.GetDateTime(lastUpdatedIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByIndex) == false)
            {
				sourceSystem.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnIndex) == false)
            {
				sourceSystem.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByIndex) == false)
            {
				sourceSystem.CreatedBy = reader.GetString(createdByIndex);
            }
			return sourceSystem;
		}
		#endregion
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  ///     GetSourceSystemBySourceSystemIDSelectionFactory is responsible for defining a select command for SourceSystem entities.
  /// </summary>
  internal sealed class GetSourceSystemBySourceSystemIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
  {
    #region ISelectionFactory<long> Members

    /// <summary>
    ///     Construct the select command for the domain entity.
    /// </summary>
    /// <param name="db">Database instance.</param>
    /// <param name="SourceSystemID">Instance of SourceSystemID whose details should be used to populate command parameters.</param>
    /// <returns>DBCommand instance containing a stored procedure and its parameters.</returns>
    public DbCommand ConstructSelectCommand(Database db, long SourceSystemID)
    {
      DbCommand command = db.GetStoredProcCommand("GetSourceSystemBySourceSystemID");
      //Populate the SelectIdentity's parameters with the object data            
      db.AddInParameter(command, "SourceSystemID", DbType.Int64, SourceSystemID);

      return command;
    }
    #endregion

    #region IDbToBusinessEntityNameMapper Members

    /// <summary>
    /// Mapping between the database parameter name and the business entity property name.
    /// </summary>
    /// <param name="dbParameter">Database parameter name to be mapped to the business entity's property name</param>
    /// <returns>The name of the business entity's property that matches the database parameter.</returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Only the one parameter of this command is mapped; any other name throws.
      switch (dbParameter)
      {
        case "SourceSystemID":
          return "SourceSystemID";
      }
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }
    #endregion
  }
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     GetSourceSystemSearchFactory provides a way to define the properties of the SourceSystem that should be retrieved from the SourceSystem data source.
	///		Creates a new SourceSystem on when data from a datasource is requested.
	/// </summary>
	internal class GetSourceSystemSearchFactory : IDomainObjectFactory<SourceSystem>
	{
		#region IDomainObjectFactory<SourceSystem> Members
	
		/// <summary>
		///     Define the SourceSystem  properties that should be retrieved from its data source.
		/// </summary>
		/// <param name="reader">Data reader containing SourceSystem values.</param>
		/// <returns>A new SourceSystem instance constructed from the reader.</returns>
	    public SourceSystem Construct(IDataReader reader)
        {
			SourceSystem sourceSystem = new SourceSystem();
            // RCount is read only by this search factory, so the search procedure must return it
            // alongside the entity columns, or GetOrdinal throws.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (reader.IsDBNull(rCountIndex) == false)
            {
				sourceSystem.RCount = reader.GetInt32(rCountIndex);
            }
            int sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
            if (reader.IsDBNull(sourceSystemIDIndex) == false)
            {
				sourceSystem.SourceSystemID = reader.GetInt64(sourceSystemIDIndex);
            }
            int sourceSystemNameIndex = reader.GetOrdinal("SourceSystemName");
            if (reader.IsDBNull(sourceSystemNameIndex) == false)
            {
				sourceSystem.SourceSystemName = reader.GetString(sourceSystemNameIndex);
            }
            int userNameIndex = reader.GetOrdinal("UserName");
            if (reader.IsDBNull(userNameIndex) == false)
            {
				sourceSystem.UserName = reader.GetString(userNameIndex);
            }
            int userPasswardIndex = reader.GetOrdinal("UserPassward");
            if (reader.IsDBNull(userPasswardIndex) == false)
            {
				sourceSystem.UserPassward = reader.GetString(userPasswardIndex);
            }
            int connectionStringIndex = reader.GetOrdinal("ConnectionString");
            if (reader.IsDBNull(connectionStringIndex) == false)
            {
				sourceSystem.ConnectionString = reader.GetString(connectionStringIndex);
            }
            int methodTypeIndex = reader.GetOrdinal("MethodType");
            if (reader.IsDBNull(methodTypeIndex) == false)
            {
				sourceSystem.MethodType = reader.GetString(methodTypeIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsIndex) == false)
            {
				sourceSystem.Flags = reader.GetInt32(flagsIndex);
            }
            int activeIndex = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeIndex) == false)
            {
				sourceSystem.Active = reader.GetBoolean(activeIndex);
            }
            int lastUpdatedIndex = reader.GetOrdinal("LastUpdated");
            if (reader.IsDBNull(lastUpdatedIndex) == false)
            {
				sourceSystem.LastUpdated = reader.GetDateTime(lastUpdatedIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByIndex) == false)
            {
				sourceSystem.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnIndex) == false)
            {
				sourceSystem.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByIndex) == false)
            {
				sourceSystem.CreatedBy = reader.GetString(createdByIndex);
            }
			return sourceSystem;
		}
		#endregion
	}       
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     GetSourceSystemSearchIdentity : SelectIdentity used to define the 'where' parameters during an Search query.
	/// </summary>
	internal class GetSourceSystemSearchIdentity
	{                
		#region Constructor        
        
        /// <summary>
        ///     Creates a new instance of GetSourceSystemSearchIdentity.
        /// </summary>
        public GetSourceSystemSearchIdentity(long? sourceSystemID, string sourceSystemName, string methodType, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // Every filter is nullable, and the values are stored as given, with no checks.
            this.SourceSystemID = sourceSystemID;
            this.SourceSystemName = sourceSystemName;
            this.MethodType = methodType;
            this.Flags = flags;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }		
		#endregion
		#region Properties        
        
        /// <summary>
        ///     SourceSystemID.
        /// </summary>
        public long? SourceSystemID
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     Name.
        /// </summary>
        public string SourceSystemName
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     MethodType.
        /// </summary>
        public string MethodType
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     Flags.
        /// </summary>
        public int? Flags
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     Active.
        /// </summary>
        public bool? Active
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     The current page of data to retrieve.
        /// </summary>
        public int? CurrentPage
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     The number of records to return per page when retriving data.
        /// </summary>
        public int? PageSize
        {
        	get;
        	set;
        }        
        
        /// <summary>
        ///     Used to order table results.
        /// </summary>
        public string SortBy
        {
        	get;
        	set;
        }      
		#endregion
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     GetSourceSystemSearchSelectionFactory referrs to a sproc.
	/// </summary>
	internal sealed class GetSourceSystemSearchSelectionFactory : ISelectionFactory<GetSourceSystemSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetSourceSystemSearchIdentity> Members        
        /// <summary>
        ///     Define the sproc
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="domainObject">Instance of GetSourceSystemSearchIdentity whose details should be used to populate command parameters.</param>
        /// <returns>DBCommand instance containing a stored procedure and its parameters.</returns>
	    public DbCommand ConstructSelectCommand(Database db, GetSourceSystemSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetSourceSystemSearch");
			//Populate the SelectIdentity's parameters with the object data
            db.AddInParameter(command, "sourceSystemID", DbType.Int64, domainObject.SourceSystemID);
            db.AddInParameter(command, "sourceSystemName", DbType.String, domainObject.SourceSystemName);
            db.AddInParameter(command, "methodType", DbType.String, domainObject.MethodType);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            // CurrentPage and PageSize select one page of results, and SortBy sets the ordering of
            // the rows.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}
		#endregion
    
    	#region IDbToBusinessEntityNameMapper Members
    
    	/// <summary>
		/// Mapping between the database parameter name and the business entity property name.
		/// </summary>
		/// <param name="dbParameter">Database parameter name to be mapped to the business entity's property name</param>
		/// <returns>The name of the business entity's property that matches the database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // The keys match the parameter names above, case-sensitively; a name not listed here
            // ends in an ArgumentException.
            switch (dbParameter)
            {
                case "sourceSystemID":
                    return "SourceSystemID";
                case "sourceSystemName":
                    return "SourceSystemName";
                case "methodType":
                    return "MethodType";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	} 
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     ProcessManySourceSystemXMLFactory provides a way to define the properties of the SourceSystem that should be retrieved from the SourceSystem data source.
	///		Creates a new SourceSystem on when data from a datasource is requested.
	/// </summary>
	internal class ProcessManySourceSystemXMLFactory : IDomainObjectFactory<SourceSystem>
	{
		#region IDomainObjectFactory<SourceSystem> Members
	
		/// <summary>
		///     Define the SourceSystem  properties that should be retrieved from its data source.
		/// </summary>
		/// <param name="reader">Data reader containing SourceSystem values.</param>
		/// <returns>A new SourceSystem instance constructed from the reader.</returns>
	    public SourceSystem Construct(IDataReader reader)
        {
			// This result set carries every SourceSystem column plus ActionRequired; the procedure
			// must return all of them, or GetOrdinal throws.
			SourceSystem sourceSystem = new SourceSystem();
            int sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
            if (reader.IsDBNull(sourceSystemIDIndex) == false)
            {
				sourceSystem.SourceSystemID = reader.GetInt64(sourceSystemIDIndex);
            }
            int sourceSystemNameIndex = reader.GetOrdinal("SourceSystemName");
            if (reader.IsDBNull(sourceSystemNameIndex) == false)
            {
				sourceSystem.SourceSystemName = reader.GetString(sourceSystemNameIndex);
            }
            int userNameIndex = reader.GetOrdinal("UserName");
            if (reader.IsDBNull(userNameIndex) == false)
            {
				sourceSystem.UserName = reader.GetString(userNameIndex);
            }
            int userPasswardIndex = reader.GetOrdinal("UserPassward");
            if (reader.IsDBNull(userPasswardIndex) == false)
            {
				sourceSystem.UserPassward = reader.GetString(userPasswardIndex);
            }
            int connectionStringIndex = reader.GetOrdinal("ConnectionString");
            if (reader.IsDBNull(connectionStringIndex) == false)
            {
				sourceSystem.ConnectionString = reader.GetString(connectionStringIndex);
            }
            int methodTypeIndex = reader.GetOrdinal("MethodType");
            if (reader.IsDBNull(methodTypeIndex) == false)
            {
				sourceSystem.MethodType = reader.GetString(methodTypeIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsIndex) == false)
            {
				sourceSystem.Flags = reader.GetInt32(flagsIndex);
            }
            int activeIndex = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeIndex) == false)
            {
				sourceSystem.Active = reader.GetBoolean(activeIndex);
            }
            int lastUpdatedIndex = reader.GetOrdinal("LastUpdated");
            if (reader.IsDBNull(lastUpdatedIndex) == false)
            {
				sourceSystem.LastUpdated = reader.GetDateTime(lastUpdatedIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByIndex) == false)
            {
				sourceSystem.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnIndex) == false)
            {
				sourceSystem.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByIndex) == false)
            {
				sourceSystem.CreatedBy = reader.GetString(createdByIndex);
            }
            // ActionRequired is read only by this factory, from the bulk-processing result.
            int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (reader.IsDBNull(actionRequiredIndex) == false)
            {
				sourceSystem.ActionRequired = reader.GetString(actionRequiredIndex);
            }
			return sourceSystem;
		}
		#endregion
	}
}
#endregion // END GENERATED
