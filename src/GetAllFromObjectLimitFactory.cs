/*
 * Turns the row a data reader currently points at into an ObjectLimit, for the
 * IDomainObjectFactory contract. Construct never calls Read, so the caller must position the
 * reader first. Each column is found by name, skipped when it holds SQL NULL so that property
 * keeps the value the new ObjectLimit starts with, and otherwise copied through a typed getter. No
 * state is kept between calls, so one instance can build any number of rows.
 */
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromObjectLimitFactory : IDomainObjectFactory<ObjectLimit>
    {
        public ObjectLimit Construct(IDataReader reader)
        {
            ObjectLimit objectLimit = new ObjectLimit();
            // Columns are looked up by name on every call, so their order in the result set does
            // not matter. A column missing from the result makes GetOrdinal throw, so the stored
            // procedure must return every column read here.
            int ObjectLimitID = reader.GetOrdinal("ObjectLimitID");
            // The typed getters do no conversion. ObjectLimitID must arrive as a 64-bit integer,
            // and LimitTypeID and UnitID as 32-bit integers, or the read fails with a cast error.
            if (!reader.IsDBNull(ObjectLimitID)) objectLimit.ObjectLimitID = reader.GetInt64(ObjectLimitID);

            int BelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsTo)) objectLimit.BelongsTo = reader.GetString(BelongsTo);

            int RecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordID)) objectLimit.RecordID = reader.GetString(RecordID);

            int LimitTypeID = reader.GetOrdinal("LimitTypeID");
            if (!reader.IsDBNull(LimitTypeID)) objectLimit.LimitTypeID = reader.GetInt32(LimitTypeID);

            int Operator1 = reader.GetOrdinal("Operator1");
            if (!reader.IsDBNull(Operator1)) objectLimit.Operator1 = reader.GetString(Operator1);

            int Operand1 = reader.GetOrdinal("Operand1");
            if (!reader.IsDBNull(Operand1)) objectLimit.Operand1 = reader.GetString(Operand1);

            int Operator2 = reader.GetOrdinal("Operator2");
            if (!reader.IsDBNull(Operator2)) objectLimit.Operator2 = reader.GetString(Operator2);

            int Operand2 = reader.GetOrdinal("Operand2");
            if (!reader.IsDBNull(Operand2)) objectLimit.Operand2 = reader.GetString(Operand2);

            int UnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(UnitID)) objectLimit.UnitID = reader.GetInt32(UnitID);

            int Outcome = reader.GetOrdinal("Outcome");
            if (!reader.IsDBNull(Outcome)) objectLimit.Outcome = reader.GetString(Outcome);

            int OutcomeColour = reader.GetOrdinal("OutcomeColour");
            if (!reader.IsDBNull(OutcomeColour)) objectLimit.OutcomeColour = reader.GetString(OutcomeColour);

            int CreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedBy)) objectLimit.CreatedBy = reader.GetString(CreatedBy);

            int CreatedOn = reader.GetOrdinal("CreatedOn");
            // A NULL CreatedOn or LastUpdatedOn is skipped, which leaves the property as the
            // constructor set it rather than filling in a date.
            if (!reader.IsDBNull(CreatedOn)) objectLimit.CreatedOn = reader.GetDateTime(CreatedOn);

            int LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedBy)) objectLimit.LastUpdatedBy = reader.GetString(LastUpdatedBy);

            int LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOn)) objectLimit.LastUpdatedOn = reader.GetDateTime(LastUpdatedOn);

            return objectLimit;
        }

    }
}
