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
            for (int i = 0; i < 5; i++)
            {
                myTempSave[i] = new Data();
                descline[i] = "";
            }
            for (int i = 0; i < 160; i++)
                MyCredits[i] = new Credit();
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
            loadMapsA = new ContentManager(Services, Content.RootDirectory);
            loadMapsB = new ContentManager(Services, Content.RootDirectory);

            mySys.updatescreen = true;
            mySys.widescreen = true;
            mySys.loadedmap = 0;
            mySys.notloadedmap = 1;
            mySys.testingmonster = 9999;
            mySys.version = 3;
            mySys.mode = "Title";

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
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
            MediaPlayer.IsRepeating = true;

            StorageDevice.BeginShowSelector(LoadSettings, null);
            StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
        }

        protected override void Update(GameTime gameTime)
        {
            ReadControls(Keyboard.GetState(), GamePad.GetState(PlayerIndex.One));

            if (mySys.newSong != mySys.currentsong)
            {
                mySys.currentsong = mySys.newSong;
                MediaPlayer.Play(mySong[mySys.newSong]);
            }

            switch (mySys.mode)
            {
                case "Title":
                    UpdateTitle();
                    break;
            }

            base.Update(gameTime);
        }

        public void UpdateTitle()
        {
            if (mySys.modeint == 1)
            {
                if (controlPressed[0])
                    myMenu[mySys.currentmenu].MoveCursor(-1);
                if (controlPressed[1])
                    myMenu[mySys.currentmenu].MoveCursor(1);
                if (controlPressed[5])
                {
                    switch (myMenu[mySys.currentmenu].current)
                    {
                        case 4:
                            Exit();
                            break;
                    }
                }
            }
        }

        // One read of the keyboard and game pad 1 a frame. The controls are numbered as
        // whichcustomizestep numbers the keys: Up, Down, Left, Right, Run, Confirm, Cancel, Menu, Fly, Quit.
        public void ReadControls(KeyboardState keys, GamePadState pad)
        {
            for (int control = 0; control < 10; control++)
            {
                bool keyDown = false, buttonDown = false;
                foreach (Keys key in KeysFor(control))
                    keyDown = keyDown || keys.IsKeyDown(key);
                foreach (Buttons button in ButtonsFor(control))
                    buttonDown = buttonDown || pad.IsButtonDown(button);
                controlPressed[control] = (keyDown || buttonDown) && !controlDown[control];
                controlDown[control] = keyDown || buttonDown;
                if (controlPressed[control])
                    mySys.lastcontrolmethod = keyDown ? 1 : 0;
            }
        }

        public Keys[] KeysFor(int control)
        {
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
                DrawText(font, descline[i], new Vector2(612 + 20, 450 + 35 * i), battleTextColor);
            }
        }

        // Monsters of one name that are still standing form a group: groupsize[g] of them, at grouplocations[g, 0..].
        public void DetermineMonsterGroups()
        {
            int groups = 0;
            for (int g = 0; g < 12; g++)
                myBattle.groupsize[g] = 0;
            for (int n = 0; n < 12; n++)
            {
                if (myMonster[n].name != "" && myMonster[n].HP > 0)
                {
                    int g = 0;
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
