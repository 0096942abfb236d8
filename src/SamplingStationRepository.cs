using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region Repository
	
	/// <summary>
	/// Each public method turns SqlException into the repository's typed exceptions through
	/// HandleSqlException, passing the factory whose parameter names the error may cite.
	/// </summary>
	public sealed class SamplingStationRepository : Repository<SamplingStation>
	{
		#region Constructors

		public SamplingStationRepository(String databaseName)
			: base(databaseName)
		{
		}

		#endregion

		#region Methods
	
		/// <summary>
		/// Repository method to retrieve all instances of the current type.
		/// </summary>
		/// <returns>List of instances of the current type</returns>
		public List< SamplingStation > GetAllFromSamplingStation()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSamplingStationSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// NullableIdentity is a placeholder because the GetAll procedure takes no
				// arguments.
				return Find(selectionFactory, new GetAllFromSamplingStationFactory(), nullableIdentity, null);
			}
			catch (SqlException sqlEx)
			{
				// HandleSqlException always throws, so the empty list returned below is only
				// reached to satisfy the compiler.
				HandleSqlException(sqlEx, selectionFactory);
			}
			return new List< SamplingStation >();
		}
		
		/// <summary>
		/// Repository method to retrieve a single instance of the current type.
		/// </summary>
		/// <returns>Instances of the current type</returns>
		public SamplingStation GetSamplingStationBySamplingStationID(int samplingStationIDField)
		{
			 ISelectionFactory<int> selectionFactory = new GetSamplingStationBySamplingStationIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetSamplingStationBySamplingStationIDFactory(), samplingStationIDField, null);
			}
			catch (SqlException sqlEx)
			{
				// Always throws, so the empty SamplingStation below is never returned from this
				// path.
				HandleSqlException(sqlEx, selectionFactory);
			}
			return new SamplingStation();
		}
		
		/// <summary>
		/// Repository method to search instances of the current type.
		/// </summary>
		/// <returns>List of matching instances of the current type</returns>
		public List< SamplingStation > GetSamplingStationSearch(int? loadPortID, string samplingStationName, string samplingStationDescription, bool? active, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
		{
			 ISelectionFactory<GetSamplingStationSearchIdentity> selectionFactory = new GetSamplingStationSearchSelectionFactory();
			try
			{
				GetSamplingStationSearchIdentity getSamplingStationSearchIdentity = new GetSamplingStationSearchIdentity(loadPortID, samplingStationName, samplingStationDescription, active, flags, divisionID, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetSamplingStationSearchFactory(), getSamplingStationSearchIdentity, null);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}
			return new List< SamplingStation >();
		}
		
		/// <summary>
		/// Adds the sampling station.
		/// </summary>
		/// <param name="samplingStation">The sampling station.</param>
		public void Add(SamplingStation samplingStation)
		{
			SamplingStationInsertFactory samplingStationInsertFactory = new SamplingStationInsertFactory();
			try
			{
				base.Add(samplingStationInsertFactory, samplingStation, null);
			} catch (SqlException sqlEx) {
				HandleSqlException(sqlEx, samplingStationInsertFactory);
			}
		}


		/// <summary>
		/// Removes the sampling station.
		/// </summary>
		/// <param name="samplingStationID">The sampling station ID.</param>
		public void Remove(Int32 samplingStationID)
		{
			IDeleteFactory< int > samplingStationDeleteFactory = new SamplingStationDeleteFactory();
			try
			{
				base.Remove(samplingStationDeleteFactory, samplingStationID, null);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, samplingStationDeleteFactory);
			}
		}
		
		/// <summary>
		/// Saves the sampling station.
		/// </summary>
		/// <param name="samplingStation">The sampling station.</param>
		public void Save(SamplingStation samplingStation)
		{
			SamplingStationUpdateFactory samplingStationUpdateFactory = new SamplingStationUpdateFactory();
			try
			{
				base.Save(samplingStationUpdateFactory, samplingStation, null);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, samplingStationUpdateFactory);
			}
		}
		
		/// <summary>
		/// Error 50000 is the number for user-raised errors. State 1 is read as a validation
		/// failure whose message has the form "parameterName:message". State 2 is read as a
		/// concurrency conflict. Anything else becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if ( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
			{
				switch ( ex.State )
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Splitting on every ':' means a message containing more colons keeps only
						// the part up to the second colon in strings[1]. A message with no colon
						// throws IndexOutOfRangeException here.
						string [] strings = ex.Errors[0].Message.Split(new char [] {':'});
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strings[0]), strings[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
#endregion
}
