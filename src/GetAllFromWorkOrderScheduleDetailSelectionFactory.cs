/*
 * Builds the command for GetAllFromWorkOrderScheduleDetail, which takes no parameters, and
 * provides a name mapper that accepts no names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Globalization;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class GetAllFromWorkOrderScheduleDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// The NullableIdentity argument is not read, and no parameters are added to the command.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
        return db.GetStoredProcCommand("GetAllFromWorkOrderScheduleDetail");
    }

    /// <summary>
    /// There are no parameters to map, so every name ends in an ArgumentException that carries the
    /// resource message and the rejected name.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            default:
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    }
    }
