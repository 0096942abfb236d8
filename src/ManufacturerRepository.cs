/*
 * Exposes Manufacturer reads and writes as methods that pair a command-building factory with, for
 * reads, a row-mapping factory, and hand them to the base Repository. Each public method creates
 * its factories, calls the base Find, FindOne, Add, Remove or Save, and sends any SqlException to
 * HandleSqlException. In each method the factory passed to HandleSqlException is the one that
 * built the command, so validation errors are named with that command's parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class ManufacturerRepository: Repository<Manufacturer>
	{
		/// <summary>
		/// databaseName is handed unchanged to the base class.
		/// </summary>
		public ManufacturerRepository(string databaseName): base(databaseName){}

		public List<Manufacturer> GetAllFromManufacturer()
		{
			ISelectionFactory<NullableIdentity> getAllFromManufacturerIdentity = new GetAllFromManufacturerSelectionFactory();


			try
			{
			    // The all-rows query takes no filter, so an empty NullableIdentity is passed as
			    // the selection argument.
			    NullableIdentity identity = new NullableIdentity();
				return Find<NullableIdentity>(getAllFromManufacturerIdentity, new GetAllFromManufacturerFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getAllFromManufacturerIdentity);
			}


			return new List<Manufacturer>();
		}


		/// <summary>
		/// Gets a BusinessEntities.Manufacturer object based on the primary key(s).
		/// </summary>
		public Manufacturer GetManufacturerByManufacturerID(Int32 ManufacturerIDField)
		{
			ISelectionFactory<Int32> getManufacturerByManufacturerIDIdentity = new GetManufacturerByManufacturerIDSelectionFactory();
			try
			{
				// FindOne gets its command from the by-ID selection factory and maps the row with
				// the by-ID domain factory.
				return FindOne<Int32>(getManufacturerByManufacturerIDIdentity, new GetManufacturerByManufacturerIDFactory(), ManufacturerIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getManufacturerByManufacturerIDIdentity);
			}

			return new Manufacturer();
		}


		/// <summary>
		/// Gets a List of all Manufacturer in a single page.
		/// </summary>
		public List<Manufacturer> GetManufacturerSearch(Int32?  manufacturerID, string  manufacturerName, string  manufacturerDescription, string  manufacturerCode, string  manufacturerType, bool?  active, Int32?  locationID, Int16?  divisionID, Int32?  currentPage, Int32?  pageSize, String sortBy)
		{
			ISelectionFactory<GetManufacturerSearchIdentity> getManufacturerSearchIdentity = new GetManufacturerSearchSelectionFactory();
			try
			{
				// All eleven arguments, nulls included, are bundled unchanged into one identity
				// object for the selection factory.
				GetManufacturerSearchIdentity identity = new GetManufacturerSearchIdentity(manufacturerID, manufacturerName, manufacturerDescription, manufacturerCode, manufacturerType, active, locationID, divisionID, currentPage, pageSize, sortBy);
				return Find<GetManufacturerSearchIdentity>(getManufacturerSearchIdentity, new GetManufacturerSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getManufacturerSearchIdentity);
			}

			return new List<Manufacturer>();
		}


		/// <summary>
		/// Adds a Manufacturer
		/// </summary>
		public void Add(Manufacturer manufacturer)
		{
			ManufacturerInsertFactory manufacturerInsertFactory = new ManufacturerInsertFactory();
			try
			{
				// Two arguments make this resolve to the base class Add rather than recursing into
				// this one-argument method.
				Add(manufacturerInsertFactory, manufacturer);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, manufacturerInsertFactory);
			}
		}


		/// <summary>
		/// Deletes a Manufacturer.
		/// </summary>
		public void Remove(Int32 ManufacturerID)
		{
			IDeleteFactory<Int32> manufacturerDeleteFactory = new ManufacturerDeleteFactory();
			try
			{
				// Two arguments make this resolve to the base Remove rather than to this
				// one-argument method.
				Remove(manufacturerDeleteFactory, ManufacturerID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, manufacturerDeleteFactory);
			}
		}


		/// <summary>
		/// Saves a Manufacturer
		/// </summary>
		public void Save(Manufacturer manufacturer)
		{
			ManufacturerUpdateFactory manufacturerUpdateFactory = new ManufacturerUpdateFactory();
			try
			{
				Save(manufacturerUpdateFactory, manufacturer);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, manufacturerUpdateFactory);
			}
		}


		/// <summary>
		/// This method process the ManufacturerXML parameter for the Manufacturer
		/// </summary>
		public List<Manufacturer> ProcessManyManufacturerXML(String itemXML)
		{
			ISelectionFactory<String> processManyManufacturerXMLIdentity = new ProcessManyManufacturerXMLSelectionFactory();


			try
			{
			    return Find<String>(processManyManufacturerXMLIdentity, new ProcessManyManufacturerXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, processManyManufacturerXMLIdentity);
			}


			return new List<Manufacturer>();
		}
	    /// <summary>
	    /// Both paths end in a throw, so a caller never continues normally after calling this
	    /// method. A user-raised error is split by its State into a validation case or a
	    /// concurrency case; any other number or state becomes a RepositoryFailureException that
	    /// wraps the original.
	    /// </summary>
	    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
	    {
	        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
	        {
	            switch (ex.State)
	            {
	                case SQLServer.ErrorCodes.ValidationError:
	                    {
	                        // Expects the first error's message in the form 'parameter:text'; for
	                        // example 'manufacturerName:Required' yields property ManufacturerName
	                        // through the mapper and the text 'Required'. Only the piece between
	                        // the first and second colons is kept as the text.
	                        string[] arr = ex.Errors[0].Message.Split(new char[] { ':' });
	                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(arr[0]), arr[1], ex);
	                    }

	                case SQLServer.ErrorCodes.ConcurrencyViolationError:
	                    {
	                        throw new ConcurrencyViolationException(ex.Message, ex);
	                    }
	            }
	        }
	        throw new RepositoryFailureException(ex);
	    }

	}
}
