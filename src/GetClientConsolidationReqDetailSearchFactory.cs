using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///		<para>Represents a factory type for handling generation of GetClientConsolidationReqDetailSearch domain object entity ClientConsolidationReqDetail for use by the Find method in the <see cref="Repository{T}"/> class.</para>
    /// </summary>
    internal class GetClientConsolidationReqDetailSearchFactory : IDomainObjectFactory<ClientConsolidationReqDetail>
	{


		/// <summary>
		///		<para>Creates a new instance of <see cref="ClientConsolidationReqDetail"/> for use with the <see cref="Repository{T}.Find(string, IDataReader, string)"/> method.</para>
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> containing columns representing a <see cref="ClientConsolidationReqDetail"/> row.</param>
		/// <returns>
		///		<para>A <see cref="ClientConsolidationReqDetail"/> object loaded with relevant columns</para>
		/// </returns>
		public BusinessEntities.ClientConsolidationReqDetail Construct( IDataReader reader )
		{
			// Columns that come back as DBNull are skipped, so those properties keep whatever
			// default the new instance gives them.
			BusinessEntities.ClientConsolidationReqDetail returnValue = new BusinessEntities.ClientConsolidationReqDetail();


            //Construct the RowCount (RCount)
            int RCountRowIndex = reader.GetOrdinal("RCount");
            // RCount is read from every row of a paged search; it is expected to repeat on each
            // row rather than arrive as a separate result set.
            if (!reader.IsDBNull(RCountRowIndex))
                returnValue.RCount = reader.GetInt32(RCountRowIndex);

            // GetOrdinal throws if the column is absent, so the search procedure must always
            // return every column read here, even when its value is null.
            int ClientConsolidationReqDetailIDColumnIndex = reader.GetOrdinal("ClientConsolidationReqDetailID");
			if ( !reader.IsDBNull( ClientConsolidationReqDetailIDColumnIndex ) )
				returnValue.ClientConsolidationReqDetailID = reader.GetInt32(ClientConsolidationReqDetailIDColumnIndex);
			// Checking IsDBNull first is required because GetInt32 throws on a null value.
			int ClientConsolidationReqIDColumnIndex = reader.GetOrdinal("ClientConsolidationReqID");
			if ( !reader.IsDBNull( ClientConsolidationReqIDColumnIndex ) )
				returnValue.ClientConsolidationReqID = reader.GetInt32(ClientConsolidationReqIDColumnIndex);
			int WorkTypeIDColumnIndex = reader.GetOrdinal("WorkTypeID");
			if ( !reader.IsDBNull( WorkTypeIDColumnIndex ) )
				returnValue.WorkTypeID = reader.GetInt32(WorkTypeIDColumnIndex);

			// Each call reads only the current row; advancing the reader is left to the caller.
			return returnValue;
		}
    }
}
