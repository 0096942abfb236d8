/*
 * Exposes PrecisionParameter reads and writes. For each operation it pairs a command factory with
 * a row factory and hands them to the base Repository's Find, FindOne, Add, Remove or Save. Each
 * public method creates its factories fresh, so the class keeps no state beyond the database name
 * given to the base constructor. A SqlException from any operation goes to HandleSqlException
 * together with the factory that built the command. That lets validation errors be reported in
 * terms of entity property names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

    public sealed class PrecisionParameterRepository : Repository<PrecisionParameter>
    {

        public PrecisionParameterRepository(string databaseName)
            : base(databaseName)
        {
        }
#region Public methods

		public List<PrecisionParameter> GetAllFromPrecisionParameter() {
			// The selection factory is created outside the try so that the catch can pass it to
			// the error handler as the name mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromPrecisionParameterSelectionFactory();
			try {
				NullableIdentity nullableIdentity = new NullableIdentity();
				
				// Passes a new NullableIdentity as the selection argument and lets the row factory
				// build each entity.
				return Find<NullableIdentity>( factory, new GetAllFromPrecisionParameterFactory(), nullableIdentity );
			} catch( SqlException ex ) {
				HandleSqlException( ex, factory );
			}
			return new List<PrecisionParameter>(  );
		}


		public PrecisionParameter GetPrecisionParameterByPrecisionParameterID( long PrecisionParameterIDField) {
			ISelectionFactory<long> factory = new GetPrecisionParameterByPrecisionParameterIDSelectionFactory();
			try {
				// Uses FindOne with the long key itself as the selection argument.
				return FindOne( factory, new GetPrecisionParameterByPrecisionParameterIDFactory(), PrecisionParameterIDField );
			} catch( SqlException ex ) {
				HandleSqlException( ex, factory );
			}
			return new PrecisionParameter();
		}


		public List<PrecisionParameter> GetPrecisionParameterSearch( long? precisionParameterID, string name, string caption, string fieldValue, int? dataType, int? entryType, int? listSource, string belongsTo, string recordID, bool? active, short? divisionID, int? locationID,
int? currentPage, int? pageSize, string sortBy ) {
			ISelectionFactory<GetPrecisionParameterSearchIdentity> factory = new GetPrecisionParameterSearchSelectionFactory();
			try {
				// All filters, paging values and the sort string are packed into one identity
				// object in this order. Several arguments share a type, such as the three int?
				// codes, so swapping two of them would still compile; the order has to match the
				// identity constructor.
				GetPrecisionParameterSearchIdentity getPrecisionParameterSearchIdentity = new GetPrecisionParameterSearchIdentity( precisionParameterID, name, caption, fieldValue, dataType, entryType, listSource, belongsTo, recordID, active, divisionID, locationID,
currentPage, pageSize, sortBy );
				
				return Find<GetPrecisionParameterSearchIdentity>( factory, new GetPrecisionParameterSearchFactory(), getPrecisionParameterSearchIdentity );
			} catch( SqlException ex ) {
				HandleSqlException( ex, factory );
			}
			return new List<PrecisionParameter>(  );
		}

		public List<PrecisionParameter> GetManyPrecisionParametersByField( string xmlFields, string searchField, string extraParameter = "" ) {
			ISelectionFactory<GetManyByIDSSearchIdentity> factory = new GetManyByIDSSelectionFactory();
			try {
				// Sends the XML list, the search field and the fixed name
				// GetManyPrecisionParametersByField through the shared GetManyByIDS selection
				// factory. extraParameter defaults to an empty string.
				GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity( xmlFields, searchField, "GetManyPrecisionParametersByField", extraParameter );
				
				// Reuses the search row factory, so these rows must carry the same columns a
				// search returns.
				return Find<GetManyByIDSSearchIdentity>( factory, new GetPrecisionParameterSearchFactory(), getManyByIDSSearchIdentity );
			} catch( SqlException ex ) {
				HandleSqlException( ex, factory );
			}
			return new List<PrecisionParameter>(  );
		}

        public void Add(PrecisionParameter precisionParameter) {
			PrecisionParameterInsertFactory factory = new PrecisionParameterInsertFactory();
            try {
                // The concrete insert factory is passed both to the base Add and to the error
                // handler as the name mapper.
                Add(factory, precisionParameter);
            } catch( SqlException ex ) {
                HandleSqlException( ex, factory );
            }
        }

        public void Remove(long PrecisionParameterID) {
            IDeleteFactory<long> factory = new PrecisionParameterDeleteFactory();
            
            try {
                // The delete factory's mapper knows only PrecisionParameterID. A validation
                // message naming any other field makes the handler throw ArgumentException
                // instead.
                Remove<long>(factory, PrecisionParameterID);
            } catch( SqlException ex ) {
                HandleSqlException( ex, factory );
            }
        }

        public void Save(PrecisionParameter precisionParameter) {
			PrecisionParameterUpdateFactory factory = new PrecisionParameterUpdateFactory();
            try {
                Save(factory, precisionParameter);
            } catch( SqlException ex ) {
                HandleSqlException( ex, factory );
            }
        }

        public List<PrecisionParameter> ProcessManyPrecisionParameterXML( string itemXML) {
			ISelectionFactory<string> factory = new ProcessManyPrecisionParameterXMLSelectionFactory();
            try {
                // Passes the raw XML string as the selection argument. The XML row factory builds
                // the results and also fills ActionRequired.
                return Find<string>( factory, new ProcessManyPrecisionParameterXMLFactory(), itemXML );
            } catch( SqlException ex ) {
                HandleSqlException( ex, factory );
            }
            return new List<PrecisionParameter>();
        }


        

#endregion

#region Private non-entry point methods
		/// <summary>
		/// Throws on every path. User-raised SQL errors are split by State into validation,
		/// concurrency and general failures, and every other SqlException becomes a
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper ) {
			if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError ) {
				switch( ex.State ) {
					case SQLServer.ErrorCodes.ValidationError : 
						// Validation messages are read as name:text from the first error only. For
						// name:required, the mapper turns name into Name and required becomes the
						// message. Text after a second colon is dropped. A message with no colon
						// leaves one part, so messageParts[1] throws IndexOutOfRangeException.
						string[] messageParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( messageParts[0] ), messageParts[1], ex );
					case SQLServer.ErrorCodes.ConcurrencyViolationError :
						// Keeps the server's message and wraps the original exception as the inner
						// one.
						throw new ConcurrencyViolationException( ex.Message, ex );
					default :
						throw new RepositoryFailureException( ex );
				}
			}
			throw new RepositoryFailureException( ex );
		}
	}

	#endregion

}
