/*
 * Builds the command that runs the GetStandardSetDetailByStandardSetID stored procedure with a
 * single integer set key. It also translates that one parameter name to the StandardSetID property
 * and rejects every other name.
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
	///     unique standardSetID.
	/// </summary>
	internal sealed class GetStandardSetDetailByStandardSetIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
        public GetStandardSetDetailByStandardSetIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand (Database db, int standardSetID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetStandardSetDetailByStandardSetID");
            // The parameter is added under its bare camel-case name, which is the exact text the
            // switch below compares against.
            db.AddInParameter(selectCommand, "standardSetID", DbType.Int32, standardSetID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardSetID":
                    // The camel-case parameter name becomes the Pascal-case property name.
                    return "StandardSetID";
                default:
                    // Any unlisted name, including one with a leading @ or different casing,
                    // throws ArgumentException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
