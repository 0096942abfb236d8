/*
 * Creates the command that fetches one currency by its integer key, and maps the single parameter
 * name back to the Currency property for error reporting. It has the same shape as the asset type
 * by-key selection factory, differing only in procedure and parameter names.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCurrencyByCurrencyIDSelectionFactory : ISelectionFactory<Int32>
    {
	    #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int CurrencyID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetCurrencyByCurrencyID");
            db.AddInParameter(dbCommand, "CurrencyID", DbType.Int32, CurrencyID);

            return dbCommand;
        }

	    #endregion

	    #region IDbToBusinessEntityNameMapper Members

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
            switch (dbParameter)
            {
                // The case text must equal the parameter name added above. Any other value throws
                // ArgumentException naming the rejected value.
                case "CurrencyID":
                    return "CurrencyID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
 	    }

	    #endregion

    }
}
