/*
 * Builds the DeleteNoteType procedure call for one NoteType ID, sent as an Int32 input parameter,
 * and maps that single parameter name back for error reporting.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Delete factory for NoteType business entity.
    /// </summary>

    #endregion
    internal sealed class NoteTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory methods

        public DbCommand ConstructDeleteCommand(Database db, int noteTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteNoteType");
            // The name noteTypeID must match the case label below for a validation error on it to
            // map.
            db.AddInParameter(command, "noteTypeID", DbType.Int32, noteTypeID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper methods

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The name comes back unchanged. Any other name throws an ArgumentException whose
                // message is that name, with ParamName left unset.
                case  "noteTypeID":
                    return "noteTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }


        #endregion
    }
}
