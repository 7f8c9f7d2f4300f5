/*
 * Sets up the game and drives each frame: the constructor and Initialize create every shared
 * object and default, LoadContent loads pictures, portraits, sounds and music and asks for a
 * storage device for the settings, and Update reads the controls once, switches the music, then
 * dispatches on mySys.mode. Walking, talking and the pause menu run under the map mode by
 * controlmode, while the title screen's menus, options, control customising, bestiary and credits
 * run by modeint. ReadControls turns keys and pad buttons into ten numbered controls whose
 * controlPressed and controlDown flags every handler reads. Smaller helpers pick animation frames,
 * draw a battle description box and group monsters by name.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The 1280x720 back buffer matches the default size Initialize puts in MySettings, one of
        /// the ScreenSizes entries.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            rand = new Random();
            mySys = new GameSystem();
            myQuest = new Quest();
            // Fifty characters and their Living entries share an index; fakeChar stands apart so
            // FakeEquip can try items without touching a real hero.
            for (int i = 0; i < 50; i++)
            {
                myChar[i] = new Character();
                myLiving[i] = new Living();
            }
            fakeChar = new Character();
            for (int i = 0; i < 12; i++)
                myMonster[i] = new Monster();
            for (int i = 0; i < 17; i++)
                myAttack[i] = new Attack();
            for (int i = 0; i < 16; i++)
                myMenu[i] = new Menu();
            // Five temporary saves, one for each save slot, and five description lines, the rows
            // DrawDescription draws.
            for (int i = 0; i < 5; i++)
            {
                myTempSave[i] = new Data();
                descline[i] = "";
            }
            for (int i = 0; i < 3; i++)
                mySys.tempstring[i] = "";
            myTextBox = new TextBox();
            myEpitaph = new Epitaph();
            myTempEpitaph = new Epitaph();
            myDungeon = new Obstructions();
            myBattle = new Battle();
            myCutscene = new Cutscene();
            MySettings = new Settings();
            TempSettings = new Settings();
            // Two content managers share the root; ContentManager.Unload frees everything one
            // manager has loaded, so each set of assets can be dropped without the other.
            loadMapsA = new ContentManager(Services, Content.RootDirectory);
            loadMapsB = new ContentManager(Services, Content.RootDirectory);

            mySys.updatescreen = true;
            mySys.widescreen = true;
            mySys.loadedmap = 0;
            mySys.notloadedmap = 1;
            mySys.testingmonster = 9999;
            mySys.version = 3;
            mySys.mode = "Title";
            mySys.VisualEffect = 10;
            mySys.fadecolorvalue = 255;
            // Volumes run 0 to 10, and ApplySettings turns 10 into full volume.
            MySettings.volume = 10;
            MySettings.soundeffectvolume = 10;
            // The default size must be one of ScreenSizes, since UpdateOptions finds the current
            // size by its text; a size not in the list gives index -1, and either Left or Right
            // then lands on 640x360.
            MySettings.screenwidth = 1280;
            MySettings.screenheight = 720;
            player = new VideoPlayer();

            // base.Initialize calls LoadContent, so everything above exists when the assets load.
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // The font is loaded first among the assets; LoadCredits later measures credit widths
            // with it.
            font = Content.Load<SpriteFont>("font");

            SpTitleMenu[(int)MiscPic.TitleArrow] = Content.Load<Texture2D>("Pictures/TitleArrow");
            SpTitleMenu[6] = Content.Load<Texture2D>("Pictures/TitleBackground");
            SpCharacters[0] = Content.Load<Texture2D>("Pictures/Characters");
            SpArrow = Content.Load<Texture2D>("Pictures/Arrow");
            SpBattleBackground = Content.Load<Texture2D>("Pictures/BattleBackground");
            SpBlackPixel = Content.Load<Texture2D>("Pictures/BlackPixel");
            SpWhitePixel = Content.Load<Texture2D>("Pictures/WhitePixel");
            SpGrayGradiant = Content.Load<Texture2D>("Pictures/GrayGradiant");
            SpBoxArt = Content.Load<Texture2D>("Pictures/BoxArt");
            SpButtonScreen = Content.Load<Texture2D>("Pictures/ButtonScreen");
            SpCredits = Content.Load<Texture2D>("Pictures/Credits");
            SpEpitaph = Content.Load<Texture2D>("Pictures/Epitaph");
            SpLoading1 = Content.Load<Texture2D>("Pictures/Loading1");
            SpLoading2 = Content.Load<Texture2D>("Pictures/Loading2");
            SpMelbenix = Content.Load<Texture2D>("Pictures/Melbenix");
            SpIntroCut = Content.Load<Texture2D>("Pictures/IntroCut");
            SpEndingCut = Content.Load<Texture2D>("Pictures/EndingCut");
            SpTalk = Content.Load<Texture2D>("Pictures/Talk");
            SpMonsterNormalSane = Content.Load<Texture2D>("Pictures/MonsterNormalSane");
            SpMonsterHugeSane = Content.Load<Texture2D>("Pictures/MonsterHugeSane");
            SpVictory = Content.Load<Texture2D>("Pictures/Victory");
            SpLevelUp = Content.Load<Texture2D>("Pictures/LevelUp");
            SpDefeat = Content.Load<Texture2D>("Pictures/Defeat");
            SpTargetA = Content.Load<Texture2D>("Pictures/TargetA");
            SpTargetB = Content.Load<Texture2D>("Pictures/TargetB");
            SpTextContinueArrow = Content.Load<Texture2D>("Pictures/TextContinueArrow");
            SpScrollbar = Content.Load<Texture2D>("Pictures/Scrollbar");
            SpScrollbarDiamond = Content.Load<Texture2D>("Pictures/ScrollbarDiamond");
            SpScrollbarDown = Content.Load<Texture2D>("Pictures/ScrollbarDown");
            SpScrollbarUp = Content.Load<Texture2D>("Pictures/ScrollbarUp");
            SpStatusBoxDivider = Content.Load<Texture2D>("Pictures/StatusBoxDivider");
            SpStatusBoxPictureBoundary = Content.Load<Texture2D>("Pictures/StatusBoxPictureBoundary");

            SpDemP1 = Content.Load<Texture2D>("Portraits/DemP1");
            SpSaraP1 = Content.Load<Texture2D>("Portraits/SaraP1");
            SpErikP1 = Content.Load<Texture2D>("Portraits/ErikP1");
            SpLitaP1 = Content.Load<Texture2D>("Portraits/LitaP1");
            SpVillagerP1 = Content.Load<Texture2D>("Portraits/VillagerP1");
            SpVillagerP2 = Content.Load<Texture2D>("Portraits/VillagerP2");
            SpMerchantP1 = Content.Load<Texture2D>("Portraits/MerchantP1");
            SpTrollP1 = Content.Load<Texture2D>("Portraits/TrollP1");
            SpTrollChiefP1 = Content.Load<Texture2D>("Portraits/TrollChiefP1");
            SpGhostP1 = Content.Load<Texture2D>("Portraits/GhostP1");
            SpGhostP2 = Content.Load<Texture2D>("Portraits/GhostP2");
            SpSkullManP1 = Content.Load<Texture2D>("Portraits/SkullManP1");
            SpSkullManP2 = Content.Load<Texture2D>("Portraits/SkullManP2");
            SpFemaleZombP1 = Content.Load<Texture2D>("Portraits/FemaleZombP1");
            SpFemaleZombP2 = Content.Load<Texture2D>("Portraits/FemaleZombP2");
            SpSkeleKnightP1 = Content.Load<Texture2D>("Portraits/SkeleKnightP1");
            SpReaper = Content.Load<Texture2D>("Portraits/Reaper");
            SpRobot = Content.Load<Texture2D>("Portraits/Robot");
            SpImposterP1 = Content.Load<Texture2D>("Portraits/ImposterP1");
            SpTurretP1 = Content.Load<Texture2D>("Portraits/TurretP1");
            SpDragonDuckP1 = Content.Load<Texture2D>("Portraits/DragonDuckP1");
            SpResearcherP1 = Content.Load<Texture2D>("Portraits/ResearcherP1");
            SpUltEvil = Content.Load<Texture2D>("Portraits/UltEvil");
            SpOgreP1 = Content.Load<Texture2D>("Portraits/OgreP1");
            SpSushiManP1 = Content.Load<Texture2D>("Portraits/SushiManP1");

            SoOpenChest = Content.Load<SoundEffect>("Sounds/OpenChest");
            SoSaveJingle = Content.Load<SoundEffect>("Sounds/SaveJingle");
            SoStairsDown = Content.Load<SoundEffect>("Sounds/StairsDown");
            SoStairsUp = Content.Load<SoundEffect>("Sounds/StairsUp");

            // Song 8 is never played.
            for (int i = 0; i < 12; i++)
            {
                if (i != 8)
                    mySong[i] = Content.Load<Song>("Music/Song" + i);
            }
            // Songs loop until Update starts another.
            MediaPlayer.IsRepeating = true;

            video = new Video(Content.Load<Texture2D>("Pictures/IntroVideo"), TimeSpan.FromSeconds(3));

            // The selector returns at once and LoadSettings runs as its callback; ApplySettings
            // below uses what MySettings holds at that moment, the Initialize defaults unless the
            // callback has already run.
            StorageDevice.BeginShowSelector(LoadSettings, null);
            ApplySettings();
        }

        protected override void Update(GameTime gameTime)
        {
            // Controls are read before anything else, so every handler this frame sees the same
            // presses.
            ReadControls(Keyboard.GetState(), GamePad.GetState(PlayerIndex.One));

            // With battle music off, the song playing goes on through a battle.
            bool battleMusic = mySys.mode == "Battle" || mySys.VisualEffect == 3;
            // Update starts a song only when newSong differs from the one playing. With battle
            // music off, a battle's song is never started and currentsong keeps the map's; if
            // newSong is later set back to that song it already matches, so the song is not
            // restarted.
            if (mySys.newSong != mySys.currentsong && !(battleMusic && MySettings.skipbattlemusic))
            {
                mySys.currentsong = mySys.newSong;
                MediaPlayer.Play(mySong[mySys.newSong]);
            }

            UpdateMode();
            base.Update(gameTime);
        }

        // What the controls read this frame do in the current mode.
        public void UpdateMode()
        {
            // Modes other than these three do nothing here.
            switch (mySys.mode)
            {
                case "Title":
                    UpdateTitle();
                    break;
                case "Map":
                    UpdateMap();
                    break;
                case "Battle":
                    UpdateBattle();
                    break;
            }
        }

        public void UpdateMap()
        {
            if (controlPressed[4])
                runToggled = !runToggled;
            // runToggled stays set across frames, and holding Cancel inverts it: toggled on with
            // Cancel held gives holdB false, toggled off with Cancel held gives true.
            mySys.holdB = controlDown[6] != runToggled;
            switch (mySys.controlmode)
            {
                case "Move":
                    // No step or action starts while a visual effect plays or while the screen or
                    // the hero is still scrolling from the last step, so steps never overlap.
                    if (!mySys.canMove || mySys.VisualEffect != 0 || mySys.scrollstage != 0 || myLiving[0].scrollchar != 0)
                        break;
                    // facing: 0 down, 1 up, 2 left, 3 right
                    int[] stepx = { 0, 0, -1, 1 }, stepy = { 1, -1, 0, 0 };
                    // Menu is tested before Confirm and the directions, so one frame does only one
                    // of them.
                    if (controlPressed[7]) { ShowPauseMenu(0); break; }
                    if (controlPressed[5])
                    {
                        int facing = myLiving[0].facing;
                        // myQuest.cordinates keeps y at [0] and x at [1], so the tile in front is
                        // x + stepx, y + stepy: facing Left from x 10, y 4 checks x 9, y 4.
                        ACheckForEvent(myQuest.cordinates[1] + stepx[facing], myQuest.cordinates[0] + stepy[facing]);
                        break;
                    }
                    // Held directions are read, not presses, so walking goes on step after step;
                    // with several held, Down wins over Up, Up over Left, Left over Right, and 99
                    // means none.
                    int direction = controlDown[1] ? 0 : controlDown[0] ? 1 : controlDown[2] ? 2 : controlDown[3] ? 3 : 99;
                    if (direction != 99)
                        StartStep(direction, stepx[direction], stepy[direction]);
                    break;
                case "Menu":
                    UpdateMenu();
                    break;
                case "Talk":
                    if (controlPressed[5] && mySys.VisualEffect == 0)
                    {
                        // If a line follows the page shown, Confirm shows the next page of
                        // maxLines lines; only after the last page does DialogueFlow move the
                        // dialogue on.
                        if (myTextBox.line[myTextBox.startLine + myTextBox.maxLines] != "")
                            myTextBox.startLine += myTextBox.maxLines;
                        else
                            DialogueFlow();
                        // Move is restored only if DialogueFlow left the mode at Talk, so a menu
                        // or other mode it opened stays.
                        if (mySys.finishmessage && mySys.controlmode == "Talk")
                            mySys.controlmode = "Move";
                    }
                    break;
            }
        }

        // One step of the hero, which Draw scrolls and ends in CheckForEvent; each follower steps to where the one before stood.
        public void StartStep(int direction, int dx, int dy)
        {
            string[] directions = { "Down", "Up", "Left", "Right" };
            // Facing changes before the bounds test, so walking into the map's edge still turns
            // the hero.
            myLiving[0].facing = direction;
            int x = myQuest.cordinates[1] + dx, y = myQuest.cordinates[0] + dy;
            // Maps 2 and 94 skip the edge test.
            bool wraps = myQuest.map == 2 || myQuest.map == 94;
            if (!wraps && (x < 0 || y < 0 || x >= myDungeon.mapwidth[myQuest.map] || y >= myDungeon.mapheight[myQuest.map]))
                return;
            // Each follower heads for the spot of the one ahead, myLiving[i - 1]; Living
            // coordinates keep x at [0] and y at [1], unlike myQuest.cordinates. A follower at (5,
            // 7) behind one at (5, 6) gets fy = -1 and moves Up (1). Followers whose which is
            // 1000, or already on that spot, stay put.
            for (int i = 3; i > 0; i--)
            {
                int fx = myLiving[i - 1].coordinates[0] - myLiving[i].coordinates[0];
                int fy = myLiving[i - 1].coordinates[1] - myLiving[i].coordinates[1];
                if (myLiving[i].which == 1000 || (fx == 0 && fy == 0))
                    continue;
                myLiving[i].moving = fy > 0 ? 0 : fy < 0 ? 1 : fx < 0 ? 2 : 3;
                myLiving[i].facing = myLiving[i].moving;
                myLiving[i].scrollchar = 12;
            }
            myLiving[0].moving = direction;
            myLiving[0].scrollchar = 12;
            // Only the leader gets a destination; the followers' moves are given by direction and
            // scrollchar alone.
            myLiving[0].destination[0] = myLiving[0].coordinates[0] + dx;
            myLiving[0].destination[1] = myLiving[0].coordinates[1] + dy;
            mySys.scrolldirection = directions[direction];
            mySys.scrollstage = 12;
        }

        public void UpdateTitle()
        {
            Menu menu = myMenu[mySys.currentmenu];
            // The generic cursor move is skipped on 26, where presses are captured as bindings, on
            // 28, where UpdateBestiaryMonster moves the cursor and loads the monster itself, and
            // on 9, the credits.
            if (mySys.modeint != 26 && mySys.modeint != 28 && mySys.modeint != 9)
            {
                if (controlPressed[0])
                    menu.MoveCursor(-1);
                if (controlPressed[1])
                    menu.MoveCursor(1);
            }
            switch (mySys.modeint)
            {
                case 0:
                    // Confirm is ignored until the visual effect has ended.
                    if (mySys.VisualEffect == 0 && controlPressed[5])
                        StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
                    break;
                case 1:
                    if (controlPressed[5])
                    {
                        switch (menu.current)
                        {
                            case 0:
                                ShowDifficulties();
                                break;
                            case 1:
                                ShowSaveSlots();
                                break;
                            case 2:
                                mySys.modeint = 8;
                                break;
                            case 3:
                                ShowOptions();
                                break;
                            case 4:
                                Exit();
                                break;
                        }
                    }
                    break;
                case 3:
                    if (controlPressed[0] || controlPressed[1])
                        DetermineSaveDescriptions();
                    // Confirm loads only a slot whose save exists; empty slots do nothing.
                    if (controlPressed[5] && myTempSave[menu.current].exists)
                    {
                        mySys.whichSave = menu.current;
                        LetsActuallyLoad();
                    }
                    // Cancel, like several ways back on the title screen, starts the selector
                    // again with the StorageDeviceSelectedreadAll callback.
                    if (controlPressed[6])
                        StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
                    break;
                case 10:
                    if (controlPressed[5])
                    {
                        // difficulty follows the row order: Normal 1, Hard 2, Easy 3, Insanity 4.
                        mySys.difficulty = menu.current + 1;
                        // Score Attack is unlocked once an epitaph shows the game was beaten.
                        if (myEpitaph.achievements[0] > 0)
                            ShowTitleMenu(14, "Save the epitaphs you've earned & play again for the best score!", "Story", "Score Attack");
                        else
                            StartNewGame(1);
                    }
                    if (controlPressed[6])
                        StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
                    break;
                case 14:
                    if (controlPressed[5])
                        StartNewGame(menu.current + 1);
                    if (controlPressed[6])
                        ShowDifficulties();
                    break;
                case 5:
                case 8:
                case 13:
                case 29:
                    // These pages only wait for Confirm or Cancel to go back.
                    if (controlPressed[5] || controlPressed[6])
                        StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
                    break;
                case 15:
                    UpdateOptions(menu);
                    break;
                case 9:
                    if (controlPressed[5] || controlPressed[6])
                        ShowOptions();
                    break;
                case 25:
                    if (controlPressed[2] || controlPressed[3])
                        mySys.whichcontrolcustomize = 1 - mySys.whichcontrolcustomize;
                    if (controlPressed[5])
                        StartCustomizing();
                    if (controlPressed[6])
                        ShowOptions();
                    break;
                case 26:
                    UpdateCustomizing();
                    break;
                case 27:
                    if (controlPressed[5])
                        ShowBestiaryGroup(menu.current);
                    if (controlPressed[6])
                        ShowOptions();
                    break;
                case 28:
                    UpdateBestiaryMonster(menu);
                    break;
            }
        }

        public void ShowTitleMenu(int modeint, string text, params string[] choices)
        {
            // Rebuilds whichever menu is current at the title menu position and replaces the text
            // box before switching modeint; currentmenu itself is left alone.
            myMenu[mySys.currentmenu].Reset();
            myMenu[mySys.currentmenu].UpDown(choices);
            myMenu[mySys.currentmenu].SetXY(720, 110);
            myTextBox.Change("", text);
            FitBoxReal();
            mySys.modeint = modeint;
        }

        public void ShowDifficulties()
        {
            ShowTitleMenu(10, "Choose the difficulty.", "Normal", "Hard", "Easy", "Insanity");
        }

        public void ShowBestiaryGroups(string text)
        {
            ShowTitleMenu(27, text, "Medium A", "Medium B", "Small", "Large & Huge");
        }

        public void ShowSaveSlots()
        {
            myMenu[mySys.currentmenu].Reset();
            // Five slots, matching myTempSave; the row becomes whichSave when loading.
            myMenu[mySys.currentmenu].UpDown("Slot A", "Slot B", "Slot C", "Slot D", "Slot E");
            myMenu[mySys.currentmenu].SetXY(720, 110);
            DetermineSaveDescriptions();
            mySys.modeint = 3;
        }

        // Starting gold, potions, 1-Ups, and the battles left in each of the 14 areas.
        static readonly int[] NewGameTable = { 50, 3, 1, 10, 12, 12, 14, 14, 14, 16, 16, 16, 18, 20, 20, 14, 12 };

        // A new game: DEM alone, with his first sword and shield, entering the Troll Cave where page 0 begins.
        public void StartNewGame(int gamemode)
        {
            // Every character is reset, not only the party, before DEM is set up.
            for (int i = 0; i < 50; i++)
                myChar[i].Reset();
            myChar[0].InitiateChar("DEM", 4);
            // Weapon 0 and armour 20 are the first of each kind, and are marked owned below so the
            // equipment list shows them.
            myChar[0].WeaponNumber = 0;
            myChar[0].ArmorNumber = 20;
            myChar[0].EquipmentEffect(false);
            myChar[0].IsInParty = true;
            // A new Quest replaces all progress; slot 0 holds hero 0 and 49 marks the three empty
            // slots.
            myQuest = new Quest();
            myQuest.party[0] = 0;
            for (int i = 1; i < 4; i++)
                myQuest.party[i] = 49;
            myQuest.equipmentWep[0] = 1;
            myQuest.equipmentArm[20] = 1;
            myQuest.gold = NewGameTable[0];
            myQuest.healthpotion = NewGameTable[1];
            myQuest.OneUp = NewGameTable[2];
            // Table slots 0-2 go to gold, potions and 1-Ups and slots 3-16 to the fourteen areas,
            // so it holds 17 values; Score Attack (gamemode 2) leaves reputation as the new Quest
            // gives it.
            for (int i = 0; i < 14; i++)
            {
                if (gamemode != 2)
                    myQuest.reputation[i] = NewGameTable[3 + i];
            }
            // gamemode stays for the rest of the game; the equipment page passes gamemode == 5 to
            // EquipmentEffect.
            mySys.gamemode = gamemode;
            mySys.IsFlying = false;
            myQuest.map = 55;
            mySys.newmap = 0;
            mySys.newx = 6;
            mySys.newy = 47;
            LoadNewMap();
            mySys.mode = "Map";
            mySys.controlmode = "Move";
            SwitchMap();
        }

        /// <summary>
        /// Each entry is width x height; UpdateOptions looks up the current size by this text and
        /// parses the chosen one back into numbers.
        /// </summary>
        static readonly string[] ScreenSizes = { "640x360", "1280x720", "1920x1080" };

        public void ShowOptions()
        {
            // The cursor and scroll position are kept before ShowTitleMenu resets the menu and put
            // back only when the options were already showing, so changing a setting with
            // Left/Right redraws its new value with the cursor still on it.
            int current = myMenu[mySys.currentmenu].current, top = myMenu[mySys.currentmenu].topChoice;
            bool rebuilt = mySys.modeint == 15;
            // The rows' order is the case numbers UpdateOptions acts on, 0 Controls through 7
            // Credits.
            ShowTitleMenu(15, "Left/Right change a setting. Cancel saves the settings.", "Controls",
                "Music Volume " + MySettings.volume, "Sound Volume " + MySettings.soundeffectvolume, "Full Screen " + (MySettings.isFullScreen ? "On" : "Off"),
                "Screen Size " + MySettings.screenwidth + "x" + MySettings.screenheight,
                "Battle Music " + (MySettings.skipbattlemusic ? "Off" : "On"), "Bestiary", "Credits");
            if (rebuilt)
            {
                myMenu[mySys.currentmenu].current = current;
                myMenu[mySys.currentmenu].topChoice = top;
            }
        }

        internal void UpdateOptions(Menu menu)
        {
            // Right wins when Left and Right are pressed together.
            int change = 0;
            if (controlPressed[2])
                change = -1;
            if (controlPressed[3])
                change = 1;
            switch (menu.current + menu.topChoice)
            {
                case 1:
                    // Volumes stay between 0 and 10.
                    MySettings.volume = MathHelper.Clamp(MySettings.volume + change, 0, 10);
                    break;
                case 2:
                    MySettings.soundeffectvolume = MathHelper.Clamp(MySettings.soundeffectvolume + change, 0, 10);
                    break;
                case 3:
                    // Either direction flips an on/off setting.
                    if (change != 0)
                        MySettings.isFullScreen = !MySettings.isFullScreen;
                    break;
                case 4:
                    // Sizes step by index in ScreenSizes and are clamped at the ends: from
                    // 1280x720 (index 1) Right gives 1920x1080, and another Right stays there.
                    int size = Array.IndexOf(ScreenSizes, MySettings.screenwidth + "x" + MySettings.screenheight);
                    size = MathHelper.Clamp(size + change, 0, ScreenSizes.Length - 1);
                    MySettings.screenwidth = int.Parse(ScreenSizes[size].Split('x')[0]);
                    MySettings.screenheight = int.Parse(ScreenSizes[size].Split('x')[1]);
                    break;
                case 5:
                    if (change != 0)
                        MySettings.skipbattlemusic = !MySettings.skipbattlemusic;
                    break;
            }
            // Any Left/Right press applies the settings and redraws the rows, even on a row with
            // nothing to change.
            if (change != 0)
            {
                ApplySettings();
                ShowOptions();
            }
            if (controlPressed[5])
            {
                // Confirm acts only on rows 0, 6 and 7; the other rows change with Left/Right.
                switch (menu.current + menu.topChoice)
                {
                    case 0:
                        // Customising starts on the keyboard; TempSettings begins as a copy of the
                        // live bindings and is copied back only when every binding is chosen.
                        mySys.whichcontrolcustomize = 1;
                        CopySettings(MySettings, TempSettings);
                        mySys.modeint = 25;
                        break;
                    case 6:
                        ShowBestiaryGroups("");
                        break;
                    case 7:
                        LoadCredits();
                        mySys.CameraY = -720;
                        mySys.CameraYMove = 1;
                        mySys.modeint = 9;
                        break;
                }
            }
            if (controlPressed[6])
                StorageDevice.BeginShowSelector(SaveSettings, null);
        }

        // The volumes, the full screen and the window size that MySettings holds.
        public void ApplySettings()
        {
            // Volumes 0-10 become 0.0-1.0: 7 gives 0.7.
            MediaPlayer.Volume = MySettings.volume * 0.1f;
            SoundEffect.MasterVolume = MySettings.soundeffectvolume * 0.1f;
            graphics.PreferredBackBufferWidth = MySettings.screenwidth;
            graphics.PreferredBackBufferHeight = MySettings.screenheight;
            graphics.IsFullScreen = MySettings.isFullScreen;
            // ApplyChanges is needed for the new back buffer size and full screen state to take
            // effect.
            graphics.ApplyChanges();
        }

        internal void CopySettings(Settings from, Settings to)
        {
            // Only the bindings are copied; volumes, screen settings and the use-custom flags stay
            // as each Settings has them.
            to.CustomUp = from.CustomUp; to.CustomDown = from.CustomDown; to.CustomLeft = from.CustomLeft; to.CustomRight = from.CustomRight;
            to.CustomRunToggle = from.CustomRunToggle; to.CustomConfirm = from.CustomConfirm; to.CustomCancel = from.CustomCancel;
            to.CustomMenu = from.CustomMenu; to.CustomFly = from.CustomFly; to.CustomQuitMenu = from.CustomQuitMenu;
            to.CustomXToggleRun = from.CustomXToggleRun; to.CustomXConfirm = from.CustomXConfirm; to.CustomXCancel = from.CustomXCancel;
            to.CustomXMenu = from.CustomXMenu; to.CustomXFly = from.CustomXFly; to.CustomXQuitMenu = from.CustomXQuitMenu;
        }

        // Customising asks for each binding of the device in turn, starting from none; the other device keeps its own.
        public void StartCustomizing()
        {
            mySys.whichcustomizestep = 0;
            // UpdateCustomizing never captures F24 or RightStick, so these mark bindings not yet
            // chosen.
            if (mySys.whichcontrolcustomize == 1)
                for (int step = 0; step < 10; step++)
                    SetKeyboardBinding(step, Keys.F24);
            else
                for (int step = 0; step < 6; step++)
                    SetControllerBinding(step, Buttons.RightStick);
            mySys.modeint = 26;
        }

        public void UpdateCustomizing()
        {
            if (mySys.whichcontrolcustomize == 1)
            {
                // A key counts only on the frame it goes down (up in oldKeyState), so the Confirm
                // that started customising, still held, is not taken as the first binding; one key
                // is taken per frame.
                foreach (Keys key in keyState.GetPressedKeys())
                {
                    if (oldKeyState.IsKeyUp(key) && key != Keys.F24)
                    {
                        CheckDuplicatesKeyboard(key);
                        SetKeyboardBinding(mySys.whichcustomizestep, key);
                        mySys.whichcustomizestep++;
                        break;
                    }
                }
                // Ten keys fill controls 0-9; only then do the new bindings replace MySettings and
                // become the ones ReadControls uses.
                if (mySys.whichcustomizestep == 10)
                {
                    CopySettings(TempSettings, MySettings);
                    MySettings.usecustomkeyboardcontrols = true;
                    mySys.modeint = 25;
                }
            }
            else
            {
                // Buttons are tried in enum order, so if several go down in the same frame the
                // first of them is taken.
                foreach (Buttons button in Enum.GetValues(typeof(Buttons)))
                {
                    if (padState.IsButtonDown(button) && oldPadState.IsButtonUp(button) && button != Buttons.RightStick)
                    {
                        CheckDuplicatesController(button);
                        SetControllerBinding(mySys.whichcustomizestep, button);
                        mySys.whichcustomizestep++;
                        break;
                    }
                }
                // Six buttons, for controls 4-9; the directions stay fixed in ButtonsFor.
                if (mySys.whichcustomizestep == 6)
                {
                    CopySettings(TempSettings, MySettings);
                    MySettings.usecustomcontrollercontrols = true;
                    mySys.modeint = 25;
                }
            }
        }

        public void SetKeyboardBinding(int step, Keys key)
        {
            // Steps 0-9 are the control numbers ReadControls uses.
            switch (step)
            {
                case 0: TempSettings.CustomUp = key; break;
                case 1: TempSettings.CustomDown = key; break;
                case 2: TempSettings.CustomLeft = key; break;
                case 3: TempSettings.CustomRight = key; break;
                case 4: TempSettings.CustomRunToggle = key; break;
                case 5: TempSettings.CustomConfirm = key; break;
                case 6: TempSettings.CustomCancel = key; break;
                case 7: TempSettings.CustomMenu = key; break;
                case 8: TempSettings.CustomFly = key; break;
                case 9: TempSettings.CustomQuitMenu = key; break;
            }
        }

        public void SetControllerBinding(int step, Buttons button)
        {
            // Step n is control n + 4: step 0 Run, step 5 Quit.
            switch (step)
            {
                case 0: TempSettings.CustomXToggleRun = button; break;
                case 1: TempSettings.CustomXConfirm = button; break;
                case 2: TempSettings.CustomXCancel = button; break;
                case 3: TempSettings.CustomXMenu = button; break;
                case 4: TempSettings.CustomXFly = button; break;
                case 5: TempSettings.CustomXQuitMenu = button; break;
            }
        }

        // The monsters of a bestiary group: medium ones by number below and above 53, small (1000s), large and huge (2000s, 3000s).
        static readonly int[] BestiaryGroupStart = { 0, 53, 1000, 2000, 4000 };

        public void ShowBestiaryGroup(int group)
        {
            Menu menu = myMenu[mySys.currentmenu];
            menu.Reset();
            int count = 0;
            // Group g covers ids from BestiaryGroupStart[g] up to, not including,
            // BestiaryGroupStart[g + 1], so the last entry, 4000, only closes group 3.
            // myMonster[0] is built for each id as scratch, and an empty name means no monster has
            // that id.
            for (int id = BestiaryGroupStart[group]; id < BestiaryGroupStart[group + 1]; id++)
            {
                myMonster[0].CreateMonster(id);
                if (myMonster[0].name != "")
                {
                    menu.choices[count] = myMonster[0].name;
                    menu.choiceints[count] = id;
                    count++;
                }
            }
            if (count == 0)
            {
                // ShowBestiaryGroups resets the menu, so the cursor is put back on the group just
                // tried.
                ShowBestiaryGroups("No monsters of this kind.");
                myMenu[mySys.currentmenu].current = group;
                return;
            }
            menu.bottomChoice = count - 1;
            menu.SetXY(180, 110);
            // Each group opens on its first monster with sanity on.
            mySys.bestiarysanity = true;
            myMonster[0].CreateMonster(menu.choiceints[0]);
            myMonster[0].sanity = true;
            mySys.modeint = 28;
        }

        internal void UpdateBestiaryMonster(Menu menu)
        {
            if (controlPressed[0] || controlPressed[1])
            {
                // The cursor moves here rather than in UpdateTitle so the monster can be rebuilt
                // for the new row in the same frame; sanity is set after CreateMonster so the
                // current choice carries over.
                menu.MoveCursor(controlPressed[0] ? -1 : 1);
                myMonster[0].CreateMonster(menu.choiceints[menu.current + menu.topChoice]);
                myMonster[0].sanity = mySys.bestiarysanity;
            }
            if (controlPressed[2] || controlPressed[3])
            {
                // Left or Right flips sanity for this monster and for every one shown after it in
                // the group.
                mySys.bestiarysanity = !mySys.bestiarysanity;
                myMonster[0].sanity = mySys.bestiarysanity;
            }
            if (controlPressed[6])
                ShowBestiaryGroups("");
        }

        // The credits file: one line a credit, a role starting with "# " (drawn underlined), each a row further down.
        public void LoadCredits()
        {
            using (System.IO.StreamReader reader = new System.IO.StreamReader(TitleContainer.OpenStream("Content/Credits.txt")))
            {
                // At most 160 lines are read. Every slot gets a new Credit, even past the end of
                // the file where ReadLine returns null, so no entry from an earlier load is left
                // behind.
                for (int i = 0; i < 160; i++)
                {
                    string line = reader.ReadLine();
                    MyCredits[i] = new Credit();
                    if (line == null)
                        continue;
                    MyCredits[i].type = line.StartsWith("# ") ? 1 : 0;
                    MyCredits[i].name = MyCredits[i].type == 1 ? line.Substring(2) : line;
                    // xcor centres the text on x 640: a name 200 pixels wide starts at 540.
                    MyCredits[i].xcor = 640 - (int)font.MeasureString(MyCredits[i].name).X / 2;
                    // Rows are 60 pixels apart, counted by line in the file, so a blank line
                    // leaves a gap.
                    MyCredits[i].ycor = 60 * i;
                }
            }
        }

        // One read of the keyboard and game pad 1 a frame. The controls are numbered as
        // whichcustomizestep numbers the keys: Up, Down, Left, Right, Run, Confirm, Cancel, Menu, Fly, Quit.
        public void ReadControls(KeyboardState keys, GamePadState pad)
        {
            // The previous states are kept for UpdateCustomizing, which needs to know what went
            // down this frame.
            oldKeyState = keyState;
            oldPadState = padState;
            keyState = keys;
            padState = pad;
            for (int control = 0; control < 10; control++)
            {
                bool keyDown = false, buttonDown = false;
                foreach (Keys key in KeysFor(control))
                    keyDown = keyDown || keys.IsKeyDown(key);
                foreach (Buttons button in ButtonsFor(control))
                    buttonDown = buttonDown || pad.IsButtonDown(button);
                // controlPressed is computed before controlDown is updated, so it is true only on
                // the first frame a control is held: held for three frames gives true, false,
                // false.
                controlPressed[control] = (keyDown || buttonDown) && !controlDown[control];
                controlDown[control] = keyDown || buttonDown;
                if (controlPressed[control])
                    mySys.lastcontrolmethod = keyDown ? 1 : 0;
            }
        }

        public Keys[] KeysFor(int control)
        {
            // Custom keyboard controls replace every default key of a control with the one chosen
            // key.
            if (MySettings.usecustomkeyboardcontrols)
            {
                switch (control)
                {
                    case 0: return new Keys[] { MySettings.CustomUp };
                    case 1: return new Keys[] { MySettings.CustomDown };
                    case 2: return new Keys[] { MySettings.CustomLeft };
                    case 3: return new Keys[] { MySettings.CustomRight };
                    case 4: return new Keys[] { MySettings.CustomRunToggle };
                    case 5: return new Keys[] { MySettings.CustomConfirm };
                    case 6: return new Keys[] { MySettings.CustomCancel };
                    case 7: return new Keys[] { MySettings.CustomMenu };
                    case 8: return new Keys[] { MySettings.CustomFly };
                    default: return new Keys[] { MySettings.CustomQuitMenu };
                }
            }
            switch (control)
            {
                // Each default control accepts several keys, any of them enough.
                case 0: return new Keys[] { Keys.Up, Keys.W, Keys.NumPad8 };
                case 1: return new Keys[] { Keys.Down, Keys.S, Keys.NumPad2 };
                case 2: return new Keys[] { Keys.Left, Keys.A, Keys.NumPad4 };
                case 3: return new Keys[] { Keys.Right, Keys.D, Keys.NumPad6 };
                case 4: return new Keys[] { Keys.CapsLock };
                case 5: return new Keys[] { Keys.Z, Keys.Enter };
                case 6: return new Keys[] { Keys.X, Keys.LeftShift, Keys.RightShift, Keys.Back, Keys.NumPad0 };
                case 7: return new Keys[] { Keys.Tab, Keys.Space, Keys.OemPlus, Keys.Add };
                case 8: return new Keys[] { Keys.LeftControl, Keys.RightControl, Keys.NumPad1 };
                default: return new Keys[] { Keys.Escape };
            }
        }

        public Buttons[] ButtonsFor(int control)
        {
            // Directions are always the D-pad and left stick, before any custom setting, which is
            // why controller customising has six steps and not ten.
            switch (control)
            {
                case 0: return new Buttons[] { Buttons.DPadUp, Buttons.LeftThumbstickUp };
                case 1: return new Buttons[] { Buttons.DPadDown, Buttons.LeftThumbstickDown };
                case 2: return new Buttons[] { Buttons.DPadLeft, Buttons.LeftThumbstickLeft };
                case 3: return new Buttons[] { Buttons.DPadRight, Buttons.LeftThumbstickRight };
            }
            if (MySettings.usecustomcontrollercontrols)
            {
                switch (control)
                {
                    case 4: return new Buttons[] { MySettings.CustomXToggleRun };
                    case 5: return new Buttons[] { MySettings.CustomXConfirm };
                    case 6: return new Buttons[] { MySettings.CustomXCancel };
                    case 7: return new Buttons[] { MySettings.CustomXMenu };
                    case 8: return new Buttons[] { MySettings.CustomXFly };
                    default: return new Buttons[] { MySettings.CustomXQuitMenu };
                }
            }
            switch (control)
            {
                case 4: return new Buttons[] { Buttons.Back };
                case 5: return new Buttons[] { Buttons.A };
                case 6: return new Buttons[] { Buttons.B };
                case 7: return new Buttons[] { Buttons.Y };
                case 8: return new Buttons[] { Buttons.X };
                default: return new Buttons[] { Buttons.Start };
            }
        }

        // The settings file keeps each binding as the number XNA gives the key or button.
        public int KeystoInt(Keys key)
        {
            return (int)key;
        }

        public Keys InttoKeys(int key)
        {
            return (Keys)key;
        }

        public int ButtontoInt(Buttons button)
        {
            return (int)button;
        }

        public Buttons InttoButton(int button)
        {
            return (Buttons)button;
        }

        // Every 15 frames animated tiles, arrows and target cursors flip; walkers step through frames 1 and 2.
        public void SwitchAnimationFrame()
        {
            // whichanimate alternates between 0 and 16 on counts that are multiples of 15.
            if (mySys.gameanimatecount % 15 == 0)
            {
                if (mySys.whichanimate == 0)
                    mySys.whichanimate = 16;
                else
                    mySys.whichanimate = 0;
            }
            for (int i = 0; i < 50; i++)
            {
                if (myLiving[i].scrollchar != 0)
                    myLiving[i].whichanimation = 1 + mySys.gameanimatecount / 6 % 2;
                else
                    myLiving[i].whichanimation = 0;
            }
        }

        // The box beside a battle menu with the lines SetDescription gave.
        public void DrawDescription()
        {
            DrawRectangle(612, 450, 540, 200, 0);
            for (int i = 0; i < 5; i++)
            {
                // Five lines, matching descline's size, 35 pixels apart inside the box.
                DrawText(font, descline[i], new Vector2(612 + 20, 450 + 35 * i), battleTextColor);
            }
        }

        // Monsters of one name that are still standing form a group: groupsize[g] of them, at grouplocations[g, 0..].
        public void DetermineMonsterGroups()
        {
            int groups = 0;
            // All twelve sizes are cleared first, so groups past the last one found keep size 0.
            for (int g = 0; g < 12; g++)
                myBattle.groupsize[g] = 0;
            for (int n = 0; n < 12; n++)
            {
                if (myMonster[n].name != "" && myMonster[n].HP > 0)
                {
                    int g = 0;
                    // A monster joins the first group whose first member has its name, or starts a
                    // new one: living slots 0 Slime, 1 Bat, 2 Slime give group 0 of slots 0 and 2
                    // and group 1 of slot 1.
                    while (g < groups && myMonster[myBattle.grouplocations[g, 0]].name != myMonster[n].name)
                        g++;
                    if (g == groups)
                        groups++;
                    myBattle.grouplocations[g, myBattle.groupsize[g]] = n;
                    myBattle.groupsize[g]++;
                }
            }
        }
    }
}
