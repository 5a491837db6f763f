/*
 * Maps a file name to an icon type string through a table of string pairs that is built once and
 * then reused for the rest of the process. ConvertFileNameToMmapIconTy is the entry point. On its
 * first call with a non-null name it fills the static iconTypesByFileName field by calling
 * CreateIconTypesByFileName, then looks the name up. A name that is null or not in the table gets
 * one fixed fallback string rather than an exception. Every key, every value and the fallback come
 * from calls into the Resources string helpers, not from literals.
 */
using System.Collections.Generic;
using Resources;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        /// <summary>
        /// Cache shared by every caller. It stays null until the first lookup with a non-null file
        /// name, and after that it holds the same 69-entry table, which nothing here changes.
        /// </summary>
        private static Dictionary<string, string> iconTypesByFileName;

        /// <summary>
        /// Returns the icon type mapped to filename, or the fallback from the final return when
        /// there is no match. Matching uses the dictionary's default string comparer, so it is
        /// exact and case-sensitive: a name that differs from a key in letter case or by extra
        /// characters is a miss.
        /// </summary>
        public static string ConvertFileNameToMmapIconTy(string filename)
        {
            // A null name skips both the table build and the lookup, because TryGetValue would
            // throw ArgumentNullException on a null key. Control falls straight through to the
            // fallback.
            if (filename != null)
            {
                // The table is created lazily on the first non-null call. Later calls reuse the
                // cached instance instead of running the 69 Add calls again.
                if (iconTypesByFileName == null)
                {
                    iconTypesByFileName = CreateIconTypesByFileName();
                }

                string iconType;
                // TryGetValue does a single hash lookup and fills iconType only on a hit. On a
                // miss, control leaves both if blocks and reaches the fallback.
                if (iconTypesByFileName.TryGetValue(filename, out iconType))
                {
                    return iconType;
                }
            }

            // One result covers both the null case and the unknown-name case, so a caller cannot
            // tell the two apart from the return value alone.
            return StringDecoder6.DecodeString(1970815735);
        }

        /// <summary>
        /// Builds the file-name-to-icon-type table from 69 pairs, each made of one helper call for
        /// the key and one for the value. Dictionary.Add throws ArgumentException when a key is
        /// already present, so a repeated key makes this method fail, and with it the first lookup
        /// that triggers it.
        /// </summary>
        private static Dictionary<string, string> CreateIconTypesByFileName()
        {
            // The initial capacity of 69 equals the number of Add calls below, so the dictionary
            // never resizes while it is filled. Keep the two in step when pairs are added or
            // removed.
            Dictionary<string, string> iconTypes = new Dictionary<string, string>(69);
            // Only keys must be unique. Two lines may map different keys to equal values without
            // error.
            iconTypes.Add(StringDecoder5.Decode(1970815728), StringDecoder3.DecodeString(1970815631));
            iconTypes.Add(StringDecoder7.GetString(1970815629), StringDecoder6.DecodeString(1970815626));
            iconTypes.Add(StringDecoder4.Decode(1970815647), StringDecoder7.GetString(1970815734));
            iconTypes.Add(StringDecoder6.DecodeString(1970815617), StringDecoder.GetString(1970815624));
            iconTypes.Add(StringDecoder2.GetString(1200287700), StringDecoder2.GetString(1200287694));
            iconTypes.Add(StringDecoder3.DecodeString(1970815621), StringDecoder4.Decode(1970815624));
            iconTypes.Add(StringDecoder.GetString(1970815647), StringDecoder5.Decode(1970815741));
            iconTypes.Add(StringDecoder5.Decode(1970815731), StringDecoder3.DecodeString(1970815630));
            iconTypes.Add(StringDecoder7.GetString(1970815628), StringDecoder6.DecodeString(1970815629));
            iconTypes.Add(StringDecoder4.Decode(1970815646), StringDecoder7.GetString(1970815737));
            iconTypes.Add(StringDecoder.GetString(1970815646), StringDecoder.GetString(1970815627));
            iconTypes.Add(StringDecoder6.DecodeString(1970815616), StringDecoder2.GetString(1200287681));
            iconTypes.Add(StringDecoder5.Decode(1970815730), StringDecoder4.Decode(1970815627));
            iconTypes.Add(StringDecoder2.GetString(1200287703), StringDecoder5.Decode(1970815740));
            iconTypes.Add(StringDecoder7.GetString(1970815631), StringDecoder3.DecodeString(1970815729));
            iconTypes.Add(StringDecoder3.DecodeString(1970815620), StringDecoder6.DecodeString(1970815628));
            iconTypes.Add(StringDecoder4.Decode(1970815617), StringDecoder7.GetString(1970815736));
            iconTypes.Add(StringDecoder.GetString(1970815617), StringDecoder.GetString(1970815626));
            iconTypes.Add(StringDecoder6.DecodeString(1970815619), StringDecoder2.GetString(1200287680));
            iconTypes.Add(StringDecoder5.Decode(1970815733), StringDecoder4.Decode(1970815626));
            iconTypes.Add(StringDecoder2.GetString(1200287702), StringDecoder5.Decode(1970815743));
            iconTypes.Add(StringDecoder7.GetString(1970815729), StringDecoder3.DecodeString(1970815728));
            iconTypes.Add(StringDecoder3.DecodeString(1970815623), StringDecoder6.DecodeString(1970815631));
            iconTypes.Add(StringDecoder4.Decode(1970815619), StringDecoder7.GetString(1970815739));
            iconTypes.Add(StringDecoder.GetString(1970815616), StringDecoder.GetString(1970815629));
            iconTypes.Add(StringDecoder6.DecodeString(1970815621), StringDecoder2.GetString(1200287683));
            iconTypes.Add(StringDecoder5.Decode(1970815732), StringDecoder4.Decode(1970815629));
            iconTypes.Add(StringDecoder2.GetString(1200287689), StringDecoder5.Decode(1970815742));
            iconTypes.Add(StringDecoder7.GetString(1970815728), StringDecoder3.DecodeString(1970815731));
            iconTypes.Add(StringDecoder3.DecodeString(1970815622), StringDecoder6.DecodeString(1970815630));
            iconTypes.Add(StringDecoder4.Decode(1970815618), StringDecoder7.GetString(1970815738));
            iconTypes.Add(StringDecoder.GetString(1970815619), StringDecoder.GetString(1970815628));
            iconTypes.Add(StringDecoder6.DecodeString(1970815620), StringDecoder2.GetString(1200287682));
            iconTypes.Add(StringDecoder5.Decode(1970815735), StringDecoder4.Decode(1970815628));
            iconTypes.Add(StringDecoder2.GetString(1200287688), StringDecoder5.Decode(1970815713));
            iconTypes.Add(StringDecoder7.GetString(1970815731), StringDecoder3.DecodeString(1970815730));
            iconTypes.Add(StringDecoder3.DecodeString(1970815625), StringDecoder6.DecodeString(1970815729));
            iconTypes.Add(StringDecoder4.Decode(1970815621), StringDecoder7.GetString(1970815741));
            iconTypes.Add(StringDecoder.GetString(1970815618), StringDecoder.GetString(1970815631));
            iconTypes.Add(StringDecoder6.DecodeString(1970815623), StringDecoder2.GetString(1200287685));
            iconTypes.Add(StringDecoder5.Decode(1970815734), StringDecoder4.Decode(1970815631));
            iconTypes.Add(StringDecoder2.GetString(1200287691), StringDecoder5.Decode(1970815712));
            iconTypes.Add(StringDecoder7.GetString(1970815730), StringDecoder3.DecodeString(1970815733));
            iconTypes.Add(StringDecoder3.DecodeString(1970815624), StringDecoder6.DecodeString(1970815728));
            iconTypes.Add(StringDecoder4.Decode(1970815620), StringDecoder7.GetString(1970815740));
            iconTypes.Add(StringDecoder.GetString(1970815621), StringDecoder.GetString(1970815630));
            iconTypes.Add(StringDecoder6.DecodeString(1970815622), StringDecoder2.GetString(1200287684));
            iconTypes.Add(StringDecoder5.Decode(1970815737), StringDecoder4.Decode(1970815630));
            iconTypes.Add(StringDecoder2.GetString(1200287690), StringDecoder5.Decode(1970815715));
            iconTypes.Add(StringDecoder7.GetString(1970815733), StringDecoder3.DecodeString(1970815732));
            iconTypes.Add(StringDecoder3.DecodeString(1970815627), StringDecoder6.DecodeString(1970815731));
            iconTypes.Add(StringDecoder4.Decode(1970815623), StringDecoder7.GetString(1970815742));
            iconTypes.Add(StringDecoder.GetString(1970815620), StringDecoder.GetString(1970815729));
            iconTypes.Add(StringDecoder6.DecodeString(1970815625), StringDecoder2.GetString(1200287687));
            iconTypes.Add(StringDecoder5.Decode(1970815736), StringDecoder5.Decode(1970815714));
            iconTypes.Add(StringDecoder2.GetString(1200287693), StringDecoder6.DecodeString(1970815733));
            iconTypes.Add(StringDecoder7.GetString(1970815732), StringDecoder.GetString(1970815728));
            iconTypes.Add(StringDecoder3.DecodeString(1970815626), StringDecoder4.Decode(1970815728));
            iconTypes.Add(StringDecoder4.Decode(1970815622), StringDecoder3.DecodeString(1970815735));
            iconTypes.Add(StringDecoder.GetString(1970815623), StringDecoder7.GetString(1970815713));
            iconTypes.Add(StringDecoder6.DecodeString(1970815624), StringDecoder2.GetString(1200287686));
            iconTypes.Add(StringDecoder5.Decode(1970815739), StringDecoder5.Decode(1970815717));
            iconTypes.Add(StringDecoder2.GetString(1200287692), StringDecoder6.DecodeString(1970815732));
            iconTypes.Add(StringDecoder7.GetString(1970815735), StringDecoder.GetString(1970815731));
            iconTypes.Add(StringDecoder3.DecodeString(1970815629), StringDecoder4.Decode(1970815731));
            iconTypes.Add(StringDecoder4.Decode(1970815625), StringDecoder3.DecodeString(1970815734));
            iconTypes.Add(StringDecoder.GetString(1970815622), StringDecoder7.GetString(1970815712));
            iconTypes.Add(StringDecoder6.DecodeString(1970815627), StringDecoder2.GetString(1200287672));
            iconTypes.Add(StringDecoder5.Decode(1970815738), StringDecoder5.Decode(1970815716));
            // The finished table is returned rather than stored here, and the caller assigns it to
            // the static cache.
            return iconTypes;
        }
    }
}
