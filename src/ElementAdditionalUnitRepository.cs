/*
 * Exposes the query and write operations for ElementAdditionalUnit records against the configured
 * database. Each public method pairs a command-building factory with a row-to-entity factory. It
 * hands them and the filter value to a base-class Find, FindOne, Add, Remove or Save, and routes
 * any SqlException through HandleSqlException. That handler uses the factory in play as a name
 * mapper to turn user-raised database errors into validation, concurrency or general repository
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ElementAdditionalUnitRepository : Repository<ElementAdditionalUnit>
	{

		public ElementAdditionalUnitRepository(string databaseName)
			: base(databaseName)
		{
		}
		
		/// <summary>
		/// The procedure takes no filter, so an empty NullableIdentity is passed only to satisfy
		/// the generic selection signature.
		/// </summary>
		public List<ElementAdditionalUnit> GetAllFromElementAdditionalUnit()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromElementAdditionalUnitSelectionFactory();
			try
			{

				NullableIdentity nullableIdentity = new NullableIdentity();


				return this.Find(selectionFactory, new GetAllFromElementAdditionalUnitFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, selectionFactory);
			}
			return new List<ElementAdditionalUnit>();
		}
		/// <summary>
		/// Only SqlException is caught; any other exception from the lookup propagates unchanged.
		/// </summary>
		public ElementAdditionalUnit GetElementAdditionalUnitByElementAdditionalUnitID(int ElementAdditionalUnitIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetElementAdditionalUnitByElementAdditionalUnitIDSelectionFactory();
			try
			{


				return this.FindOne(selectionFactory, new GetElementAdditionalUnitByElementAdditionalUnitIDFactory(), ElementAdditionalUnitIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new ElementAdditionalUnit();
		}
		/// <summary>
		/// Null arguments go into the search identity as they are, and currentPage, pageSize and
		/// sortBy are carried alongside the filters in that same identity object.
		/// </summary>
		public List<ElementAdditionalUnit> GetElementAdditionalUnitSearch(int? elementAdditionalUnitID, string belongsTo, long? recordID, int? unitID, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetElementAdditionalUnitSearchIdentity> selectionFactory = new GetElementAdditionalUnitSearchSelectionFactory();
			try
			{

				// compose identity object for filtering
				GetElementAdditionalUnitSearchIdentity GetElementAdditionalUnitSearchIdentity = new GetElementAdditionalUnitSearchIdentity(elementAdditionalUnitID, belongsTo, recordID, unitID, flags, active, currentPage, pageSize, sortBy);

				return this.Find(selectionFactory, new GetElementAdditionalUnitSearchFactory(), GetElementAdditionalUnitSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ElementAdditionalUnit>();
		}
		public void Add(ElementAdditionalUnit elementAdditionalUnit)
		{
			ElementAdditionalUnitInsertFactory insertFactory = new ElementAdditionalUnitInsertFactory();
			try
			{
				Add(insertFactory, elementAdditionalUnit);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, insertFactory);
			}
		}
		public void Remove(int ElementAdditionalUnitID)
		{
			IDeleteFactory<int> deleteFactory = new ElementAdditionalUnitDeleteFactory();
			try
			{
				Remove(deleteFactory, ElementAdditionalUnitID);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, deleteFactory);
			}
		}
		public void Save(ElementAdditionalUnit elementAdditionalUnit)
		{
			ElementAdditionalUnitUpdateFactory updateFactory = new ElementAdditionalUnitUpdateFactory();
			try
			{
				Save(updateFactory, elementAdditionalUnit);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, updateFactory);
			}
		}

		public List<ElementAdditionalUnit> ProcessManyElementAdditionalUnitXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyElementAdditionalUnitXMLSelectionFactory();
			try
			{
				return this.Find(selectionFactory, new ProcessManyElementAdditionalUnitXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ElementAdditionalUnit>();
		}

		/// <summary>
		/// The identity carries the procedure name "GetManyElementAdditionalUnitByField" along with
		/// the XML field list, the field to search and extraParameter, which defaults to an empty
		/// string. Result rows are built with the search row factory.
		/// </summary>
		public List<ElementAdditionalUnit> GetManyElementAdditionalUnitsByField(string xmlFields, string searchField, string extraParameter = "")
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
			try
			{
				// compose identity object for filtering
				GetManyByIDSSearchIdentity GetManyElementAdditionalUnitByFieldIdentity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyElementAdditionalUnitByField", extraParameter);
				
				return this.Find(selectionFactory, new GetElementAdditionalUnitSearchFactory(), GetManyElementAdditionalUnitByFieldIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ElementAdditionalUnit>();
		}

		/// <summary>
		/// Never returns normally: every path through this method ends in a throw.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		 {
		   if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
		   {
		     // Error states other than validation and concurrency leave the switch without
		     // throwing and end in RepositoryFailureException below.
		     switch (ex.State)
		     {
		       // validation exception
		       case SQLServer.ErrorCodes.ValidationError:
		         // A validation error message is expected in the form "parameter:message". For
		         // "minDL:must be numeric", the first part maps to property "MinDL" and the second
		         // becomes the message. With "a:b:c" only "b" is used, and an unknown parameter
		         // name makes the mapper throw ArgumentException instead.
		         string[] parms = ex.Errors[0].Message.Split(new[] {':'});
		         throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parms[0]), parms[1], ex);

		       // concurrency exception
		       case SQLServer.ErrorCodes.ConcurrencyViolationError:
		         throw new ConcurrencyViolationException(ex.Message, ex);
		     }
		   }
		   // fall back on general db data access exception
		   throw new RepositoryFailureException(ex);
		 }
	}
}
