/*
 * Builds the GetPriorityJobElements stored-procedure command, which takes one Int32 location
 * parameter, and maps that parameter's name to LocationID.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the <b>GetPriorityJobElements</b> stored procedure
    /// </summary>
    internal sealed class GetPriorityJobElementsSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int LocationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPriorityJobElements");
            // The parameter is added as "locationID" with a lowercase l, even though the method
            // argument is LocationID. The mapper below uses the lowercase form as its key.
            db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, LocationID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            ///Default mapping.
            switch (dbParameter)
            {
                case "locationID":
                    // A case-sensitive match means only the exact string "locationID" maps. Any
                    // other name, null included, throws with the name as the message.
                    return "LocationID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }

        }
    }
}
