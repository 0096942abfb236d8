using System;
using System.Collections.Generic;


using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///  This class is used to Deal with Creating new SpecSubGroupRules, Updating and Retrieving existing ones from the Database
	/// Exceptions that can be thrown by the methods are any of the following:
	/// System.Data.SqlClient.SqlException
	/// System.ArgumentException
	/// </summary>


	public sealed class SpecSubGroupRuleRepository : Repository<SpecSubGroupRule>
	{
		
		/// <summary>
		/// This constructor is used to instantiate the SpecSubGroupRule Repository for the connectionstring name defined 
		/// in the config file
		/// </summary>
		/// <param name="databaseName">The connectionstring name to use from the application configuration file</param>
		/// 
		public SpecSubGroupRuleRepository(string databaseName)
			: base(databaseName)
		{
		}

		/// <summary>
		/// This method is used to get all SpecSubGroupRule entities/dto from the database
		/// </summary>
		/// <returns>List of SpecSubGroupRule</returns>
		/// 
		public List<SpecSubGroupRule> GetAllFromSpecSubGroupRule()
		{
			// The factory is created outside the try so that the catch can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory= new GetAllFromSpecSubGroupRuleSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity=new NullableIdentity();
				return Find<NullableIdentity>(selectionFactory
					,new GetAllFromSpecSubGroupRuleFactory(), nullableIdentity,null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, selectionFactory);
			}
			// Reached only if HandleSqlException returns. Every path in it throws, so this line
			// never runs in practice.
			return new List<SpecSubGroupRule>();
		}

		/// <summary>
		/// This method is used to get SpecSubGroupRule entiy/dto by SpecSubGroupRuleID
		/// </summary>
		/// <param name="SpecSubGroupRuleIDField">Pass value for SpecSubGroupRuleID search</param>
		/// <returns>A SpecSubGroupRule entity</returns>
		/// <remarks>Returns an empty entity if no match is found in the database</remarks>
		/// 
		public SpecSubGroupRule GetSpecSubGroupRuleBySpecSubGroupRuleID(int SpecSubGroupRuleIDField)
		{
			// A missing id is not treated as an error here; the XML comment above says an empty
			// entity comes back in that case.
			ISelectionFactory<int> selectionFactory =  new GetSpecSubGroupRuleBySpecSubGroupRuleIDSelectionFactory();
			
			try
			{
				return FindOne<int>(selectionFactory, new GetSpecSubGroupRuleBySpecSubGroupRuleIDFactory(), SpecSubGroupRuleIDField, null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, selectionFactory);
			}
			return new SpecSubGroupRule();
		}

		/// <summary>
		/// This method is used to get SpecSubGroupRule entities by passing parameters. All parameters are NULLABLE 
		/// and hence ==== SEARCHING IS BASED ON ANDing BETWEEN DIFFERENT FIELD AND ORing IN ONE FIELD========
		/// BETWEEN PAGE SIZE IS OPTIONAL TOO. IF ORDER BY IS NULL IT WILL ORDER BY SpecSubGroupRuleID
		/// </summary>
		/// <param name="specSubGroupRuleID">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="specGroupRuleID">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="specID">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="name">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="displayOrder">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="condition">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="comment">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="conditionColour">Enter value for ColumnName or leave empty otherwise</param>
		/// <param name="currentPage">Enter current page no to retrive the records of particular page or Enter null for none paging</param>
		/// <param name="pageSize">Enter Page size or enter null for none paging </param>
		/// <param name="sortBy">Multiple sort expression are seperated by commas or put null for none paging</param>
		/// <returns>List of SpecSubGroupRule entities. PageSize is optional along with currentPage as well along with sortby</returns>
		/// <remarks>returns an EMPTY LIST if no match is found in the database</remarks> 
		/// 
		public List<SpecSubGroupRule> GetSpecSubGroupRuleSearch(Nullable<int> specSubGroupRuleID,Nullable<int> specGroupRuleID
			,Nullable<int> specID,string name,Nullable<short> displayOrder,string condition,string comment
			,string conditionColour,Nullable<int> currentPage,Nullable<int> pageSize,string sortBy)
		{
			ISelectionFactory<GetSpecSubGroupRuleSearchIdentity> selectionFactory =  new GetSpecSubGroupRuleSearchSelectionFactory();
			
			try
			{
				// All filters are optional. The identity object carries them, along with the
				// paging and sort values, to GetSpecSubGroupRuleSearchSelectionFactory.
				GetSpecSubGroupRuleSearchIdentity getSpecSubGroupRuleSearchIdentity = new GetSpecSubGroupRuleSearchIdentity(specSubGroupRuleID,specGroupRuleID
					,specID,name,displayOrder,condition,comment,conditionColour,currentPage,pageSize
					,sortBy);

				return Find<GetSpecSubGroupRuleSearchIdentity>(selectionFactory, new GetSpecSubGroupRuleSearchFactory(), getSpecSubGroupRuleSearchIdentity, null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, selectionFactory);
			}
			return new List<SpecSubGroupRule>();
		}


		/// <summary>
		/// This method is used to get all SpecSubGroupRule entities/dtos for the 
		/// identity list
		/// </summary>
		/// <param name="strXMLID">Pass strXMLID</param>
		/// <returns>List of SpecSubGroupRule</returns>
		/// 
		public List<SpecSubGroupRule> GetManySpecSubGroupRuleByIDs(string strXMLID, string strFieldName)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory= new GetManyByIDSSelectionFactory();
			try
			{
				// Passes the procedure name "GetManySpecSubGroupRuleByIDs" to the shared by-ids
				// selection factory, with an empty string as the last argument.
				GetManyByIDSSearchIdentity getManyByIDSSearchIdentity =new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecSubGroupRuleByIDs", "");
				return Find<GetManyByIDSSearchIdentity>(selectionFactory
					,new GetManySpecSubGroupRuleByIDsFactory(), getManyByIDSSearchIdentity,null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, selectionFactory);
			}
			return new List<SpecSubGroupRule>();
		}
		/// <summary>
		/// This method adds a new SpecSubGroupRule instance to the database
		/// </summary>
		/// <param name="specSubGroupRule">The SpecSubGroupRule instance to add</param>
		/// 
		public void Add(SpecSubGroupRule specSubGroupRule)
		{
			SpecSubGroupRuleInsertFactory insertFactory= new SpecSubGroupRuleInsertFactory();
			try
			{
				// After a successful insert the entity passed in is given its new
				// SpecSubGroupRuleID through SetNewID.
				Add(insertFactory,specSubGroupRule,null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, insertFactory);
			}
		}

		/// <summary>
		/// This method removes an instance of a SpecSubGroupRule from the database
		/// </summary>
		/// <param name="SpecSubGroupRuleID">The SpecSubGroupRuleID entity to remove</param>
		/// 
		public void Remove(int SpecSubGroupRuleID)
		{
			IDeleteFactory<int> deleteFactory = new SpecSubGroupRuleDeleteFactory();
			try
			{
				Remove<int>(deleteFactory, SpecSubGroupRuleID,null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, deleteFactory);
			}
		}

		/// <summary>
		/// This method updates information in the database about the given SpecSubGroupRule instance
		/// </summary>
		/// <param name="specSubGroupRule">The SpecSubGroupRule instance with updated details to save in the database</param>
		/// 
		public void Save(SpecSubGroupRule specSubGroupRule)
		{
			SpecSubGroupRuleUpdateFactory updateFactory = new SpecSubGroupRuleUpdateFactory();
			try
			{
				// The update factory has no output parameter, so the entity is not refreshed from
				// the database after saving.
				Save(updateFactory,specSubGroupRule,null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, updateFactory);
			}
		}

		/// <summary>
		/// This method is used to get all SpecSubGroupRule entities/dto against Item using XML
		/// </summary>
		/// <returns>List of SpecSubGroupRule</returns>
		/// 
		public List<SpecSubGroupRule> ProcessManySpecSubGroupRuleXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory= new ProcessManySpecSubGroupRuleXMLSelectionFactory();
			try
			{
				return Find<string>(selectionFactory
					,new ProcessManySpecSubGroupRuleXMLFactory(), itemXML, null);
			}
			catch (SqlException sqlex)
			{
				HandleSqlException(sqlex, selectionFactory);
			}
			return new List<SpecSubGroupRule>();
		}


		/// <summary>
		/// Turns SqlException into repository exceptions. Error number 50000 is the number SQL
		/// Server gives to user RAISERROR messages, and its State picks the kind: 1 means
		/// validation, 2 means concurrency. Any other error becomes RepositoryFailureException.
		/// This method never returns normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError://problem with input property - like beginTimeFieldmax is entered without effective begin time AND effective end time
						// A state 1 message is expected in the form "parameter:message". For
						// example, "name:Required" gives property Name with message "Required". A
						// message without a colon makes strParts[1] throw
						// IndexOutOfRangeException, and any colon after the first cuts the text
						// short.
						string[] strParts = ex.Errors[0].Message.Split(':');
						// If the parameter part is not known to the mapper, ArgumentException is
						// raised instead of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strParts[0]), strParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError://problem with concurrency - like SpecSubGroupRuleID has already been modified by someone else
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// unwanted exception  - not our concern
			throw new RepositoryFailureException(ex);
		}
	}
}
