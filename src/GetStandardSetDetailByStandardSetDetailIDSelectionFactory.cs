/*
 * Builds the command that runs the GetStandardSetDetailByStandardSetDetailID stored procedure with
 * the one integer key. It also maps that parameter's name for error reporting, and it rejects
 * every other name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Selection factory to return a <see cref="StandardSetDetail"/> given its 
	///     unique identifier.
	/// </summary>
	internal sealed class GetStandardSetDetailByStandardSetDetailIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
        public GetStandardSetDetailByStandardSetDetailIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand (Database db, int standardSetDetailID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetStandardSetDetailByStandardSetDetailID");
            // The bare name, without an @ sign, is the text that the mapper below must match when
            // a procedure error names this parameter.
            db.AddInParameter(selectCommand, "standardSetDetailID", DbType.Int32, standardSetDetailID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardSetDetailID":
                    // This mapping gives back the same camel-case text it receives.
                    return "standardSetDetailID";
                default:
                    // Any other name throws ArgumentException, so an error handler asking about it
                    // gets this exception in place of a validation message.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
