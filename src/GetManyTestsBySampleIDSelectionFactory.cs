using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs the specific DB command for retrieving all the objects objectId and objectType in the Test object.
	/// </summary>
	internal sealed class GetManyTestsBySampleIDSelectionFactory : GetManyDataItemByIDAndObjectTypeSelectionFactory
	{
		protected override string SPName
		{
			// Runs the procedure with the inherited id and objectType parameters.
			get { return "GetManyTestsByIDAndObjectType"; }
		}
	}
}
