/*
 * Builds the command that deletes one buyer through the DeleteBuyer stored procedure, taking only
 * the buyer's integer ID. It also names that parameter so that a database validation message about
 * it can be tied back to a property.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BuyerDeleteFactory : IDeleteFactory<Int32>
    {
        public BuyerDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, Int32 buyerID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteBuyer");

            db.AddInParameter(deleteCommand, "buyerID", DbType.Int32, buyerID);

            return deleteCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "buyerID":
                    return "buyerID";
                default:
                    // Any name other than buyerID throws, so a message naming an unknown parameter
                    // surfaces as ArgumentException.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
