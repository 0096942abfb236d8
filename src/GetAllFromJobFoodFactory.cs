/*
 * Turns the current row of a data reader into a new JobFood holding its job, consignment, audit
 * and coordinator columns. Each column is looked up by name with GetOrdinal and tested with
 * IsDBNull, and only then read with the getter for its stored type. A NULL column therefore leaves
 * that property as the new JobFood had it. The factory keeps no state between calls, so one
 * instance can build any number of rows.
 */
#region
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDomainObjectFactory&lt;JobFood&gt;. The caller owns the reader and moves it from
    /// row to row; this class only maps the row it is handed.
    /// </summary>
    internal class GetAllFromJobFoodFactory : IDomainObjectFactory<JobFood>
    {
        public JobFood Construct(IDataReader reader)
            {
                // A fresh object on every call keeps values from one row out of the next.
                // Properties for NULL columns keep whatever the JobFood constructor gives them.
                JobFood jobFood = new JobFood();

                // GetOrdinal throws IndexOutOfRangeException when the name is not a column of the
                // result set. Every column named in this method must be returned by the query,
                // even when it holds NULL.
                int ordinal = reader.GetOrdinal("JobID");
                // The IsDBNull test has to come before the typed read, because typed getters such
                // as GetInt64 cannot return a NULL value.
                if (!reader.IsDBNull(ordinal))
                    jobFood.JobID = reader.GetInt64(ordinal);

                ordinal = reader.GetOrdinal("Processor");
                if (!reader.IsDBNull(ordinal))
                    jobFood.Processor = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("ProcessorDetail");
                if (!reader.IsDBNull(ordinal))
                    jobFood.ProcessorDetail = reader.GetString(ordinal);

                // TotalContainer, and TotalCases below, are read with GetInt16, so the column must
                // come back as a 16-bit integer. SqlDataReader does no narrowing conversion for
                // this getter.
                ordinal = reader.GetOrdinal("TotalContainer");
                if (!reader.IsDBNull(ordinal))
                    jobFood.TotalContainer = reader.GetInt16(ordinal);

                ordinal = reader.GetOrdinal("PackageDetail");
                if (!reader.IsDBNull(ordinal))
                    jobFood.PackageDetail = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("SerialNo");
                if (!reader.IsDBNull(ordinal))
                    jobFood.SerialNo = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("ConsignmentGrade");
                if (!reader.IsDBNull(ordinal))
                    jobFood.ConsignmentGrade = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("ConsignmentCode");
                if (!reader.IsDBNull(ordinal))
                    jobFood.ConsignmentCode = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("RegistrationNo");
                if (!reader.IsDBNull(ordinal))
                    jobFood.RegistrationNo = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("TotalCases");
                if (!reader.IsDBNull(ordinal))
                    jobFood.TotalCases = reader.GetInt16(ordinal);

                ordinal = reader.GetOrdinal("SealNo");
                if (!reader.IsDBNull(ordinal))
                    jobFood.SealNo = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("Brand");
                if (!reader.IsDBNull(ordinal))
                    jobFood.Brand = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("DestinationCountry");
                if (!reader.IsDBNull(ordinal))
                    jobFood.DestinationCountry = reader.GetString(ordinal);
                
                    ordinal = reader.GetOrdinal("Flags");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.Flags = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("CreatedOn");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.CreatedOn = reader.GetDateTime(ordinal);

                    ordinal = reader.GetOrdinal("CreatedBy");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.CreatedBy = reader.GetString(ordinal);

                    ordinal = reader.GetOrdinal("LastUpdatedOn");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.LastUpdatedOn = reader.GetDateTime(ordinal);

                    ordinal = reader.GetOrdinal("LastUpdatedBy");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.LastUpdatedBy = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("JobCoordinator");
                if (!reader.IsDBNull(ordinal))
                    jobFood.JobCoordinator = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("SaleCoordinator");
                if (!reader.IsDBNull(ordinal))
                    jobFood.SaleCoordinator = reader.GetString(ordinal);

                // Returns the filled object; the reader is neither advanced nor closed here.
                return jobFood;
            }
    }
}
