/*
 * Builds the stored-procedure command that selects every job sample configuration row, and turns
 * the current row of the resulting reader into a JobSampleConfiguration. Construct reads only the
 * row the reader is already on and never calls Read itself, so the caller must advance the reader
 * first and call Construct once per row. Each column is looked up by name, so column order in the
 * result set does not matter. A DBNull column is skipped, and that property keeps the value the
 * new object was created with. The selection factory also acts as the name mapper that repository
 * error handlers consult, but it maps no names.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobSampleConfiguration
    /// <summary>
    /// <para>This is the factory used to construct an instance of 
    /// <see cref="JobSampleConfiguration"/> from an <see cref="IDataReader"/>.</para>
    /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.data.idatareader.aspx"/>
    /// </summary>
    internal class GetAllFromJobSampleConfigurationFactory : 
        IDomainObjectFactory<JobSampleConfiguration>
    {

        /// <summary>
        /// <para>
        /// This constructs an instance of <see cref="JobSampleConfiguration"/>
        /// </para>
        /// </summary>
        /// <param name="reader">
        /// This is an <see cref="IDataReader"/> instance containing the required data.
        /// </param>
        public JobSampleConfiguration Construct
            (IDataReader reader)
        {
            // A fresh object is created on every call, so objects built from different rows never
            // share this instance.
            JobSampleConfiguration jobSampleConfiguration
                = new JobSampleConfiguration();

            // Each column is resolved by name through GetOrdinal rather than a fixed index. If the
            // procedure stops returning a column, the lookup throws instead of silently reading
            // the wrong field.
            int createdByOrdinal
                = reader.GetOrdinal("CreatedBy");
            // This null test guards the typed getter that follows. Calling GetString, GetInt32 and
            // the like on a DBNull value throws, so every column in this method is checked before
            // it is read.
            if (reader.IsDBNull(createdByOrdinal) == false)
            {
                jobSampleConfiguration.CreatedBy
                    = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal
                = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnOrdinal) == false)
            {
                // The audit columns come in pairs. CreatedOn and LastUpdatedOn are read with
                // GetDateTime, and CreatedBy and LastUpdatedBy with GetString. Each pair member is
                // checked for DBNull independently, so a row may fill one half of a pair and not
                // the other.
                jobSampleConfiguration.CreatedOn
                    = reader.GetDateTime(createdOnOrdinal);
            }
            int cycleSizeOrdinal
                = reader.GetOrdinal("CycleSize");
            if (reader.IsDBNull(cycleSizeOrdinal) == false)
            {
                // Typed getters do not convert between types. The database column must already be
                // a 32-bit integer, or GetInt32 throws InvalidCastException; the same applies to
                // every other typed read here.
                jobSampleConfiguration.CycleSize
                    = reader.GetInt32(cycleSizeOrdinal);
            }
            int extraBlankAtOrdinal
                = reader.GetOrdinal("ExtraBlankAt");
            if (reader.IsDBNull(extraBlankAtOrdinal) == false)
            {
                jobSampleConfiguration.ExtraBlankAt
                    = reader.GetInt32(extraBlankAtOrdinal);
            }
            int firstSampleNumberOrdinal
                = reader.GetOrdinal("FirstSampleNumber");
            if (reader.IsDBNull(firstSampleNumberOrdinal) == false)
            {
                jobSampleConfiguration.FirstSampleNumber
                    = reader.GetInt32(firstSampleNumberOrdinal);
            }
            int fixedDuplicateAtOrdinal
                = reader.GetOrdinal("FixedDuplicateAt");
            if (reader.IsDBNull(fixedDuplicateAtOrdinal) == false)
            {
                jobSampleConfiguration.FixedDuplicateAt
                    = reader.GetInt32(fixedDuplicateAtOrdinal);
            }
            int fixedStandardAtOrdinal
                = reader.GetOrdinal("FixedStandardAt");
            if (reader.IsDBNull(fixedStandardAtOrdinal) == false)
            {
                jobSampleConfiguration.FixedStandardAt
                    = reader.GetInt32(fixedStandardAtOrdinal);
            }
            int incrementBetweenOrdinal
                = reader.GetOrdinal("IncrementBetween");
            if (reader.IsDBNull(incrementBetweenOrdinal) == false)
            {
                // IncrementBetween, and IncrementWithin below, are read as decimal, while the
                // other numeric sample settings are read as int.
                jobSampleConfiguration.IncrementBetween
                    = reader.GetDecimal(incrementBetweenOrdinal);
            }
            int jobIDOrdinal
                = reader.GetOrdinal("JobID");
            if (reader.IsDBNull(jobIDOrdinal) == false)
            {
                // JobID is read as a 64-bit integer, while JobSampleConfigurationID below is read
                // as 32-bit. Each column's database type must match its getter.
                jobSampleConfiguration.JobID
                    = reader.GetInt64(jobIDOrdinal);
            }
            int jobSampleConfigurationIDOrdinal
                = reader.GetOrdinal("JobSampleConfigurationID");
            if (reader.IsDBNull(jobSampleConfigurationIDOrdinal) == false)
            {
                jobSampleConfiguration.JobSampleConfigurationID
                    = reader.GetInt32(jobSampleConfigurationIDOrdinal);
            }
            int lastSampleNumberOrdinal
                = reader.GetOrdinal("LastSampleNumber");
            if (reader.IsDBNull(lastSampleNumberOrdinal) == false)
            {
                jobSampleConfiguration.LastSampleNumber
                    = reader.GetInt32(lastSampleNumberOrdinal);
            }
            int lastUpdatedByOrdinal
                = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByOrdinal) == false)
            {
                jobSampleConfiguration.LastUpdatedBy
                    = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal
                = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(lastUpdatedOnOrdinal) == false)
            {
                jobSampleConfiguration.LastUpdatedOn
                    = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int numberInRangesOrdinal
                = reader.GetOrdinal("NumberInRanges");
            if (reader.IsDBNull(numberInRangesOrdinal) == false)
            {
                // NumberInRanges is the only column read as a boolean. The column must be a
                // bit-like type for GetBoolean to accept it.
                jobSampleConfiguration.NumberInRanges
                    = reader.GetBoolean(numberInRangesOrdinal);
            }
            int prefixOrdinal
                = reader.GetOrdinal("Prefix");
            if (reader.IsDBNull(prefixOrdinal) == false)
            {
                jobSampleConfiguration.Prefix
                    = reader.GetString(prefixOrdinal);
            }
            int randomDuplicatePerCycleOrdinal
                = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (reader.IsDBNull(randomDuplicatePerCycleOrdinal) == false)
            {
                jobSampleConfiguration.RandomDuplicatePerCycle
                    = reader.GetInt32(randomDuplicatePerCycleOrdinal);
            }
            int randomSplitPerCycleOrdinal
                = reader.GetOrdinal("RandomSplitPerCycle");
            if (reader.IsDBNull(randomSplitPerCycleOrdinal) == false)
            {
                jobSampleConfiguration.RandomSplitPerCycle
                    = reader.GetInt32(randomSplitPerCycleOrdinal);
            }
            int randomStandardPerCycleOrdinal
                = reader.GetOrdinal("RandomStandardPerCycle");
            if (reader.IsDBNull(randomStandardPerCycleOrdinal) == false)
            {
                jobSampleConfiguration.RandomStandardPerCycle
                    = reader.GetInt32(randomStandardPerCycleOrdinal);
            }
            int suffixOrdinal
                = reader.GetOrdinal("Suffix");
            if (reader.IsDBNull(suffixOrdinal) == false)
            {
                jobSampleConfiguration.Suffix
                    = reader.GetString(suffixOrdinal);
            }
            int sampleNumberOrdinal
                = reader.GetOrdinal("SampleNumber");
            if (reader.IsDBNull(sampleNumberOrdinal) == false)
            {
                // SampleNumber is read as text, unlike FirstSampleNumber and LastSampleNumber,
                // which are read as integers. It is assigned unchanged, with no parsing.
                jobSampleConfiguration.SampleNumber
                    = reader.GetString(sampleNumberOrdinal);
            }
            int incrementWithinOrdinal
               = reader.GetOrdinal("IncrementWithin");
            if (reader.IsDBNull(incrementWithinOrdinal) == false)
            {
                jobSampleConfiguration.IncrementWithin
                    = reader.GetDecimal(incrementWithinOrdinal);
            }
            int DecimalPlacesOrdinal
                = reader.GetOrdinal("DecimalPlaces");
            if (reader.IsDBNull(DecimalPlacesOrdinal) == false)
            {
                jobSampleConfiguration.DecimalPlaces
                    = reader.GetInt32(DecimalPlacesOrdinal);
            }
            // The column name "NoofDigits" must match the result set exactly as written, including
            // its casing. It is mapped to the NoofDigits property.
            int noOfDigitsOrdinal
                = reader.GetOrdinal("NoofDigits");
            if (reader.IsDBNull(noOfDigitsOrdinal) == false)
            {
                jobSampleConfiguration.NoofDigits
                    = reader.GetInt32(noOfDigitsOrdinal);
            }
            int flagsNoOrdinal
                = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsNoOrdinal) == false)
            {
                jobSampleConfiguration.Flags
                    = reader.GetInt32(flagsNoOrdinal);
            }
            int jobSampleSequenceNoOrdinal
                = reader.GetOrdinal("JobSampleSequence");
            if (reader.IsDBNull(jobSampleSequenceNoOrdinal) == false)
            {
                jobSampleConfiguration.JobSampleSequence
                    = reader.GetInt32(jobSampleSequenceNoOrdinal);
            }
            // Any column that was NULL leaves its property untouched. For example, a row whose
            // Prefix and Suffix are NULL yields an object whose Prefix and Suffix still hold their
            // initial values.
            return jobSampleConfiguration;
        }
    }
    #endregion

    #region GetAllFromJobSampleConfigurationSelectionFactory
    /// <summary>
    /// <para>
    /// This ISelectionFactory implementation is used to construct the 
    /// <see cref="System.Data.Common.DbCommand"/> used to retrieve 
    /// instances of <see cref="JobSampleConfiguration"/>.  In this case
    /// we are selecting all rows.
    /// </para>
    /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
    /// </summary>
    internal sealed class GetAllFromJobSampleConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<NullableIdentity> Members

        /// <summary> 
        /// This method creates the <see cref="System.Data.Common.DbCommand"/> 
        /// that will be used to SELECT instances of <see cref="JobSampleConfiguration"/> from the IMD.
        /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
        /// </summary>
        /// <returns>a DbCommand (in this case a SqlCommand)</returns>
        /// <param name='db'>
        ///     This encapsulates various Get, Set and Load methods for the IMD.
        ///     Possibly better understood by following the link for Database in Enterprise Lib v3.
        ///     <seealso
        ///     cref="http://msdn2.microsoft.com/en-us/library/microsoft.practices.enterpriselibrary.data.database.aspx"
        ///     />
        /// </param>
        /// <param name="nullableIdentity">
        ///     Not used in this implementation as we are just selecting all rows.
        /// </param>
        public System.Data.Common.DbCommand ConstructSelectCommand
            (Microsoft.Practices.EnterpriseLibrary.Data.Database db
            , NullableIdentity nullableIdentity)
        {
            // Only the procedure name is set and no parameters are added, so nullableIdentity has
            // no effect on the command. Every call produces an equivalent command that selects all
            // rows.
            return db.GetStoredProcCommand("GetAllFromJobSampleConfiguration");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// This method returns the corresponding name (see above) for the supplied dbParameter 
        /// Used when Data Access Layer needs to wrap any exception produced as an argument exception
        /// </summary>
        /// <param name='dbParameter'>
        /// A string representing a DB (IMD i.e. input) parameter.
        /// </param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Because this command has no parameters, there is no name to translate. Every input,
            // including a name parsed from a validation error message, raises an ArgumentException
            // whose message is the given name.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
    #endregion
}
