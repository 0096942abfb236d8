/*
 * Exposes caveat queries and create, update and delete operations on top of the base Repository.
 * Each public method builds a command factory and hands it to the matching base method, along with
 * an identity or entity and, for queries, a row factory. Any SqlException goes to
 * HandleSqlException, with that same factory acting as the name mapper. HandleSqlException throws
 * on every path, so a SqlException never lets control reach the fallback returns after the catch
 * blocks.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class CaveatRepository : Repository<Caveat>
	{
		public CaveatRepository(string databaseName) : base(databaseName)
		{
				
		}

		#region Finder Methods

			public List<Caveat> GetAllFromCaveat()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCaveatSelectionFactory();

			try
			{
				// The identity carries no values; GetAllFromCaveatSelectionFactory ignores it.
				NullableIdentity identity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromCaveatFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Caveat>();
		}


		public List<Caveat> GetCaveatsByCaveatIDs(string strCaveatIds)
		{
			GetCaveatByCaveatIDsSelectionFactory selectionFactory = new GetCaveatByCaveatIDsSelectionFactory();

			try
			{
				// The ID list is passed through as one string. Each returned row is built by
				// GetCaveatByCaveatIDFactory, the same row factory GetCaveatByCaveatID uses.
				return Find(selectionFactory, new GetCaveatByCaveatIDFactory(), strCaveatIds);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Caveat>();
		}

		public List<Caveat> GetCaveatsByReportingTemplateIDs(string reportingTemplateIds)
		{
			GetCaveatsByReportingTemplateIDsSelectionFactory selectionFactory = new GetCaveatsByReportingTemplateIDsSelectionFactory();

			try
			{
				return Find(selectionFactory, new GetCaveatsByReportingTemplateIDsFactory(), reportingTemplateIds);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Caveat>();
		}

		public Caveat GetCaveatByCaveatID(Int32 CaveatIDField)
		{
			ISelectionFactory<Int32> selectionFactory = new GetCaveatByCaveatIDSelectionFactory();

			try
			{
				return FindOne(selectionFactory, new GetCaveatByCaveatIDFactory(), CaveatIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new Caveat();
		}

		public List<Caveat> GetCaveatSearch(int? caveatID, string caveatCode, string caveatDescription, short? divisionID, int? locationID, string caveatType, string caveatSubType, bool? active, short? sequence, int? flags, int? currentPage, int? pageSize, string sortBy, string multipleLocationIds)
		{
			ISelectionFactory<GetCaveatSearchIdentity> selectionFactory = new GetCaveatSearchSelectionFactory();

			try
			{
				// All fourteen search arguments, paging and sorting included, are packed into one
				// identity object in the same order as this method's parameters.
				GetCaveatSearchIdentity identity = new GetCaveatSearchIdentity(caveatID, caveatCode, caveatDescription, divisionID, locationID, caveatType, caveatSubType, active, sequence, flags, currentPage, pageSize, sortBy, multipleLocationIds);
				return Find(selectionFactory, new GetCaveatSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Caveat>();
		}


		#endregion

		#region CUD Methods

		public void Add(Caveat caveat)
		{
			CaveatInsertFactory caveatInsertFactory = new CaveatInsertFactory();

			try
			{
				Add(caveatInsertFactory, caveat);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, caveatInsertFactory);
			}
		}

		public void Remove(Int32 CaveatID)
        {
			IDeleteFactory<Int32> caveatDeleteFactory = new CaveatDeleteFactory();

			try
			{
				Remove(caveatDeleteFactory, CaveatID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, caveatDeleteFactory);
			}
		}

		public void Save(Caveat caveat)
		{
			CaveatUpdateFactory caveatUpdateFactory = new CaveatUpdateFactory();

			try
			{
				Save(caveatUpdateFactory, caveat);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, caveatUpdateFactory);
			}
		}

		public List<Caveat> ProcessManyCaveatXML(String itemXML)
		{
			ISelectionFactory<String> selectionFactory = new ProcessManyCaveatXMLSelectionFactory();

			try
			{
				return Find(selectionFactory, new ProcessManyCaveatXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Caveat>();
		}
		#endregion

		/// <summary>
		/// Translates a SqlException into a repository exception and always throws. A user-raised
		/// error is sorted by its State: a validation error becomes RepositoryValidationException
		/// and a concurrency violation becomes ConcurrencyViolationException. Every other state or
		/// error number falls through to RepositoryFailureException, which wraps the original.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Only the first error's message is read, and it is split on colons. For
						// "caveatCode:Required" the mapper turns "caveatCode" into "CaveatCode"
						// and "Required" becomes the message. Text after a second colon is
						// dropped, and a message with no colon throws IndexOutOfRangeException at
						// bits[1].
						string[] bits = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(bits[0]), bits[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
}
