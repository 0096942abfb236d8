/*
 * Builds the GetSchemeBySchemeID stored-procedure command with one Int32 parameter named schemeID.
 * The mapper accepts only that exact name; any other string, including one that differs only in
 * case, throws ArgumentException.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeBySchemeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {		
        #region ISelectionFactory<int> Members
		
        public DbCommand ConstructSelectCommand(Database db, int schemeID)
        {        
            DbCommand dbCommand = db.GetStoredProcCommand("GetSchemeBySchemeID");            
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeID);
            return dbCommand;
        }
		
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch( dbParameter )
			{
				case "schemeID":
					return "schemeID";				
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
		

        #endregion
    }
}
