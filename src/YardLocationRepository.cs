/*
 * Gives callers yard location reads, insert, update and delete. Each operation pairs a
 * stored-procedure factory with one of the base Repository methods Find, FindOne, Add, Remove or
 * Save. A SqlException from any of them goes to HandleSqlException together with the factory that
 * built the command, so the database parameter name in a validation error can become an entity
 * property name. HandleSqlException throws on every path, so callers see repository exceptions
 * rather than SqlException. Exceptions of other types pass through uncaught.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class YardLocationRepository : Repository<BusinessEntities.YardLocation>
    {
        private string databaseName;

        /// <summary>
        /// The database name goes to the base constructor and is also kept in the field.
        /// </summary>
        public YardLocationRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

		public List<BusinessEntities.YardLocation> GetAllFromYardLocation()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromYardLocationSelectionFactory();

			try
            {
				NullableIdentity identity = new NullableIdentity();


				return Find(selectionFactory, new GetAllFromYardLocationFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

			// HandleSqlException throws on every path, so this return exists only because the
			// language requires every path to return a value. The same holds for the fallback
			// returns below.
			return new List<BusinessEntities.YardLocation>();
		}

		public BusinessEntities.YardLocation GetYardLocationByLocationID(Int32 locationIDField)
		{
			ISelectionFactory<Int32> selectionFactory = new GetYardLocationByLocationIDSelectionFactory();

			try
            {
				// The selection factory also serves as the error mapper, which is why it is
				// created outside the try block where the catch can reach it.
				return FindOne(selectionFactory, new GetYardLocationByLocationIDFactory(), locationIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
			}

			return new BusinessEntities.YardLocation();
		}

		public BusinessEntities.YardLocation GetYardLocationByYardLocationID(Int32 yardLocationIDField)
		{
			ISelectionFactory<Int32> selectionFactory = new GetYardLocationByYardLocationIDSelectionFactory();

			try
            {
				return FindOne(selectionFactory, new GetYardLocationByYardLocationIDFactory(), yardLocationIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
			}

			return new BusinessEntities.YardLocation();
		}

		public List<BusinessEntities.YardLocation> GetYardLocationSearch(Boolean? active, Int32? locationID, String yardLocationName, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			ISelectionFactory<GetYardLocationSearchIdentity> selectionFactory = new GetYardLocationSearchSelectionFactory();

			try
            {
				GetYardLocationSearchIdentity identity = new GetYardLocationSearchIdentity(active, locationID, yardLocationName, currentPage, pageSize, sortBy);


				return Find(selectionFactory, new GetYardLocationSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

			return new List<BusinessEntities.YardLocation>();
		}


        public void Add(BusinessEntities.YardLocation yardLocation)
        {
            // Declared as the concrete type so that one object serves both as the insert factory
            // and as the mapper passed to HandleSqlException.
            YardLocationInsertFactory insertFactory = new YardLocationInsertFactory();


            try
            {
                Add(insertFactory, yardLocation, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int yardLocationID)
        {
            IDeleteFactory<int> deleteFactory = new YardLocationDeleteFactory();


            try
            {
                Remove(deleteFactory, yardLocationID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(BusinessEntities.YardLocation yardLocation)
        {
            YardLocationUpdateFactory updateFactory = new YardLocationUpdateFactory();


            try
            {
                Save(updateFactory, yardLocation, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }


        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // when SQL Server raises custom errors, they always have error number 50000
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons: the first part is a
                        // database parameter name and the second is the message text. For example,
                        // yardLocationName:Required with the insert factory gives property
                        // YardLocationName and message Required. A name the mapper doesn't know
                        // makes it throw ArgumentException here instead.
                        string[] parameters = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);

                    // Other states raised by the procedure become RepositoryFailureException. So
                    // does any error number other than the user-raised one, handled below.
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
