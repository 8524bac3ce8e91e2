/*
 * Splits a SQL query string into SQLToken values, one per call, for a parser. setQuery stores the
 * text and rewinds the cursor. Each nextToken call skips whitespace, branches on the first
 * character uppercased, and advances a shared cursor (_iLocation) that stays in step with the
 * unread suffix _sRemaining. Words are checked against the TokenKeywordType names, and INNER JOIN,
 * LEFT [OUTER] JOIN, ORDER BY and GROUP BY are merged into single tokens; other words become
 * logical operators, boolean literals or dotted identifiers. peekNextToken reuses nextToken and
 * then restores the cursor, so looking ahead consumes nothing.
 */
using System;
using System.Collections.Generic;

namespace DG.DB.Parsing
{
    internal class SQLTokenizer
    {
        /// <summary>
        /// Keyword names taken from TokenKeywordType; List.Contains is case-sensitive, so words are
        /// uppercased before they are looked up here.
        /// </summary>
        private List<string> SQLKeywords;

        public SQLTokenizer()
        {
            SQLKeywords = new List<string>(Enum.GetNames(typeof(TokenKeywordType)));
        }

        /// <summary>
        /// These bounds are exclusive because every check uses strict &gt; and &lt;, so letters are
        /// 65..90 and digits 48..57.
        /// </summary>
        private const int minascii = 64;		//capital A is 65
        private const int maxascii = 91;		//cap Z is 90
        private const int minnumeric = 47;		//number 0 is 48
        private const int maxnumeric = 58;		//number 9 is 57

        /// <summary>
        /// Full query text set by setQuery; every other field is derived from it, so it must be set
        /// before any scanning call.
        /// </summary>
        private string _sQuery;
        /// <summary>
        /// Unread suffix of _sQuery starting at _iLocation; it is rebuilt from _sQuery whenever the
        /// cursor moves or is restored.
        /// </summary>
        private string _sRemaining;
        /// <summary>
        /// Offset of the next unread character in _sQuery.
        /// </summary>
        private int _iLocation;
        /// <summary>
        /// Set once EndOfQuery has been handed out, so that a second read past the end throws
        /// instead of repeating EndOfQuery.
        /// </summary>
        private bool _bEmpty;

        private void moveForwardChar()
        {
            //Advance to next token
            moveForwardChar(1);
        }

        /// <summary>
        /// Moves the cursor and recomputes _sRemaining from the full query so the two stay in step;
        /// Substring throws if the cursor passes the end of the text.
        /// </summary>
        private void moveForwardChar(int iChars)
        {
            //Advance to iChars number of tokens.
            _iLocation += iChars;
            _sRemaining = _sQuery.Substring(_iLocation);
        }

        public int getLocation()
        {
            return _iLocation;
        }

        /// <summary>
        /// Consumes a run of digits and periods from the cursor. For remaining text "12.5)" it
        /// returns "12.5" and leaves ")" unread; on a non-numeric first character it returns an
        /// empty string without moving.
        /// </summary>
        private string extractNumber()
        {
            string sCurrentChar;
            int iTestChar;
            string sResult = "";

            //Extract a number, advancing the stream as we go
            while (_sRemaining.Length > 0)
            {
                sCurrentChar = _sRemaining[0].ToString().ToUpper();
                iTestChar = sCurrentChar[0];

                if (!checkForNumeric(iTestChar))
                {
                    break;
                }
                else
                {
                    sResult += sCurrentChar;
                    moveForwardChar();
                }
            }

            return sResult;
        }

        /// <summary>
        /// Reads the next word starting at the cursor without moving it; used to look one word
        /// ahead after INNER, LEFT, ORDER and GROUP. It stops at the first character that is not a
        /// letter, digit or underscore.
        /// </summary>
        private string peekString()
        {
            string sCurrentChar;
            string sResult = "";
            int iTestChar;

            int i_=0;
            //Look ahead at an identifier without advancing the stream
            while (_sRemaining.Length > 0)
            {
              
                // Index i_ walks ahead while the cursor stays put; the character is uppercased
                // both for the test and in the result, so callers compare against uppercase words.
                sCurrentChar = _sRemaining[i_++].ToString().ToUpper();
                iTestChar = sCurrentChar[0];

                if (!checkForIdentChar(iTestChar))
                {
                    break;
                }
                else
                {
                    sResult += sCurrentChar;
                }
            }

            return sResult;
        }

        /// <summary>
        /// Extracts a string from the query string, eats them and returns as a literal. Doesn't bail on illegal
        /// chars.  This'll get caught in the valid column checking step
        /// </summary>
        private string extractString()
        {
            string sCurrentChar;
            string sResult = "";

            //Extract an identifier, advancing the stream as we go
            while (isRemaining())
            {
                // Only the test copy is uppercased; the appended character keeps its case, so
                // "Select" comes back as "Select".
                sCurrentChar = _sRemaining[0].ToString();

                if (!checkForIdentChar(sCurrentChar.ToUpper()[0]))
                {
                    break;
                }
                else
                {
                    sResult += sCurrentChar;
                    moveForwardChar();
                }
            }

            return sResult;
        }

        /// <summary>
        /// Returns the text between single quotes without the quotes; internalnextToken puts them
        /// back.
        /// </summary>
        private string extractStringLiteral()
        {
            string sResult = extractWithin("'", "'");
            return sResult;
        }

        /// <summary>
        /// Returns the text between [ and ] without the brackets; callers put the brackets back.
        /// </summary>
        private string extractBracketedIdentifier()
        {
            string sResult = extractWithin("[", "]");
            return sResult;
        }

        /// <summary>
        /// If the character at the cursor is not sBeginChar, returns an empty string and does not
        /// move. Otherwise consumes through the closing sEndChar, which is not part of the result.
        /// If the input ends first, the text gathered so far is returned.
        /// </summary>
        private string extractWithin(string sBeginChar, string sEndChar)
        {

            //Extracts a string starting with begin char and ending with EndChar
            string sCurrentChar;
            string sResult = "";

            sCurrentChar = _sRemaining[0].ToString();

            if (sCurrentChar == sBeginChar)
            {
                moveForwardChar();

                do
                {
                    sCurrentChar = _sRemaining[0].ToString();

                    if (sCurrentChar != sEndChar)
                    {
                        sResult += sCurrentChar;
                        moveForwardChar();
                    }
                    else
                    {//end char found..if sendchar is a ', a double single=equals single e.g "'<---one double equals this 
                        // Within quotes a doubled quote is an escaped quote and is kept as both
                        // characters: 'it''s' yields it''s. For brackets the first ] always ends
                        // the text.
                        if (sEndChar == "'")
                        {
                            if (_sRemaining.Length > 1)
                            {//test for second char being one too
                                if (_sRemaining[1].ToString() == "'")
                                {
                                    sResult += "''";
                                    moveForwardChar(2);
                                    continue;
                                }
                                else
                                {//not a double, this is just a single == go
                                    moveForwardChar();
                                    break;
                                }
                            }
                            else
                            {//last char is a `';
                                // The quote is the final character, so consuming it empties the
                                // input and ends the do-while.
                                moveForwardChar();
                            }
                        }
                        else
                        {//no need to worry about endchar if sEndChar isn't a '
                            moveForwardChar();
                            break;
                        }
                    }
                } while (isRemaining());
            }

            return sResult;

        }

        /// <summary>
        /// Extends an already-read word sPrime with further identifier characters and dot-separated
        /// parts, bracketed ones included. With sPrime "dbo" and remaining ".[My Tab] x" it returns
        /// "dbo.[My Tab]". Runs of periods are kept, so "db..tbl" stays whole.
        /// </summary>
        private string extractMultiPartIdentifier(string sPrime)
        {
            //process multi-part identifier with one of more periods
            string sCurrentChar;
            string sResult = sPrime;
            int iLookAheadChars = 0;

            while (isRemaining())
            {
                sCurrentChar = _sRemaining[0].ToString();

                int iTestChar = sCurrentChar.ToUpper()[0];



                // Counts how many periods sit in a row from the cursor; reset for each character
                // examined.
                iLookAheadChars = 0;
                if (iTestChar == "."[0])
                {
                    //test ahead until we find something other than a '.'
                    bool bExit = false;

                    //we have 1 period now..test if we have more.
                    while (iTestChar == "."[0])
                    {
                        // The periods are only counted here; the cursor does not move until what
                        // follows them is known.
                        iLookAheadChars++;

                        string sNextChar = _sRemaining[iLookAheadChars].ToString();
                        int iChar = sNextChar.ToUpper()[0];

                        if (sNextChar == "[")
                        {
                            //this is a bracketed block..insert the periods we found and continue
                            for (int i = 0; i < iLookAheadChars; i++)
                            {
                                sResult = sResult + ".";
                                moveForwardChar();
                            }

                            // The bracketed part keeps its brackets in the joined name.
                            sResult = sResult + "[" + extractBracketedIdentifier() + "]";
                            bExit = true;
                            break;
                        }
                        else if (checkForIdentChar(iChar))
                        {
                            //this is an identifier..insert the periods we found and continue
                            for (int i = 0; i < iLookAheadChars; i++)
                            {
                                sResult = sResult + ".";
                                moveForwardChar();
                            }

                            // Only the first character of the next part is taken here; the outer
                            // loop picks up the rest of it.
                            sResult += sNextChar;
                            moveForwardChar();
                            bExit = true;
                            break;
                        }

                        iTestChar = iChar;
                    }

                    // Periods followed by something that is neither [ nor an identifier character
                    // end the name, and those periods stay unread.
                    if (!bExit)
                    {
                        return sResult;
                    }
                }
                else
                {
                    if (!checkForIdentChar(iTestChar))
                    {
                        break;
                    }
                    else
                    {
                        sResult += sCurrentChar;
                        moveForwardChar();
                    }
                }

            }

            return sResult;

        }

        /// <summary>
        /// Case-sensitive test for sValue at the cursor. On a match it also requires that the
        /// character at offset sValue.Length + 1 of the remaining text is not an identifier
        /// character, and only then consumes sValue and returns true; otherwise nothing moves.
        /// </summary>
        private bool checkFor(string sValue)
        {

            string sQueryChar;
            string sInputChar;
            int iCharLength;
            bool bIsValid = false;

            iCharLength = sValue.Length;

            if (_sRemaining.Length >= iCharLength)
            {

                bIsValid = true;

                for (int i = 0; i < iCharLength; i++)
                {
                    sQueryChar = _sRemaining.Substring(i, 1);
                    sInputChar = sValue.Substring(i, 1);

                    if (!bIsValid)
                    {
                        break;
                    }
                    else
                    {
                        if (sQueryChar != sInputChar)
                        {
                            bIsValid = false;
                        }
                    }
                }

                if (bIsValid)
                {
                    if (checkForNonIdent(iCharLength + 1))
                    {
                        moveForwardChar(iCharLength);
                    }
                    else
                    {
                        bIsValid = false;
                    }
                }
            }

            return bIsValid;
        }

        /// <summary>
        /// True when the character at the given offset of the remaining text is not a letter, digit
        /// or underscore; Substring throws if the offset is at or past the end.
        /// </summary>
        private bool checkForNonIdent(int iLookAhead)
        {
            int iChar = _sRemaining.Substring(iLookAhead, 1).ToUpper()[0];

            bool bResult = true;

            if (checkForIdentChar(iChar))
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Digits or a period. A leading period never reaches this test in internalnextToken, which
        /// returns . as a symbol first, so ".5" scans as . then 5.
        /// </summary>
        private bool checkForNumeric(int iChar)
        {
            return iChar > minnumeric & iChar < maxnumeric || iChar == '.';
        }

        /// <summary>
        /// Expects an uppercased character: lowercase letters fail, so every caller uppercases
        /// before calling.
        /// </summary>
        private bool checkForIdentChar(int iChar)
        {
            return iChar > minascii & iChar < maxascii || 		//test for uppercase letters
                iChar > minnumeric & iChar < maxnumeric ||		//test for numbers
                iChar == '_';				//test for underscore
        }

        public string getRemaining()
        {
            return _sRemaining;
        }

        /// <summary>
        /// Set the query to be parsed by the SqlTokenizerClass
        /// </summary>
        /// <param name="sVal"></param>
        public void setQuery(string sVal)
        {
            // Must be called before any other scanning call; reset then rewinds to offset 0.
            _sQuery = sVal;
            reset();
        }

        public bool isRemaining()
        {
            // Trailing whitespace counts as remaining, so true here can still be followed by an
            // EndOfQuery token.
            return _sRemaining.Length > 0;
        }

        public void reset()
        {
            // Rewinds to the start of the stored query and clears _bEmpty, so EndOfQuery can be
            // returned again.
            _sRemaining = _sQuery;
            _iLocation = 0;
            _bEmpty = false;
        }

        public SQLToken peekNextToken()
        {
            return peekNextToken(1 /*one token forward*/);
        }

        public SQLToken peekNextToken(int iSkips)
        {
            // Returns the token iSkips positions ahead by calling nextToken repeatedly, then
            // restores the cursor. On "a, b" with the cursor at the start, iSkips 2 returns ",".
            // Running past the end gives EndOfQuery.
            if (iSkips <= 0)
            {
                throw new ApplicationException("peekNextToken requires skips of at least 1.");
            }

            // Saved so the lookahead leaves no trace; restoring _bEmpty keeps a peek that reached
            // the end from making the next real nextToken throw.
            int iPrevLocation = _iLocation;
            bool bPrevEmpty = _bEmpty;
            SQLToken tResult = new SQLToken(TokenType.EndOfQuery, TokenKeywordType.NotSpecified, "");

            for (int iAt = 0; iAt < iSkips; iAt++)
            {

                // Avoids calling nextToken with nothing left, since it throws when called again
                // after EndOfQuery.
                if (isRemaining())
                {
                    tResult = nextToken();
                }
                else
                {
                    tResult = new SQLToken(TokenType.EndOfQuery, TokenKeywordType.NotSpecified, "");
                }

                if (tResult.type == TokenType.EndOfQuery)
                {
                    break;
                }
            }

            //go back to where we were.
            _iLocation = iPrevLocation;
            _bEmpty = bPrevEmpty;
            // _sRemaining is rebuilt from the saved offset rather than saved itself.
            _sRemaining = _sQuery.Substring(_iLocation);

            return tResult;
        }

        public String getErrorMarker()
        {
            //Attempt to get current location in the
            //stream to try an indicate what may have caused
            //invalid syntax.
            int iOffSet = Math.Min(_iLocation, 20);
            // Returns up to 100 characters starting at most 20 before the cursor, with a marker
            // inserted at the cursor. For a 300-character query with the cursor at 50 it takes
            // characters 30..129 and inserts at position 20 of that slice; with the cursor at 5
            // the slice starts at 0 and the marker goes at 5.
            return _sQuery.Substring(_iLocation - iOffSet, Math.Min(100, _sQuery.Length - (_iLocation - iOffSet))).Insert(iOffSet, " [!!!ERROR!!!] ");
        }

        public SQLToken nextToken()
        {
            // Public entry point for reading one token and advancing past it.
            return internalnextToken();
        }

        /// <summary>
        /// Consumes spaces, tabs, CR and LF one at a time by recursion; returns true when at least
        /// one was consumed.
        /// </summary>
        private bool eatWhiteSpace()
        {

            if (_sRemaining.Length == 0)
            {
                return false;
            }

            char cChar = _sRemaining[0];

            switch (cChar.ToString()[0])
            {
                case '\r':
                    moveForwardChar();
                    eatWhiteSpace();
                    return true;
                case '\n':
                    moveForwardChar();
                    eatWhiteSpace();
                    return true;
                case ' ':
                    moveForwardChar();
                    eatWhiteSpace();
                    return true;
                case '\t':
                    moveForwardChar();
                    eatWhiteSpace();
                    return true;
                default:
                    return false;
            }
        }

        private SQLToken internalnextToken()
        {

            // Whitespace is skipped first, so every branch below starts on a significant
            // character.
            eatWhiteSpace();

            string sCurrentChar;
            string sResult;

            // The first call at end of input returns EndOfQuery; any further call throws until
            // reset or setQuery is used.
            if (_sRemaining.Length == 0)
            {
                sResult = "";
                if (_bEmpty)
                {
                    throw new ApplicationException("Nothing Remaining.");
                }
                else
                {
                    _bEmpty = true;
                    return new SQLToken(TokenType.EndOfQuery, TokenKeywordType.NotSpecified, sResult);
                }
            }

            char cChar = _sRemaining[0];
            // Uppercased only for choosing a branch; word extraction below reads the original
            // characters.
            sCurrentChar = cChar.ToString().ToUpper();

            switch (sCurrentChar[0])
            {

                // Single-character symbols and arithmetic operators are consumed and returned at
                // once. A - is always an operator here, so a negative number scans as - followed
                // by the digits.
                case '(':
                    moveForwardChar();
                    return new SQLToken(TokenType.Symbol, TokenKeywordType.NotSpecified, "(");
                case ')':
                    moveForwardChar();
                    return new SQLToken(TokenType.Symbol, TokenKeywordType.NotSpecified, ")");
                case '.':
                    moveForwardChar();
                    return new SQLToken(TokenType.Symbol, TokenKeywordType.NotSpecified, ".");
                case ',':
                    moveForwardChar();
                    return new SQLToken(TokenType.Symbol, TokenKeywordType.NotSpecified, ",");
                case '%':
                    moveForwardChar();
                    return new SQLToken(TokenType.ArithmeticOp, TokenKeywordType.NotSpecified, "%");
                case '-':
                    moveForwardChar();
                    return new SQLToken(TokenType.ArithmeticOp, TokenKeywordType.NotSpecified, "-");
                case '+':
                    moveForwardChar();
                    return new SQLToken(TokenType.ArithmeticOp, TokenKeywordType.NotSpecified, "+");
                case '*':
                    moveForwardChar();
                    return new SQLToken(TokenType.ArithmeticOp, TokenKeywordType.NotSpecified, "*");
                case '/':
                    moveForwardChar();
                    return new SQLToken(TokenType.ArithmeticOp, TokenKeywordType.NotSpecified, "/");
                // Two-character relational operators are recognised by looking at the character
                // after the current one. The forms =< and => are returned with the text <= and >=.
                case '=':
                    {
                        string sNextChar = _sRemaining.Substring(1, 1);
                        if (sNextChar == "<")
                        {
                            moveForwardChar(2);
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, "<=");
                        }
                        else if (sNextChar == ">")
                        {
                            moveForwardChar(2);
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, ">=");
                        }
                        else
                        {
                            moveForwardChar();
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, "=");
                        }
                    }
                case '<':
                    {
                        string sNextChar;
                        sNextChar = _sRemaining.Substring(1, 1);
                        if (sNextChar == ">")
                        {
                            moveForwardChar(2);
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, "<>");
                        }
                        else if (sNextChar == "=")
                        {
                            moveForwardChar(2);
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, "<=");
                        }
                        else
                        {
                            moveForwardChar();
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, "<");
                        }
                    }
                // A ! is accepted only as part of !=; on its own it raises an error.
                case '!':
                    {
                        string sNextChar;
                        sNextChar = _sRemaining.Substring(1, 1);
                        if (sNextChar == "=")
                        {
                            moveForwardChar(2);
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, "!=");
                        }
                        else
                        {
                            throw new ApplicationException("Found unknown token while scanning near `" + sCurrentChar + "`.");
                        }
                    }
                case '>':
                    {
                        string sNextChar;
                        sNextChar = _sRemaining.Substring(1, 1);
                        if (sNextChar == "=")
                        {
                            moveForwardChar(2);
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, ">=");
                        }
                        else
                        {
                            moveForwardChar();
                            return new SQLToken(TokenType.RelationalOp, TokenKeywordType.NotSpecified, ">");
                        }
                    }
                // The content is returned with its surrounding quotes restored; doubled quotes
                // inside stay doubled.
                case '\'':
                    return new SQLToken(TokenType.StringLiteral, TokenKeywordType.NotSpecified,
                    "'" + extractStringLiteral() + "'");
                default:
                    int iTestChar = sCurrentChar[0];

                    // A letter starts a word; extractString reads it with its original case.
                    if (iTestChar > minascii && iTestChar < maxascii)
                    {
                        sResult = extractString();

                        // Keyword text is uppercased in the token. Compound keywords are merged by
                        // peeking at the next word after skipping whitespace: for "inner join t"
                        // the token is INNERJOIN with text "INNER join", and t is left for the
                        // next call.
                        if (SQLKeywords.Contains(sResult.ToUpper()))
                        {
                            sResult = sResult.ToUpper();

                            if (sResult.Contains("INNER"))
                            {
                                eatWhiteSpace();

                                string sNextString = peekString();
                                if (sNextString.Contains("JOIN"))
                                {
                                    sResult = sResult + " " + extractString();

                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.INNERJOIN, sResult);
                                    // ok, we need to merge INNER and JOIN, since our definition
                                    // and supporters don't include multiple levels of joins, even
                                    // when it's wrong ;)
                                }
                                else
                                {
                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.INNER, sResult);
                                }
                            }
                            else if (sResult.Contains("LEFT"))
                            {
                                eatWhiteSpace();

                                // LEFT takes an optional OUTER before JOIN: "left outer join"
                                // gives LEFTJOIN with text " LEFT outer join ", padded with a
                                // space on each side. Without JOIN the token is LEFT, even when
                                // OUTER was consumed.
                                string sNextString = peekString();

                                if (sNextString.Contains("OUTER"))
                                {
                                    sResult = sResult + " " + extractString();

                                    eatWhiteSpace();

                                    sNextString = peekString();
                                }

                                if (sNextString.Contains("JOIN"))
                                {
                                    sResult = sResult + " " + extractString();
                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.LEFTJOIN, " " + sResult + " ");
                                }
                                else
                                {
                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.LEFT, sResult);
                                }
                            }
                            else if (sResult.Contains("ORDER"))
                            {
                                // ORDER and GROUP likewise absorb a following BY into ORDERBY or
                                // GROUPBY; otherwise they stand alone.
                                eatWhiteSpace();

                                string sNextString = peekString();
                                if (sNextString.Contains("BY"))
                                {
                                    sResult = sResult + " " + extractString();

                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.ORDERBY, sResult);
                                }
                                else
                                {
                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.ORDER, sResult);
                                }
                            }
                            else if (sResult.Contains("GROUP"))
                            {
                                eatWhiteSpace();

                                string sNextString = peekString();
                                if (sNextString.Contains("BY"))
                                {
                                    sResult = sResult + " " + extractString();

                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.GROUPBY, sResult);
                                }
                                else
                                {
                                    return new SQLToken(TokenType.Keyword, TokenKeywordType.GROUP, sResult);
                                }
                            }
                            else if (sResult == "IN")
                            {
                                // IN, IS, LIKE and BETWEEN are typed as relational operators
                                // rather than keywords, though they carry their keyword kind.
                                return new SQLToken(TokenType.RelationalOp, TokenKeywordType.IN, sResult);
                            }
                            else if (sResult == "IS")
                            {
                                return new SQLToken(TokenType.RelationalOp, TokenKeywordType.IS, sResult);
                            }
                            else if (sResult.Contains("LIKE"))
                            {
                                return new SQLToken(TokenType.RelationalOp, TokenKeywordType.LIKE, sResult);
                            }
                            else if (sResult.Contains("BETWEEN"))
                            {
                                return new SQLToken(TokenType.RelationalOp, TokenKeywordType.BETWEEN, sResult);
                            }
                            else
                            {
                                // Any other keyword maps to the enum member of the same name; the
                                // keyword list came from those names, so the parse finds a match.
                                TokenKeywordType tkt = (TokenKeywordType)Enum.Parse(typeof(TokenKeywordType), sResult.ToUpper());
                                return new SQLToken(TokenType.Keyword, tkt, sResult);
                            }

                        }
                        else if (Enum.IsDefined(typeof(LogicalOps), sResult.ToUpper()))
                        {
                            // Words matching a LogicalOps name in any case become logical
                            // operators, and the token keeps the original casing.
                            return new SQLToken(TokenType.LogicalOp, TokenKeywordType.NotSpecified, sResult);
                        }
                        else if ((sResult == "TRUE") || (sResult == "FALSE"))
                        {
                            // The comparison is case-sensitive, so only TRUE and FALSE in capitals
                            // become boolean literals; other casings fall through to identifiers.
                            return new SQLToken(TokenType.BooleanLiteral, TokenKeywordType.NotSpecified, sResult);
                        }
                        else
                        {
                            // Anything else is an identifier, extended across dotted parts such as
                            // schema.table.column.
                            sResult = extractMultiPartIdentifier(sResult);
                            return new SQLToken(TokenType.Identifier, TokenKeywordType.NotSpecified, sResult);
                        }
                    }

                    else if (checkForNumeric(iTestChar))
                    {
                        // Only digits reach here, because a leading . was taken as a symbol above.
                        sResult = extractNumber();
                        return new SQLToken(TokenType.NumericLiteral, TokenKeywordType.NotSpecified, sResult);
                    }
                    else if (iTestChar == '[')
                    {
                        // A bracketed name keeps its brackets; inside them any characters, spaces
                        // included, are taken up to the first ].
                        sResult = "[" + extractBracketedIdentifier() + "]";
                        return new SQLToken(TokenType.Identifier, TokenKeywordType.NotSpecified, sResult);
                    }
                    else
                    {
                        // Any other character raises an error, and the message quotes it in
                        // uppercase.
                        throw new ApplicationException("Found unknown token while scanning near `" + sCurrentChar + "`.");
                    }

            }

        }

    } //END


} //end namespace DG.DB.Parsing
