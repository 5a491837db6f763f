/*
 * Decodes stored strings on demand from an integer handle. DecodeString XORs the handle with a
 * fixed constant to get a slot number, and returns the cached text if that slot was decoded
 * before. Otherwise it picks the encoded literal for that slot from a switch. It XORs each
 * character with a repeating key and stores the result in the cache. The key comes from the public
 * key token of the assembly that contains this code and is built once in the static constructor.
 * The key, the slot numbers and the 384-entry cache must therefore stay in step.
 */
using System.Reflection;

namespace App.Localization
{
	/// <summary>
	/// Holds only static state. The static constructor fills keyChars and cache before DecodeString
	/// first runs, so callers need no setup call.
	/// </summary>
	internal sealed class StringDecryptor
	{
		/// <summary>
		/// Callers pass the slot number already XORed with the constant used below, not the plain
		/// slot. The same argument always yields the same string, and every call after the first
		/// returns the cached instance for that slot.
		/// </summary>
		internal static string DecodeString(int encodedIndex)
		{
			// Undoes the caller's XOR to recover the slot. For example, an argument equal to the
			// constant XOR 21 gives num = 21. Valid slots are 0 to 383. The constant's sign bit is
			// clear, so any argument that maps to one of those slots is itself positive.
			int num = encodedIndex ^ 1193858457;
			// Indexes the 384-slot cache directly. A num outside 0 to 383 throws
			// IndexOutOfRangeException here, before the switch is reached.
			string text = StringDecryptor.cache[num];
			string result;
			// A null slot means this index has not been decoded yet. Once a slot is filled, the
			// decode below is never repeated for it.
			if (text != null)
			{
				result = text;
			}
			else
			{
				string @string;
				// Selects the encoded literal for the slot. Every literal, readable or not, goes
				// through the same XOR loop below, so the returned text generally differs from
				// what is written here. Changing a literal therefore requires encoding the new
				// text with the same key and offset.
				switch (num)
				{
				case 0:
					@string = "";
					break;
				case 1:
					@string = "";
					break;
				case 2:
					@string = "";
					break;
				case 3:
					@string = "Times New Roman";
					break;
				case 4:
					@string = "";
					break;
				case 5:
					@string = "쒡웘됑";
					break;
				case 6:
					@string = "Ϛߨࡼ༖";
					break;
				case 7:
					@string = "";
					break;
				case 8:
					@string = "";
					break;
				case 9:
					@string = "";
					break;
				case 10:
					@string = "";
					break;
				case 11:
					@string = "";
					break;
				case 12:
					@string = "";
					break;
				case 13:
					@string = "\u0A5D¹ʴα߂";
					break;
				case 14:
					@string = "൰\u0FF4ః";
					break;
				case 15:
					@string = "";
					break;
				case 16:
					@string = "΄߸\u086C";
					break;
				case 17:
					@string = "";
					break;
				case 18:
					@string = "";
					break;
				case 19:
					@string = "ཀ\u0B59\u0A58";
					break;
				case 20:
					@string = "ࢸژ݀";
					break;
				case 21:
					@string = "mailbox";
					break;
				case 22:
					@string = "";
					break;
				case 23:
					@string = "۔ݕཤ";
					break;
				case 24:
					@string = "";
					break;
				case 25:
					@string = "";
					break;
				case 26:
					@string = "";
					break;
				case 27:
					@string = "colorGray";
					break;
				case 28:
					@string = "";
					break;
				case 29:
					@string = "";
					break;
				case 30:
					@string = "π";
					break;
				case 31:
					@string = "";
					break;
				case 32:
					@string = "";
					break;
				case 33:
					@string = "urn:mindjet:ExclamationMark";
					break;
				case 34:
					@string = "";
					break;
				case 35:
					@string = "";
					break;
				case 36:
					@string = "";
					break;
				case 37:
					@string = "经济/贸易/财会";
					break;
				case 38:
					@string = "";
					break;
				case 39:
					@string = "ള";
					break;
				case 40:
					@string = "onhold";
					break;
				case 41:
					@string = "瓻竦ࠧ䫉噂萒桸";
					break;
				case 42:
					@string = "";
					break;
				case 43:
					@string = "";
					break;
				case 44:
					@string = "ࢸژܑ";
					break;
				case 45:
					@string = "\u0A49¯˲Γ\u07B8";
					break;
				case 46:
					@string = "";
					break;
				case 47:
					@string = "";
					break;
				case 48:
					@string = "";
					break;
				case 49:
					@string = "flagblue";
					break;
				case 50:
					@string = "";
					break;
				case 51:
					@string = "菪挕肴讔芘覚";
					break;
				case 52:
					@string = "";
					break;
				case 53:
					@string = "";
					break;
				case 54:
					@string = "";
					break;
				case 55:
					@string = "urn:mindjet:PadlockUnlocked";
					break;
				case 56:
					@string = "";
					break;
				case 57:
					@string = "";
					break;
				case 58:
					@string = "\u0B65";
					break;
				case 59:
					@string = "";
					break;
				case 60:
					@string = "";
					break;
				case 61:
					@string = "ࣦ";
					break;
				case 62:
					@string = "܊";
					break;
				case 63:
					@string = "կ\u0BC4ࣟ́";
					break;
				case 64:
					@string = "";
					break;
				case 65:
					@string = "";
					break;
				case 66:
					@string = "୍\u0A56±˷Ν߽";
					break;
				case 67:
					@string = "";
					break;
				case 68:
					@string = "";
					break;
				case 69:
					@string = "ࣧ";
					break;
				case 70:
					@string = "";
					break;
				case 71:
					@string = "";
					break;
				case 72:
					@string = "";
					break;
				case 73:
					@string = "ు";
					break;
				case 74:
					@string = "攥犟嵜鯌";
					break;
				case 75:
					@string = "";
					break;
				case 76:
					@string = "";
					break;
				case 77:
					@string = "";
					break;
				case 78:
					@string = "噌潽渥椗";
					break;
				case 79:
					@string = "";
					break;
				case 80:
					@string = "";
					break;
				case 81:
					@string = "";
					break;
				case 82:
					@string = "";
					break;
				case 83:
					@string = "ՠ\u0B91࣏͑Ո";
					break;
				case 84:
					@string = "";
					break;
				case 85:
					@string = "IsMapEncrypted";
					break;
				case 86:
					@string = "";
					break;
				case 87:
					@string = "潗剢幍䒨";
					break;
				case 88:
					@string = "";
					break;
				case 89:
					@string = "";
					break;
				case 90:
					@string = "";
					break;
				case 91:
					@string = "曡厠拥崎";
					break;
				case 92:
					@string = "/Dradefen.WPF.MindMap.Component;component/symbolbutton.xaml";
					break;
				case 93:
					@string = "";
					break;
				case 94:
					@string = "";
					break;
				case 95:
					@string = "";
					break;
				case 96:
					@string = "";
					break;
				case 97:
					@string = "";
					break;
				case 98:
					@string = "temp";
					break;
				case 99:
					@string = "绖圽溚噲";
					break;
				case 100:
					@string = "\u0B7Dੜ¥˯";
					break;
				case 101:
					@string = "甀憖稤蛚";
					break;
				case 102:
					@string = "";
					break;
				case 103:
					@string = "會議紀要";
					break;
				case 104:
					@string = "";
					break;
				case 105:
					@string = "IsolatedStorageSize";
					break;
				case 106:
					@string = "ࡡཀୈਫ਼¸";
					break;
				case 107:
					@string = "࠹";
					break;
				case 108:
					@string = "";
					break;
				case 109:
					@string = "";
					break;
				case 110:
					@string = "";
					break;
				case 111:
					@string = "";
					break;
				case 112:
					@string = "笥揚引";
					break;
				case 113:
					@string = "箥䳦殞紗";
					break;
				case 114:
					@string = "";
					break;
				case 115:
					@string = "撗蚟笄搭";
					break;
				case 116:
					@string = "禃缈力庙燙";
					break;
				case 117:
					@string = "";
					break;
				case 118:
					@string = "";
					break;
				case 119:
					@string = "";
					break;
				case 120:
					@string = "";
					break;
				case 121:
					@string = "揄搎";
					break;
				case 122:
					@string = "\u0B4F\u0A58±˨Ι";
					break;
				case 123:
					@string = "";
					break;
				case 124:
					@string = "Financial law";
					break;
				case 125:
					@string = "谵岹";
					break;
				case 126:
					@string = "";
					break;
				case 127:
					@string = "烲檑簮簎";
					break;
				case 128:
					@string = "喂记蝰籯෮䎍萦矬";
					break;
				case 129:
					@string = "檴媠瑻夻";
					break;
				case 130:
					@string = "Otorhinolaryngology";
					break;
				case 131:
					@string = "";
					break;
				case 132:
					@string = "鸩弗";
					break;
				case 133:
					@string = "";
					break;
				case 134:
					@string = "";
					break;
				case 135:
					@string = "觤頜嶜構";
					break;
				case 136:
					@string = "镲贰";
					break;
				case 137:
					@string = "";
					break;
				case 138:
					@string = "嵥判擄挧吞吼";
					break;
				case 139:
					@string = "";
					break;
				case 140:
					@string = "岭廤荀虱壢";
					break;
				case 141:
					@string = "鈢婎ۇ欑嵳";
					break;
				case 142:
					@string = "";
					break;
				case 143:
					@string = "";
					break;
				case 144:
					@string = "";
					break;
				case 145:
					@string = "固幠༂挑珨宥";
					break;
				case 146:
					@string = "";
					break;
				case 147:
					@string = "燢晧兟";
					break;
				case 148:
					@string = "濴媟\u0BDB摷塇";
					break;
				case 149:
					@string = "剣宛喘";
					break;
				case 150:
					@string = "小学学案";
					break;
				case 151:
					@string = "\u0EC5";
					break;
				case 152:
					@string = "ິࡩЋ";
					break;
				case 153:
					@string = "回刞恍譆";
					break;
				case 154:
					@string = "";
					break;
				case 155:
					@string = "\u0F6Fୈ੍¼˵Λ";
					break;
				case 156:
					@string = "";
					break;
				case 157:
					@string = "";
					break;
				case 158:
					@string = "࠳";
					break;
				case 159:
					@string = "眷臡韋";
					break;
				case 160:
					@string = "硝玉䟩潂矒瓦";
					break;
				case 161:
					@string = "";
					break;
				case 162:
					@string = "";
					break;
				case 163:
					@string = "߿ࡸཀ";
					break;
				case 164:
					@string = "͙յங࣎";
					break;
				case 165:
					@string = "䄀偑凟骊";
					break;
				case 166:
					@string = "大坮蚬骿";
					break;
				case 167:
					@string = "/Images/ppt.png";
					break;
				case 168:
					@string = "记滢";
					break;
				case 169:
					@string = "";
					break;
				case 170:
					@string = "堒籴ཱུ姿漠";
					break;
				case 171:
					@string = "";
					break;
				case 172:
					@string = "貓抃禓枣";
					break;
				case 173:
					@string = "";
					break;
				case 174:
					@string = "謉昲̎嘂嘑";
					break;
				case 175:
					@string = "گݨ༛ິ";
					break;
				case 176:
					@string = "燆旮䧹銷";
					break;
				case 177:
					@string = "嘹駙༂爏噈ò喫輖";
					break;
				case 178:
					@string = "";
					break;
				case 179:
					@string = "";
					break;
				case 180:
					@string = "";
					break;
				case 181:
					@string = "";
					break;
				case 182:
					@string = "财政/国家财政";
					break;
				case 183:
					@string = "進出口許可";
					break;
				case 184:
					@string = "Trading";
					break;
				case 185:
					@string = "";
					break;
				case 186:
					@string = "蚂蹇弯翦";
					break;
				case 187:
					@string = "綁派";
					break;
				case 188:
					@string = "";
					break;
				case 189:
					@string = "燢輌䔸勏";
					break;
				case 190:
					@string = "";
					break;
				case 191:
					@string = "";
					break;
				case 192:
					@string = "";
					break;
				case 193:
					@string = "冞傌";
					break;
				case 194:
					@string = "Nederlands";
					break;
				case 195:
					@string = "";
					break;
				case 196:
					@string = "唫崃蓸鞛";
					break;
				case 197:
					@string = "";
					break;
				case 198:
					@string = "Οߢࡰ";
					break;
				case 199:
					@string = "Images/MarkerIcons/marker6.png";
					break;
				case 200:
					@string = "唆鉟蹞軑";
					break;
				case 201:
					@string = "˫Ό\u07FBࡰ";
					break;
				case 202:
					@string = "";
					break;
				case 203:
					@string = "疾埋橴讛";
					break;
				case 204:
					@string = "\u009F";
					break;
				case 205:
					@string = "宋体";
					break;
				case 206:
					@string = "專業基礎教材";
					break;
				case 207:
					@string = "";
					break;
				case 208:
					@string = "";
					break;
				case 209:
					@string = "䉖傒墚撙";
					break;
				case 210:
					@string = "";
					break;
				case 211:
					@string = "";
					break;
				case 212:
					@string = "";
					break;
				case 213:
					@string = "內科學";
					break;
				case 214:
					@string = "";
					break;
				case 215:
					@string = "试题";
					break;
				case 216:
					@string = "\u0C54";
					break;
				case 217:
					@string = "";
					break;
				case 218:
					@string = "";
					break;
				case 219:
					@string = "";
					break;
				case 220:
					@string = "仰姽䲠戈";
					break;
				case 221:
					@string = "";
					break;
				case 222:
					@string = "聘枻蟟耵菿蜄";
					break;
				case 223:
					@string = "";
					break;
				case 224:
					@string = "";
					break;
				case 225:
					@string = "祀敆揸";
					break;
				case 226:
					@string = "ಖ\u07B5\u0D80ൈ";
					break;
				case 227:
					@string = "";
					break;
				case 228:
					@string = "";
					break;
				case 229:
					@string = "蛙籯枞異䅱徱癆纝";
					break;
				case 230:
					@string = "Login_OldPass";
					break;
				case 231:
					@string = "";
					break;
				case 232:
					@string = "臐軹導烢";
					break;
				case 233:
					@string = "";
					break;
				case 234:
					@string = "";
					break;
				case 235:
					@string = "";
					break;
				case 236:
					@string = "凲嶎賛䆬";
					break;
				case 237:
					@string = "ಂޙත൹\u0FF4";
					break;
				case 238:
					@string = "䛫灵謇鷔";
					break;
				case 239:
					@string = "";
					break;
				case 240:
					@string = "ࡐ";
					break;
				case 241:
					@string = "";
					break;
				case 242:
					@string = "";
					break;
				case 243:
					@string = "觢畅紈厭";
					break;
				case 244:
					@string = "";
					break;
				case 245:
					@string = "";
					break;
				case 246:
					@string = "";
					break;
				case 247:
					@string = "䁄頒讣譊";
					break;
				case 248:
					@string = "紗組偏";
					break;
				case 249:
					@string = "機械/儀表";
					break;
				case 250:
					@string = "Textile/Light Industry";
					break;
				case 251:
					@string = "";
					break;
				case 252:
					@string = "狨愍蔢僯畁ࠧ徚軑";
					break;
				case 253:
					@string = "";
					break;
				case 254:
					@string = "";
					break;
				case 255:
					@string = "吻埧傝摬";
					break;
				case 256:
					@string = "繎竮秗鶚ଆ瞪漂";
					break;
				case 257:
					@string = "";
					break;
				case 258:
					@string = "傁徿";
					break;
				case 259:
					@string = "";
					break;
				case 260:
					@string = "Button_forget";
					break;
				case 261:
					@string = "";
					break;
				case 262:
					@string = "";
					break;
				case 263:
					@string = "";
					break;
				case 264:
					@string = "";
					break;
				case 265:
					@string = "巾爥墚";
					break;
				case 266:
					@string = "Ыӫ";
					break;
				case 267:
					@string = "";
					break;
				case 268:
					@string = "";
					break;
				case 269:
					@string = "";
					break;
				case 270:
					@string = "ൿ\u0FE8ట";
					break;
				case 271:
					@string = "醫學影像";
					break;
				case 272:
					@string = "";
					break;
				case 273:
					@string = "";
					break;
				case 274:
					@string = "\u0B84͕࣍";
					break;
				case 275:
					@string = "";
					break;
				case 276:
					@string = "";
					break;
				case 277:
					@string = "";
					break;
				case 278:
					@string = "";
					break;
				case 279:
					@string = "";
					break;
				case 280:
					@string = "";
					break;
				case 281:
					@string = "rectBottom1";
					break;
				case 282:
					@string = "urn:mindjet:Stop";
					break;
				case 283:
					@string = "";
					break;
				case 284:
					@string = "豙癖樦矫䊍堾粭爍";
					break;
				case 285:
					@string = "ҭࢧڝ݀";
					break;
				case 286:
					@string = "";
					break;
				case 287:
					@string = "";
					break;
				case 288:
					@string = "urn:mindjet:SmileyNeutral";
					break;
				case 289:
					@string = "";
					break;
				case 290:
					@string = "湑滣揋愃臻涮圇葵夌";
					break;
				case 291:
					@string = "շ\u0B98࣍͂տ";
					break;
				case 292:
					@string = "";
					break;
				case 293:
					@string = "銷售";
					break;
				case 294:
					@string = "行銷創新";
					break;
				case 295:
					@string = "";
					break;
				case 296:
					@string = "";
					break;
				case 297:
					@string = "";
					break;
				case 298:
					@string = "觢縛狸兟";
					break;
				case 299:
					@string = "鞕䟩༂鷒兩";
					break;
				case 300:
					@string = "";
					break;
				case 301:
					@string = "";
					break;
				case 302:
					@string = "";
					break;
				case 303:
					@string = "戮捄ࢍ䷋赼";
					break;
				case 304:
					@string = "牷衱猭屃䅔滇緍引";
					break;
				case 305:
					@string = "牻炴ࠧ警夼憸";
					break;
				case 306:
					@string = "";
					break;
				case 307:
					@string = "";
					break;
				case 308:
					@string = "章敾䷲堎玩༂傈膘";
					break;
				case 309:
					@string = "";
					break;
				case 310:
					@string = "炏恘圃";
					break;
				case 311:
					@string = "";
					break;
				case 312:
					@string = "鬱錦驟叚㌠赏绫叚";
					break;
				case 313:
					@string = "";
					break;
				case 314:
					@string = "笢稅賰鏨܊熕掮";
					break;
				case 315:
					@string = "";
					break;
				case 316:
					@string = "糓赒܊朒䅫";
					break;
				case 317:
					@string = "秎櫃䋐飮";
					break;
				case 318:
					@string = "鴏史噧埍";
					break;
				case 319:
					@string = "";
					break;
				case 320:
					@string = "";
					break;
				case 321:
					@string = "Proxy chain";
					break;
				case 322:
					@string = "记䋋";
					break;
				case 323:
					@string = "";
					break;
				case 324:
					@string = "噤橖罻憓";
					break;
				case 325:
					@string = "";
					break;
				case 326:
					@string = "環境科學/食品科學";
					break;
				case 327:
					@string = "Transportation";
					break;
				case 328:
					@string = "冶金/矿山/地质";
					break;
				case 329:
					@string = "材料科學";
					break;
				case 330:
					@string = "經濟/貿易/財會";
					break;
				case 331:
					@string = "进出口许可";
					break;
				case 332:
					@string = "貿易";
					break;
				case 333:
					@string = "Exercises/questions";
					break;
				case 334:
					@string = "";
					break;
				case 335:
					@string = "PasswordAnswer";
					break;
				case 336:
					@string = "";
					break;
				case 337:
					@string = "";
					break;
				case 338:
					@string = "";
					break;
				case 339:
					@string = "འୈ\u0A49\u0094˿";
					break;
				case 340:
					@string = "";
					break;
				case 341:
					@string = "";
					break;
				case 342:
					@string = "";
					break;
				case 343:
					@string = "塟帨屡喆";
					break;
				case 344:
					@string = "";
					break;
				case 345:
					@string = "藥學";
					break;
				case 346:
					@string = "КҴࢲڪݐ༮ດࡧНҚࢽډݑ";
					break;
				case 347:
					@string = "";
					break;
				case 348:
					@string = "";
					break;
				case 349:
					@string = "";
					break;
				case 350:
					@string = "鯧軡宁狺琙螉";
					break;
				case 351:
					@string = "尣癖圝";
					break;
				case 352:
					@string = "";
					break;
				case 353:
					@string = "緊素䡮桧咤婁";
					break;
				case 354:
					@string = "嗇僳懐棓鸬圃";
					break;
				case 355:
					@string = "䔗矺鳲鑮";
					break;
				case 356:
					@string = "";
					break;
				case 357:
					@string = "";
					break;
				case 358:
					@string = "箧峰紈厳ۇ鿺宛眱卮";
					break;
				case 359:
					@string = "䍥鴆鿌荃";
					break;
				case 360:
					@string = "濴媟\u0BDB摷塙";
					break;
				case 361:
					@string = "";
					break;
				case 362:
					@string = "沤活竰干";
					break;
				case 363:
					@string = "";
					break;
				case 364:
					@string = "";
					break;
				case 365:
					@string = "薚攲";
					break;
				case 366:
					@string = "嵎梦";
					break;
				case 367:
					@string = "壪弑嵜楰";
					break;
				case 368:
					@string = "";
					break;
				case 369:
					@string = "煆徉淺䠰";
					break;
				case 370:
					@string = "";
					break;
				case 371:
					@string = "";
					break;
				case 372:
					@string = "寮薇";
					break;
				case 373:
					@string = "夂瘈ള墘歓";
					break;
				case 374:
					@string = "";
					break;
				case 375:
					@string = "砩崜\u0C54柀凕";
					break;
				case 376:
					@string = "踝暘ќ埏唰";
					break;
				case 377:
					@string = "";
					break;
				case 378:
					@string = "唆励ࣺ滐维吼";
					break;
				case 379:
					@string = "轝槮ߗ嫊嚪茦楄";
					break;
				case 380:
					@string = "";
					break;
				case 381:
					@string = "劾夀噺";
					break;
				case 382:
					@string = "素橬";
					break;
				case 383:
					@string = "";
					break;
				// Cases exist for every slot from 0 to 383. Any other num has already thrown at
				// the cache lookup above, so the loop never sees this null.
				default:
					@string = null;
					break;
				}
				// ToCharArray makes a new array of the same length. The loop overwrites every
				// element while still reading the original characters from @string.
				char[] array = @string.ToCharArray();
				int num2 = array.Length;
				for (int i = 0; i < num2; i++)
				{
					// The key position starts at encodedIndex, not num, and advances by one per
					// character, wrapping at the key length. For example, with an 8-char key and a
					// start offset of 6, characters 0 to 3 use key entries 6, 7, 0 and 1. Because
					// the offset depends on the full argument, a literal encoded for one handle
					// will not decode correctly under another. Both operands fit in 16 bits, so
					// the XOR result fits in a char without loss.
					array[i] = (char)((ushort)(@string[i] ^ StringDecryptor.keyChars[(i + encodedIndex) % StringDecryptor.keyChars.Length]));
				}
				// Builds the decoded string from the rewritten array. Its length always equals the
				// stored literal's length, because XOR maps one char to exactly one char.
				text = new string(array);
				StringDecryptor.cache[num] = text;
				result = text;
			}
			// Returns either the cached text or the text just decoded and cached.
			return result;
		}

		/// <summary>
		/// The repeating XOR key, one char per byte of the assembly's public key token. A public
		/// key token is 8 bytes, so the key has 8 entries when the assembly carries one.
		/// </summary>
		private static readonly char[] keyChars;

		/// <summary>
		/// One slot per case in the switch, indexed by slot number. Each slot is null until that
		/// slot's first decode.
		/// </summary>
		private static readonly string[] cache;

		/// <summary>
		/// Runs once, before the first access to DecodeString. It builds the key from the assembly
		/// identity and allocates the empty cache.
		/// </summary>
		static StringDecryptor()
		{
			// GetExecutingAssembly returns the assembly containing this code. Signing it with a
			// different key changes every decoded string, even when no literal is edited.
			byte[] array = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			int num = array.Length;
			char[] array2 = new char[num];
			for (int i = 0; i < num; i++)
			{
				int b = array[i];
				// Mixes each token byte with itself shifted left four bits, which spreads 8 bits
				// over up to 12 bits of the char. For example, byte 0x12 gives 0x12 ^ 0x120 =
				// 0x132. The largest byte, 0xFF, gives 0xF0F, well inside the char range.
				array2[i] = (char)(b ^ b << 4);
			}
			// Assigned only after the loop finishes, so the readonly field never holds a partly
			// built key.
			keyChars = array2;
			// The size 384 matches the highest case, 383, plus one. Adding a case past 383 would
			// need a larger array, or that slot throws at the cache lookup.
			cache = new string[384];
		}
	}
}
