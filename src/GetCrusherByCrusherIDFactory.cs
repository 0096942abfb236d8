using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<summary>
	/// Factory for constructing a Crusher business entity from a data reader.
	///<summary>	
	internal  class GetCrusherByCrusherIDFactory :
        IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Crusher>
	{
        ///<summary>
				/// Constructs a new instance of T (a <see cref="IsPSSEntity"/>) using the given Datareader.
				///<summary>
				///<param name="reader">The <see cref="IDataReader"/> instance to use to construct the <see cref="IsPSSEntity"/>.</param>
				///<returns>An instance of T.</returns>
				public BraveNor.LIMS.DAL.BusinessEntities.Crusher Construct(System.Data.IDataReader reader)
				{
					// The column set and null handling are the same as in GetAllFromCrusherFactory
					// and GetCrusherSearchFactory.
					var crusher = new BraveNor.LIMS.DAL.BusinessEntities.Crusher();

			// DBNull columns are skipped, so the returned entity leaves those properties at their
			// starting values.
			int activeOrdinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(activeOrdinal))
			{
				crusher.Active = reader.GetBoolean(activeOrdinal);
			}

			int crusherIDOrdinal = reader.GetOrdinal("CrusherID");
			if(!reader.IsDBNull(crusherIDOrdinal))
			{
				crusher.CrusherID = reader.GetInt32(crusherIDOrdinal);
			}

			int crusherNameOrdinal = reader.GetOrdinal("CrusherName");
			if(!reader.IsDBNull(crusherNameOrdinal))
			{
				crusher.CrusherName = reader.GetString(crusherNameOrdinal);
			}

			int crusherDescriptionOrdinal = reader.GetOrdinal("CrusherDescription");
			if(!reader.IsDBNull(crusherDescriptionOrdinal))
			{
				crusher.CrusherDescription = reader.GetString(crusherDescriptionOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByOrdinal))
			{
				crusher.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(createdOnOrdinal))
			{
				crusher.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				crusher.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				crusher.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			// GetInt32 requires an int column; a bigint or decimal column makes the read throw.
			if(!reader.IsDBNull(locationIDOrdinal))
			{
				crusher.LocationID = reader.GetInt32(locationIDOrdinal);
			}


			return crusher;
		} // Construct().
	} // class
} // namespace
