/*
 * Supplies a LicenseProvider whose GetLicense hands each request to a newly created
 * Licensing.DesignTimeLicenseProvider, and whose static constructor fills a set of private static
 * fields once, before the type is first used. The constructor is a loop over one integer state.
 * Each case does a single assignment and picks the next state, and two constant-valued predicate
 * methods settle every two-way choice, so the path through the cases is fixed. Starting at state
 * 105, it creates two objects and two SortedLists, then builds a 32-byte table and a 16-byte table
 * and publishes each through a field. It then assigns a run of string and bool fields and returns
 * at state 369. GetLicense reads none of these fields.
 */
using System.Collections;
using System.ComponentModel;

namespace Welrevia.Controls
{
    [DesignTimeVisible(false)]
    internal partial class Controls_License : LicenseProvider
    {
        /// <summary>
        /// Tells the JIT not to inline this method. A static constructor runs once, before the
        /// first static member access or the first instance. If it throws, the runtime raises
        /// TypeInitializationException and the type stays unusable for the rest of the application
        /// domain. A change that makes any state index a null table, or go past a table's end,
        /// therefore breaks every use of this class, including every GetLicense call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Controls_License()
        {
            // Holds the 16-byte table. It is null until state 199 allocates it, so every state
            // that writes smallTable must come after 199 on the path. On the path from 105, the
            // first such write is at state 190 (index 0), two steps after the allocation.
            byte[] smallTable = null;
            // Staging value for smallTable. A value state sets it, and a later store state casts
            // it to byte and writes it to one index: state 179 sets 96, and state 190 writes it to
            // smallTable[0]. The unchecked cast keeps only the low 8 bits, so 300 would become 44.
            // Every literal assigned here lies in 0–255, so no value wraps.
            int smallValue = 0;
            // Holds the 32-byte table, allocated at state 97. On the path from 105 that is the
            // sixth step (105, 99, 259, 28, 125, 97), just before state 177 makes the first write
            // to index 0.
            byte[] largeTable = null;
            // Staging value for largeTable, used like smallValue: state 44 sets 98, and state 255
            // stores it in largeTable[0]. Several states write the same index in turn, and only
            // the last write on the path survives. Index 0 is written six times (177, 218, 255,
            // 136, 164, 297) before state 17 moves on to index 1.
            int largeValue = 0;
            // Entry state of the walk, which runs 105 → 99 → 259 → 28 → 125 → 97 → 177 and onward.
            // The switch matches cases by value, not by position. Renumbering a case therefore
            // means updating every "state =" target that names it, or the walk falls through to
            // default.
            int state = 105;

            // Ends only through the return in case 369, which is the only exit. If a state's chain
            // of successors never reached 369, type initialization would spin forever inside this
            // loop.
            while (true)
            {
                // Source order of the cases has nothing to do with execution order. Besides
                // choosing the next state, each case makes at most one assignment: a table slot, a
                // staging value or a field. The break then hands control back to the while loop
                // for the next dispatch.
                switch (state)
                {
                    case 278:
                        smallTable[9] = 202;
                        state = 206;
                        break;
                    case 163:
                        largeValue = 144;
                        state = 113;
                        break;
                    case 366:
                        largeTable[2] = (byte)largeValue;
                        // A conditional state takes the first target when the predicate returns
                        // true. Since DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM returns true, 366
                        // continues to 145 after storing the value staged by 284 in largeTable[2].
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 145 : 330;
                        break;
                    case 330:
                        smallValue = 207;
                        state = 328;
                        break;
                    case 339:
                        largeTable[25] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 224 : 268;
                        break;
                    case 268:
                        largeTable[4] = (byte)largeValue;
                        state = 14;
                        break;
                    case 92:
                        largeTable[10] = 147;
                        state = 221;
                        break;
                    case 280:
                        largeTable[22] = 30;
                        state = 361;
                        break;
                    case 305:
                        largeTable[27] = 162;
                        state = 11;
                        break;
                    case 328:
                        // Last write to smallTable, at index 15, using the 207 staged by state
                        // 330. The next state, 256, publishes the finished table, so nothing is
                        // written to smallTable after this step on the path.
                        smallTable[15] = (byte)smallValue;
                        state = 256;
                        break;
                    case 238:
                        largeValue = 140;
                        state = 237;
                        break;
                    case 204:
                        largeTable[22] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 280 : 37;
                        break;
                    case 217:
                        smallValue = 165;
                        state = 345;
                        break;
                    case 172:
                        largeValue = 165;
                        state = 46;
                        break;
                    case 226:
                        smallTable[3] = 118;
                        state = 65;
                        break;
                    case 38:
                        largeValue = 71;
                        state = 108;
                        break;
                    case 85:
                        // Next-to-last string assignment on the path. It is reached from 244 and
                        // sets this field to the empty string, then passes to 213, which assigns a
                        // bool and hands off to the exit at 369.
                        HDLEDAEPCADKOFBPEDGDEEHGOJNIMGGKMLCC = "";
                        state = 213;
                        break;
                    case 33:
                        smallTable[11] = 249;
                        state = 69;
                        break;
                    case 83:
                        smallTable[14] = 145;
                        state = 232;
                        break;
                    case 61:
                        largeTable[11] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 158 : 143;
                        break;
                    case 143:
                        smallTable[0] = (byte)smallValue;
                        state = 223;
                        break;
                    case 35:
                        smallTable[13] = 118;
                        // Writes index 13. HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL returns false, so
                        // the walk goes to 168, which stages 189 for a second write to the same
                        // index at state 50.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 256 : 168;
                        break;
                    case 256:
                        // Publishes smallTable through ryKoGEwyWr once all 16 slots have been
                        // written. Arrays are reference types, so the field and the local name the
                        // same array, and any later write through smallTable would show through
                        // the field. The false predicate sends the walk to 37, where the
                        // scalar-field assignments begin.
                        ryKoGEwyWr = smallTable;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 288 : 37;
                        break;
                    case 1:
                        largeTable[21] = 128;
                        state = 68;
                        break;
                    case 93:
                        smallTable[1] = 92;
                        state = 349;
                        break;
                    case 293:
                        largeTable[28] = (byte)largeValue;
                        state = 194;
                        break;
                    case 291:
                        largeTable[6] = 71;
                        state = 171;
                        break;
                    case 142:
                        smallTable[4] = 116;
                        state = 183;
                        break;
                    case 253:
                        largeTable[27] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 314 : 232;
                        break;
                    case 14:
                        largeValue = 100;
                        state = 258;
                        break;
                    case 265:
                        largeTable[13] = 114;
                        state = 264;
                        break;
                    case 231:
                        smallTable[8] = 138;
                        state = 240;
                        break;
                    case 138:
                        smallTable[5] = 165;
                        state = 182;
                        break;
                    case 82:
                        largeTable[20] = 237;
                        state = 135;
                        break;
                    case 361:
                        largeValue = 166;
                        state = 201;
                        break;
                    case 327:
                        largeTable[26] = 100;
                        state = 130;
                        break;
                    case 121:
                        smallValue = 95;
                        state = 25;
                        break;
                    case 69:
                        smallTable[12] = 120;
                        state = 331;
                        break;
                    case 162:
                        smallValue = 194;
                        state = 257;
                        break;
                    case 249:
                        largeValue = 133;
                        state = 323;
                        break;
                    case 195:
                        largeTable[15] = 68;
                        state = 98;
                        break;
                    case 210:
                        smallTable[15] = 141;
                        state = 66;
                        break;
                    case 100:
                        largeValue = 140;
                        // Stages 140 for index 20. The true predicate sends the walk to state 0,
                        // which stores it, then to 335 and 82, which overwrite index 20 with
                        // literals.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 0 : 358;
                        break;
                    case 358:
                        largeValue = 167;
                        state = 56;
                        break;
                    case 120:
                        smallTable[6] = 100;
                        state = 141;
                        break;
                    case 10:
                        largeTable[26] = (byte)largeValue;
                        // The predicate's result is discarded here. It only returns a constant and
                        // has no side effect, so this call does not change the path, which
                        // continues unconditionally to 47.
                        DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM();
                        state = 47;
                        break;
                    case 18:
                        largeValue = 154;
                        state = 111;
                        break;
                    case 289:
                        largeValue = 144;
                        state = 260;
                        break;
                    case 287:
                        largeTable[29] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 137 : 118;
                        break;
                    case 118:
                        largeValue = 125;
                        state = 149;
                        break;
                    case 64:
                        smallTable[0] = 114;
                        state = 245;
                        break;
                    case 125:
                        // Sets ae to a new zero-length array rather than leaving it null, so its
                        // Length is 0 after initialization. This is the fifth step of the walk and
                        // comes before either table is allocated.
                        ae = new byte[0];
                        state = 97;
                        break;
                    case 63:
                        largeTable[28] = (byte)largeValue;
                        state = 272;
                        break;
                    case 44:
                        largeValue = 98;
                        state = 255;
                        break;
                    case 40:
                        smallValue = 126;
                        state = 334;
                        break;
                    case 282:
                        smallTable[2] = 89;
                        state = 355;
                        break;
                    case 48:
                        largeTable[5] = 161;
                        state = 2;
                        break;
                    case 139:
                        largeValue = 92;
                        state = 36;
                        break;
                    case 155:
                        largeTable[5] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 271 : 38;
                        break;
                    case 315:
                        largeTable[16] = (byte)largeValue;
                        state = 358;
                        break;
                    case 272:
                        largeTable[28] = 132;
                        state = 220;
                        break;
                    case 325:
                        largeTable[1] = (byte)largeValue;
                        state = 284;
                        break;
                    case 200:
                        largeTable[4] = (byte)largeValue;
                        state = 203;
                        break;
                    case 116:
                        smallTable[6] = (byte)smallValue;
                        state = 120;
                        break;
                    case 363:
                        largeValue = 44;
                        state = 285;
                        break;
                    case 134:
                        smallValue = 141;
                        state = 12;
                        break;
                    case 244:
                        // Assigns false, the same value a bool field holds by default, so the
                        // field reads false whether or not this state ran. The never-true
                        // predicate picks 85. A true result would re-enter 244 without end, so
                        // this predicate must keep returning false.
                        AIMNKKEDOMDHAIIPJPNJFANOLMPGLEEKPJEM = false;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 244 : 85;
                        break;
                    case 314:
                        largeValue = 164;
                        state = 19;
                        break;
                    case 36:
                        largeTable[22] = (byte)largeValue;
                        state = 133;
                        break;
                    case 53:
                        largeValue = 159;
                        state = 42;
                        break;
                    case 166:
                        largeValue = 70;
                        state = 157;
                        break;
                    case 335:
                        largeTable[20] = 155;
                        state = 82;
                        break;
                    case 225:
                        largeTable[8] = (byte)largeValue;
                        state = 58;
                        break;
                    case 73:
                        largeTable[18] = 186;
                        // Writes largeTable[18] with a literal. With the true predicate the walk
                        // goes to 365, which stages 92 for the next write to index 18 at state
                        // 252.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 365 : 246;
                        break;
                    case 246:
                        largeTable[12] = (byte)largeValue;
                        state = 277;
                        break;
                    case 11:
                        largeValue = 102;
                        state = 63;
                        break;
                    case 290:
                        largeTable[25] = 86;
                        state = 26;
                        break;
                    case 25:
                        smallTable[7] = (byte)smallValue;
                        state = 299;
                        break;
                    case 221:
                        largeValue = 135;
                        state = 79;
                        break;
                    case 285:
                        largeTable[17] = (byte)largeValue;
                        state = 367;
                        break;
                    case 308:
                        largeTable[11] = 196;
                        state = 167;
                        break;
                    case 110:
                        smallValue = 176;
                        state = 364;
                        break;
                    case 201:
                        largeTable[22] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 93 : 49;
                        break;
                    case 74:
                        smallValue = 32;
                        state = 89;
                        break;
                    case 302:
                        largeTable[10] = (byte)largeValue;
                        state = 186;
                        break;
                    case 296:
                        smallTable[7] = 127;
                        state = 40;
                        break;
                    case 68:
                        largeValue = 52;
                        state = 72;
                        break;
                    case 86:
                        largeValue = 168;
                        state = 338;
                        break;
                    case 112:
                        smallTable[2] = 100;
                        state = 173;
                        break;
                    case 167:
                        largeTable[11] = 75;
                        state = 181;
                        break;
                    case 342:
                        smallTable[6] = (byte)smallValue;
                        state = 165;
                        break;
                    case 300:
                        smallTable[13] = 43;
                        state = 74;
                        break;
                    case 359:
                        largeTable[16] = 132;
                        state = 350;
                        break;
                    case 279:
                        largeValue = 142;
                        state = 31;
                        break;
                    case 183:
                        smallTable[4] = 97;
                        state = 197;
                        break;
                    case 159:
                        largeTable[11] = (byte)largeValue;
                        state = 308;
                        break;
                    case 243:
                        LNGAHCMEOJJGNCGMHPHJMLKNCNBOFNHGKCCG = "";
                        state = 244;
                        break;
                    case 347:
                        largeTable[3] = 78;
                        state = 184;
                        break;
                    case 161:
                        largeTable[12] = (byte)largeValue;
                        state = 151;
                        break;
                    case 152:
                        smallTable[11] = 168;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 33 : 321;
                        break;
                    case 321:
                        largeValue = 67;
                        state = 339;
                        break;
                    case 310:
                        largeValue = 142;
                        state = 208;
                        break;
                    case 294:
                        largeTable[3] = 96;
                        state = 229;
                        break;
                    case 16:
                        smallTable[2] = (byte)smallValue;
                        state = 282;
                        break;
                    case 184:
                        largeValue = 126;
                        state = 200;
                        break;
                    case 190:
                        smallTable[0] = (byte)smallValue;
                        // First write to smallTable[0], storing the 96 staged by 179. The false
                        // predicate leads to 64, and three more writes to index 0 follow (64, 202,
                        // 143) before 223 starts on index 1.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 94 : 64;
                        break;
                    case 94:
                        largeValue = 161;
                        state = 170;
                        break;
                    case 202:
                        smallTable[0] = (byte)smallValue;
                        state = 174;
                        break;
                    case 76:
                        largeTable[19] = (byte)largeValue;
                        state = 172;
                        break;
                    case 153:
                        largeTable[2] = (byte)largeValue;
                        state = 15;
                        break;
                    case 7:
                        largeValue = 199;
                        state = 106;
                        break;
                    case 275:
                        smallTable[15] = (byte)smallValue;
                        state = 330;
                        break;
                    case 46:
                        largeTable[19] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 59 : 15;
                        break;
                    case 15:
                        largeTable[2] = 46;
                        state = 249;
                        break;
                    case 209:
                        largeValue = 132;
                        state = 281;
                        break;
                    case 329:
                        smallValue = 94;
                        state = 304;
                        break;
                    case 96:
                        largeTable[5] = 118;
                        state = 115;
                        break;
                    case 196:
                        largeTable[29] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 247 : 145;
                        break;
                    case 179:
                        smallValue = 96;
                        state = 190;
                        break;
                    case 304:
                        smallTable[14] = (byte)smallValue;
                        state = 216;
                        break;
                    case 54:
                        largeTable[13] = (byte)largeValue;
                        state = 310;
                        break;
                    case 240:
                        smallTable[8] = 17;
                        state = 344;
                        break;
                    case 175:
                        largeTable[18] = 77;
                        state = 273;
                        break;
                    case 29:
                        largeValue = 170;
                        state = 315;
                        break;
                    case 344:
                        smallValue = 137;
                        state = 295;
                        break;
                    case 311:
                        largeTable[31] = (byte)largeValue;
                        state = 146;
                        break;
                    case 211:
                        largeTable[12] = (byte)largeValue;
                        state = 292;
                        break;
                    case 301:
                        largeTable[19] = 167;
                        state = 39;
                        break;
                    case 127:
                        smallTable[5] = 24;
                        state = 352;
                        break;
                    case 320:
                        largeTable[7] = 136;
                        state = 8;
                        break;
                    case 90:
                        largeValue = 82;
                        state = 302;
                        break;
                    case 254:
                        largeTable[17] = (byte)largeValue;
                        state = 122;
                        break;
                    case 198:
                        largeValue = 147;
                        state = 196;
                        break;
                    case 274:
                        smallTable[15] = 121;
                        state = 210;
                        break;
                    case 192:
                        MGGDJFHNPLDLADEANFKOOMOCKOGMBCENGFJM = "";
                        state = 251;
                        break;
                    case 357:
                        smallTable[1] = (byte)smallValue;
                        state = 93;
                        break;
                    case 364:
                        smallTable[2] = (byte)smallValue;
                        state = 112;
                        break;
                    case 194:
                        largeValue = 94;
                        state = 87;
                        break;
                    case 80:
                        largeValue = 172;
                        state = 60;
                        break;
                    case 165:
                        smallValue = 119;
                        state = 116;
                        break;
                    case 360:
                        smallTable[11] = 82;
                        state = 324;
                        break;
                    case 12:
                        smallTable[4] = (byte)smallValue;
                        state = 138;
                        break;
                    case 266:
                        largeTable[17] = 144;
                        state = 150;
                        break;
                    case 123:
                        smallTable[14] = (byte)smallValue;
                        state = 329;
                        break;
                    case 336:
                        state = 329;
                        break;
                    case 67:
                        largeTable[3] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 104 : 347;
                        break;
                    case 365:
                        largeValue = 92;
                        state = 252;
                        break;
                    case 57:
                        largeTable[9] = 251;
                        state = 233;
                        break;
                    case 187:
                        largeTable[1] = (byte)largeValue;
                        state = 239;
                        break;
                    case 368:
                        largeValue = 159;
                        state = 288;
                        break;
                    case 261:
                    // Two labels share this body. On the path it is entered as 313 from state 43,
                    // with smallValue equal to 50, and writes that to smallTable[1] before 110
                    // moves on to index 2.
                    case 313:
                        smallTable[1] = (byte)smallValue;
                        state = 110;
                        break;
                    case 215:
                        largeTable[16] = (byte)largeValue;
                        state = 29;
                        break;
                    case 65:
                        smallValue = 159;
                        state = 222;
                        break;
                    case 41:
                        largeValue = 111;
                        state = 23;
                        break;
                    case 147:
                        BKLIAACMBJDHNHMNODNDEGGONAAJBIKLKKHL = "";
                        // With the false predicate, the walk moves from 147 to 131 and then to
                        // 243. Each of these sets one more scalar field on the way to the exit.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 19 : 131;
                        break;
                    case 19:
                        largeTable[27] = (byte)largeValue;
                        state = 238;
                        break;
                    case 136:
                        largeTable[0] = (byte)largeValue;
                        state = 84;
                        break;
                    case 26:
                        largeValue = 168;
                        state = 283;
                        break;
                    case 297:
                        largeTable[0] = 76;
                        // Sixth and last write to index 0 on the path. The true predicate goes to
                        // 17, which stages the first value for index 1.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 17 : 236;
                        break;
                    case 236:
                        largeValue = 113;
                        state = 269;
                        break;
                    case 260:
                        largeTable[5] = (byte)largeValue;
                        state = 96;
                        break;
                    case 171:
                        largeValue = 160;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 97 : 185;
                        break;
                    case 223:
                        smallTable[1] = 160;
                        state = 22;
                        break;
                    case 318:
                        smallTable[4] = (byte)smallValue;
                        state = 134;
                        break;
                    case 145:
                        largeValue = 117;
                        state = 153;
                        break;
                    case 39:
                        largeTable[20] = 135;
                        state = 100;
                        break;
                    case 122:
                        largeTable[17] = 165;
                        state = 266;
                        break;
                    case 59:
                        largeTable[19] = 88;
                        state = 118;
                        break;
                    case 273:
                        largeValue = 127;
                        state = 76;
                        break;
                    case 345:
                        smallTable[7] = (byte)smallValue;
                        state = 296;
                        break;
                    case 168:
                        smallValue = 189;
                        state = 50;
                        break;
                    case 30:
                        largeValue = 100;
                        state = 159;
                        break;
                    case 326:
                        largeTable[30] = (byte)largeValue;
                        state = 13;
                        break;
                    case 188:
                        largeValue = 155;
                        state = 136;
                        break;
                    case 288:
                        largeTable[7] = (byte)largeValue;
                        state = 340;
                        break;
                    case 191:
                        largeTable[6] = 91;
                        state = 291;
                        break;
                    case 98:
                        largeTable[15] = 102;
                        state = 176;
                        break;
                    case 146:
                        // Stages the value for the final write to largeTable[31], which happens at
                        // state 3. A false result here would jump to 348 and write smallTable[11]
                        // before state 199 allocates it, throwing NullReferenceException and
                        // failing type initialization.
                        largeValue = 217;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 3 : 348;
                        break;
                    case 348:
                        smallTable[11] = 118;
                        state = 152;
                        break;
                    case 323:
                        largeTable[3] = (byte)largeValue;
                        state = 81;
                        break;
                    case 22:
                        smallValue = 92;
                        state = 357;
                        break;
                    case 49:
                        largeTable[22] = 82;
                        state = 139;
                        break;
                    case 212:
                        qSToF3sCgQ = "";
                        state = 306;
                        break;
                    case 91:
                        smallValue = 126;
                        state = 275;
                        break;
                    case 21:
                        largeTable[12] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 101 : 316;
                        break;
                    case 101:
                        smallValue = 106;
                        state = 205;
                        break;
                    case 213:
                        GJPHIGHKNHBNALHGKFIMGHDICMDAAIDMKCDI = false;
                        state = 369;
                        break;
                    case 102:
                        largeTable[26] = 142;
                        state = 327;
                        break;
                    case 180:
                        smallTable[14] = (byte)smallValue;
                        state = 83;
                        break;
                    case 156:
                        largeTable[10] = 165;
                        state = 30;
                        break;
                    case 104:
                        smallValue = 199;
                        state = 230;
                        break;
                    case 203:
                        largeValue = 168;
                        // Stages 168 for index 4. The true predicate sends the walk to 268, which
                        // stores it; then state 14 stages 100, and 258 rewrites index 4.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 268 : 300;
                        break;
                    case 303:
                        largeValue = 126;
                        state = 333;
                        break;
                    case 13:
                        largeValue = 59;
                        state = 219;
                        break;
                    case 6:
                        largeValue = 114;
                        state = 235;
                        break;
                    case 56:
                        largeTable[16] = (byte)largeValue;
                        state = 80;
                        break;
                    case 206:
                        smallTable[10] = 147;
                        state = 114;
                        break;
                    case 8:
                        largeTable[7] = 62;
                        state = 368;
                        break;
                    case 164:
                        largeTable[0] = (byte)largeValue;
                        state = 297;
                        break;
                    case 264:
                        largeTable[13] = 189;
                        state = 128;
                        break;
                    case 298:
                        smallValue = 162;
                        state = 342;
                        break;
                    case 129:
                        largeValue = 9;
                        state = 215;
                        break;
                    case 284:
                        largeValue = 73;
                        state = 366;
                        break;
                    case 133:
                        largeValue = 49;
                        state = 317;
                        break;
                    case 316:
                        largeValue = 136;
                        state = 211;
                        break;
                    case 24:
                        smallTable[10] = (byte)smallValue;
                        state = 234;
                        break;
                    case 108:
                        largeTable[5] = (byte)largeValue;
                        state = 191;
                        break;
                    case 341:
                        largeValue = 29;
                        state = 293;
                        break;
                    case 47:
                        largeValue = 181;
                        state = 70;
                        break;
                    case 197:
                        smallValue = 62;
                        // Stages 62 for index 4. The false predicate goes to 318, which stores it,
                        // and 134 then stages a replacement that state 12 writes over it.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 148 : 318;
                        break;
                    case 148:
                        largeValue = 155;
                        state = 204;
                        break;
                    case 160:
                        largeTable[8] = 130;
                        state = 88;
                        break;
                    case 157:
                        largeTable[1] = (byte)largeValue;
                        state = 4;
                        break;
                    case 178:
                        largeTable[7] = 151;
                        state = 41;
                        break;
                    case 20:
                        largeTable[10] = (byte)largeValue;
                        state = 92;
                        break;
                    case 99:
                        // Second state of the walk, creating SSfoomFuDl right after VKZomyB4Et.
                        // Both exist before any SortedList or table is made.
                        SSfoomFuDl = new object();
                        state = 259;
                        break;
                    case 144:
                        largeValue = 107;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 286 : 311;
                        break;
                    case 286:
                        CMJBPBPJGOKEHPAICCAALELKHDPOCALMDBCH = false;
                        state = 192;
                        break;
                    case 227:
                        largeTable[9] = (byte)largeValue;
                        state = 34;
                        break;
                    case 66:
                        smallTable[15] = 124;
                        state = 91;
                        break;
                    case 141:
                        smallTable[6] = 174;
                        // Writes a literal to smallTable[6]. The true predicate continues to 5 and
                        // 189, which overwrite index 6 once more before 309 starts on index 7.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 5 : 269;
                        break;
                    case 269:
                        largeTable[27] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 258 : 270;
                        break;
                    case 353:
                        largeValue = 211;
                        state = 287;
                        break;
                    case 250:
                        largeTable[23] = (byte)largeValue;
                        state = 279;
                        break;
                    case 237:
                        largeTable[27] = (byte)largeValue;
                        state = 305;
                        break;
                    case 78:
                        smallTable[15] = (byte)smallValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 274 : 262;
                        break;
                    case 251:
                        EIKBAIHGKNBBIHEHEPKDGDEBKBONEIIGJGHH = false;
                        state = 147;
                        break;
                    case 263:
                        largeTable[24] = (byte)largeValue;
                        state = 214;
                        break;
                    case 233:
                        largeValue = 176;
                        state = 20;
                        break;
                    case 322:
                        largeTable[23] = 97;
                        state = 241;
                        break;
                    case 277:
                        largeValue = 109;
                        state = 54;
                        break;
                    case 62:
                        largeValue = 117;
                        state = 346;
                        break;
                    case 77:
                        smallTable[10] = (byte)smallValue;
                        state = 360;
                        break;
                    case 189:
                        smallTable[6] = (byte)smallValue;
                        state = 309;
                        break;
                    case 23:
                        largeTable[8] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 66 : 160;
                        break;
                    case 257:
                        smallTable[5] = (byte)smallValue;
                        state = 127;
                        break;
                    case 235:
                        largeTable[29] = (byte)largeValue;
                        state = 86;
                        break;
                    case 241:
                        largeValue = 81;
                        state = 250;
                        break;
                    case 88:
                        largeTable[8] = 94;
                        state = 51;
                        break;
                    case 208:
                        largeTable[13] = (byte)largeValue;
                        state = 265;
                        break;
                    case 52:
                        // Explicitly assigns null, the field's default, so the field is still null
                        // after initialization. On the path this state follows 37 through the true
                        // branch.
                        JGLJKJGIGAKGAFEAENDEDPMNELPNOLJEEGDB = null;
                        state = 193;
                        break;
                    case 270:
                        largeTable[27] = 158;
                        state = 228;
                        break;
                    case 199:
                        // Allocates the 16-byte table only after largeTable has been published at
                        // 45, so the two tables are built one after the other and never
                        // interleaved on the path.
                        smallTable = new byte[16];
                        state = 179;
                        break;
                    case 248:
                        largeTable[1] = (byte)largeValue;
                        state = 209;
                        break;
                    case 255:
                        largeTable[0] = (byte)largeValue;
                        state = 188;
                        break;
                    case 34:
                        largeValue = 112;
                        state = 119;
                        break;
                    case 126:
                        largeTable[25] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 62 : 2;
                        break;
                    case 295:
                        smallTable[9] = (byte)smallValue;
                        state = 319;
                        break;
                    case 205:
                        smallTable[14] = (byte)smallValue;
                        state = 242;
                        break;
                    case 103:
                        largeValue = 151;
                        state = 227;
                        break;
                    case 174:
                        smallValue = 24;
                        state = 143;
                        break;
                    case 319:
                        smallValue = 178;
                        state = 169;
                        break;
                    case 220:
                        largeTable[28] = 138;
                        state = 341;
                        break;
                    case 0:
                        largeTable[20] = (byte)largeValue;
                        state = 335;
                        break;
                    case 70:
                        largeTable[26] = (byte)largeValue;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 102 : 317;
                        break;
                    case 317:
                        largeTable[22] = (byte)largeValue;
                        state = 303;
                        break;
                    case 219:
                        largeTable[30] = (byte)largeValue;
                        state = 18;
                        break;
                    case 170:
                        largeTable[21] = (byte)largeValue;
                        // Writes index 21. The true predicate goes to 1, which writes a literal to
                        // the same slot, then 68 and 72 write index 21 once more.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 1 : 311;
                        break;
                    case 128:
                        largeValue = 225;
                        state = 356;
                        break;
                    case 158:
                        largeValue = 95;
                        state = 21;
                        break;
                    case 31:
                        largeTable[24] = (byte)largeValue;
                        state = 163;
                        break;
                    case 331:
                        smallTable[12] = 156;
                        state = 104;
                        break;
                    case 113:
                        largeTable[24] = (byte)largeValue;
                        state = 117;
                        break;
                    case 28:
                        // Creates the second SortedList. The false predicate sends the walk to
                        // 125. A true result would go to 247 and write largeTable[29] before state
                        // 97 allocates it, so the constructor would throw.
                        NEOGOPBKMKLGDAOLEEKIEFENMONCMMHILEEJ = new SortedList();
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 247 : 125;
                        break;
                    case 247:
                        largeTable[29] = 107;
                        state = 6;
                        break;
                    case 352:
                        smallTable[5] = 216;
                        state = 298;
                        break;
                    case 27:
                        smallTable[9] = 90;
                        state = 278;
                        break;
                    case 42:
                        largeTable[15] = (byte)largeValue;
                        state = 129;
                        break;
                    case 340:
                        largeTable[7] = 165;
                        state = 178;
                        break;
                    case 232:
                        smallValue = 144;
                        state = 78;
                        break;
                    case 105:
                        // First state executed. VKZomyB4Et is created here, and states 99, 259 and
                        // 28 follow with one object and two SortedLists, so all four exist before
                        // any table work starts.
                        VKZomyB4Et = new object();
                        state = 99;
                        break;
                    case 186:
                        largeTable[10] = 116;
                        state = 156;
                        break;
                    case 262:
                        smallTable[1] = 93;
                        state = 43;
                        break;
                    case 292:
                        largeValue = 140;
                        state = 161;
                        break;
                    case 45:
                        // Publishes largeTable through fmToLQ5Afi right after state 3 writes index
                        // 31. As with ryKoGEwyWr, the field and the local share one array. The
                        // true predicate continues to 199 to start the 16-byte table.
                        fmToLQ5Afi = largeTable;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 199 : 75;
                        break;
                    case 131:
                        GFELNBJIAOACBJKCHCNOLICJCEOGILPMODMG = false;
                        // Sets another bool to false. The false predicate goes to 243 and skips
                        // 266, whose write to largeTable would land on the already-published
                        // array.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 266 : 243;
                        break;
                    case 207:
                        largeTable[14] = 8;
                        state = 312;
                        break;
                    case 239:
                        largeValue = 63;
                        state = 248;
                        break;
                    case 356:
                        largeTable[14] = (byte)largeValue;
                        state = 307;
                        break;
                    case 140:
                        largeTable[4] = 252;
                        state = 289;
                        break;
                    case 354:
                        largeTable[24] = (byte)largeValue;
                        state = 332;
                        break;
                    case 137:
                        largeTable[30] = 135;
                        state = 343;
                        break;
                    case 229:
                        largeValue = 69;
                        state = 67;
                        break;
                    case 367:
                        largeTable[18] = 109;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 276 : 256;
                        break;
                    case 176:
                        largeTable[15] = 225;
                        // Fourth write to largeTable[15]. The false predicate goes to 53, which
                        // stages 159 for a fifth write at state 42, before index 16 begins at 129.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 269 : 53;
                        break;
                    case 79:
                        largeTable[10] = (byte)largeValue;
                        state = 90;
                        break;
                    case 362:
                        smallValue = 73;
                        state = 351;
                        break;
                    case 151:
                        largeTable[12] = 132;
                        state = 132;
                        break;
                    case 355:
                        smallTable[2] = 223;
                        state = 226;
                        break;
                    case 17:
                        largeValue = 182;
                        state = 187;
                        break;
                    case 58:
                        largeTable[8] = 220;
                        state = 103;
                        break;
                    case 135:
                        largeValue = 89;
                        state = 71;
                        break;
                    case 350:
                        largeValue = 168;
                        state = 254;
                        break;
                    case 9:
                        largeTable[25] = 112;
                        state = 321;
                        break;
                    case 299:
                        smallTable[8] = 125;
                        state = 231;
                        break;
                    case 349:
                        smallTable[1] = 65;
                        state = 262;
                        break;
                    case 234:
                        smallValue = 130;
                        // Stages 130 for index 10. The true predicate sends the walk to 77, which
                        // stores it. If the predicate were false, 318 would write the same 130 to
                        // index 4, which is already finished.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 77 : 318;
                        break;
                    case 230:
                        smallTable[12] = (byte)smallValue;
                        state = 35;
                        break;
                    case 338:
                        largeTable[29] = (byte)largeValue;
                        state = 353;
                        break;
                    case 72:
                        largeTable[21] = (byte)largeValue;
                        state = 148;
                        break;
                    case 185:
                        largeTable[6] = (byte)largeValue;
                        state = 320;
                        break;
                    case 51:
                        largeValue = 170;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 225 : 142;
                        break;
                    case 276:
                        largeValue = 190;
                        state = 75;
                        break;
                    case 109:
                        largeTable[11] = (byte)largeValue;
                        state = 107;
                        break;
                    case 242:
                        smallValue = 194;
                        state = 123;
                        break;
                    case 224:
                        largeValue = 144;
                        state = 10;
                        break;
                    case 351:
                        smallTable[3] = (byte)smallValue;
                        state = 142;
                        break;
                    case 181:
                        largeValue = 117;
                        state = 109;
                        break;
                    case 222:
                        smallTable[3] = (byte)smallValue;
                        state = 271;
                        break;
                    case 173:
                        smallValue = 134;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 16 : 283;
                        break;
                    case 283:
                        largeTable[25] = (byte)largeValue;
                        state = 9;
                        break;
                    case 106:
                        largeTable[19] = (byte)largeValue;
                        state = 301;
                        break;
                    case 111:
                        // First of two writes to index 31. With the false predicate the walk goes
                        // to 144, stages another value, rewrites index 31 at 311, and at 146
                        // stages the value for one last write at state 3.
                        largeTable[31] = (byte)largeValue;
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 55 : 144;
                        break;
                    case 55:
                        ADHDBONDKPMDCEHLEMIDJEJKHHPHIFLMOMIO = "";
                        state = 286;
                        break;
                    case 97:
                        // Allocates 32 bytes. The walk then writes indices 0 through 31 in
                        // ascending blocks, moving to the next index only after the last write to
                        // the current one. State 3 closes the sequence with index 31.
                        largeTable = new byte[32];
                        state = 177;
                        break;
                    case 228:
                        largeValue = 114;
                        state = 253;
                        break;
                    case 107:
                        largeValue = 190;
                        state = 61;
                        break;
                    case 95:
                        largeTable[26] = (byte)largeValue;
                        state = 32;
                        break;
                    case 75:
                        largeTable[18] = (byte)largeValue;
                        state = 73;
                        break;
                    case 115:
                        largeTable[5] = 59;
                        // Writes a literal to index 5. The false predicate goes to 48 for another
                        // write to index 5, and the value later staged by 2 and stored at 155
                        // replaces that.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 0 : 48;
                        break;
                    case 150:
                        largeTable[17] = 166;
                        state = 337;
                        break;
                    case 343:
                        largeValue = 106;
                        state = 326;
                        break;
                    case 37:
                        // First scalar-field assignment after both tables, setting bUxoxBdhs8 to
                        // the empty string. The true predicate goes to 52. From there the order
                        // runs 52, 193, 212, 306, 267, 55, 286, 192, 251, 147, 131, 243, 244, 85,
                        // 213 and ends at 369.
                        bUxoxBdhs8 = "";
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 52 : 77;
                        break;
                    case 84:
                        largeValue = 99;
                        state = 164;
                        break;
                    case 32:
                        largeTable[26] = 51;
                        state = 236;
                        break;
                    case 4:
                        largeTable[1] = 178;
                        state = 154;
                        break;
                    case 119:
                        largeTable[9] = (byte)largeValue;
                        state = 57;
                        break;
                    case 89:
                        smallTable[13] = (byte)smallValue;
                        state = 101;
                        break;
                    case 130:
                        largeValue = 126;
                        state = 95;
                        break;
                    case 5:
                        smallValue = 249;
                        state = 189;
                        break;
                    case 324:
                        smallTable[11] = 86;
                        state = 348;
                        break;
                    case 3:
                        largeTable[31] = (byte)largeValue;
                        state = 45;
                        break;
                    case 312:
                        largeTable[15] = 167;
                        state = 195;
                        break;
                    case 216:
                        smallValue = 93;
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 180 : 193;
                        break;
                    case 307:
                        largeTable[14] = 87;
                        state = 207;
                        break;
                    case 346:
                        largeTable[25] = (byte)largeValue;
                        // Stores the value staged by 62 in index 25. The false predicate continues
                        // to 290 rather than 143; state 143 would write smallTable[0] while
                        // smallTable is still null.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 143 : 290;
                        break;
                    case 60:
                        largeTable[16] = (byte)largeValue;
                        state = 359;
                        break;
                    case 2:
                        largeValue = 165;
                        state = 155;
                        break;
                    case 114:
                        smallValue = 126;
                        state = 24;
                        break;
                    case 271:
                        smallTable[3] = 144;
                        state = 362;
                        break;
                    case 214:
                        largeValue = 227;
                        state = 354;
                        break;
                    case 306:
                        EOJEMKKAFMFIDODMIHNCDCMPNMOOOOFDPGAL = "";
                        state = 267;
                        break;
                    case 281:
                        largeTable[1] = (byte)largeValue;
                        // Stores the value staged by 209 in index 1. The true predicate goes to
                        // 166, and 157, 4 and 325 then overwrite index 1 three more times.
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 166 : 215;
                        break;
                    case 71:
                        largeTable[21] = (byte)largeValue;
                        state = 94;
                        break;
                    case 81:
                        largeTable[3] = 150;
                        state = 294;
                        break;
                    case 193:
                        DGDoujYbEI = "";
                        state = 212;
                        break;
                    case 332:
                        largeValue = 157;
                        state = 126;
                        break;
                    case 218:
                        largeTable[0] = 195;
                        state = 44;
                        break;
                    case 50:
                        smallTable[13] = (byte)smallValue;
                        state = 300;
                        break;
                    case 333:
                        largeTable[23] = (byte)largeValue;
                        state = 322;
                        break;
                    case 132:
                        largeValue = 81;
                        state = 246;
                        break;
                    case 169:
                        smallTable[9] = (byte)smallValue;
                        state = 27;
                        break;
                    case 182:
                        smallTable[5] = 76;
                        state = 162;
                        break;
                    case 252:
                        largeTable[18] = (byte)largeValue;
                        state = 175;
                        break;
                    case 87:
                        largeTable[29] = (byte)largeValue;
                        state = 198;
                        break;
                    case 149:
                        largeTable[19] = (byte)largeValue;
                        state = 7;
                        break;
                    case 337:
                        largeValue = 130;
                        state = 124;
                        break;
                    case 309:
                        smallTable[7] = 125;
                        state = 217;
                        break;
                    case 177:
                        largeTable[0] = 99;
                        state = 218;
                        break;
                    case 267:
                        // Assigns false to one more bool, which matches its default. The walk
                        // continues to 55, where the next string field is set.
                        MFFKPNGKEGCFNKJBCDLFFPBCFJKEBHFLHAMP = false;
                        state = 55;
                        break;
                    case 259:
                        // Creates the first SortedList, third step of the walk. It is left empty,
                        // because no state adds entries to either list.
                        KJMIDLDKAEJGOOKOLOPKLINHIMDKMIKJEIGH = new SortedList();
                        state = 28;
                        break;
                    case 154:
                        largeValue = 48;
                        state = 325;
                        break;
                    case 258:
                        largeTable[4] = (byte)largeValue;
                        state = 140;
                        break;
                    case 124:
                        largeTable[17] = (byte)largeValue;
                        state = 363;
                        break;
                    case 117:
                        largeValue = 44;
                        state = 263;
                        break;
                    case 245:
                        smallValue = 155;
                        state = 202;
                        break;
                    case 43:
                        smallValue = 50;
                        // Stages 50. The true predicate goes to 313, which shares its body with
                        // 261 and stores the value in smallTable[1].
                        state = DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() ? 313 : 329;
                        break;
                    case 334:
                        smallTable[7] = (byte)smallValue;
                        // Writes index 7. The false predicate goes to 121, which stages 95, and 25
                        // stores that over index 7 before 299 starts on index 8.
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 328 : 121;
                        break;
                    case 369:
                        // The only exit, reached from 213. By this point the walk has assigned
                        // every field in the region below, and each table has had its final write.
                        return;
                    default:
                        // Any state number without its own case ends up here. With the false
                        // predicate it moves to 117, which stages a value that 263 writes to
                        // largeTable[24].
                        state = HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() ? 41 : 117;
                        break;
                }
            }
        }

        #region Fields set by the static constructor

        /// <summary>
        /// Set to a zero-length array at state 125.
        /// </summary>
        private static byte[] ae;
        /// <summary>
        /// Names the same array as the constructor's 16-byte local, published at state 256 once
        /// indices 0–15 have had their final writes.
        /// </summary>
        private static byte[] ryKoGEwyWr;
        /// <summary>
        /// Names the same array as the constructor's 32-byte local, published at state 45 after
        /// index 31's last write. It is assigned before ryKoGEwyWr.
        /// </summary>
        private static byte[] fmToLQ5Afi;
        /// <summary>
        /// This field and the eight string fields after it are each set to the empty string, not
        /// left null. All nine therefore hold a non-null string of length 0 once the type is
        /// initialized.
        /// </summary>
        private static string bUxoxBdhs8;
        private static string qSToF3sCgQ;
        private static string DGDoujYbEI;
        private static string HDLEDAEPCADKOFBPEDGDEEHGOJNIMGGKMLCC;
        private static string LNGAHCMEOJJGNCGMHPHJMLKNCNBOFNHGKCCG;
        private static string MGGDJFHNPLDLADEANFKOOMOCKOGMBCENGFJM;
        private static string BKLIAACMBJDHNHMNODNDEGGONAAJBIKLKKHL;
        private static string ADHDBONDKPMDCEHLEMIDJEJKHHPHIFLMOMIO;
        private static string EOJEMKKAFMFIDODMIHNCDCMPNMOOOOFDPGAL;
        /// <summary>
        /// This field and the five bool fields after it are each assigned false. That equals a bool
        /// field's default, so their values after initialization do not depend on those states
        /// having run.
        /// </summary>
        private static bool AIMNKKEDOMDHAIIPJPNJFANOLMPGLEEKPJEM;
        private static bool GJPHIGHKNHBNALHGKFIMGHDICMDAAIDMKCDI;
        private static bool CMJBPBPJGOKEHPAICCAALELKHDPOCALMDBCH;
        private static bool EIKBAIHGKNBBIHEHEPKDGDEBKBONEIIGJGHH;
        private static bool GFELNBJIAOACBJKCHCNOLICJCEOGILPMODMG;
        private static bool MFFKPNGKEGCFNKJBCDLFFPBCFJKEBHFLHAMP;
        /// <summary>
        /// This field and the next hold plain object instances created at states 99 and 105, with
        /// VKZomyB4Et created first. A bare object carries no state of its own.
        /// </summary>
        private static object SSfoomFuDl;
        private static object VKZomyB4Et;
        /// <summary>
        /// Assigned null at state 52, so it is null after initialization.
        /// </summary>
        private static object JGLJKJGIGAKGAFEAENDEDPMNELPNOLJEEGDB;
        /// <summary>
        /// Created at state 28, one step after the list below is created at 259. Both lists are
        /// empty when the constructor returns, since no state adds to them.
        /// </summary>
        private static SortedList NEOGOPBKMKLGDAOLEEKIEFENMONCMMHILEEJ;
        private static SortedList KJMIDLDKAEJGOOKOLOPKLINHIMDKMIKJEIGH;

        #endregion

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            // Creates a new DesignTimeLicenseProvider on every call and returns whatever its
            // GetLicense returns. All four arguments are passed through unchanged. No field set by
            // the static constructor is read here, although that constructor has already run,
            // because an instance must exist before this method can be called.
            return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }

        /// <summary>
        /// The branch predicate of the static constructor that holds: its states fill both key tables and reach the end.
        /// </summary>
        private static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            // The constant result fixes every two-way choice that calls this method. Returning
            // false would reroute the walk: at state 297 it would go to 236 instead of 17 and move
            // on to index 27 before any of indices 1–26 have been written.
            return true;
        }

        /// <summary>
        /// The branch predicate of the static constructor that never holds.
        /// </summary>
        private static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            // Every choice guarded by this method takes its false target. Returning true would
            // change several paths at once: state 244 would repeat itself forever, and state 28
            // would write into largeTable before allocating it.
            return false;
        }
    }
}
