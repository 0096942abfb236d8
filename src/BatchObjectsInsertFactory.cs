/*
 * Turns a BatchObjects entity into an InsertBatchObjects stored-procedure command and, after that
 * command has run, copies the database-generated key back onto the same entity. Every column
 * except the key goes in as an input parameter, and the key comes back through an output
 * parameter. The name mapper lets the repository translate a parameter name reported in a SQL
 * validation error into the matching entity property name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BatchObjectsInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BatchObjects>
    {
        #region IInsertFactory<BatchObjects> Members
        /// <summary>
        /// BatchID is always sent with its value. Each nullable or string field is checked first:
        /// when it is null the parameter is still added, just with no value assigned, so the
        /// procedure always receives the same seven input parameters in the same order. For
        /// example, an entity with SampleID = 42 and a null ObjectType gets 'sampleID' set to 42
        /// and 'objectType' added with no value.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BatchObjects batchObjects)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("InsertBatchObjects");
            db.AddInParameter(storedProcCommand, "batchID", DbType.Int64, batchObjects.BatchID);
            // The HasValue check picks the overload: without a value when empty, with the
            // unwrapped nullable when set. The same rule repeats for sampleID, sequenceNo and flag
            // below.
            if (!batchObjects.ObjectID.HasValue)
            {
                db.AddInParameter(storedProcCommand, "objectID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "objectID", DbType.Int64, batchObjects.ObjectID);
            }
            if (batchObjects.ObjectType == null)
            {
                db.AddInParameter(storedProcCommand, "objectType", DbType.String);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "objectType", DbType.String, batchObjects.ObjectType);
            }
            if (!batchObjects.SampleID.HasValue)
            {
                db.AddInParameter(storedProcCommand, "sampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "sampleID", DbType.Int64, batchObjects.SampleID);
            }
            if (!batchObjects.SequenceNo.HasValue)
            {
                db.AddInParameter(storedProcCommand, "sequenceNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "sequenceNo", DbType.Int32, batchObjects.SequenceNo);
            }
            if (!batchObjects.Flag.HasValue)
            {
                db.AddInParameter(storedProcCommand, "flag", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "flag", DbType.Int32, batchObjects.Flag);
            }
            if (batchObjects.RunNumberSeq == null)
            {
                db.AddInParameter(storedProcCommand, "runNumberSeq", DbType.String);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "runNumberSeq", DbType.String, batchObjects.RunNumberSeq);
            }
            // The output parameter is sized to 8 bytes to hold the 64-bit key. Its value can be
            // read only after the command has executed, and SetNewID relies on that.
            db.AddOutParameter(storedProcCommand, "batchObjectsID", DbType.Int64, 8);
            return storedProcCommand;
        }
        /// <summary>
        /// Call this only after the command built by ConstructInsertCommand has executed on the
        /// same db. It writes the generated key into the entity that was passed in.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BatchObjects batchObjects)
        {
            // The output value is unboxed straight to long. A DBNull or any value that is not a
            // boxed Int64 makes this cast throw instead of setting the key.
            long newID = (long)db.GetParameterValue(command, "batchObjectsID");
            batchObjects.BatchObjectsID = newID;
        }
        /// <summary>
        /// Translates the procedure's camel-case parameter names into the entity's property names;
        /// for example, 'sampleID' becomes 'SampleID'. An unknown name throws ArgumentException
        /// carrying that name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "batchObjectsID":
                    return "BatchObjectsID";
                case "batchID":
                    return "BatchID";
                case "objectID":
                    return "ObjectID";
                case "objectType":
                    return "ObjectType";
                case "sampleID":
                    return "SampleID";
                case "sequenceNo":
                    return "SequenceNo";
                case "flag":
                    return "Flag";
                case "runNumberSeq":
                    return "RunNumberSeq";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
