/*
 * Fills one entry of the shared myAttack array with the numbers for an attack or a stat bonus,
 * chosen by an integer ID, on behalf of a character index. SetAttack first picks the array slot:
 * slot 16 when mode is 1, otherwise the position of the character in myQuest.party. It then runs a
 * single switch case that calls SetUp or StatsSetUp on that slot. Power is computed at call time
 * from TrueStrength or TrueMagic results, sometimes scaled by mySys.combo, and stays fixed until
 * SetAttack runs again. After the switch, the slot's element string selects at most one of the
 * character's element boost methods, which multiplies the stored power and truncates it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.IO;
using Microsoft.Xna.Framework.Input;
using System.Threading;
using Microsoft.Xna.Framework.Storage;


namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The existing myAttack entry is reconfigured in place, so anything reading that slot
        /// afterwards sees the new numbers. mySys.combo is read only during this call, so a later
        /// change to the combo count has no effect until SetAttack is called again. The method uses
        /// person directly as an index into myChar, so it must be a valid character index. An
        /// attack ID that matches no case still reaches the element step, which then works on
        /// whatever element and power the slot already held.
        /// </summary>
        public void SetAttack(int person, int attack, int mode)
        {
            // Slot 0 stays selected when mode is not 1 and person is found in none of the four
            // party positions, so that case writes into the first party slot.
            int attackslot = 0;
            // When mode is 1, the party lookup is skipped and slot 16 is always used, whoever
            // person is. Any other mode value, including 0 or a negative number, goes through the
            // party search.
            if (mode == 1)
                attackslot = 16;
            else
            {
                // The loop checks all four positions without stopping early, so if the same
                // character index sits in two positions, the last match wins. For example, party
                // {3,5,3,7} with person 3 gives slot 2.
                for (int i = 0; i < 4; i++)
                {
                    // party[i] holds a myChar index, so this compares the character number, not a
                    // slot number.
                    if (myQuest.party[i] == person)
                        attackslot = i;
                }
            }
            // The thousands and hundreds digits group the labels, and the comment above each group
            // names the character whose attacks follow. IDs 6001 to 6092 are stat bonuses set up
            // with StatsSetUp. Every SetUp call passes its own case label as the first argument,
            // so the slot records which attack it holds. With no default branch, an unmatched ID
            // goes straight to the element step below. That step maps "Holy" to TrueLightBoost and
            // each other element to the boost method of the same name.
            switch (attack)
            {
                    //Reid
                case 1101: //Sword stance
                    // The int cast truncates after scaling. For example, TrueStrength 41 gives 41
                    // * 0.75 = 30.75, which is stored as 30.
                    myAttack[attackslot].SetUp(1101, 1, 0, "", (int)(myChar[person].TrueStrength() * .75f), 2, 5);
                    break;
                case 1102: //Spinning attack
                    // Each combo hit adds 10 percent on top of double strength. Strength 40 at
                    // combo 5 gives 40 * 2 * 1.5 = 120. At combo 0 the result is plain double
                    // strength.
                    myAttack[attackslot].SetUp(1102, 1, 0, "", (int)(myChar[person].TrueStrength()*2*(1f +.10f*mySys.combo)), 1, 10);
                    break;
                case 1103: //Sword mastery
                    myAttack[attackslot].SetUp(1103, 1, 0, "", (int)(myChar[person].TrueStrength() * 1.5f), 2, 5);
                    break;
                case 1104: //Acrobatics
                    // TrueStrength is passed unscaled here, so no cast is needed.
                    myAttack[attackslot].SetUp(1104, 1, 0, "", myChar[person].TrueStrength(), 3, 8);
                    break;
                case 1105: //Rev-Up
                    // This entry, like the other SetUp calls below with power 0 and an empty
                    // element string, sets no damage figure. Since no element check matches an
                    // empty string, the step after the switch leaves its power at 0.
                    myAttack[attackslot].SetUp(1105, 3, 3, "", 0, 0, 15);
                    break;
                case 1106: //Counter
                    myAttack[attackslot].SetUp(1106, 3, 3, "", 0, 0, 15);
                    break;
                case 1107: //Thunder Slash
                    // Each combo hit adds 0.0833, so the multiplier approaches 2 near combo 12.
                    // Strength 40 at combo 12 gives 40 * 3 * 1.9996 = 239.95, truncated to 239,
                    // just below 240.
                    myAttack[attackslot].SetUp(1107, 1, 0, "", (int)(myChar[person].TrueStrength()*3*(1f+mySys.combo*.0833f)), 1, 15);
                    break;
                case 1108: //Thunder crash
                    // The double literal 1.5 makes the whole product a double before the cast.
                    // Strength 40 at combo 5 gives 40 * 1.5 * 2.0 = 120.
                    myAttack[attackslot].SetUp(1108, 1, 0, "", (int)(myChar[person].TrueStrength()*1.5 * (1f+mySys.combo*.2f)), 1, 15);
                    break;
                case 1109: //Giga Slash
                    // The power formula and last argument match 1110. The two entries differ only
                    // in the second argument (10 here, 100 there) and the sixth (1 here, 4 there).
                    myAttack[attackslot].SetUp(1109, 10, 0, "", (int)(myChar[person].TrueStrength() * 1.25), 1, 30);
                    break;
                case 1110: //Cross Slash
                    myAttack[attackslot].SetUp(1110, 100, 0, "", (int)(myChar[person].TrueStrength() * 1.25), 4, 30);
                    break;
                case 1111: //Aura
                    myAttack[attackslot].SetUp(1111, 3, 3, "", 0, 0, 15);
                    break;
                case 1112: //Icon
                    myAttack[attackslot].SetUp(1112, 3, 3, "", 0, 0, 15);
                    break;
                case 1113: //Holy Light
                    // Holy is one of the element strings the post-switch step recognises, so this
                    // power is multiplied again by the character's TrueLightBoost. Strength 20
                    // gives 100 before that boost is applied.
                    myAttack[attackslot].SetUp(1113, 1, 0, "Holy", myChar[person].TrueStrength() * 5, 1, 30);
                    break;
                    //Aeris
                case 1201: //Shield
                    // In the Aeris group, entries with zero power pass 3 as the third argument.
                    // The Aqua entries pass 1 and a power based on TrueMagic.
                    myAttack[attackslot].SetUp(1201, 1, 3, "", 0, 0, 3);
                    break;
                case 1202: //Cura
                    myAttack[attackslot].SetUp(1202, 10, 3, "", 0, 0, 10);
                    break;
                case 1203: //Salvation
                    myAttack[attackslot].SetUp(1203, 20, 3, "", 0, 0, 10);
                    break;
                case 1204: //Haze
                    // Every Aqua entry is later multiplied by the caster's TrueAquaBoost and
                    // truncated. If TrueMagic(15) returns 60 and TrueAquaBoost returns 1.5, the
                    // slot ends with 90.
                    myAttack[attackslot].SetUp(1204, 10, 1, "Aqua", myChar[person].TrueMagic(15), 1, 13);
                    break;
                case 1205: //Mist
                    myAttack[attackslot].SetUp(1205, 100, 1, "Aqua", myChar[person].TrueMagic(20), 3, 16);
                    break;
                case 1206: //Swirl
                    // The combo scaling comes before the Aqua boost, and each stage is truncated
                    // separately. A TrueMagic(80) result of 100 at combo 3 gives (int)(100 *
                    // 1.1998) = 119. A 1.5 boost then gives (int)178.5 = 178.
                    myAttack[attackslot].SetUp(1206, 1, 1, "Aqua", (int)(myChar[person].TrueMagic(80)*(1f+mySys.combo*.0666f)), 1, 12);
                    break;
                case 1207: //Stream
                    // Apart from the ID, this matches Swirl without the combo factor, so at combo
                    // 0 the two entries produce equal power.
                    myAttack[attackslot].SetUp(1207, 1, 1, "Aqua", myChar[person].TrueMagic(80), 1, 12);
                    break;
                case 1208: //Purify
                    myAttack[attackslot].SetUp(1208, 10, 1, "Aqua", myChar[person].TrueMagic(25), 1, 18);
                    break;
                case 1209: //Tides
                    myAttack[attackslot].SetUp(1209, 10, 1, "Aqua", myChar[person].TrueMagic(40), 1, 25);
                    break;
                case 1210: //Multicura
                    myAttack[attackslot].SetUp(1210, 100, 1, "Aqua", myChar[person].TrueMagic(30), 3, 17);
                    break;
                case 1211: //Erase
                    myAttack[attackslot].SetUp(1211, 100, 1, "Aqua", myChar[person].TrueMagic(35), 4, 25);
                    break;
                case 1212: //Heaven's Prayer
                    myAttack[attackslot].SetUp(1212, 3, 3, "", 0, 0, 5);
                    break;
                    //Leon
                case 1301: //Rend
                    // Every Leon entry leaves the element empty, so the element step never changes
                    // their power. The third argument varies between 0, 2 and 3 across the group.
                    myAttack[attackslot].SetUp(1301, 1, 3, "", 0, 0, 10);
                    break;
                case 1302: //Crack
                    // This is plain integer arithmetic with no cast. Strength 25 gives 75.
                    myAttack[attackslot].SetUp(1302, 1, 2, "", myChar[person].TrueStrength() * 3, 1, 10);
                    break;
                case 1303: //Cleave
                    myAttack[attackslot].SetUp(1303, 1, 0, "", myChar[person].TrueStrength() * 4, 1, 10);
                    break;
                case 1304: //Cooldown
                    myAttack[attackslot].SetUp(1304, 1, 3, "", 0, 0, 5);
                    break;
                case 1305: //Vain
                    myAttack[attackslot].SetUp(1305, 10, 3, "", 0, 0, 10);
                    break;
                case 1306: //Counter
                    myAttack[attackslot].SetUp(1306, 1, 3, "", 0, 0, 8);
                    break;
                case 1307: //Blindside
                    myAttack[attackslot].SetUp(1307, 10, 3, "", 0, 0, 8);
                    break;
                case 1308: //Zone Break
                    // Unlike its neighbours, this entry takes its power from TrueMagic(150) rather
                    // than strength, so it follows the magic stat.
                    myAttack[attackslot].SetUp(1308, 1, 2, "", myChar[person].TrueMagic(150), 1, 15);
                    break;
                case 1309: //Strafe
                    myAttack[attackslot].SetUp(1309, 10, 3, "", 0, 0, 20);
                    break;
                    //Rikku
                case 1401: //Steal
                    // All four Rikku entries take their power from TrueStrength and leave the
                    // element empty.
                    myAttack[attackslot].SetUp(1401, 1, 0, "", myChar[person].TrueStrength() * 3, 1, 15);
                    break;
                case 1402: //Flee
                    // Multiplying by the double 1.25 and casting drops the fraction. Strength 30
                    // gives 37.5, which is stored as 37.
                    myAttack[attackslot].SetUp(1402, 10, 0, "", (int)(myChar[person].TrueStrength() * 1.25), 1, 25);
                    break;
                case 1403: //Gat Kret Chance
                    myAttack[attackslot].SetUp(1403, 1, 0, "", myChar[person].TrueStrength() * 5, 1, 20);
                    break;
                case 1404: //Thief
                    myAttack[attackslot].SetUp(1404, 100, 0, "", (int)(myChar[person].TrueStrength() * 1.25), 3, 25);
                    break;
                    //Yuffie
                case 2101: //Fire
                    // Each entry in this group that passes "Fire" is scaled afterwards by
                    // TrueFireBoost. That includes 2107, 2108 and 2110, whose trailing labels name
                    // other elements; the element string passed here decides which boost applies,
                    // not the label.
                    myAttack[attackslot].SetUp(2101, 1, 1, "Fire", myChar[person].TrueMagic(10), 3, 8);
                    break;
                case 2102: //Fira
                    myAttack[attackslot].SetUp(2102, 1, 1, "Fire", myChar[person].TrueMagic(25), 1, 6);
                    break;
                case 2103: //Watera
                    myAttack[attackslot].SetUp(2103, 10, 0, "", 0, 0, 10);
                    break;
                case 2104: //Watega
                    // This entry passes 0 as the sixth argument while still setting a nonzero
                    // power. The same combination appears in 2114, 2201, 2206 to 2208, 2310, 2311,
                    // 2402, 2404 and 4005.
                    myAttack[attackslot].SetUp(2104, 10, 2, "", myChar[person].TrueMagic(9), 0, 15);
                    break;
                case 2105: //Sacrifice
                    myAttack[attackslot].SetUp(2105, 20, 3, "", 0, 0, 10);
                    break;
                case 2106: //Holy Bind
                    myAttack[attackslot].SetUp(2106, 20, 3, "", 0, 0, 10);
                    break;
                case 2107: //Blizzard
                    // Each combo hit adds 12.5 percent, and the Fire boost is applied afterwards.
                    // A TrueMagic(10) result of 40 at combo 8 gives 40 * 2 = 80 before the boost.
                    myAttack[attackslot].SetUp(2107, 1, 1, "Fire", (int)(myChar[person].TrueMagic(10)*(1f+mySys.combo*.125f)), 3, 10);
                    break;
                case 2108: //Thundaga
                    myAttack[attackslot].SetUp(2108, 1, 1, "Fire", myChar[person].TrueMagic(15), 5, 12);
                    break;
                case 2109: //Firega
                    // The factor per combo hit is .066 here, compared with .0666 in Swirl. A
                    // TrueMagic(100) result of 100 at combo 10 gives roughly 166 before truncation
                    // and the Fire boost.
                    myAttack[attackslot].SetUp(2109, 1, 1, "Fire", (int)(myChar[person].TrueMagic(100)*(1f+mySys.combo*.066f)), 1, 12);
                    break;
                case 2110: //Earth Edge
                    myAttack[attackslot].SetUp(2110, 10, 1, "Fire", myChar[person].TrueMagic(35), 1, 18);
                    break;
                case 2111: //Soul Absorb
                    myAttack[attackslot].SetUp(2111, 20, 3, "", 0, 0, 20);
                    break;
                case 2112: //Use Death
                    myAttack[attackslot].SetUp(2112, 20, 3, "", 0, 0, 20);
                    break;
                case 2113: //Holy Shield
                    myAttack[attackslot].SetUp(2113, 10, 3, "", 0, 0, 10);
                    break;
                case 2114: //Watega
                    myAttack[attackslot].SetUp(2114, 10, 2, "", myChar[person].TrueMagic(30), 0, 20);
                    break;
                case 2115: //Healing Rain
                    myAttack[attackslot].SetUp(2115, 3, 3, "", 0, 0, 20);
                    break;
                case 2116: //Holy Fist
                    myAttack[attackslot].SetUp(2116, 20, 3, "", 0, 0, 20);
                    break;
                case 2117: //Genkidama
                    // Holy selects the TrueLightBoost multiplier after the switch, the same
                    // element and boost that 1113 uses in Reid's group.
                    myAttack[attackslot].SetUp(2117, 1, 1, "Holy", myChar[person].TrueMagic(200), 1, 30);
                    break;
                    //Vincent
                case 2201: //Bloodbath
                    // Only 2202 in the Vincent group carries an element (Holy), so it is the only
                    // one the element step rescales.
                    myAttack[attackslot].SetUp(2201, 2, 1, "", myChar[person].TrueMagic(25), 0, 4);
                    break;
                case 2202: //Immobilize
                    myAttack[attackslot].SetUp(2202, 10, 1, "Holy", myChar[person].TrueMagic(50), 1, 50);
                    break;
                case 2203: //Lifesteal
                    myAttack[attackslot].SetUp(2203, 20, 3, "", 0, 0, 5);
                    break;
                case 2204: //Life Drain
                    myAttack[attackslot].SetUp(2204, 20, 3, "", 0, 0, 10);
                    break;
                case 2205: //Unleash
                    myAttack[attackslot].SetUp(2205, 20, 3, "", 0, 0, 30);
                    break;
                case 2206: //Reload
                    myAttack[attackslot].SetUp(2206, 2, 1, "", myChar[person].TrueMagic(25), 0, 4);
                    break;
                case 2207: //Life Scan
                    myAttack[attackslot].SetUp(2207, 2, 1, "", myChar[person].TrueMagic(50), 0, 4);
                    break;
                case 2208: //Human Shield
                    myAttack[attackslot].SetUp(2208, 20, 1, "", myChar[person].TrueMagic(20), 0, 20);
                    break;
                    //Cloud
                case 2301: //Fire
                    // Unlike Yuffie's 2101, which has the same trailing label, this entry leaves
                    // the element empty, so no boost applies to it.
                    myAttack[attackslot].SetUp(2301, 1, 1, "", myChar[person].TrueMagic(15), 1, 8);
                    break;
                case 2302: //Stone
                    // After the switch, Earth entries in Cloud's group are scaled by
                    // TrueEarthBoost and Elec entries by TrueElecBoost.
                    myAttack[attackslot].SetUp(2302, 1, 1, "Earth", myChar[person].TrueMagic(30), 1, 7);
                    break;
                case 2303: //Thunder
                    myAttack[attackslot].SetUp(2303, 1, 1, "Elec", myChar[person].TrueMagic(30), 1, 7);
                    break;
                case 2304: //Firaga
                    myAttack[attackslot].SetUp(2304, 10, 1, "Earth", myChar[person].TrueMagic(18), 1, 18);
                    break;
                case 2305: //Thundaga
                    myAttack[attackslot].SetUp(2305, 10, 1, "Elec", myChar[person].TrueMagic(18), 1, 18);
                    break;
                case 2306: //Meteor
                    myAttack[attackslot].SetUp(2306, 1, 1, "Earth", myChar[person].TrueMagic(90), 1, 12);
                    break;
                case 2307: //Meteor 2
                    myAttack[attackslot].SetUp(2307, 1, 1, "Earth", myChar[person].TrueMagic(75), 1, 12);
                    break;
                case 2308: //Meteor 3
                    myAttack[attackslot].SetUp(2308, 1, 1, "Elec", myChar[person].TrueMagic(90), 1, 12);
                    break;
                case 2309: //Thunder 2
                    myAttack[attackslot].SetUp(2309, 1, 1, "Elec", myChar[person].TrueMagic(75), 1, 12);
                    break;
                case 2310: //Antimaterial Blast
                    myAttack[attackslot].SetUp(2310, 10, 1, "", myChar[person].TrueMagic(8), 0, 15);
                    break;
                case 2311: //Antimaterial Blast 2
                    myAttack[attackslot].SetUp(2311, 10, 1, "", myChar[person].TrueMagic(22), 0, 15);
                    break;
                case 2312: //Blizzaga
                    // Dark selects TrueDarkBoost after the switch. The argument 200 is the largest
                    // TrueMagic argument in Cloud's group.
                    myAttack[attackslot].SetUp(2312, 1, 1, "Dark", myChar[person].TrueMagic(200), 1, 30);
                    break;
                case 2313: //Dark Barrier
                    // The element is Dark but the power is 0, so the Dark boost still runs, and
                    // multiplying 0 leaves it at 0.
                    myAttack[attackslot].SetUp(2313, 10, 3, "Dark", 0, 0, 30);
                    break;
                case 2314: //Meteorain
                    // Each combo hit adds 10 percent. A TrueMagic(25) result of 50 at combo 5
                    // gives 50 * 1.5 = 75 before the Earth boost.
                    myAttack[attackslot].SetUp(2314, 10, 1, "Earth", (int)(myChar[person].TrueMagic(25)*(1f+mySys.combo*.1f)), 1, 30);
                    break;
                case 2315: //Meteodrive
                    myAttack[attackslot].SetUp(2315, 10, 1, "Earth", myChar[person].TrueMagic(40), 1, 30);
                    break;
                case 2316: //Thunderous Storm
                    myAttack[attackslot].SetUp(2316, 10, 1, "Elec", (int)(myChar[person].TrueMagic(25)*(1f+mySys.combo*.1f)), 1, 30);
                    break;
                case 2317: //Thunderstruck
                    myAttack[attackslot].SetUp(2317, 10, 1, "Elec", myChar[person].TrueMagic(40), 1, 30);
                    break;
                case 2318: //Thundaga Run
                    myAttack[attackslot].SetUp(2318, 10, 1, "", myChar[person].TrueMagic(30), 1, 16);
                    break;
                    //Tifa
                case 2401: //Venomfire
                    // The Poison element sends this power through TruePoisonBoost after the
                    // switch.
                    myAttack[attackslot].SetUp(2401, 1, 1, "Poison", myChar[person].TrueMagic(30), 1, 10);
                    break;
                case 2402: //Venomblow
                    myAttack[attackslot].SetUp(2402, 2, 1, "", myChar[person].TrueMagic(20), 0, 8);
                    break;
                case 2403: //Deadly Rise
                    myAttack[attackslot].SetUp(2403, 1, 1, "Poison", myChar[person].TrueMagic(45), 1, 10);
                    break;
                case 2404: //Demonpalm
                    myAttack[attackslot].SetUp(2404, 20, 1, "", myChar[person].TrueMagic(20), 0, 16);
                    break;
                    //Sephiroth
                case 4001: //Aura
                    // In Sephiroth's group, power ignores person and sums values from fixed party
                    // positions, so the positions used must hold valid character indices. This
                    // entry adds TrueMagic for positions 0 and 1, each called with that member's
                    // own LV. The boost step after the switch uses person's boost method,
                    // whichever positions contributed the power.
                    myAttack[attackslot].SetUp(4001, 10, 2, "", myChar[myQuest.party[0]].TrueMagic(myChar[myQuest.party[0]].LV) + myChar[myQuest.party[1]].TrueMagic(myChar[myQuest.party[1]].LV), 1, 15);
                    break;
                case 4002: //Curaga
                    // Sums TrueMagic(20) of party positions 0 and 2, skipping position 1.
                    myAttack[attackslot].SetUp(4002, 10, 1, "", myChar[myQuest.party[0]].TrueMagic(20) + myChar[myQuest.party[2]].TrueMagic(20), 1, 15);
                    break;
                case 4003: //Guard
                    myAttack[attackslot].SetUp(4003, 3, 0, "", 0, 0, 5);
                    break;
                case 4004: //Masamune
                    // Adds the strengths of positions 0 and 3, scales by 2.5, then applies a combo
                    // factor whose double literal .0666 makes the product a double. Strengths 30
                    // and 50 at combo 10 give 80 * 2.5 * 1.666 = 333.2, which is stored as 333.
                    myAttack[attackslot].SetUp(4004, 1, 0, "", (int)((myChar[myQuest.party[0]].TrueStrength()+myChar[myQuest.party[3]].TrueStrength())*2.5f * (1+.0666*mySys.combo)), 1, 18);
                    break;
                case 4005: //Curse
                    // The power comes from positions 1 and 3, but the Poison boost applied
                    // afterwards belongs to person, not to the two contributors.
                    myAttack[attackslot].SetUp(4005, 10, 1, "Poison", myChar[myQuest.party[1]].TrueMagic(10) + myChar[myQuest.party[3]].TrueMagic(10), 0, 12);
                    break;
                case 4006: //Wall
                    myAttack[attackslot].SetUp(4006, 3, 0, "", 0, 0, 5);
                    break;
                case 4007: //Mirror
                    myAttack[attackslot].SetUp(4007, 20, 1, "", 0, 0, 15);
                    break;
                case 4008: //Boost
                    // Sums the plain strengths of positions 2 and 3 with no scaling or cast.
                    myAttack[attackslot].SetUp(4008, 100, 0, "", myChar[myQuest.party[2]].TrueStrength() + myChar[myQuest.party[3]].TrueStrength(), 5, 18);
                    break;
                case 4009: //Flare
                    // Sums TrueMagic(60) of all four party positions, and person's TrueDarkBoost
                    // then multiplies the total.
                    myAttack[attackslot].SetUp(4009, 10, 1, "Dark", myChar[myQuest.party[0]].TrueMagic(60) + myChar[myQuest.party[1]].TrueMagic(60) + myChar[myQuest.party[2]].TrueMagic(60) + myChar[myQuest.party[3]].TrueMagic(60), 1, 40);
                    break;
                    //Sin
                case 5101: //If destruction
                    // The Sin entries carry only their ID: every numeric argument is zero and the
                    // element is empty, so the element step leaves them unchanged.
                    myAttack[attackslot].SetUp(5101, 0, 0, "", 0, 0, 0);
                    break;
                case 5102: //If gravity
                    myAttack[attackslot].SetUp(5102, 0, 0, "", 0, 0, 0);
                    break;
                case 5103: //If slice
                    myAttack[attackslot].SetUp(5103, 0, 0, "", 0, 0, 0);
                    break;
                case 5104: //if explosion
                    myAttack[attackslot].SetUp(5104, 0, 0, "", 0, 0, 0);
                    break;
                case 5201: //Bp if Breath
                    myAttack[attackslot].SetUp(5201, 0, 0, "", 0, 0, 0);
                    break;
                case 5202: //BP if Bold
                    myAttack[attackslot].SetUp(5202, 0, 0, "", 0, 0, 0);
                    break;
                case 5203: //BP if Beget
                    myAttack[attackslot].SetUp(5203, 0, 0, "", 0, 0, 0);
                    break;
                case 5301: //cp if earth
                    myAttack[attackslot].SetUp(5301, 0, 0, "", 0, 0, 0);
                    break;
                case 5302: //cp if Beat
                    myAttack[attackslot].SetUp(5302, 0, 0, "", 0, 0, 0);
                    break;
                case 5401: //HP if Help
                    myAttack[attackslot].SetUp(5401, 0, 0, "", 0, 0, 0);
                    break;
                    //Stat bonuses
                case 6001:
                    // Stat bonus entries pass seven integers to StatsSetUp instead of calling
                    // SetUp. Several IDs share the same tuple; 6001 and 6009 both pass
                    // 0,0,20,0,0,20,0, for example, so an ID does not imply a unique bonus.
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 0, 0, 20, 0);
                    break;
                case 6002:
                    myAttack[attackslot].StatsSetUp(0, 10, 0, 20, 0, 0, 0);
                    break;
                case 6003:
                    myAttack[attackslot].StatsSetUp(30, 0, 0, 0, 0, 0, 0);
                    break;
                case 6004:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 20, 0, 20);
                    break;
                case 6005:
                    // The pattern 0,0,10,10,10,10,10 recurs across many IDs, including 6022, 6024,
                    // 6033, 6039 and 6047.
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6006:
                    myAttack[attackslot].StatsSetUp(30, 20, 0, 0, 0, 0, 0);
                    break;
                case 6007:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 0, 20, 0, 0);
                    break;
                case 6008:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 0, 20);
                    break;
                case 6009:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 0, 0, 20, 0);
                    break;
                case 6010:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 0, 20, 0, 0);
                    break;
                case 6011:
                    myAttack[attackslot].StatsSetUp(0, 20, 0, 30, 0, 0, 0);
                    break;
                case 6012:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 10, 30, 0, 0);
                    break;
                case 6013:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 20, 0, 0, 0);
                    break;
                case 6014:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 0, 30, 20);
                    break;
                case 6015:
                    myAttack[attackslot].StatsSetUp(30, 0, 0, 0, 0, 0, 0);
                    break;
                case 6016:
                    myAttack[attackslot].StatsSetUp(0, 15, 0, 0, 0, 0, 0);
                    break;
                case 6017:
                    myAttack[attackslot].StatsSetUp(0, 0, 30, 0, 0, 20, 0);
                    break;
                case 6018:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 20, 0, 0, 10);
                    break;
                case 6019:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 0, 0);
                    break;
                case 6020:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 0, 0, 0);
                    break;
                case 6021:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 30, 0, 0);
                    break;
                case 6022:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6023:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 0, 30, 30);
                    break;
                case 6024:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6025:
                    myAttack[attackslot].StatsSetUp(30, 20, 0, 0, 0, 0, 0);
                    break;
                case 6026:
                    myAttack[attackslot].StatsSetUp(20, 0, 10, 0, 0, 0, 0);
                    break;
                case 6027:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 0, 10);
                    break;
                case 6028:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 20, 0, 20);
                    break;
                case 6029:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 0, 0, 0);
                    break;
                case 6030:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 0, 0);
                    break;
                case 6031:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 20, 0, 0);
                    break;
                case 6032:
                    // The 50 in the fifth position is the largest single value passed to
                    // StatsSetUp in this group.
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 50, 0, 0);
                    break;
                case 6033:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6034:
                    myAttack[attackslot].StatsSetUp(20, 20, 0, 0, 0, 0, 0);
                    break;
                case 6035:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 0, 0);
                    break;
                case 6036:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 0, 0, 0);
                    break;
                case 6037:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 0, 20);
                    break;
                case 6038:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 20, 0);
                    break;
                case 6039:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6040:
                    myAttack[attackslot].StatsSetUp(20, 20, 0, 0, 0, 0, 0);
                    break;
                case 6041:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 20, 0, 0);
                    break;
                case 6042:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 0, 20, 20);
                    break;
                case 6043:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 0, 0);
                    break;
                case 6044:
                    myAttack[attackslot].StatsSetUp(20, 0, 0, 0, 20, 0, 0);
                    break;
                case 6045:
                    myAttack[attackslot].StatsSetUp(0, 20, 0, 10, 10, 0, 10);
                    break;
                case 6046:
                    myAttack[attackslot].StatsSetUp(30, 0, 10, 0, 0, 10, 0);
                    break;
                case 6047:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6048:
                    myAttack[attackslot].StatsSetUp(20, 20, 0, 0, 0, 0, 0);
                    break;
                case 6049:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 20, 0, 0);
                    break;
                case 6050:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 0, 0, 30);
                    break;
                case 6051:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 0, 0);
                    break;
                case 6052:
                    myAttack[attackslot].StatsSetUp(20, 0, 0, 0, 0, 20, 0);
                    break;
                case 6053:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 20, 0);
                    break;
                case 6054:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 20, 0, 20);
                    break;
                case 6055:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6056:
                    myAttack[attackslot].StatsSetUp(20, 20, 0, 0, 0, 0, 0);
                    break;
                case 6057:
                    myAttack[attackslot].StatsSetUp(20, 0, 20, 0, 0, 0, 0);
                    break;
                case 6058:
                    myAttack[attackslot].StatsSetUp(0, 20, 0, 20, 0, 0, 0);
                    break;
                case 6059:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 20, 0, 0, 0);
                    break;
                case 6060:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 0, 20, 20, 20);
                    break;
                case 6061:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 20, 0, 0);
                    break;
                case 6062:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 20, 0);
                    break;
                case 6063:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6064:
                    myAttack[attackslot].StatsSetUp(20, 20, 0, 0, 0, 0, 0);
                    break;
                case 6065:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 0, 20, 0, 0);
                    break;
                case 6066:
                    myAttack[attackslot].StatsSetUp(0, 20, 0, 20, 0, 0, 0);
                    break;
                case 6067:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6068:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 20, 0, 0, 0);
                    break;
                case 6069:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 0, 0, 30);
                    break;
                case 6070:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 0, 0, 0);
                    break;
                case 6071:
                    myAttack[attackslot].StatsSetUp(0, 0, 30, 0, 0, 0, 0);
                    break;
                case 6072:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 30, 0, 0, 0);
                    break;
                case 6073:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6074:
                    myAttack[attackslot].StatsSetUp(30, 30, 0, 0, 0, 0, 0);
                    break;
                case 6075:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6076:
                    myAttack[attackslot].StatsSetUp(30, 30, 0, 0, 0, 0, 0);
                    break;
                case 6077:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6078:
                    // 6078 is the only entry with 40 in both of the first two positions.
                    myAttack[attackslot].StatsSetUp(40, 40, 0, 0, 0, 0, 0);
                    break;
                case 6079:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 20, 20, 0, 0);
                    break;
                case 6080:
                    myAttack[attackslot].StatsSetUp(0, 0, 30, 0, 0, 20, 0);
                    break;
                case 6081:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 0, 0);
                    break;
                case 6082:
                    myAttack[attackslot].StatsSetUp(0, 0, 20, 0, 0, 20, 0);
                    break;
                case 6083:
                    myAttack[attackslot].StatsSetUp(30, 15, 0, 0, 0, 0, 0);
                    break;
                case 6084:
                    myAttack[attackslot].StatsSetUp(0, 20, 0, 20, 0, 0, 0);
                    break;
                case 6085:
                    myAttack[attackslot].StatsSetUp(0, 0, 30, 0, 0, 20, 0);
                    break;
                case 6086:
                    myAttack[attackslot].StatsSetUp(0, 0, 30, 0, 0, 20, 0);
                    break;
                case 6087:
                    myAttack[attackslot].StatsSetUp(0, 0, 0, 40, 0, 0, 0);
                    break;
                case 6088:
                    myAttack[attackslot].StatsSetUp(0, 0, 10, 10, 10, 10, 10);
                    break;
                case 6089:
                    myAttack[attackslot].StatsSetUp(30, 20, 0, 0, 0, 0, 0);
                    break;
                case 6090:
                    myAttack[attackslot].StatsSetUp(30, 0, 0, 0, 0, 0, 0);
                    break;
                case 6091:
                    myAttack[attackslot].StatsSetUp(40, 0, 0, 0, 0, 0, 0);
                    break;
                case 6092:
                    myAttack[attackslot].StatsSetUp(0, 0, 40, 0, 0, 30, 0);
                    break;
                    //Dodonga
                case 6501:
                    // Like the Sin entries, this entry sets only its ID with zeros and an empty
                    // element, so the element step that follows changes nothing.
                    myAttack[attackslot].SetUp(6501, 0, 0, "", 0, 0, 0);
                    break;
            }

            //Reid Passives
            //Soul of Crimson
            if (myAttack[attackslot].element == "Earth")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueEarthBoost());

            //Veil of Azure
            if (myAttack[attackslot].element == "Wind")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueWindBoost());

            //Disciple of the Lake
            if (myAttack[attackslot].element == "Aqua")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueAquaBoost());
            
            //Disciple of fire
            if (myAttack[attackslot].element == "Fire")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueFireBoost());

            //Elec
            if (myAttack[attackslot].element == "Elec")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueElecBoost());

            //HOL
            if (myAttack[attackslot].element == "Holy")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueLightBoost());

            //Dark
            if (myAttack[attackslot].element == "Dark")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueDarkBoost());
            
            //Poison
            if (myAttack[attackslot].element == "Poison")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TruePoisonBoost());

            //Heal
            if (myAttack[attackslot].element == "Heal")
                myAttack[attackslot].power = (int)(myAttack[attackslot].power * myChar[person].TrueHealBoost());
        }
    }
}
