/*
 * Builds the GetJobClientByJobIDAndClientID stored-procedure command from a (job, client) key
 * pair, and maps its two parameter names back to the properties of the same names.
 * JobClientRepository.GetJobClientByJobIDAndClientID builds the tuple with Tuple.Create and uses
 * this object both to make the command and to translate server validation errors.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobClientByJobIDAndClientIDSelectionFactory : ISelectionFactory<Tuple<Int64,  Int32>>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Tuple<Int64,  Int32>> Members

        public DbCommand ConstructSelectCommand(Database db, Tuple<Int64,  Int32> ids)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobClientByJobIDAndClientID");

            // Item1 is the 64-bit JobID and Item2 the 32-bit ClientID; the tuple's type arguments
            // fix this order at compile time.
            db.AddInParameter(command, "JobID", System.Data.DbType.Int64, ids.Item1);
			db.AddInParameter(command, "ClientID", System.Data.DbType.Int32, ids.Item2);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            switch (dbParameter)
            {
                case "JobID":
                {
                    return "JobID";
                }

                case "ClientID":
                {
                    return "ClientID";
                }

            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
