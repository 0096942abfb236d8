/*
 * Builds the command that runs the DeleteInvoice stored procedure for one invoice ID. It also
 * supplies the name mapper that InvoiceRepository.Remove hands to HandleSqlException when the
 * procedure fails.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class InvoiceDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
{
#region IDeleteFactory Members

	public InvoiceDeleteFactory()
	{
	}

	public DbCommand ConstructDeleteCommand(Database db, int invoiceID)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("DeleteInvoice");
		db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, invoiceID);
		return dbCommand;
}

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // Only the one parameter this command sends is recognised, and its name is returned
        // unchanged; any other name throws.
        if (dbParameter == "invoiceID")
        {
            return "invoiceID";
        }
        
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }

#endregion
}
}
