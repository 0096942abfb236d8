using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling generation of GetClientConsolidationReqByClientConsolidationReqID domain object entity ClientConsolidationReq for use by the Find method in the <see cref="Repository{T}"/> class.</para>
    /// </summary>
    internal sealed class GetClientConsolidationReqByClientConsolidationReqIDFactory : IDomainObjectFactory<ClientConsolidationReq>
	{


		/// <summary>
		///		<para>Creates a new instance of <see cref="ClientConsolidationReq"/> for use with the <see cref="Repository{T}.Find(string, IDataReader, string)"/> method.</para>
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> containing columns representing a <see cref="ClientConsolidationReq"/> row.</param>
		/// <returns>
		///		<para>A <see cref="ClientConsolidationReq"/> object loaded with relevant columns</para>
		/// </returns>
		public ClientConsolidationReq Construct( IDataReader reader )
		{
			// Same column set as the get-all factory; both must change together if the table
			// changes.
			ClientConsolidationReq returnValue = new ClientConsolidationReq();


			// GetOrdinal throws if a column is missing from the single-row result.
			int ClientConsolidationReqIDColumnIndex = reader.GetOrdinal("ClientConsolidationReqID");
			if ( !reader.IsDBNull( ClientConsolidationReqIDColumnIndex ) )
				returnValue.ClientConsolidationReqID = reader.GetInt32(ClientConsolidationReqIDColumnIndex);
			int ClientIDColumnIndex = reader.GetOrdinal("ClientID");
			if ( !reader.IsDBNull( ClientIDColumnIndex ) )
				returnValue.ClientID = reader.GetInt32(ClientIDColumnIndex);
			int ClientConsolidationReqNameColumnIndex = reader.GetOrdinal("ClientConsolidationReqName");
			if ( !reader.IsDBNull( ClientConsolidationReqNameColumnIndex ) )
				returnValue.ClientConsolidationReqName = reader.GetString(ClientConsolidationReqNameColumnIndex);
			int ConsolidationTypeColumnIndex = reader.GetOrdinal("ConsolidationType");
			if ( !reader.IsDBNull( ConsolidationTypeColumnIndex ) )
				returnValue.ConsolidationType = reader.GetString(ConsolidationTypeColumnIndex);
			int ConsolidationBasisColumnIndex = reader.GetOrdinal("ConsolidationBasis");
			if ( !reader.IsDBNull( ConsolidationBasisColumnIndex ) )
				returnValue.ConsolidationBasis = reader.GetString(ConsolidationBasisColumnIndex);
			// Null dates stay unset rather than becoming DateTime.MinValue.
			int CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
			if ( !reader.IsDBNull( CreatedOnColumnIndex ) )
				returnValue.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
			int CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
			if ( !reader.IsDBNull( CreatedByColumnIndex ) )
				returnValue.CreatedBy = reader.GetString(CreatedByColumnIndex);
			int LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
			if ( !reader.IsDBNull( LastUpdatedOnColumnIndex ) )
				returnValue.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
			int LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
			if ( !reader.IsDBNull( LastUpdatedByColumnIndex ) )
				returnValue.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);

			// Only the current row is read; FindOne decides what happens with zero or several
			// rows.
			return returnValue;
		}
    }
}
