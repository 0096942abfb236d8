/*
 * Builds the command that deletes a client contact through the DeleteClientContact stored
 * procedure. It takes the contact ID and an action string together as one tuple. It also maps that
 * procedure's parameter names back to entity property names, so an error that names a parameter
 * can be tied to a property.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ClientContactDeleteFactory : IDeleteFactory<Tuple<int, String>>, IDbToBusinessEntityNameMapper
    {
        public ClientContactDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, Tuple<int, String> clientContactIDAndAction)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteClientContact");

            // Item1 of the tuple is the contact ID and Item2 the action text. Both go in as input
            // parameters whose names must match the procedure's exactly.
            db.AddInParameter(command, "clientContactID", DbType.Int32, clientContactIDAndAction.Item1);
            db.AddInParameter(command, "actionRequired", DbType.String, clientContactIDAndAction.Item2);

            return command;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "clientContactID":return "clientContactID"; 
                case "actionRequired": return "ActionRequired";
                // Any name other than the two cases throws ArgumentException, with the unknown
                // name given as the parameter name.
                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
