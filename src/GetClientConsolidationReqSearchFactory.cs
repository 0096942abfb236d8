using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling generation of GetClientConsolidationReqSearch domain object entity ClientConsolidationReq for use by the Find method in the <see cref="Repository{T}"/> class.</para>
    /// </summary>
    internal class GetClientConsolidationReqSearchFactory : IDomainObjectFactory<ClientConsolidationReq>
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
			// Search rows carry an extra RCount column that plain lookups do not return.
			ClientConsolidationReq returnValue = new ClientConsolidationReq();


            //Construct the RowCount (RCount)
            int RCountRowIndex = reader.GetOrdinal("RCount");
            // RCount is the total match count repeated on each row, so it stays correct whichever
            // page is read.
            if (!reader.IsDBNull(RCountRowIndex))
                returnValue.RCount = reader.GetInt32(RCountRowIndex);

            // Every column must be present in the search result set or GetOrdinal throws.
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
			// Guards are needed because GetDateTime throws on DBNull.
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

			// Each row yields a new entity; the caller gathers them into a list.
			return returnValue;
		}
    }
}
