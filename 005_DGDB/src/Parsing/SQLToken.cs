/*
 * Defines the vocabulary of a SQL token: TokenType gives its class, TokenKeywordType which keyword
 * it is, and LogicalOps the three logical operators. SQLToken bundles class, keyword and text in
 * public, mutable fields, and every type here is internal to the assembly.
 */
using System;

namespace DG.DB.Parsing
{
    /// <summary>
    /// EndOfQuery is the first member, so a default TokenType value means EndOfQuery.
    /// </summary>
    internal enum TokenType
    {
        EndOfQuery,
        Symbol,
        ArithmeticOp,
        RelationalOp,
        LogicalOp,
        StringLiteral,
        NumericLiteral,
        BooleanLiteral,
        Keyword,
        Identifier
    }

    /// <summary>
    /// The SQL keywords SQLTokenizer knows, by name. INNERJOIN, LEFTJOIN, ORDERBY and GROUPBY are
    /// the merged two-word forms.
    /// </summary>
    internal enum TokenKeywordType
    {
        /// <summary>
        /// NotSpecified is 0, so a default TokenKeywordType value is NotSpecified.
        /// </summary>
        NotSpecified,
        SELECT,
        DISTINCT,
        TOP,
        FROM,
        WHERE,
        AS,
        ON,
        JOIN,
        INNER,
        INNERJOIN,
        LEFT,
        LEFTJOIN,
        ORDER,
        ORDERBY,
        GROUP,
        GROUPBY,
        HAVING,
        ASC,
        DESC,
        IN,
        IS,
        NULL,
        LIKE,
        BETWEEN
    }

    internal enum LogicalOps
    {
        AND,
        OR,
        NOT
    }

    internal class SQLToken
    {
        public TokenType type;
        public TokenKeywordType keywordType;
        public string value;

        public SQLToken(TokenType type, TokenKeywordType keywordType, string value)
        {
            this.type = type;
            this.keywordType = keywordType;
            this.value = value;
        }
    }
}
