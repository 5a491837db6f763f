/*
 * Decodes a fixed set of nineteen strings on demand by caller-supplied id. The static constructor
 * builds a character key from the executing assembly's public key token and sizes an empty cache.
 * Each ResolveString call maps the id to a slot, returns the cached string if present, otherwise
 * XORs the slot's encoded text against the key and stores the result in the cache.
 */
using System.Reflection;
using App.Trimming;

namespace App.Strings
{
    internal sealed class StringResolver
    {
        /// <summary>
        /// One char per public key token byte b, computed as b XOR (b shifted left by 4); for
        /// example, 0x12 becomes 0x12 ^ 0x120 = 0x132.
        /// </summary>
        private static readonly char[] key;
        /// <summary>
        /// One slot per decodable string, each null until its first decode.
        /// </summary>
        private static readonly string[] cache;

        static StringResolver()
        {
            byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
            char[] r = new char[token.Length];
            for (int i = 0; i < token.Length; i++)
            {
                int value = token[i] & 255;
                r[i] = (char)(value ^ value << 4);
            }
            key = r;
            // Must equal the number of switch cases (0 to 18) so every valid index has a slot.
            const int slotCount = 19;
            cache = new string[slotCount];
        }

        internal static string ResolveString(int id)
        {
            // XOR with the constant turns an id into a slot index; only ids that map to 0 through
            // 18 reach the switch, since any other index throws at the cache lookup.
            int index = id ^ 1738563163;
            string r = cache[index];
            if (r != null)
            {
                return r;
            }

            string encoded;
            switch (index)
            {
                case 0:
                    encoded = StringLiterals.Ⴍ(793764136);
                    break;
                case 1:
                    encoded = StringLiterals.Ⴍ(793764137);
                    break;
                case 2:
                    encoded = StringLiterals.Ⴍ(793764138);
                    break;
                case 3:
                    encoded = StringLiterals.Ⴍ(793764139);
                    break;
                case 4:
                    encoded = StringLiterals.Ⴍ(793764140);
                    break;
                case 5:
                    encoded = StringLiterals.Ⴍ(793764141);
                    break;
                case 6:
                    encoded = StringLiterals.Ⴍ(793764142);
                    break;
                case 7:
                    encoded = StringLiterals.Ⴍ(793764143);
                    break;
                case 8:
                    encoded = StringLiterals.Ⴍ(793764128);
                    break;
                case 9:
                    encoded = StringLiterals.Ⴍ(793764129);
                    break;
                case 10:
                    encoded = StringLiterals.Ⴍ(793764130);
                    break;
                case 11:
                    encoded = StringLiterals.Ⴍ(793764131);
                    break;
                case 12:
                    encoded = StringLiterals.Ⴍ(793764132);
                    break;
                case 13:
                    encoded = StringLiterals.Ⴍ(793764133);
                    break;
                case 14:
                    encoded = StringLiterals.Ⴍ(793764134);
                    break;
                case 15:
                    encoded = StringLiterals.Ⴍ(793764135);
                    break;
                case 16:
                    encoded = StringLiterals.Ⴍ(793764152);
                    break;
                case 17:
                    encoded = StringLiterals.Ⴍ(793764153);
                    break;
                case 18:
                    encoded = StringLiterals.Ⴍ(793764154);
                    break;
                default:
                    encoded = null;
                    break;
            }

            char[] decoded = new char[encoded.Length];
            char[] currentKey = key;
            int keyLength = currentKey.Length;
            for (int i = 0; i < decoded.Length; i++)
            {
                // The key position is offset by the raw id rather than the index, wrapping modulo
                // the key length; applying the same XOR twice restores the input.
                decoded[i] = (char)(encoded[i] ^ currentKey[(i + id) % keyLength]);
            }
            r = new string(decoded);
            // Storing before returning lets later calls with this id exit at the null check
            // without decoding.
            cache[index] = r;
            return r;
        }
    }
}
