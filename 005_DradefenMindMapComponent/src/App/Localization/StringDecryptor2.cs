/*
 * Turns an integer id into a string by XOR-ing a stored text against a key built from the
 * executing assembly's public key token, and caches each result. The static constructor builds the
 * key and one cache slot for each of the 291 table entries. DecryptString then unmasks the id,
 * returns a cached string if there is one, and otherwise picks the stored text from its switch,
 * XORs it with the key and caches it. The runtime runs the static constructor before the first
 * call, so key and cache are always set when DecryptString reads them.
 */
using System.Reflection;

namespace App.Localization
{
	/// <summary>
	/// Holds only static state and one lookup method. Callers pass masked ids, never raw table
	/// indices.
	/// </summary>
	internal sealed class StringDecryptor2
	{
		/// <summary>
		/// The per-character XOR key. Its length equals the public key token's length, and all
		/// positions wrap around it with a modulo.
		/// </summary>
		private static readonly char[] key;

		/// <summary>
		/// Holds at most one result per table index, filled lazily. Its length of 291 matches cases
		/// 0 to 290, so an unmasked index outside that range throws IndexOutOfRangeException on the
		/// first lookup.
		/// </summary>
		private static readonly string[] cache;

		/// <summary>
		/// Expects the id a caller was given for an entry, meaning the index XOR-ed with the same
		/// constant used on the next line. A later call for the same id returns the same string
		/// instance from the cache.
		/// </summary>
		internal static string DecryptString(int id)
		{
			// XOR with the constant is its own inverse, so this recovers the table index. For
			// example, id 1193858457 gives index 0, and id 1193858456 gives index 1.
			int num = id ^ 1193858457;
			// A null slot means the entry has not been built yet. Every built result is non-null,
			// so each entry is computed at most once per process, barring concurrent first calls.
			if (cache[num] != null)
			{
				return cache[num];
			}
			string text;
			// Each case is the stored, still-masked form of one entry. Literals that look readable
			// also pass through the XOR below, so the returned text differs from the literal as
			// written.
			switch (num)
			{
			// Reaching this branch needs an index the cache lookup already accepted, and cases
			// cover all of 0 to 290. The null it assigns would make ToCharArray throw.
			default:
				text = null;
				break;
			case 0:
				text = "Login_ExceedTryNum";
				break;
			case 1:
				text = "\u0C45";
				break;
			case 2:
				text = "";
				break;
			case 3:
				text = "";
				break;
			case 4:
				text = "";
				break;
			case 5:
				text = "";
				break;
			case 6:
				text = "݁༾ໍࡅоӴࢬڑݜ༣";
				break;
			case 7:
				text = "ੴ¼˷Έߦ";
				break;
			case 8:
				text = "ௗ";
				break;
			case 9:
				text = "";
				break;
			case 10:
				text = "\u0B5B\u0A58®";
				break;
			case 11:
				text = "";
				break;
			case 12:
				text = "ࢸڜ";
				break;
			case 13:
				text = "ཝ\u0B59੍";
				break;
			case 14:
				text = "";
				break;
			case 15:
				text = "";
				break;
			case 16:
				text = "/Images/unknown.png";
				break;
			case 17:
				text = "";
				break;
			case 18:
				text = "рӫࣦ";
				break;
			case 19:
				text = "ա\u0B98࣑";
				break;
			case 20:
				text = "櫝喘ࠧ膮貊ࣺ涟哗";
				break;
			case 21:
				text = "Ҹࢦڋݝ";
				break;
			case 22:
				text = "asmx";
				break;
			case 23:
				text = "";
				break;
			case 24:
				text = "";
				break;
			case 25:
				text = "";
				break;
			case 26:
				text = "";
				break;
			case 27:
				text = "";
				break;
			case 28:
				text = "hourglass";
				break;
			case 29:
				text = "";
				break;
			case 30:
				text = "";
				break;
			case 31:
				text = "";
				break;
			case 32:
				text = "";
				break;
			case 33:
				text = "";
				break;
			case 34:
				text = "pt";
				break;
			case 35:
				text = "";
				break;
			case 36:
				text = "";
				break;
			case 37:
				text = "샒숁별";
				break;
			case 38:
				text = "";
				break;
			case 39:
				text = "";
				break;
			case 40:
				text = "";
				break;
			case 41:
				text = "flagorange";
				break;
			case 42:
				text = "ڜݝ༮";
				break;
			case 43:
				text = "urn:mindjet:Marker6";
				break;
			case 44:
				text = "";
				break;
			case 45:
				text = "݄༩ຒ";
				break;
			case 46:
				text = "";
				break;
			case 47:
				text = "";
				break;
			case 48:
				text = "";
				break;
			case 49:
				text = "urn:mindjet:PadlockLocked";
				break;
			case 50:
				text = "ژݗ༳ຏ࠽";
				break;
			case 51:
				text = "ࢶڄ༹݊\u0E8B";
				break;
			case 52:
				text = "";
				break;
			case 53:
				text = "";
				break;
			case 54:
				text = "";
				break;
			case 55:
				text = "";
				break;
			case 56:
				text = "{0}{5}&PortalID={1}&ModuleId={2}&UserID={3}&Password={4}&UserEmail={6}";
				break;
			case 57:
				text = "";
				break;
			case 58:
				text = "";
				break;
			case 59:
				text = "";
				break;
			case 60:
				text = "ඛ";
				break;
			case 61:
				text = "";
				break;
			case 62:
				text = "Images/MarkerIcons/key.png";
				break;
			case 63:
				text = "\u0D99";
				break;
			case 64:
				text = "arrowright";
				break;
			case 65:
				text = "";
				break;
			case 66:
				text = "";
				break;
			case 67:
				text = "";
				break;
			case 68:
				text = "䜈嚍鸯穅";
				break;
			case 69:
				text = "CurrentUploadSize";
				break;
			case 70:
				text = "urn:mindjet:Fax";
				break;
			case 71:
				text = "ඍ";
				break;
			case 72:
				text = "";
				break;
			case 73:
				text = "";
				break;
			case 74:
				text = "";
				break;
			case 75:
				text = "Login_Recover_Succ";
				break;
			case 76:
				text = "";
				break;
			case 77:
				text = "";
				break;
			case 78:
				text = "";
				break;
			case 79:
				text = "";
				break;
			case 80:
				text = "美食烹飪";
				break;
			case 81:
				text = "";
				break;
			case 82:
				text = "MaxMessageID";
				break;
			case 83:
				text = "";
				break;
			case 84:
				text = "";
				break;
			case 85:
				text = "";
				break;
			case 86:
				text = "";
				break;
			case 87:
				text = "";
				break;
			case 88:
				text = "LastCheckoutBy";
				break;
			case 89:
				text = "";
				break;
			case 90:
				text = "";
				break;
			case 91:
				text = "";
				break;
			case 92:
				text = "";
				break;
			case 93:
				text = "时政新闻";
				break;
			case 94:
				text = "";
				break;
			case 95:
				text = "服装配饰";
				break;
			case 96:
				text = "";
				break;
			case 97:
				text = "";
				break;
			case 98:
				text = "";
				break;
			case 99:
				text = "";
				break;
			case 100:
				text = "\u07B5ච൬࿎ట";
				break;
			case 101:
				text = "薒猽澾春";
				break;
			case 102:
				text = "";
				break;
			case 103:
				text = "";
				break;
			case 104:
				text = "ͣա\u0B80͎ࣖպ\u0BAB͎࣬";
				break;
			case 105:
				text = "Яӳࣻۂ";
				break;
			case 106:
				text = "";
				break;
			case 107:
				text = "";
				break;
			case 108:
				text = "";
				break;
			case 109:
				text = "";
				break;
			case 110:
				text = "";
				break;
			case 111:
				text = "";
				break;
			case 112:
				text = "";
				break;
			case 113:
				text = "";
				break;
			case 114:
				text = "基础医学";
				break;
			case 115:
				text = "枸厠掼崎";
				break;
			case 116:
				text = "";
				break;
			case 117:
				text = "";
				break;
			case 118:
				text = "碻疪傌";
				break;
			case 119:
				text = "緊素犐攳";
				break;
			case 120:
				text = "rectTop2";
				break;
			case 121:
				text = "";
				break;
			case 122:
				text = "弸檔柼堏";
				break;
			case 123:
				text = "";
				break;
			case 124:
				text = "";
				break;
			case 125:
				text = "IsTuesdayWorkDay";
				break;
			case 126:
				text = "";
				break;
			case 127:
				text = "工作总结";
				break;
			case 128:
				text = "";
				break;
			case 129:
				text = "諰龌玩灵";
				break;
			case 130:
				text = "聕猵搛宀络ࢍ冿呸訞娊倷";
				break;
			case 131:
				text = "ࡪКҷ";
				break;
			case 132:
				text = "";
				break;
			case 133:
				text = "犾競䔸剞";
				break;
			case 134:
				text = "";
				break;
			case 135:
				text = "躮噺";
				break;
			case 136:
				text = "吀来炈縿";
				break;
			case 137:
				text = "蒤瓫莶迒";
				break;
			case 138:
				text = "哷坧欭෮沮捒";
				break;
			case 139:
				text = "豱儞磈胯";
				break;
			case 140:
				text = "";
				break;
			case 141:
				text = "";
				break;
			case 142:
				text = "餤螌";
				break;
			case 143:
				text = "䃍涏";
				break;
			case 144:
				text = "ࡁཹ脡熮檂";
				break;
			case 145:
				text = "˽Ε";
				break;
			case 146:
				text = "Management/Human Resources";
				break;
			case 147:
				text = "";
				break;
			case 148:
				text = "";
				break;
			case 149:
				text = "鷊櫟紕讯";
				break;
			case 150:
				text = "࿔ా\u0BBB";
				break;
			case 151:
				text = "ඹ൰\u0FF3";
				break;
			case 152:
				text = "腓騻硝磗";
				break;
			case 153:
				text = "犐攳䀼黛";
				break;
			case 154:
				text = "\n";
				break;
			case 155:
				text = "䟌軭御眇";
				break;
			case 156:
				text = "༸ຏࡧИ";
				break;
			case 157:
				text = "";
				break;
			case 158:
				text = "";
				break;
			case 159:
				text = "彿刄聪襢";
				break;
			case 160:
				text = "";
				break;
			case 161:
				text = "";
				break;
			case 162:
				text = "";
				break;
			case 163:
				text = "訤豶嬭昷堻奣祩";
				break;
			case 164:
				text = "";
				break;
			case 165:
				text = "䠤䅀歧恫";
				break;
			case 166:
				text = "en-US";
				break;
			case 167:
				text = "";
				break;
			case 168:
				text = "";
				break;
			case 169:
				text = "泸寺呕";
				break;
			case 170:
				text = "";
				break;
			case 171:
				text = "Images/MarkerIcons/magnifyingglass.png";
				break;
			case 172:
				text = "菝飁弇樷";
				break;
			case 173:
				text = "巘哾";
				break;
			case 174:
				text = "";
				break;
			case 175:
				text = "ډݖ༼";
				break;
			case 176:
				text = "垦畠夯";
				break;
			case 177:
				text = "</span>";
				break;
			case 178:
				text = "Ф";
				break;
			case 179:
				text = "哚嶎扼迨";
				break;
			case 180:
				text = "͕ռ\u0B81࣏̓է\u0B81࣒";
				break;
			case 181:
				text = "";
				break;
			case 182:
				text = "";
				break;
			case 183:
				text = "嬜䵛繞卮";
				break;
			case 184:
				text = "";
				break;
			case 185:
				text = "鵗蠋跜胄";
				break;
			case 186:
				text = "ڠݐ༷ຏࡺ";
				break;
			case 187:
				text = "";
				break;
			case 188:
				text = "";
				break;
			case 189:
				text = "巏焄嶐";
				break;
			case 190:
				text = "";
				break;
			case 191:
				text = "蚤䤿樃蹒";
				break;
			case 192:
				text = "";
				break;
			case 193:
				text = "";
				break;
			case 194:
				text = "";
				break;
			case 195:
				text = "";
				break;
			case 196:
				text = "䂞蔍卮䨓";
				break;
			case 197:
				text = "";
				break;
			case 198:
				text = "";
				break;
			case 199:
				text = "";
				break;
			case 200:
				text = "蠵谳擝";
				break;
			case 201:
				text = "夽奕脍蜼";
				break;
			case 202:
				text = "IsVMap";
				break;
			case 203:
				text = "";
				break;
			case 204:
				text = "";
				break;
			case 205:
				text = "行業軟件";
				break;
			case 206:
				text = "";
				break;
			case 207:
				text = "英语专业四八级";
				break;
			case 208:
				text = "Research instruments";
				break;
			case 209:
				text = "࿀";
				break;
			case 210:
				text = "爥滌裚睽";
				break;
			case 211:
				text = "";
				break;
			case 212:
				text = "";
				break;
			case 213:
				text = "";
				break;
			case 214:
				text = "AccountPrivateFolderID";
				break;
			case 215:
				text = "瓦譼姽";
				break;
			case 216:
				text = "";
				break;
			case 217:
				text = "";
				break;
			case 218:
				text = "Minimum";
				break;
			case 219:
				text = "";
				break;
			case 220:
				text = "MessageImageSource";
				break;
			case 221:
				text = "";
				break;
			case 222:
				text = "";
				break;
			case 223:
				text = "";
				break;
			case 224:
				text = "";
				break;
			case 225:
				text = "ࣄ͓";
				break;
			case 226:
				text = "";
				break;
			case 227:
				text = "";
				break;
			case 228:
				text = "Română";
				break;
			case 229:
				text = "嘻狸兟";
				break;
			case 230:
				text = "";
				break;
			case 231:
				text = "";
				break;
			case 232:
				text = "ຂࡡН҅";
				break;
			case 233:
				text = "ОҴ";
				break;
			case 234:
				text = "專利法";
				break;
			case 235:
				text = "囹䛞";
				break;
			case 236:
				text = "";
				break;
			case 237:
				text = "";
				break;
			case 238:
				text = "π߿࠶༑\u0B5A\u0A49¼˵ς";
				break;
			case 239:
				text = "文学/艺术/历史";
				break;
			case 240:
				text = "";
				break;
			case 241:
				text = "";
				break;
			case 242:
				text = "";
				break;
			case 243:
				text = "";
				break;
			case 244:
				text = "Workdays";
				break;
			case 245:
				text = "urn:mindjet:Mailbox";
				break;
			case 246:
				text = "";
				break;
			case 247:
				text = "";
				break;
			case 248:
				text = "͒ջஒࣖ;հக࣐͊";
				break;
			case 249:
				text = "萷䗮貓䈧";
				break;
			case 250:
				text = "";
				break;
			case 251:
				text = "flagblue";
				break;
			case 252:
				text = "";
				break;
			case 253:
				text = "";
				break;
			case 254:
				text = "";
				break;
			case 255:
				text = "";
				break;
			case 256:
				text = "";
				break;
			case 257:
				text = "䉖傒暥豣";
				break;
			case 258:
				text = "";
				break;
			case 259:
				text = "吷矺岴奏梘趮";
				break;
			case 260:
				text = "";
				break;
			case 261:
				text = "";
				break;
			case 262:
				text = "";
				break;
			case 263:
				text = "鲷哿\u0C54吷矺垩";
				break;
			case 264:
				text = "䷑兲擝崛壛";
				break;
			case 265:
				text = "дҋ\u0890";
				break;
			case 266:
				text = "";
				break;
			case 267:
				text = "骦絕澾橉";
				break;
			case 268:
				text = "Login_Reg_Resend";
				break;
			case 269:
				text = "࣡ͤՀ";
				break;
			case 270:
				text = "";
				break;
			case 271:
				text = "";
				break;
			case 272:
				text = "";
				break;
			case 273:
				text = "IsIncludeYearInTaskInfoDate";
				break;
			case 274:
				text = "";
				break;
			case 275:
				text = "";
				break;
			case 276:
				text = "";
				break;
			case 277:
				text = "";
				break;
			case 278:
				text = "繻熕笥卮䩽硧熋猭屃";
				break;
			case 279:
				text = "";
				break;
			case 280:
				text = "艊猰傌";
				break;
			case 281:
				text = "";
				break;
			case 282:
				text = "";
				break;
			case 283:
				text = "Labour law";
				break;
			case 284:
				text = "啕嬆ò应墚拖袺";
				break;
			case 285:
				text = "毜唡宩";
				break;
			case 286:
				text = "層贯爥墚";
				break;
			case 287:
				text = "瞾疛熶御諒穖繻窟喘";
				break;
			case 288:
				text = "";
				break;
			case 289:
				text = "";
				break;
			case 290:
				text = "䉫娝殻跡";
				break;
			}
			// ToCharArray gives a fresh array, so the XOR can work in place without touching the
			// string literal.
			char[] array = text.ToCharArray();
			// The key is copied to a local and its length read once, before the loop.
			char[] array2 = key;
			// The key must have at least one character. A length of zero makes the modulo below
			// divide by zero for any non-empty text.
			int num2 = array2.Length;
			int num3 = 0;
			while (num3 < array.Length)
			{
				// The key offset starts at the masked id, not the table index, so entries sharing
				// characters are masked differently. With an 8-character key and id 1193858457,
				// the offset is 1193858457 % 8 = 1: character 0 uses key[1], character 1 uses
				// key[2], and character 7 wraps to key[0]. For index values up to 290 the id stays
				// positive and far below int.MaxValue, so num3 + id cannot go negative for strings
				// of this length.
				array[num3] = (char)(array[num3] ^ array2[(num3 + id) % num2]);
				num3++;
			}
			// Applying the same XOR to the result would give back the stored text, because XOR
			// with a fixed key is reversible.
			string result = new string(array);
			// The result is stored under the table index rather than the id, matching the lookup
			// at the start of the method.
			cache[num] = result;
			return result;
		}

		/// <summary>
		/// Runs once per application domain, before the first access to the class.
		/// </summary>
		static StringDecryptor2()
		{
			// The key depends on the assembly's signing identity. If the assembly is signed with a
			// different key, the token changes and every returned string changes with it.
			byte[] publicKeyToken = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			int num = publicKeyToken.Length;
			char[] array = new char[num];
			int num2 = 0;
			while (num2 < num)
			{
				// Each token byte b becomes b XOR (b << 4) as a char. For b = 0x12 that is 0x12 ^
				// 0x120 = 0x132. A byte shifted left by four fits in 12 bits, so every key
				// character lies in 0 to 0xFFF. The & 255 keeps the value of a byte as it is.
				array[num2] = (char)((publicKeyToken[num2] & 255) ^ (publicKeyToken[num2] & 255) << 4);
				num2++;
			}
			key = array;
			// The cache is allocated after the key and sized to the switch's 291 cases. Every slot
			// starts as null, which DecryptString reads as not yet built.
			cache = new string[291];
		}
	}
}
