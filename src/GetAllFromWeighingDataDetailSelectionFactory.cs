/*
 * Builds the command for a parameterless stored procedure that fetches every weighing data detail
 * row. The NullableIdentity argument satisfies ISelectionFactory and is never read.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWeighingDataDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromWeighingDataDetailSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromWeighingDataDetail");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so any name passed in throws ArgumentException
            // carrying that name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
} 
