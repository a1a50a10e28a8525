/*
 * Validates a 17-character product key made of three five-character groups, and unpacks the
 * feature flags, company name, user count and product level it carries. Each character is a
 * base-36 digit (0-9, A-Z) that the lookup methods convert through a five-character intermediate
 * code. IsValidKey reads a digit from the third group into nRandom and checks the last character
 * against a check digit summed over the other fourteen. Only after both checks pass does it call
 * CheckModules. CheckModules and its Read helpers subtract nRandom modulo 36 from each character
 * and write the results into the public fields, so nRandom must be set before they run.
 */
using System;

namespace ALVERO.Briravel.MelroLor
{
	/// <summary>
	/// Summary description for ProductIdRules.
	/// </summary>
	public class ProductIdRules
	{
		public ProductIdRules()
		{
		}
        #region members
        /// <summary>
        /// Offset read from the fourth character of the third key group by IsValidKey. Every Read
        /// helper decodes with it, so calling CheckModules on its own uses whatever value the last
        /// IsValidKey call left, or 0 before any call.
        /// </summary>
        private int nRandom = 0;
        /// <summary>
        /// Feature flags filled by the ReadFeatureGroup methods from the bits of decoded key
        /// characters. They are assigned only when a key passes validation; otherwise they keep
        /// their defaults or the values from an earlier key.
        /// </summary>
        public bool HasSecurity = false;
        public bool HasExpense = false;
        public bool HasLeased = false;
        public bool HasAP = false;
        public bool HasCheckBox5 = false;
        public bool HasCurrency = false;
        public bool HasConstruction = false;
        public bool HasBarCode = false;
        public bool HasCipBudget = false;
        public bool HasState = false;
        public bool HasGl = false;
        public bool Has445 = false;
        public bool HasUnits = false;
        public bool HasCheckBox12 = false;
        public bool HasCheckBox11 = false;
        /// <summary>
        /// Set by CheckModules to the raw third character of the third group, which is not passed
        /// through Decode.
        /// </summary>
        public string productLevel = "A";
        /// <summary>
        /// User count decoded by ReadUserCount from two characters joined as decimal text, so a
        /// successful parse gives 0 to 99.
        /// </summary>
        public int nUsers = 0;
        /// <summary>
        /// Receives six decoded characters appended in key order by CheckModules. It is cleared at
        /// the start of each CheckModules call so letters from a previous key do not carry over.
        /// </summary>
        public string CompanyName = "";

        /// <summary>
        /// Last key passed to the single-string IsValidKey, stored before any check, so it also
        /// holds keys that fail.
        /// </summary>
        public string sProductID;

        #endregion

        #region methods
        /// <summary>
        /// Returns a value from 0 to 8, because Random.Next(9) excludes its upper bound.
        /// </summary>
        public int GetRandomKey()
        {
            Random iRand = new Random();
            int iResult = iRand.Next(9);
            return iResult;
        }
        /// <summary>
        /// Adds the offset and wraps once past 35 by subtracting 36, which keeps the result in
        /// 0..35 when tnKey is 0..35 and tnRandom is 0..9; for example Encode(30, 7) gives 37,
        /// wrapped to 1.
        /// </summary>
        public int Encode(int tnKey, int tnRandom)
        {
            int lnEncoded = 0;

            lnEncoded = tnKey + tnRandom;
            if (lnEncoded > 35)
            {
                lnEncoded = lnEncoded - 36;
            }
            return lnEncoded;
        }
        /// <summary>
        /// Inverse of Encode: subtracts the offset and adds 36 once if the result is negative, so
        /// Decode(1, 7) gives -6, wrapped to 30. An unknown character's value 99 stays above 35
        /// after decoding and later maps to a sentinel in IntToKey.
        /// </summary>
        public int Decode(int tnKey, int tnRandom)
        {
            int lnDecoded = 0;

            lnDecoded = tnKey - tnRandom;
            if (lnDecoded < 0)
            {
                lnDecoded = lnDecoded + 36;
            }
            return lnDecoded;
        }

        /// <summary>
        /// Maps the five-character codes to 0..35: the binary strings 00000 to 11111 give 0 to 31,
        /// and the four repeated-letter codes WWWWW to ZZZZZ give 32 to 35. Matching is exact and
        /// case-sensitive, and anything else, including the '&amp;' that CharToKey returns for an
        /// unknown character, gives 99.
        /// </summary>
        public int KeyToInt(string tcKey)
        {
            int liResult = 0;
            switch (tcKey)
            {
                case "00000":
                    liResult = 0;
                    break;
                case "00001":
                    liResult = 1;
                    break;
                case "00010":
                    liResult = 2;
                    break;
                case "00011":
                    liResult = 3;
                    break;
                case "00100":
                    liResult = 4;
                    break;
                case "00101":
                    liResult = 5;
                    break;
                case "00110":
                    liResult = 6;
                    break;
                case "00111":
                    liResult = 7;
                    break;
                case "01000":
                    liResult = 8;
                    break;
                case "01001":
                    liResult = 9;
                    break;
                case "01010":
                    liResult = 10;
                    break;
                case "01011":
                    liResult = 11;
                    break;
                case "01100":
                    liResult = 12;
                    break;
                case "01101":
                    liResult = 13;
                    break;
                case "01110":
                    liResult = 14;
                    break;
                case "01111":
                    liResult = 15;
                    break;
                case "10000":
                    liResult = 16;
                    break;
                case "10001":
                    liResult = 17;
                    break;
                case "10010":
                    liResult = 18;
                    break;
                case "10011":
                    liResult = 19;
                    break;
                case "10100":
                    liResult = 20;
                    break;
                case "10101":
                    liResult = 21;
                    break;
                case "10110":
                    liResult = 22;
                    break;
                case "10111":
                    liResult = 23;
                    break;
                case "11000":
                    liResult = 24;
                    break;
                case "11001":
                    liResult = 25;
                    break;
                case "11010":
                    liResult = 26;
                    break;
                case "11011":
                    liResult = 27;
                    break;
                case "11100":
                    liResult = 28;
                    break;
                case "11101":
                    liResult = 29;
                    break;
                case "11110":
                    liResult = 30;
                    break;
                case "11111":
                    liResult = 31;
                    break;
                case "WWWWW":
                    liResult = 32;
                    break;
                case "XXXXX":
                    liResult = 33;
                    break;
                case "YYYYY":
                    liResult = 34;
                    break;
                case "ZZZZZ":
                    liResult = 35;
                    break;
                default:
                    liResult = 99;
                    break;
            }
            return liResult;
        }

        /// <summary>
        /// Inverse of KeyToInt for 0..35; any other value, such as a decoded 99, becomes '#'.
        /// </summary>
        public string IntToKey(int tnKey)
        {
            string lcResult = "";
            switch (tnKey)
            {
                case 0:
                    lcResult = "00000";
                    break;
                case 1:
                    lcResult = "00001";
                    break;
                case 2:
                    lcResult = "00010";
                    break;
                case 3:
                    lcResult = "00011";
                    break;
                case 4:
                    lcResult = "00100";
                    break;
                case 5:
                    lcResult = "00101";
                    break;
                case 6:
                    lcResult = "00110";
                    break;
                case 7:
                    lcResult = "00111";
                    break;
                case 8:
                    lcResult = "01000";
                    break;
                case 9:
                    lcResult = "01001";
                    break;
                case 10:
                    lcResult = "01010";
                    break;
                case 11:
                    lcResult = "01011";
                    break;
                case 12:
                    lcResult = "01100";
                    break;
                case 13:
                    lcResult = "01101";
                    break;
                case 14:
                    lcResult = "01110";
                    break;
                case 15:
                    lcResult = "01111";
                    break;
                case 16:
                    lcResult = "10000";
                    break;
                case 17:
                    lcResult = "10001";
                    break;
                case 18:
                    lcResult = "10010";
                    break;
                case 19:
                    lcResult = "10011";
                    break;
                case 20:
                    lcResult = "10100";
                    break;
                case 21:
                    lcResult = "10101";
                    break;
                case 22:
                    lcResult = "10110";
                    break;
                case 23:
                    lcResult = "10111";
                    break;
                case 24:
                    lcResult = "11000";
                    break;
                case 25:
                    lcResult = "11001";
                    break;
                case 26:
                    lcResult = "11010";
                    break;
                case 27:
                    lcResult = "11011";
                    break;
                case 28:
                    lcResult = "11100";
                    break;
                case 29:
                    lcResult = "11101";
                    break;
                case 30:
                    lcResult = "11110";
                    break;
                case 31:
                    lcResult = "11111";
                    break;
                case 32:
                    lcResult = "WWWWW";
                    break;
                case 33:
                    lcResult = "XXXXX";
                    break;
                case 34:
                    lcResult = "YYYYY";
                    break;
                case 35:
                    lcResult = "ZZZZZ";
                    break;
                default:
                    lcResult = "#";
                    break;
            }
            return lcResult;
        }

        /// <summary>
        /// Turns a five-character code into its base-36 digit: binary codes 0 to 31 become 0-9 and
        /// then A-V, and WWWWW to ZZZZZ become W to Z. Unknown codes, including the '#' from
        /// IntToKey, give '%'.
        /// </summary>
        public string KeyToChar(string tcKey)
        {
            string lcResult = "";
            switch (tcKey)
            {
                case "00000":
                    lcResult = "0";
                    break;
                case "00001":
                    lcResult = "1";
                    break;
                case "00010":
                    lcResult = "2";
                    break;
                case "00011":
                    lcResult = "3";
                    break;
                case "00100":
                    lcResult = "4";
                    break;
                case "00101":
                    lcResult = "5";
                    break;
                case "00110":
                    lcResult = "6";
                    break;
                case "00111":
                    lcResult = "7";
                    break;
                case "01000":
                    lcResult = "8";
                    break;
                case "01001":
                    lcResult = "9";
                    break;
                case "01010":
                    lcResult = "A";
                    break;
                case "01011":
                    lcResult = "B";
                    break;
                case "01100":
                    lcResult = "C";
                    break;
                case "01101":
                    lcResult = "D";
                    break;
                case "01110":
                    lcResult = "E";
                    break;
                case "01111":
                    lcResult = "F";
                    break;
                case "10000":
                    lcResult = "G";
                    break;
                case "10001":
                    lcResult = "H";
                    break;
                case "10010":
                    lcResult = "I";
                    break;
                case "10011":
                    lcResult = "J";
                    break;
                case "10100":
                    lcResult = "K";
                    break;
                case "10101":
                    lcResult = "L";
                    break;
                case "10110":
                    lcResult = "M";
                    break;
                case "10111":
                    lcResult = "N";
                    break;
                case "11000":
                    lcResult = "O";
                    break;
                case "11001":
                    lcResult = "P";
                    break;
                case "11010":
                    lcResult = "Q";
                    break;
                case "11011":
                    lcResult = "R";
                    break;
                case "11100":
                    lcResult = "S";
                    break;
                case "11101":
                    lcResult = "T";
                    break;
                case "11110":
                    lcResult = "U";
                    break;
                case "11111":
                    lcResult = "V";
                    break;
                case "WWWWW":
                    lcResult = "W";
                    break;
                case "XXXXX":
                    lcResult = "X";
                    break;
                case "YYYYY":
                    lcResult = "Y";
                    break;
                case "ZZZZZ":
                    lcResult = "Z";
                    break;
                default:
                    lcResult = "%";
                    break;
            }
            return lcResult;
        }
        /// <summary>
        /// Inverse of KeyToChar. Only the single uppercase characters 0-9 and A-Z match, so
        /// lowercase letters, separators or longer strings give '&amp;'.
        /// </summary>
        public string CharToKey(string tcKey)
        {
            string lcResult = "";
            switch (tcKey)
            {
                case "0":
                    lcResult = "00000";
                    break;
                case "1":
                    lcResult = "00001";
                    break;
                case "2":
                    lcResult = "00010";
                    break;
                case "3":
                    lcResult = "00011";
                    break;
                case "4":
                    lcResult = "00100";
                    break;
                case "5":
                    lcResult = "00101";
                    break;
                case "6":
                    lcResult = "00110";
                    break;
                case "7":
                    lcResult = "00111";
                    break;
                case "8":
                    lcResult = "01000";
                    break;
                case "9":
                    lcResult = "01001";
                    break;
                case "A":
                    lcResult = "01010";
                    break;
                case "B":
                    lcResult = "01011";
                    break;
                case "C":
                    lcResult = "01100";
                    break;
                case "D":
                    lcResult = "01101";
                    break;
                case "E":
                    lcResult = "01110";
                    break;
                case "F":
                    lcResult = "01111";
                    break;
                case "G":
                    lcResult = "10000";
                    break;
                case "H":
                    lcResult = "10001";
                    break;
                case "I":
                    lcResult = "10010";
                    break;
                case "J":
                    lcResult = "10011";
                    break;
                case "K":
                    lcResult = "10100";
                    break;
                case "L":
                    lcResult = "10101";
                    break;
                case "M":
                    lcResult = "10110";
                    break;
                case "N":
                    lcResult = "10111";
                    break;
                case "O":
                    lcResult = "11000";
                    break;
                case "P":
                    lcResult = "11001";
                    break;
                case "Q":
                    lcResult = "11010";
                    break;
                case "R":
                    lcResult = "11011";
                    break;
                case "S":
                    lcResult = "11100";
                    break;
                case "T":
                    lcResult = "11101";
                    break;
                case "U":
                    lcResult = "11110";
                    break;
                case "V":
                    lcResult = "11111";
                    break;
                case "W":
                    lcResult = "WWWWW";
                    break;
                case "X":
                    lcResult = "XXXXX";
                    break;
                case "Y":
                    lcResult = "YYYYY";
                    break;
                case "Z":
                    lcResult = "ZZZZZ";
                    break;
                default:
                    lcResult = "&";
                    break;
            }
            return lcResult;
        }

        /// <summary>
        /// Gives the base-36 value of one character by chaining CharToKey and KeyToInt; for example
        /// "K" gives "10100" and then 20, and unmatched characters give 99.
        /// </summary>
        public int CharToInt(string tcKey)
        {
            string lcKey = CharToKey(tcKey);
            return KeyToInt(lcKey);
        }
        /// <summary>
        /// Reverse of CharToInt: 20 gives "10100" and then "K", while values outside 0..35 give "#"
        /// and then "%".
        /// </summary>
        public string IntToChar(int tnInt)
        {
            string lcInt = IntToKey(tnInt);
            return KeyToChar(lcInt);
        }
        /// <summary>
        /// True only for exactly "1", so a '0', a letter from WWWWW to ZZZZZ, or '#' all read as
        /// unchecked.
        /// </summary>
        public bool BitToChk(string tcKey)
        {
            if (tcKey == "1")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counterpart of BitToChk that produces "1" for checked and "0" otherwise.
        /// </summary>
        public string ChkToBit(bool tlChecked)
        {
            if (tlChecked)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// Splits a 17-character key at offsets 0, 6 and 12, so the characters at positions 5 and
        /// 11 act as separators and are never checked. The groups are uppercased here before
        /// validation. A key of any other length returns false without touching the flags or
        /// nRandom.
        /// </summary>
        public bool IsValidKey(string tcProductID)
        {
            sProductID = tcProductID;
            bool llResult = false;
            if (tcProductID.Length == 17)
            {
                string ProdID1 = tcProductID.Substring(0, 5).ToUpper();
                string ProdID2 = tcProductID.Substring(6, 5).ToUpper();
                string ProdID3 = tcProductID.Substring(12, 5).ToUpper();
                llResult = IsValidKey(ProdID1, ProdID2, ProdID3);
            }
            else
            {
            }
            return llResult;
        }
        /// <summary>
        /// Runs three checks in order, each only if the previous one passed. First, the fourth
        /// character of the third group must parse as a digit into nRandom. Second, all groups must
        /// be five characters after trimming. Third, the fifth character of the third group must
        /// match GenerateCheckDigit. Only then does CheckModules overwrite the public fields. This
        /// overload does not uppercase, so lowercase letters count as unknown characters.
        /// </summary>
        public bool IsValidKey(string tcProdID1, string tcProdID2, string tcProdID3)
        {
            bool llResult = false;

            try
            {
                // Convert.ToInt16 on one character accepts only a digit, so nRandom ends up 0..9.
                // A letter throws FormatException and a third group shorter than four characters
                // throws ArgumentOutOfRangeException, and the empty catch turns both into a failed
                // key. nRandom is assigned even if a later check fails.
                nRandom = Convert.ToInt16(tcProdID3.Substring(3, 1));
                llResult = true;
            }
            catch
            {
            }
            if (llResult)
            {
                // Because of Trim, leading or trailing spaces shorten a group and fail it. A
                // trimmed length of 5 also means each group is at least five characters, which the
                // fixed Substring offsets in GenerateCheckDigit and CheckModules rely on.
                if (tcProdID1.Trim().Length.Equals(5) && tcProdID2.Trim().Length.Equals(5) && tcProdID3.Trim().Length.Equals(5))
                {
                }
                else
                {
                    llResult = false;
                }
            }
            if (llResult)
            {
                //Check key digits
                string lcGenDigit = GenerateCheckDigit(tcProdID1, tcProdID2, tcProdID3);
                // The generated check digit is a single decimal digit, so a letter in this
                // position never matches.
                string lcActDigit = tcProdID3.Substring(4, 1);
                bool llOK = lcGenDigit.Equals(lcActDigit);
                if (llOK)
                {
                }
                else
                {
                    llResult = false;
                }
            }
            if (llResult)
            {
                // Runs only after the check digit matched, with nRandom already set from this key.
                CheckModules(tcProdID1, tcProdID2, tcProdID3);
            }
            return llResult;
        }
        /// <summary>
        /// Sums the base-36 values of the fourteen characters before the check digit and keeps the
        /// last decimal digit of the total; for example a total of 127 becomes "127" and yields
        /// "7". An unknown character adds 99 to the total.
        /// </summary>
        public string GenerateCheckDigit(string tcProdID1, string tcProdID2, string tcProdID3)
        {
            int lnTotal = 0;
            lnTotal += CharToInt(tcProdID1.Substring(0, 1));
            lnTotal += CharToInt(tcProdID1.Substring(1, 1));
            lnTotal += CharToInt(tcProdID1.Substring(2, 1));
            lnTotal += CharToInt(tcProdID1.Substring(3, 1));
            lnTotal += CharToInt(tcProdID1.Substring(4, 1));

            lnTotal += CharToInt(tcProdID2.Substring(0, 1));
            lnTotal += CharToInt(tcProdID2.Substring(1, 1));
            lnTotal += CharToInt(tcProdID2.Substring(2, 1));
            lnTotal += CharToInt(tcProdID2.Substring(3, 1));
            lnTotal += CharToInt(tcProdID2.Substring(4, 1));

            lnTotal += CharToInt(tcProdID3.Substring(0, 1));
            lnTotal += CharToInt(tcProdID3.Substring(1, 1));
            lnTotal += CharToInt(tcProdID3.Substring(2, 1));
            lnTotal += CharToInt(tcProdID3.Substring(3, 1));

            // The total is never negative, so its string has no sign.
            string lcTotal = lnTotal.ToString();

            // Taking the substring from Length - 1 keeps the units digit of the total.
            string lcResult = lcTotal.Substring(lcTotal.Length - 1, 1);

            return lcResult;
        }

        /// <summary>
        /// Reads fields from fixed positions. Group 1 positions 1 and 3 and group 2 position 2 hold
        /// feature groups. Six positions spread over groups 1 and 2 hold company letters, appended
        /// in call order, so reordering these calls changes CompanyName. The first two characters
        /// of group 3 hold the user count, and position 2 of group 3 holds the product level. Group
        /// 1 position 0 feeds only the check digit.
        /// </summary>
        public void CheckModules(string tcProdID1, string tcProdID2, string tcProdID3)
        {
            CompanyName = "";
            ReadFeatureGroup1(tcProdID1.Substring(1, 1));
            ReadCompanyLetter(tcProdID1.Substring(2, 1));
            ReadFeatureGroup2(tcProdID1.Substring(3, 1));
            ReadCompanyLetter(tcProdID1.Substring(4, 1));
            ReadCompanyLetter(tcProdID2.Substring(0, 1));
            ReadCompanyLetter(tcProdID2.Substring(1, 1));
            ReadFeatureGroup3(tcProdID2.Substring(2, 1));
            ReadCompanyLetter(tcProdID2.Substring(3, 1));
            ReadCompanyLetter(tcProdID2.Substring(4, 1));
            ReadUserCount(tcProdID3.Substring(0, 2));
            // Taken as-is, so productLevel can be any character, including lowercase when the
            // three-argument overload is called directly.
            productLevel = tcProdID3.Substring(2, 1);
        }

        /// <summary>
        /// Decodes one character to 0..35 and spreads its five-character code over five flags,
        /// first character first. For example "M" with nRandom 3 gives 22, then 19, then "10011",
        /// setting HasSecurity, HasAP and HasCheckBox5 and clearing HasExpense and HasLeased.
        /// Decoded values 32 to 35 give WWWWW to ZZZZZ and clear all five flags.
        /// </summary>
        private void ReadFeatureGroup1(string tcGroupKey)
        {
            int liKey = CharToInt(tcGroupKey);
            liKey = Decode(liKey, nRandom);
            string lcKey = IntToKey(liKey);

            HasSecurity = BitToChk(lcKey.Substring(0, 1));
            HasExpense = BitToChk(lcKey.Substring(1, 1));
            HasLeased = BitToChk(lcKey.Substring(2, 1));
            HasAP = BitToChk(lcKey.Substring(3, 1));
            HasCheckBox5 = BitToChk(lcKey.Substring(4, 1));
        }
        /// <summary>
        /// Same decoding as ReadFeatureGroup1, feeding the currency, construction, bar code, CIP
        /// budget and state flags in that order.
        /// </summary>
        private void ReadFeatureGroup2(string tcGroupKey)
        {
            int liKey = CharToInt(tcGroupKey);
            liKey = Decode(liKey, nRandom);
            string lcKey = IntToKey(liKey);

            HasCurrency = BitToChk(lcKey.Substring(0, 1));
            HasConstruction = BitToChk(lcKey.Substring(1, 1));
            HasBarCode = BitToChk(lcKey.Substring(2, 1));
            HasCipBudget = BitToChk(lcKey.Substring(3, 1));
            HasState = BitToChk(lcKey.Substring(4, 1));
        }

        /// <summary>
        /// Same decoding again, feeding HasGl, Has445, HasUnits, HasCheckBox12 and HasCheckBox11 in
        /// that order.
        /// </summary>
        private void ReadFeatureGroup3(string tcGroupKey)
        {
            int liKey = CharToInt(tcGroupKey);
            liKey = Decode(liKey, nRandom);
            string lcKey = IntToKey(liKey);

            HasGl = BitToChk(lcKey.Substring(0, 1));
            Has445 = BitToChk(lcKey.Substring(1, 1));
            HasUnits = BitToChk(lcKey.Substring(2, 1));
            HasCheckBox12 = BitToChk(lcKey.Substring(3, 1));
            HasCheckBox11 = BitToChk(lcKey.Substring(4, 1));
        }

        /// <summary>
        /// Decodes one character and appends its base-36 digit, so CompanyName holds uppercase
        /// letters and digits; a decoded value outside 0..35 appends '%'.
        /// </summary>
        private void ReadCompanyLetter(string tcChar)
        {
            int liKey = CharToInt(tcChar);
            liKey = Decode(liKey, nRandom);
            CompanyName += IntToChar(liKey);
        }
        /// <summary>
        /// Decodes each of the two characters separately with the same nRandom and joins them as
        /// text, so decoded "2" and "5" give "25" and then 25.
        /// </summary>
        private void ReadUserCount(string tcUserString)
        {
            int lnNum1 = CharToInt(tcUserString.Substring(0, 1));
            lnNum1 = Decode(lnNum1, nRandom);
            string lcNum1 = IntToChar(lnNum1);
            int lnNum2 = CharToInt(tcUserString.Substring(1, 1));
            lnNum2 = Decode(lnNum2, nRandom);
            string lcNum2 = IntToChar(lnNum2);
            string lcNums = lcNum1 + lcNum2;
            // Convert.ToInt16 throws FormatException if either decoded character is a letter or
            // '%', and neither this method nor IsValidKey catches it here.
            nUsers = Convert.ToInt16(lcNums);
        }
        #endregion
    }
}
