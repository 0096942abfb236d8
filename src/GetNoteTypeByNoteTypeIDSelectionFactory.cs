using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.Repository;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Selection factory for NoteType business entities. 
    /// </summary>

    #endregion
    internal sealed class GetNoteTypeByNoteTypeIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetNoteTypeByNoteTypeIDSelectionFactory()
            : base()
        {
        }

        /// <summary>
        /// Despite the class name, this calls GetNoteByNoteID with a 64-bit noteID parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long noteID)
        {
            DbCommand command = db.GetStoredProcCommand("GetNoteByNoteID");
            db.AddInParameter(command, "noteID", DbType.Int64, noteID);
            return command;
        }

        /// <summary>
        /// Returns noteID unchanged and throws for any other name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "noteID":
                    return "noteID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
