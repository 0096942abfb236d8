using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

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
        /// Calls GetNoteTypeByNoteTypeID with a 64-bit noteTypeID parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long noteTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("GetNoteTypeByNoteTypeID");
            db.AddInParameter(command, "noteTypeID", DbType.Int64, noteTypeID);
            return command;
        }

        /// <summary>
        /// Returns noteTypeID unchanged and throws for any other name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "noteTypeID":
                    return "noteTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
