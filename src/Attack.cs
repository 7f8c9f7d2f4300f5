/*
 * Holds one battle action: an ID code, a target kind, a type value, an element string, power, hit
 * count and MP cost, plus 12-slot per-target damage and group-target arrays and a seven-slot
 * stat-boost array. The constructor calls Reset, which puts most fields back to defaults. SetUp
 * and StatsSetUp each call Reset first, so the same object can be refilled for a new action
 * without leftovers from the last one. SetUp also looks up a display name from the ID. SetCombo
 * only flips the two combo flags, and SetUp clears them, so SetCombo has to be called after SetUp
 * for a combo to stick.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;

namespace BoDVIIPC
{
    class Attack
    {
        /// <summary>
        /// Display name. Reset sets it to an empty string, and only the switch in SetUp fills it
        /// in. Any ID with no case there, including 6001 from StatsSetUp, keeps the empty string.
        /// </summary>
        public string name;
        /// <summary>
        /// ID code of the action. Reset sets it to 0, StatsSetUp sets it to 6001, and SetUp copies
        /// its first argument here. The switch in SetUp groups IDs in blocks such as 1101–1113,
        /// 2101–2117, 10201–10237 and 10301–10323.
        /// </summary>
        public int which;
        /// <summary>
        /// Combo flags for fusion abilities. Reset and SetUp both leave them false, and only a
        /// later SetCombo call can set them.
        /// </summary>
        public bool comboboost = false;
        public bool combobreak = false;
        /// <summary>
        /// 99 is the default value, and Reset sets it back to 99 each time. It is the same value
        /// Reset writes into every grouptargets slot.
        /// </summary>
        public int teammate = 99;
        /// <summary>
        /// SetUp fills type, power, posTarget, hits and MPCost from its arguments. SetUp does not
        /// touch target or special, so they keep their Reset values of 100 and 0.
        /// ResultForDescription is set to 0 by Reset and is not written anywhere else in this
        /// class.
        /// </summary>
        public int type, power, posTarget, target, special, hits, MPCost, ResultForDescription;
        /// <summary>
        /// Element as text. Reset sets it to "None", so it is never null after construction; SetUp
        /// copies the caller's string as given.
        /// </summary>
        public string element;
        /// <summary>
        /// Both arrays get 12 slots, one per possible target. Every Reset swaps in freshly
        /// allocated arrays rather than clearing the old ones.
        /// </summary>
        public int[] damage;
        public int[] grouptargets;
        /// <summary>
        /// Stat boosts in the order HP, MP, Str, Mag, Agi, Vit, Will (indexes 0 to 6). The array is
        /// allocated once with the object and Reset never touches it, so values written by
        /// StatsSetUp stay there through any later Reset or SetUp.
        /// </summary>
        public int[] statsup = new int[7];

        /// <summary>
        /// Runs Reset so that name, element and both 12-slot arrays are set before first use.
        /// Without that call they would start out null.
        /// </summary>
        public Attack()
        {

            this.Reset();
        }

        //Used  for stat buffs

        public void StatsSetUp(int HPBoost, int MPBoost, int StrBoost, int MagBoost, int AgiBoost, int VitBoost, int WillBoost)

        {
            // Resets first so no name, damage or target data from a previous action carries over.
            // Because the switch in SetUp is not run here, name stays the empty string.
            Reset();
            // 6001 marks this object as a stat buff. The switch in SetUp has no case for 6001.
            which = 6001;
            // Each argument goes straight into its fixed slot with no range check. Negative values
            // are stored as they are, so a caller can pass negatives and they will be kept.
            statsup[0] = HPBoost;
            statsup[1] = MPBoost;
            statsup[2] = StrBoost;
            statsup[3] = MagBoost;
            statsup[4] = AgiBoost;
            statsup[5] = VitBoost;
            statsup[6] = WillBoost;
        }

        // For fusion abilities that combo

        public void SetCombo(bool boost, bool cbreak)
        {
            // Changes only the two flags. Reset calls this with false, false, which is how a reset
            // clears any combo state.
            this.comboboost = boost;
            this.combobreak = cbreak;
        }

        public void SetUp(int whic, int posibleTarget, int phys, string ele, int pow, int hitcount, int cost)
        {
            // Clears every field Reset covers, so the values assigned below are the only ones that
            // apply. The combo flags are set to false here even though Reset already cleared them
            // through SetCombo.
            Reset();
            comboboost = false;
            combobreak = false;
            which = whic;
            posTarget = posibleTarget;
            // The parameter named phys is stored in type. This class does not read either value
            // anywhere, so its meaning is left to other code.
            type = phys;
            element = ele;
            power = pow;
            MPCost = cost;
            // Hit count is set only here; Reset does not change it. After a StatsSetUp call, hits
            // still holds whatever SetUp last stored.
            hits = hitcount;
            // Maps the ID to a display name. Many IDs share a name; for example 1101, 1103 and
            // 1104 all give "Multi-Strike", so the name alone cannot tell variants apart. Use
            // which for that. An ID with no matching case falls out of the switch and name stays
            // the empty string from Reset.
            switch (which)
            {
                //SiegfriedE0145
                case 1101:
                    name = "Multi-Strike";
                    break;
                case 1102:
                    name = "Deathblow";
                    break;
                //SiegfriedERE0146
                case 1103:
                    name = "Multi-Strike";
                    break;
                case 1104:
                    name = "Multi-Strike";
                    break;
                //SiegfriedEGD0147
                case 1105:
                    name = "Atk Stance";
                    break;
                case 1106:
                    name = "Def Stance";
                    break;
                case 1107:
                    name = "Deathblow";
                    break;
                case 1108:
                    name = "Deathblow";
                    break;
                //fusion attacks from here
                case 1109:
                    name = "Blade Dance";
                    break;
                case 1110:
                    name = "Blade Dance";
                    break;
                case 1111:
                    name = "Atk Stance";
                    break;
                case 1112:
                    name = "Def Stance";
                    break;
                case 1113:
                    name = "Holy Strike";
                    break;
                //Lucilius
                case 1201:
                // Stacked case labels share one body. SetUp(1201, ...) and SetUp(1202, ...) both
                // end with name "Boo!".
                case 1202:
                    name = "Boo!";
                    break;
                case 1203:
                    name = "Blessing";
                    break;
                case 1204:
                    name = "Snowstorm";
                    break;
                case 1205:
                    name = "Hailstorm";
                    break;
                case 1206:
                    name = "Chill Blast";
                    break;
                case 1207:
                    name = "Freeze Blast";
                    break;
                //LucileiDR09
                case 1208:
                    name = "Snowstorm";
                    break;
                case 1209:
                    name = "Snowstorm";
                    break;
                case 1210:
                    name = "Hailstorm";
                    break;
                case 1211:
                    name = "Hailstorm";
                    break;
                case 1212:
                    name = "Research";
                    break;
                //VanLucalEA12
                case 1301:
                    name = "Sleep";
                    break;
                case 1302:
                // 1302 and 1303 share the body below, so both become "Sniper Shot".
                case 1303:
                    name = "Sniper Shot";
                    break;
                case 1304:
                    name = "Seal";
                    break;
                case 1305:
                    name = "Seal";
                    break;
                case 1306:
                    name = "Blind";
                    break;
                case 1307:
                    name = "Blind";
                    break;
                case 1308:
                    name = "Comp Virus";
                    break;
                case 1309:
                    name = "Sleep";
                    break;
                //GirardMB15
                case 1401:
                // The labels here are stacked but not consecutive: 1401 and 1403 give "Smash!",
                // while 1402 and 1404 give "Call Horde".
                case 1403:
                    name = "Smash!";
                    break;
                case 1402:
                case 1404:
                    name = "Call Horde";
                    break;
                //Dewey
                //DewNorRl0334
                case 2101:
                    name = "Fire Flurry";
                    break;
                case 2102:
                    name = "Fireball";
                    break;
                case 2103:
                    name = "Sandstorm";
                    break;
                case 2104:
                    name = "Rain of Fire";
                    break;
                case 2105:
                    name = "Rally";
                    break;
                case 2106:
                    name = "Battle Cry";
                    break;
                //DewNorRl0335
                case 2107:
                    name = "Fire Flurry";
                    break;
                case 2108:
                    name = "Fire Flurry";
                    break;
                case 2109:
                    name = "Fireball";
                    break;
                case 2110:
                    name = "Fireball";
                    break;
                case 2111:
                    name = "Rally";
                    break;
                case 2112:
                    name = "Battle Cry";
                    break;
                case 2113:
                    name = "Sandstorm";
                    break;
                case 2114:
                    name = "Rain of Fire";
                    break;
                case 2115:
                    name = "Heroics";
                    break;
                //DewNor(Ry5)0371
                case 2116:
                    name = "Teamwork";
                    break;
                //DewNorRl0384
                case 2117:
                    name = "Holy Blast";
                    break;
                //Luka
                //LukLunRl0336
                case 2201:
                    name = "Heal";
                    break;
                case 2202:
                    name = "Solar Flare";
                    break;
                case 2203:
                    name = "Cleansing";
                    break;
                //LukLunRl03
                case 2204:
                    name = "Escape";
                    break;
                case 2205:
                    name = "Escape";
                    break;
                case 2206:
                    name = "Heal";
                    break;
                case 2207:
                    name = "Heal";
                    break;
                case 2208:
                    name = "Heal Wave";
                    break;
                //FaustVILI24
                case 2301:
                    // 2301 and 2318 both give "Drain Life". Within this block, 2302, 2306 and 2307
                    // all give "Bury Alive".
                    name = "Drain Life";
                    break;
                case 2302:
                    name = "Bury Alive";
                    break;
                case 2303:
                    name = "Zap";
                    break;
                case 2304:
                    name = "Avalanche";
                    break;
                case 2305:
                    name = "Lightning";
                    break;
                case 2306:
                    name = "Bury Alive";
                    break;
                case 2307:
                    name = "Bury Alive";
                    break;
                case 2308:
                    name = "Zap";
                    break;
                case 2309:
                    name = "Zap";
                    break;
                case 2310:
                    name = "Call Bats";
                    break;
                case 2311:
                    name = "Call Wolves";
                    break;
                case 2312:
                    name = "Dark Blast";
                    break;
                case 2313:
                    name = "Death";
                    break;
                case 2314:
                    name = "Avalanche";
                    break;
                case 2315:
                    name = "Avalanche";
                    break;
                case 2316:
                    name = "Lightning";
                    break;
                case 2317:
                    name = "Lightning";
                    break;
                case 2318:
                    name = "Drain Life";
                    break;
                case 2319:
                    name = "Sleep";
                    break;
                //FaustTFm21
                case 2401:
                    name = "Puke";
                    break;
                case 2402:
                    name = "Regenerate";
                    break;
                case 2403:
                    name = "Puke";
                    break;
                case 2404:
                    name = "Regenerate";
                    break;
                //GimmickGS0561
                case 4001:
                    // Labels in the 4000s give names that appear nowhere else in this switch,
                    // except "Gas!", which is also the name for 10231.
                    name = "Fire & Ice";
                    break;
                case 4002:
                    name = "Bone Storm";
                    break;
                case 4003:
                    name = "Relic";
                    break;
                case 4004:
                    name = "Cross Slash";
                    break;
                //GirardMB112
                case 4005:
                    name = "Gas!";
                    break;
                case 4006:
                    name = "Scorned Love";
                    break;
                case 4007:
                    name = "True Love";
                    break;
                case 4008:
                    name = "Cover Fire";
                    break;
                case 4009:
                    name = "Death Breath";
                    break;
                //specials
                case 5101:
                    // 5101 and 5103 share "Shield Aura", and 5102 and 5104 share "Sword Aura".
                    name = "Shield Aura";
                    break;
                case 5102:
                    name = "Sword Aura";
                    break;
                case 5103:
                    name = "Shield Aura";
                    break;
                case 5104:
                    name = "Sword Aura";
                    break;
                //item t 0066
                case 5201:
                    name = "Cure+";
                    break;
                case 5202:
                    name = "MP Regen";
                    break;
                case 5203:
                    name = "Cure++";
                    break;
                //Guard
                case 5401:
                    name = "Counter+";
                    break;
                case 5402:
                    name = "Counter+";
                    break;
                //mimics
                case 10201:
                    // Labels 10201 through 10237 run without gaps, and every ID in that run has
                    // its own case.
                    name = "Angry";
                    break;
                case 10202:
                    name = "Whomp";
                    break;
                case 10203:
                    name = "Lick";
                    break;
                case 10204:
                    name = "Puke";
                    break;
                case 10205:
                    name = "Howl";
                    break;
                case 10206:
                    name = "Hiss";
                    break;
                case 10207:
                    name = "Web";
                    break;
                case 10208:
                    name = "Poison Gas";
                    break;
                case 10209:
                    name = "Babble";
                    break;
                case 10210:
                    name = "Bash";
                    break;
                case 10211:
                    name = "Runs Away";
                    break;
                case 10212:
                    name = "Revs Engine";
                    break;
                case 10213:
                    name = "Rebuild";
                    break;
                case 10214:
                    name = "Backstab";
                    break;
                case 10215:
                    name = "Flame Breath";
                    break;
                case 10216:
                    name = "Poison Breath";
                    break;
                case 10217:
                    name = "Critical Bite";
                    break;
                case 10218:
                    name = "Rampage";
                    break;
                case 10219:
                    name = "Suck Blood";
                    break;
                case 10220:
                    name = "Decisive Chop";
                    break;
                case 10221:
                    name = "Gold Rain";
                    break;
                case 10222:
                    name = "Potion";
                    break;
                case 10223:
                    name = "Chilling Strike";
                    break;
                case 10224:
                    name = "Steal MP";
                    break;
                case 10225:
                    name = "Poison Strike";
                    break;
                case 10226:
                    name = "Ooze Breath";
                    break;
                case 10227:
                    name = "Bullet Spray";
                    break;
                case 10228:
                    name = "Full Power";
                    break;
                case 10229:
                    name = "Engulf";
                    break;
                case 10230:
                    name = "Boo!";
                    break;
                case 10231:
                    name = "Gas!";
                    break;
                case 10232:
                    name = "Dance of Death";
                    break;
                case 10233:
                    name = "Sniper Shot";
                    break;
                case 10234:
                    name = "Rampage";
                    break;
                case 10235:
                    name = "Bread Breath";
                    break;
                case 10236:
                    name = "Quack!";
                    break;
                case 10237:
                    name = "Poison Touch";
                    break;
                //item n 0046
                case 10301:
                    // Labels 10301 through 10323 also run without gaps. Some of these names repeat
                    // IDs from other blocks; for example 10320 "Zap" matches 2303.
                    name = "Snowstorm";
                    break;
                case 10302:
                    name = "Ice Shards";
                    break;
                case 10303:
                    name = "Drain Energy";
                    break;
                case 10304:
                    name = "Shock";
                    break;
                case 10305:
                    name = "Earthquake";
                    break;
                case 10306:
                    name = "Curse";
                    break;
                case 10307:
                    name = "Fureezu Aro";
                    break;
                case 10308:
                    name = "Furaimu";
                    break;
                case 10309:
                    name = "Tempest";
                    break;
                case 10310:
                    name = "Faia Baru";
                    break;
                case 10311:
                    name = "Inspire";
                    break;
                case 10312:
                    name = "Sandstorm";
                    break;
                case 10313:
                    name = "Dark Blast";
                    break;
                case 10314:
                    name = "Inferno";
                    break;
                case 10315:
                    name = "Acid";
                    break;
                case 10316:
                    name = "Explosion";
                    break;
                case 10317:
                    name = "Heroics";
                    break;
                case 10318:
                    name = "Heal";
                    break;
                case 10319:
                    name = "Snowstorm";
                    break;
                case 10320:
                    name = "Zap";
                    break;
                case 10321:
                    name = "Hellfire";
                    break;
                case 10322:
                    name = "Sub Zero";
                    break;
	            case 10323:
                    name = "Deathbound";
                    break;

            }
        }
        /// <summary>
        /// Puts the object back to defaults: zeroed numbers, an empty name, element "None", target
        /// 100, teammate 99, and new 12-slot arrays. It does not touch hits or statsup. Any code
        /// holding a reference to the old damage or grouptargets array still sees the old values,
        /// because a new array is assigned here instead of clearing the existing one.
        /// </summary>
        public void Reset()
        {
            // Clears both combo flags by calling SetCombo rather than setting the fields directly.
            SetCombo(false, false);
            ResultForDescription = 0;
            which = 0;
            name = "";
            type = 0;
            // The string "None" is the default element, so element is never null after a reset.
            element = "None";
            power = 0;
            posTarget = 0;
            // target defaults to 100, which is a different value from the 99 used for teammate and
            // grouptargets.
            target = 100;
            special = 0;
            MPCost = 0;
            // Each call allocates two new arrays of 12 elements. A freshly created int array
            // already holds zeros.
            damage = new int[12];
            grouptargets = new int[12];
            // Writes all 12 slots. In practice this fills grouptargets with 99 and leaves every
            // damage slot at 0, so damage holds twelve 0s and grouptargets holds twelve 99s.
            for (int i = 0; i < 12; i++)
            {
                damage[i] = 0;
                grouptargets[i] = 99;
            }
            teammate = 99;
        }
    }
}
