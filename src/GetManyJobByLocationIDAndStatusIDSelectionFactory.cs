/*
 * Builds the command for the GetManyJobByLocationIDAndStatusID stored procedure from a pair of
 * integers and maps its two parameter names back to property names.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyJobByLocationIDAndStatusIDSelectionFactory : ISelectionFactory<Tuple<int, int>>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Tuple<int,int>> Members

        public DbCommand ConstructSelectCommand(Database db, Tuple<int, int> idObject)
        { 
            DbCommand _Command = db.GetStoredProcCommand("GetManyJobByLocationIDAndStatusID");

            // The pair is positional: Item1 is the location and Item2 the status, so a tuple built
            // as (statusID, locationID) queries with the values swapped. A null tuple throws when
            // Item1 is read.
            db.AddInParameter(_Command, "locationID", DbType.Int32, idObject.Item1);
            db.AddInParameter(_Command, "statusID", DbType.Int32, idObject.Item2);

            return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
			{
				case "locationID":
					{
						return "LocationID";
					}
				case "statusID":
					{
						return "StatusID";
					}																		
				default:
					{
						throw new ArgumentException(dbParameter);
					}
			}
        }

        #endregion                
    }
}
