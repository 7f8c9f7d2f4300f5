/*
 * Drives a fresh game through whole battles by feeding it key presses and frames, then checks the
 * results against its battle, reward, level-up and menu state. NewGameInBattle builds each case;
 * Press, RunEffects and PressThroughText move the game forward the way a player would, letting
 * every on-screen effect finish before the next key, and Description reads the private lines shown
 * beside the menu. Several tests call DoAction, StartRound or SetAttack directly and then check
 * HP, the text box or the turn order against values worked out from the stats they set.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BoDVIIPC.Tests
{
    public class BattleTests
    {
        // A new game in the Troll Cave, with the battle entered the way the program enters it: the wipe, then DetermineBattle.
        static Game1 NewGameInBattle(int battle)
        {
            Game1 game = GameFixture.NewGame();
            game.SpecialBattle(battle);
            RunEffects(game);
            GameFixture.Press(game, Keys.Z);
            return game;
        }

        // Frames until the wipes, blinks and banners Draw runs are over.
        static void RunEffects(Game1 game)
        {
            // Always runs at least one frame, so a key press is handled even when no effect is
            // active, then continues while VisualEffect is nonzero, capped at 300 frames so a
            // stuck effect cannot hang the test.
            for (int frame = 0; frame < 300 && (game.mySys.VisualEffect != 0 || frame == 0); frame++)
                game.RunOneFrame();
        }

        static void Press(Game1 game, Keys key)
        {
            GameFixture.Press(game, key);
            RunEffects(game);
        }

        // Confirm through the battle text until the command menus (or another state) come back.
        static void PressThroughText(Game1 game)
        {
            // The tests treat modeint 0 and 2 as text still being shown and 1 as the command
            // menus, so this stops at the menus or at any other state such as victory (7) or
            // defeat (9); the cap of 40 presses bounds a battle that never leaves the text.
            for (int i = 0; i < 40 && (game.mySys.modeint == 0 || game.mySys.modeint == 2); i++)
                Press(game, Keys.Z);
        }

        // The lines DrawDescription shows beside the battle menu.
        static string[] Description(Game1 game)
        {
            // Reads the non-public field descline by reflection, so renaming that field or
            // changing its type breaks these tests at run time rather than at compile time.
            return (string[])typeof(Game1).GetField("descline", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(game);
        }

        [Fact]
        public void TheTrollsAreBeatenTheRewardIsPaidAndTheStoryGoesOn()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Assert.Equal("Battle", game.mySys.mode);
                Assert.Equal(1, game.mySys.round);
                Assert.Equal("A Troll approaches!", game.myTextBox.line[0]);
                int gold = game.myQuest.gold;
                // 900 HP keeps the character alive through every troll attack, so the loop below
                // ends only in victory.
                game.myChar[0].HP = 900;
                PressThroughText(game);
                // Each pass expects the first command menu; the first Z is expected to open menu 3
                // and the second to confirm, after which the round's text is cleared; 30 passes
                // bound the fight.
                for (int i = 0; i < 30 && game.mySys.modeint == 1; i++)
                {
                    Assert.Equal(0, game.mySys.currentmenu);
                    Press(game, Keys.Z);
                    Assert.Equal(3, game.mySys.currentmenu);
                    Press(game, Keys.Z);
                    PressThroughText(game);
                }
                // Victory is expected to pay 10 gold and bring XP to 40, which takes the character
                // to level 5 with 20 left to the next level.
                Assert.Equal(7, game.mySys.modeint);
                Assert.Equal(gold + 10, game.myQuest.gold);
                Assert.Equal(40, game.myChar[0].XP);

                Press(game, Keys.Z);
                Assert.Equal(11, game.mySys.modeint);
                Assert.Equal(5, game.myChar[0].LV);
                Assert.Equal(20, game.myChar[0].Nextlevel);
                Press(game, Keys.Z);
                Assert.Equal(12, game.mySys.modeint);
                // The level-up offers an ability choice whose first row is Fire Flurry; confirming
                // it is expected to put the name in the first spell slot and the effect 2101 among
                // the abilities.
                Assert.Equal("Fire Flurry", game.myMenu[game.mySys.currentmenu].choices[0]);
                Press(game, Keys.Z);
                Assert.Equal("Fire Flurry", game.myChar[0].SpellName[0]);
                Assert.True(game.HasAbility(0, 2101));

                RunEffects(game);
                Assert.Equal("Map", game.mySys.mode);
                Assert.Equal(1, game.myQuest.story);
            }
        }

        [Fact]
        public void ASpellIsCastFromTheMenuPayingItsMPAndAStatChoiceRaisesTheStats()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Character dem = game.myChar[0];
                dem.SpellEffect[0] = 2101;
                dem.SpellName[0] = "Fire Flurry";
                // XP 58 with only 2 to the next level makes this fight's reward enough for exactly
                // one level, from 5 to 6.
                dem.XP = 58;
                dem.Nextlevel = 2;
                dem.LV = 5;
                int mp = dem.MP;
                PressThroughText(game);
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Assert.Equal(1, game.mySys.currentmenu);
                Assert.Equal("Fire Flurry", Description(game)[0]);
                Press(game, Keys.Z);
                Press(game, Keys.Z);
                // Casting Fire Flurry from the second command menu is expected to cost 8 MP and
                // start a combo.
                Assert.Equal(mp - 8, dem.MP);
                Assert.True(game.mySys.combo > 0);

                for (int i = 0; i < 30 && game.mySys.modeint != 7; i++)
                {
                    PressThroughText(game);
                    if (game.mySys.modeint == 1)
                    {
                        Press(game, Keys.Z);
                        Press(game, Keys.Z);
                    }
                }
                Press(game, Keys.Z);
                Assert.Equal(6, dem.LV);
                int mag = dem.Mag, maxMP = dem.MaxMP;
                Press(game, Keys.Z);
                Press(game, Keys.Down);
                // After the level-up, Down moves to the second stat choice, and its label must
                // match both the menu row and the second description line.
                Assert.Equal("MP +10 Mag +20", game.myMenu[game.mySys.currentmenu].choices[1]);
                Assert.Equal("MP +10 Mag +20", Description(game)[1]);
                Press(game, Keys.Z);
                Assert.Equal(mag + 20, dem.Mag);
                Assert.Equal(maxMP + 10, dem.MaxMP);
            }
        }

        [Fact]
        public void ALostBattleIsRetriedWithAOneUpAndEndsAtTheTitleWithout()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Assert.Equal(1, game.myQuest.OneUp);
                for (int round = 0; round < 2; round++)
                {
                    // With HP 1 and a troll of Str 500 and Agi 9999, the troll acts first and the
                    // character is expected to fall to exactly 0, giving the defeat state 9.
                    game.myChar[0].HP = 1;
                    game.myMonster[0].Str = 500;
                    game.myMonster[0].Agi = 9999;
                    PressThroughText(game);
                    Press(game, Keys.Down);
                    Press(game, Keys.Z);
                    PressThroughText(game);
                    Assert.Equal(9, game.mySys.modeint);
                    Assert.Equal(0, game.myChar[0].HP);
                    Press(game, Keys.Z);
                    // The first defeat uses the single OneUp, restarting the battle with the
                    // character at TrueMaxHP and the troll at MaxHP; the second, with no OneUp
                    // left, is expected to end at the title.
                    if (round == 0)
                    {
                        Assert.Equal(0, game.myQuest.OneUp);
                        Assert.Equal(0, game.mySys.modeint);
                        Assert.Equal(game.myChar[0].TrueMaxHP(), game.myChar[0].HP);
                        Assert.Equal(game.myMonster[0].MaxHP, game.myMonster[0].HP);
                    }
                }
                Assert.Equal("Title", game.mySys.mode);
            }
        }

        [Fact]
        public void EscapeLeavesARandomBattleWithNoReward()
        {
            using (Game1 game = NewGameInBattle(1002))
            {
                Assert.True(game.myBattle.escapeable);
                game.myChar[0].SpellEffect[0] = 2204;
                game.myChar[0].SpellName[0] = "Escape";
                // Agi 0 on the monster lets the Escape spell succeed; the state is expected to be
                // 6 with escaped set, and the map returns with gold and XP unchanged.
                game.myMonster[0].Agi = 0;
                int gold = game.myQuest.gold, xp = game.myChar[0].XP;
                PressThroughText(game);
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Press(game, Keys.Z);
                for (int i = 0; i < 10 && game.mySys.modeint == 2; i++)
                    Press(game, Keys.Z);
                Assert.Equal(6, game.mySys.modeint);
                Assert.True(game.mySys.escaped);
                Press(game, Keys.Z);
                Assert.Equal("Map", game.mySys.mode);
                Assert.Equal(gold, game.myQuest.gold);
                Assert.Equal(xp, game.myChar[0].XP);
            }
        }

        [Fact]
        public void DamageFollowsDefenceElementDefendAndPoison()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Monster troll = game.myMonster[0];
                troll.Vit = 9;
                int hp = troll.HP = troll.MaxHP = 500;
                game.myAttack[0].SetUp(0, 1, 0, "", 30, 1, 0);
                game.myAttack[0].target = 0;
                game.DoAction(0);
                // A plain hit of power 30 on Vit 9 is expected to take 30 - 9 + 2 = 23 HP.
                Assert.Equal(30 - 9 + 2, hp - troll.HP);

                hp = troll.HP;
                troll.FireRes = 2;
                game.myAttack[0].SetUp(0, 1, 0, "Fire", 30, 1, 0);
                game.myAttack[0].target = 0;
                game.DoAction(0);
                // With FireRes 2 the Fire hit's power is expected to double: 60 - 9 + 2 = 53.
                Assert.Equal(60 - 9 + 2, hp - troll.HP);

                Character dem = game.myChar[0];
                // Expected monster damage to the character; with TrueDef 40, for example, full is
                // 100 - 40 + 10 = 70.
                int def = dem.TrueDef(), full = 100 - def + (int)(def * 0.25);
                dem.HP = 900;
                game.myAttack[4].SetUp(0, 2, 0, "", 100, 1, 0);
                game.DoAction(4);
                Assert.Equal(900 - full, dem.HP);
                Assert.Equal("DEM takes " + full + " damage.", game.myTextBox.line[1]);
                dem.HP = 900;
                dem.AddPersonalEffect(7);
                game.DoAction(4);
                // With personal effect 7 the same hit is expected to do half, by integer division,
                // so 70 becomes 35.
                Assert.Equal(900 - full / 2, dem.HP);

                dem.HP = 900;
                dem.RemovePersonalEffect(7);
                game.myAttack[4].SetUp(0, 2, 1, "Poison", 100, 1, 0);
                game.DoAction(4);
                // The Poison attack is expected to take 100 HP whatever the defence; once personal
                // effect 4015 is added, the same attack leaves HP at 800.
                Assert.Equal(800, dem.HP);
                dem.AddPersonalEffect(4015);
                game.DoAction(4);
                Assert.Equal(800, dem.HP);
            }
        }

        [Fact]
        public void EveryoneActsInOrderOfAgility()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                int agi = game.myChar[0].TrueAgi();
                // Agi one above and one below the character's TrueAgi fixes the order; the
                // character is 0 and the monsters are 4 and 5, so the expected order is 4, 0, 5.
                game.myMonster[0].Agi = agi + 1;
                game.myMonster[1].Agi = agi - 1;
                game.myChar[0].HP = 900;
                PressThroughText(game);
                game.myAttack[0].SetUp(0, 1, 0, "", 1, 1, 0);
                game.myAttack[0].target = 0;
                game.StartRound();
                Assert.Equal(new[] { 4, 0, 5 }, game.turnorder[0..3]);
                Assert.Equal(4, game.mySys.nextperson);
                RunEffects(game);
                Press(game, Keys.Z);
                Assert.Equal(0, game.mySys.nextperson);
                Press(game, Keys.Z);
                Assert.Equal(5, game.mySys.nextperson);
                Press(game, Keys.Z);
                // After the three actions the round number is expected to reach 2 with the command
                // menus back.
                Assert.Equal(2, game.mySys.round);
                Assert.Equal(1, game.mySys.modeint);
            }
        }

        [Fact]
        public void BlessingRaisesMagicAndKeepsTheDefendAlreadyHeld()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Character dem = game.myChar[0];
                // Effect 7 is added before the spell so the test can check that SetAttack 1203
                // raises TrueMagic without removing it.
                dem.AddPersonalEffect(7);
                int magic = dem.TrueMagic(50);
                game.SetAttack(0, 1203, 0);
                game.DoAction(0);
                Assert.True(dem.TrueMagic(50) > magic);
                Assert.True(dem.HasIndividualEffect(7));
            }
        }

        [Fact]
        public void AnAuraLearntRaisesThePartysDefenceFromTheBattlesStart()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Character dem = game.myChar[0];
                dem.Vit = 2000;
                int def = dem.TrueDef();
                dem.AddPassive(5101);
                // The passive 5101 is added after the battle began, so StartBattle is called again
                // to apply it; Vit 2000 gives a defence high enough to show the rise.
                game.StartBattle();
                Assert.True(dem.TrueDef() > def);
            }
        }

        [Fact]
        public void AtTheRoundsEndRegenerateHealsAndRainOfFireStrikesAgain()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Character dem = game.myChar[0];
                Monster troll = game.myMonster[0];
                PressThroughText(game);
                // Str 0 on both monsters is set so their attacks do not move HP off the values
                // checked below.
                game.myMonster[0].Str = game.myMonster[1].Str = 0;
                dem.MP = 99;
                dem.HP = 1;
                game.SetAttack(0, 2404, 0);
                game.StartRound();
                PressThroughText(game);
                Assert.True(dem.Regenerate > 0);
                // Starting from HP 1, the round's end is expected to add exactly Regenerate to HP.
                Assert.Equal(1 + dem.Regenerate, dem.HP);

                troll.HP = troll.MaxHP = 500;
                game.SetAttack(0, 2104, 0);
                game.StartRound();
                PressThroughText(game);
                Assert.True(game.myBattle.rainoffirepower > 0);
                // The troll's HP is expected to drop by the action's damage[0] plus
                // rainoffirepower, the extra strike at the round's end.
                Assert.Equal(500 - game.myAttack[0].damage[0] - game.myBattle.rainoffirepower, troll.HP);
            }
        }

        [Fact]
        public void DeathAndSleepTakeEachMonsterByItsResistanceAndAHitWakesTheSleeper()
        {
            using (Game1 game = NewGameInBattle(2001))
            {
                Monster troll = game.myMonster[0], immune = game.myMonster[1];
                Character dem = game.myChar[0];
                // DeathRes 0 on the second monster is expected to leave it at full HP while the
                // troll falls to 0 from the same spell.
                immune.DeathRes = 0;
                dem.MP = 99;
                dem.HP = 900;
                game.SetAttack(0, 2313, 0);
                game.DoAction(0);
                Assert.Equal(0, troll.HP);
                Assert.Equal(immune.MaxHP, immune.HP);

                game.SetAttack(0, 1309, 0);
                game.DoAction(0);
                // The sleeping monster's turn is expected to show only the asleep line and leave
                // HP at 900; after a hit of power 1 on it, its next turn is expected to do damage.
                game.SetMonsterAttack(1);
                game.DoAction(5);
                Assert.Equal(immune.The + " is asleep.", game.myTextBox.line[0]);
                Assert.Equal(900, dem.HP);
                game.myAttack[0].SetUp(0, 1, 0, "", 1, 1, 0);
                game.myAttack[0].target = 1;
                game.DoAction(0);
                game.DoAction(5);
                Assert.True(dem.HP < 900);
            }
        }

        [Fact]
        public void AMonsterNameStartingWithAVowelTakesAn()
        {
            using (Game1 game = GameFixture.Start())
            {
                game.myMonster[0].CreateMonster(9);
                // CreateMonster(9) is expected to give the name a capital "An" before a vowel.
                Assert.Equal("An Angry Flower", game.myMonster[0].A);
            }
        }
    }
}
