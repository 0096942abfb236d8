/*
 * Builds the GetBuyerByBuyerID command with the requested ID as its only input parameter, and maps
 * that parameter's name back to the BuyerID property for validation messages.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBuyerByBuyerIDSelectionFactory : ISelectionFactory<Int32>
    {

        public GetBuyerByBuyerIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int32 buyerID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetBuyerByBuyerID");
            db.AddInParameter(selectCommand, "buyerID", DbType.Int32, buyerID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "buyerID":
                    return "BuyerID";
                default:
                    // Any other name throws an ArgumentException that carries the formatted
                    // resource message, with the offending name as its parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
