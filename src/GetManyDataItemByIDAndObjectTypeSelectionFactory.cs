/*
 * Base class for selection factories that run a stored procedure taking a numeric ID and an object
 * type string. A subclass supplies only the procedure name through SPName, and
 * ConstructSelectCommand binds Item1 and Item2 of the tuple to the two parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
/// Constructs the specific DB command for retrieving all the objects objectId and objectType in the DataItem object.
/// </summary>
	internal abstract class GetManyDataItemByIDAndObjectTypeSelectionFactory : ISelectionFactory<Tuple<long, string>>
	{
		/// <summary>
		/// GetManyTestsBySampleIDSelectionFactory returns a fixed procedure name here.
		/// </summary>
		protected abstract string SPName { get; }

		#region - ISelectionFactory Members -

		public DbCommand ConstructSelectCommand(Database db, Tuple<long, string> paramObj)
		{
			DbCommand dbCommand = db.GetStoredProcCommand(SPName);

			// Item1 goes out as a 64-bit integer and Item2 as a string, so the order of the tuple
			// matters.
			db.AddInParameter(dbCommand, "id", DbType.Int64, paramObj.Item1);
			db.AddInParameter(dbCommand, "objectType", DbType.String, paramObj.Item2);

			return dbCommand;
		}

		#endregion

		#region - IDbToBusinessEntityNameMapper Members -

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if(dbParameter == "id")
			{
				return "objectType"; 
			}
			else
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
