/*
 * Maps one row of a job food search result into a JobFood. The row covers the food-specific
 * columns, the general job columns (client, status, dates, coordinators, invoice status) and a row
 * count column. Every column is located by name, skipped when NULL and read with the getter for
 * its stored type, so the result set must carry each named column even when it is empty. One new
 * JobFood is filled in a single pass and returned, and no state stays in the factory between rows.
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
    /// Construct reads only the reader's current row, so the caller must already have positioned
    /// the reader on it.
    /// </summary>
    internal class GetJobFoodSearchFactory : IDomainObjectFactory<JobFood>
    {
        public JobFood Construct(IDataReader reader)
            {
                // A new object per call keeps values from one search row out of the next.
                JobFood jobFood = new JobFood();

                // RCount is an Int32 column copied as is. This code does not compute it; it only
                // takes whatever the query placed in each row.
                int ordinal = reader.GetOrdinal("RCount");
                // Every read below follows the same guard: typed getters cannot return NULL, so a
                // NULL column is skipped and the property keeps the constructor's value.
                if (!reader.IsDBNull(ordinal))
                    jobFood.RCount = reader.GetInt32(ordinal);

                ordinal = reader.GetOrdinal("JobID");
                if (!reader.IsDBNull(ordinal))
                    jobFood.JobID = reader.GetInt64(ordinal);

                ordinal = reader.GetOrdinal("Processor");
                if (!reader.IsDBNull(ordinal))
                    jobFood.Processor = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("ProcessorDetail");
                if (!reader.IsDBNull(ordinal))
                    jobFood.ProcessorDetail = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("TotalContainer");
                // TotalContainer and TotalCases are read with GetInt16, so unlike the Int32
                // identifier columns further down they must be 16-bit columns.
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

                    // From here the columns describe the job itself rather than its food details.
                    // They must still be present in the search result, or GetOrdinal throws
                    // IndexOutOfRangeException.
                    ordinal = reader.GetOrdinal("JobName");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.JobName = reader.GetString(ordinal);

                    ordinal = reader.GetOrdinal("JobTypeID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.JobTypeID = reader.GetInt32(ordinal);

                    // TargetDate and ExpectedDate are read with GetDateTime. A NULL leaves the
                    // property at its default from the JobFood constructor.
                    ordinal = reader.GetOrdinal("TargetDate");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.TargetDate = reader.GetDateTime(ordinal);

                    ordinal = reader.GetOrdinal("ExpectedDate");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.ExpectedDate = reader.GetDateTime(ordinal);

                    ordinal = reader.GetOrdinal("StatusID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.StatusID = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("ProductID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.ProductID = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("GradeID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.GradeID = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("LocationID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.LocationID = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("ClientID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.ClientID = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("ClientAddressID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.ClientAddressID = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("ClientOrderNO");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.ClientOrderNO = reader.GetString(ordinal);

                    ordinal = reader.GetOrdinal("CustomerRef");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.CustomerRef = reader.GetString(ordinal);

                    ordinal = reader.GetOrdinal("NumberOfLots");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.NumberOfLots = reader.GetInt32(ordinal);

                    ordinal = reader.GetOrdinal("BuyerID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.BuyerID = reader.GetInt32(ordinal);

                    // DivisionID is read with GetInt16 while the other ID columns use GetInt32, so
                    // its column must be a 16-bit integer.
                    ordinal = reader.GetOrdinal("DivisionID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.DivisionID = reader.GetInt16(ordinal);

                    ordinal = reader.GetOrdinal("WorkTypeID");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.WorkTypeID = reader.GetInt32(ordinal);

                    // DateReceived and DateFinished are read as DateTime. A NULL DateFinished
                    // leaves that property as the constructor left it.
                    ordinal = reader.GetOrdinal("DateReceived");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.DateReceived = reader.GetDateTime(ordinal);

                    ordinal = reader.GetOrdinal("DateFinished");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.DateFinished = reader.GetDateTime(ordinal);

                    // TargetDate is read a second time from the same column of the same row, so
                    // the property ends with the value it already got above.
                    ordinal = reader.GetOrdinal("TargetDate");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.TargetDate = reader.GetDateTime(ordinal);

                ordinal = reader.GetOrdinal("JobCoordinator");
                if (!reader.IsDBNull(ordinal))
                    jobFood.JobCoordinator = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("SaleCoordinator");
                if (!reader.IsDBNull(ordinal))
                    jobFood.SaleCoordinator = reader.GetString(ordinal);

                    // JobTemplate, InvoiceStatus and TargetDaysToFinish come after the coordinator
                    // columns. Because reads are by name, their position in the result set does
                    // not matter.
                    ordinal = reader.GetOrdinal("JobTemplate");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.JobTemplate = reader.GetString(ordinal);

                    // The column is named InvoiceStatus but fills the JobInvoiceStatus property,
                    // so renaming either side means changing this pair of lines.
                    ordinal = reader.GetOrdinal("InvoiceStatus");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.JobInvoiceStatus = reader.GetString(ordinal);

                    // TargetDaysToFinish is copied as an Int32 from the row; nothing here derives
                    // it from TargetDate or the other dates.
                    ordinal = reader.GetOrdinal("TargetDaysToFinish");
                    if (!reader.IsDBNull(ordinal))
                        jobFood.TargetDaysToFinish = reader.GetInt32(ordinal);

                // Returns the filled object without advancing or closing the reader.
                return jobFood;
            }
    }
}
