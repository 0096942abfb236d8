using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing a PrepAdmin business entity from a data reader.
	///<summary>	
	internal class GetPrepAdminSearchFactory :
		IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.PrepAdmin>
	{
		///<summary>
		/// Constructs a new instance of T (a <see cref="IsPSSEntity"/>) using the given Datareader.
		///<summary>
		///<param name="reader">The <see cref="IDataReader"/> instance to use to construct the <see cref="IsPSSEntity"/>.</param>
		///<returns>An instance of T.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.PrepAdmin Construct(System.Data.IDataReader reader)
		{
			// Each column is located by name, so column order in the result set does not matter,
			// but a missing column makes GetOrdinal throw.
			var prepAdmin = new BraveNor.LIMS.DAL.BusinessEntities.PrepAdmin();

			int prepAdminIDOrdinal = reader.GetOrdinal("PrepAdminID");
			// A DBNull column leaves the property at whatever the new entity starts with instead
			// of failing the read.
			if (!reader.IsDBNull(prepAdminIDOrdinal))
			{
				prepAdmin.PrepAdminID = reader.GetInt32(prepAdminIDOrdinal);
			}

			int prepKeyOrdinal = reader.GetOrdinal("PrepKey");
			if (!reader.IsDBNull(prepKeyOrdinal))
			{
				prepAdmin.PrepKey = reader.GetString(prepKeyOrdinal);
			}

			int prepValueOrdinal = reader.GetOrdinal("PrepValue");
			if (!reader.IsDBNull(prepValueOrdinal))
			{
				prepAdmin.PrepValue = reader.GetString(prepValueOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				prepAdmin.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				prepAdmin.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				prepAdmin.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				prepAdmin.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			// The value is read with GetInt32, so the column must come back as a 32-bit integer or
			// the read fails.
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				prepAdmin.LocationID = reader.GetInt32(locationIDOrdinal);
			}


			return prepAdmin;
		} // Construct().
	} // class
} // namespace
