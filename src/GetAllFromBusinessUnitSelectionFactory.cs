/*
 * Builds the parameterless GetAllFromBusinessUnit command. The NullableIdentity argument is never
 * read. Because no parameters exist, the mapper throws ArgumentException for every name it
 * receives.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromBusinessUnitSelectionFactory : ISelectionFactory <NullableIdentity>, IDbToBusinessEntityNameMapper	
	{
        public GetAllFromBusinessUnitSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			return db.GetStoredProcCommand("GetAllFromBusinessUnit");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			throw new ArgumentException(dbParameter);
        }
    } 
} 
