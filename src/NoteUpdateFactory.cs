/*
 * Builds the "UpdateNote" stored-procedure command from a Note and turns that procedure's
 * parameter names back into Note property names. NoteRepository.Save hands an instance to the base
 * Save and, when SQL Server raises a validation error, passes the same instance to
 * HandleSqlException. That method splits the error message on ':' and looks up the part before the
 * colon here. The command and the mapper therefore share one set of ten parameter names, and a
 * name changed in one place must be changed in the other.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Holds no fields, so each call depends only on its arguments.
    /// </summary>
    internal class NoteUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Note>
    {
        public NoteUpdateFactory()
        {
        }

        /// <summary>
        /// Each string and nullable date or flag is checked first: when it is null the parameter is
        /// declared with only a name and type, otherwise with the value. Every one of the ten
        /// parameters is therefore on the command whatever the note holds. LocationID, NoteID and
        /// NoteTypeID are added straight from the note with no null check.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Note note)
        {
            DbCommand ret = db.GetStoredProcCommand("UpdateNote");
    
            if (note.BelongsTo == null)
            {
                db.AddInParameter(ret, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "belongsTo", DbType.String, note.BelongsTo);
            }

            if (note.CreatedBy == null)
            {
                db.AddInParameter(ret, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "createdBy", DbType.String, note.CreatedBy);
            }

            if (!note.CreatedOn.HasValue)
            {
                db.AddInParameter(ret, "createdOn", DbType.DateTime);
            }
            else
            {
                // now it is safe to access the value part of the nullable
                db.AddInParameter(ret, "createdOn", DbType.DateTime, note.CreatedOn.Value);
            }

            if (!note.Flags.HasValue)
            {
                db.AddInParameter(ret, "flags", DbType.Int32);
            }
            else
            {
                // now it is safe to access the value part of the nullable
                db.AddInParameter(ret, "flags", DbType.Int32, note.Flags.Value);
            }

            if (note.LastUpdatedBy == null)
            {
                db.AddInParameter(ret, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "lastUpdatedBy", DbType.String, note.LastUpdatedBy);
            }

            if (!note.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(ret, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // now it is safe to access the value part of the nullable
                db.AddInParameter(ret, "lastUpdatedOn", DbType.DateTime, note.LastUpdatedOn.Value);
            }

            db.AddInParameter(ret, "locationID", DbType.Int32, note.LocationID);

            db.AddInParameter(ret, "noteID", DbType.Int64, note.NoteID);
    
            if (note.NoteText == null)
            {
                db.AddInParameter(ret, "noteText", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "noteText", DbType.String, note.NoteText);
            }

            db.AddInParameter(ret, "noteTypeID", DbType.Int32, note.NoteTypeID);

            return ret;
        }
        /// <summary>
        /// Matching is case-sensitive: "belongsTo" gives "BelongsTo", but "BelongsTo" falls through
        /// to the exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "noteID":
                    return "NoteID";
                case "noteText":
                    return "NoteText";
                case "noteTypeID":
                    return "NoteTypeID";
            }
            // Any other name throws ArgumentException with that name as the message. In
            // HandleSqlException this exception escapes in place of the
            // RepositoryValidationException that would otherwise be thrown.
            throw new ArgumentException(dbParameter);
        }
    }
}
