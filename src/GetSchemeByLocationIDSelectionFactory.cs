/*
 * Builds the GetSchemeByLocationID stored-procedure command with one Int32 input parameter named
 * locationID. The mapper accepts exactly that name, compared case-sensitively, and throws
 * ArgumentException naming the parameter for any other value.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {		
        #region ISelectionFactory<int> Members
		
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {        
            DbCommand dbCommand = db.GetStoredProcCommand("GetSchemeByLocationID");            
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);
            return dbCommand;
        }
		
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch( dbParameter )
			{
				case "locationID":
					return "locationID";				
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
		

        #endregion
    }
}
