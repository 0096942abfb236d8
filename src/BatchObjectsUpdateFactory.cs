/*
 * Turns an existing BatchObjects entity into an UpdateBatchObjects stored-procedure command that
 * carries its key and every other column as input parameters. It also maps those parameter names
 * to entity property names so validation errors reported by the procedure can name the right
 * property. Unlike the insert factory, it adds no output parameter and needs no step after
 * execution.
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
    internal class BatchObjectsUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BatchObjects>
    {
        #region IUpdateFactory<BatchObjects> Members
        /// <summary>
        /// BatchObjectsID and BatchID are always sent with their values. The other six fields
        /// follow the insert factory's null rule: when a field is null its parameter is still
        /// added, with no value assigned, so the procedure always gets eight parameters.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BatchObjects batchObjects)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("UpdateBatchObjects");
            // The key identifies the row to change and is sent as it stands on the entity,
            // whatever value that is.
            db.AddInParameter(storedProcCommand, "batchObjectsID", DbType.Int64, batchObjects.BatchObjectsID);
            db.AddInParameter(storedProcCommand, "batchID", DbType.Int64, batchObjects.BatchID);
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
            return storedProcCommand;
        }
        /// <summary>
        /// Uses the same name table as the insert factory, so a validation error raised during an
        /// update names the same property; for example, 'flag' becomes 'Flag'. An unknown name
        /// throws ArgumentException with that name as the parameter name.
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
