/*
 * Parses magnetic-stripe text into raw track strings and card fields. Each constructor sets
 * CardKind and runs Clear. It then calls InitTrack, which may load track-2 start, end and field
 * markers from a POSUNIT row for this POS; otherwise the getters fall back to defaults.
 * ParseTrack1, 2 and 3 each match one track with a regex built from the markers, keep the matched
 * text and split it into fields. ParseAllTracks runs them in that order, so track 2 can overwrite
 * the PAN and expiry taken from track 1. Parsed fields persist across calls until Clear. numtocomp
 * maps a card number's prefix and length to a CP code and its configured value.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace ZENMETOR.Util
{
    /// <summary>
    /// 보디스트라이프 신용결제단말기인터페이스규격서 v2.1
    /// </summary>
    public class CardParser
    {
        /// <summary>
        /// Sentinel fields stay null until InitTrack fills them; the getters then supply the
        /// defaults, and the parse methods read the getters.
        /// </summary>
        string _track1SS;
        string _track1FS;
        string _track1ES;
        /// <summary>
        /// Only these three track-2 marker fields are ever filled by InitTrack; the track-1 and
        /// track-3 ones change only through their setters.
        /// </summary>
        string _track2SS;
        string _track2FS;
        string _track2ES;
        string _track3SS;
        string _track3FS;
        string _track3ES;
        /// <summary>
        /// Chooses which POSUNIT column InitTrack reads; InitTrack runs only in the constructors,
        /// so changing this later loads no new markers.
        /// </summary>
        public CardKindEnum CardKind
        {
            get;
            set;
        }
        /// <summary>
        /// Getter falls back to "%" when unset. The setter only takes one non-blank character.
        /// </summary>
        public string Track1SS
        {
            get 
            {
                if (string.IsNullOrEmpty(_track1SS))
                {
                    return "%";
                }
                return _track1SS; 
            }
            set 
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track1SS = value;
                }
                
            }
        }
        /// <summary>
        /// Default field separator on which ParseTrack1 splits the body into PAN, name and expiry
        /// fields.
        /// </summary>
        public string Track1FS
        {
            get
            {
                if (string.IsNullOrEmpty(_track1FS))
                {
                    return "^";
                }
                return _track1FS;
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track1FS = value;
                }
            }
        }
        /// <summary>
        /// ParseTrack1 escapes this marker with a backslash in its pattern, but puts the start
        /// marker in unescaped.
        /// </summary>
        public string Track1ES
        {
            get 
            {
                if (string.IsNullOrEmpty(_track1ES))
                {
                    return "?";
                }
                return _track1ES; 
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track1ES = value;
                }
            }
        }
        public string Track2SS
        {
            get 
            {
                if (string.IsNullOrEmpty(_track2SS))
                {
                    return ";";
                }
                return _track2SS; 
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track2SS = value;
                }
            }
        }
        /// <summary>
        /// ParseTrack2 splits on the backing field rather than this getter, so the "=" default here
        /// is not used by that parse.
        /// </summary>
        public string Track2FS
        {
            get
            {
                if (string.IsNullOrEmpty(_track2FS))
                {
                    return "=";
                }
                return _track2FS;
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track2FS = value;
                }
            }
        }
        public string Track2ES
        {
            get 
            {
                if (string.IsNullOrEmpty(_track2ES))
                {
                    return "?";
                }
                return _track2ES; 
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track2ES = value;
                }
            }
        }
        /// <summary>
        /// Track 3 defaults are the same as track 2's; ParseTrack3 uses them only to find the
        /// match.
        /// </summary>
        public string Track3SS
        {
            get
            {
                if (string.IsNullOrEmpty(_track3SS))
                {
                    return ";";
                }
                return _track3SS;
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track3SS = value;
                }
            }
        }
        public string Track3FS
        {
            get
            {
                if (string.IsNullOrEmpty(_track3FS))
                {
                    return "=";
                }
                return _track3FS;
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track3FS = value;
                }
            }
        }
        public string Track3ES
        {
            get
            {
                if (string.IsNullOrEmpty(_track3ES))
                {
                    return "?";
                }
                return _track3ES;
            }
            set
            {
                if (value != null && value.Trim().Length == 1)
                {
                    _track3ES = value;
                }
            }
        }

        /// <summary>
        /// Raw matched text including the start and end markers; "" after Clear or before a
        /// successful parse.
        /// </summary>
        string _Track1;
        public string Track1
        {
            get
            {
                return _Track1;
            }
        }
        string _Track2;
        public string Track2
        {
            get
            {
                return _Track2;
            }
        }
        string _Track3;
        public string Track3
        {
            get
            {
                return _Track3;
            }
        }
        /// <summary>
        /// Unlike the other parsed fields, PAN has a public setter; ParseTrack1 keeps an existing
        /// value unless the new one is longer.
        /// </summary>
        private string _PAN = "";
        public string PAN
        {
            get
            {
                return _PAN;
            }
            set
            {
                _PAN = value;
            }
        }
        private string _AccountHolderName = "";
        public string AccountHolderName
        {
            get
            {
                return _AccountHolderName;
            }
        }
        /// <summary>
        /// Holds the first four characters of the expiry field with their halves swapped, e.g.
        /// "2512" is stored as "1225".
        /// </summary>
        private string _ExpDate = "";
        public string ExpDate
        {
            get
            {
                return _ExpDate;
            }
        }
        private string _ServiceCode = "";
        public string ServiceCode
        {
            get
            {
                return _ServiceCode;
            }
        }

        string _DiscretionaryData;
        public string DiscretionaryData
        {
            get
            {
                return _DiscretionaryData;
            }
        }
        string _AdditionalInformation;
        public string AdditionalInformation
        {
            get
            {
                return _AdditionalInformation;
            }
        }
        string _FormatCode;
        public string FormatCode
        {
            get
            {
                return _FormatCode;
            }
        }
        
        /// <summary>
        /// Uses LoginCard, so InitTrack reads column STR5.
        /// </summary>
        public CardParser()
        {
            CardKind = CardKindEnum.LoginCard;
            // Clear runs before InitTrack; InitTrack sets only the marker fields, so the parsed
            // outputs start as "".
            Clear();

            InitTrack();

        }
        /// <summary>
        /// A CardKindEnum value outside the three handled kinds makes InitTrack throw
        /// NotImplementedException from this constructor.
        /// </summary>
        public CardParser(CardKindEnum cardKind)
        {
            CardKind = cardKind;
            Clear();

            InitTrack();

        }

        /// <summary>
        /// Resets every parsed output and raw track to "" but leaves the markers and CardKind as
        /// they are.
        /// </summary>
        public void Clear()
        {
            _AccountHolderName = "";
            _AdditionalInformation = "";
            _DiscretionaryData = "";
            _ExpDate = "";
            _FormatCode = "";
            _PAN = "";
            _ServiceCode = "";
            _Track1 = "";
            _Track2 = "";
            _Track3 = "";

        }
        public int ParseTrack1(string input)
        {
            // Pattern is the start marker, any one character, one or more characters other than
            // '?', then the end marker. For example "%B123^AB^2512101X?" matches whole, and the
            // '?' exclusion stops a match at the first '?' whatever Track1ES is.
            string fmt = Track1SS + ".[^\\?]+\\" + Track1ES;
            Match match = Regex.Match(input, fmt, RegexOptions.None);

            if (match.Success)
            {

                _Track1 = match.Value;
                // Needs at least two body characters beyond the two markers; a shorter match still
                // returns 1 with no fields set.
                if (_Track1.Length > 3)
                {
                    // Strips the first and last character (the markers) and splits on the first
                    // separator character; the example gives "B123", "AB" and "2512101X".
                    string[] instr = _Track1.Substring(1, _Track1.Length - 2).Split(Track1FS[0]);

                    if (instr.Length != 0 && instr[0].Length > 1)
                    {
                        // First character is the format code ("B" in the example); the rest is the
                        // PAN candidate ("123").
                        _FormatCode = instr[0].Substring(0, 1);
                        if (_PAN.Length < instr[0].Substring(1).Length)
                        {
                            _PAN = instr[0].Substring(1);
                        }
                        
                    }
                    // Any second field, even an empty one, is taken as the holder name.
                    if (instr.Length > 1 && instr[1].Length >= 0)
                    {
                        // A name over 32 characters gives 0, although _Track1, the format code and
                        // possibly the PAN have already been set.
                        if (instr[1].Length > 32)
                        {
                            return 0;
                        }
                        _AccountHolderName = instr[1];
                    }
                    if (instr.Length > 2 && instr[2].Length > 3)
                    {
                        if (_ExpDate != instr[2].Substring(0, 4))
                        {
                            _ExpDate = instr[2].Substring(0, 4);
                            // The example's "2512101X" gives "2512", stored as "1225".
                            _ExpDate = _ExpDate.Substring(2, 2) + _ExpDate.Substring(0, 2);
                        }
                        // Characters 4 to 6 are the service code ("101" in the example) and need
                        // at least seven characters.
                        if (instr[2].Length >= 7)
                        {
                            _ServiceCode = instr[2].Substring(4, 3);
                        }
                        if (instr[2].Length > 7)
                        {
                            // Anything after the seventh character ("X" in the example) becomes
                            // AdditionalInformation.
                            _AdditionalInformation = instr[2].Substring(7);
                        }
                    }
                }
                return 1;
            }
            else
            {
                return 0;
            }

        }

        public int ParseTrack2(string input)
        {
            // Pattern is the start marker, then digits and the characters :<=>, then the escaped
            // end marker; unlike track 1, the input is trimmed before matching.
            string fmt = Track2SS + "[0-9:<=>]+\\" + Track2ES;
            Match match = Regex.Match(input.Trim(), fmt, RegexOptions.None);
            if (match.Success)
            {
                _Track2 = match.Value;
                if (_Track2.Length > 3)
                {
                    string instr = _Track2.Substring(1, _Track2.Length - 2).Trim();
                    string[] ins = null;
                    // Tests the backing field, not the getter: if InitTrack loaded no separator,
                    // nothing is split and the whole body becomes the PAN, e.g. ";123=2512?" gives
                    // PAN "123=2512".
                    if (!string.IsNullOrEmpty(_track2FS))
                    {
                        ins=instr.Split(_track2FS[0]);

                    }
                    if (ins != null)
                    {
                        if (ins.Length != 0 && ins[0].Length > 1)
                        {
                            // Overwrites any PAN from track 1 whenever the first field has two or
                            // more characters, with no length comparison.
                            _PAN = ins[0].Trim();
                        }
                        // Expiry and service code follow the same layout as track 1; the remainder
                        // goes to DiscretionaryData instead of AdditionalInformation.
                        if (ins.Length > 1 && ins[1].Length > 3)
                        {
                            if (_ExpDate != ins[1].Substring(0, 4))
                            {
                                _ExpDate = ins[1].Substring(0, 4);
                                _ExpDate = _ExpDate.Substring(2, 2) + _ExpDate.Substring(0, 2);
                            }
                            if (ins[1].Length >= 7)
                            {
                                _ServiceCode = ins[1].Substring(4, 3).Trim();
                            }
                            if (ins[1].Length > 7)
                            {
                                _DiscretionaryData = ins[1].Substring(7).Trim();
                            }
                        }
                    }
                    else
                    {
                        _PAN = instr;
                    }
                    
                }
                // Returns 2 on any match, even when the body is too short to split.
                return 2;
            }
            else
            {
                return 0;
            }

        }
        public int ParseTrack3(string input)
        {

            string fmt = Track3SS + "[0-9:<=>]+\\" + Track3ES;

            Match match = Regex.Match(input.Trim(), fmt, RegexOptions.None);
            if (match.Success)
            {
                // Only the raw track is stored; no card fields are taken from track 3.
                _Track3 = match.Value;
                if (_Track3.Length > 3)
                {
                    string instr = _Track3.Substring(1, _Track3.Length - 2).Trim();
                    string[] ins = instr.Split(Track3FS[0]);
                }
                // Returns 3 on any match, so ParseAllTracks can tell which tracks matched.
                return 3;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// Sums the per-track results; with all three tracks found the sum is 1+2+3=6.
        /// </summary>
        public int ParseAllTracks(string input)
        {
            // A total can be ambiguous: 3 is either tracks 1 and 2 or track 3 alone.
            int parseKind=0;
            parseKind += ParseTrack1(input);
            // Runs after track 1, so its PAN, expiry and service code replace track 1's values
            // when present.
            parseKind += ParseTrack2(input);
            parseKind += ParseTrack3(input);

            if (parseKind > 6)
            {
                return parseKind * -1;
            }
            else
            {
                return parseKind;
            }
        }

        /// <summary>
        /// Checks prefixes in order; the first matching branch sets strcode to a CP code and
        /// returns clsConfig.codeval of it, e.g. a 16-digit number starting with "4" gives CP100.
        /// With no match, "" is returned and strcode is left unchanged.
        /// </summary>
        public string numtocomp(string _cardno, ref string strcode)
        {
            if (_cardno.StartsWith("4") && _cardno.Length == 16)
            {

                //		          16		LIKE '4%'	
                strcode = "CP100";
                return clsConfig.codeval("CP100");
            }
            else if (_cardno.StartsWith("5") && _cardno.Length == 16)
            {

                //		          16		LIKE '5%'	
                strcode = "CP101";
                return clsConfig.codeval("CP101");
            }
            else if (_cardno.StartsWith("37") || _cardno.StartsWith("34"))
            {
                if (_cardno.Length == 15)
                {
                    //AMERICA EXPress	15		LIKE '37%','34%'
                    strcode = "CP102";
                    return clsConfig.codeval("CP102");
                }


            }
            else if (_cardno.StartsWith("6011") && _cardno.Length == 16)
            {
                //	DISCOVERY 		16		LIKE '6011%'
                strcode = "CP103";
                return clsConfig.codeval("CP103");

            }
            else if ((_cardno.StartsWith("30") || _cardno.StartsWith("36") || _cardno.StartsWith("38") && _cardno.StartsWith("389") == false))
            {
                //	DINERS		14		LIKE '30%','36%','38%'
                strcode = "CP104";
                return clsConfig.codeval("CP104");
            }
            else if (_cardno.StartsWith("389"))
            {
                //	Carte Blanche	14		LIKE '389%'
                strcode = "CP105";
                return clsConfig.codeval("CP105");

            }
            else if (_cardno.StartsWith("18") || _cardno.StartsWith("21"))
            {
                //	JCB				15		LIKE '18%','21%'
                strcode = "CP106";
                return clsConfig.codeval("CP106");
            }

            return "";

        }


        /// <summary>
        /// The CardKind column holds a 1-based index, and STR1, STR2 and STR3 hold '|'-separated
        /// lists of start, end and field markers. For example STR5 "2" with STR1 ";|%" sets the
        /// track-2 start marker to "%".
        /// </summary>
        void InitTrack()
        {
            string strField="";
            switch (CardKind)
            {
                case CardKindEnum.LoginCard:strField= "STR5";
                    break;
                case CardKindEnum.GiftCard:
                    strField = "STR6";
                    break;
                case CardKindEnum.Other:
                    strField = "STR7";
                    break;
                default:
                    throw new NotImplementedException("Not implements");
            }
            DataTable dt = new DataTable();
            // Single quotes in the POS id are doubled so the value stays inside the SQL string
            // literal; a null id becomes "".
            clsDBProcess.DBSelect("SELECT * FROM POSUNIT WHERE UNITTYPE = 'M00' AND POS_ID='" + (clsUtil.getposid() ?? "").Replace("'", "''") + "'", dt,true,true);
            if (dt.Rows.Count > 0)
            {
                // An empty or missing index leaves the markers unset, so the getters' defaults
                // apply.
                if (!string.IsNullOrEmpty(dt.Rows[0][strField]?.ToString()))
                {
                    int intIdx = clsUtil.str2int32(dt.Rows[0][strField]?.ToString());

                    string[] track2SS = dt.Rows[0]["STR1"]?.ToString().Split('|');
                    string[] track2ES = dt.Rows[0]["STR2"]?.ToString().Split('|');
                    string[] track2FS = dt.Rows[0]["STR3"]?.ToString().Split('|');
                    // Each marker is taken only when its list has at least intIdx entries; a
                    // shorter list leaves that marker at its default.
                    if (track2SS.Length >= intIdx)
                    {
                        _track2SS = track2SS[intIdx - 1];
                    }
                    if (track2ES.Length >= intIdx)
                    {
                        _track2ES = track2ES[intIdx - 1];
                    }
                    if (track2FS.Length >= intIdx)
                    {
                        _track2FS = track2FS[intIdx - 1];
                    }
                }
                
            }
        }
    }
}
