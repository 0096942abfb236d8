/*
 * Turns the current row of a data reader into a ProductionList. It reads 25 named columns every
 * time, then up to four more only when the result set has enough columns. Each column is found by
 * name, checked for NULL and read with a typed getter. ProductionListRepository pairs this with
 * the GetProductionListSummary command. The method never moves the reader, so the caller must
 * already be on a row.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct ProductionList Entity Instance from a datareader
    /// </summary>
    /// <remarks>
    /// Entity Code Generation Rules:
    /// - DataReader columns order should follow the order of columns provided by Database group
    /// - Set/retrieve value as per the column data type from/to Database
    /// 
    /// Generation Timestamp: 10/26/2016 1:25:14 PM
    /// </remarks>
    internal class GetProductionListFactoryEx : IDomainObjectFactory<ProductionList>
    {

        /// <summary>
        ///   <para>The <see cref="Construct" /> method creates a new table instance 
        /// from a datareader instance.</para>
        /// </summary>
        /// <param name="reader">IDataReader used to hydrate ProductionList instance.</param>
        /// <returns>ProductionList objects loaded with the data from db.</returns>


        public ProductionList Construct(IDataReader reader)
        {
            #region Default constructed instance
            // Every read below overwrites a property only when the value is not NULL. A NULL
            // column therefore keeps the constructor's default and raises no error, but it cannot
            // be told apart from a real value that equals that default.
            ProductionList productionList = new ProductionList();

            #region Data conversion and migrations
            // One ordinal variable is reused for every column: find the position by name, test it
            // for NULL, then read it. Because lookups go by name, the stored procedure may return
            // these columns in any order.
            int ordinal;


            // GetOrdinal fails when the name is absent from the result set, so each of the 25
            // columns in this first group is required.
            ordinal = reader.GetOrdinal("StatusID");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Typed getters expect the column to arrive in that type already and do not
                // convert it. An Int32 read of a column returned as another numeric type fails
                // instead of casting.
                productionList.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (reader.IsDBNull(ordinal) == false)
            {
                // JobID is read as a 64-bit integer while the other IDs here are 32-bit, so the
                // query must return it in a 64-bit type.
                productionList.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobName");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.JobName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientID");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ClientID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientName");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ClientName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DateFinished");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.DateFinished = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("DateReceived");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.DateReceived = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("EstimatedDaysToFinish");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.EstimatedDaysToFinish = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDaysToFinish");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.TargetDaysToFinish = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PriorityStatusID");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.PriorityStatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Age");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Age is copied as the query computed it; no date arithmetic happens in this
                // method.
                productionList.Age = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Flags is stored as a raw integer; no individual bits are read or checked here.
                productionList.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductionListPriority");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ProductionListPriority = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTypeID");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.SampleTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductID");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ProductID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("GradeID");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.GradeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductName");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ProductName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("GradeName");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.GradeName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobTypeID");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.JobTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ActivatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ActivatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ReceivedDateFromOMS");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.ReceivedDateFromOMS = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDate");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.TargetDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDateApprovedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.TargetDateApprovedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("JobMessageCount");
            if (reader.IsDBNull(ordinal) == false)
            {
                productionList.JobMessageCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                // CreatedOn is the 25th and last of the fixed reads. That count of 25 is the
                // baseline the FieldCount checks below compare against.
                productionList.CreatedOn = reader.GetDateTime(ordinal);
            }

            // Additional columns for Job Status Page
            if (reader.FieldCount > 25)
            {
                // The guards test the column count, not the names. With more than 25 columns, this
                // block assumes both FirstClientSampleNo and LastClientSampleNo exist. For
                // example, a 27-column set gives 25 fixed columns plus these two. A 26-column set
                // whose extra column has some other name fails at GetOrdinal.
                ordinal = reader.GetOrdinal("FirstClientSampleNo");
                if (reader.IsDBNull(ordinal) == false)
                {
                    productionList.FirstClientSampleNo = reader.GetString(ordinal);
                }
                ordinal = reader.GetOrdinal("LastClientSampleNo");
                if (reader.IsDBNull(ordinal) == false)
                {
                    productionList.LastClientSampleNo = reader.GetString(ordinal);
                }
            }

            // The thresholds build on one another. A 28-column set reads the two sample numbers
            // above plus JobSampleCount here.
            if (reader.FieldCount > 27)
            {
                ordinal = reader.GetOrdinal("JobSampleCount");
                if (reader.IsDBNull(ordinal) == false)
                {
                    productionList.JobSampleCount = reader.GetInt32(ordinal);
                }
            }

            if (reader.FieldCount > 28)
            {
                // JobElementCount is read only when there are more than 28 columns, so a 29-column
                // set fills all four optional properties. A new optional column needs the next
                // threshold, and the earlier optional columns must stay present so the counts
                // still line up.
                ordinal = reader.GetOrdinal("JobElementCount");
                if (reader.IsDBNull(ordinal) == false)
                {
                    productionList.JobElementCount = reader.GetInt32(ordinal);
                }
            }

            #endregion
            #endregion
            // Returns the filled instance; the reader is left on the same row.
            return productionList;
        }

    }
}
