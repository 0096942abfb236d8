/*
 * Creates the command for the GetAllFromNoteType stored procedure, which is sent with no
 * parameters.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Selection factory for NoteType business entities. 
    /// </summary>

    #endregion
   internal sealed class GetAllFromNoteTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromNoteTypeSelectionFactory()
            : base()
        {
        }

       /// <summary>
       /// The NullableIdentity argument is never read.
       /// </summary>
       public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromNoteType");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters to map, so every name throws an ArgumentException
            // whose message is the name itself.
            throw new ArgumentException(dbParameter);
        }
    }
}
