/*
 * Drives the story's dialogue paging and the one-off world actions tied to it, with helpers for
 * tombstone text, save prompts, scripted battles and framed boxes. DialogueFlow is the hub: each
 * call moves mySys.page one step along a fixed table and loads that page's text, and when the
 * table gives no next page it runs that page's end action instead. End actions include a character
 * joining, a map change, a SpecialBattle or a menu. These actions and the save helpers hand
 * control onward by writing fields such as mySys.controlmode, mySys.modeint and mySys.canMove
 * rather than calling menu or battle code. All of them share state through the mySys, myQuest,
 * myChar, myLiving, myMenu and myTextBox fields, and every text change here is followed by
 * FitBoxReal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Looks up a tile position in a fixed table and shows the dialogue tied to that tile
        /// through QuickDialogue; for example (35, 26) calls QuickDialogue(910), and a position not
        /// in the table does nothing.
        /// </summary>
        public void CheckTombstone(int testx, int testy)
        {
            // No coordinate pair appears twice, so at most one QuickDialogue call happens per
            // call, though every check still runs after a match. The single & on two bools
            // evaluates both comparisons but gives the same true or false as &&.
            if (testx == 33 & testy == 24) { QuickDialogue(906); }
            if (testx == 35 & testy == 24) { QuickDialogue(907); }
            if (testx == 37 & testy == 24) { QuickDialogue(908); }
            if (testx == 33 & testy == 26) { QuickDialogue(909); }
            if (testx == 35 & testy == 26) { QuickDialogue(910); }
            if (testx == 37 & testy == 26) { QuickDialogue(911); }
            if (testx == 52 & testy == 44) { QuickDialogue(912); }
            if (testx == 52 & testy == 46) { QuickDialogue(913); }
            if (testx == 57 & testy == 44) { QuickDialogue(914); }
            if (testx == 57 & testy == 46) { QuickDialogue(915); }
            if (testx == 33 & testy == 46) { QuickDialogue(916); }
            if (testx == 35 & testy == 46) { QuickDialogue(917); }
            if (testx == 37 & testy == 46) { QuickDialogue(918); }
            if (testx == 39 & testy == 46) { QuickDialogue(919); }
            if (testx == 41 & testy == 46) { QuickDialogue(920); }
            if (testx == 33 & testy == 49) { QuickDialogue(921); }
            if (testx == 35 & testy == 49) { QuickDialogue(922); }
            if (testx == 37 & testy == 49) { QuickDialogue(923); }
            if (testx == 39 & testy == 49) { QuickDialogue(924); }
            if (testx == 41 & testy == 49) { QuickDialogue(925); }
            if (testx == 17 & testy == 51) { QuickDialogue(926); }
            if (testx == 19 & testy == 51) { QuickDialogue(927); }
            if (testx == 21 & testy == 51) { QuickDialogue(928); }
            if (testx == 17 & testy == 54) { QuickDialogue(929); }
            if (testx == 19 & testy == 54) { QuickDialogue(930); }
            if (testx == 21 & testy == 54) { QuickDialogue(931); }
            if (testx == 17 & testy == 57) { QuickDialogue(932); }
            if (testx == 19 & testy == 57) { QuickDialogue(933); }
            if (testx == 21 & testy == 57) { QuickDialogue(934); }
            // The ids do not follow the positions in a steady step: 988 and 989 sit here between
            // 934 and 935, and 956 and 966 to 968 are absent. So the id cannot be computed from x
            // and y, and a new spot needs its own line.
            if (testx == 17 & testy == 60) { QuickDialogue(988); }
            if (testx == 21 & testy == 60) { QuickDialogue(989); }
            if (testx == 10 & testy == 75) { QuickDialogue(935); }
            if (testx == 13 & testy == 75) { QuickDialogue(936); }
            if (testx == 16 & testy == 75) { QuickDialogue(937); }
            if (testx == 19 & testy == 75) { QuickDialogue(938); }
            if (testx == 10 & testy == 77) { QuickDialogue(939); }
            if (testx == 13 & testy == 77) { QuickDialogue(940); }
            if (testx == 16 & testy == 77) { QuickDialogue(941); }
            if (testx == 19 & testy == 77) { QuickDialogue(942); }
            if (testx == 13 & testy == 79) { QuickDialogue(943); }
            if (testx == 16 & testy == 79) { QuickDialogue(944); }
            if (testx == 13 & testy == 81) { QuickDialogue(945); }
            if (testx == 16 & testy == 81) { QuickDialogue(946); }
            if (testx == 37 & testy == 75) { QuickDialogue(947); }
            if (testx == 40 & testy == 75) { QuickDialogue(948); }
            if (testx == 37 & testy == 77) { QuickDialogue(949); }
            if (testx == 40 & testy == 77) { QuickDialogue(950); }
            if (testx == 30 & testy == 96) { QuickDialogue(951); }
            if (testx == 33 & testy == 96) { QuickDialogue(952); }
            if (testx == 36 & testy == 96) { QuickDialogue(953); }
            if (testx == 30 & testy == 99) { QuickDialogue(954); }
            if (testx == 33 & testy == 99) { QuickDialogue(955); }
            if (testx == 36 & testy == 99) { QuickDialogue(957); }
            if (testx == 30 & testy == 102) { QuickDialogue(958); }
            if (testx == 33 & testy == 102) { QuickDialogue(959); }
            if (testx == 36 & testy == 102) { QuickDialogue(960); }
            if (testx == 56 & testy == 88) { QuickDialogue(961); }
            if (testx == 58 & testy == 88) { QuickDialogue(962); }
            if (testx == 60 & testy == 88) { QuickDialogue(963); }
            if (testx == 83 & testy == 60) { QuickDialogue(964); }
            if (testx == 85 & testy == 60) { QuickDialogue(965); }
            if (testx == 88 & testy == 60) { QuickDialogue(969); }
            if (testx == 83 & testy == 63) { QuickDialogue(970); }
            if (testx == 85 & testy == 63) { QuickDialogue(971); }
            if (testx == 88 & testy == 63) { QuickDialogue(972); }
            if (testx == 90 & testy == 63) { QuickDialogue(973); }
            if (testx == 83 & testy == 66) { QuickDialogue(974); }
            if (testx == 85 & testy == 66) { QuickDialogue(975); }
            if (testx == 88 & testy == 66) { QuickDialogue(976); }
            if (testx == 90 & testy == 66) { QuickDialogue(977); }
            if (testx == 99 & testy == 69) { QuickDialogue(978); }
            if (testx == 101 & testy == 69) { QuickDialogue(979); }
            if (testx == 103 & testy == 69) { QuickDialogue(980); }
            if (testx == 105 & testy == 69) { QuickDialogue(981); }
            if (testx == 99 & testy == 72) { QuickDialogue(982); }
            if (testx == 101 & testy == 72) { QuickDialogue(983); }
            if (testx == 103 & testy == 72) { QuickDialogue(984); }
            if (testx == 105 & testy == 72) { QuickDialogue(985); }
            if (testx == 101 & testy == 75) { QuickDialogue(986); }
            if (testx == 103 & testy == 75) { QuickDialogue(987); }
        }

        /// <summary>
        /// Restores MP to the filled character slots, then turns the screen into a Save/Cancel
        /// prompt. DialogueFlow calls it as the end action of page 271.
        /// </summary>
        public void SaveSpot()
        {
            // Indices 0 to 48 are visited. A slot whose name is the empty string is skipped, so
            // only filled slots receive the 99999 passed to GainMP.
            for (int z = 0; z < 49; z++)
            {
                if (myChar[z].name != "") myChar[z].GainMP(99999);
            }
            // The first argument to Change is the empty string here and in every other call in
            // this file. The warning line is passed as a third argument, which EndGameSave does
            // not pass.
            myTextBox.Change("", "MP restored! Save your game?", "Warning - do not remove the hard drive or memory unit while saving, loading, or viewing save files!");
            FitBoxReal();
            // This uses whatever menu mySys.currentmenu already points at; unlike the DialogueFlow
            // menus, it does not set currentmenu to 0 first. Reset runs before UpDown, so the menu
            // holds only the two new choices, and SetXY places it at (180, 360).
            myMenu[mySys.currentmenu].Reset();
            myMenu[mySys.currentmenu].UpDown("Save", "Cancel");
            myMenu[mySys.currentmenu].SetXY(180, 360);
            // Input moves to menu handling under modeint 1. EndGameSave sets the same pair, so
            // both prompts share whatever handling modeint 1 gets.
            mySys.controlmode = "Menu";
            mySys.modeint = 1;
        }

        /// <summary>
        /// Builds the same Save/Cancel prompt as SaveSpot, with the same menu index, position and
        /// modeint. It does not touch MP and shows a different message. DialogueFlow calls it as
        /// the end action of page 209.
        /// </summary>
        public void EndGameSave()
        {
            myTextBox.Change("", "Save your game to save the epitaphs you've earned & to unlock Score Attack mode!");
            FitBoxReal();
            myMenu[mySys.currentmenu].Reset();
            myMenu[mySys.currentmenu].UpDown("Save", "Cancel");
            myMenu[mySys.currentmenu].SetXY(180, 360);
            mySys.controlmode = "Menu";
            mySys.modeint = 1;
        }

        /// <summary>
        /// Only records state and does not run a battle itself. It stores the battle id, starts
        /// VisualEffect 3 with its counter at 0, blocks movement and sets controlmode to Move.
        /// DialogueFlow calls it with ids 2001 to 2012 from the end-action switch.
        /// </summary>
        public void SpecialBattle(int whichbattle)
        {
            mySys.battle = whichbattle;
            mySys.VisualEffect = 3;
            mySys.VisualEffectCount = 0;
            // Movement is blocked here; nothing in this method sets canMove back to true.
            mySys.canMove = false;
            mySys.controlmode = "Move";
        }

        /// <summary>
        /// Draws a filled box with a border in the current spriteBatch, so it has to run between
        /// that batch's Begin and End like any SpriteBatch.Draw.
        /// </summary>
        public void DrawRectangle(int x1, int y1, int width, int height, int colorX)
        {
            // colorX 0 fills with SpGrayGradiant and 1 fills with SpBlackPixel, both tinted by
            // dangerColor. Any other value draws no fill, but the border below is still drawn.
            switch (colorX)
            {
                case 0:
                    spriteBatch.Draw(SpGrayGradiant, new Rectangle(x1, y1, width, height), dangerColor);
                    break;
                case 1:
                    spriteBatch.Draw(SpBlackPixel, new Rectangle(x1, y1, width, height), dangerColor);
                    break;
            }
            // The border lies inside the given rectangle, drawn from the white pixel tinted with
            // dangerBoxColor. The side bars are 3 pixels wide and the top and bottom bars 2 pixels
            // tall. For x1 100 and width 200 the right bar covers x 297 to 299. Widths under 6 or
            // heights under 4 make opposite bars overlap.
            spriteBatch.Draw(SpWhitePixel, new Rectangle(x1, y1, 3, height), dangerBoxColor);
            spriteBatch.Draw(SpWhitePixel, new Rectangle(x1 + width - 3, y1, 3, height), dangerBoxColor);
            spriteBatch.Draw(SpWhitePixel, new Rectangle(x1, y1, width, 2), dangerBoxColor);
            spriteBatch.Draw(SpWhitePixel, new Rectangle(x1, y1 + height - 2, width, 2), dangerBoxColor);
        }

        public void CreateHero(string hero, int version)
        {
            if (hero == "Cthulhu") { }
            if (hero == "Umi")
            {
                if (version == 1) { }
            }
            if (hero == "Sharpe") { }
            if (hero == "October")
            {
                if (version == 0) { }
                if (version == 1) { }
            }
            if (hero == "Paws") { }
            if (hero == "Dacre") { }
            if (hero == "Ember") { }
            if (hero == "Molly") { }
        }

        public void MenuSizeSetup(string x) { }

        /// <summary>
        /// Resets myCutscene first, then calls DetermineSong to choose the music again.
        /// </summary>
        public void EndCutscene() { myCutscene.Reset(); DetermineSong(); }

        /// <summary>
        /// Each call advances the story dialogue by one step. The first switch is the page table: a
        /// listed page steps to the next number or jumps to a fixed page, and a page it does not
        /// list stays put. If the page moved, the new page's text is loaded into the box. If not,
        /// the page is the last of its conversation, and its end action in the later switch runs
        /// instead.
        /// </summary>
        public void DialogueFlow()
        {
            int startPage = mySys.page;//where the game came into the dialogue at the beginning of the method
            int m;
            // Example: page 9 steps to 10 and page 10's text is shown. The next call finds 10
            // missing from this table, so the page stays 10 and the end-action switch starts
            // battle 2001. Pages absent from this table, such as 10, 35 or 212, end a
            // conversation.
            switch (mySys.page)
            {
                case 0:
                    mySys.page += 1;
                    break;
                case 1:
                    mySys.page += 1;
                    break;
                case 2:
                    mySys.page += 1;
                    break;
                case 3:
                    mySys.page += 1;
                    break;
                case 7:
                    mySys.page += 1;
                    break;
                case 8:
                    mySys.page += 1;
                    break;
                case 9:
                    mySys.page += 1;
                    break;
                case 11:
                    mySys.page += 1;
                    break;
                case 12:
                    mySys.page += 1;
                    break;
                case 13:
                    // 13 jumps to 274. Page 274 is not in this table, so the call after that keeps
                    // 274 and starts battle 2002 in the end-action switch.
                    mySys.page = 274;
                    break;
                case 16:
                    mySys.page += 1;
                    break;
                case 17:
                    mySys.page += 1;
                    break;
                case 18:
                    mySys.page += 1;
                    break;
                case 25:
                    mySys.page += 1;
                    break;
                case 26:
                    mySys.page += 1;
                    break;
                case 27:
                    mySys.page += 1;
                    break;
                case 28:
                    mySys.page += 1;
                    break;
                case 29:
                    mySys.page += 1;
                    break;
                case 30:
                    mySys.page += 1;
                    break;
                case 31:
                    mySys.page += 1;
                    break;
                case 32:
                    mySys.page += 1;
                    break;
                case 33:
                    mySys.page += 1;
                    break;
                case 34:
                    mySys.page += 1;
                    break;
                case 36:
                    mySys.page += 1;
                    break;
                case 38:
                    mySys.page += 1;
                    break;
                case 39:
                    mySys.page += 1;
                    break;
                case 41:
                    mySys.page += 1;
                    break;
                case 42:
                    mySys.page += 1;
                    break;
                case 45:
                    mySys.page += 1;
                    break;
                case 46:
                    mySys.page += 1;
                    break;
                case 48:
                    mySys.page += 1;
                    break;
                case 49:
                    mySys.page += 1;
                    break;
                case 50:
                    mySys.page += 1;
                    break;
                case 51:
                    mySys.page += 1;
                    break;
                case 55:
                    mySys.page += 1;
                    break;
                case 56:
                    mySys.page += 1;
                    break;
                case 59:
                    mySys.page += 1;
                    break;
                case 60:
                    mySys.page += 1;
                    break;
                case 63:
                    mySys.page += 1;
                    break;
                case 64:
                    mySys.page += 1;
                    break;
                case 65:
                    mySys.page += 1;
                    break;
                case 66:
                    mySys.page += 1;
                    break;
                case 67:
                    mySys.page += 1;
                    break;
                case 68:
                    mySys.page += 1;
                    break;
                case 69:
                    mySys.page += 1;
                    break;
                case 70:
                    mySys.page += 1;
                    break;
                case 71:
                    mySys.page += 1;
                    break;
                case 72:
                    mySys.page += 1;
                    break;
                case 73:
                    mySys.page += 1;
                    break;
                case 74:
                    mySys.page += 1;
                    break;
                case 75:
                    mySys.page += 1;
                    break;
                case 76:
                    mySys.page += 1;
                    break;
                case 77:
                    mySys.page += 1;
                    break;
                case 78:
                    // 78 detours to 245, which steps to 246, where LITA joins in the end-action
                    // switch. Case 245 sits here out of numeric order; the order of cases in a
                    // switch does not change which one matches.
                    mySys.page = 245;
                    break;
                case 245:
                    mySys.page += 1;
                    break;
                case 80:
                    mySys.page += 1;
                    break;
                case 81:
                    mySys.page += 1;
                    break;
                case 82:
                    mySys.page += 1;
                    break;
                case 83:
                    mySys.page += 1;
                    break;
                case 84:
                    mySys.page += 1;
                    break;
                case 85:
                    mySys.page += 1;
                    break;
                case 86:
                    mySys.page += 1;
                    break;
                case 87:
                    mySys.page += 1;
                    break;
                case 88:
                    mySys.page += 1;
                    break;
                case 89:
                    mySys.page += 1;
                    break;
                case 90:
                    mySys.page += 1;
                    break;
                case 91:
                    mySys.page += 1;
                    break;
                case 92:
                    mySys.page += 1;
                    break;
                case 93:
                    mySys.page += 1;
                    break;
                case 94:
                    mySys.page += 1;
                    break;
                case 95:
                    mySys.page += 1;
                    break;
                case 96:
                    mySys.page += 1;
                    break;
                case 97:
                    mySys.page += 1;
                    break;
                case 98:
                    mySys.page = 101;
                    break;//if you dont save, dont waste time watching elyssia wave goodbye
                case 99:
                    mySys.page += 1;
                    break;
                case 100:
                    mySys.page += 1;
                    break;
                case 101:
                    mySys.page += 1;
                    break;
                case 102:
                    mySys.page += 1;
                    break;
                case 105:
                    mySys.page += 1;
                    break;
                case 106:
                    mySys.page += 1;
                    break;
                case 107:
                    mySys.page += 1;
                    break;
                case 109:
                    mySys.page += 1;
                    break;
                case 115:
                    mySys.page += 1;
                    break;
                case 119:
                    mySys.page += 1;
                    break;
                case 121:
                    mySys.page += 1;
                    break;
                case 122:
                    mySys.page += 1;
                    break;
                case 124:
                    mySys.page += 1;
                    break;
                case 125:
                    mySys.page += 1;
                    break;
                case 126:
                    mySys.page += 1;
                    break;
                case 127:
                    mySys.page += 1;
                    break;
                case 128:
                    mySys.page += 1;
                    break;
                case 129:
                    mySys.page += 1;
                    break;
                case 130:
                    mySys.page += 1;
                    break;
                case 131:
                    mySys.page += 1;
                    break;
                case 132:
                    mySys.page += 1;
                    break;
                case 133:
                    mySys.page += 1;
                    break;
                case 134:
                    mySys.page += 1;
                    break;
                case 135:
                    mySys.page += 1;
                    break;
                case 136:
                    mySys.page += 1;
                    break;
                case 139:
                    mySys.page += 1;
                    break;
                case 140:
                    mySys.page += 1;
                    break;
                case 141:
                    mySys.page += 1;
                    break;
                case 142:
                    mySys.page += 1;
                    break;
                case 143:
                    mySys.page += 1;
                    break;
                case 144:
                    mySys.page += 1;
                    break;
                case 145:
                    mySys.page += 1;
                    break;
                case 146:
                    mySys.page += 1;
                    break;
                case 149:
                    mySys.page += 1;
                    break;
                case 150:
                    mySys.page += 1;
                    break;
                case 151:
                    mySys.page += 1;
                    break;
                case 152:
                    mySys.page += 1;
                    break;
                case 153:
                    mySys.page += 1;
                    break;
                case 154:
                    mySys.page += 1;
                    break;
                case 155:
                    mySys.page += 1;
                    break;
                case 156:
                    mySys.page += 1;
                    break;
                case 159:
                    mySys.page += 1;
                    break;
                case 160:
                    mySys.page += 1;
                    break;
                case 161:
                    mySys.page += 1;
                    break;
                case 163:
                    mySys.page += 1;
                    break;
                case 164:
                    mySys.page += 1;
                    break;
                case 165:
                    mySys.page += 1;
                    break;
                case 166:
                    mySys.page += 1;
                    break;
                case 167:
                    mySys.page += 1;
                    break;
                case 168:
                    mySys.page += 1;
                    break;
                case 170:
                    mySys.page += 1;
                    break;
                case 172:
                    mySys.page += 1;
                    break;
                case 177:
                    mySys.page += 1;
                    break;
                case 178:
                    mySys.page += 1;
                    break;
                case 179:
                    mySys.page += 1;
                    break;
                case 180:
                    mySys.page += 1;
                    break;
                case 181:
                    mySys.page += 1;
                    break;
                case 182:
                    mySys.page += 1;
                    break;
                case 183:
                    mySys.page += 1;
                    break;
                case 184:
                    mySys.page += 1;
                    break;
                case 185:
                    mySys.page += 1;
                    break;
                case 186:
                    mySys.page += 1;
                    break;
                case 187:
                    mySys.page += 1;
                    break;
                case 188:
                    mySys.page += 1;
                    break;
                case 190:
                    mySys.page += 1;
                    break;
                case 191:
                    mySys.page += 1;
                    break;
                case 192:
                    mySys.page += 1;
                    break;
                case 193:
                    mySys.page += 1;
                    break;
                case 195:
                    mySys.page += 1;
                    break;
                case 196:
                    mySys.page += 1;
                    break;
                case 197:
                    mySys.page += 1;
                    break;
                case 198:
                    mySys.page += 1;
                    break;
                case 199:
                    mySys.page += 1;
                    break;
                case 200:
                    mySys.page += 1;
                    break;
                case 201:
                    mySys.page += 1;
                    break;
                case 202:
                    mySys.page += 1;
                    break;
                case 203:
                    mySys.page += 1;
                    break;
                case 204:
                    mySys.page += 1;
                    break;
                case 205:
                    mySys.page += 1;
                    break;
                case 207:
                    mySys.page += 1;
                    break;
                case 208:
                    mySys.page += 1;
                    break;
                case 211:
                    // 211 shows page 272, and the next call sends 272 to 212. Page 212 is in
                    // neither switch, so the call after that ends the conversation with no action.
                    mySys.page = 272;
                    break;//go to egg scene
                case 213:
                    mySys.page += 1;
                    break;
                case 216:
                    mySys.page += 1;
                    break;
                case 217:
                    mySys.page += 1;
                    break;
                case 218:
                    mySys.page += 1;
                    break;
                case 219:
                    mySys.page += 1;
                    break;
                case 221:
                    mySys.page += 1;
                    break;
                case 222:
                    mySys.page += 1;
                    break;
                case 223:
                    mySys.page += 1;
                    break;
                case 225:
                    mySys.page += 1;
                    break;
                case 226:
                    mySys.page += 1;
                    break;
                case 227:
                    mySys.page += 1;
                    break;
                case 229:
                    mySys.page += 1;
                    break;
                case 230:
                    mySys.page += 1;
                    break;
                case 232:
                    mySys.page += 1;
                    break;
                case 233:
                    mySys.page += 1;
                    break;
                case 235:
                    mySys.page += 1;
                    break;
                case 236:
                    mySys.page += 1;
                    break;
                case 237:
                    mySys.page += 1;
                    break;
                case 239:
                    mySys.page += 1;
                    break;
                case 247:
                    mySys.page += 1;
                    break;
                case 248:
                    mySys.page += 1;
                    break;
                case 249:
                    mySys.page += 1;
                    break;
                case 253:
                    mySys.page += 1;
                    break;
                case 254:
                    mySys.page += 1;
                    break;
                case 256:
                    mySys.page += 1;
                    break;
                case 257:
                    mySys.page += 1;
                    break;
                case 258:
                    mySys.page += 1;
                    break;
                case 260:
                    mySys.page += 1;
                    break;
                case 261:
                    mySys.page += 1;
                    break;
                case 272:
                    mySys.page = 212;
                    break;
                case 275:
                    mySys.page += 1;
                    break;
                case 276:
                    mySys.page += 1;
                    break;
                case 277:
                    mySys.page += 1;
                    break;
                case 278:
                    mySys.page += 1;
                    break;
                case 281:
                    mySys.page += 1;
                    break;
                case 284:
                    // 284 returns to 38, so pages 38 to 40 are reused. 38 and 39 each step by one,
                    // and 40 is unlisted, so its end action sets myQuest.story to 5.
                    mySys.page = 38;
                    break;
                case 306:
                    mySys.page += 1;
                    break;
                case 307:
                    mySys.page += 1;
                    break;
                case 308:
                    mySys.page += 1;
                    break;
                case 309:
                    mySys.page += 1;
                    break;
            }
            // Runs after the table step and is keyed on the new page, so these resets happen when
            // a page is entered, before its text appears. 160 stepping to 161 resets myLiving 4 to
            // 11. A call that starts at 161 moves on to 162 and resets nothing.
            switch (mySys.page)
            {
                case 161:
                    for (m = 4; m < 12; m++) myLiving[m].Reset();
                    break;//reset bone soldiers
                // 204 stepping to 205 resets myLiving[4]. The call after that moves to 206, whose
                // end action sets myQuest.story to 20.
                case 205:
                    myLiving[4].Reset();
                    break;//no more life pirate
                default:
                    break;
            }
            // A changed page means more text. finishmessage goes false, and the box is cleared
            // before Dialogue loads the new page, so no old text is left behind. FitBoxReal runs
            // last, after the text is in place.
            if (startPage != mySys.page)
            {
                mySys.finishmessage = false;
                myTextBox.ResetBox();
                myTextBox.Dialogue(mySys.page);
                FitBoxReal();
            }
            else
            {
                // An unchanged page means the conversation is over, so finishmessage is set true
                // before the end action. A page with no case below ends with nothing else changed.
                mySys.finishmessage = true;
                switch (mySys.page)
                {
                    // Pages 4 and 6 build the same Yes/No menu but set modeint 16 and 21, so each
                    // answer is handled under its own mode. currentmenu is set to 0 before the
                    // SetXY line, so myMenu[mySys.currentmenu] there is menu 0 as well. Page 4 is
                    // reached from 3; nothing in the table steps onto 6.
                    case 4:
                        mySys.controlmode = "Menu";
                        mySys.currentmenu = 0;
                        mySys.modeint = 16;
                        myMenu[0].Reset();
                        myMenu[0].UpDown("Yes", "In a pig's eye!");
                        myMenu[mySys.currentmenu].SetXY(180, 360);
                        myMenu[0].Big();
                        myTextBox.Change("", "Would you like to see the controls?");
                        FitBoxReal();
                        break;
                    case 6:
                        mySys.controlmode = "Menu";
                        mySys.currentmenu = 0;
                        mySys.modeint = 21;
                        myMenu[0].Reset();
                        myMenu[0].UpDown("Yes", "In a pig's eye!");
                        myMenu[mySys.currentmenu].SetXY(180, 360);
                        myMenu[0].Big();
                        myTextBox.Change("", "Would you like to see the controls?");
                        FitBoxReal();
                        break;
                    // Reached from 9; starts battle 2001. The battle ids here do not follow page
                    // order: 274 leads to 2002 and 266 to 2004.
                    case 10:
                        SpecialBattle(2001);
                        break;
                    // Pages 14, 123, 169 and 206 share one pattern: an optional new location,
                    // VisualEffect 1 with its counter at 0, and movement blocked. 123, 169 and 206
                    // are reached from 122, 168 and 205; nothing in the table steps onto 14, since
                    // 13 jumps to 274.
                    case 14:
                        SetLocation(2, 39, 81);
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                        break;
                    // Reached from 34. SARA fills slot 1 and becomes a party member,
                    // myQuest.party[1] records her, and myChar[0] gains unite entry 0.
                    // EquipmentEffect(false) runs only after InitiateChar. InitializePartyLocation
                    // runs last, once IsInParty is already true.
                    case 35:
                        myQuest.story = 3;
                        myLiving[13].Reset();
                        myChar[1].InitiateChar("SARA", 2);
                        myChar[1].IsInParty = true;
                        myQuest.party[1] = 1;
                        myChar[0].UniteName[0] = "Fire & Ice";
                        myChar[0].UniteEffect[0] = 4001;
                        myChar[1].EquipmentEffect(false);
                        InitializePartyLocation();
                        break;
                    // Reached from 36. SetLocation runs before LoadNewMap, SwitchMap and
                    // DetermineSong. VisualEffect 2 starts with its counter at 20, unlike the
                    // other effect starts in this method, which reset it to 0.
                    case 37:
                        myQuest.story = 4;
                        SetLocation(2, 38, 85);
                        LoadNewMap();
                        SwitchMap();
                        DetermineSong();
                        mySys.VisualEffectCount = 20;
                        mySys.VisualEffect = 2;
                        break;
                    case 40:
                        myQuest.story = 5;
                        break;
                    case 43:
                        SpecialBattle(2003);
                        break;
                    case 79:
                        SpecialBattle(2005);
                        break;
                    case 104:
                        SpecialBattle(2007);
                        break;
                    case 123:
                        SetLocation(24, 10, 103);
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                        break;
                    // Reached from 136. ERIK joins slot 3 much as SARA does, but EquipmentEffect
                    // runs here before IsInParty is set. Unite entries are added for myChar 0, 1
                    // and 2, each at a different index.
                    case 137:
                        myLiving[4].Reset();
                        myQuest.story = 11;
                        myChar[3].InitiateChar("ERIK", 20);
                        myChar[3].EquipmentEffect(false);
                        myChar[3].IsInParty = true;
                        myQuest.party[3] = 3;
                        myChar[0].UniteName[2] = "Cross Slash";
                        myChar[0].UniteEffect[2] = 4004;
                        myChar[1].UniteName[1] = "Gas!";
                        myChar[1].UniteEffect[1] = 4005;
                        myChar[2].UniteName[0] = "Cover Fire";
                        myChar[2].UniteEffect[0] = 4008;
                        // Two tiles of the current map, at [99, 11] and [100, 11], are overwritten
                        // with tile value 645. The change is made in place in myDungeon.map under
                        // index myQuest.map, before InitializePartyLocation.
                        myDungeon.map[myQuest.map][99, 11] = 645;
                        myDungeon.map[myQuest.map][100, 11] = 645;
                        InitializePartyLocation();
                        break;
                    case 138:
                        SpecialBattle(2008);
                        break;
                    // Reached from 156. Sets myQuest.story to 13 and adds unite entry 3 for
                    // myChar[0] and entry 1 for myChar[2].
                    case 157:
                        myQuest.story = 13;
                        myChar[0].UniteName[3] = "True Love";
                        myChar[0].UniteEffect[3] = 4007;
                        myChar[2].UniteName[1] = "Scorned Love";
                        myChar[2].UniteEffect[1] = 4006;
                        break;
                    case 162:
                        SpecialBattle(2009);
                        break;
                    case 169:
                        SetLocation(2, 95, 18);
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                        break;
                    case 174:
                        SpecialBattle(2012);
                        break;
                    case 175:
                        SpecialBattle(2010);
                        break;
                    case 176:
                        myChar[0].UniteName[4] = "Death Breath";
                        myChar[0].UniteEffect[4] = 4009;
                        break;
                    // Reached from 188. Both choices offered here are affirmative, and the answer
                    // is handled under modeint 15.
                    case 189:
                        mySys.controlmode = "Menu";
                        mySys.currentmenu = 0;
                        mySys.modeint = 15;
                        myMenu[0].Reset();
                        myMenu[0].UpDown("Yes", "Sure");
                        myMenu[mySys.currentmenu].SetXY(180, 360);
                        myMenu[0].Big();
                        myTextBox.Change("", "Will you give Dr. Dark the crystals?");
                        FitBoxReal();
                        break;
                    case 194:
                        SpecialBattle(2011);
                        break;
                    case 206:
                        myQuest.story = 20;
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                        break;
                    // Reached from 208. EndGameSave opens the Save/Cancel prompt under modeint 1.
                    // The page stays 209, so another call at this page would open the prompt
                    // again.
                    case 209:
                        EndGameSave();
                        break;
                    // Goes back to the title by setting only mode and modeint. Page 688 below does
                    // the same and also sets newSong, myButton and controller. Nothing in the
                    // table steps onto 210.
                    case 210:
                        mySys.mode = "Title";
                        mySys.modeint = 0;
                        break;
                    // Reached by 78 jumping to 245 and 245 stepping here. LITA fills slot 2 after
                    // myLiving[4] is reset. Unite entry 1 goes to myChar[0] and entry 0 to
                    // myChar[1], and InitializePartyLocation again runs last.
                    case 246:
                        myQuest.story = 7;
                        myLiving[4].Reset();
                        myChar[2].InitiateChar("LITA", 7);
                        myChar[2].EquipmentEffect(false);
                        myChar[2].IsInParty = true;
                        myQuest.party[2] = 2;
                        myChar[0].UniteName[1] = "Bone Storm";
                        myChar[0].UniteEffect[1] = 4002;
                        myChar[1].UniteName[0] = "Relic";
                        myChar[1].UniteEffect[0] = 4003;
                        InitializePartyLocation();
                        break;
                    case 255:
                        myQuest.story = 10;
                        break;
                    case 266:
                        SpecialBattle(2004);
                        break;
                    // Pages 267 and 269 each set one chest flag, 14 or 15, to true, and set the
                    // count of weapon 7 or armor 32 to 1 by assignment rather than by adding.
                    case 267:
                        myQuest.chest[14] = true;
                        myQuest.equipmentWep[7] = 1;
                        break;
                    case 268:
                        SpecialBattle(2006);
                        break;
                    case 269:
                        myQuest.chest[15] = true;
                        myQuest.equipmentArm[32] = 1;
                        break;
                    // SaveSpot restores MP and shows the same Save/Cancel prompt that page 209
                    // leads to.
                    case 271:
                        SaveSpot();
                        break;
                    // Opens the shop menu with five choices under modeint 17, placed higher at
                    // (180, 250) than the two-choice menus so the longer list fits on screen.
                    case 273:
                        mySys.controlmode = "Menu";
                        mySys.currentmenu = 0;
                        mySys.modeint = 17;
                        myMenu[0].Reset();
                        myMenu[0].UpDown("Buy Weapons", "Buy Armor", "Sell Weapons", "Sell Armor", "Exit");
                        myMenu[mySys.currentmenu].SetXY(180, 250);
                        myMenu[0].Big();
                        myTextBox.Change("", "What would you like to buy?");
                        FitBoxReal();
                        // This increment happens after the startPage comparison, so page 274's
                        // text is not loaded now. A later call at 274 finds it missing from the
                        // table and starts battle 2002, the same end reached from 13.
                        mySys.page++;
                        break;
                    case 274:
                        SpecialBattle(2002);
                        break;
                    // A separate return to the title. Besides mode and modeint it sets newSong to
                    // 9, clears myButton to the empty string and sets controller to 100. Nothing
                    // in the table steps onto 688.
                    case 688:
                        mySys.mode = "Title";
                        mySys.modeint = 0;
                        mySys.newSong = 9;
                        myButton = "";
                        mySys.controller = 100;
                        break;
                }
            }
        }
    }
}
