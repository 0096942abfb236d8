namespace BraveNor.LIMS.DAL.DataAccess
{
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data.SqlClient;

	using BraveNor.LIMS.DAL.BusinessEntities;
	
	/// <summary>
	/// A repository class for SampleContainer
	/// </summary>
	public sealed partial class SampleContainerRepository : Repository<SampleContainer>
	{
		/// <summary>
		/// Gets the many sample container by identifiers.
		/// </summary>
		/// <param name = "strXMLID">The STR xml identifier.</param>
		/// <param name = "strFieldName">Name of the string field.</param>
		/// <returns></returns>	
		public List<SampleContainer> GetManySampleContainerByIDs(string strXMLID, string strFieldName, DbTransaction dbTransaction = null)
		{
			// The factory is created outside the try so that the catch block can pass it to
			// HandleSqlException as the parameter-name mapper.
			GetManyByIDSSelectionFactory get_many_by_ids_factory =  new GetManyByIDSSelectionFactory();
			try
			{
				GetManyByIDSSearchIdentity search_identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName,	"GetManySampleContainerByIDs", "");
				return Find(get_many_by_ids_factory, new GetAllFromSampleContainerFactory(), search_identity, dbTransaction);
			}
			catch (SqlException e)
			{
				// HandleSqlException always throws, so the empty list below is only reached to
				// satisfy the compiler's return-path check.
				HandleSqlException(e, get_many_by_ids_factory);
			}
			return new List<SampleContainer>();
		}
		
	}
}
