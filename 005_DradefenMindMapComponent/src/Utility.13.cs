/*
 * Static checks decide which editor features the current account may use, and helpers turn
 * positive integers into letter or Roman numeral labels. Every permission check except the admin
 * one returns false at once when isHack() is true, whatever else holds. After that, rights come
 * from WebPageParameters: group membership, the sign of webPageAccountType, and for some features
 * whether IsGuestUserAccount() is true. The lowercase formatters call the uppercase ones and
 * lowercase the result. MindMapScale reads and writes the shared lastZoomValue.
 */
using System;
using System.ComponentModel;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {

        /// <summary>
        /// Grants upload only to group members or accounts whose type is above zero; type zero or
        /// below is refused and guest status is never checked.
        /// </summary>
        public static bool IsHasRightToUploadImageFile()
        {
            bool isEnable = false;

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }

            if (WebPageParameters.AccountIsGroupMember)
            {

                return true;
            }

            if (WebPageParameters.webPageAccountType > 0)
                return true;

            return isEnable;
        }

        /// <summary>
        /// Unlike upload, this refuses only a negative account type, so type zero is allowed here.
        /// </summary>
        public static bool IsHasRightToAddLocalImageFile() 
        {
            bool isEnable = false;       

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }

            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }


            if (WebPageParameters.webPageAccountType < 0)
                return isEnable;

            return true;

        }

        /// <summary>
        /// The negative and positive tests leave type zero falling through to false, so the result
        /// matches the upload rule.
        /// </summary>
        public static bool IsHasRightToSetCustomMapStyle() 
        {
            bool isEnable = false;

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }

            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }


            if (WebPageParameters.webPageAccountType < 0)
                return isEnable;

            if (WebPageParameters.webPageAccountType > 0)
            {
                return true;
            }

            return isEnable;
        }



        /// <summary>
        /// Grants for a positive account type, group membership or a guest account; the first true
        /// test wins.
        /// </summary>
        public static bool IsHasRightToSaveFullmapAsPreview() 
        {
            bool isEnable = false;

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }

            if (WebPageParameters.webPageAccountType > 0)
            {
                return true;
            }


            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }

            if (IsGuestUserAccount())
                return true;

            return isEnable;
        }


        /// <summary>
        /// Any non-negative account type, zero included, is enough here; a negative type still
        /// passes for group members or guests.
        /// </summary>
        public static bool IsHasRightToFullScreen()
        {
            bool isEnable = false;

            if (isHack()) //默认不能使用，如果是hack程序，则直接返回false
            {
                return false; 
            }

            if ( WebPageParameters.webPageAccountType >= 0 )
            {
                return true;
            }

            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }
      
            if (IsGuestUserAccount())
                return true;
            
            return isEnable;
        }



        /// <summary>
        /// Same rule as full screen: type zero or above, group membership or guest status.
        /// </summary>
        public static bool IsHasRightToSearchFromBing()
        {

            bool isEnable = false;

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }

            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }


            if (WebPageParameters.webPageAccountType >= 0)
                return true;

            if (IsGuestUserAccount())
                return true;

            return isEnable;

        }


        /// <summary>
        /// Type zero is refused unless the account is a group member or a guest.
        /// </summary>
        public static bool IsHasRightToCreateFolder()
        {

            bool isEnable = false; 

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }


            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }


            if (WebPageParameters.webPageAccountType > 0)
                return true;

            if (IsGuestUserAccount())
                return true;

            return isEnable;
        }



        /// <summary>
        /// 是否拥有给Map加密的权限
        /// </summary>
        /// <returns></returns>
        public static bool IsHasRightToEncryptMap()
        {
            bool isEnable = false;

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }

            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }


            if (WebPageParameters.webPageAccountType > 0)
            {
                return true;
            }


            // A guest is granted encryption even when the account type is zero or negative.
            if (IsGuestUserAccount())
                return true;

            return isEnable;
        }



        /// <summary>
        /// 是否具有同步Date与Duration的权限
        /// </summary>
        /// <returns></returns>
        public static bool IsHasRightToSyncDateAndDuration() 
        {
            bool isEnable = false;

            if (isHack())
            {
                return false; //默认不能使用，如果是hack程序，则直接返回false
            }


            if (WebPageParameters.AccountIsGroupMember)
            {
                return true;
            }

            if (WebPageParameters.webPageAccountType > 0)
            {
                return true;
            }


            // As with encryption, a guest passes even without a positive account type.
            if (IsGuestUserAccount())
                return true;

          
            return isEnable;
        }



        /// <summary>
        /// 是否具有Admin group of users的权限
        /// </summary>
        /// <returns></returns>
        public static bool IsHasRightToAdminGroup()
        {
            // This check skips isHack() and ignores group membership and account type; only the
            // group leader flag grants it.
            bool isEnable = false;           


            if (WebPageParameters.AccountIsGroupLeader)
            {
                return true; //团体领导拥有Admin group of users的权限
            }

            return isEnable;
       
        }


        /// <summary>
        /// 将数字转换为字母编号（类似于EXCEL列名的编号方式）
        /// </summary>
        public static string GetAlphaNumberLower(int n) //toLower----小写字母
        {
            // For example, 28 gives "ab".
            return GetAlphaNumberUpper(n).ToLower(); 
        }


        /// <summary>
        /// Builds a base-26 label with no zero digit, last letter first. For n = 28: 28 % 26 = 2
        /// gives "B", then n = (28 - 2) / 26 = 1 gives "A", so "AB". Zero or negative n returns an
        /// empty string.
        /// </summary>
        public static string GetAlphaNumberUpper(int n) //toUpper----大写字母
        {
            // aivalue is 1..26; index 0 holds "Z" for 26, so 1 maps to "A".
            string[] ch = { "Z", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y" };
            string str = string.Empty;
            int aivalue;       
            while (n > 0)
            {             
                aivalue = n % 26;
                // A remainder of zero stands for Z, that is 26. Subtracting 26 before dividing
                // stops a spare carry into the next digit, so 26 gives "Z" and not "AZ".
                if (aivalue == 0)
                    aivalue = 26;
                // Taking % 26 again maps 26 back to index 0, the "Z" slot.
                str = ch[aivalue % 26] + str;
                n = (n - aivalue) / 26;

            }
            return str;
        }



        /// <summary>
        /// 将数字转换为罗马数字编号
        /// (I-1, IV-4, V-5, IX-9, X-10, XL-40, L-50, XC-90, C-100, CD-400, D-500, CM-900, M-1000)
        /// </summary>
        public static string GetLoumaNumberLower(int n)
        {
            // For example, 14 gives "xiv".
            return GetLoumaNumberUpper(n).ToLower();

        }


        /// <summary>
        /// Greedy conversion: each value in keys, largest first, is subtracted as often as it fits.
        /// For 1994 that gives M, CM, XC, IV, so "MCMXCIV". Zero or negative n returns an empty
        /// string.
        /// </summary>
        public static string GetLoumaNumberUpper(int n)//toUpper----大写字母
        {
            int[] keys = new int[] { 1000, 900, 500, 400, 100,
     90,  50,  40,  10,  9,  5, 4,  1 };
            string[] values = new string[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            int i = 0;
            string result = string.Empty;
            while (n > 0)
            {
                
                while (n >= keys[i])
                {                  
                    n -= keys[i];
                    result += values[i];
                }
                // The last key is 1, so n reaches zero before i can pass the end of keys.
                i++;

                }
            return result;
        }



        /// <summary>
        /// MindMap的缩放比例
        /// </summary>
        public static double MindMapScale
        {
            get
            {
                // The value is passed through in both directions with no range check.
                return lastZoomValue;
            }
            set
            {
                lastZoomValue = value; 
            }
        }


        /// <summary>
        /// Holds one font name to compare against. MatchesName uses the case-sensitive string
        /// Equals, and it throws when n is null because it calls n.Equals.
        /// </summary>
        private sealed class FontNameFilter
        {
            public string name;

            public bool MatchesName(string n)
            {
                return n.Equals(name);
            }
        }

    }
}
