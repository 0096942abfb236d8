/*
 * Builds the command for the stored procedure GetAllFromJobSamplePreparation, filtered by one
 * nullable locationID, and maps that parameter's name.
 */
using System;

using System.Data;

using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;


using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobSamplePreparationSelectionFactory : ISelectionFactory<System.Nullable<int>>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, System.Nullable<int> locationID)
        {
            DbCommand returnValue = db.GetStoredProcCommand("GetAllFromJobSamplePreparation");
            db.AddInParameter(returnValue, "locationID", DbType.Int32, locationID);
            return returnValue;
        }

        /// <summary>
        /// Only the exact, case-sensitive name locationID maps, and it maps to itself. Any other
        /// name, such as LocationID, throws ArgumentException with that name as its message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if ((dbParameter == "locationID"))
            {
                return "locationID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
