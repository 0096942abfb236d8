using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds one Oven from a single-oven result; the procedure must return the same nine columns
	/// as the full oven list.
	/// </summary>
	internal class GetOvenByOvenIDFactory : IDomainObjectFactory<Oven>
	{

		#region IDomainObjectFactory Members
		/// <summary>
		/// Constructs a Oven object
		/// </summary>
		/// <param name="reader">The DataReader containg the Oven object data</param>
		/// <returns>An object of type Oven</returns>
		public Oven Construct(IDataReader reader)
		{
			Oven oven = new Oven();
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				// Active must be a bit column; GetBoolean does not convert other types.
				oven.Active = reader.GetBoolean(activeOrdinal);
			}
			int ovenIDOrdinal = reader.GetOrdinal("OvenID");
			if (!reader.IsDBNull(ovenIDOrdinal))
			{
				oven.OvenID = reader.GetInt32(ovenIDOrdinal);
			}
			int ovenNameOrdinal = reader.GetOrdinal("OvenName");
			if (!reader.IsDBNull(ovenNameOrdinal))
			{
				oven.OvenName = reader.GetString(ovenNameOrdinal);
			}
			int ovenDescriptionOrdinal = reader.GetOrdinal("OvenDescription");
			if (!reader.IsDBNull(ovenDescriptionOrdinal))
			{
				oven.OvenDescription = reader.GetString(ovenDescriptionOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				oven.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				// CreatedOn and LastUpdatedOn must be datetime columns.
				oven.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				oven.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				oven.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				// LocationID must be an int column or GetInt32 throws.
				oven.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			return oven;
		}
		#endregion
	}
}
