/*
 * Holds the shared state of the Game1 partial class (graphics, input, sprites, sounds, songs and
 * the arrays of characters, monsters, menus and credits) and several routines that use it.
 * LetsTalk draws the dialogue box each frame from myTextBox: the visible text lines, a continue
 * arrow, a speaker portrait picked by name and a name plate. RetryBattle spends one OneUp and
 * returns the party and every named monster to their start-of-battle state, then rebuilds the
 * opening battle text. AddMonster and its two AddMonsters wrappers fill myMonster slots in order
 * while charging each monster against a size budget and a count limit. LetsRandom returns a random
 * index that differs from the previous result, or steps through indexes in order when monster
 * testing is on.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public partial class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        Random rand;
        /// <summary>
        /// Text and box tints shared by the drawing routines; LetsTalk draws its text lines and
        /// name in battleTextColor.
        /// </summary>
        Color dangerColor, battleTextColor, dangerBoxColor, fadingColor;
        /// <summary>
        /// Five description lines, one string each.
        /// </summary>
        string[] descline = new string[5];
        string myButton = "";
        /// <summary>
        /// Two parallel sets of ten control flags.
        /// </summary>
        bool[] controlDown = new bool[10], controlPressed = new bool[10];
        KeyboardState keyState, oldKeyState;
        GamePadState padState, oldPadState;
        bool runToggled;

        internal GameSystem mySys;
        internal Quest myQuest;
        /// <summary>
        /// Fifty character records. Party slots hold indexes into this array, and RetryBattle
        /// treats index 49 as an empty party slot.
        /// </summary>
        internal Character[] myChar = new Character[50];
        internal Character fakeChar;
        /// <summary>
        /// Twelve monster slots. A slot whose name is the empty string counts as unused. AddMonster
        /// fills the slots in order through mySys.currentMonster.
        /// </summary>
        internal Monster[] myMonster = new Monster[12];
        internal Attack[] myAttack = new Attack[17];
        internal Menu[] myMenu = new Menu[16];
        internal Living[] myLiving = new Living[50];
        internal TextBox myTextBox;
        internal Epitaph myEpitaph, myTempEpitaph;
        /// <summary>
        /// Five save records.
        /// </summary>
        internal Data[] myTempSave = new Data[5];
        internal Obstructions myDungeon;
        internal Battle myBattle;
        internal Cutscene myCutscene;
        internal Settings MySettings, TempSettings;
        /// <summary>
        /// Room for 160 credit entries.
        /// </summary>
        internal Credit[] MyCredits = new Credit[160];

        VideoPlayer player;
        Video video;
        Texture2D videoTexture;
        Song[] mySong = new Song[12];

        /// <summary>
        /// Two separate content managers, one for each of the two current map textures below.
        /// </summary>
        ContentManager loadMapsA, loadMapsB;
        Texture2D SpCurrentMapA, SpCurrentMapB;
        Texture2D[] SpTitleMenu = new Texture2D[7];
        Texture2D[] SpCharacters = new Texture2D[1];
        Texture2D[] SpCutscenes = new Texture2D[20];
        Texture2D SpArrow, SpBattleBackground, SpBlackPixel, SpWhitePixel, SpGrayGradiant, SpBoxArt, SpButtonScreen;
        Texture2D SpCredits, SpEpitaph, SpLoading1, SpLoading2, SpMelbenix, SpIntroCut, SpEndingCut, SpTalk;
        Texture2D SpMonsterNormalSane, SpMonsterHugeSane, SpVictory, SpLevelUp, SpDefeat, SpTargetA, SpTargetB;
        Texture2D SpTextContinueArrow, SpScrollbar, SpScrollbarDiamond, SpScrollbarDown, SpScrollbarUp;
        Texture2D SpStatusBoxDivider, SpStatusBoxPictureBoundary;
        Texture2D SpDemP1, SpSaraP1, SpErikP1, SpLitaP1, SpVillagerP1, SpVillagerP2, SpMerchantP1, SpTrollP1;
        Texture2D SpTrollChiefP1, SpGhostP1, SpGhostP2, SpSkullManP1, SpSkullManP2, SpFemaleZombP1, SpFemaleZombP2;
        Texture2D SpSkeleKnightP1, SpReaper, SpRobot, SpImposterP1, SpTurretP1, SpDragonDuckP1, SpResearcherP1;
        Texture2D SpUltEvil, SpOgreP1, SpSushiManP1;
        /// <summary>
        /// Sound effects for chests, saving and the stairs in both directions.
        /// </summary>
        SoundEffect SoOpenChest, SoSaveJingle, SoStairsDown, SoStairsUp;
        // The actors of a battle round in the order they act (0-3 party slots, 4-15 monsters), and whose turn is next.
        internal int[] turnorder = new int[16];
        /// <summary>
        /// Counters that go with turnorder when stepping through a round.
        /// </summary>
        int turncount, turn;

        /// <summary>
        /// Draws the conversation overlay from myTextBox. In widescreen mode the box, the text and
        /// the portrait all move by mySys.shakex/shakey. In 4:3 mode a fixed box is drawn, and no
        /// text or name plate is drawn in that mode.
        /// </summary>
        public void LetsTalk()
        {
            string nametext = "";
            // DRAW TEXT FOR PLAYER
            if (mySys.widescreen)
            {
                // The widescreen box is anchored at the text box's own origin plus the shake
                // offset. The 4:3 box below uses fixed coordinates and does not shake.
                DrawRectangle(myTextBox.myX1 + mySys.shakex, myTextBox.myY1 + mySys.shakey, 900, 200, 0);
            }
            else
            {
                DrawRectangle(65, 295, 510, 135, 0);
            }
            // Walks the visible window of lines from startLine up to startLine + maxLines - 1, so
            // the line array must hold at least that many entries. Lines are 35 pixels apart,
            // starting 20 pixels in from the box origin.
            for (int i = myTextBox.startLine; i < myTextBox.startLine + myTextBox.maxLines; i++)
            {
                if (mySys.widescreen)
                {
                    DrawText(font, myTextBox.line[i],
                        new Vector2(myTextBox.myX1 + 20 + mySys.shakex, myTextBox.myY1 + 35 * (i - myTextBox.startLine) + mySys.shakey), battleTextColor);
                }
                // Adding 100 to i pushes it past the loop bound. While the screen is shaking, or
                // while VisualEffect is 9, only the first visible line is drawn.
                if (mySys.shakex != 0 || mySys.shakey != 0 || mySys.VisualEffect == 9)
                {
                    i += 100;
                }
            }

            // Entries five and six past startLine are only filled when the dialogue runs past the
            // first five lines. The arrow appears whenever either of them holds text, and also
            // during any cutscene. For example, with startLine 0 and line[5] set, the arrow is
            // shown. It is drawn only while mySys.whichanimate is 0.
            if (myTextBox.line[myTextBox.startLine + 5] != ""
                || myTextBox.line[myTextBox.startLine + 6] != ""
                || myCutscene.CutsceneNumber != 0)
            {
                if (mySys.whichanimate == 0)
                {
                    if (mySys.widescreen)
                    {
                        spriteBatch.Draw(SpTextContinueArrow, new Vector2(1035, 610), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(SpTextContinueArrow, new Rectangle(518, 408, 23, 15), Color.White);
                    }
                }
            }
            // Frame geometry for the portrait: 160 by 160 at (183, 230) in widescreen, 105 by 105
            // at (68, 150) in 4:3.
            int thex, they, thewidth, theheight;
            if (mySys.widescreen)
            {
                thex = 183;
                they = 230;
                thewidth = 160;
                theheight = 160;
            }
            else
            {
                thex = 68;
                they = 150;
                thewidth = 105;
                theheight = 105;
            }

            // With no speaker name, nothing below is drawn: no frame, no portrait and no name
            // plate.
            if (myTextBox.name != "")
            {
                nametext = myTextBox.name;
                // The two names "Together" and "Voice" get no dark frame. "Voice" still draws a
                // portrait further down.
                if (myTextBox.name != "Together" && myTextBox.name != "Voice")
                {
                    DrawRectangle(thex - 3, they - 2, thewidth + 6, theheight + 4, 0);
                }

                // Every portrait is drawn at the fixed point (183, 230) plus the shake offset,
                // which matches the widescreen frame origin. Names with no case here or in the
                // checks below get a frame but no portrait.
                switch (myTextBox.name)
                {
                    case "DEM":
                        spriteBatch.Draw(SpDemP1,
                            new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                            Color.White);
                        break;
                    case "ERIK":
                        spriteBatch.Draw(SpErikP1,
                            new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                            Color.White);
                        break;
                    case "SARA":
                        spriteBatch.Draw(SpSaraP1,
                            new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                            Color.White);
                        break;
                    case "LITA":
                        spriteBatch.Draw(SpLitaP1,
                            new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                            Color.White);
                        break;
                }

                // The checks from here on are independent ifs on the same name, so at most one of
                // them matches. Several speakers share one sprite; for example, Syd, Rozari and
                // Drick all use SpGhostP1.
                if (myTextBox.name == "Innkeeper")
                {
                    spriteBatch.Draw(SpVillagerP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Merchant")
                {
                    spriteBatch.Draw(SpMerchantP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Troll A")
                {
                    spriteBatch.Draw(SpTrollP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Troll B")
                {
                    spriteBatch.Draw(SpTrollP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Troll Chief")
                {
                    spriteBatch.Draw(SpTrollChiefP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Syd")
                {
                    spriteBatch.Draw(SpGhostP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Barkeeper")
                {
                    spriteBatch.Draw(SpSkullManP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Alyl")
                {
                    spriteBatch.Draw(SpFemaleZombP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Elmin")
                {
                    spriteBatch.Draw(SpSkullManP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Kazuma")
                {
                    spriteBatch.Draw(SpVillagerP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Rozari")
                {
                    spriteBatch.Draw(SpGhostP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Delt")
                {
                    spriteBatch.Draw(SpSkeleKnightP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Reaper")
                {
                    spriteBatch.Draw(SpReaper,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Shepherd")
                {
                    spriteBatch.Draw(SpSkullManP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Naya")
                {
                    spriteBatch.Draw(SpFemaleZombP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                // Two different speaker names map to the same portrait.
                if (myTextBox.name == "Fiora"
                    || myTextBox.name == "Nameless Hero")
                {
                    spriteBatch.Draw(SpGhostP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Janas")
                {
                    spriteBatch.Draw(SpVillagerP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Talon")
                {
                    spriteBatch.Draw(SpFemaleZombP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Drick")
                {
                    spriteBatch.Draw(SpGhostP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Nabi")
                {
                    spriteBatch.Draw(SpSkullManP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Robot")
                {
                    spriteBatch.Draw(SpRobot,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Guard")
                {
                    spriteBatch.Draw(SpSkeleKnightP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Aeri")
                {
                    spriteBatch.Draw(SpFemaleZombP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Galf")
                {
                    spriteBatch.Draw(SpVillagerP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Paul")
                {
                    spriteBatch.Draw(SpSkullManP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Maxm")
                {
                    spriteBatch.Draw(SpGhostP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Ronf")
                {
                    spriteBatch.Draw(SpSkullManP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Cro")
                {
                    spriteBatch.Draw(SpVillagerP2,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Soldier")
                {
                    spriteBatch.Draw(SpSkeleKnightP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Ruler")
                {
                    spriteBatch.Draw(SpImposterP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Turret")
                {
                    spriteBatch.Draw(SpTurretP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Duck")
                {
                    spriteBatch.Draw(SpDragonDuckP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Titas")
                {
                    spriteBatch.Draw(SpResearcherP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                // "Voice" skips the frame above but still draws this portrait.
                if (myTextBox.name == "Voice")
                {
                    spriteBatch.Draw(SpUltEvil,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Ogre")
                {
                    spriteBatch.Draw(SpOgreP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                if (myTextBox.name == "Sushiman")
                {
                    spriteBatch.Draw(SpSushiManP1,
                        new Vector2(183 + mySys.shakex, 230 + mySys.shakey),
                        Color.White);
                }

                // Measures the name in the current font so the plate can grow to fit it.
                int textlength = (int)(font.MeasureString(nametext).X);

                if (mySys.widescreen)
                {
                    // The plate keeps the frame width as its minimum and widens to the text plus
                    // 60 pixels of padding. For example, a 130-pixel name gives 190 against the
                    // minimum of 160, so the plate is 190 wide. The plate itself ignores the shake
                    // offset, while the name text follows it.
                    if (textlength + 60 > thewidth)
                    {
                        DrawRectangle(180, 390,
                            textlength + 60, 60, 0);
                    }
                    else
                    {
                        DrawRectangle(180, 390, thewidth, 60, 0);
                    }
                }
                if (mySys.widescreen)
                {
                    DrawText(font, nametext, new Vector2(210 + mySys.shakex, 390 + mySys.shakey), battleTextColor);
                }
            }
        }

        /// <summary>
        /// Restarts the current battle. It spends one OneUp, resets battle state and restores
        /// healing potions and the song to the values saved in myBattle. It then heals everyone and
        /// resets the round counters before showing the approach messages again.
        /// </summary>
        public void RetryBattle()
        {
            myQuest.OneUp--;
            ResetBattleStuff();
            myQuest.healthpotion = myBattle.starthealpotions;
            mySys.newSong = myBattle.song;

            // Party slots holding 49 are skipped as empty. Filled slots get a large GainHP call
            // and MP restored from the per-slot startingMP snapshot.
            for (int i = 0; i < 4; i++)
            {
                if (myQuest.party[i] != 49)
                {
                    myChar[myQuest.party[i]].GainHP(99999);
                    myChar[myQuest.party[i]].MP = myBattle.startingMP[i];
                }
            }
            for (int i = 0; i < 12; i++)
            {
                // Only named slots are revived. Setting livingstatus to 1 and both dying values to
                // 255 undoes any death fade left from the lost attempt.
                if (myMonster[i].name != "")
                {
                    myMonster[i].GainHP(999999);
                    myMonster[i].livingstatus = 1;
                    myMonster[i].dyingtint = 255;
                    myMonster[i].dyingfade = 255;
                }
            }
            // Puts the round back at 1 and clears the combo count and the escape flag, so the
            // retried battle starts like a new one. page is set to 999999.
            mySys.modeint = 0;
            mySys.round = 1;
            mySys.page = 999999;
            mySys.combo = 0;
            mySys.escaped = false;
            // Twelve empty strings, of which lines[0] through lines[10] are handed to
            // myTextBox.Change, so unused lines arrive as "" rather than null.
            string[] lines = new string[12];
            int ptr = 0;
            for (int i = 0; i < 12; i++)
            {
                lines[i] = "";
            }
            // Only the first ten monster slots are announced, so ptr reaches at most 10 in this
            // loop. The text is each monster's A field followed by " approaches!".
            for (int i = 0; i < 10; i++)
            {
                if (myMonster[i].name != "")
                {
                    lines[ptr] = myMonster[i].A + " approaches!";
                    ptr++;
                }
            }

            bool havecurse = false;

            for (int i = 0; i < 4; i++)
            {
                if (myChar[myQuest.party[i]].WeaponNumber == 13)
                {
                }
            }

            if (havecurse == true)
            {
                lines[ptr] = "The Curse Sword glows eerily. All enemies are insane!";
                ptr++;

                for (int i = 0; i < 12; i++)
                {
                    if (myMonster[i].name != "")
                    {
                        myMonster[i].sanity = false;
                    }
                }
            }
            // Passes an empty speaker name first, then eleven text lines. FitBoxReal runs after
            // the text is set, and the name is cleared again afterwards.
            myTextBox.Change("", lines[0],
                lines[1], lines[2], lines[3], lines[4],
                lines[5], lines[6], lines[7], lines[8], lines[9], lines[10]);
            FitBoxReal();
            myTextBox.name = "";
        }

        /// <summary>
        /// Calls AddMonster the given number of times. Each call may be refused for lack of room,
        /// so fewer monsters than howmany can end up in the battle.
        /// </summary>
        public void AddMonsters(int whichmonster, int howmany)
        {
            for (int i = 0; i < howmany; i++)
            {
                AddMonster(whichmonster);
            }
        }

        public void AddMonsters(int whichmonster, int minimum, int maximum)
        {
            // Random.Next excludes its upper bound, so the + 1 makes maximum reachable. For
            // example, (2, 4) yields 2, 3 or 4 attempts, each of which AddMonster may still
            // refuse.
            int howmany = rand.Next(minimum, maximum + 1);
            for (int i = 0; i < howmany; i++)
            {
                AddMonster(whichmonster);
            }
        }

        /// <summary>
        /// Places one monster in the next free slot if it fits. The monster id range sets its size
        /// cost: below 1000 costs 2, 1000 to 1999 costs 1, 2000 to 2999 costs 4, and 3000 or more
        /// costs 8.
        /// </summary>
        public void AddMonster(int whichmonster)
        {
            int spacerequired = 0;
            if (whichmonster < 1000)
            {
                spacerequired = 2;
            }
            else
            {
                if (whichmonster >= 1000 && whichmonster < 2000)
                {
                    spacerequired = 1;
                }
                else
                {
                    if (whichmonster >= 2000 && whichmonster < 3000)
                    {
                        spacerequired = 4;
                    }
                    else
                    {
                        spacerequired = 8;
                    }
                }
            }
            // Both the remaining size budget and the enemy count limit must allow the monster. If
            // either does not, the call does nothing and changes no state. For example, with 5
            // units left, id 2500 takes 4 and leaves 1, after which an id below 1000 (cost 2) is
            // refused but an id from 1000 to 1999 (cost 1) still fits.
            if (spacerequired <= mySys.remainingMonsterSize
                && myBattle.enemycount < mySys.monsterlimit)
            {
                mySys.remainingMonsterSize -= spacerequired;
                myBattle.enemycount++;
                // Writes into slot currentMonster and then advances it. monsterlimit and
                // currentMonster must keep this index inside the twelve slots of myMonster.
                myMonster[mySys.currentMonster].CreateMonster(whichmonster);
                mySys.currentMonster++;
            }
        }

        /// <summary>
        /// Returns a value from 0 to randnum - 1 and records it in mySys.lastrand. Every caller
        /// shares that record, so consecutive calls avoid repeating the previous value no matter
        /// which caller made it.
        /// </summary>
        public int LetsRandom(int randnum)
        {
            int therand = 0;
            // A range of one has only the answer 0. It is handled without the reroll loop, which
            // could never find a value different from a lastrand of 0.
            if (randnum != 1)
            {
                bool gotrand = false;
                // Rerolls until the result differs from the previous one. For example, with
                // randnum 3 and lastrand 1, only 0 or 2 can be returned.
                while (gotrand == false)
                {
                    therand = rand.Next(0, randnum);
                    if (therand != mySys.lastrand)
                    {
                        gotrand = true;
                    }
                }
            }
            else
            {
                therand = 0;
            }
            // Monster-testing mode replaces the random pick with the next index in order, wrapping
            // to 0. For example, with lastrand 2 and randnum 3, 3 reaches the bound and becomes 0.
            if (mySys.testmonsters == true)
            {
                therand = mySys.lastrand + 1;
                if (therand >= randnum)
                {
                    therand = 0;
                }
            }

            // Stored so that the next call, in either mode, can avoid repeating or continue the
            // sequence from this value.
            mySys.lastrand = therand;
            return therand;
        }
    }
}
