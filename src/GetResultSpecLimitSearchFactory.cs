/*
 * Turns one row of the GetResultSpecLimitSearch result set into a ResultSpecLimit business entity.
 * Construct reads only the row the reader is already on and never calls Read, so the caller
 * advances the reader and calls Construct once per row. Each column is found by name, checked for
 * database null, and copied into the matching property with a getter typed to that property. Null
 * columns are skipped, so the property keeps whatever a newly constructed ResultSpecLimit holds.
 * Besides the limit columns, this row carries an RCount column that the XML processing mapping
 * does not read.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetResultSpecLimitSearchFactory.
    /// </summary>
    internal class GetResultSpecLimitSearchFactory : IDomainObjectFactory<ResultSpecLimit>
    {
        #region IDomainObjectFactory<ResultSpecLimit> Members

        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public ResultSpecLimit Construct(IDataReader reader)
        {
            // A fresh entity is made on every call, so nothing is shared between rows or between
            // calls.
            ResultSpecLimit resultSpecLimit = new ResultSpecLimit();

			// Columns are looked up by name, so their order in the result set does not matter.
			// Every column named here must still be present, because GetOrdinal throws for an
			// unknown name rather than leaving the property empty.
			int iRCount = reader.GetOrdinal("RCount");
			if(!reader.IsDBNull(iRCount))
			{
				resultSpecLimit.RCount = reader.GetInt32( iRCount );
			}

			int iResultSpecLimitID = reader.GetOrdinal("ResultSpecLimitID");
			if(!reader.IsDBNull(iResultSpecLimitID))
			{
				resultSpecLimit.ResultSpecLimitID = reader.GetInt32( iResultSpecLimitID );
			}

			int iResultID = reader.GetOrdinal("ResultID");
			if(!reader.IsDBNull(iResultID))
			{
				// ResultID is the only ID read with GetInt64. Typed getters do not convert, so
				// each column's database type must match the getter used for it.
				resultSpecLimit.ResultID = reader.GetInt64( iResultID );
			}

			int iSpecID = reader.GetOrdinal("SpecID");
			if(!reader.IsDBNull(iSpecID))
			{
				resultSpecLimit.SpecID = reader.GetInt32( iSpecID );
			}

			int iSpecVersionNo = reader.GetOrdinal("SpecVersionNo");
			if(!reader.IsDBNull(iSpecVersionNo))
			{
				// SpecVersionNo is read as text, so the value keeps the exact form the database
				// stores.
				resultSpecLimit.SpecVersionNo = reader.GetString( iSpecVersionNo );
			}

			int iSpecName = reader.GetOrdinal("SpecName");
			if(!reader.IsDBNull(iSpecName))
			{
				resultSpecLimit.SpecName = reader.GetString( iSpecName );
			}

			int iSpecElementLimitID = reader.GetOrdinal("SpecElementLimitID");
			if(!reader.IsDBNull(iSpecElementLimitID))
			{
				resultSpecLimit.SpecElementLimitID = reader.GetInt32( iSpecElementLimitID );
			}

			int iOperator1 = reader.GetOrdinal("Operator1");
			if(!reader.IsDBNull(iOperator1))
			{
				resultSpecLimit.Operator1 = reader.GetString( iOperator1 );
			}

			int iOperand1 = reader.GetOrdinal("Operand1");
			if(!reader.IsDBNull(iOperand1))
			{
				resultSpecLimit.Operand1 = reader.GetString( iOperand1 );
			}

			int iOperand1Type = reader.GetOrdinal("Operand1Type");
			if(!reader.IsDBNull(iOperand1Type))
			{
				resultSpecLimit.Operand1Type = reader.GetString( iOperand1Type );
			}

			int iOperatorBitwise = reader.GetOrdinal("OperatorBitwise");
			if(!reader.IsDBNull(iOperatorBitwise))
			{
				resultSpecLimit.OperatorBitwise = reader.GetString( iOperatorBitwise );
			}

			int iOperator2 = reader.GetOrdinal("Operator2");
			if(!reader.IsDBNull(iOperator2))
			{
				resultSpecLimit.Operator2 = reader.GetString( iOperator2 );
			}

			int iOperand2 = reader.GetOrdinal("Operand2");
			if(!reader.IsDBNull(iOperand2))
			{
				resultSpecLimit.Operand2 = reader.GetString( iOperand2 );
			}

			int iOperand2Type = reader.GetOrdinal("Operand2Type");
			if(!reader.IsDBNull(iOperand2Type))
			{
				resultSpecLimit.Operand2Type = reader.GetString( iOperand2Type );
			}

			int iUnitID = reader.GetOrdinal("UnitID");
			if(!reader.IsDBNull(iUnitID))
			{
				resultSpecLimit.UnitID = reader.GetInt32( iUnitID );
			}

			int iComment = reader.GetOrdinal("Comment");
			if(!reader.IsDBNull(iComment))
			{
				resultSpecLimit.Comment = reader.GetString( iComment );
			}

			int iEquation = reader.GetOrdinal("Equation");
			if(!reader.IsDBNull(iEquation))
			{
				resultSpecLimit.Equation = reader.GetString( iEquation );
			}

			int iFlags = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(iFlags))
			{
				resultSpecLimit.Flags = reader.GetInt32( iFlags );
			}

			int iCreatedBy = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(iCreatedBy))
			{
				resultSpecLimit.CreatedBy = reader.GetString( iCreatedBy );
			}

			int iCreatedOn = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(iCreatedOn))
			{
				// A null date column is skipped rather than read, since GetDateTime cannot return
				// a database null.
				resultSpecLimit.CreatedOn = reader.GetDateTime( iCreatedOn );
			}

			int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(iLastUpdatedBy))
			{
				resultSpecLimit.LastUpdatedBy = reader.GetString( iLastUpdatedBy );
			}

			int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(iLastUpdatedOn))
			{
				resultSpecLimit.LastUpdatedOn = reader.GetDateTime( iLastUpdatedOn );
			}
			
			int iLimitTypeID = reader.GetOrdinal("LimitTypeID");
			if(!reader.IsDBNull(iLimitTypeID))
			{
				resultSpecLimit.LimitTypeID = reader.GetInt32( iLimitTypeID );
			}

			int iReportFormat = reader.GetOrdinal("ReportFormat");
			if(!reader.IsDBNull(iReportFormat))
			{
				resultSpecLimit.ReportFormat = reader.GetString( iReportFormat );
			}

			int iReportFormatPriority = reader.GetOrdinal("ReportFormatPriority");
			if(!reader.IsDBNull(iReportFormatPriority))
			{
				resultSpecLimit.ReportFormatPriority = reader.GetInt32( iReportFormatPriority );
			}

			int iConditionAlias = reader.GetOrdinal("ConditionAlias");
			if(!reader.IsDBNull(iConditionAlias))
			{
				resultSpecLimit.ConditionAlias = reader.GetString( iConditionAlias );
			}

			// The entity is returned even when every column was null, so an all-null row yields an
			// entity with only default values.
			return resultSpecLimit;	
        }

        #endregion
    }
}
