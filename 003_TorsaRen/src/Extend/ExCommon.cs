/*
 * Returns the last 11 characters of a trimmed string when they start with '1' and are all ASCII
 * digits, otherwise null; for example " ab12345678901" gives "12345678901".
 */
using System;

namespace TorsaRen.Extend
{
    public static class ExCommon
    {
        public const int cMobileNumberLength = 11;
        public static string GetCheckedMobileNumber(string phoneNumber)
        {
            if (phoneNumber == null) return null;
            phoneNumber = phoneNumber.Trim();
            if (phoneNumber.Length < cMobileNumberLength) return null;
            phoneNumber = phoneNumber.Substring(phoneNumber.Length - cMobileNumberLength);
            if (phoneNumber[0] != '1') return null;
            foreach (char ch in phoneNumber)
            {
                if (ch < '0' || ch > '9')
                    return null;
            }
            return phoneNumber;
        }
    }
}
